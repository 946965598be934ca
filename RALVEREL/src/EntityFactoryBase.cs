/*
 * Caches keyed entities: Resolve returns the first stored item whose Key equals the given key, or
 * else builds one through the subclass's CreateEntity and stores it, so the three parameters
 * matter only on first creation.
 */
using RALVEREL;
using Loxodon.Framework.Observables;

public abstract class EntityFactoryBase<T, TKey, TParam1, TParam2, TParam3> : DisposableCollection<T, TKey>,
	                                                               IEntityResolver<T, TKey, TParam1, TParam2, TParam3>
	where T : IKeyedResource<TKey>
{
	protected EntityFactoryBase()
	{
	}

	protected abstract T CreateEntity(TKey key, TParam1 param1, TParam2 param2, TParam3 param3);

	public T Resolve(TKey key, TParam1 param1, TParam2 param2, TParam3 param3)
	{
		T found = items.Find(x => Equals(x.Key, key));
		if (found != null)
		{
			return found;
		}
		T created = CreateEntity(key, param1, param2, param3);
		items.Add(created);
		return created;
	}
}
