/*
 * Views holder for the main club leaderboard scroll. Each of the three Setup methods casts the
 * item to ClubTableListViewModel and passes its _data, plus the parent scroll's club number, to
 * club_leaderboard_main_scroll_item.SetDisp on the root object, so all three produce the same
 * display. The CanAccept methods report exact matches with ClubTableListViewModel.
 */
using System;
using Com.TheFallenGames.OSA.Core;
using RALVEREL;
using UnityEngine;

public class ClubLeaderboardMainHolder : BaseItemViewsHolder
{
	public club_leaderboard_main_scroll _parent;

	public void SetupClubRowFromRank(CachedTypeBase2 item)
	{
		// A non-matching item casts to null, and tableItem._data then throws, so confirm the type
		// with a CanAccept method before calling.
		ClubTableListViewModel tableItem = item as ClubTableListViewModel;
		_ = _parent.GetItemCnt() - 1;
		_ = base.ItemIndex;
		root.GetComponent<club_leaderboard_main_scroll_item>().SetDisp(_parent.GetClubNo(), tableItem._data);
	}

	public bool CanAcceptClubPlaceholder(Type field)
	{
		return field == typeof(ClubTableListViewModel);
	}

	public void SetupClubRowAtEnd(CachedTypeBase2 item)
	{
		ClubTableListViewModel tableItem = item as ClubTableListViewModel;
		_ = _parent.GetItemCnt() - 0;
		_ = base.ItemIndex;
		root.GetComponent<club_leaderboard_main_scroll_item>().SetDisp(_parent.GetClubNo(), tableItem._data);
	}

	public bool CanAcceptClubFooter(Type field)
	{
		return field == typeof(ClubTableListViewModel);
	}

	public bool CanAcceptClubSpacer(Type field)
	{
		return field == typeof(ClubTableListViewModel);
	}

	public bool CanAcceptClubRow(Type field)
	{
		return field == typeof(ClubTableListViewModel);
	}

	public void SetupClubRow(CachedTypeBase2 item)
	{
		ClubTableListViewModel tableItem = item as ClubTableListViewModel;
		int id = _parent.GetItemCnt() - 1;
		_ = base.ItemIndex;
		root.GetComponent<club_leaderboard_main_scroll_item>().SetDisp(_parent.GetClubNo(), tableItem._data);
	}

	public bool CanAcceptClubRowKind(Type field)
	{
		return field == typeof(ClubTableListViewModel);
	}

	public bool CanAcceptClubHeader(Type field)
	{
		return field == typeof(ClubTableListViewModel);
	}
}
