/*
 * Abstract base that joins a disposable keyed collection with a factory that creates items from a
 * key plus two parameters.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public abstract class ParamFactoryBase<T, TKey, TParam1, TParam2> : DisposableCollection<T, TKey>, IEntityFactory<T, TKey, TParam1, TParam2>
    where T : IKeyedResource<TKey>
{
    public abstract T Create(TKey key, TParam1 param1, TParam2 param2);
}
