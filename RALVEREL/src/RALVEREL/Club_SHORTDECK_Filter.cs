/*
 * Keeps a club's table-list filter panel in step with the per-club TableVisibilityFilter flags
 * held by ClubLobbyManager. Each toggle handler reads the stored flags for _club_no, changes only
 * its own bit, writes them back and resets the list scroll through the IFilterView on _scroll.
 * Load_Filter goes the other way, copying the stored bits onto the toggles without firing their
 * events. ButtonUpdate shows the on or off button object by whether a selection exists for the
 * club. Club_No should be set first, since every lookup uses _club_no, which starts at zero.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class Club_SHORTDECK_Filter : MonoBehaviour
    {
        [SerializeField] GameObject _off_button_obj;
        [SerializeField] GameObject _on_button_obj;    
        [SerializeField] Toggle _full_table_toggle;
        [SerializeField] Toggle _running_table_toggle;
        /// <summary>
        /// Replaced by reference in InitialFilterData and returned as that same instance by
        /// GetBlindFilterList, so callers share it.
        /// </summary>
        List<ClubPackets.P_Ring_Blind> blind_filter_list = new List<ClubPackets.P_Ring_Blind>();
        [SerializeField] GameObject _filter_expand_obj;
        int _club_no;
        public Lobby_Club_Game_List_filter_Item _parent;
        [SerializeField] GameObject _scroll;

        public void OnDisable()
        {
            ButtonUpdate();
        }
        public void CloseExpandPopup()
        {
            // Goes through the same guard as the off button, so closing can be refused with a
            // warning.
            OnClickOffButton();
        }
        public void SetExpandObj(bool is_active)
        {
            if(_filter_expand_obj.activeSelf == is_active)
            {
                return;
            }
            _filter_expand_obj.SetActive(is_active);
        }

        /// <summary>
        /// onValueChanged 함수에 추가하자! 틴돌 선택 시 리스트 업뎃!
        /// </summary>
        public void OnChangeValueToggle()
        {
            // Read-modify-write, so only hide_full_table changes and a hide_empty_table bit set by
            // the other toggle survives.
            TableVisibilityFilter flag = Singleton2<ClubLobbyManager>.Instance.GFilterSixPlusCards(_club_no);
            //toggle 조건 추가
            if (_full_table_toggle.isOn)
                flag |= TableVisibilityFilter.hide_full_table;
            else
                flag &= ~TableVisibilityFilter.hide_full_table;

            Singleton2<ClubLobbyManager>.Instance.SetGFilterSixPlusCards(flag, _club_no);

            ResetScroll();
        }

        public void OnChangeRunningToggle()
        {
            // Same pattern as OnChangeValueToggle, applied to the hide_empty_table bit.
            TableVisibilityFilter flag = Singleton2<ClubLobbyManager>.Instance.GFilterSixPlusCards(_club_no);
            if (_running_table_toggle.isOn)
                flag |= TableVisibilityFilter.hide_empty_table;
            else
                flag &= ~TableVisibilityFilter.hide_empty_table;

            Singleton2<ClubLobbyManager>.Instance.SetGFilterSixPlusCards(flag, _club_no);

            ResetScroll();
        }

        public void ResetToggle()
        {
            // Assigning isOn, unlike SetIsOnWithoutNotify, raises onValueChanged when the value
            // changes, so bound handlers can run here; the stored flags are set to none afterwards
            // either way.
            _full_table_toggle.isOn        = false;
            _running_table_toggle.isOn     = false;
            TableVisibilityFilter flag     = TableVisibilityFilter.none;
            Singleton2<ClubLobbyManager>.Instance.SetGFilterSixPlusCards(flag, _club_no);
        }
        
        public void Load_Filter(Lobby_Club_Game_List_filter_Item lobby_Club_Game_List_filter_Item)
        {
            _parent = lobby_Club_Game_List_filter_Item;
            TableVisibilityFilter flag = Singleton2<ClubLobbyManager>.Instance.GFilterSixPlusCards(_club_no);
            
            // Bit test: with stored flags hide_full_table | hide_empty_table both toggles come on,
            // and with none both go off.
            bool _full_table_Toggle = ((flag & TableVisibilityFilter.hide_full_table) == TableVisibilityFilter.hide_full_table);
            // SetIsOnWithoutNotify keeps the toggle handlers from writing the flags back and
            // resetting the scroll while loading.
            _full_table_toggle.SetIsOnWithoutNotify(_full_table_Toggle);    
            bool _running_table_Toggle = ((flag & TableVisibilityFilter.hide_empty_table) == TableVisibilityFilter.hide_empty_table);
            _running_table_toggle.SetIsOnWithoutNotify(_running_table_Toggle);
            
            ButtonUpdate();
            
        }

        private void OnEnable()
        {
            ButtonUpdate();
        }

        public void ButtonUpdate()
        {
            // Exactly one of the two button objects is active after this call.
            if(Singleton2<ClubLobbyManager>.Instance.IsExistSnGSelect(_club_no))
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

        public void ResetScroll()
        {
            // _scroll must carry a component implementing IFilterView, since GetComponent returns
            // null otherwise.
            _scroll.GetComponent<IFilterView>().ResetScroll(false, false);
        }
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

        private void Start()
        {

        }

        public void InitialFilterData(List<ClubPackets.P_Ring_Blind> _blind_filter_list)
        {
            blind_filter_list = _blind_filter_list;
            
            // Only an open expand panel is asked to redraw; the ?. skips the call when the object
            // has no Club_SHORTDECK_Filter_Expand.
            if(_filter_expand_obj.activeSelf)
            {
                _filter_expand_obj.GetComponent<Club_SHORTDECK_Filter_Expand>()?.ScrollDisplay();
            }
        }

        public void OnClickOffButton()
        {
            // With a parent set and its model's is_view_none false, a localized warning replaces
            // the expand/collapse call; with no parent the call always goes through.
            if(null != _parent && false == _parent.FilterModel._club_game_list.is_view_none)
            {
                Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_no_table_list"), MessageBoxKind.Warning, -1L);
                return;
            }

            _scroll.GetComponent<IFilterView>().OnFilterExpandCollapseButtonClicked();
        }
    }
}
