/*
 * Checks whether a club's game list holds games whose filter type, derived from each entry's
 * SiteNo through PokerGameExtensions.GetFilterType, is set in a TableTypeFilter, and maps a
 * game-type tab index to such a filter. The query methods share one loop over
 * _club_game_list.datas. They differ only in what a null or empty list returns and in whether a
 * matching entry gives true or false.
 */
using System.Collections.Generic;
using static ClubPackets;
using static ClubPackets3;

public class ClubGameFilter : ExpandableItem
{
    /// <summary>
    /// Tab index read by GetFilterByTab: 1 to 5 select a single game type, and any other value
    /// means all.
    /// </summary>
    public int _game_type_button_index;
    public P_Club_Game_List_Update_INFO _club_game_list;
    public List<P_Ring_Blind> _rg_blind_list;

    /// <summary>
    /// Returns true for a null or empty list. Otherwise it returns true at the first entry whose
    /// filter type is set in filter, and false if no entry matches.
    /// </summary>
    public bool AnyClubGameMatches(TableTypeFilter filter)
    {
        if (_club_game_list == null || _club_game_list.datas == null || _club_game_list.datas.Count == 0)
        { return true; }
        foreach (_s_club_game_data gameData in _club_game_list.datas)
        {
            if (filter.HasFlag(PokerGameExtensions.GetFilterType(gameData.SiteNo)))
            { return true; }
        }
        return false;
    }

    /// <summary>
    /// Same scan as AnyClubGameMatches, but a null or empty list gives false, so the result is true
    /// only when at least one entry matches.
    /// </summary>
    public bool ContainsClubGame(TableTypeFilter filter)
    {
        if (_club_game_list == null || _club_game_list.datas == null || _club_game_list.datas.Count == 0)
        { return false; }
        foreach (_s_club_game_data gameData in _club_game_list.datas)
        {
            if (filter.HasFlag(PokerGameExtensions.GetFilterType(gameData.SiteNo)))
            { return true; }
        }
        return false;
    }

    /// <summary>
    /// For example, index 3 returns sho, while 0, 6 or a negative index fall through to all.
    /// </summary>
    public TableTypeFilter GetFilterByTab()
    {
        if (_game_type_button_index == 1)
        {
            return TableTypeFilter.nlh;
        }
        if (_game_type_button_index == 2)
        {
            return TableTypeFilter.plo4;
        }
        if (_game_type_button_index == 3)
        {
            return TableTypeFilter.sho;
        }
        if (_game_type_button_index == 4)
        {
            return TableTypeFilter.sng;
        }
        if (_game_type_button_index == 5)
        {
            return TableTypeFilter.mtt;
        }
        return TableTypeFilter.all;
    }

    /// <summary>
    /// Inverse of AnyClubGameMatches: true for a null or empty list, and false at the first
    /// matching entry.
    /// </summary>
    public bool HasNoMatchingClubGame(TableTypeFilter filter)
    {
        if (_club_game_list == null || _club_game_list.datas == null || _club_game_list.datas.Count == 0)
        { return true; }
        foreach (_s_club_game_data gameData in _club_game_list.datas)
        {
            if (filter.HasFlag(PokerGameExtensions.GetFilterType(gameData.SiteNo)))
            { return false; }
        }
        return true;
    }

    /// <summary>
    /// A null or empty list gives false. Otherwise the result is true only when no entry's filter
    /// type is set in filter.
    /// </summary>
    public bool NoClubGameDiffers(TableTypeFilter filter)
    {
        if (_club_game_list == null || _club_game_list.datas == null || _club_game_list.datas.Count == 0)
        { return false; }
        foreach (_s_club_game_data gameData in _club_game_list.datas)
        {
            if (filter.HasFlag(PokerGameExtensions.GetFilterType(gameData.SiteNo)))
            { return false; }
        }
        return true;
    }

    /// <summary>
    /// Returns the same result as NoClubGameDiffers for every input.
    /// </summary>
    public bool ClubGameAbsent(TableTypeFilter filter)
    {
        if (_club_game_list == null || _club_game_list.datas == null || _club_game_list.datas.Count == 0)
        { return false; }
        foreach (_s_club_game_data gameData in _club_game_list.datas)
        {
            if (filter.HasFlag(PokerGameExtensions.GetFilterType(gameData.SiteNo)))
            { return false; }
        }
        return true;
    }
}
