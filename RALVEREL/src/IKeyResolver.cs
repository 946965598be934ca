/// <summary>
/// Resolves a keyed resource of type T from its key alone.
/// </summary>
public interface IKeyResolver<T, TKey> where T : IKeyedResource<TKey>
{
    T Resolve(TKey key);
}
