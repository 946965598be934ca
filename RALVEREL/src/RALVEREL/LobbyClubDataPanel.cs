/*
 * Shows a club's data list for a chosen date range in a paged scroll, inserting a date header row
 * before each new date. The date buttons, arrows and picker change _startTime and _endTime and
 * refresh the label and arrow states. RequestFirstPage then asks the server for page zero, and the
 * scroll's last-index callback pulls later pages through SendSecondRequest. Replies arrive through
 * ResDataInfo into ResClubData, which clears the scroll on page zero and otherwise appends. It
 * keeps a count of header rows so server offsets and scroll positions stay aligned.
 */
using tortenia;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class LobbyClubDataPanel : BaseView
    {
        [SerializeField]
        protected LobbyClubDataScroll _scroll;

        int _recvDataIdx;
        int _totalDataCount;

        [SerializeField]
        Text _utcZoneText;
        [SerializeField]
        Text _gameDataText;
        [SerializeField]
        Text _playerWinningsText;
        [SerializeField]
        Text _feeText;

        /// <summary>
        /// Offset of the last request sent; -1 means none, and SendHistoryData ignores a repeat of
        /// the same offset.
        /// </summary>
        int _sendDataIdx = -1;
        Int16 _timeZone;

        /// <summary>
        /// Number of date header rows added to the scroll since the last page-zero reply; a scroll
        /// position equals a server offset plus this count.
        /// </summary>
        int _dateCount;
        [SerializeField]
        Text _dateText;
        [SerializeField]
        Button _leftButton;
        [SerializeField]
        Button _rightButton;
        [SerializeField]
        Button _datePickButton;
        [SerializeField]
        Button _day1Button;
        [SerializeField]
        Button _day7Button;
        [SerializeField]
        Button _day14Button;

        const int MaxDateGab = 30;
        DateTime _startTime = DateTime.Today;
        DateTime _endTime = DateTime.Today;

        public override void ResDataInfo(pk_encoder pk)
        {
            if (pk is ClubPackets3.P_Club_Data_List_RES res)
            {
                ResClubData(res);
            }
        }

        public override void Enter()
        {
            base.Enter();

            RefreshButtonDateRect();
            RefreshDateText();
            RequestFirstPage();
        }

        /// <summary>
        /// idx is the scroll's last index, and the scroll holds received rows plus headers. With 20
        /// rows received and 3 headers, reaching index 23 while the total exceeds 23 requests
        /// offset 20.
        /// </summary>
        void SendSecondRequest(int idx)
        {
            if (_recvDataIdx + _dateCount <= idx && _recvDataIdx + _dateCount < _totalDataCount)
            {
                SendHistoryData(_recvDataIdx);
            }
        }
        void OnClickDay1Button()
        {
            ChoiceDuration(0);
        }

        void RefreshDateText()
        {
            RefreshButtonDateRect();
            string start = TimeHelpers.ToDateTimeString(_startTime, false).Split(' ')[0];
            string end = TimeHelpers.ToDateTimeString(_endTime, false).Split(' ')[0];
            _dateText.text = string.Format("{0} ~ {1}", start, end);
        }

        void OnChangeDatePickData(DateTime start, DateTime end)
        {
            _startTime = start;
            _endTime = end;
            RefreshDateText();
            RequestFirstPage();
        }

        /// <summary>
        /// 0 gives today only, 1 the last 7 days and 2 the last 14, each ending today; any other
        /// value falls back to today only.
        /// </summary>
        void ChoiceDuration(int value)
        {
            _endTime = DateTime.Today;
            if (value == 2)
            {
                _startTime = _endTime.AddDays(-13);
            }
            else
            if (value == 1)
            {
                _startTime = _endTime.AddDays(-6);
            }
            else
            {
                _startTime = _endTime;
            }
               
            RefreshButtonDateRect();
            RefreshDateText();
            RequestFirstPage();
        }

        void OnClickDayPrevious()
        {
            // Window length in days, counting both ends; a 7-day window moves back by exactly 7
            // days, so consecutive windows neither overlap nor leave gaps.
            int offset = (int)(_endTime - _startTime).TotalDays + 1;
            _startTime = _startTime.AddDays(offset * -1);
            _endTime = _endTime.AddDays(offset * -1);
            RefreshButtonDateRect();
            RefreshDateText();
            RequestFirstPage();
        }

        void OnClickDay14Button()
        {
            ChoiceDuration(2);
        }

        void RefreshButtonDateRect()
        {
            // Left stays enabled only while the previous window would start no earlier than 29
            // days ago, and right only while the next window would end by today. For a 7-day
            // window ending today, left is on because the new start would be 13 days ago, and
            // right is off.
            int offset = (int)(_endTime - _startTime).TotalDays + 1;
            DateTime currDate = DateTime.Today;
            DateTime from = currDate.AddDays(-29);
            _leftButton.interactable = _startTime.AddDays(-offset) >= from;
            _rightButton.interactable = _endTime.AddDays(offset) <= currDate;
        }
        public override void Init(int clubNo)
        {
            base.Init(clubNo);
            _clubNo = clubNo;
        }

        void OnClickDay7Button()
        {
            ChoiceDuration(1);
        }

        void OnClickDayToNext()
        {
            int offset = (int)(_endTime - _startTime).TotalDays + 1;
            _startTime = _startTime.AddDays(offset);
            _endTime = _endTime.AddDays(offset);

            RefreshButtonDateRect();
            RefreshDateText();
            RequestFirstPage();
        }

        void SendHistoryData(int idx)
        {
            if (_sendDataIdx == idx)
            {
                return;
            }

            _sendDataIdx = idx;
            // The first page asks for one screen of rows and later pages for three; the end date
            // sent is the day after _endTime, so a today-only range sends today and tomorrow.
            NetworkHub.Sender.GetClubDataList(_clubNo, _sendDataIdx, _sendDataIdx == 0 ? _scroll.GetPageCount() : _scroll.GetPageCount() * 3, TimeHelpers.ToDashedDateString(_startTime), TimeHelpers.ToDashedDateString(_endTime.AddDays(1)));
        }

        void ResClubData(ClubPackets3.P_Club_Data_List_RES res)
        {
            // Offset zero means a fresh range, so the counters reset and the scroll is emptied
            // before the new rows go in.
            if (res.s_idx == 0)
            {//init
                _recvDataIdx = 0;
                _dateCount = 0;
                _scroll.Data.RemoveItems(0, _scroll.Data.Count);
            }

            _recvDataIdx += res.data_list.Count;

            List<LobbyClubDataScroll.ClubEntry> list = new List<LobbyClubDataScroll.ClubEntry>();

            string compareDate = string.Empty;
            int dateCount = 0;
            foreach (var data in res.data_list)
            {
                if (!compareDate.Equals(data.date))
                {
                    // A header is added only if no data row already in the scroll carries this
                    // date, so a date continuing from the previous page gets no second header.
                    if (_scroll.Data.Count(x => x.data != null && !string.IsNullOrEmpty(x.data.date) && x.data.date.Equals(data.date)) == 0)
                    {
                        list.Add(new LobbyClubDataScroll.ClubEntry() { date = data.date });
                        dateCount++;
                        compareDate = data.date;
                    }
                }

                list.Add(new LobbyClubDataScroll.ClubEntry() { data = data, clubNo = _clubNo });
            }

            // New rows are placed after the headers from earlier pages: offset 20 with 3 earlier
            // headers starts at scroll index 23. The total then counts every header added so far.
            int sendDataIdx = res.s_idx + _dateCount;
            _dateCount += dateCount;
            _totalDataCount = res.total_cnt + _dateCount;
            _scroll.SetDisp(_totalDataCount, sendDataIdx, list);
            _utcZoneText.text = TimeHelpers.ToUtcOffsetLabel(res.time_zone_minute);

            // Unity's object null check skips these optional labels when they are unassigned.
            if (_gameDataText)
            {
                _gameDataText.text = NumberFormatting.FormatGrouped(res.total_cnt);
            }

            if (_playerWinningsText)
            {
                _playerWinningsText.text = NumberFormatting.FormatColoredChips(false, res.club_no, res.player_winnings);
            }

            if (_feeText)
            {
                _feeText.text = NumberFormatting.FormatClubChip(res.club_no, res.total_fee, ScalingMode.Auto);
            }
        }

        protected virtual void RequestFirstPage()
        {
            if(_scroll.Data == null) return;
            
            // Resetting _sendDataIdx lets page zero be requested again even if the last request
            // was also page zero.
            _sendDataIdx = -1;
            SendHistoryData(0);
        }
        void OnClickDatePicker()
        {
            Singleton2<PopupManager3>.Instance.ShowDatePickerPopup(SnapshotTiming.before, ManagerFunction.member_detail, _startTime, _endTime, 2, MaxDateGab, OnChangeDatePickData);
        }

        protected virtual void Start()
        {
            _scroll.onChangeLastIndex += SendSecondRequest;
            _datePickButton.onClick.AddListener(OnClickDatePicker);
            _leftButton.onClick.AddListener(OnClickDayPrevious);
            _rightButton.onClick.AddListener(OnClickDayToNext);
            _day1Button.onClick.AddListener(OnClickDay1Button);
            _day7Button.onClick.AddListener(OnClickDay7Button);
            _day14Button.onClick.AddListener(OnClickDay14Button);
        }
    }
}
