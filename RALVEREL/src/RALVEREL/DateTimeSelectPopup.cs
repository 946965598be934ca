/*
 * Bottom popup that lets the user pick a date, hour and minute for one of two Unix-second times,
 * start and reg, kept in _newTimes and indexed by TimeSlot. ShowPopup reads the type, the slot,
 * both times and a completion callback from _vParam, fills any slot still zero with defaults, then
 * rebuilds the three picker panels for the chosen slot. UpdateDate writes picker changes back into
 * that slot, and the confirm button validates the times before closing. Closing, from the button
 * or the start-time response, hands _result to the callback.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class DateTimeSelectPopup : BottomPopupMonoBehaviour, IDateRefresher
    {
        [SerializeField] private Button _confirmButton;
        [SerializeField] private Text _titleText;
        [SerializeField] private Text _date_text;
        [SerializeField] private TimeSelectPopup_DatePickPanel _date;
        [SerializeField] private TimeSelectPopup_DatePickPanel _hour;
        [SerializeField] private TimeSelectPopup_DatePickPanel _minute;

        private DateTimePopupType _popupType;
        private TimeSlot _timeType;
        private long[] _result;
        private Action<long[]> _onComplete;
        /// <summary>
        /// Slot 0 is start and slot 1 is reg; the array lives as long as the popup, so a slot not
        /// passed in keeps its earlier value unless that is zero.
        /// </summary>
        private readonly long[] _newTimes = new long[2];

        public override PopupType2 PopupType => PopupType2.DateTimeSelect;

        protected override void Start()
        {
            base.Start();
            // Registered once in Start, so repeated ShowPopup calls add no extra listeners.
            _confirmButton.onClick.AddListener(OnClickStartTime);
        }

        private void UpdateEndTime()
        {
            _date.ClearData();
            _hour.ClearData();
            _minute.ClearData();
            // Only the slot chosen by _timeType feeds the pickers; the other time is not shown.
            var newTime = _newTimes[(int) _timeType];
            var maxHour = 30;
            _date.Init(TimeSelectPopup_DatePickPanel.DateType.date, newTime, maxHour);
            _hour.Init(TimeSelectPopup_DatePickPanel.DateType.hour, newTime, maxHour);
            _minute.Init(TimeSelectPopup_DatePickPanel.DateType.minute, newTime, maxHour);
        }

        public override bool ShowPopup()
        {
            base.ShowPopup();
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.show_popup, -1L);
            // The type key is read unconditionally, unlike the optional keys below.
            _popupType = (DateTimePopupType) _vParam.GetInt("type");

            if (_vParam.HasKey("time_type"))
            {
                _timeType = (TimeSlot) _vParam.GetInt("time_type");
            }

            if (_vParam.HasKey("start_time"))
            {
                _newTimes[0] = _vParam.GetLong("start_time");
            }

            if (_vParam.HasKey("reg_time"))
            {
                _newTimes[1] = _vParam.GetLong("reg_time");
            }

            if (_vParam.HasKey("onComplete"))
            {
                _onComplete = (Action<long[]>) _vParam.Get("onComplete");
            }

            // Only the two named types set the title; none leaves the title text as it was.
            switch (_popupType)
            {
                case DateTimePopupType.create_table_multiday:
                    _titleText.text = Singleton2<LocalizationManager>.Instance.Translate("title_start_time_popup");
                    break;
                case DateTimePopupType.sendticket:
                    _titleText.text = Singleton2<LocalizationManager>.Instance.Translate("title_expire_date");
                    break;
            }

            long nowLongTime = 0L;
            long earlierHourLongTime = 0L;
            TimeHelpers.EnsureDefaultTimes(ref nowLongTime, ref earlierHourLongTime);

            // A zero slot means no time was supplied, so the values from EnsureDefaultTimes are
            // used instead.
            if (_newTimes[0] == 0)
            {
                _newTimes[0] = nowLongTime;
            }

            if (_newTimes[1] == 0)
            {
                _newTimes[1] = earlierHourLongTime;
            }

            UpdateEndTime();

            return true;
        }

        public override void ClosePopup(bool isForceClose = false)
        {
            // _result stays null until a confirmation passes, so closing without confirming hands
            // null to the callback; after confirming it is the _newTimes array itself, not a copy.
            _onComplete?.Invoke(_result);
            base.ClosePopup(isForceClose);
        }

        public void UpdateDate()
        {
            // Any empty picker makes this a no-op, leaving the stored time unchanged.
            if (string.IsNullOrEmpty(_date.GetCurString()) || string.IsNullOrEmpty(_hour.GetCurString()) ||
                string.IsNullOrEmpty(_minute.GetCurString()))
            {
                return;
            }

            // Only the first ten characters of the date string go into the parse, joined as "date
            // hour:minute", while the label below shows the full date string.
            var _date_hour_minute = _date.GetCurString().Substring(0, 10) + " " + _hour.GetCurString() + ":" +
                                    _minute.GetCurString();
            // Invariant culture keeps the parse independent of the device locale; on failure the
            // slot is left unchanged and the string is logged.
            if (DateTime.TryParse(_date_hour_minute, System.Globalization.CultureInfo.InvariantCulture,
                System.Globalization.DateTimeStyles.None, out DateTime _datetime_hour_minute))
            {
                _newTimes[(int) _timeType] = TimeHelpers.ToUnixSeconds(_datetime_hour_minute, false);
                _date_text.text = _date.GetCurString() + " " + _hour.GetCurString() + ":" + _minute.GetCurString();
            }
            else
            {
                Logger.LogLine("DateTime", "Parse Error " + _date_hour_minute);
            }
        }

        #region NetWork Response

        public override void ResDataInfo(tortenia.pk_encoder pk)
        {
            base.ResDataInfo(pk);

            // A start-time response closes the popup, which runs the completion callback through
            // ClosePopup.
            if (pk is ClubPackets3.P_Club_Set_StartTime_RES)
            {
                OnClickClose();
            }
        }

        #endregion

        private bool CheckStartTime()
        {
            if (_newTimes[0] == 0)
            {
                Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(
                    Singleton2<LocalizationManager>.Instance.Translate("msg_mtt_time_set_error_5"),
                    MessageBoxKind.Warning, -1L);
                return false;
            }

            // 선택 시작시간이 현재시간보다 이전일 경우
            if (TimeHelpers.ToUnixSeconds(DateTime.Now, false) >= _newTimes[0])
            {
                Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(
                    Singleton2<LocalizationManager>.Instance.Translate("msg_voucher_expire_date_error"),
                    MessageBoxKind.Warning, -1L);
                return false;
            }

            // 일일투어 참가종료시간이 설정되어 있지 않을 경우
            if (_popupType != DateTimePopupType.create_table_multiday)
            {
                if (_newTimes[1] == 0)
                {
                    Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(
                        Singleton2<LocalizationManager>.Instance.Translate("msg_mtt_time_set_error_3"),
                        MessageBoxKind.Warning, -1L);
                    return false;
                }

                // Reg must fall strictly before start, so equal values raise the warning too.
                if (_newTimes[1] >= _newTimes[0])
                {
                    Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(
                        Singleton2<LocalizationManager>.Instance.Translate("msg_voucher_expire_date_error"),
                        MessageBoxKind.Warning, -1L);
                    return false;
                }
            }


            return true;
        }

        private void OnClickStartTime()
        {
            if (!CheckStartTime())
            {
                return;
            }

            _result = _newTimes;
            OnClickClose();
        }

        public enum DateTimePopupType
        {
            none,
            create_table_multiday,
            sendticket,
        }

        /// <summary>
        /// Values double as indices into _newTimes, so their order must match the array layout.
        /// </summary>
        public enum TimeSlot
        {
            start,
            reg
        }
    }
}
