/*
 * Container for six game-type filter cells (all, NLH, PLO, short deck, SNG, MTT) and a row of
 * selection markers, driven by a ClubGameFilter model's game-type button index. Each Apply or
 * Update method stores the model, gives every cell the club number from its game list and loads
 * it, shows only the cell and marker matching the index, seeds the all, NLH, PLO and short deck
 * cells with the blind list if present, then expands or collapses the shown cell. Indices map 0
 * all, 1 NLH, 2 PLO, 3 short deck, 4 SNG, 5 MTT; other indices show no cell.
 */
using RALVEREL;
using UnityEngine;
using Loxodon.Framework.Views;

namespace RALVEREL
{
    /// <summary>
    /// 상세필터 UI 셀들을 목적으로 한 컨테이너 컴포넌트
    /// </summary>
    public class Lobby_Club_Game_List_filter_Item : MonoBehaviour
    {
        [SerializeField] private Club_All_Filter _all_filter;                   //전체
        [SerializeField] private Club_NLH_Filter _nlh_filter;                   //NLH
        [SerializeField] private Club_PLO_Filter _plo_filter;                   //PLO
        [SerializeField] private Club_SNG_Filter _sng_filter;                   //SNG
        [SerializeField] private Club_MTT_Filter _mtt_filter;                   //MTT
        [SerializeField] private Club_SHORTDECK_Filter _shortdeck_filter;   //SHORTDECK
        /// <summary>
        /// Markers indexed by the same game-type index: the one at the index is shown and the rest
        /// hidden, and the array may be any length.
        /// </summary>
        [SerializeField] private GameObject[] _selected_objs;

        /// <summary>
        /// Assigned only by ApplyFilterModelSng, UpdateViews and ApplyFilterModelNlh; every other
        /// method reads its fields and expects a model already stored by one of them.
        /// </summary>
        private ClubGameFilter _filterModel;

        /// <summary>
        /// Expands or collapses only the cell for the current index. For index 4 it calls the SNG
        /// cell's SetFilterExpanded, whereas SetExpand, ApplyExpand and ExpandFilterSng call
        /// SetExpandObj there; ExpandFilterPlo matches this method.
        /// </summary>
        public void ExpandGameFilter(bool expand)
        {
            switch (_filterModel._game_type_button_index)
            {
                case 0:
                    _all_filter.SetExpandObj(expand);
                    break;
                case 1: 
                    _nlh_filter.SetExpandObj(expand);
                    break;
                case 2:
                    _plo_filter.SetExpandObj(expand);
                    break;
                case 3:
                    _shortdeck_filter.SetExpandObj(expand);
                    break;
                case 4:
                    _sng_filter.SetFilterExpanded(expand);
                    break;
                case 5:
                    _mtt_filter.SetExpandObj(expand);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Same flow as UpdateViews, except that the SNG cell is loaded through LoadFilterAndHide
        /// (via LoadClubFiltersWithSng) instead of Load_Filter.
        /// </summary>
        public void ApplyFilterModelSng(ClubGameFilter filterModel, bool is_state)
        {
            _filterModel = filterModel;

            LoadClubFiltersWithSng();

            OnChangeGameFilterView();

            // The SNG and MTT cells never get the blind list, and a null list skips seeding for
            // all cells.
            if (_filterModel._rg_blind_list != null)
            {
                _all_filter.InitialFilterData(_filterModel._rg_blind_list);
                _nlh_filter.InitialFilterData(_filterModel._rg_blind_list);
                _plo_filter.InitialFilterData(_filterModel._rg_blind_list);
                _shortdeck_filter.InitialFilterData(_filterModel._rg_blind_list);
            }

            // Expansion is applied last, after visibility has been switched to the cell for the
            // current index.
            SetExpand(is_state);
        }

        public ClubGameFilter FilterModel
        {
            get
            {
                return _filterModel;
            }
        }

        public ClubGameFilter GetFilterModel()
        {
            return _filterModel;
        }

        /// <summary>
        /// Returns the stored field, exactly as FilterModel, GetFilterModel and GetFilterModelRef
        /// do.
        /// </summary>
        public ClubGameFilter GetFilterModelCopy()
        {
            return _filterModel;
        }

        public ClubGameFilter GetFilterModelRef()
        {
            return _filterModel;
        }

        /// <summary>
        /// Does nothing without a club game list. Otherwise each of the six cells gets the list's
        /// club number and is loaded with this container passed in. Unlike the sibling loaders, the
        /// SNG number goes through SetClubNumber rather than Club_No.
        /// </summary>
        public void LoadClubFilters()
        {
            if (_filterModel._club_game_list == null)
            {
                return;
            }
            _all_filter.Club_No = _filterModel._club_game_list.club_no;
            _all_filter.Load_Filter(this);
            _nlh_filter.Club_No = _filterModel._club_game_list.club_no;
            _nlh_filter.Load_Filter(this);
            _plo_filter.Club_No = _filterModel._club_game_list.club_no;
            _plo_filter.Load_Filter(this);
            _sng_filter.SetClubNumber(_filterModel._club_game_list.club_no);
            _sng_filter.Load_Filter(this);
            _mtt_filter.Club_No = _filterModel._club_game_list.club_no;
            _mtt_filter.Load_Filter(this);
            _shortdeck_filter.Club_No = _filterModel._club_game_list.club_no;
            _shortdeck_filter.Load_Filter(this);
        }

        /// <summary>
        /// Runs exactly the same steps as SetGameTableFilter; ApplyFilterModelNlh loads through it.
        /// </summary>
        public void LoadClubFiltersNlhHandler()
        {
            if (_filterModel._club_game_list == null)
            {
                return;
            }
            _all_filter.Club_No = _filterModel._club_game_list.club_no;
            _all_filter.Load_Filter(this);
            _nlh_filter.Club_No = _filterModel._club_game_list.club_no;
            _nlh_filter.Load_Filter(this);
            _plo_filter.Club_No = _filterModel._club_game_list.club_no;
            _plo_filter.Load_Filter(this);
            _sng_filter.Club_No = _filterModel._club_game_list.club_no;
            _sng_filter.Load_Filter(this);
            _mtt_filter.Club_No = _filterModel._club_game_list.club_no;
            _mtt_filter.Load_Filter(this);
            _shortdeck_filter.Club_No = _filterModel._club_game_list.club_no;
            _shortdeck_filter.Load_Filter(this);
        }

        /// <summary>
        /// Loads via SetGameTableFilter and expands via SetExpand. Those match
        /// LoadClubFiltersNlhHandler and ApplyExpand step for step, so this has the same effect as
        /// ApplyFilterModelNlh.
        /// </summary>
        public void UpdateViews(ClubGameFilter filterModel, bool is_state)
        {
            _filterModel = filterModel;

            // Loading comes before the visibility switch, so cells are loaded whether or not they
            // end up shown.
            SetGameTableFilter();

            OnChangeGameFilterView();

            if (_filterModel._rg_blind_list != null)
            {
                _all_filter.InitialFilterData(_filterModel._rg_blind_list);
                _nlh_filter.InitialFilterData(_filterModel._rg_blind_list);
                _plo_filter.InitialFilterData(_filterModel._rg_blind_list);
                _shortdeck_filter.InitialFilterData(_filterModel._rg_blind_list);
            }

            SetExpand(is_state);
        }

        public void ApplyFilterModelNlh(ClubGameFilter filterModel, bool is_state)
        {
            _filterModel = filterModel;

            LoadClubFiltersNlhHandler();

            OnChangeGameFilterView();

            if (_filterModel._rg_blind_list != null)
            {
                _all_filter.InitialFilterData(_filterModel._rg_blind_list);
                _nlh_filter.InitialFilterData(_filterModel._rg_blind_list);
                _plo_filter.InitialFilterData(_filterModel._rg_blind_list);
                _shortdeck_filter.InitialFilterData(_filterModel._rg_blind_list);
            }

            ApplyExpand(is_state);
        }

        /// <summary>
        /// Same as SetGameTableFilter, except that the SNG cell is loaded with LoadFilterAndHide;
        /// ApplyFilterModelSng uses it.
        /// </summary>
        public void LoadClubFiltersWithSng()
        {
            if (_filterModel._club_game_list == null)
            {
                return;
            }
            _all_filter.Club_No = _filterModel._club_game_list.club_no;
            _all_filter.Load_Filter(this);
            _nlh_filter.Club_No = _filterModel._club_game_list.club_no;
            _nlh_filter.Load_Filter(this);
            _plo_filter.Club_No = _filterModel._club_game_list.club_no;
            _plo_filter.Load_Filter(this);
            _sng_filter.Club_No = _filterModel._club_game_list.club_no;
            _sng_filter.LoadFilterAndHide(this);
            _mtt_filter.Club_No = _filterModel._club_game_list.club_no;
            _mtt_filter.Load_Filter(this);
            _shortdeck_filter.Club_No = _filterModel._club_game_list.club_no;
            _shortdeck_filter.Load_Filter(this);
        }

        /// <summary>
        /// Passes the flag to SetExpandObj of the one cell that matches the index; for example,
        /// index 3 toggles the short deck cell. Here 3 is short deck and 4 is SNG, which differs
        /// from the field order. Other indices do nothing.
        /// </summary>
        public void SetExpand(bool expand)
        {
            switch (_filterModel._game_type_button_index)
            {
                case 0:
                    _all_filter.SetExpandObj(expand);
                    break;
                case 1:
                    _nlh_filter.SetExpandObj(expand);
                    break;
                case 2:
                    _plo_filter.SetExpandObj(expand);
                    break;
                case 3:
                    _shortdeck_filter.SetExpandObj(expand);
                    break;
                case 4:
                    _sng_filter.SetExpandObj(expand);
                    break;
                case 5:
                    _mtt_filter.SetExpandObj(expand);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Identical to SetExpand; ApplyFilterModelNlh ends with it.
        /// </summary>
        public void ApplyExpand(bool expand)
        {
            switch (_filterModel._game_type_button_index)
            {
                case 0:
                    _all_filter.SetExpandObj(expand);
                    break;
                case 1:
                    _nlh_filter.SetExpandObj(expand);
                    break;
                case 2:
                    _plo_filter.SetExpandObj(expand);
                    break;
                case 3:
                    _shortdeck_filter.SetExpandObj(expand);
                    break;
                case 4:
                    _sng_filter.SetExpandObj(expand);
                    break;
                case 5:
                    _mtt_filter.SetExpandObj(expand);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Same mapping as SetExpand, with the SNG cell also going through SetExpandObj.
        /// </summary>
        public void ExpandFilterSng(bool expand)
        {
            switch (_filterModel._game_type_button_index)
            {
                case 0:
                    _all_filter.SetExpandObj(expand);
                    break;
                case 1:
                    _nlh_filter.SetExpandObj(expand);
                    break;
                case 2:
                    _plo_filter.SetExpandObj(expand);
                    break;
                case 3:
                    _shortdeck_filter.SetExpandObj(expand);
                    break;
                case 4:
                    _sng_filter.SetExpandObj(expand);
                    break;
                case 5:
                    _mtt_filter.SetExpandObj(expand);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Refreshes club numbers and reloads all six cells; UpdateViews calls it, and it does
        /// nothing while the model has no club game list.
        /// </summary>
        public void SetGameTableFilter()
        {
            if (_filterModel._club_game_list == null)
            {
                return;
            }
                _all_filter.Club_No = _filterModel._club_game_list.club_no;
                _all_filter.Load_Filter(this);
                _nlh_filter.Club_No = _filterModel._club_game_list.club_no;
                _nlh_filter.Load_Filter(this);
                _plo_filter.Club_No = _filterModel._club_game_list.club_no;
                _plo_filter.Load_Filter(this);
                _sng_filter.Club_No = _filterModel._club_game_list.club_no;
                _sng_filter.Load_Filter(this);
                _mtt_filter.Club_No = _filterModel._club_game_list.club_no;
                _mtt_filter.Load_Filter(this);
                _shortdeck_filter.Club_No = _filterModel._club_game_list.club_no;
                _shortdeck_filter.Load_Filter(this);
        }

        /// <summary>
        /// Same mapping as ExpandGameFilter, so index 4 uses the SNG cell's SetFilterExpanded.
        /// </summary>
        public void ExpandFilterPlo(bool expand)
        {
            switch (_filterModel._game_type_button_index)
            {
                case 0:
                    _all_filter.SetExpandObj(expand);
                    break;
                case 1:
                    _nlh_filter.SetExpandObj(expand);
                    break;
                case 2:
                    _plo_filter.SetExpandObj(expand);
                    break;
                case 3:
                    _shortdeck_filter.SetExpandObj(expand);
                    break;
                case 4:
                    _sng_filter.SetFilterExpanded(expand);
                    break;
                case 5:
                    _mtt_filter.SetExpandObj(expand);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 동호회 전적 필터 상단 버튼 활성화 여부 갱신
        /// </summary>
        public void OnChangeGameFilterView()
        {
            // The first three cells are toggled only when their active state differs; the last
            // three are set every time. Either way, only the cell whose number equals the index
            // ends up active. For example, index 2 shows PLO and hides the other five, and an
            // index outside 0 to 5 hides all six.
            bool isActive_All = _filterModel._game_type_button_index == 0;
            if (isActive_All != _all_filter.gameObject.activeSelf)
                _all_filter.gameObject.SetActive(isActive_All);

            bool isActive_NLH = _filterModel._game_type_button_index == 1;
            if (isActive_NLH != _nlh_filter.gameObject.activeSelf)
                _nlh_filter.gameObject.SetActive(isActive_NLH);

            bool isActive_PLO = _filterModel._game_type_button_index == 2;
            if (isActive_PLO != _plo_filter.gameObject.activeSelf)
                _plo_filter.gameObject.SetActive(isActive_PLO);

            _shortdeck_filter.gameObject.SetActive(_filterModel._game_type_button_index == 3);
            _sng_filter.gameObject.SetActive(_filterModel._game_type_button_index == 4);
            _mtt_filter.gameObject.SetActive(_filterModel._game_type_button_index == 5);

            // Marker i is shown only when i equals the index. With index 4 and five markers only
            // the last is lit, and an index past the array's end hides them all.
            for (int i = 0; i < _selected_objs.Length; i++)
            {
                _selected_objs[i].SetActive(i == _filterModel._game_type_button_index);
            }
        }
    }
}
