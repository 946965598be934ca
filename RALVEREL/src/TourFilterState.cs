/*
 * Per-club filter settings for the lobby lists: visibility flags for ring tables, one
 * TourFilterSet each for MTT and SNG, a selection map for the six PLO variants, and lists of
 * selected filter indices kept per game type plus a combined list. The constructor sets every flag
 * and both sets to none. It replaces three of the index lists but keeps the sho list from its
 * initializer.
 */
using System.Collections.Generic;

public class TourFilterState
{
    public int club_no;
    public TableVisibilityFilter ring_hide_all;
    public TableVisibilityFilter ring_hide_nlh;
    public TableVisibilityFilter ring_hide_6plus;
    public TableVisibilityFilter plo_hide_;

    public TourFilterSet MttFilter;
    /// <summary> sng info </summary>
    public TourFilterSet SngFilter;

    /// <summary>
    /// Six entries, for 4, 5 and 6 cards with and without hl, and all start unselected.
    /// </summary>
    public Dictionary<TableTypeFilter, bool> ploSelects = new Dictionary<TableTypeFilter, bool>
    {
        { TableTypeFilter.plo4, false },
        { TableTypeFilter.plo5, false },
        { TableTypeFilter.plo6, false },
        { TableTypeFilter.plo4_hl, false },
        { TableTypeFilter.plo5_hl, false },
        { TableTypeFilter.plo6_hl, false },
    };

    ///필터 타입별로 on되어있는 필터들의 인텍스번호를 따로따로 보관하기위함, 게임타입에 상관없이 활성화된애들은 all에 저장됨.
    public List<int> all_filter_select_list = new List<int>();
    public List<int> nlh_filter_select_list = new List<int>();
    public List<int> plo_filter_select_list = new List<int>();
    public List<int> sho_filter_select_list = new List<int>();
    /// <summary>
    /// The same shape is used twice as separate instances, so changing MTT settings never touches
    /// SNG settings.
    /// </summary>
    public class TourFilterSet
    {
        public StakesLevel tour_filter_ = StakesLevel.all;
        public GameVariant tour_filter_gametype_;
        public RegistrationHideReason tour_full_hide_;

    }

    public TourFilterState(int _clubno)
    {
        MttFilter = new TourFilterSet();
        SngFilter = new TourFilterSet();
        club_no = _clubno;
        ring_hide_all = TableVisibilityFilter.none;
        ring_hide_nlh = TableVisibilityFilter.none;
        ring_hide_6plus = TableVisibilityFilter.none;
        plo_hide_ = TableVisibilityFilter.none;
        // This replaces the field initializer's StakesLevel.all, so a newly built state has none
        // for both sets.
        MttFilter.tour_filter_ = StakesLevel.none;
        MttFilter.tour_filter_gametype_ = GameVariant.none;
        MttFilter.tour_full_hide_ = RegistrationHideReason.none;
        SngFilter.tour_filter_ = StakesLevel.none;
        SngFilter.tour_filter_gametype_ = GameVariant.none;
        SngFilter.tour_full_hide_ = RegistrationHideReason.none;
        // These fresh lists replace the ones created by the field initializers;
        // sho_filter_select_list is not reassigned and keeps its initializer's empty list.
        all_filter_select_list = new List<int>();
        nlh_filter_select_list = new List<int>();
        plo_filter_select_list = new List<int>();
    }
}
