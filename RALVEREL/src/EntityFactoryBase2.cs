/// <summary>
/// Abstract factory that builds an entity from a key and four parameters through the subclass's
/// CreateEntity, then adds it to the inherited items collection before returning it.
/// </summary>
public abstract class EntityFactoryBase2<T, TKey, TParam1, TParam2, TParam3, TParam4> : DisposableCollection<T, TKey>, IItemFactory<T, TKey, TParam1, TParam2, TParam3, TParam4> where T : IKeyedResource<TKey>
{
    protected abstract T CreateEntity(TKey key, TParam1 param1, TParam2 param2, TParam3 param3, TParam4 param4);

    public T Create(TKey key, TParam1 param1, TParam2 param2, TParam3 param3, TParam4 param4)
    {
        T created = CreateEntity(key, param1, param2, param3, param4);
        items.Add(created);
        return created;
    }
}
