/*
 * Caches the concrete runtime type of each instance when it is constructed.
 */
using System;

public abstract class ItemModel
{
	public ItemModel()
	{
		this.CachedType = base.GetType();
	}

	public Type CachedType { get; private set; }
}
