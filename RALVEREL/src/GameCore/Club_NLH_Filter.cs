/*
 * Connects a club lobby's NLH filter controls to per-club visibility flags held by the
 * ClubLobbyManager singleton, with every lookup and write keyed by _club_no, so Club_No must be
 * set before the other calls. Each of the two toggles owns one bit: its change handler reads the
 * club's current flags, sets or clears only that bit, writes the result back and resets the scroll
 * view through IFilterView. Load_Filter works the other way, pushing the stored bits into the
 * toggles without raising their change events. The on and off button objects show whether the
 * manager reports an NLH selection for the club, and are refreshed on enable, on disable and on
 * load.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
    
namespace RALVEREL
{
    public class Club_NLH_Filter : MonoBehaviour
    {
        [SerializeField] private GameObject _off_button_obj = null;
        [SerializeField] private GameObject _on_button_obj = null;
        [SerializeField] private Toggle _full_table_toggle = null;
        [SerializeField] private Toggle _running_table_toggle = null;
        [SerializeField] private GameObject _filter_expand_obj = null;

        /// <summary>
        /// InitialFilterData replaces this with the caller's list by reference, and
        /// GetBlindFilterList hands out that same instance.
        /// </summary>
        private List<ClubPackets.P_Ring_Blind> blind_filter_list = new List<ClubPackets.P_Ring_Blind>();

        private int _club_no = 0;
        /// <summary>
        /// Assigned by Load_Filter; while it is null, OnClickOffButton skips the warning check and
        /// always forwards the click.
        /// </summary>
        public Lobby_Club_Game_List_filter_Item _parent = null;

        [SerializeField] GameObject _scroll = null; //scroll_Area

        public int Club_No
        {
            get
            {
                return _club_no;
            }

            set
            {
                _club_no = value;
            }
        }
        
        public List<ClubPackets.P_Ring_Blind> GetBlindFilterList()
        {
            return blind_filter_list;
        }

        public void OnChangeValueToggle()
        {
            // Read-modify-write keeps other bits intact: with stored flags hide_empty_table,
            // switching this toggle on writes hide_empty_table|hide_full_table, and switching it
            // off clears only hide_full_table.
            TableVisibilityFilter flag = Singleton2<ClubLobbyManager>.Instance.GFilterNLHCards(_club_no);
            
            if (_full_table_toggle.isOn)
            {
                flag |= TableVisibilityFilter.hide_full_table;
            }
            else 
            {
                flag &= ~TableVisibilityFilter.hide_full_table;
            }

            Singleton2<ClubLobbyManager>.Instance.SetGFilterNLHCards(flag, _club_no);
            ResetScroll();
        }

        public void OnClickOffButton()
        {
            // If a parent is set and its game list's is_view_none is false, a warning popup is
            // shown and the expand/collapse is not forwarded to the scroll view.
            if (null != _parent && _parent.FilterModel._club_game_list.is_view_none == false)
            {
                Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_no_table_list"), MessageBoxKind.Warning, -1L);
                return;
            }
            _scroll.GetComponent<IFilterView>().OnFilterExpandCollapseButtonClicked();
        }

        public void ResetScroll()
        {
            _scroll.GetComponent<IFilterView>().ResetScroll(false, false);
        }

        public void InitialFilterData(List<ClubPackets.P_Ring_Blind> filter_list)
        {
            blind_filter_list = filter_list;

            // The expanded panel is redrawn only while it is active. The ?. tolerates a missing
            // Club_NLH_Filter_Expand component.
            if (_filter_expand_obj.activeSelf == true)
            {
                _filter_expand_obj.GetComponent<Club_NLH_Filter_Expand>()?.ScrollDisplay();
            }
        }

        /// <summary>
        /// Keeps exactly one of the two button objects active, chosen by whether the manager
        /// reports an NLH selection for this club.
        /// </summary>
        public void ButtonUpdate()
        {
            if (Singleton2<ClubLobbyManager>.Instance.IsExistNLHSelect(_club_no))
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

        public void OnDisable()
        {
            ButtonUpdate();
        }

        public void ResetToggle()
        {
            // Assigning isOn, unlike SetIsOnWithoutNotify, raises the toggles' value-changed
            // events. The flags are then overwritten with none, so every bit for the club ends up
            // cleared, not just the two shown here.
            _full_table_toggle.isOn = false;
            _running_table_toggle.isOn = false;
            
            TableVisibilityFilter flag = TableVisibilityFilter.none;
            Singleton2<ClubLobbyManager>.Instance.SetGFilterNLHCards(flag, _club_no);
        }

        public void Load_Filter(Lobby_Club_Game_List_filter_Item item)
        {
            _parent = item;
				
            TableVisibilityFilter club_filter_type = Singleton2<ClubLobbyManager>.Instance.GFilterNLHCards(_club_no);
				
            // Mask test: with stored flags hide_full_table|hide_empty_table, the AND returns
            // hide_full_table, so the comparison is true. With none, the AND returns none, so it
            // is false.
            bool isFullOn =
                (TableVisibilityFilter.hide_full_table ==
                 (TableVisibilityFilter.hide_full_table & club_filter_type));
            _full_table_toggle.SetIsOnWithoutNotify(isFullOn);

            bool isEmptyOn =
                (TableVisibilityFilter.hide_empty_table ==
                 (TableVisibilityFilter.hide_empty_table & club_filter_type));
            
            // The "running table" toggle is bound to the hide_empty_table bit, not to a bit of its
            // own.
            _running_table_toggle.SetIsOnWithoutNotify(isEmptyOn);

            ButtonUpdate();
        }

        public void OnChangeRunningToggle()
        {
            // Same read-modify-write as OnChangeValueToggle, but it flips only hide_empty_table.
            TableVisibilityFilter flag = Singleton2<ClubLobbyManager>.Instance.GFilterNLHCards(_club_no);
            
            if (_running_table_toggle.isOn)
            {
                flag |= TableVisibilityFilter.hide_empty_table;
            }
            else 
            {
                flag &= ~TableVisibilityFilter.hide_empty_table;
            }
            
            Singleton2<ClubLobbyManager>.Instance.SetGFilterNLHCards(flag, _club_no);
            ResetScroll();
        }

        private void OnEnable()
        {
            ButtonUpdate();
        }

        public void CloseExpandPopup()
        {
            // Closing goes through the same guard as the off button, so the warning can also block
            // closing.
            OnClickOffButton();
        }

        private void Start()
        {
        }
        
        public void SetExpandObj(bool value)
        {
            // Returns early when the object is already in the requested state, so SetActive is
            // skipped.
            if (_filter_expand_obj.activeSelf == value)
            {
                return;
            }
            _filter_expand_obj.SetActive(value);
        }
    }
}
