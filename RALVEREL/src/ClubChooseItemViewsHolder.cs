/*
 * Connects one recycled row of an OSA scroll list to its
 * club_leaderboard_choose_the_club_scroll_item component. The type checks all accept exactly
 * ClubSelectItem. The bind, update, show and state calls all run the same SetDisp with the item's
 * data and selected flag, so they can be called in any order and the last one wins.
 */
using Com.TheFallenGames.OSA.Core;

/// <summary>
/// Views holder for club-picker rows. Every Can* check accepts only ClubSelectItem, and every bind
/// or show method forwards the item's data and selected flag to the row's scroll item component.
/// </summary>
public class ClubChooseItemViewsHolder : BaseItemViewsHolder
{
	public RALVEREL.club_leaderboard_choose_the_club_panel _parent;

	public bool CanUseItem(System.Type itemType)
	{
		// The test is type equality, so a class derived from ClubSelectItem is rejected.
		return itemType == typeof(ClubSelectItem);
	}

	public void BindItemDisplay(CachedTypeBase2 cached)
	{
		// The "as" cast returns null for other types, and item._data would then throw. Callers are
		// expected to check a Can* method first.
		ClubSelectItem item = cached as ClubSelectItem;
		root.GetComponent<RALVEREL.club_leaderboard_choose_the_club_scroll_item>().SetDisp(item._data, item.selected_yn);
	}

	public bool CanHandleItem(System.Type itemType)
	{
		return itemType == typeof(ClubSelectItem);
	}

	public bool CanRecycleItem(System.Type itemType)
	{
		return itemType == typeof(ClubSelectItem);
	}

	public void UpdateItemSelection(CachedTypeBase2 cached)
	{
		// A selection change needs no separate path here, because selected_yn is passed to the
		// same SetDisp as a bind.
		ClubSelectItem item = cached as ClubSelectItem;
		root.GetComponent<RALVEREL.club_leaderboard_choose_the_club_scroll_item>().SetDisp(item._data, item.selected_yn);
	}

	public void UpdateItemHighlight(CachedTypeBase2 cached)
	{
		// The highlight is redrawn from selected_yn alone, exactly as in BindItemDisplay.
		ClubSelectItem item = cached as ClubSelectItem;
		root.GetComponent<RALVEREL.club_leaderboard_choose_the_club_scroll_item>().SetDisp(item._data, item.selected_yn);
	}

	public bool CanCreateItem(System.Type itemType)
	{
		return itemType == typeof(ClubSelectItem);
	}

	public bool CanDisplayItem(System.Type itemType)
	{
		return itemType == typeof(ClubSelectItem);
	}

	public bool CanMeasureItem(System.Type itemType)
	{
		return itemType == typeof(ClubSelectItem);
	}

	public void ShowItemDetail(CachedTypeBase2 cached)
	{
		// GetComponent is looked up on root on every call rather than cached in the holder.
		ClubSelectItem item = cached as ClubSelectItem;
		root.GetComponent<RALVEREL.club_leaderboard_choose_the_club_scroll_item>().SetDisp(item._data, item.selected_yn);
	}

	public void BindItemContent(CachedTypeBase2 cached)
	{
		ClubSelectItem item = cached as ClubSelectItem;
		root.GetComponent<RALVEREL.club_leaderboard_choose_the_club_scroll_item>().SetDisp(item._data, item.selected_yn);
	}

	public bool CanReuseItem(System.Type itemType)
	{
		return itemType == typeof(ClubSelectItem);
	}

	public void ShowItemInfo(CachedTypeBase2 cached)
	{
		ClubSelectItem item = cached as ClubSelectItem;
		root.GetComponent<RALVEREL.club_leaderboard_choose_the_club_scroll_item>().SetDisp(item._data, item.selected_yn);
	}

	public bool CanRefreshItem(System.Type itemType)
	{
		return itemType == typeof(ClubSelectItem);
	}

	public bool CanSelectItem(System.Type itemType)
	{
		return itemType == typeof(ClubSelectItem);
	}

	public void ApplyItemState(CachedTypeBase2 cached)
	{
		ClubSelectItem item = cached as ClubSelectItem;
		// As with the other refresh methods, a cached value that is not a ClubSelectItem makes
		// item null and the field read throw.
		root.GetComponent<RALVEREL.club_leaderboard_choose_the_club_scroll_item>().SetDisp(item._data, item.selected_yn);
	}

	public bool CanBindItem(System.Type itemType)
	{
		return itemType == typeof(ClubSelectItem);
	}

	public bool CanInitItem(System.Type itemType)
	{
		return itemType == typeof(ClubSelectItem);
	}
}
