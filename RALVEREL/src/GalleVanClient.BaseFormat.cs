/*
 * Abstract base that records its runtime type once, at construction.
 */
using System;

public abstract class CachedTypeBase2
{
    public CachedTypeBase2()
    {
        // GetType gives the most derived type, so each subclass stores its own type.
        CachedType = this.GetType();
    }

    public Type CachedType { get; private set; }
}
