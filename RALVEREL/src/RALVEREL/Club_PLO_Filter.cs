/*
 * Drives a club lobby filter panel for PLO ring tables. Two toggles set or clear the
 * hide_full_table and hide_empty_table flags of a per-club TableVisibilityFilter kept in
 * ClubLobbyManager, and each change resets the list through the IFilterView on _scroll.
 * Load_Filter copies the stored flags into the toggles, Club_No picks which club is read and
 * written, and the on and off buttons follow whether the manager reports a PLO selection for that
 * club.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

namespace RALVEREL
{
    // 클럽 게임 정렬
    public class Club_PLO_Filter : MonoBehaviour
    {
        [SerializeField]
        GameObject _off_button_obj;
        [SerializeField]
        GameObject _on_button_obj;

        [SerializeField]
        Toggle _full_table_toggle;

        [SerializeField]
        Toggle _running_table_toggle;

        [SerializeField]
        GameObject _filter_expand_obj;

        /// <summary>
        /// Stays 0 until Club_No is set, and every manager read and write uses it, so set it before
        /// Load_Filter or any toggle change.
        /// </summary>
        int _club_no = 0;
        public int Club_No
        {
            set
            {
                _club_no = value;
            }
            get
            {
                return _club_no;
            }
        }

        public Lobby_Club_Game_List_filter_Item _parent;

        [SerializeField]
        GameObject _scroll;

        /// <summary>
        /// Unchecks both toggles, then stores TableVisibilityFilter.none for the club, which clears
        /// every hide flag at once.
        /// </summary>
        public void ResetToggle()
        {
            _full_table_toggle.isOn = false;
            _running_table_toggle.isOn = false;

            TableVisibilityFilter t = TableVisibilityFilter.none;
            Singleton2<ClubLobbyManager>.Instance.SetGFilterRingHidePlo(t, _club_no);
        }

        void Start() { }

        public void CloseExpandPopup()
        {
            OnClickOffButton();
        }

        /// <summary>
        /// Reads the stored flags and changes only hide_empty_table, so a set hide_full_table is
        /// kept; with full tables already hidden and this toggle on, both flags end up stored.
        /// </summary>
        public void OnChangeRunningToggle()
        {
            TableVisibilityFilter club_hide_table = Singleton2<ClubLobbyManager>.Instance.GFilterRingHidePlo(_club_no);

            if (_running_table_toggle.isOn)
            {
                club_hide_table = club_hide_table | TableVisibilityFilter.hide_empty_table;
            }
            else
            {
                club_hide_table = club_hide_table & ~TableVisibilityFilter.hide_empty_table;
            }

            Singleton2<ClubLobbyManager>.Instance.SetGFilterRingHidePlo(club_hide_table, _club_no);

            ResetScroll();
        }

        /// <summary>
        /// InitialFilterData replaces this by reference, so it holds the caller's list and not a
        /// copy.
        /// </summary>
        List<ClubPackets.P_Ring_Blind> blind_filter_list = new List<ClubPackets.P_Ring_Blind>();

        public void InitialFilterData(List<ClubPackets.P_Ring_Blind> arr)
        {
            blind_filter_list = arr;

            if (_filter_expand_obj.activeSelf)
            {
                Club_PLO_Filter_Expand buf = _filter_expand_obj.GetComponent<Club_PLO_Filter_Expand>();
                if (null != buf)
                {
                    buf.ScrollDisplay();
                }
            }
        }

        public void OnClickOffButton()
        {
            // If the parent's game list is not in the is_view_none state, a localized warning is
            // shown and the panel is not toggled; with no parent the click goes straight through.
            if (null != _parent && !_parent.FilterModel._club_game_list.is_view_none)
            {
                Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_no_table_list"), MessageBoxKind.Warning, -1L);
                return;
            }

            // _scroll must carry an IFilterView component, or GetComponent returns null and this
            // call throws.
            _scroll.GetComponent<IFilterView>().OnFilterExpandCollapseButtonClicked();
        }

        public void ResetScroll(bool reset_scroll_value_zero = false)
        {
            _scroll.GetComponent<IFilterView>().ResetScroll(false, reset_scroll_value_zero);
        }
        public void SetExpandObj(bool active)
        {
            if (_filter_expand_obj.activeSelf == active)
            {
                return;
            }

            _filter_expand_obj.SetActive(active);
        }

        void OnEnable()
        {
            ButtonUpdate();
        }

        public void OnDisable()
        {
            ButtonUpdate();
        }

        public void Load_Filter(Lobby_Club_Game_List_filter_Item parent)
        {
            _parent = parent;

            TableVisibilityFilter club_hide_table = Singleton2<ClubLobbyManager>.Instance.GFilterRingHidePlo(_club_no);

            // Bit 1 maps to the full-table toggle and bit 2 to the running-table toggle, so a
            // stored 3 checks both and a stored 2 checks only running. SetIsOnWithoutNotify keeps
            // the toggles' change events from firing while loading.
            bool hide_full_table = 1 == (1 & (byte)club_hide_table);
            _full_table_toggle.SetIsOnWithoutNotify(hide_full_table);

            bool hide_empty_table = 2 == (2 & (byte)club_hide_table);
            _running_table_toggle.SetIsOnWithoutNotify(hide_empty_table);

            ButtonUpdate();
        }

        /// <summary>
        /// Works like OnChangeRunningToggle but for hide_full_table, and the other flag is kept.
        /// </summary>
        public void OnChangeValueToggle()
        {
            TableVisibilityFilter club_hide_table = Singleton2<ClubLobbyManager>.Instance.GFilterRingHidePlo(_club_no);

            if (_full_table_toggle.isOn)
            {
                club_hide_table = club_hide_table | TableVisibilityFilter.hide_full_table;
            }
            else
            {
                club_hide_table = club_hide_table & ~TableVisibilityFilter.hide_full_table;
            }

            Singleton2<ClubLobbyManager>.Instance.SetGFilterRingHidePlo(club_hide_table, _club_no);

            ResetScroll();
        }

        public void ButtonUpdate()
        {
            // The on button shows while a PLO filter is selected for this club, and the off button
            // shows otherwise.
            if (Singleton2<ClubLobbyManager>.Instance.IsExistPLOSelect(_club_no))
            {
                _off_button_obj.SetActive(false);
                _on_button_obj.SetActive(true);
            }
            else
            {
                _off_button_obj.SetActive(true);
                _on_button_obj.SetActive(false);
            }
        }

        public List<ClubPackets.P_Ring_Blind> GetBlindFilterList()
        {
            return blind_filter_list;
        }

        /// <summary>
        /// Passes true as the first argument, and auto_hide_on fills the slot that ResetScroll uses
        /// for reset_scroll_value_zero.
        /// </summary>
        public void ResetScrollForced(bool auto_hide_on = false)
        {
            _scroll.GetComponent<IFilterView>().ResetScroll(true, auto_hide_on);
        }
    }
}
