/*
 * Drives one club's toggle for hiding running entries and the two button objects that show whether
 * that filter is on. The filter value itself lives in ClubLobbyManager, keyed by _club_no, so
 * Club_No or SetClubNumber must be set before any read or write. The toggle handlers write the
 * value, and the visibility methods read it back to switch _off_button_obj and _on_button_obj.
 * Click handlers first check the parent filter model and either show a warning popup or forward to
 * the IFilterView found on _scroll.
 */
using UnityEngine;
using UnityEngine.UI;


namespace RALVEREL
{
    public class Club_SNG_Filter : MonoBehaviour
    {
        [SerializeField] private GameObject _off_button_obj;
        [SerializeField] private GameObject _on_button_obj;
        [SerializeField] private GameObject _scroll;
        [SerializeField] private Toggle _running_mtt_toggle;
        [SerializeField] private GameObject _filter_expand_obj;
        /// <summary>
        /// Set by Load_Filter or LoadFilterAndHide; while it is null, the click handlers skip the
        /// parent check and go straight to the filter view.
        /// </summary>
        public Lobby_Club_Game_List_filter_Item _parent;
        
        int _club_no;

        public int Club_No
        {
            get => _club_no;
            set => _club_no = value;
        }

        public void SetClubNumber(int value)
        {
            _club_no = value;
        }

        public int ReadClubNumber()
        {
            return _club_no;
        }
  

        /// <summary>
        /// Enabling and disabling both resync the buttons with the stored filter, so the objects
        /// match it whenever the component is shown again.
        /// </summary>
        public void OnDisable()
        {
            ButtonUpdate();
        }

        private void OnEnable()
        {
            ButtonUpdate();
        }

        public void OnRefreshRequested()
        {
            ButtonUpdate();
        }


        // 토글 버튼을 클릭했을 때
        public void OnChangeValueToggle()
        {
            RegistrationHideReason before = Singleton2<ClubLobbyManager>.Instance.GFilterTourFullHidesSnG(_club_no);
            RegistrationHideReason next = _running_mtt_toggle.isOn ? RegistrationHideReason.hide_running : RegistrationHideReason.none;
            // Stores the value and resets the scroll only on a real change; e.g. stored none with
            // the toggle on stores hide_running and resets, while a second call with the same
            // toggle does nothing.
            if (before != next)
            {
                Singleton2<ClubLobbyManager>.Instance.SetGFilterTourFullHidesSnG(next, _club_no);
                ResetScroll();
            }
        }

        public void ApplyNoneFilter()
        {
            RegistrationHideReason before = Singleton2<ClubLobbyManager>.Instance.GFilterTourFullHidesSnG(_club_no);
            // Both branches give none, so this always targets none, and it writes and resets the
            // scroll only when the stored value was anything but none.
            RegistrationHideReason next = _running_mtt_toggle.isOn ? RegistrationHideReason.none : RegistrationHideReason.none;
            if (before != next)
            {
                Singleton2<ClubLobbyManager>.Instance.SetGFilterTourFullHidesSnG(next, _club_no);
                ResetScroll();
            }
        }

        public void SetHideRunningOn()
        {
            // Sets the toggle and stores hide_running directly, without the change check or the
            // scroll reset that OnChangeValueToggle does.
            _running_mtt_toggle.isOn = true;
            RegistrationHideReason next = RegistrationHideReason.hide_running;
            Singleton2<ClubLobbyManager>.Instance.SetGFilterTourFullHidesSnG(next, _club_no);
        }


        #region Toggle_button_off or on update

        public void ShowButtonsForState()
        {
            // With hide_running only the off object shows; otherwise both show.
            if (Singleton2<ClubLobbyManager>.Instance.GFilterTourFullHidesSnG(_club_no) == RegistrationHideReason.hide_running)
            {
                _off_button_obj.SetActive(true);
                _on_button_obj.SetActive(false);

                return;
            }

            _off_button_obj.SetActive(true);
            _on_button_obj.SetActive(true);
        }

        #endregion


        public void ResetToggle()
        {
            _running_mtt_toggle.isOn = false;
            RegistrationHideReason next = RegistrationHideReason.none;

            Singleton2<ClubLobbyManager>.Instance.SetGFilterTourFullHidesSnG(next, _club_no);
        }


        public void ShowAllButtons()
        {
            // Both branches activate both objects, so the stored filter does not change the
            // result.
            if (Singleton2<ClubLobbyManager>.Instance.GFilterTourFullHidesSnG(_club_no) == RegistrationHideReason.hide_running)
            {
                _off_button_obj.SetActive(true);
                _on_button_obj.SetActive(true);

                return;
            }

            _off_button_obj.SetActive(true);
            _on_button_obj.SetActive(true);
        }

        public void HideButtonsWhenRunning()
        {
            // With hide_running only the off object shows; otherwise both are hidden.
            // HideAllButtons below does the same.
            if (Singleton2<ClubLobbyManager>.Instance.GFilterTourFullHidesSnG(_club_no) == RegistrationHideReason.hide_running)
            {
                _off_button_obj.SetActive(true);
                _on_button_obj.SetActive(false);

                return;
            }

            _off_button_obj.SetActive(false);
            _on_button_obj.SetActive(false);
        }

        public void HideAllButtons()
        {
            if (Singleton2<ClubLobbyManager>.Instance.GFilterTourFullHidesSnG(_club_no) == RegistrationHideReason.hide_running)
            {
                _off_button_obj.SetActive(true);
                _on_button_obj.SetActive(false);

                return;
            }

            _off_button_obj.SetActive(false);
            _on_button_obj.SetActive(false);
        }

        public void UpdateButtonVisibility()
        {
            // With hide_running both are hidden; otherwise only the off object shows.
            if (Singleton2<ClubLobbyManager>.Instance.GFilterTourFullHidesSnG(_club_no) == RegistrationHideReason.hide_running)
            {
                _off_button_obj.SetActive(false);
                _on_button_obj.SetActive(false);

                return;
            }

            _off_button_obj.SetActive(true);
            _on_button_obj.SetActive(false);
        }



        // Button UI Auto Update 
        public void ButtonUpdate()
        {
            // Exactly one object is active: on for hide_running, off otherwise. OnEnable,
            // OnDisable, OnRefreshRequested and Load_Filter all use this mapping.
            if (Singleton2<ClubLobbyManager>.Instance.GFilterTourFullHidesSnG(_club_no) == RegistrationHideReason.hide_running)
            {
                _off_button_obj.SetActive(false);
                _on_button_obj.SetActive(true);

                return;
            }

  
            _off_button_obj.SetActive(true);
            _on_button_obj.SetActive(false);
        }



        public void OnClickOffButton()
        {
            if (null != _parent)
            {
                // When the parent's game list model has is_view_none false, a localized warning is
                // shown and the filter view is neither expanded nor collapsed.
                if (!_parent.FilterModel._club_game_list.is_view_none)
                {
                    Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_no_table_list"),
                        MessageBoxKind.Warning, -1L);
                    return;
                }
            }
            

            _scroll.GetComponent<IFilterView>().OnFilterExpandCollapseButtonClicked();
        }

        public void OnClickExpandFilter()
        {
            if (null != _parent)
            {
                if (!_parent.GetFilterModelCopy()._club_game_list.is_view_none)
                {
                    Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("v"),
                        MessageBoxKind.Warning, -1L);
                    return;
                }
            }

            _scroll.GetComponent<IFilterView>().OnFilterExpandCollapseButtonClicked();
        }

        public void OnClickNicknameFilter()
        {
            if (null != _parent)
            {
                if (!_parent.GetFilterModelCopy()._club_game_list.is_view_none)
                {
                    // Unlike the other click handlers, this one shows a Confirm message rather
                    // than a Warning.
                    Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("player_nickname"),
                        MessageBoxKind.Confirm, -1L);
                    return;
                }
            }

            _scroll.GetComponent<IFilterView>().OnFilterExpandCollapseButtonClicked();
        }

        public void OnClickFilterVariant()
        {
            if (null != _parent)
            {
                if (!_parent.GetFilterModelRef()._club_game_list.is_view_none)
                {
                    Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("v"),
                        MessageBoxKind.Warning, -1L);
                    return;
                }
            }

            _scroll.GetComponent<IFilterView>().OnFilterExpandCollapseButtonClicked();
        }


        public void ResetScroll()
        {
            // Both flags are false here; ResetScrollFull passes true for both.
            _scroll.GetComponent<IFilterView>().ResetScroll(false, false);
        }

        public void ResetScrollFull()
        {
            _scroll.GetComponent<IFilterView>().ResetScroll(true, true);
        }

        public void SetExpandObj(bool is_on)
        {
            // Skips SetActive when the object already has the requested state; SetFilterExpanded
            // does the same.
            if (_filter_expand_obj.activeSelf == is_on)
                return;

            _filter_expand_obj.SetActive(is_on);
        }

        public void SetFilterExpanded(bool is_on)
        {
            if (_filter_expand_obj.activeSelf == is_on)
                return;

            _filter_expand_obj.SetActive(is_on);
        }


        public void Load_Filter(Lobby_Club_Game_List_filter_Item parent)
        {
            _parent = parent;
            // The toggle is set from the stored filter before the buttons update, so both reflect
            // the same value.
            _running_mtt_toggle.isOn = RegistrationHideReason.hide_running == Singleton2<ClubLobbyManager>.Instance.GFilterTourFullHidesSnG(_club_no);
            ButtonUpdate();
        }

        public void LoadFilterAndHide(Lobby_Club_Game_List_filter_Item parent)
        {
            _parent = parent;
            _running_mtt_toggle.isOn = RegistrationHideReason.hide_running == Singleton2<ClubLobbyManager>.Instance.GFilterTourFullHidesSnG(_club_no);
            // Same as Load_Filter but uses HideButtonsWhenRunning, so without the hide_running
            // filter both buttons end up hidden.
            HideButtonsWhenRunning();
        }


        public void CloseExpandPopup()
        {
            // Goes through the same parent check and warning as a click on the off button.
            OnClickOffButton();
        }
    }
}
