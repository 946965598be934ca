/*
 * Base for view models that stores the instance's most-derived runtime type once, in the
 * constructor.
 */
using System;
using UnityEngine;

public abstract class ItemViewModelBase
{
    public ItemViewModelBase()
    {
        CachedType = GetType();
    }
    public Type CachedType { get; private set; }
}
