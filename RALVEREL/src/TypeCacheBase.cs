/*
 * Records each instance's runtime type, which is the most derived class, once during construction.
 */
using System;

public abstract class TypeCacheBase
{
    public Type CachedType { get; private set; }

    public TypeCacheBase()
    {
        CachedType = GetType();
    }
}
