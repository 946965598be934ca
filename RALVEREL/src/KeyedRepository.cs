/// <summary>
/// Repository of disposable resources looked up by key; subclasses supply the lookup in GetByKey.
/// </summary>
public abstract class KeyedRepository<T, TKey> : DisposableCollection<T, TKey>, IKeyResolver<T, TKey>
    where T : IKeyedResource<TKey>
{
    protected abstract T GetByKey(TKey key);

    /// <summary>
    /// The held entry with this key, or a new one from GetByKey, which is then held.
    /// </summary>
    public T Resolve(TKey key)
    {
        foreach (T item in items)
        {
            if (System.Collections.Generic.EqualityComparer<TKey>.Default.Equals(item.Key, key))
            {
                return item;
            }
        }

        T created = GetByKey(key);
        items.Add(created);
        return created;
    }

    protected KeyedRepository()
    {
    }
}
