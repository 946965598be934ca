/*
 * Shows the host settings popup for one tournament. ShowPopup reads the tournament number, club,
 * times, state, day mode and both flags from _vParam. Pin-to-top and buy-in authorization each
 * work the same way: a click flips the local flag, locks the toggle and sends an edit request. The
 * matching edit response then sets the flag, unlocks the toggle and resets that flag's
 * ReservedValue. Other server notices only store a value in the ReservedValue, and FixedUpdate
 * applies it. The time buttons hand off to time-selection popups, and the cancel button asks for
 * confirmation before sending a stop request.
 */
using tortenia;
using UnityEngine;
using UnityEngine.UI;


namespace RALVEREL
{
    public class HostSettingMTTPopup : CenterHorizonPopupMonoBehaviour
    {
        [SerializeField, Header("Pin to the Top")]
        ToggleEffect2 _pinToTheTopToggle;

        /// <summary>
        /// Local view of the pin flag; it is flipped on click before the server answers, and also
        /// feeds Equalspin2.
        /// </summary>
        bool _pinToTheTop = false;

        [SerializeField, Header("Buy-in Authroization")] GameObject _authObj = null;
        [SerializeField] ToggleEffect2 _authToggle = null;

        /// <summary>
        /// Local view of the authorization flag; it is flipped on click and compared by
        /// Equalsauthorized.
        /// </summary>
        bool _authorized = false;

        [SerializeField, Header("Time")] Text _start_time_text = null;
        [SerializeField] Button _startTimeButton = null;
        [SerializeField] GameObject _registObj = null;
        [SerializeField] Text _reg_time_text = null;
        [SerializeField] Button _regTimeButton = null;

        [SerializeField, Header("Cancel Tournament")] Button _cancelTournament = null;
        [SerializeField] Text _cancel_btn_text = null;

        int _club_no = 0;
        int _tour_no = 0;
        long _start_time = 0L;
        long _reg_time = 0L;
        TableSessionEvent _tour_state;
        /// <summary>
        /// Day mode from the popup parameters. The code treats 0 as single-day, 1 as a first day
        /// and values above 1 as later days; it picks the visible rows, the time flow and the
        /// dialog text.
        /// </summary>
        int _multiDay = 0;
        /// <summary>
        /// Holds pin values that arrive from the server. FixedUpdate hands them to Onpin2TheTop,
        /// and Equalspin2 is the comparison given to it.
        /// </summary>
        ReservedValue<bool> _reservationPin;
        ReservedValue<bool> _reservationAutho;

        public override void ResDataInfo(pk_encoder Data, long key)
        {
            // Packets tagged with another key belong to a different popup instance and are dropped
            // here.
            if (key != _gcKey)
                return;

            ResDataInfo(Data);
        }

        public override bool ShowPopup()
        {
            base.ShowPopup();

            _tour_no = _vParam.GetInt("tour_no");
            _club_no = _vParam.GetClubNo(0);
            _start_time = _vParam.GetLong("start_time");
            _reg_time = _vParam.GetLong("reg_time");
            _tour_state = (TableSessionEvent)_vParam.GetInt("tour_state");
            _multiDay = _vParam.GetInt("multiDay");
            bool isPinToTheTop = _vParam.GetLong("pinToTheTop") == 1;
            bool authorized = _vParam.GetLong("authorized") == 1;

            // The authorization row shows only for day modes 0 and 1, and the registration-time
            // row only for mode 0.
            _authObj.SetActive(_multiDay < 2);
            _registObj.SetActive(_multiDay == 0);

            // The toggles are set before the ReservedValue objects are built, so both start from
            // the same values as _pinToTheTop and _authorized.
            Onpin2TheTop(isPinToTheTop);
            Onauthorized(authorized);

            _reservationPin = new ReservedValue<bool>(isPinToTheTop, System.DateTime.Now.AddSeconds(-10), Onpin2TheTop, Equalspin2, 1);
            _reservationAutho = new ReservedValue<bool>(authorized, System.DateTime.Now.AddSeconds(-10), Onauthorized, Equalsauthorized, 1);

            OnTurnEndTime(_start_time, _start_time_text);
            OnTurnEndTime(_reg_time, _reg_time_text);

            // A running tournament is labelled stop; any other state is labelled cancel.
            if (TableSessionEvent.Playing == _tour_state)
                _cancel_btn_text.text = Singleton2<LocalizationManager>.Instance.Translate("btn_stop_mtt");
            else
                _cancel_btn_text.text = Singleton2<LocalizationManager>.Instance.Translate("btn_cancel_mtt");

            return true;
        }

        private void Onpin2TheTop(bool isPinToTheTop)
        {
            // Also sets the toggle interactive again, which undoes the lock applied in
            // OnClickPinNoToTheTop.
            _pinToTheTop = isPinToTheTop;

            _pinToTheTopToggle.interactive = true;
            _pinToTheTopToggle.SetSelect(_pinToTheTop);
        }

        private void ViewDetailChange(LiveTourPackets.P_MTT_Detail_Change_INFO IN_SC_CONN_Tour_Detail_Change_RES_INFO)
        {
            if (IN_SC_CONN_Tour_Detail_Change_RES_INFO.tour_no != _tour_no)
                return;

            // A failed detail change closes the popup instead of updating it.
            if (IN_SC_CONN_Tour_Detail_Change_RES_INFO.err_cd != ErrorCode2.no_error)
            {
                ClosePopup(false);
                return;
            }

            // The values are only stored here; the toggles change later, when FixedUpdate applies
            // the reservation.
            _reservationAutho.SetReservedValueWithoutSideEffect(IN_SC_CONN_Tour_Detail_Change_RES_INFO.detailChange.authorized);
            _reservationPin.SetReservedValueWithoutSideEffect(IN_SC_CONN_Tour_Detail_Change_RES_INFO.detailChange.pin_of_top);
        }

        private void OnClickStart()
        {
            // Start time cannot be edited while the tournament is playing; only a confirm message
            // is shown.
            if (TableSessionEvent.Playing == _tour_state)
            {
                Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("-200801"), MessageBoxKind.Confirm, -1L);
                return;
            }

            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click, -1L);
            // Any non-zero day mode uses the date-time picker, whose result comes back through
            // Multi_TimeSelectCB. Mode 0 uses the time-setting popup with slot 0 (start) and
            // closes this popup.
            if (_multiDay != 0)
            {
                Singleton2<PopupManager3>.Instance.OpenDateTimeSelectPopup(DateTimeSelectPopup.DateTimePopupType.create_table_multiday, DateTimeSelectPopup.TimeSlot.start, _start_time, 0, Multi_TimeSelectCB);
                return;
            }

            Singleton2<PopupManager3>.Instance.OpenTimeSetting(TimeSelectPopup.PopupMode.change, _tour_no, (int)_gcKey, _club_no, _start_time, _reg_time, 0);
            ClosePopup(false);
        }

        private void Onregist()
        {
            if (TableSessionEvent.Playing == _tour_state)
            {
                Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("-200801"), MessageBoxKind.Confirm, -1L);
                return;
            }

            // Registration time is also blocked during registration. Otherwise the time-setting
            // popup opens with slot 1, unlike slot 0 in OnClickStart.
            if (TableSessionEvent.Registration == _tour_state)
            {
                Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("-200807"), MessageBoxKind.Warning, -1L);
                return;
            }

            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click, -1L);
            ClosePopup(false);
            Singleton2<PopupManager3>.Instance.OpenTimeSetting(TimeSelectPopup.PopupMode.change, _tour_no, (int)_gcKey, _club_no, _start_time, _reg_time, 1);
        }

        private void ViewClubOption(ClubPackets2.P_Club_Option_Change_INFO IN_SC_CONN_Tour_Detail_Change_RES_INFO)
        {
            // This handler does not check a tournament number, so every club option change updates
            // the stored values.
            _reservationAutho.SetReservedValueWithoutSideEffect(IN_SC_CONN_Tour_Detail_Change_RES_INFO.authorized_buyin);
            _reservationPin.SetReservedValueWithoutSideEffect(IN_SC_CONN_Tour_Detail_Change_RES_INFO.pin_of_top);
        }

        bool Equalspin2(bool isPinToTheTop)
        {
            return _pinToTheTop == isPinToTheTop;
        }

        private void OnClickPinNoToTheTop()
        {
            // The flag flips at once and the toggle stays locked until ViewPinOfTop handles the
            // server response.
            _pinToTheTop = !_pinToTheTop;
            _pinToTheTopToggle.interactive = false;

            NetworkHub.Sender.EditClubPinOfTop(_tour_no, _club_no, _pinToTheTop);
        }

        private void ViewPinOfTop(ClubPackets3.P_Club_PinOfTop_Edit_RES IN_SC_CONN_CLUB_MTT_PinOfTop_EDIT_RES_SC_INFO)
        {
            if (IN_SC_CONN_CLUB_MTT_PinOfTop_EDIT_RES_SC_INFO.tour_no != _tour_no)
                return;

            // The confirmed value goes straight to the toggle, and the reservation is reset to
            // that same value.
            Onpin2TheTop(IN_SC_CONN_CLUB_MTT_PinOfTop_EDIT_RES_SC_INFO.pin_of_top);
            _reservationPin.ResetWithValue(IN_SC_CONN_CLUB_MTT_PinOfTop_EDIT_RES_SC_INFO.pin_of_top);
        }

        private void KillThis(int tour_no)
        {
            // Both stop packets route here, so the popup closes only for its own tournament.
            if (tour_no != _tour_no)
                return;

            OnClickClose();
        }

        private void ViewClubAuto(ClubPackets3.P_Club_Autho_Buyin_Edit_RES IN_SC_CONN_CLUB_MTT_Autho_Buyin_EDIT_RES_SC_INFO)
        {
            if (IN_SC_CONN_CLUB_MTT_Autho_Buyin_EDIT_RES_SC_INFO.tour_no != _tour_no)
                return;

            Onauthorized(IN_SC_CONN_CLUB_MTT_Autho_Buyin_EDIT_RES_SC_INFO.autho_buyin_yn);
            _reservationAutho.ResetWithValue(IN_SC_CONN_CLUB_MTT_Autho_Buyin_EDIT_RES_SC_INFO.autho_buyin_yn);
        }

        private void Onauthorized(bool authorized)
        {
            _authorized = authorized;

            _authToggle.interactive = true;
            _authToggle.SetSelect(_authorized);
        }

        /// <summary>
        /// Applies a stored server value only when one is waiting and the ReservedValue reports it
        /// is ready.
        /// </summary>
        private void FixedUpdate()
        {
            if (_reservationAutho.IsReserved && _reservationAutho.IsReadyToApply())
                _reservationAutho.ReleaseAndApply();

            if (_reservationPin.IsReserved && _reservationPin.IsReadyToApply())
                _reservationPin.ReleaseAndApply();
        }

        bool Equalsauthorized(bool authorized)
        {
            return _authorized == authorized;
        }

        /// <summary>
        /// Converts a Unix time to local time and writes year, zero-padded month and day, the day
        /// name, then zero-padded hour and minute; for example, month 3 is written as "03".
        /// </summary>
        private void OnTurnEndTime(long time, UnityEngine.UI.Text target)
        {
            var dateTime = TimeHelpers.UnixToLocalDate(time, false);

            string strDate = TimeHelpers.GetDayName(dateTime.DayOfWeek);
            target.text = string.Format("{0}-{1}-{2} {3} {4}:{5}", dateTime.Year.ToString(), dateTime.Month.ToString("D2"), dateTime.Day.ToString("D2"), strDate, dateTime.Hour.ToString("D2"), dateTime.Minute.ToString("D2"));
        }

        /// <summary>
        /// Checks the packet against each known type in order, and the first match handles it. A
        /// packet of none of these types is ignored.
        /// </summary>
        public override void ResDataInfo(pk_encoder Data)
        {
            {
                var pkSC = Data as LiveTourPackets.P_MTT_Detail_Change_INFO;
                if (pkSC != null)
                {
                    ViewDetailChange(pkSC);
                    return;
                }
            }

            {
                var pkSC = Data as ClubPackets2.P_Club_Option_Change_INFO;
                if (pkSC != null)
                {
                    ViewClubOption(pkSC);
                    return;
                }
            }

            {
                var pkSC = Data as ClubPackets3.P_Club_Autho_Buyin_Edit_RES;
                if (pkSC != null)
                {
                    ViewClubAuto(pkSC);
                    return;
                }
            }

            {
                var pkSC = Data as ClubPackets3.P_Club_PinOfTop_Edit_RES;
                if (pkSC != null)
                {
                    ViewPinOfTop(pkSC);
                    return;
                }
            }

            {
                var pkSC = Data as LiveTourPackets.P_Tour_Stop_INFO;
                if (pkSC != null)
                {
                    KillThis(pkSC.tour_no);
                    return;
                }
            }

            {
                var pkSC = Data as ClubPackets3.P_Club_Stop_MTT_RES;
                if (pkSC != null)
                {
                    KillThis(pkSC.tour_no);
                }
            }
        }

        protected override void Start()
        {
            base.Start();

            _cancelTournament.onClick.AddListener(OnClickStop);
            _authToggle.OnClick.AddListener(OnClickAuthorized);
            _pinToTheTopToggle.OnClick.AddListener(OnClickPinNoToTheTop);
            if (_startTimeButton != null)
                _startTimeButton.onClick.AddListener(OnClickStart);
            if (_regTimeButton != null)
                _regTimeButton.onClick.AddListener(Onregist);
        }

        public override PopupType2 PopupType { get { return PopupType2.HostSettingPopup_MTT; } }

        private void OnClickAuthorized()
        {
            // Same optimistic pattern as the pin toggle; ViewClubAuto unlocks the toggle once the
            // response arrives.
            _authorized = !_authorized;

            _authToggle.interactive = false;

            NetworkHub.Sender.EditClubAuthoBuyin(_tour_no, _club_no, _authorized);
        }

        private void WarningCB(YesNoUnknown btn, object param)
        {
            if (YesNoUnknown.Yes != btn)
                return;

            // The comparison parses as (Playing == _tour_state) == false, so it passes true when
            // the tournament is not playing and false while it is playing.
            NetworkHub.Sender.StopMtt(_tour_no, _club_no, TableSessionEvent.Playing == _tour_state == false);
            Singleton2<PopupManager3>.Instance.ClosePopup(PopupType2.TourInfo, false);
        }

        private void Multi_TimeSelectCB(long[] _data)
        {
            // A null result means nothing is sent, and the popup closes in both cases. Only the
            // first element is used, and the current registration time is sent unchanged.
            if (_data != null)
                NetworkHub.Sender.SetStartTime(_tour_no, (int)_gcKey, _club_no, _data[0], _reg_time);

            ClosePopup(false);
        }

        private void OnClickStop()
        {
            string tourName = TableSessionEvent.Playing == _tour_state ? Singleton2<LocalizationManager>.Instance.Translate("title_mtt_stop_popup") : Singleton2<LocalizationManager>.Instance.Translate("title_mtt_cancel_popup");
            string contentMsg = string.Empty;

            // Playing tournaments get stop text, with a separate message for day mode 1. Other
            // states get cancel text, with a separate message for day modes above 1.
            if (TableSessionEvent.Playing == _tour_state)
            {
                if (_multiDay == 1)
                    contentMsg = Singleton2<LocalizationManager>.Instance.Translate("msg_mtt_stop_day1s");
                else
                    contentMsg = Singleton2<LocalizationManager>.Instance.Translate("msg_mtt_stop");
            }
            else
            {
                if (_multiDay > 1)
                    contentMsg = Singleton2<LocalizationManager>.Instance.Translate("msg_mtt_cancel_day2_after");
                else
                    contentMsg = Singleton2<LocalizationManager>.Instance.Translate("msg_mtt_cancel");
            }

            Singleton2<PopupManager3>.Instance.ShowMessageBox(DialogButtons.YesNo, tourName, contentMsg
                , Singleton2<LocalizationManager>.Instance.Translate("btn_confirm"), Singleton2<LocalizationManager>.Instance.Translate("btn_cancel"), WarningCB, null, SizeCategory.Small, PopupCode.Common);
        }
    }
}
