/// <summary>
/// Resolve returns the first cached item whose Key equals the given key; otherwise CreateEntry
/// builds one from the parameter, which is added to the inherited items and returned.
/// </summary>
public abstract class KeyedFactoryBase<T, TKey, TParam> : DisposableCollection<T, TKey>, IKeyedResolver<T, TKey, TParam>
where T : IKeyedResource<TKey>
{
    protected abstract T CreateEntry(TKey key, TParam param);

    public T Resolve(TKey key, TParam param)
    {
        T found = items.Find(x => Equals(x.Key, key));
        if (found != null)
        {
            return found;
        }
        T created = CreateEntry(key, param);
        items.Add(created);
        return created;
    }
}
