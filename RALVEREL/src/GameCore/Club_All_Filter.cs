/*
 * Shows and edits one club's table visibility filter, which ClubLobbyManager stores under
 * _club_no, so Club_No must be set before any other call. Load_Filter copies the stored flags into
 * the two toggles. Each toggle handler reads the stored flags, sets or clears only its own bit,
 * writes them back and resets the scroll view. ButtonUpdate picks the on or off button from
 * whether the club has any all-select. The blind list is held here for the expand panel to read.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

namespace RALVEREL
{
    public class Club_All_Filter : MonoBehaviour
    {
        #region inspector
        [SerializeField] GameObject _off_button_obj;
        [SerializeField] GameObject _on_button_obj;
        [SerializeField] Toggle _full_table_toggle;
        [SerializeField] Toggle _running_table_toggle;
        [SerializeField] GameObject _filter_expand_obj;
        #endregion
        /// <summary>
        /// Key for every ClubLobbyManager call; stays 0 until Club_No is set.
        /// </summary>
        int _club_no;
        
        public int Club_No
        {
            get => _club_no;
            set => _club_no = value;
        }

        /// <summary>
        /// Assigned by Load_Filter; OnClickOffButton checks it before reading its model.
        /// </summary>
        public Lobby_Club_Game_List_filter_Item _parent;

        /// <summary>
        /// Must carry an IFilterView; ResetScroll uses it without a validity check.
        /// </summary>
        [SerializeField] GameObject _scroll;


        /// <summary>
        /// Goes through OnClickOffButton, so closing is blocked by the same warning guard.
        /// </summary>
        public void CloseExpandPopup()
        {
            OnClickOffButton(); /* 닫기 */
        }

        public void OnChangeRunningToggle()
        {
            // Read-modify-write keeps the other flags: with hide_full_table already set, turning
            // this toggle on stores both bits.
            TableVisibilityFilter data = Singleton2<ClubLobbyManager>.Instance.GFilterAllCards(_club_no);
            if (_running_table_toggle.isOn)
            {
                data |= TableVisibilityFilter.hide_empty_table;
            }
            else
            {
                // ANDing with the complement clears only hide_empty_table.
                data &= (~TableVisibilityFilter.hide_empty_table);
            }
            Singleton2<ClubLobbyManager>.Instance.SetGFilterAllCards(data, _club_no);
            ResetScroll();
        }
        public void Load_Filter(Lobby_Club_Game_List_filter_Item p_owner)
        {
            _parent = p_owner;
            TableVisibilityFilter data = Singleton2<ClubLobbyManager>.Instance.GFilterAllCards(_club_no);
            
            // Masking and comparing with the flag is true only when that bit is set in the stored
            // value.
            bool hide_full = (TableVisibilityFilter.hide_full_table == (TableVisibilityFilter.hide_full_table & data));
            // Without notify, the change handlers don't fire, so loading neither rewrites the
            // filter nor resets the scroll.
            _full_table_toggle.SetIsOnWithoutNotify(hide_full);

            bool hide_empty = (TableVisibilityFilter.hide_empty_table == (TableVisibilityFilter.hide_empty_table & data));
            _running_table_toggle.SetIsOnWithoutNotify(hide_empty);
            ButtonUpdate();
        }
        void Start()
        {  
        }
        /// <summary>
        /// These assignments notify any listeners, but the store is then overwritten with none,
        /// which clears every flag.
        /// </summary>
        public void ResetToggle()
        {
            _full_table_toggle.isOn = false;
            _running_table_toggle.isOn = false;
            TableVisibilityFilter option = TableVisibilityFilter.none;
            Singleton2<ClubLobbyManager>.Instance.SetGFilterAllCards(option, _club_no);
        }
        private void OnEnable()
        {
            ButtonUpdate();
        }

        /// <summary>
        /// Keeps the caller's list instance, not a copy.
        /// </summary>
        public void InitialFilterData(List<ClubPackets.P_Ring_Blind> blind_list)
        {
            blind_filter_list = blind_list;
            /* 확장되어 있다면 이미지 Refresh */
            if (_filter_expand_obj.activeSelf)
            {
                _filter_expand_obj.GetComponent<Club_All_Filter_Expand>()?.ScrollDisplay();
            }
        }

        public void OnDisable()
        {
            ButtonUpdate();
        }

        public void ResetScroll()
        {
            _scroll.GetComponent<IFilterView>().ResetScroll(false,false);
        }
        /// <summary>
        /// Starts empty, so GetBlindFilterList never returns null before InitialFilterData runs.
        /// </summary>
        List<ClubPackets.P_Ring_Blind> blind_filter_list = new List<ClubPackets.P_Ring_Blind>();
        public void OnChangeValueToggle()
        {
            TableVisibilityFilter data = Singleton2<ClubLobbyManager>.Instance.GFilterAllCards(_club_no);
            if (_full_table_toggle.isOn)
            {
                data |= TableVisibilityFilter.hide_full_table;
            }
            else
            {
                data &= (~TableVisibilityFilter.hide_full_table);
            }
            Singleton2<ClubLobbyManager>.Instance.SetGFilterAllCards(data, _club_no);
            ResetScroll();
        }
 
  

        public void OnClickOffButton()
        {
            // When the parent's list has is_view_none set to false, a warning popup is shown and
            // the panel is not toggled.
            if (UnityExtensions.IsValid(_parent) && _parent.FilterModel !=null && _parent.FilterModel._club_game_list != null && _parent.FilterModel._club_game_list.is_view_none == false)
            {
                Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_no_table_list"), MessageBoxKind.Warning, -1L);
                return;
            }
            if (UnityExtensions.IsValid(_scroll))
            {
                _scroll.GetComponent<IFilterView>().OnFilterExpandCollapseButtonClicked();
            }
            
        }

        public void ButtonUpdate()
        {
            // The on button shows when any all-select exists, and the off button otherwise.
            if (Singleton2<ClubLobbyManager>.Instance.IsExistAnyAllSelect(_club_no))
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

        public void SetExpandObj(bool v)
        {
            // Returns early when the panel is already in the requested state.
            if (_filter_expand_obj.activeSelf == v) return;
            _filter_expand_obj.SetActive(v);
        }
        public List<ClubPackets.P_Ring_Blind> GetBlindFilterList()
        {
            // Returns the stored instance, so changes made by the caller affect this component.
            return blind_filter_list;
        }
    }
}  // end of namespace RALVEREL
