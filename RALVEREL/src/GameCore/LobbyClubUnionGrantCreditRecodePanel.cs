/*
 * Shows a club's union credit trade records in a paged scroll, filtered by period, trade type,
 * sort order and target club. Init sets the default filters, Start wires the scroll's last-index
 * event and both filter buttons, and Enter or any filter change calls RefreshList, which requests
 * records from index 0. Server replies arrive through ResDataInfo: record pages fill the scroll
 * and advance _recvDataIdx, which OnChangeLastIndex uses to ask for the next page as the user
 * scrolls. Send-out and claim-back replies trigger a fresh load. The club list is fetched when the
 * club filter is opened while it still holds only the all-clubs entry.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace RALVEREL
{
    public class LobbyClubUnionGrantCreditRecodePanel : BaseView
    {
        [SerializeField] private Text _memberBalanceText;
        [SerializeField] protected LobbyClubUnionGrantCreditRecodeScroll _scroll;
        /// <summary>
        /// Start index of the last request sent; -1 means none, so the next request from any index,
        /// including 0, is not treated as a duplicate.
        /// </summary>
        protected int _sendDataIdx = -1;
        /// <summary>
        /// Number of records received so far in the current load; it becomes the start index for
        /// the next page.
        /// </summary>
        protected int _recvDataIdx;
        [SerializeField] private UIFilter _clubFilter;
        private FilterInfo _filterInfoClub;
        private int _selectFilterIdxClub;
        /// <summary>
        /// Club number sent with each record request; the all-clubs entry supplies 0.
        /// </summary>
        private int _targetClubNo;
        [SerializeField] private UIFilter _filter;
        private int _typeFilterIdx;
        private int _orderFilterIdx;
        private int _periodFilterIdx;
        private TransferAction _trade;
        /// <summary>
        /// Sort value sent to the server: 2 for popup order index 0 (labelled new), 1 for any other
        /// index.
        /// </summary>
        private byte _tradeOrder;
        /// <summary>
        /// Start and end of the period in Unix seconds; the end is the midnight after the last
        /// included day.
        /// </summary>
        private long _startTime;
        private long _endTime;

        private string GetTradeFilterLabel(TransferAction trade)
        {
            if (trade == TransferAction.send_out)
            {
                return Singleton2<LocalizationManager>.Instance.Translate("label_trade_filter_send");
            }

            if (trade == TransferAction.claim_back)
            {
                return Singleton2<LocalizationManager>.Instance.Translate("label_trade_filter_claim");
            }

            return Singleton2<LocalizationManager>.Instance.Translate("label_trade_filter_all");
        }

        private void OnBalance(ClubPackets3.P_Club_Get_Balance_RES res)
        {
            // An error reply leaves the balance text unchanged.
            if (res.err_cd != ErrorCode2.no_error)
            {
                return;
            }

            // Only the entry whose club_no equals this panel's club updates the text; if several
            // match, the last one wins.
            foreach (ClubPackets.P_Club_Balance data in res.datas)
            {
                if (_clubNo == data.club_no && _memberBalanceText != null)
                {
                    UiTextHelpers.SetTextWithMaxWidth(
                        _memberBalanceText,
                        NumberFormatting.FormatChipsForMode(false, data.club_no, data.club_balance),
                        0f);
                }
            }
        }

        private void OnTradeFilterSelected(int typeIdx, int orderIdx, int periodIdx)
        {
            _typeFilterIdx = typeIdx;
            _orderFilterIdx = orderIdx;
            _periodFilterIdx = periodIdx;
            // Index 1 selects send_out, 2 claim_back, and any other index, including 0, all
            // trades.
            switch (typeIdx)
            {
                default:
                    _trade = TransferAction.all;
                    break;
                case 1:
                    _trade = TransferAction.send_out;
                    break;
                case 2:
                    _trade = TransferAction.claim_back;
                    break;
            }

            // Order index 0 maps to 2 and any other index to 1, matching the defaults set in Init.
            _tradeOrder = (byte)((orderIdx != 0) ? 1 : 2);
            // DateTime.Today is local midnight, so every range below starts and ends on a day
            // boundary.
            DateTime today = DateTime.Today;
            switch (periodIdx)
            {
                // Today: from today's midnight to tomorrow's.
                default:
                    _startTime = TimeHelpers.ToUnixSeconds(today, false);
                    _endTime = TimeHelpers.ToUnixSeconds(today.Date.AddDays(1.0), false);
                    break;
                // Yesterday: ends at today's midnight rather than tomorrow's.
                case 1:
                    _startTime = TimeHelpers.ToUnixSeconds(today.Date.AddDays(-1.0), false);
                    _endTime = TimeHelpers.ToUnixSeconds(today, false);
                    break;
                // Today minus 6 through tomorrow's midnight covers seven calendar days including
                // today; case 3 works the same way with minus 29 for thirty days.
                case 2:
                    _startTime = TimeHelpers.ToUnixSeconds(today.Date.AddDays(-6.0), false);
                    _endTime = TimeHelpers.ToUnixSeconds(today.Date.AddDays(1.0), false);
                    break;
                case 3:
                    _startTime = TimeHelpers.ToUnixSeconds(today.Date.AddDays(-29.0), false);
                    _endTime = TimeHelpers.ToUnixSeconds(today.Date.AddDays(1.0), false);
                    break;
            }

            // The filter button shows the period, trade and order labels joined by commas in that
            // order.
            _filter.SetFilterData(new FilterInfo.Data
            {
                field = GetPeriodFilterLabel(periodIdx) + "," + GetTradeFilterLabel(_trade) + "," + GetOrderFilterLabel(_tradeOrder)
            });
            // Reloads from index 0 so the scroll reflects the new filters.
            RefreshList();
        }

        private void OnClickFilter()
        {
            Singleton2<PopupManager3>.Instance.ShowTradeCreditFilter(_typeFilterIdx, _orderFilterIdx, _periodFilterIdx, OnTradeFilterSelected);
        }

        public override void ResDataInfo(tortenia.pk_encoder packet)
        {
            // Dispatches by packet type: record pages and the club list go to their handlers, a
            // send-out or claim-back reply reloads the list, a balance reply updates the balance
            // text, and any other packet is ignored.
            if (packet is ClubPackets3.P_Club_Union_Trade_Record_RES res)
            {
                OnTradeRecord(res);
            }
            else if (packet is ClubPackets3.P_Club_Union_Club_List_All_RES res2)
            {
                OnClubListAll(res2);
            }
            else if (!(packet is ClubPackets3.P_Club_Union_Send_Out_RES) &&
                     !(packet is ClubPackets3.P_Club_Union_Claim_Back_RES))
            {
                if (packet is ClubPackets3.P_Club_Get_Balance_RES res3)
                {
                    OnBalance(res3);
                }
            }
            else
            {
                RefreshList();
            }
        }

        public override void Enter()
        {
            base.Enter();
            RefreshList();
        }

        private void RefreshList()
        {
            // Nothing is requested while the scroll has no Data.
            if (_scroll.Data == null)
            {
                return;
            }

            // Resetting to -1 lets RequestRecords(0) pass its duplicate check even when the
            // previous request also started at 0.
            _sendDataIdx = -1;
            RequestRecords(0);
        }

        protected virtual void Start()
        {
            // The handler is combined with any existing onChangeLastIndex delegates rather than
            // replacing them.
            LobbyClubUnionGrantCreditRecodeScroll scroll = _scroll;
            scroll.onChangeLastIndex = (UnityAction<int>)Delegate.Combine(scroll.onChangeLastIndex,
                (UnityAction<int>)OnChangeLastIndex);
            // The club filter is optional; _filter is used without a check, so it must be
            // assigned.
            if (_clubFilter != null)
            {
                _clubFilter._button.onClick.AddListener(OnClickClubFilter);
            }

            _filter._button.onClick.AddListener(OnClickFilter);
        }

        public override void Init(int clubNo)
        {
            _clubNo = clubNo;
            // Starts the club filter with only the all-clubs entry, whose etc of 0 becomes
            // _targetClubNo; OnClickClubFilter treats this single entry as a sign that the club
            // list still has to be fetched.
            _filterInfoClub = new FilterInfo
            {
                title = Singleton2<LocalizationManager>.Instance.Translate("title_sort_filter"),
                data = new FilterInfo.Data[1]
            };
            _filterInfoClub.data[0] = new FilterInfo.Data
            {
                field = Singleton2<LocalizationManager>.Instance.Translate("label_club_filter_all_club"),
                etc = 0
            };
            if (_clubFilter != null)
            {
                FilterInfo.Data data = _filterInfoClub.data[0];
                _clubFilter.SetFilterData(data);
                _targetClubNo = (int)data.etc;
            }

            // These defaults equal what OnTradeFilterSelected produces for indices 0, 0, 0 (all
            // trades, order 2, today's range), so the popup's initial selection matches the
            // filters actually applied.
            _trade = TransferAction.all;
            _tradeOrder = 2;
            _startTime = TimeHelpers.ToUnixSeconds(DateTime.Today, false);
            _endTime = TimeHelpers.ToUnixSeconds(DateTime.Today.AddDays(1.0), false);
            _filter.SetFilterData(new FilterInfo.Data
            {
                field = GetPeriodFilterLabel(0) + "," + GetTradeFilterLabel(_trade) + "," + GetOrderFilterLabel(_tradeOrder)
            });
        }

        private string GetOrderFilterLabel(int orderIdx)
        {
            // Takes the _tradeOrder value rather than the popup index: 2 is labelled new, anything
            // else old.
            if (orderIdx == 2)
            {
                return Singleton2<LocalizationManager>.Instance.Translate("label_trade_filter_new");
            }

            return Singleton2<LocalizationManager>.Instance.Translate("label_trade_filter_old");
        }

        private void OnClubFilterSelected(int index)
        {
            _clubFilter.SetFilterData(_filterInfoClub.data[index]);
            _selectFilterIdxClub = index;
            // etc holds the club number, so selecting an entry changes the club sent with the next
            // request; index 0 gives 0 for all clubs.
            _targetClubNo = (int)_filterInfoClub.data[_selectFilterIdxClub].etc;
            RefreshList();
        }

        private void OnClubListAll(ClubPackets3.P_Club_Union_Club_List_All_RES res)
        {
            // Rebuilds the list with the all-clubs entry at index 0 and each club at i + 1, e.g.
            // three clubs give four entries, then opens the popup on the previous selection.
            _filterInfoClub = new FilterInfo
            {
                title = Singleton2<LocalizationManager>.Instance.Translate("title_sort_filter"),
                data = new FilterInfo.Data[res.datas.Count + 1]
            };
            _filterInfoClub.data[0] = new FilterInfo.Data
            {
                field = Singleton2<LocalizationManager>.Instance.Translate("label_club_filter_all_club"),
                etc = 0
            };
            for (int i = 0; i < res.datas.Count; i++)
            {
                _filterInfoClub.data[i + 1] = new FilterInfo.Data
                {
                    field = res.datas[i].club_name,
                    etc = res.datas[i].club_no
                };
            }

            Singleton2<PopupManager3>.Instance.ShowFilterPopup(_filterInfoClub, _selectFilterIdxClub, OnClubFilterSelected, ThemeMode.Dark);
        }

        private void RequestRecords(int startIdx)
        {
            // Skips a request whose start index matches the last one sent, so repeated scroll
            // events before a reply arrives do not send duplicates.
            if (_sendDataIdx != startIdx)
            {
                _sendDataIdx = startIdx;
                // The first page asks for one page of records and later pages for three, e.g. with
                // a page count of 10: 10 from index 0, then 30 from index 10.
                NetworkHub.Sender.GetClubUnionTradeRecord(_clubNo, _startTime, _endTime, _trade, _tradeOrder, _sendDataIdx,
                    (_sendDataIdx == 0) ? _scroll.GetPageCount() : (_scroll.GetPageCount() * 3), _targetClubNo);
            }
        }

        private void OnChangeLastIndex(int lastIndex)
        {
            // Requests more once the last visible index reaches the received count; e.g. with 10
            // received, lastIndex 9 does nothing and lastIndex 10 requests from 10.
            if (_recvDataIdx <= lastIndex)
            {
                RequestRecords(_recvDataIdx);
            }
        }

        private void OnClickClubFilter()
        {
            // More than the all-clubs entry means the club list is loaded; otherwise it is
            // requested and OnClubListAll opens the popup on arrival. A reply with no clubs leaves
            // one entry, so the next click requests it again.
            if (_filterInfoClub.data.Length > 1)
            {
                Singleton2<PopupManager3>.Instance.ShowFilterPopup(_filterInfoClub, _selectFilterIdxClub, OnClubFilterSelected, ThemeMode.Dark);
            }
            else
            {
                NetworkHub.Sender.GetClubUnionClubListAll(_clubNo);
            }
        }

        private string GetPeriodFilterLabel(int periodIdx)
        {
            // Indices match the period ranges in OnTradeFilterSelected; unknown values fall back
            // to today.
            switch (periodIdx)
            {
                default:
                    return Singleton2<LocalizationManager>.Instance.Translate("label_trade_filter_today");
                case 1:
                    return Singleton2<LocalizationManager>.Instance.Translate("label_trade_filter_yesterday");
                case 2:
                    return Singleton2<LocalizationManager>.Instance.Translate("label_trade_filter_past7");
                case 3:
                    return Singleton2<LocalizationManager>.Instance.Translate("label_trade_filter_past30");
            }
        }

        private void OnTradeRecord(ClubPackets3.P_Club_Union_Trade_Record_RES res)
        {
            // A page starting at 0 begins a new load, so the received count restarts instead of
            // adding to the old total.
            if (res.s_idx == 0)
            {
                _recvDataIdx = 0;
            }

            _recvDataIdx += res.datas.Count;
            List<LobbyClubUnionGrantCreditRecodeScroll.RecordData> list =
                new List<LobbyClubUnionGrantCreditRecodeScroll.RecordData>();
            foreach (ClubPackets.P_Union_Trade_Data data in res.datas)
            {
                // Each row carries the panel's club number and the reply's time_zone_minute along
                // with the trade data.
                list.Add(new LobbyClubUnionGrantCreditRecodeScroll.RecordData
                {
                    data = data,
                    clubNo = _clubNo,
                    timeZoneMinute = res.time_zone_minute
                });
            }

            _scroll.SetDisp(res.total_cnt, res.s_idx, list);
            // The record reply also carries a balance, so the balance text updates without a
            // separate balance request.
            if (_memberBalanceText != null)
            {
                UiTextHelpers.SetTextWithMaxWidth(_memberBalanceText,
                    NumberFormatting.FormatChipsForMode(false, res.club_no, res.club_balance), 0f);
            }
        }
    }
}
