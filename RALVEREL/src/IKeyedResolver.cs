/// <summary>
/// Resolves a keyed resource from its key plus one extra parameter.
/// </summary>
public interface IKeyedResolver<T, TKey, TParam> where T : IKeyedResource<TKey>
{
    T Resolve(TKey key, TParam param);
}
