/*
 * Bottom popup for picking two Unix-second values, the start slot and the reg slot, through date,
 * hour and minute picker panels. ShowPopup reads the mode, any existing times and the active slot
 * from the popup parameters. Switching slots reloads the pickers from _new_time, and UpdateDate
 * writes picker edits back into the active slot. OnClickConfirm validates the pair by
 * mode-specific rules. It then either calls back the creating popup and closes, or sends a server
 * request and stays locked by _marker until ResDataInfo receives the matching response and closes.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System.Globalization;

namespace RALVEREL
{
    public class TimeSelectPopup : BottomPopupMonoBehaviour, IDateRefresher
    {
        /// <summary>
        /// Read from the "type" parameter; it decides which validation runs and where confirmed
        /// times are delivered.
        /// </summary>
        public enum PopupMode : int
        {
            none = 0,
            create_templ = 1,
            create_mtt = 2,
            change = 3,
            club_leaderboard_create = 4,
            club_leaderboard_templete = 5,
        }

        /// <summary>
        /// Values double as indexes into _time_toggles: start is toggle 0 and reg is toggle 1.
        /// </summary>
        public enum TimeSlot : int
        {
            start = 0,
            reg = 1,
        }

        [SerializeField] Text _date_text;
        [SerializeField] Toggle[] _time_toggles;
        /// <summary>
        /// All three pickers are initialized from the same active-slot timestamp and together make
        /// up the string that UpdateDate parses.
        /// </summary>
        [SerializeField] TimeSelectPopup_DatePickPanel _date;
        [SerializeField] TimeSelectPopup_DatePickPanel _hour;
        [SerializeField] TimeSelectPopup_DatePickPanel _minute;


        public PopupMode Type { get; private set; }
        /// <summary>
        /// Slot currently being edited; UpdateDate writes into _new_time at this key.
        /// </summary>
        TimeSlot _time_type;

        /// <summary>
        /// Values passed in when the popup opened, with 0 meaning unset; change mode compares them
        /// with _new_time to skip sending when nothing changed.
        /// </summary>
        Dictionary<TimeSlot, long> _prev_time = new Dictionary<TimeSlot, long>() { { TimeSlot.reg, 0 }, { TimeSlot.start, 0 } };
        /// <summary>
        /// Working values that confirm delivers; a slot still at 0 gets a default the first time
        /// _Change_TimeType loads it.
        /// </summary>
        Dictionary<TimeSlot, long> _new_time = new Dictionary<TimeSlot, long>() { { TimeSlot.reg, 0 }, { TimeSlot.start, 0 } };


        int _tour_no;
        int _club_no;
        /// <summary>
        /// Set only in leaderboard template mode, so the first confirm jumps to the reg slot once
        /// instead of confirming.
        /// </summary>
        bool _move_endtime_for_leaderboard_templete;

        /// <summary>
        /// Marked while a server request is pending so repeated confirm taps are ignored until the
        /// response clears it.
        /// </summary>
        ActionMarker _marker;

        public TimeSelectPopup()
        {
            _marker = new ActionMarker();
        }

        public override bool ShowPopup()
        {
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.show_popup, -1L);

            var content_rt = transform.GetComponent<RectTransform>();
            if (null != content_rt)
            {
                UiTextHelpers.ResetOffsets(content_rt);
            }

            // Cast straight from the int parameter, so an unknown value falls through to the final
            // server-request branch of OnClickConfirm.
            Type = (PopupMode)_vParam.GetInt("type");
            if (PopupMode.change == Type)
            {
                // Tournament and club numbers are used only by the SetStartTime request in
                // OnClickConfirm.
                _tour_no = _vParam.GetInt("tour_no");
                _club_no = BundleExtensions.GetClubNo(_vParam, 0);
            }

            if (PopupMode.club_leaderboard_templete == Type)
            {
                _move_endtime_for_leaderboard_templete = true;
            }

            // A missing key is treated as 0, the unset marker.
            _prev_time[TimeSlot.start] = _vParam.ContainsKey("time") ? _vParam.GetLong("time") : 0;
            _prev_time[TimeSlot.reg] = _vParam.ContainsKey("reg_time") ? _vParam.GetLong("reg_time") : 0;

            // Only nonzero values are copied, so an unset slot keeps whatever _new_time already
            // holds.
            if (_prev_time[TimeSlot.reg] != 0) { _new_time[TimeSlot.reg] = _prev_time[TimeSlot.reg]; }
            if (_prev_time[TimeSlot.start] != 0) { _new_time[TimeSlot.start] = _prev_time[TimeSlot.start]; }


            _time_type = (TimeSlot)_vParam.GetInt("time_type");
            // Setting the toggle without notification avoids running OnClickChangeTimeType; the
            // pickers are loaded by the explicit call below.
            _time_toggles[(int)_time_type].SetIsOnWithoutNotify(true);

            // Must run after _new_time is seeded because it initializes the pickers from it and
            // fills a 0 slot with a default.
            _Change_TimeType();

            // 텍스트도 갱신
            if (_time_type == TimeSlot.start)
            {
                // The label shows the value passed in, not the default _Change_TimeType may have
                // filled in; an unset slot shows the prompt text.
                if (_prev_time[TimeSlot.start] == 0)
                {
                    _date_text.text = Singleton2<LocalizationManager>.Instance.Translate("label_mtt_time_select_time");
                }
                else
                {
                    _date_text.text = TimeHelpers.ToDateWithWeekdayString(TimeHelpers.UnixToLocalDate(_prev_time[TimeSlot.start], false));
                }
            }
            else if (TimeSlot.reg == _time_type)
            {
                if (_prev_time[TimeSlot.reg] == 0)
                {
                    _date_text.text = Singleton2<LocalizationManager>.Instance.Translate("label_mtt_time_select_time");
                }
                else
                {
                    _date_text.text = TimeHelpers.ToDateWithWeekdayString(TimeHelpers.UnixToLocalDate(_prev_time[TimeSlot.reg], false));
                }
            }

            return true;
        }

        public void UpdateDate()
        {
            // Any empty picker means the selection is incomplete, so nothing is stored.
            if (string.IsNullOrEmpty(_date.GetCurString()) || string.IsNullOrEmpty(_hour.GetCurString()) || string.IsNullOrEmpty(_minute.GetCurString()))
                return;

            // Keeps the first ten characters of the date picker string as the date part and
            // appends hour and minute as "H:M"; a date string shorter than ten characters would
            // make Substring throw.
            string datestring = _date.GetCurString().Substring(0, 10) + " " + _hour.GetCurString() + ":" + _minute.GetCurString();
            DateTime datetime;
            if (DateTime.TryParse(datestring, CultureInfo.InvariantCulture, DateTimeStyles.None, out datetime))
            {
                _new_time[_time_type] = TimeHelpers.ToUnixSeconds(datetime, false);
                // The label shows the picker's full date string, not the ten-character prefix that
                // was parsed.
                _date_text.text = _date.GetCurString() + " " + _hour.GetCurString() + ":" + _minute.GetCurString();
            }
            else
            {
                // On a parse failure the slot keeps its previous value.
                Logger.LogDebugNoOp("DateTime", "Parse Error " + datestring);
            }
        }

        /// <summary>
        /// i is a toggle index cast to TimeSlot. In leaderboard create mode, while the create popup
        /// is editing an unannounced leaderboard, the reg toggle is forced back on and the slot is
        /// left unchanged.
        /// </summary>
        public void OnClickChangeTimeType(int i)
        {
            if (PopupMode.club_leaderboard_create == Type)
            {
                club_leaderboard_create_new_popup leaderboard = (club_leaderboard_create_new_popup)Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.ClubLeaderBoardCreateNew, -1L);

                if (null != leaderboard && leaderboard.Edit_yn && false == leaderboard.Announce_yn)
                {
                    _time_toggles[1].SetIsOnWithoutNotify(true);  //순서 변경시 수정 필요 
                    return;
                }
            }

            // Reselecting the current slot returns early so the pickers are not cleared and
            // reloaded.
            if (_time_type == (TimeSlot)i)
                return;

            _time_type = (TimeSlot)i;
            _Change_TimeType();
        }

        /// <summary>
        /// Editing an unannounced leaderboard skips the start-in-the-future check. In every case
        /// reg must be strictly later than start: start 1000 with reg 1000 is rejected.
        /// </summary>
        bool CheckLeaderboardTime()
        {
            bool isEdit = false;
            club_leaderboard_create_new_popup leaderboard = (club_leaderboard_create_new_popup)Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.ClubLeaderBoardCreateNew, -1L);
            if (null != leaderboard && leaderboard.Edit_yn && false == leaderboard.Announce_yn)
            {
                isEdit = true;
            }

            if (false == isEdit)
            {
                if (TimeHelpers.ToUnixSeconds(DateTime.Now, false) >= _new_time[TimeSlot.start])
                {
                    Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_error_leaderboard_date_2"), MessageBoxKind.Warning, -1L);
                    return false;
                }
            }

            if (_new_time[TimeSlot.reg] <= _new_time[TimeSlot.start])
            {
                Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_error_leaderboard_date_1"), MessageBoxKind.Warning, -1L);
                return false;
            }

            return true;
        }


        public void OnClickConfirm()
        {
            if (_marker.Marked)
                return;

            // One-shot redirect. If the reg toggle is off, the first confirm only switches to the
            // reg slot. The flag is cleared either way, so a later confirm, or this one when reg
            // is already on, proceeds to validation.
            if (_move_endtime_for_leaderboard_templete)
            {
                _move_endtime_for_leaderboard_templete = false;
                if (!_time_toggles[1].isOn)
                {
                    _time_toggles[1].SetIsOnWithoutNotify(true);//순서 변경시 수정 필요 
                    // Template mode is not create mode, so the edit lock in OnClickChangeTimeType
                    // does not apply here.
                    OnClickChangeTimeType(1);
                    return;
                }
            }

            if (PopupMode.club_leaderboard_create == Type || PopupMode.club_leaderboard_templete == Type)
            {
                if (CheckLeaderboardTime() == false)
                    return;
            }
            else if (!_CheckTime())
            {//시작 시간 및 등록 기간 체크 
                return;
            }


            // The three callback branches deliver both values to the opening popup, skip delivery
            // if it is not found, and fall through to close.
            if (PopupMode.create_templ == Type)
            {
                Lobby_Create_Game_Popup create_popup = (Lobby_Create_Game_Popup)Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.ClubCreateGame, -1L);
                if (null != create_popup)
                {
                    create_popup.TemplateMTT_TimePickerConfirm(_new_time[TimeSlot.start], _new_time[TimeSlot.reg]);
                }
            }
            ////mtt 생성시 경로 추가제작 
            else if (PopupMode.create_mtt == Type)
            {
                var popup = Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.ClubCreateGameNewTable, -1L);

                Lobby_Create_Game_New_Table_Popup create_popup = (Lobby_Create_Game_New_Table_Popup)popup;
                if (null != create_popup)
                {
                    create_popup.CreateMTT_TimePickerConfirm(_new_time[TimeSlot.start], _new_time[TimeSlot.reg]);

                }
            }
            else if (PopupMode.club_leaderboard_create == Type || PopupMode.club_leaderboard_templete == Type)
            {
                var popup = Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.ClubLeaderBoardCreateNew, -1L);

                club_leaderboard_create_new_popup create_popup = (club_leaderboard_create_new_popup)popup;
                if (null != create_popup)
                {
                    create_popup.OnTimePickerConfirm(_new_time[TimeSlot.start], _new_time[TimeSlot.reg]);
                }
            }
            else
            {
                // In the request branch, unchanged values return without sending or closing, so
                // the popup stays open.
                if (_prev_time[TimeSlot.start] == _new_time[TimeSlot.start] && _prev_time[TimeSlot.reg] == _new_time[TimeSlot.reg])
                {
                    return;
                }

                // The marker is set before sending, and closing is deferred to ResDataInfo once
                // the response arrives.
                _marker.MarkSetNext();
                NetworkHub.Sender.SetStartTime(_tour_no, (int)_gcKey, _club_no, _new_time[TimeSlot.start], _new_time[TimeSlot.reg]);
                return;
            }

            // Callback modes close immediately; the mark is cleared so a reopened popup is not
            // locked.
            _marker.ClearMark();
            OnClickClose();
        }

        

        /// <summary>
        /// Clears and reloads all three pickers for the active slot. A 0 slot takes the default
        /// date value for start or the default time value for reg. Leaderboard modes allow a
        /// 180-day range, and the others allow 30.
        /// </summary>
        void _Change_TimeType()
        {
            _date.ClearData();
            _hour.ClearData();
            _minute.ClearData();

            if (_new_time[_time_type] == 0)
            {
                //날짜 설정 기본값으로 
                long date = 0, time = 0;
                TimeHelpers.EnsureDefaultTimes(ref date, ref time);
                _new_time[_time_type] = (_time_type == TimeSlot.start) ? date : time;
            }

            int MaxDate = 30;
            if (PopupMode.club_leaderboard_create == Type || PopupMode.club_leaderboard_templete == Type)
            {
                MaxDate = 180;
            }
            _date.Init(TimeSelectPopup_DatePickPanel.DateType.date, _new_time[_time_type], MaxDate);
            _hour.Init(TimeSelectPopup_DatePickPanel.DateType.hour, _new_time[_time_type], MaxDate);
            _minute.Init(TimeSelectPopup_DatePickPanel.DateType.minute, _new_time[_time_type], MaxDate);
        }

        /// <summary>
        /// Checks in order that start is set, reg is set, start is still in the future, and reg is
        /// strictly earlier than start. For example, start 5000 with reg 5000 fails the last check,
        /// which is the opposite ordering from CheckLeaderboardTime.
        /// </summary>
        bool _CheckTime()
        {
            if (_new_time[TimeSlot.start] == 0)
            {
                Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_mtt_time_set_error_5"), MessageBoxKind.Warning, -1L);
                return false;
            }

            if (_new_time[TimeSlot.reg] == 0)
            {
                Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_mtt_time_set_error_3"), MessageBoxKind.Warning, -1L);
                return false;
            }

            if (TimeHelpers.ToUnixSeconds(DateTime.Now, false) >= _new_time[TimeSlot.start])
            {
                Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_mtt_time_set_error_4"), MessageBoxKind.Warning, -1L);
                return false;
            }

            if (_new_time[TimeSlot.reg] >= _new_time[TimeSlot.start])
            {
                Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("-200779"), MessageBoxKind.Warning, -1L);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Only the SetStartTime response unlocks the marker and closes the popup; other packets
        /// get base handling only.
        /// </summary>
        public override void ResDataInfo(tortenia.pk_encoder _pk)
        {
            base.ResDataInfo(_pk);

            if (_pk is ClubPackets3.P_Club_Set_StartTime_RES)
            {
                _marker.ClearMark();

                OnClickClose();
            }
        }

        public override PopupType2 PopupType { get { return PopupType2.TimeSelect; } }
    }
}
