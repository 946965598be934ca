/*
 * Records the item type passed at setup and reports a match only for that exact type, since the
 * check uses equality and so rejects subclasses. The three setup methods behave the same way: each
 * stores the type and then calls Init with the prefab's GameObject. The explicit IListItem.Bind
 * does nothing.
 */
using System;
using UnityEngine;

public class BenefitViewsHolder : ItemViewsHolderBase, IListItem
{
    Type _cachedType;

    public override bool ResolveItemView(Type itemType)
    {
	return itemType == _cachedType;
    }

    public void InitializeTarget(RectTransform prefab, RectTransform parent, int itemIndex, Type itemType, bool activateRootGameObject = true, bool callCollectViews = true)
    {
	_cachedType = itemType;
	Init(prefab.gameObject, parent, itemIndex, activateRootGameObject, callCollectViews);
    }

    void IListItem.Bind(TypeCacheBase cache, IModelSizeProvider sizeProvider)
    {
    }

    public void ConfigureTarget(RectTransform prefab, RectTransform parent, int itemIndex, Type itemType, bool activateRootGameObject = true, bool callCollectViews = true)
    {
	_cachedType = itemType;
	Init(prefab.gameObject, parent, itemIndex, activateRootGameObject, callCollectViews);
    }

    public void BindTarget(RectTransform prefab, RectTransform parent, int itemIndex, Type itemType, bool activateRootGameObject = true, bool callCollectViews = true)
    {
	_cachedType = itemType;
	Init(prefab.gameObject, parent, itemIndex, activateRootGameObject, callCollectViews);
    }
}
