/*
 * Holds ClubViewModel instances keyed by an integer and builds new ones from the messenger and
 * service container supplied at construction.
 */
using System.Linq;
using Loxodon.Framework.Messaging;
using Loxodon.Framework.Observables;
using Loxodon.Framework.Services;
using Loxodon.Log;

public class ClubModelCache : KeyedRepository<ClubViewModel, int>
{
    private readonly Messenger _messenger;
    private readonly IServiceContainer _container;
    /// <summary>
    /// Scans only the inherited items collection, so models never created are absent; a union with
    /// no match yields an empty array.
    /// </summary>
    public ClubViewModel[] GetByUnionNo( int unionNo )
    {
        return items.Where<ClubViewModel>( x => x.UnionNo == unionNo ).ToArray();
    }
    /// <summary>
    /// Each call constructs a new model from the stored dependencies rather than looking one up.
    /// </summary>
    protected override ClubViewModel GetByKey( int key )
    {
        return new ClubViewModel(_messenger, key, _container);
    }
    public ClubModelCache( Messenger messenger, IServiceContainer container ) {
        _messenger = messenger;
        _container = container;
    }
}
