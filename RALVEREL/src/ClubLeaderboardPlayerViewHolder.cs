/*
 * Binds ClubRankData items to a scroll row: AcceptsPlayerModel matches only that exact type, and
 * BindDetailView hands the parent scroll's club number and the item's _data to the row component.
 */
using System;
using Com.TheFallenGames.OSA.Core;
using UnityEngine;

public class ClubLeaderboardPlayerViewHolder : BaseItemViewsHolder
{
    public RALVEREL.club_leaderboard_player_main_detail_scroll _parent;

    public bool AcceptsPlayerModel(Type newItem)
    {
        return newItem == typeof(ClubRankData);
    }

    public void BindDetailView(TypeCacheBase2 newItem)
    {
        ClubRankData model = newItem as ClubRankData;
        root.GetComponent<RALVEREL.club_leaderboard_player_main_detail_scroll_item>().SetDisp(_parent.GetClubNo(), model._data);
    }
}
