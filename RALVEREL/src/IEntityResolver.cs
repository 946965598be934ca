/// <summary>
/// Resolves a keyed resource from its key plus three extra parameters.
/// </summary>
public interface IEntityResolver<T, TKey, TParam1, TParam2, TParam3> where T : IKeyedResource<TKey>
{
    T Resolve(TKey key, TParam1 param1, TParam2 param2, TParam3 param3);
}
