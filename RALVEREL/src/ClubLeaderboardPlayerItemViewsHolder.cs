/*
 * Shows one row of an OSA scroll list, passing the parent scroll's club number and a
 * ClubListDataMessage's data to the row's display component.
 */
using System;
using Com.TheFallenGames.OSA.Core;

public class ClubLeaderboardPlayerItemViewsHolder : BaseItemViewsHolder
{
    public RALVEREL.club_leaderboard_player_main_scroll _parent;

    public bool AcceptsPlayerItemType(Type type)
    {
        return type == typeof(ClubListDataMessage);
    }

    public void BindPlayerItemByClubNo(ItemModel model)
    {
        // The as cast gives null for any other model type; AcceptsPlayerItemType is the matching
        // type test.
        ClubListDataMessage data = model as ClubListDataMessage;

        this.root.GetComponent<RALVEREL.club_leaderboard_player_main_scroll_item>().SetDisp(_parent.GetClubNo(), data._data);
    }
}
