/*
 * Stores the instance's runtime type once at construction; GetType in a base constructor already
 * reports the derived class.
 */
using System;

public abstract class CachedTypeBase3
{
    public Type CachedType { get; private set; }

    public CachedTypeBase3()
    {
        CachedType = GetType();
    }
}
