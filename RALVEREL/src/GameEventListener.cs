/*
 * List item holder that resolves only HeaderModel items and binds nothing.
 */
using System;

public class GameEventListener : ItemViewsHolderBase, IListItem
{
	void IListItem.Bind(TypeCacheBase cache, IModelSizeProvider sizeProvider)
	{
	}

	public override bool ResolveItemView(Type modelType)
	{
		return modelType == typeof(HeaderModel);
	}
}
