/// <summary>
/// Captures each instance's most-derived runtime type once, in the constructor.
/// </summary>
public abstract class TypeCacheBase2
{
    public TypeCacheBase2()
    {
        CachedType = GetType();
    }

    public System.Type CachedType { get; private set; }
}
