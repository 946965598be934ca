/*
 * Popup that lets a club host change a sit-and-go tournament's buy-in authorization and
 * auto-create settings, and stop or cancel the tournament. ShowPopup reads the tour, club and
 * state from the popup parameters and seeds both flags and their ReservedValue holders, and Start
 * wires up the buttons. A toggle click flips the local flag, locks the toggle and sends an edit
 * request. The matching response, routed through ResDataInfo, sets the flag, unlocks the toggle
 * and resets the reservation. Change notices only store a reserved value, which FixedUpdate
 * applies once the reservation reports it is ready, and stop packets for the same tour close the
 * popup.
 */
using DG.Tweening;
using tortenia;
using System;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class HostSettingSNGPopup : CenterHorizonPopupMonoBehaviour
    {
        #region members for unity
        [SerializeField]
        [Header("Buy-in Authroization")]
        private ToggleEffect2 _autho_toggle;
        [Header("Auto Create Table")]
        [SerializeField]
        private ToggleEffect2 _auto_create_toggle;
        [SerializeField]
        [Header("Cancel Tournament")]
        private Button _cancelTournament;
        [SerializeField]
        private Text _cancel_btn_text;
        #endregion


        #region members
        private int _club_no;
        private int _tour_no;
        /// <summary>
        /// Tournament state from the popup parameters; Playing selects the "stop" texts and a false
        /// third argument to StopMtt, and any other state selects "cancel".
        /// </summary>
        private TableSessionEvent _tour_state;

        private bool _authorized;
        private bool _auto_create;
        /// <summary>
        /// Both are created in ShowPopup, with Set_Authorized or Set_Auto_Create as the apply
        /// callback and the matching CheckIfEqual method as the comparison.
        /// </summary>
        private ReservedValue<bool> _reservationAutho;
        private ReservedValue<bool> _reservationAutoCreate;
        #endregion


        #region methods

        /// <summary>
        /// Callback of the confirmation box from OnClickCancelTournament; any answer other than Yes
        /// leaves the tournament as it is.
        /// </summary>
        private void OnYesNoClicked(YesNoUnknown button_type, object param)
        {
            if (button_type != YesNoUnknown.Yes)
            {
                return;
            }

            // The last argument is true when the tournament is not Playing, matching the cancel
            // wording the user confirmed. The TourInfo popup is then closed as well.
            NetworkHub.Sender.StopMtt(_tour_no, _club_no, (_tour_state != TableSessionEvent.Playing));
            Singleton2<PopupManager3>.Instance.ClosePopup(PopupType2.TourInfo, false);
        }

        #region net events
        /// <summary>
        /// Responses for other tours are ignored. The server's value goes through Set_Authorized,
        /// which also unlocks the toggle, and the reservation is reset to that same value.
        /// </summary>
        private void Net_Event_EditAuto(ClubPackets3.P_Club_Autho_Buyin_Edit_RES resInfo)
        {
            if (resInfo.tour_no != _tour_no) return;

            Set_Authorized(resInfo.autho_buyin_yn);
            _reservationAutho.ResetWithValue(resInfo.autho_buyin_yn);
        }

        protected override void Start()
        {
            base.Start();
            _cancelTournament.onClick.AddListener(OnClickCancelTournament);
            _autho_toggle.OnClick.AddListener(OnClickChangeAutho);
            _auto_create_toggle.OnClick.AddListener(OnClickChangeAutoCreate);
        }

        /// <summary>
        /// Same pattern as Net_Event_EditAuto, for the auto-create flag.
        /// </summary>
        private void Net_Event_Auto_Update(ClubPackets3.P_Club_Sng_Auto_Create_Edit_RES resInfo)
        {
            if (resInfo.tour_no != _tour_no) return;

            Set_Auto_Create(resInfo.auto_create_yn);
            _reservationAutoCreate.ResetWithValue(resInfo.auto_create_yn);
        }

        /// <summary>
        /// Dispatches on the runtime packet type; the first matching cast handles the packet and
        /// returns, and packets of any other type are ignored. Both the tour-stop notice and the
        /// stop-MTT response close the popup when their tour number matches.
        /// </summary>
        public override void ResDataInfo(pk_encoder pk)
        {
            {
                var pk_cast = pk as LiveTourPackets.P_MTT_Detail_Change_INFO;
                if (pk_cast != null)
                {
                    Net_Event_DetailChange(pk_cast);
                    return;
                }
            }
            {
                var pk_cast = pk as ClubPackets2.P_Club_Option_Change_INFO;
                if (pk_cast != null)
                {
                    Net_Event_NoteChange(pk_cast);
                    return;
                }
            }

            {
                var pk_cast = pk as ClubPackets3.P_Club_Autho_Buyin_Edit_RES;
                if (pk_cast != null)
                {
                    Net_Event_EditAuto(pk_cast);
                    return;
                }
            }
            {
                var pk_cast = pk as ClubPackets3.P_Club_Sng_Auto_Create_Edit_RES;
                if (pk_cast != null)
                {
                    Net_Event_Auto_Update(pk_cast);
                    return;
                }
            }
            {
                var pk_cast = pk as LiveTourPackets.P_Tour_Stop_INFO;
                if (pk_cast != null)
                {
                    Close_If_EqualTour_State(pk_cast.tour_no);
                    return;
                }
            }
            var pk_cast2 = pk as ClubPackets3.P_Club_Stop_MTT_RES;
            if (pk_cast2 != null)
            {
                Close_If_EqualTour_State(pk_cast2.tour_no);
                return;
            }
        }

        /// <summary>
        /// On each fixed step, a pending reserved value is applied once the reservation says it is
        /// ready. Applying runs the setter passed in ShowPopup, which updates the flag and unlocks
        /// the toggle.
        /// </summary>
        private void FixedUpdate()
        {
            if (_reservationAutho.IsReserved && _reservationAutho.IsReadyToApply())
                _reservationAutho.ReleaseAndApply();

            if (_reservationAutoCreate.IsReserved && _reservationAutoCreate.IsReadyToApply())
                _reservationAutoCreate.ReleaseAndApply();
        }
        #endregion

        #region override

        public override PopupType2 PopupType => PopupType2.HostSettingPopup_SNG;

        public override bool ShowPopup()
        {
            // The popup parameters must carry "tour_no", "tour_state", "authorized" and
            // "auto_create". Only the value 1 counts as true for the two flags, so 0 or 2 both
            // read as off.
            base.ShowPopup();

            //mtt_no
            _tour_no = _vParam.GetInt("tour_no");
            //club_no
            _club_no = BundleExtensions.GetClubNo(_vParam, 0);
            // Narrowed to byte before the enum cast, so only the low 8 bits of the stored int are
            // kept.
            _tour_state = (TableSessionEvent)(byte)_vParam.GetInt("tour_state");

            var autho = 1 == _vParam.GetInt("authorized");
            var autoIns = 1 == _vParam.GetInt("auto_create");

            Set_Authorized(autho);
            Set_Auto_Create(autoIns);

            // Arguments are the current value, a time ten seconds before now, the apply callback,
            // the equality check and 1.
            _reservationAutho = new ReservedValue<bool>(autho,
                DateTime.Now.AddSeconds(-10),
                Set_Authorized,
                CheckIfEqualAutho,
                1
            );

            _reservationAutoCreate = new ReservedValue<bool>(autoIns,
                DateTime.Now.AddSeconds(-10),
                Set_Auto_Create,
                CheckIfEqualAutoCreate,
                1
            );

            if (TableSessionEvent.Playing == _tour_state)
            {
                _cancel_btn_text.text = Singleton2<LocalizationManager>.Instance.Translate("btn_stop_mtt");
            }
            else
            {
                _cancel_btn_text.text = Singleton2<LocalizationManager>.Instance.Translate("btn_cancel_mtt");
            }

            return true;
        }
        #endregion

        #region network

        /// <summary>
        /// Unlike the other handlers, there is no tour-number check here. The values are only
        /// stored as reserved and are shown later by FixedUpdate.
        /// </summary>
        private void Net_Event_NoteChange(ClubPackets2.P_Club_Option_Change_INFO resInfo)
        {
            _reservationAutho.SetReservedValueWithoutSideEffect(resInfo.authorized_buyin);
            _reservationAutoCreate.SetReservedValueWithoutSideEffect(resInfo.sng_auto_create_yn);
        }
        #endregion

        #region memberMethods
        /// <summary>
        /// Compares with the local flag, which OnClickChangeAutoCreate has already flipped before
        /// the server answers.
        /// </summary>
        private bool CheckIfEqualAutoCreate(bool value)
        {
            return _auto_create == value;
        }

        /// <summary>
        /// Flips the flag before the server replies. For example, off then click sets _auto_create
        /// to true, locks the toggle and sends true; a response of false then runs
        /// Set_Auto_Create(false), which shows off again and unlocks the toggle.
        /// </summary>
        public void OnClickChangeAutoCreate()
        {
            _auto_create = !_auto_create;
            _auto_create_toggle.interactive = false;
            NetworkHub.Sender.EditClubSngAutoCreate(_tour_no, _club_no, _auto_create);
        }
        private bool CheckIfEqualAutho(bool value)
        {
            return _authorized == value;
        }
        /// <summary>
        /// Always makes the toggle interactive again, so any server or reserved update ends the
        /// lock set by the click handler.
        /// </summary>
        private void Set_Authorized(bool value)
        {
            _authorized = value;
            _autho_toggle.interactive = true;
            _autho_toggle.SetSelect(_authorized);
        }
        private void Set_Auto_Create(bool value)
        {
            _auto_create = value;
            _auto_create_toggle.interactive = true;
            _auto_create_toggle.SetSelect(_auto_create);
        }

        /// <summary>
        /// Plays the click sound, then picks the title and message by whether the tournament is
        /// Playing; the work happens only in OnYesNoClicked.
        /// </summary>
        public void OnClickCancelTournament()
        {
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click, -1L);
            string title_text = _tour_state == TableSessionEvent.Playing ? Singleton2<LocalizationManager>.Instance.Translate("title_mtt_stop_popup") : Singleton2<LocalizationManager>.Instance.Translate("title_mtt_cancel_popup");
            string msg = _tour_state == TableSessionEvent.Playing ? Singleton2<LocalizationManager>.Instance.Translate("msg_mtt_stop") : Singleton2<LocalizationManager>.Instance.Translate("msg_mtt_cancel");
            Singleton2<PopupManager3>.Instance.ShowMessageBox(DialogButtons.YesNo, title_text,msg,
                Singleton2<LocalizationManager>.Instance.Translate("btn_confirm"), Singleton2<LocalizationManager>.Instance.Translate("btn_cancel"), OnYesNoClicked, null, SizeCategory.Small, PopupCode.Common);
        }

        /// <summary>
        /// Drops packets whose gcKey differs from this popup's _gcKey, then dispatches them like
        /// the single-argument overload.
        /// </summary>
        public override void ResDataInfo(pk_encoder pk, long gcKey)
        {
            if (gcKey != _gcKey) return;
            ResDataInfo(pk);
        }

        /// <summary>
        /// Closes through OnClickClose only when the packet's tour matches this popup.
        /// </summary>
        private void Close_If_EqualTour_State(int ctrlTourNo)
        {
            if (ctrlTourNo != _tour_no) return;
            OnClickClose();
        }

        /// <summary>
        /// An error for this tour closes the popup without touching the flags. On success the new
        /// values are only stored as reserved.
        /// </summary>
        private void Net_Event_DetailChange(LiveTourPackets.P_MTT_Detail_Change_INFO resInfo)
        {
            if (resInfo.tour_no != _tour_no) return;

            if (resInfo.err_cd != ErrorCode2.no_error)
            {
                ClosePopup(false);
                return;
            }

            _reservationAutho.SetReservedValueWithoutSideEffect(resInfo.detailChange.authorized);
            _reservationAutoCreate.SetReservedValueWithoutSideEffect(resInfo.detailChange.clubSng_autoCreate_yn);
        }

        /// <summary>
        /// Same optimistic flip-lock-send sequence as OnClickChangeAutoCreate, for buy-in
        /// authorization.
        /// </summary>
        public void OnClickChangeAutho()
        {
            _authorized = !_authorized;
            _autho_toggle.interactive = false;
            NetworkHub.Sender.EditClubAuthoBuyin(_tour_no, _club_no, _authorized);
        }
        #endregion
        #endregion


    }

}
