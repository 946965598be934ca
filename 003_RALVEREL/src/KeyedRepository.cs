/// <summary>
/// Repository of disposable resources looked up by key; subclasses supply the lookup in GetByKey.
/// </summary>
public abstract class KeyedRepository<T, TKey> : DisposableCollection<T, TKey>, IKeyResolver<T, TKey>
    where T : IKeyedResource<TKey>
{
    protected abstract T GetByKey(TKey key);

    protected KeyedRepository()
    {
    }
}
