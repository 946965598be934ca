/*
 * Bottom popup that lets the user pick a date range on a calendar and hands that range to a
 * caller-supplied callback. ShowPopup reads its settings from _vParam, clamps the initial range
 * against today according to the SnapshotTiming, and passes SelectDateClick to the calendar as its
 * click handler. Clicks alternate: the first sets a one-day range and the second extends it from
 * that anchor, and CheckLimitDay gates both. A coroutine closes the popup once the local date
 * changes, and confirming passes the range to the callback and then closes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using MPUIKIT;

namespace RALVEREL
{
    public class System_DatePicker_Popup : BottomPopupMonoBehaviour
    {
        [SerializeField] private System_DatePicker_Calender _calender;

        private DateTime _openDate;
        private SnapshotTiming _date_type;
        private ManagerFunction _date_load_type;
        private bool _isFirstSelect = true;
        private int _month_cnt;
        private int _day_cnt;
        private ComparableRange<DateTime> _range;
        private Action<DateTime, DateTime> _callBack;

        public override bool ShowPopup()
        {
            RectTransform rect = transform.GetComponent<RectTransform>();
            if (rect != null)
            {
                UiTextHelpers.ResetOffsets(rect);
            }

            _date_type = (SnapshotTiming)_vParam.Get("date_type");
            _date_load_type = (ManagerFunction)_vParam.Get("date_load_type");
            _openDate = DateTime.Today;
            // Dropping the time of day lets comparisons with DateTime.Today work on whole days.
            DateTime _start_time = ((DateTime)_vParam.Get("start_time")).Date;
            DateTime _end_time = ((DateTime)_vParam.Get("end_time")).Date;

            switch (_date_type)
            {
                // In before mode both ends are capped at today, so an end of tomorrow becomes
                // today.
                case SnapshotTiming.before:
                    _start_time = GeneralExtensions.Min(_start_time, _openDate);
                    _end_time = GeneralExtensions.Min(_end_time, _openDate);
                    break;

                case SnapshotTiming.after:
                    _start_time = GeneralExtensions.Max(_start_time, _openDate);
                    _end_time = GeneralExtensions.Max(_end_time, _openDate);
                    break;

                default:
                    break;
            }

            // Start can be after end, either from the input or from clamping, so the bounds are
            // swapped to keep From no later than To.
            if (_start_time.CompareTo(_end_time) > 0)
            {
                _range = new ComparableRange<DateTime>(_end_time, _start_time);
            }
            else
            {
                _range = new ComparableRange<DateTime>(_start_time, _end_time);
            }

            _callBack = (Action<DateTime, DateTime>)_vParam.Get("callBack");

            _month_cnt = _vParam.GetInt("month_cnt");
            _day_cnt = _vParam.GetInt("day_cnt");
            // Reset on each show so the next click always starts a new range.
            _isFirstSelect = true;

            // For edit_popup_notice the calendar starts one month earlier and shows one extra
            // month, which keeps the previous month in view.
            if (_date_load_type == ManagerFunction.edit_popup_notice)
            {
                _calender.SetDisp(DateTime.Today.AddMonths(-1), _month_cnt + 1, _date_type, SelectDateClick);
            }
            else
            {
                _calender.SetDisp(DateTime.Today, _month_cnt, _date_type, SelectDateClick);
            }

            _calender.SetSelection(_range);

            StartCoroutine(CheckCloseCurrentTimeScene());

            return true;
        }

        private bool CheckLimitDay(DateTime date)
        {
            switch (_date_type)
            {
                case SnapshotTiming.before:
                    // Before mode accepts today and earlier days down to, but not including, today
                    // minus _day_cnt; with _day_cnt 7 and today the 10th, the 4th through the 10th
                    // pass.
                    if (DateTime.Today < date || DateTime.Today.AddDays(-_day_cnt) >= date)
                    {
                        Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_non_select_date"), MessageBoxKind.Warning, -1L);
                        return false;
                    }
                    break;

                case SnapshotTiming.after:
                    // After mode accepts days later than 30 days ago and earlier than today plus
                    // _day_cnt.
                    if ((DateTime.Today.AddDays(-30) >= date) || (DateTime.Today.AddDays(_day_cnt) <= date))
                    {
                        Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_non_select_date"), MessageBoxKind.Warning, -1L);
                        return false;
                    }
                    break;

                default:
                    break;
            }

            if (!_isFirstSelect)
            {
                // Only the second click checks the length, counting both ends: an anchor on the
                // 1st and a click on the 7th give 7, whichever comes first.
                int selectInterval = Math.Abs((int)(_range.From - date).TotalDays) + 1;

                // Club data export is capped at 7 days, whatever _day_cnt is.
                if (_date_load_type == ManagerFunction.club_data_export)
                {
                    if (7 < selectInterval)
                    {
                        Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(string.Format(Singleton2<LocalizationManager>.Instance.Translate("msg_max_select_period"), 7), MessageBoxKind.Warning, -1L);
                        return false;
                    }
                }
                else
                {
                    if (_day_cnt < selectInterval)
                    {
                        Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(string.Format(Singleton2<LocalizationManager>.Instance.Translate("msg_max_select_period"), _day_cnt), MessageBoxKind.Warning, -1L);
                        return false;
                    }
                }
            }

            return true;
        }

        private bool SelectDateClick(DateTime date)
        {
            if (!CheckLimitDay(date))
            {
                return false;
            }

            if (_isFirstSelect)
            {
                // The first click collapses the range to the clicked day, which becomes the anchor
                // for the next click.
                _range.SetRange(date, date);
            }
            else
            {
                // The second click orders the anchor and the clicked day, so picking a day before
                // the anchor still yields From before To.
                _range.SetRange(GeneralExtensions.Min(_range.From, date), GeneralExtensions.Max(_range.From, date));
            }

            // The phase flips only after a click passes the checks, so a rejected click leaves the
            // same phase in place.
            _isFirstSelect = !_isFirstSelect;
            _calender.SetSelection(_range);

            return true;
        }

        public override PopupType2 PopupType
        {
            get { return PopupType2.DatePicker; }
        }

        IEnumerator CheckCloseCurrentTimeScene()
        {
            for (; ; )
            {
                // Polls once a minute and closes the popup once the day has rolled over since it
                // opened, because every limit above is measured from today.
                if (_openDate != DateTime.Today)
                {
                    ClosePopup(false);
                    yield break;
                }
                yield return WaitForSecondsCache.GetWaitForSeconds(60f);
            }
        }

        public void OnClickConfirm()
        {
            try
            {
                // An exception from the callback is logged instead of propagating, so the popup
                // still closes.
                _callBack.Invoke(_range.From, _range.To);
            }
            catch (Exception e)
            {
                Logger.LogException(GetType().ToString(), e);
            }
            OnClickClose();
        }
    }
}
