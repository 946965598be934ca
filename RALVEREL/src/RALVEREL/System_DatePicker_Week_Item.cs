/*
 * Lays out one week row of a date picker: SetDisp gives each day item a consecutive date from the
 * start date plus the selectable predicate, and SetSelect marks days inside a selected range and
 * draws a horizontal bar from the first to the last selected day in this row. SetDisp must run
 * before SetSelect, because SetSelect intersects the selection with the week range stored there.
 */
using DG.Tweening;
using Loxodon.Framework.Binding;
using Loxodon.Framework.Binding.Builder;
using Loxodon.Framework.Views;
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace RALVEREL
{
    public class System_DatePicker_Week_Item : UIMonoBehaviour
    {
        [SerializeField]
        private HorizontalLayoutGroup       _horizontal;
        [SerializeField]
        private System_DatePicker_Day_Item[]   _days;
        [SerializeField]
        private UISelectionLineHorizontal   _selection;
        /// <summary>
        /// Span from the start date to six days later, set in SetDisp and intersected with the
        /// selection in SetSelect.
        /// </summary>
        ComparableRange<DateTime> _range;

        public void SetDisp(int displayIndex, DateTime startDate, Func<DateTime, bool> selectable)
        {
            // The range keeps the start date's time of day while the days use Date, so a 10:00
            // start gives a range ending at 10:00 six days later.
            _range = new ComparableRange<DateTime>(startDate, startDate.AddDays(6f));
            var from = startDate.Date;
            // Dates go to the day items in order, so with seven items starting on a Monday the
            // last item gets Sunday.
            for (var i = 0; i < _days.Length; i++)
            {
                var y = from.Date;
                _days[i].SetDisp(displayIndex, y);
                _days[i].SetFunc(selectable);
                from = from.AddDays(1f);
            }
        }

        public void SetSelect(ComparableRange<DateTime> selectRange)
        {
            for (int i = 0; i < _days.Length; ++i)
            {
                _days[i].SetSelect(selectRange);
            }

            // When the selection does not overlap this week, the bar is hidden and the index
            // search below is skipped.
            var range = selectRange.Intersect(_range);
            if (!range.HasValue)
            {
                _selection.SetActive(false);
                return;
            }

            _selection.SetActive(true);

            // The loop below lowers startIndex and raises endIndex to the first and last days
            // inside the selection, so a Wednesday to Saturday selection in a Monday-start week
            // gives 2 and 5.
            int startIndex = int.MaxValue;
            int endIndex = int.MinValue;

            for (int i = 0; i < _days.Length; ++i)
            {
                if (GeneralExtensions.IsBetween(_days[i].Date, selectRange))
                {
                    startIndex = Math.Min(i, startIndex);
                    endIndex = Math.Max(i, endIndex);
                }
            }

            // Forces the layout now so the day items' anchoredPosition values are current before
            // they are read.
            LayoutRebuilder.ForceRebuildLayoutImmediate(_horizontal.transform as RectTransform);

            // The end flags are true only when the selection's own start or end date lies in this
            // row, and false on a side where the selection continues into another week.
            _selection.SetDisp(
                _days[startIndex].rectTransform.anchoredPosition.x,
                _days[endIndex].rectTransform.anchoredPosition.x,
                _days[startIndex].Date == selectRange.From,
                _days[endIndex].Date == selectRange.To
            );

        }
    }
}
