/*
 * Builds a scrollable month calendar on SimpleScrollSnap. SetDisp clones the month template once
 * per month and computes each panel's first day, going back or forward from a given date. It hands
 * each day to its System_DatePicker_Month with a disable check, then jumps to a panel that
 * contains today. OnPanelChanged keeps the month-year header and the prev/next buttons in step
 * with a panel index. SetSelection pushes a date range to the summary text and to every month, so
 * it needs SetDisp to have filled _monthes first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DanielLochner.Assets.SimpleScrollSnap;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class System_DatePicker_Calender : UIMonoBehaviour
    {
        [SerializeField] GameObject _origin;                //원본 객체
        [SerializeField] Text _selectionText;
        [SerializeField] Text _monthYearText;
        [SerializeField] GGButtonEx3 _buttonPrev;
        [SerializeField] GGButtonEx3 _buttonNext;
        [SerializeField] ScrollRect _scrollRect;
        [SerializeField] SimpleScrollSnap _simpleScrollSnap;
        /// <summary>
        /// Month components of the snap panels in panel order; index i matches
        /// _firstDayOfMonthes[i].
        /// </summary>
        private System_DatePicker_Month[] _monthes;

        /// <summary>
        /// First day of each displayed month, oldest first.
        /// </summary>
        private List<DateTime> _firstDayOfMonthes = new List<DateTime>();

        private void Start()
        {
            _buttonPrev.onClick.AddListener(OnButtonPrev);
            _buttonNext.onClick.AddListener(OnButtonNext);
        }

        private void OnButtonPrev()
        {
            // The header and buttons are updated for the target index before scrolling. At either
            // end the index falls outside the panels, so OnPanelChanged ignores it and nothing
            // changes.
            OnPanelChanged(_simpleScrollSnap.CurrentPanel - 1);
            _simpleScrollSnap.GoToPreviousPanel();
        }

        private void OnButtonNext()
        {
            OnPanelChanged(_simpleScrollSnap.CurrentPanel + 1);
            _simpleScrollSnap.GoToNextPanel();
        }

        public void SetDisp(DateTime specialDay, int monthCount, SnapshotTiming startType, Func<DateTime, bool> check_disable_fun)
        {
            // A zero or negative count hides the calendar and adds no panels.
            if (monthCount <= 0)
            {
                SetActive(false);
                return;
            }

            for (int i = 0; i < monthCount; i++)
            {
                _simpleScrollSnap.AddToBack(_origin.gameObject);
            }

            _monthes = _simpleScrollSnap.Panels.Select(x => x.GetComponent<System_DatePicker_Month>()).ToArray();

            // Moves back to the first of the month with the time of day kept, so March 17 minus 16
            // days gives March 1.
            var currentMonth = specialDay.AddDays(-specialDay.Day + 1);
            switch (startType)
            {
                // Ends at specialDay's month: with monthCount 3 from March this gives January,
                // February, March, and Insert(0) keeps them oldest first.
                case SnapshotTiming.before:
                    {
                        for (int i = 0; i < monthCount; i++)
                        {
                            _firstDayOfMonthes.Insert(0, currentMonth);
                            currentMonth = currentMonth.AddMonths(-1);
                        }

                        for (int i = 0; i < monthCount; i++)
                        {
                            _monthes[i].SetDisp(_firstDayOfMonthes[i], check_disable_fun);
                        }
                    }
                    break;
                // Starts at specialDay's month: with monthCount 3 from March this gives March,
                // April, May.
                case SnapshotTiming.after:
                    {
                        for (int i = 0; i < monthCount; i++)
                        {
                            _firstDayOfMonthes.Add(currentMonth);
                            currentMonth = currentMonth.AddMonths(1);
                        }

                        for (int i = 0; i < monthCount; i++)
                        {
                            _monthes[i].SetDisp(_firstDayOfMonthes[i], check_disable_fun);
                        }
                    }
                    break;
                default:
                    throw new ArgumentOutOfRangeException("date_type", startType, null);
            }

            // The loop does not stop at the first match, so if several panels report HasToday, the
            // last one is shown.
            for (int i = 0; i < monthCount; i++)
            {
                if (_monthes[i].HasToday())
                {
                    _simpleScrollSnap.GoToPanel(i, true);
                }
            }

            // Refreshes the header and buttons for whichever panel is current, including when no
            // panel held today.
            OnPanelChanged(_simpleScrollSnap.CurrentPanel);
        }

        private void OnPanelChanged(int panelIndex)
        {
            // Rejects indexes outside the panels, which the prev/next handlers produce when
            // pressed at either end.
            if (panelIndex < 0 || panelIndex > _simpleScrollSnap.NumberOfPanels - 1)
                return;

            _monthYearText.text = TimeHelpers.ToMonthYearString(_firstDayOfMonthes[panelIndex]);

            _buttonPrev.interactable = panelIndex > 0;

            _buttonNext.interactable = panelIndex < _simpleScrollSnap.NumberOfPanels - 1;
        }

        /// <summary>
        /// Reads the index from the snap itself, whereas the prev/next handlers pass the index they
        /// are about to scroll to.
        /// </summary>
        public void OnPanelChanged()
        {
            OnPanelChanged(_simpleScrollSnap.CurrentPanel);
        }

        public void SetSelection(ComparableRange<DateTime> range)
        {
            // The summary shows the range as "from ~ to" using TimeHelpers date formatting.
            _selectionText.text = TimeHelpers.ToDateString(range.From) + " ~ " + TimeHelpers.ToDateString(range.To);

            foreach (var month in _monthes)
            {
                month.SetSelection(range);
            }
        }
    }
}
