/*
 * Drives a snapping scroll list for picking a date, an hour or a minute. Init stores the mode, a
 * Unix time and a day count. refreshList then appends that mode's entries, framed by a blank entry
 * at each end, and scrolls to the entry that matches the time. The list view pulls row text by
 * index through _getItemByIndex. When a snap settles, the snapped row's _value becomes the
 * selection, the rows are recolored and the parent IDateRefresher is told to update.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using SuperScrollView;

namespace RALVEREL
{
    public class TimeSelectPopup_DatePickPanel : MonoBehaviour
    {
        [SerializeField] LoopListView2 _view;
        [SerializeField] TimeSelectPopup_item _item;
        [SerializeField] IDateRefresher _parent;
        List<string> _lists = new List<string>(){};
        /// <summary>
        /// Selected list index, taken from the snapped item's _value; the getters below return an
        /// empty string when it falls outside _lists.
        /// </summary>
        int mCurSelectedHour = 2;

        public enum DateType
        {
            none = 0,
            date,
            hour,
            minute
        };

        DateType _type = DateType.none;
        bool _init = false;
        long _current_time = 0;
        int _maxDate = 0;

        /// <summary>
        /// Hour and minute lists hold the same labels in three blocks, so the second occurrence is
        /// used when there is one, and the view moves to the entry before it. For example, hour
        /// "05" is first found at 6 and again at 30, so the view moves to 29; unique date labels
        /// fall back to idx - 1.
        /// </summary>
        public void SelectOne(string name)
        {
            int idx = _lists.FindIndex(x => x.Equals(name));
            if (idx < 0)
            {
                return;
            }

            int change_idx = _lists.FindIndex(idx + 1, x => x.Equals(name));
            _view.MovePanelToItemIndex(change_idx < 0 ? idx - 1 : change_idx - 1, 0);
        }

        /// <summary>
        /// Works like SelectOne but uses offset 212 and also ignores a match at index 0, the
        /// leading blank.
        /// </summary>
        public void ScrollToItemByName(string name)
        {
            int idx = _lists.FindIndex(x => x.Equals(name));
            if (idx < 1)
            {
                return;
            }

            int change_idx = _lists.FindIndex(idx + 1, x => x.Equals(name));
            _view.MovePanelToItemIndex(change_idx < 1 ? idx - 1 : change_idx - 1, 212);
        }

        /// <summary>
        /// Treats index 0, the leading blank, as no selection.
        /// </summary>
        public string GetSelectedStringExcludingHead()
        {
            if (mCurSelectedHour < 1 || mCurSelectedHour >= _lists.Count)
            {
                return string.Empty;
            }

            return _lists[mCurSelectedHour];
        }

        public string GetCurString()
        {
            if (mCurSelectedHour < 0 || mCurSelectedHour >= _lists.Count)
            {
                return string.Empty;
            }

            return _lists[mCurSelectedHour];
        }

        /// <summary>
        /// Has no effect on the view until Start has run. refreshList appends, so ClearData is
        /// needed first to get a fresh list.
        /// </summary>
        public void Init(DateType _type, long current_time, int maxDate)
        {
            this._type = _type;
            this._current_time = current_time;
            this._maxDate = maxDate;
            this.refreshList();
        }

        public void ClearData()
        {
            _lists.Clear();
            _type = DateType.none;
            _current_time = 0;
            _view.SetListItemCount(_lists.Count);
        }

        /// <summary>
        /// Adds a blank, then _maxDate labels counting day by day from cur_date, then another
        /// blank; with _maxDate 0 only the two blanks remain.
        /// </summary>
        void updateDate(List<string> _lists, DateTime cur_date)
        {
            var fixed_DateTime = cur_date;
            string week = string.Empty;

            _lists.Add(string.Empty);
            for (int i = 0; i < _maxDate; i++)
            {
                fixed_DateTime = cur_date.AddDays(i);
                week = TimeHelpers.GetDayName(fixed_DateTime.DayOfWeek);
                _lists.Add(string.Format("{0}-{1:D2}-{2:D2} {3}", fixed_DateTime.Year, fixed_DateTime.Month, fixed_DateTime.Day, week));
            }
            _lists.Add(string.Empty);
        }

        void updateListMins(List<string> _lists)
        {
            _lists.Add(string.Empty);
            // A step of 5 gives 12 labels per block and 38 entries in all, while a step of 1 gives
            // 182.
            int step = AppEnvironment.CurrentSiteType == 0 || (int)AppEnvironment.CurrentSiteType > 5 ? 1 : 5;
            for (int _hour = 0; _hour < 60; _hour += step)
            {
                _lists.Add(_hour.ToString("D2"));
            }
            for (int min = 0; min < 60; min += step)
            {
                _lists.Add(min.ToString("D2"));
            }

            for (int sec = 0; sec < 60; sec += step)
            {
                _lists.Add(sec.ToString("D2"));
            }

            _lists.Add(string.Empty);
        }

        /// <summary>
        /// Returns early until Start sets _init, so an Init called before that is shown once Start
        /// runs. The default case, which includes none, leaves the view untouched.
        /// </summary>
        void refreshList()
        {
            if (!_init)
                return;

            switch (_type)
            {
                case DateType.date:
                    updateDate(_lists, DateTime.Now);
                    break;
                case DateType.hour:
                    updateListHour(_lists);
                    break;
                case DateType.minute:
                    updateListMins(_lists);
                    break;
                default:
                    return;
            }
            _view.SetListItemCount(_lists.Count, true);
            updateSelect();
        }

        private void OnEnable()
        {
            refreshList();
        }

        /// <summary>
        /// With the mode cleared, the refresh in OnEnable does nothing until Init is called again.
        /// </summary>
        private void OnDisable()
        {
            _type = DateType.none;
        }

        /// <summary>
        /// Builds the label the current time would have in the list. If that label is absent, such
        /// as minute 07 with a step of 5 or a date outside the listed days, SelectOne leaves the
        /// view where it is.
        /// </summary>
        void updateSelect()
        {
            DateTime date = TimeHelpers.UnixToLocalDate(_current_time, false);
            var week = TimeHelpers.GetDayName(date.DayOfWeek);
            var str = string.Empty;
            switch (_type)
            {
                case DateType.date:
                    str = string.Format("{0}-{1}-{2} {3}", date.Year.ToString(), date.Month.ToString("D2"), date.Day.ToString("D2"), week);
                    break;
                case DateType.hour:
                    str = date.Hour.ToString("D2");
                    break;
                case DateType.minute:
                    str = date.Minute.ToString("D2");
                    break;
            }
            this.SelectOne(str);
        }

        /// <summary>
        /// Out-of-range indices give null, which is passed on to ShowInfo as the row text.
        /// </summary>
        string _getDataContent(int idx)
        {
            if (idx < 0 || idx >= _lists.Count)
            {
                return null;
            }

            return _lists[idx];
        }

        void updateItemFunc(LoopListViewItem2 item, int index)
        {
            if (null == item)
            {
                return;
            }

            string str = _getDataContent(index);
            var script = item.GetComponent<TimeSelectPopup_item>();
            if (null != script)
            {
                script.ShowInfo(false, str, index);
            }
        }

        /// <summary>
        /// Highlights only the row whose position among the shown rows equals curStartIndex, then
        /// tells the parent to refresh its date.
        /// </summary>
        void _alignItemColoer(LoopListView2 listView, int curStartIndex)
        {
            int len = listView.ShownItemCount;
            for (int i = 0; i < len; ++i)
            {
                LoopListViewItem2 item = listView.GetShownItemByIndex(i);
                TimeSelectPopup_item s = item.GetComponent<TimeSelectPopup_item>();
                s.ChangeColoer(i == curStartIndex);
            }
            _parent.UpdateDate();
        }

        void onSnapItemFinished(LoopListView2 listView, LoopListViewItem2 item)
        {
            // This is the position among the currently shown rows, not the list index; a negative
            // value means the item isn't shown, and the snap is ignored.
            int index = listView.GetIndexInShownItemList(item);
            if (index < 0)
            {
                return;
            }

            TimeSelectPopup_item script = item.GetComponent<TimeSelectPopup_item>();
            mCurSelectedHour = script._value;
            _alignItemColoer(listView, index);
        }

        // Use this for initialization
        void Start()
        {
            // The list starts with zero rows, and setting _init last lets the following
            // refreshList fill it.
            _view.mOnSnapNearestChanged = onSnapItemFinished;
            _view.InitListView(0, _getItemByIndex, null);
            _init = true;
            this.refreshList();
        }

        LoopListViewItem2 _getItemByIndex(LoopListView2 listView, int index)
        {
            LoopListViewItem2 item = listView.NewListViewItem(_item.name);
            updateItemFunc(item, index);
            return item;
        }

        private void Awake()
        {
            _parent = this.GetComponentInParent<IDateRefresher>();
        }

        /// <summary>
        /// Three blocks of 00 to 23 between two blanks, 74 entries in all.
        /// </summary>
        void updateListHour(List<string> _list)
        {
            _list.Add(string.Empty);
            for (int i = 0; i < 24; ++i)
            {
                _list.Add(i.ToString("D2"));
            }
            for (int i = 0; i < 24; ++i)
            {
                _list.Add(i.ToString("D2"));
            }
            for (int i = 0; i < 24; ++i)
            {
                _list.Add(i.ToString("D2"));
            }
            _list.Add(string.Empty);
        }
    }
}
