/*
 * Lays out one calendar month as weekly rows, each starting on Sunday. SetDisp backs up from the
 * start date to the preceding Sunday and gives each row consecutive seven-day spans. SetSelection
 * then highlights a range on the rows that are active.
 */
using System;
using UnityEngine;

namespace RALVEREL
{
    public class System_DatePicker_Month : UIMonoBehaviour
    {
        [SerializeField]
        private System_DatePicker_Week_Item[] _weeks;
        private DateTime _startDate;

        public bool HasToday()
        {
            // True when today falls in the half-open span from _startDate up to one month later.
            return _startDate <= DateTime.Today && _startDate.AddMonths(1) > DateTime.Today;
        }

        public void SetDisp(DateTime startDate, Func<DateTime, bool> isDateEnabled)
        {
            _startDate = startDate;

            int month = _startDate.Month;

            // This is the number of days since Sunday. For example, a month that starts on a
            // Wednesday gives offset 3, so the first row begins three days earlier and shows
            // trailing days of the previous month.
            int weekOffset = GetOffsetDayOfWeek(_startDate.DayOfWeek);

            DateTime firstDayOfFirstWeek = _startDate.AddDays(-weekOffset);
            // Every row is activated and receives the month number, so days outside it can be told
            // apart.
            for (int i = 0, count = _weeks.Length; i < count; ++i)
            {
                _weeks[i].SetActive(true);
                _weeks[i].SetDisp(month, firstDayOfFirstWeek, isDateEnabled);
                firstDayOfFirstWeek = firstDayOfFirstWeek.AddDays(7);
            }
        }

        public void SetSelection(ComparableRange<DateTime> selection)
        {
            for (int i = 0, count = _weeks.Length; i < count; ++i)
            {
                // Rows that have been deactivated are skipped.
                if (_weeks[i].activeSelf)
                {
                    _weeks[i].SetSelect(selection);
                }
            }
        }

        /// <summary>
        /// This maps Sunday through Saturday to 0 through 6, the same numbering as the DayOfWeek
        /// enum values.
        /// </summary>
        private int GetOffsetDayOfWeek(DayOfWeek dayOfWeek)
        {
            switch (dayOfWeek)
            {
                case DayOfWeek.Monday:
                    return 1;
                case DayOfWeek.Tuesday:
                    return 2;
                case DayOfWeek.Wednesday:
                    return 3;
                case DayOfWeek.Thursday:
                    return 4;
                case DayOfWeek.Friday:
                    return 5;
                case DayOfWeek.Saturday:
                    return 6;
                case DayOfWeek.Sunday:
                    return 0;
            }

            return 0;
        }
    }
}
