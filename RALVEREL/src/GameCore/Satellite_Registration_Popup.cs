/*
 * Shows a bottom popup that tells the user whether they can register for one tournament and offers
 * the matching action. ShowPopup reads the title, eligibility text and tour number from the popup
 * parameters, hides the confirm and cancel buttons, and jumps straight to the completed state when
 * the parameters say registration is done. The server's P_MTT_Registration_Before_RES reaches
 * ResDataInfo, which either closes on an error or lets SetDisp pick a layout from enable_buyin_ty.
 * Each layout relabels and rewires the confirm button. Registration goes to OnClickRegister, and
 * the other actions go to OnClickGetMembership, which branches on the stored _enable_buyin_ty.
 * When SetDispComplete has set _baro_enter, closing the popup also closes the tournament info
 * popup and enters the tournament.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class Satellite_Registration_Popup : BottomPopupMonoBehaviour
    {
        [SerializeField]
        private Button _confirmButton;
        [SerializeField]
        private Button _cancelButton;
        [SerializeField]
        private Button _restricedButton;
        [SerializeField]
        private Text _possible_tournament_title_text;
        [SerializeField]
        private Text _possible_eligible_text;
        [SerializeField]
        private Text _impossible_text;

        [SerializeField]
        [Space(24f)]
        private GameObject _complete_registration_base_obj;

        [SerializeField]
        private GameObject _complete_registration_btn;

        /// <summary>
        /// Stored by the three SetDisp variants and read later by OnClickGetMembership. The
        /// restricted-location path returns before storing it, so in that case it keeps its earlier
        /// value.
        /// </summary>
        private ButtonAvailability _enable_buyin_ty;
        /// <summary>
        /// Stays -1 until ShowPopup reads "tour_no". Registration, entry and both getters use it.
        /// </summary>
        private int _tour_no = -1;
        /// <summary>
        /// Upcoming satellite tour that OnClickGetMembership opens. SetDisp takes list entry 0,
        /// while SetDispSecondSatellite and SetDispByIndex take entry 1. If the list is too short,
        /// it stays as it was.
        /// </summary>
        private PokerPackets2._s_open_tour_base _target_info;
        /// <summary>
        /// Set only by SetDispComplete, and read by ClosePopup.
        /// </summary>
        private bool _baro_enter;

        public override bool ShowPopup()
        {
            base.ShowPopup();
            RectTransform rectTransform = this.GetComponent<RectTransform>();
            if (rectTransform != null)
            {
                // The offsets are reset only when a RectTransform is present on this object.
                UiTextHelpers.ResetOffsets(rectTransform);
            }

            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.show_popup, -1L);

            UiTextHelpers.SetTextTruncated(_possible_tournament_title_text, _vParam.GetText("title"));
            UiTextHelpers.SetTextTruncated(_possible_eligible_text, _vParam.GetText("eligible"));

            _tour_no = _vParam.GetInt("tour_no");

            // Both buttons start hidden and the message starts empty. They become visible only
            // after a layout method runs or the completed state is shown.
            _cancelButton.gameObject.SetActive(false);
            _confirmButton.gameObject.SetActive(false);
            _impossible_text.text = string.Empty;

            _complete_registration_base_obj.SetActive(false);

            if (_vParam.IsTrue("complete_yn"))
            {
                // In the completed state the open animation is moved to its end position, if the
                // animator exists, so the result shows at once.
                BottomPopupOpenAnimator bpoa = gameObject.GetComponent<BottomPopupOpenAnimator>();
                if (bpoa != null) bpoa.SetMoveEnd();

                SetDispComplete( _vParam.IsTrue("baro_enter"));
            }

            // Returns true on every path.
            return true;
        }

        /// <summary>
        /// Identifies this popup to the popup manager.
        /// </summary>
        public override PopupType2 PopupType => PopupType2.Satellite_Registration_Popup;

        private void SetDisp_no_membership()
        {
            _confirmButton.gameObject.SetActive(true);
            // The upgrade label is used in this branch. SetDisp_has_memgerShip sets the other
            // label but the same message and handler.
            _confirmButton.GetComponentInChildren<Text>(true).text = Singleton2<LocalizationManager>.Instance.Translate("btn_upgrade");
            // AddListener adds to any handlers already attached. Only SetDispComplete calls
            // RemoveAllListeners, so calling a SetDisp method again leaves the earlier handlers on
            // the confirm button as well.
            _confirmButton.onClick.AddListener(OnClickGetMembership);
            _cancelButton.gameObject.SetActive(true);
            _impossible_text.text = Singleton2<LocalizationManager>.Instance.Translate("msg_get_memberships");
        }

        private void SetDisp_has_memgerShip()
        {
            _confirmButton.gameObject.SetActive(true);
            _confirmButton.GetComponentInChildren<Text>(true).text = Singleton2<LocalizationManager>.Instance.Translate("label_get_memberships");
            _confirmButton.onClick.AddListener(OnClickGetMembership);
            _cancelButton.gameObject.SetActive(true);
            _impossible_text.text = Singleton2<LocalizationManager>.Instance.Translate("msg_get_memberships");
        }

        public override void ResDataInfo(tortenia.pk_encoder pResInfo)
        {
            base.ResDataInfo(pResInfo);
            // Only this response type is handled here; every other packet goes only to the base
            // class.
            if (pResInfo is LiveTourPackets.P_MTT_Registration_Before_RES)
            {
                if ((pResInfo as LiveTourPackets.P_MTT_Registration_Before_RES).err_cd != ErrorCode2.no_error)
                {
                    // Any error code closes the popup without showing a layout.
                    this.OnClickClose();
                }
                else
                {
                    SetDisp(pResInfo as LiveTourPackets.P_MTT_Registration_Before_RES);
                }
            }
        }

        /// <summary>
        /// 해당 인스턴스의 토너먼트 번호
        /// </summary>
        /// <returns></returns>
        public int GetTourNo()
        {
            // Returns -1 if ShowPopup has not yet read a tour number.
            return _tour_no;
        }


        public void SetDisp(LiveTourPackets.P_MTT_Registration_Before_RES pData)
        {
            // The restricted-location message applies only when the GPS restriction is set and
            // registering under it is not allowed. The restricted button is wired to close in
            // Start.
            if (pData.restrict_gps
                && pData.restrict_gps_registerable == false)
            {
                _impossible_text.text = Singleton2<LocalizationManager>.Instance.Translate("msg_event_restricted");
                _restricedButton.gameObject.SetActive(true);
                return;
            }

            _enable_buyin_ty = pData.enable_buyin_ty;
            switch (_enable_buyin_ty)
            {
                // --------------------- 등록 가능--------------------- //
                case ButtonAvailability.enable:
                    SetDisp_enable();
                    break;

                // --------------------- 불가능 표시 start --------------------- //

                case ButtonAvailability.disable_by_user_membership:

                    // 멤버쉽이 없다면
                    if (MembershipStatus.GetMembershipChecked() == TicketTier.none)
                    {
                        SetDisp_has_memgerShip();
                    }
                    else
                    {
                        SetDisp_no_membership();
                    }

                    break;

                case ButtonAvailability.disable_by_satelite_ticket:
                    {
                        SetDisp_get_tickets();

                        // The first upcoming satellite tour becomes the target only when the list
                        // is non-null and non-empty.
                        if (pData.satellite_upcomming_tour_info != null
                            && pData.satellite_upcomming_tour_info.Count > 0)
                        {
                            _target_info = pData.satellite_upcomming_tour_info[0];
                        }
                    }
                    break;
            }
            // --------------------- 불가능 표시 fin --------------------- //
        }

        public void OnClickRegister()
        {
            // Sends the registration request for _tour_no. Its result is not handled in this
            // class.
            NetworkHub.Sender.RegisterMtt(0, _tour_no, 1, false, -1);
        }

        public void OnClickGetMembership()
        {
            // In the membership case this popup is closed and a close is also sent through the
            // popup manager. With enable_buyin_ty set to enable, neither branch runs.
            if (_enable_buyin_ty == ButtonAvailability.disable_by_user_membership)
            {
                this.OnClickClose();
                Singleton2<PopupManager3>.Instance.SendClosePopup();
            }
            else if (_enable_buyin_ty == ButtonAvailability.disable_by_satelite_ticket)
            {
                if (_target_info != null)
                {
                    this.OnClickClose();
                    // This popup is closed first, and then the info popup is opened for the stored
                    // target tour.
                    Singleton2<PopupManager3>.Instance.ShowTournamentInfo
                        (-1L, _target_info.tour_no, _target_info.name, _target_info.time_start,
                        _target_info.si_no, _target_info.name_color, _target_info.buyin_txt, _target_info.satellite_group, _target_info.satellite_stage, false);
                }
                else
                {
                    // Without a target tour, a warning is shown and this popup stays open.
                    Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_no_win_tickets"), MessageBoxKind.Warning, -1L);
                }
            }
        }

        protected override void Start()
        {
            base.Start();
            // The cancel and restricted buttons are wired once here. The confirm button is wired
            // by whichever layout is shown.
            _cancelButton.onClick.AddListener(this.OnClickClose);
            _restricedButton.onClick.AddListener(this.OnClickClose);
        }

        public override void ClosePopup(bool back_key = false)
        {
            base.ClosePopup(back_key);

            // The tournament info popup is closed and entry is requested only after a completed
            // registration flagged with baro_enter. This runs after the base close.
            if (_baro_enter)
            {
                Singleton2<PopupManager3>.Instance.ClosePopup(PopupType2.TourInfo, false);
                NetworkHub.Sender.EnterMttTour(0, _tour_no, 0, false);
            }
        }

        /// <summary>
        /// Follows the same flow as SetDisp, but with its own restricted message. The ticket case
        /// uses SetDisp_no_win_ticket and takes the second upcoming tour, which needs at least two
        /// entries.
        /// </summary>
        public void SetDispSecondSatellite(LiveTourPackets.P_MTT_Registration_Before_RES pData)
        {
            if (pData.restrict_gps
                && pData.restrict_gps_registerable == false)
            {
                _impossible_text.text = Singleton2<LocalizationManager>.Instance.Translate("ggi_Chip_Club");
                _restricedButton.gameObject.SetActive(true);
                return;
            }

            _enable_buyin_ty = pData.enable_buyin_ty;
            switch (_enable_buyin_ty)
            {
                // --------------------- 등록 가능--------------------- //
                case ButtonAvailability.enable:
                    SetDisp_enable();
                    break;

                // --------------------- 불가능 표시 start --------------------- //

                case ButtonAvailability.disable_by_user_membership:

                    // 멤버쉽이 없다면
                    if (MembershipStatus.GetMembershipChecked() == TicketTier.none)
                    {
                        SetDisp_has_memgerShip();
                    }
                    else
                    {
                        SetDisp_no_membership();
                    }

                    break;

                case ButtonAvailability.disable_by_satelite_ticket:
                    {
                        SetDisp_no_win_ticket();

                        if (pData.satellite_upcomming_tour_info != null
                            && pData.satellite_upcomming_tour_info.Count > 1)
                        {
                            _target_info = pData.satellite_upcomming_tour_info[1];
                        }
                    }
                    break;
            }
            // --------------------- 불가능 표시 fin --------------------- //
        }

        private void SetDisp_no_win_ticket()
        {
            // Unlike the other layouts, this one leaves the confirm button hidden even though it
            // relabels the button and adds a handler. Only the cancel button and the message show.
            _confirmButton.gameObject.SetActive(false);
            _confirmButton.GetComponentInChildren<Text>(true).text = Singleton2<LocalizationManager>.Instance.GetLocalizedText("Load");
            _confirmButton.onClick.AddListener(OnClickGetMembership);
            _cancelButton.gameObject.SetActive(true);
            _impossible_text.text = Singleton2<LocalizationManager>.Instance.GetLocalizedText("v");
        }

        private void SetDisp_enable()
        {
            _confirmButton.gameObject.SetActive(true);
            _confirmButton.GetComponentInChildren<Text>(true).text = Singleton2<LocalizationManager>.Instance.Translate("btn_register");
            // The cancel button is not shown in this layout, so it stays hidden from ShowPopup.
            _confirmButton.onClick.AddListener(OnClickRegister);
        }

        /// <summary>
        /// Follows the same flow as SetDisp, except that membership is read through GetMembership
        /// and the ticket case targets the second upcoming tour.
        /// </summary>
        public void SetDispByIndex(LiveTourPackets.P_MTT_Registration_Before_RES pData)
        {
            if (pData.restrict_gps
                && pData.restrict_gps_registerable == false)
            {
                _impossible_text.text = Singleton2<LocalizationManager>.Instance.GetLocalizedText("label_blind_up_sixplus");
                _restricedButton.gameObject.SetActive(true);
                return;
            }

            _enable_buyin_ty = pData.enable_buyin_ty;
            switch (_enable_buyin_ty)
            {
                // --------------------- 등록 가능--------------------- //
                case ButtonAvailability.enable:
                    SetDisp_enable();
                    break;

                // --------------------- 불가능 표시 start --------------------- //

                case ButtonAvailability.disable_by_user_membership:

                    if (MembershipStatus.GetMembership() == TicketTier.none)
                    {
                        SetDisp_has_memgerShip();
                    }
                    else
                    {
                        SetDisp_no_membership();
                    }

                    break;

                case ButtonAvailability.disable_by_satelite_ticket:
                    {
                        SetDisp_get_tickets();

                        if (pData.satellite_upcomming_tour_info != null
                            && pData.satellite_upcomming_tour_info.Count > 1)
                        {
                            _target_info = pData.satellite_upcomming_tour_info[1];
                        }
                    }
                    break;
            }
            // --------------------- 불가능 표시 fin --------------------- //
        }

        public int GetTourNoValue()
        {
            // Returns the same value as GetTourNo.
            return _tour_no;
        }

        private void SetDisp_get_tickets()
        {
            _confirmButton.gameObject.SetActive(true);
            _confirmButton.GetComponentInChildren<Text>(true).text = Singleton2<LocalizationManager>.Instance.Translate("btn_get_tickets");
            _confirmButton.onClick.AddListener(OnClickGetMembership);
            _cancelButton.gameObject.SetActive(true);
            _impossible_text.text = Singleton2<LocalizationManager>.Instance.Translate("msg_get_tickets");
        }

        public void SetDispComplete(bool baro_enter)
        {
            // Kept for ClosePopup, which uses it to decide whether to enter the tournament after
            // closing.
            _baro_enter = baro_enter;

            _complete_registration_base_obj.SetActive(true);
            _complete_registration_btn.SetActive(true);


            _confirmButton.gameObject.SetActive(true);
            // Clears every handler the layout methods added, so in this state the confirm button
            // only closes the popup.
            _confirmButton.onClick.RemoveAllListeners();
            _confirmButton.onClick.AddListener(OnClickClose);
            _confirmButton.GetComponentInChildren<Text>().text = Singleton2<LocalizationManager>.Instance.Translate("btn_confirm");    
        }
    }
}
