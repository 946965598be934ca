/*
 * Keeps per-club lobby filter settings in _clubGameFilterTable. These cover the MTT and SnG
 * tournament game type, stakes and full-hide choices, the ring-game visibility settings, four int
 * selection lists (SnG, PLO, all, NLH) and a map of lobby user filter flags. Setters reach the
 * club's entry through LookupItem or ObtainItem. Getters use TryGetCached (TryGetExisting in
 * GetLobbyUserFilterFlags) and return a fixed default when the club has no entry, so reading never
 * adds one. List getters return the stored list itself, so a caller that changes it changes the
 * club's state. The IsExist and IsOnUsing checks combine these getters to tell whether any filter
 * is in effect.
 */
using System.Collections.Generic;

public partial class ClubLobbyManager : Singleton2<ClubLobbyManager>
{
    #region ClubGameFilterTable

    /// <summary>
    /// The tournament filter counts as active when either the game type or the stakes level differs
    /// from none.
    /// </summary>
    public bool IsOnUsingFilter (int club_no)
    {
        // Both getters return none for a club without an entry, so a club that was never
        // configured reads as unfiltered.
        return GFilterTourGameTypes(club_no) != GameVariant.none
            || GFilterTourFilters(club_no) != StakesLevel.none;
    }

    /// <summary>
    /// Reads the SnG stakes through GFilterTourStakesSnG, whose default is none, not through
    /// GFilterTourFiltersSnG.
    /// </summary>
    public bool IsOnUsingFilterSnG (int club_no)
    {
        // As a result, a club with no entry reads as unfiltered here, even though
        // GFilterTourFiltersSnG would report freeroll for the same club.
        return GFilterTourGameTypesSnG(club_no) != GameVariant.none
            || GFilterTourStakesSnG(club_no) != StakesLevel.none;
    }

    /// <summary>
    /// Needs more than one selected entry, while IsExistAnyAllSelect needs only one.
    /// </summary>
    public bool IsExistAllSelect (int club_no)
    {
        return AllFilterSelectList(club_no).Count > 1;
    }

    public bool IsExistAllMultiSelect (int club_no)
    {
        // This reads the same list with the same threshold as IsExistAllSelect, so the two always
        // give the same answer.
        return AllFilterSelectList(club_no).Count > 1;
    }

    public bool IsExistAnyAllSelect (int club_no)
    {
        // GetAllFilterSelectList and AllFilterSelectList return the same stored list, so this
        // differs from IsExistAllSelect only in the threshold. With one entry, this is true and
        // IsExistAllSelect is false.
        return GetAllFilterSelectList(club_no).Count > 0;
    }

    public bool IsExist6plusSelect (int club_no)
    {
		return false;
    }

    public bool IsExistNLHSelect (int club_no)
    {
        // A club with no entry gets an empty list back and reads as false.
        return NLHFilterSelectList(club_no).Count > 0;
    }

    /// <summary>
    /// Counts as selected when any PLO entry is in the list or any lobby user filter flag is on.
    /// </summary>
    public bool IsExistPLOSelect (int club_no)
    {
        // The flag half comes from ploSelects, which SetlobbyUserFilterFlag fills, so turning on a
        // lobby user flag can make this true while the PLO list is empty.
        return PLOFilterSelectList(club_no).Count > 0
            || GetFigural(club_no) != TableTypeFilter.none;
    }

    public bool IsExistSnGSelect (int club_no)
    {
        // A club with no entry gets an empty list back and reads as false.
        return SnGFilterSelectList(club_no).Count > 0;
    }

    #region Tournament: gametype

    /// <summary>
    /// LookupItem is used on every setter here, so setting a filter for a club makes its filter
    /// entry if it has none.
    /// </summary>
    public void SetGFilterTourGameTypes (GameVariant gameType, int club_no)
    {
        // MTT and SnG keep separate filter objects inside the club entry, so this changes only the
        // MTT game type and leaves the SnG one as it was.
        _clubGameFilterTable.LookupItem(club_no).MttFilter.tour_filter_gametype_ = gameType;
    }

    public void SetGFilterTourGameTypesSnG (GameVariant gameType, int club_no)
    {
        _clubGameFilterTable.LookupItem(club_no).SngFilter.tour_filter_gametype_ = gameType;
    }

    public GameVariant GFilterTourGameTypes (int club_no)
    {
        // The out variable is used only when an entry is cached. A club that was never set returns
        // none and is not added.
        if (!_clubGameFilterTable.TryGetCached(club_no, out var cfHide))
        {
            return GameVariant.none;
        }

        return cfHide.MttFilter.tour_filter_gametype_;
    }

    public GameVariant GFilterTourGameTypesSnG (int club_no)
    {
        if (!_clubGameFilterTable.TryGetCached(club_no, out var cfHide))
        {
            return GameVariant.none;
        }

        return cfHide.SngFilter.tour_filter_gametype_;
    }

    #endregion

    #region Tournament: filter

    public void SetGFilterTourFilters (StakesLevel filters, int club_no)
    {
        // Writes the MTT stakes that GFilterTourFilters returns and IsOnUsingFilter tests.
        _clubGameFilterTable.LookupItem(club_no).MttFilter.tour_filter_ = filters;
    }

    public void SetGFilterTourFiltersSnG (StakesLevel filters, int club_no)
    {
        // This writes the same SnG field as SetGFilterTourStakesSnG, so the two setters have the
        // same effect.
        _clubGameFilterTable.LookupItem(club_no).SngFilter.tour_filter_ = filters;
    }

    public void SetGFilterTourStakesSnG (StakesLevel filters, int club_no)
    {
        _clubGameFilterTable.LookupItem(club_no).SngFilter.tour_filter_ = filters;
    }

    public StakesLevel GFilterTourFilters (int club_no)
    {
        if (!_clubGameFilterTable.TryGetCached(club_no, out var cfHide))
        {
            return StakesLevel.none;
        }

        // Returns the stored value as it is, including none if that was set explicitly.
        return cfHide.MttFilter.tour_filter_;
    }

    /// <summary>
    /// A club with no filter entry reads as freeroll here but as none in GFilterTourStakesSnG,
    /// though both read the same stored field once an entry exists.
    /// </summary>
    public StakesLevel GFilterTourFiltersSnG (int club_no)
    {
        if (!_clubGameFilterTable.TryGetCached(club_no, out var cfHide))
        {
            return StakesLevel.freeroll;
        }

        return cfHide.SngFilter.tour_filter_;
    }

    public StakesLevel GFilterTourStakesSnG (int club_no)
    {
        if (!_clubGameFilterTable.TryGetCached(club_no, out var cfHide))
        {
            return StakesLevel.none;
        }

        return cfHide.SngFilter.tour_filter_;
    }

    #endregion

    #region Tournament: hide_full

    public void SetGFilterTourFullHides (RegistrationHideReason full_hide, int club_no)
    {
        // Only the MTT full-hide value changes. The SnG one is set through
        // SetGFilterTourFullHidesSnG.
        _clubGameFilterTable.LookupItem(club_no).MttFilter.tour_full_hide_ = full_hide;
    }

    public void SetGFilterTourFullHidesSnG (RegistrationHideReason full_hide, int club_no)
    {
        _clubGameFilterTable.LookupItem(club_no).SngFilter.tour_full_hide_ = full_hide;
    }

    public RegistrationHideReason GFilterTourFullHides (int club_no)
    {
        if (!_clubGameFilterTable.TryGetCached(club_no, out var cfHide))
        {
            return RegistrationHideReason.none;
        }

        return cfHide.MttFilter.tour_full_hide_;
    }

    public RegistrationHideReason GFilterTourFullHidesSnG (int club_no)
    {
        if (!_clubGameFilterTable.TryGetCached(club_no, out var cfHide))
        {
            return RegistrationHideReason.none;
        }

        return cfHide.SngFilter.tour_full_hide_;
    }

    #endregion

    #region Tournament(SnG) : select filters

    /// <summary>
    /// Add does not check for duplicates; the remove methods delete every copy of the value.
    /// </summary>
    public void SnGFilterSelectListAdd (int noTable, int club_no)
    {
        // Duplicates are kept. Adding 5 twice gives [5, 5], and one later
        // SnGFilterSelectListRemove(5) deletes both.
        _clubGameFilterTable.LookupItem(club_no).sho_filter_select_list.Add(noTable);
    }

    public void SnGFilterSelectListRemove (int noTable, int club_no)
    {
        // Removing from a club with no entry does nothing and does not create an entry.
        if (!_clubGameFilterTable.TryGetCached(club_no, out var cfHide))
        {
            return;
        }

        // Walks backwards so RemoveAt does not shift entries that are still to be checked.
        for (int i = cfHide.sho_filter_select_list.Count - 1; i >= 0; i--)
        {
            if (cfHide.sho_filter_select_list[i] == noTable)
            {
                cfHide.sho_filter_select_list.RemoveAt(i);
            }
        }
    }

    /// <summary>
    /// A club with no entry gets a fresh empty list that is not stored, so adding to it changes
    /// nothing; an existing club gets its live list.
    /// </summary>
    public List<int> SnGFilterSelectList (int club_no)
    {
        if (!_clubGameFilterTable.TryGetCached(club_no, out var cfHide))
        {
            return new List<int>();
        }

        return cfHide.sho_filter_select_list;
    }


    /// <summary>
    /// Returns the value itself when present and -1 otherwise, so a stored -1 cannot be told apart
    /// from absent.
    /// </summary>
    public int SnGFilterSelectListHistory (int clubId, int club_no)
    {
        if (!_clubGameFilterTable.TryGetCached(club_no, out var cfHide))
        {
            return -1;
        }

        // The scan is linear and returns on the first match. With the list [3, 7], asking for 7
        // returns 7 and asking for 4 returns -1.
        foreach (int k in cfHide.sho_filter_select_list)
        {
            if (k == clubId)
            {
                return k;
            }
        }

        return -1;
    }

    public void SnGFilterSelectListClear (int club_no)
    {
        if (!_clubGameFilterTable.TryGetCached(club_no, out var cfHide))
        {
            return;
        }

        // Clear empties the same list object, so a reference obtained earlier from
        // SnGFilterSelectList now sees it empty.
        cfHide.sho_filter_select_list.Clear();
    }

    #endregion

    #region 링게임 : pot limit

    public void PLOFilterSelectListAdd (int potState, int club_no)
    {
        // Like the SnG list, this allows duplicate values. Its Count drives IsExistPLOSelect.
        _clubGameFilterTable.LookupItem(club_no).plo_filter_select_list.Add(potState);
    }

    public void PLOFilterSelectListRemove (int potState, int club_no)
    {
        if (!_clubGameFilterTable.TryGetCached(club_no, out var cfHide))
        {
            return;
        }

        // For [2, 5, 5] and potState 5, index 2 is removed, giving [2, 5]. Then index 1 is
        // removed, giving [2]. Index 0 is kept.
        for (int i = cfHide.plo_filter_select_list.Count - 1; i >= 0; i--)
        {
            if (cfHide.plo_filter_select_list[i] == potState)
            {
                cfHide.plo_filter_select_list.RemoveAt(i);
            }
        }
    }

    public List<int> PLOFilterSelectList (int club_no)
    {
        if (!_clubGameFilterTable.TryGetCached(club_no, out var cfHide))
        {
            // The new list is not stored, so anything added to it is lost. Use
            // PLOFilterSelectListAdd instead.
            return new List<int>();
        }

        return cfHide.plo_filter_select_list;
    }

    public int PLOFilterSelectListHistory (int potState, int club_no)
    {
        if (!_clubGameFilterTable.TryGetCached(club_no, out var cfHide))
        {
            return -1;
        }

        // Returns potState itself on a match, so the result only says whether the value is
        // present.
        foreach (int k in cfHide.plo_filter_select_list)
        {
            if (k == potState)
            {
                return k;
            }
        }

        return -1;
    }

    public void PLOFilterSelectListClear (int club_no)
    {
        if (!_clubGameFilterTable.TryGetCached(club_no, out var cfHide))
        {
            return;
        }

        cfHide.plo_filter_select_list.Clear();
    }

    public void SetGFilterRingHidePlo (TableVisibilityFilter hide, int club_no)
    {
        // plo_hide_ is read back only through GFilterRingHidePlo.
        _clubGameFilterTable.LookupItem(club_no).plo_hide_ = hide;
    }

    public TableVisibilityFilter GFilterRingHidePlo (int club_no)
    {
        if (!_clubGameFilterTable.TryGetCached(club_no, out var cfHide))
        {
            return TableVisibilityFilter.none;
        }

        return cfHide.plo_hide_;
    }

    public void SetGFilterNLHCards (TableVisibilityFilter cardDeck, int club_no)
    {
        // Writes the field that GFilterNLHCards returns. SetGFilterRingHideNLH writes the same
        // field.
        _clubGameFilterTable.LookupItem(club_no).ring_hide_nlh = cardDeck;
    }

    /// <summary>
    /// Uses ObtainItem rather than LookupItem, unlike SetGFilterNLHCards, though both write
    /// ring_hide_nlh.
    /// </summary>
    public void SetGFilterRingHideNLH (TableVisibilityFilter cardDeck, int club_no)
    {
        _clubGameFilterTable.ObtainItem(club_no).ring_hide_nlh = cardDeck;
    }

    public TableVisibilityFilter GFilterNLHCards (int club_no)
    {
        if (!_clubGameFilterTable.TryGetCached(club_no, out var cfHide))
        {
            return TableVisibilityFilter.none;
        }

        // This value comes from either SetGFilterNLHCards or SetGFilterRingHideNLH, whichever ran
        // last.
        return cfHide.ring_hide_nlh;
    }

    public void SetGFilterSixPlusCards (TableVisibilityFilter cardDeck, int club_no)
    {
        // ring_hide_6plus has only this setter and GFilterSixPlusCards as its getter.
        _clubGameFilterTable.LookupItem(club_no).ring_hide_6plus = cardDeck;
    }

    public TableVisibilityFilter GFilterSixPlusCards (int club_no)
    {
        if (!_clubGameFilterTable.TryGetCached(club_no, out var cfHide))
        {
            return TableVisibilityFilter.none;
        }

        return cfHide.ring_hide_6plus;
    }

    public void SetGFilterAllCards (TableVisibilityFilter cardDeck, int club_no)
    {
        // SetGFilterAllCards and SetGFilterRingHideAll write the same ring_hide_all field. This
        // one reaches the entry through LookupItem and the other through ObtainItem.
        _clubGameFilterTable.LookupItem(club_no).ring_hide_all = cardDeck;
    }

    public void SetGFilterRingHideAll (TableVisibilityFilter cardDeck, int club_no)
    {
        _clubGameFilterTable.ObtainItem(club_no).ring_hide_all = cardDeck;
    }

    public TableVisibilityFilter GFilterAllCards (int club_no)
    {
        if (!_clubGameFilterTable.TryGetCached(club_no, out var cfHide))
        {
            return TableVisibilityFilter.none;
        }

        // Returns the same field as GFilterRingHideAll, so the two getters always agree.
        return cfHide.ring_hide_all;
    }

    public TableVisibilityFilter GFilterRingHideAll (int club_no)
    {
        if (!_clubGameFilterTable.TryGetCached(club_no, out var cfHide))
        {
            return TableVisibilityFilter.none;
        }

        return cfHide.ring_hide_all;
    }

    #endregion

    #region 링게임 : all

    public void AllFilterSelectListAdd (int noBlind, int club_no)
    {
        // This list is read by both AllFilterSelectList and GetAllFilterSelectList, which feed
        // IsExistAllSelect, IsExistAllMultiSelect and IsExistAnyAllSelect.
        _clubGameFilterTable.LookupItem(club_no).all_filter_select_list.Add(noBlind);
    }

    public void AllFilterSelectListRemove (int noBlind, int club_no)
    {
        if (!_clubGameFilterTable.TryGetCached(club_no, out var cfHide))
        {
            return;
        }

        // Walking from the end deletes every copy of noBlind without skipping the entry that
        // slides into a removed slot.
        for (int i = cfHide.all_filter_select_list.Count - 1; i >= 0; i--)
        {
            if (cfHide.all_filter_select_list[i] == noBlind)
            {
                cfHide.all_filter_select_list.RemoveAt(i);
            }
        }
    }

    public List<int> AllFilterSelectList (int club_no)
    {
        if (!_clubGameFilterTable.TryGetCached(club_no, out var cfHide))
        {
            return new List<int>();
        }

        // Returns the live list, so a caller's Add or Remove on it changes the club's filter
        // directly.
        return cfHide.all_filter_select_list;
    }

    public List<int> GetAllFilterSelectList (int club_no)
    {
        if (!_clubGameFilterTable.TryGetCached(club_no, out var cfHide))
        {
            return new List<int>();
        }

        return cfHide.all_filter_select_list;
    }

    public int AllFilterSelectListHistory (int tableId, int club_no)
    {
        if (!_clubGameFilterTable.TryGetCached(club_no, out var cfHide))
        {
            return -1;
        }

        // The first match returns tableId itself. No match, or no entry for the club, returns -1.
        foreach (int k in cfHide.all_filter_select_list)
        {
            if (k == tableId)
            {
                return k;
            }
        }

        return -1;
    }

    public void AllFilterSelectListClear (int club_no)
    {
        if (!_clubGameFilterTable.TryGetCached(club_no, out var cfHide))
        {
            return;
        }

        // After clearing, IsExistAnyAllSelect becomes false for this club until a new entry is
        // added.
        cfHide.all_filter_select_list.Clear();
    }

    #endregion

    #region 링게임 : NLH

    public void NLHFilterSelectListAdd (int noBlind, int club_no)
    {
        // No duplicate check is made, and the NLH list's Count drives IsExistNLHSelect.
        _clubGameFilterTable.LookupItem(club_no).nlh_filter_select_list.Add(noBlind);
    }

    public void NLHFilterSelectListRemove (int noBlind, int club_no)
    {
        if (!_clubGameFilterTable.TryGetCached(club_no, out var cfHide))
        {
            return;
        }

        for (int i = cfHide.nlh_filter_select_list.Count - 1; i >= 0; i--)
        {
            if (cfHide.nlh_filter_select_list[i] == noBlind)
            {
                cfHide.nlh_filter_select_list.RemoveAt(i);
            }
        }
    }

    /// <summary>
    /// Same removal as NLHFilterSelectListRemove.
    /// </summary>
    public void RemoveNLHFilterSelect (int noBlind, int club_no)
    {
        if (!_clubGameFilterTable.TryGetCached(club_no, out var cfHide))
        {
            return;
        }

        for (int i = cfHide.nlh_filter_select_list.Count - 1; i >= 0; i--)
        {
            if (cfHide.nlh_filter_select_list[i] == noBlind)
            {
                cfHide.nlh_filter_select_list.RemoveAt(i);
            }
        }
    }

    public List<int> NLHFilterSelectList (int club_no)
    {
        if (!_clubGameFilterTable.TryGetCached(club_no, out var cfHide))
        {
            return new List<int>();
        }

        // Returns the stored list itself when the club has an entry, or a throwaway empty list
        // when it does not.
        return cfHide.nlh_filter_select_list;
    }

    public int NLHFilterSelectListHistory (int tableId, int club_no)
    {
        if (!_clubGameFilterTable.TryGetCached(club_no, out var cfHide))
        {
            return -1;
        }

        foreach (int k in cfHide.nlh_filter_select_list)
        {
            if (k == tableId)
            {
                return k;
            }
        }

        return -1;
    }

    public void NLHFilterSelectListClear (int club_no)
    {
        if (!_clubGameFilterTable.TryGetCached(club_no, out var cfHide))
        {
            return;
        }

        // Only the NLH list is cleared. The other lists and the flag map are left as they were.
        cfHide.nlh_filter_select_list.Clear();
    }

    #endregion

    #region 기타

    #region 로비 멤버 필터

    /// <summary>
    /// 로비 유저 리스트 필터 matrix
    /// </summary>
    public void SetlobbyUserFilterFlag (TableTypeFilter select, bool on, int clubNo)
    {
        // Stores the flag per TableTypeFilter key, so setting it to false keeps the key in the
        // map.
        _clubGameFilterTable.LookupItem(clubNo).ploSelects[select] = on;
    }

    /// <summary>
    /// 로비 유저 리스트 필터 체크
    /// </summary>
    public bool IsLobbyUserFilterFlag (TableTypeFilter select, int clubNo)
    {
        // A club with no entry reports every flag as off and is not added.
        if (!_clubGameFilterTable.TryGetCached(clubNo, out var cfHair))
        {
            return false;
        }

        // A key that was never set counts as off.
        return cfHair.ploSelects.ContainsKey(select) && cfHair.ploSelects[select];
    }

    /// <summary>
    /// ORs together the keys of every flag that is on; with none on the result is 0 cast to
    /// TableTypeFilter.
    /// </summary>
    public TableTypeFilter GetFigural (int clubNo)
    {
        if (!_clubGameFilterTable.TryGetCached(clubNo, out var cfHide))
        {
            return TableTypeFilter.none;
        }

        // Starting at 0 means only flags that are on contribute bits. GetLobbyUserFilterFlags
        // starts at 1 instead.
        int res = 0;

        foreach (var pair in cfHide.ploSelects)
        {
            if (pair.Value)
            {
                // For example, if keys with values 2 and 4 are both on, res becomes 2 | 4 = 6. A
                // key stored as false adds nothing.
                res |= (int)pair.Key;
            }
        }

        return (TableTypeFilter)res;
    }

    /// <summary>
    /// Starts from 1 instead of 0, so bit 1 is always set in the result; a club with no entry gets
    /// TableTypeFilter.all instead.
    /// </summary>
    public TableTypeFilter GetLobbyUserFilterFlags (int clubNo)
    {
        // A club with no entry reports all rather than an empty set of flags.
        if (!_clubGameFilterTable.TryGetExisting(clubNo, out var cfHide))
        {
            return TableTypeFilter.all;
        }

        int res = 1;

        foreach (var pair in cfHide.ploSelects)
        {
            if (pair.Value)
            {
                // For example, with one on key whose value is 4, res becomes 1 | 4 = 5.
                res |= (int)pair.Key;
            }
        }

        return (TableTypeFilter)res;
    }

    #endregion

    #endregion

    #endregion
}
