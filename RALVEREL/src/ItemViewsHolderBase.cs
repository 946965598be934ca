/*
 * Adds to the list view holder an abstract type-resolving hook and an optional event callback.
 */
using System;
using Com.TheFallenGames.OSA.Core;

public abstract class ItemViewsHolderBase : BaseItemViewsHolder
{
    public abstract bool ResolveItemView(Type itemType);

    public virtual void OnItemEvent(TypeCacheBase itemEvent)
    {
    }
}
