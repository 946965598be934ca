/*
 * Drives a club's MTT list filter: a toggle that hides running tournaments, on and off buttons
 * that show whether any filter is in use, and an expandable filter panel. The filter state lives
 * in ClubLobbyManager, keyed by club number, not in this component, so Club_No must be set before
 * Load_Filter, the toggle handlers or ButtonUpdate run. Load_Filter copies the stored state into
 * the toggle and refreshes the buttons. The toggle handlers write the toggle's state back and
 * reset the list scroll only when that state differs from what is stored.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;

namespace RALVEREL
{
    public class Club_MTT_Filter : MonoBehaviour
    {
        [SerializeField]
        private GameObject _off_button_obj;

        [SerializeField]
        private GameObject _on_button_obj;

        [SerializeField]
        private Toggle _running_mtt_toggle;

        [SerializeField]
        private GameObject _filter_expand_obj;
        /// <summary>
        /// Private auto-property behind Club_No; it is the key for every ClubLobbyManager call in
        /// this class.
        /// </summary>
        private int _club_no { get; set; }
        public Lobby_Club_Game_List_filter_Item _parent;

        public int Club_No
        {
            get { return _club_no; }
            set { _club_no = value; }
        }

        [SerializeField]
        GameObject _scroll;

        //====================================================================================
        #region Club
        //====================================================================================
        public void OnChangeValueToggle()
        {
            // The stored reason is compared with the one the toggle implies, and the store and
            // scroll reset happen only on a difference, so a repeat with an unchanged value leaves
            // the scroll where it is.
            RegistrationHideReason club_check = Singleton2<ClubLobbyManager>.Instance.GFilterTourFullHides(_club_no);
            RegistrationHideReason filter_check =
                (_running_mtt_toggle.isOn ? RegistrationHideReason.hide_running
                : RegistrationHideReason.none);

            if (club_check != filter_check)
            {
                Singleton2<ClubLobbyManager>.Instance.SetGFilterTourFullHides(filter_check, _club_no);
                ResetScroll();
            }
        }

        /// <summary>
        /// Repeats OnChangeValueToggle step for step: same comparison, same write, same conditional
        /// scroll reset.
        /// </summary>
        public void ApplyRunningMttFilter()
        {
            RegistrationHideReason club_check = Singleton2<ClubLobbyManager>.Instance.GFilterTourFullHides(_club_no);
            RegistrationHideReason filter_check =
                (_running_mtt_toggle.isOn ? RegistrationHideReason.hide_running
                : RegistrationHideReason.none);

            if (club_check != filter_check)
            {
                Singleton2<ClubLobbyManager>.Instance.SetGFilterTourFullHides(filter_check, _club_no);
                ResetScroll();
            }
        }

        public void OnClickOffButton()
        {
            // 만약 로컬의 보이기가 하나도 없다면,
            if (null != _parent && false == _parent.FilterModel._club_game_list.is_view_none)
            {
                Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_no_table_list"), MessageBoxKind.Warning, -1L); //  현재 옵션과 일치하는 테이블 리스트가 없습니다.
                return;
            }
            _scroll.GetComponent<IFilterView>().OnFilterExpandCollapseButtonClicked();
        }

        #endregion

        public void OnClickFinalTableButton()
        {
            if (null != _parent && false == _parent.GetFilterModel()._club_game_list.is_view_none)
            {
                Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.GetLocalizedText("InGame/popup_instantiate_fullscreen_FinalTable_PC"), MessageBoxKind.Confirm, -1L);
                return;
            }
            _scroll.GetComponent<IFilterView>().OnFilterExpandCollapseButtonClicked();
        }



        /// <summary>
        /// Clears the toggle and stores none for this club directly, with no comparison and no
        /// scroll reset.
        /// </summary>
        public void ResetToggle()
        {
            _running_mtt_toggle.isOn = false;

            RegistrationHideReason club_check = RegistrationHideReason.none;
            Singleton2<ClubLobbyManager>.Instance.SetGFilterTourFullHides(club_check, _club_no);
        }

        public void ResetScroll()
        {
            _scroll.GetComponent<IFilterView>().ResetScroll(false, false);
        }

        /// <summary>
        /// ButtonUpdate runs on both enable and disable, keeping the on/off buttons in line with
        /// the manager's state.
        /// </summary>
        void OnEnable()
        {
            ButtonUpdate();
        }

        public void OnDisable()
        {
            ButtonUpdate();
        }

        public void CloseExpandPopup()
        {
            OnClickOffButton();
        }

        public void ButtonUpdate()
        {
            if (Singleton2<ClubLobbyManager>.Instance.IsOnUsingFilter(_club_no) == true)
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

        public void SetExpandObj(bool _expand)
        {
            // Returns early so SetActive is not called when the panel already has the requested
            // state.
            if (_filter_expand_obj.activeSelf == _expand)
                return;

            _filter_expand_obj.SetActive(_expand);
        }

        public void Load_Filter(Lobby_Club_Game_List_filter_Item _item)
        {
            _parent = _item;
            _running_mtt_toggle.isOn = (Singleton2<ClubLobbyManager>.Instance.GFilterTourFullHides(_club_no) == RegistrationHideReason.hide_running);
            ButtonUpdate();
        }

        public void OnToggleUpdated()
        {
            ButtonUpdate();
        }
    }
}
