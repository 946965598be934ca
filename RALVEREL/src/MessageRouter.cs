/*
 * A list holder that accepts only HeightLimiter data and does nothing on item selection.
 */
using System;

public class MessageRouter : GameListHolderBase, IItemSelectable
{
	void IItemSelectable.OnItemSelected(TypeCacheBase typeCache, IFilterView filterView)
	{
	}


	public override bool AcceptsDataType(Type dataType)
	{
		return dataType == typeof(HeightLimiter);
	}
}
