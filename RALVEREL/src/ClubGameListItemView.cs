using RALVEREL;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class ClubGameListItemView : GameListHolderBase, IItemSelectable
{

	public RALVEREL.Lobby_Club_Game_List_Scroll _parent;

	void IItemSelectable.OnItemSelected(TypeCacheBase model, IFilterView filter)
	{
	}

	/// <summary>
	/// Refreshes the club game entry from its ClubGameDataHolder; the holder must be of that type
	/// or the cast yields null.
	/// </summary>
	public override void UpdateViews2(TypeCacheBase model)
	{
		base.UpdateViews2(model);
		var o = model as ClubGameDataHolder;
		root.GetComponent<RALVEREL.Lobby_Club_Game_List_Item>().SetDisp(_parent, ItemIndex, _parent.GetClubNo(), o._data, _parent._multiview_scroll_yn, o.ExpandYn);
		// An entry that is no longer marked expanded but is still fully expanded is asked to
		// collapse through the parent list.
		if (!o.ExpandYn && o.ExpandedAmount == 1f)
			_parent.DoExpandOrCollapse(ItemIndex, false);
	}

	public override bool AcceptsDataType(System.Type dataType)
	{
		// Only ClubGameDataHolder models are accepted, matching the cast in UpdateViews2.
		return dataType == typeof(ClubGameDataHolder);
	}
}
