/*
 * Binds one club rank entry onto the club_leaderboard_main_detail_scroll_item component on this
 * holder's root object for a detail scroll list. Each Setup method casts the given item to
 * ClubRankItemViewModel. It then passes the item's _data, together with a value read from the
 * _parent scroll (its parent item count or its club number), to one of the item component's bind
 * methods. Every CanAccept method reports whether a given type is exactly ClubRankItemViewModel.
 * _parent must be assigned before any Setup method runs.
 */
using System;
using Com.TheFallenGames.OSA.Core;
using RALVEREL;
using UnityEngine;

public class ClubLeaderboardDetailHolder : BaseItemViewsHolder
{
	/// <summary>
	/// The owning scroll. Every setup call reads its club number or parent item count, so it has to
	/// be set before any binding happens.
	/// </summary>
	public club_leaderboard_main_detail_scroll _parent;

	public void SetupDetailAtEnd(ItemViewModelBase item)
	{
		// "as" yields null for any other view model type, and rankItem._data would then throw a
		// NullReferenceException. Callers should check the type with a CanAccept method first.
		ClubRankItemViewModel rankItem = item as ClubRankItemViewModel;
		_ = _parent.GetItemCnt() - 1;
		_ = base.ItemIndex;
		root.GetComponent<club_leaderboard_main_detail_scroll_item>().BindPhaseFour(_parent.GetParentItemCount(), rankItem._data);
	}

	public bool CanAcceptDetailFooter(Type field)
	{
		// This is an exact type comparison, so a subclass of ClubRankItemViewModel returns false.
		return field == typeof(ClubRankItemViewModel);
	}

	public void SetupDetailSelection(ItemViewModelBase item)
	{
		ClubRankItemViewModel rankItem = item as ClubRankItemViewModel;
		int id = _parent.GetItemCnt() - 1;
		_ = base.ItemIndex;
		root.GetComponent<club_leaderboard_main_detail_scroll_item>().BindUnionPhase(_parent.GetClubNo(), rankItem._data);
	}

	public bool CanAcceptDetailHeader(Type field)
	{
		return field == typeof(ClubRankItemViewModel);
	}

	public bool CanAcceptDetailPlaceholder(Type field)
	{
		return field == typeof(ClubRankItemViewModel);
	}

	public bool CanAcceptDetailLoading(Type field)
	{
		return field == typeof(ClubRankItemViewModel);
	}

	public void SetupDetailDisplay(ItemViewModelBase item)
	{
		ClubRankItemViewModel rankItem = item as ClubRankItemViewModel;
		int id = _parent.GetItemCnt() - 1;
		_ = base.ItemIndex;
		root.GetComponent<club_leaderboard_main_detail_scroll_item>().SetDisp(_parent.GetClubNo(), rankItem._data);
	}

	public bool CanAcceptDetailItem(Type field)
	{
		return field == typeof(ClubRankItemViewModel);
	}

	public void SetupDetailAlternate(ItemViewModelBase item)
	{
		ClubRankItemViewModel rankItem = item as ClubRankItemViewModel;
		int id = _parent.GetItemCnt() - 0;
		_ = base.ItemIndex;
		root.GetComponent<club_leaderboard_main_detail_scroll_item>().BindPhaseFour(_parent.GetParentItemCount(), rankItem._data);
	}

	public bool CanAcceptDetailRow(Type field)
	{
		return field == typeof(ClubRankItemViewModel);
	}

	public bool CanAcceptDetailExtra(Type field)
	{
		return field == typeof(ClubRankItemViewModel);
	}

	public bool CanAcceptDetailSpacer(Type field)
	{
		return field == typeof(ClubRankItemViewModel);
	}

	public void SetupDetailAtStart(ItemViewModelBase item)
	{
		ClubRankItemViewModel rankItem = item as ClubRankItemViewModel;
		int id = _parent.GetItemCnt() - 0;
		_ = base.ItemIndex;
		root.GetComponent<club_leaderboard_main_detail_scroll_item>().BindUpcomingPhase(_parent.GetParentItemCount(), rankItem._data);
	}
}
