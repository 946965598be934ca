/*
 * Drives a lobby panel that shows club union data for a date range and an optional club filter,
 * loading rows page by page into a scroll list. Clicks on the date, filter and arrow buttons
 * change the range or target club and then restart paging from index zero. Server responses come
 * back through ResDataInfo: a data response fills the scroll, and a club-list response builds the
 * filter popup. _sendDataIdx blocks a repeat request for the same start index, and _recvDataIdx
 * counts rows received so far so the scroll can ask for more.
 */
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using tortenia;

namespace RALVEREL
{
    public class LobbyClubUnionDataPanel : BaseView
    {
        [SerializeField]
        protected LobbyClubUnionDataScroll _scroll;
        
        private DateTime _startTime = DateTime.Today;
        private DateTime _endTime = DateTime.Today;
        
        /// <summary>
        /// Limits the date picker's span and sets how far back the arrows may go; the earliest
        /// start allowed is today minus 29 days.
        /// </summary>
        private int _max_date_gab = 30;
        
        /// <summary>
        /// Count of rows received since the last response with start index 0; it is also the start
        /// index of the next page request.
        /// </summary>
        protected int _recvDataIdx = 0;
        
        /// <summary>
        /// Start index of the last request sent; -1 means none, so a request for index 0 is never
        /// blocked.
        /// </summary>
        protected int _sendDataIdx = -1;
        
        [SerializeField]
        protected Button _filterButton;
        
        [SerializeField]
        protected Text _filterText;
        
        private FilterInfo _filterInfo;
        
        private int _selectFilterIdx;
        
        /// <summary>
        /// Club number sent as a filter; the "all clubs" entry sets it to 0.
        /// </summary>
        private int _targetClubNo;
        
        [SerializeField]
        private Text _dateText;
        
        [SerializeField]
        private Button _leftButton;
        
        [SerializeField]
        private Button _rightButton;
        
        [SerializeField]
        private Button _datePickButton;
        
        [SerializeField]
        private Button _day1Button;
        
        [SerializeField]
        private Button _day7Button;
        
        [SerializeField]
        private Button _day14Button;
        
        protected virtual void Start()
        {
            // The scroll reports the last index it shows, which drives loading of later pages.
            _scroll.onChangeLastIndex += SendNextRequest;
            _filterButton.onClick.AddListener(OnClickFilter);
            _datePickButton.onClick.AddListener(OnClickDatePick);
            _leftButton.onClick.AddListener(OnClickLeftDate);
            _rightButton.onClick.AddListener(OnClickRightDate);
            _day1Button.onClick.AddListener(OnClick1Day);
            _day7Button.onClick.AddListener(OnClick7Day);
            _day14Button.onClick.AddListener(OnClick14Day);
        }
        
        /// <summary>
        /// Routes a server packet to the handler for its type; packets of any other type are
        /// ignored.
        /// </summary>
        public override void ResDataInfo(pk_encoder packet)
        {
            var unionData = packet as ClubPackets3.P_Club_Union_Data_RES;
            if (unionData != null)
            {
                OnResUnionData(unionData);
                return;
            }
            
            var clubList = packet as ClubPackets3.P_Club_Union_Club_List_All_RES;
            if (clubList == null)
                return;
            
            OnResClubListAll(clubList);
        }
        
        private void OnResUnionData(ClubPackets3.P_Club_Union_Data_RES dataRes)
        {
            // A response that starts at index 0 is a fresh first page, so the running count starts
            // over.
            if (dataRes.s_idx == 0)
                _recvDataIdx = 0;

            _recvDataIdx += dataRes.datas.Count;
            var tmpList = new System.Collections.Generic.List<LobbyClubUnionDataScroll.UnionDataEntry>();
            foreach (var item in dataRes.datas)
            {
                tmpList.Add(new LobbyClubUnionDataScroll.UnionDataEntry()
                {
                    club = item,
                    clubNo = this._clubNo,
                });
            }
            _scroll.SetDisp(dataRes.total_cnt, dataRes.s_idx, tmpList);
        }
        
        private void SendNextRequest(int curDataIdx)
        {
            // Asks for more only once the scroll has reached the rows already received.
            if (_recvDataIdx <= curDataIdx)
                SendRequest(_recvDataIdx);
        }
        
        protected virtual void RequestFirstPage()
        {
            if (_scroll.Data == null)
                return;

            // Clears the duplicate guard so the first page is sent again even if index 0 was the
            // last request.
            _sendDataIdx = -1;
            SendRequest(0);
        }
        
        private void OnClickFilter()
        {
            // The club list is fetched once; later clicks reuse the cached filter and open the
            // popup right away.
            if (_filterInfo != null)
            {
                Singleton2<PopupManager3>.Instance.ShowFilterPopup(_filterInfo, _selectFilterIdx,
                    OnClickFilterElement, ThemeMode.Dark);
            }
            else
            {
                NetworkHub.Sender.GetClubUnionClubListAll(_clubNo);
            }
        }
        
        private void OnResClubListAll(ClubPackets3.P_Club_Union_Club_List_All_RES res)
        {
            _filterInfo = new FilterInfo()
            {
                title = Singleton2<LocalizationManager>.Instance.Translate("title_sort_filter"),
                data = new FilterInfo.Data[res.datas.Count + 1],
            };
            
            // An etc of 0 selects all clubs when it is copied into _targetClubNo.
            _filterInfo.data[0] = new FilterInfo.Data() {field = Singleton2<LocalizationManager>.Instance.Translate("label_club_filter_all_club"), etc = 0};
            for (int i = 0; i < res.datas.Count; ++i)
            {
                _filterInfo.data[i + 1] = new FilterInfo.Data()
                    { field = res.datas[i].club_name, etc = res.datas[i].club_no };
            }

            Singleton2<PopupManager3>.Instance.ShowFilterPopup(_filterInfo, _selectFilterIdx,
                OnClickFilterElement, ThemeMode.Dark);
        }
        
        /// <summary>
        /// Sets a range that ends today: 0 gives one day, 1 gives seven days (today minus 6) and 2
        /// gives fourteen days (today minus 13).
        /// </summary>
        private void SelectRecentDays(int day)
        {
            _endTime = DateTime.Today;

            if (day == 2)
                _startTime = _endTime.AddDays(-13);
            else if (day == 1)
                _startTime = _endTime.AddDays(-6);
            else
                _startTime = _endTime;

            RefreshArrowButtons();
            RefreshDateText();
            RequestFirstPage();
        }
        
        private void RefreshDateText()
        {
            RefreshArrowButtons();

            // Keeps only the text before the first space of the formatted value, so only the date
            // part is shown.
            var startStr = TimeHelpers.ToDateTimeString(_startTime, false).Split(' ')[0];
            var endStr = TimeHelpers.ToDateTimeString(_endTime, false).Split(' ')[0];
            _dateText.text = $"{startStr} ~ {endStr}";
        }
        
        public override void Enter()
        {
            base.Enter();
            
            RefreshArrowButtons();
            RefreshDateText();
            RequestFirstPage();
        }
        
        private void SendRequest(int pageIdx)
        {
            if (_sendDataIdx == pageIdx)
                return;
            
            _sendDataIdx = pageIdx;
            // The first page asks for one page of rows and later pages ask for three. The end date
            // sent is the day after _endTime.
            NetworkHub.Sender.GetClubUnionData(_clubNo, pageIdx, _sendDataIdx == 0 ? _scroll.GetPageCount() : _scroll.GetPageCount() * 3, TimeHelpers.ToDashedDateString(_startTime), TimeHelpers.ToDashedDateString(_endTime.AddDays(1)), _targetClubNo);
        }
        
        private void OnClickFilterElement(int idx)
        {
            _filterText.text = _filterInfo.data[idx].ToString();
            _selectFilterIdx = idx;
            
            // Filter entries store the club number in etc; it is cast to int before it is sent.
            _targetClubNo = (int)_filterInfo.data[_selectFilterIdx].etc;
            RequestFirstPage();
        }
        
        private void OnClickDatePick()
        {
            // The picker's result replaces both dates and restarts paging from the first page.
            Singleton2<PopupManager3>.Instance.ShowDatePickerPopup(SnapshotTiming.before, ManagerFunction.member_detail, _startTime, _endTime, 2, this._max_date_gab, (start, end) =>
            {
                _startTime = start;
                _endTime = end;
                RefreshDateText();
                RequestFirstPage();
            });
        }
        
        private void OnClick1Day()
        {
            SelectRecentDays(0);
        }
        
        private void OnClick7Day()
        {
            SelectRecentDays(1);
        }
        
        private void OnClick14Day()
        {
            SelectRecentDays(2);
        }
        
        private void OnClickLeftDate()
        {
            // Range length in days, counting both ends; the arrows move the whole range by this
            // many days, e.g. a 7-day range shifts a full week.
            var addOneDay = (int)(_endTime - _startTime).TotalDays + 1;
            _startTime = _startTime.AddDays(-addOneDay);
            _endTime = _endTime.AddDays(-addOneDay);

            RefreshArrowButtons();
            RefreshDateText();
            RequestFirstPage();
        }
        
        private void OnClickRightDate()
        {
            var addOneDay = (int)(_endTime - _startTime).TotalDays + 1;
            _startTime = _startTime.AddDays(addOneDay);
            _endTime = _endTime.AddDays(addOneDay);

            RefreshArrowButtons();
            RefreshDateText();
            RequestFirstPage();
        }
        
        private void RefreshArrowButtons()
        {
            var addOneDay = (int)(_endTime - _startTime).TotalDays + 1;

            var today = DateTime.Today;
            var minDate = today.AddDays(-(_max_date_gab - 1));
            // Example: a 7-day range ending today gives a span of 7, so left stays enabled (today
            // minus 13 is after today minus 29) and right is disabled (today plus 7 is later than
            // today).
            _leftButton.interactable = (_startTime.AddDays(-addOneDay) >= minDate);
            _rightButton.interactable = (_endTime.AddDays(addOneDay) <= today);
        }
    }
}
