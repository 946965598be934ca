/*
 * Shows a paged, filterable list of a union's clubs with their credit, lets the user tick clubs,
 * and opens send-out or claim-back popups for the ticked set. Enter clears the rows, selection and
 * labels, then requests the first page. Scrolling to the end of the received rows requests the
 * next page. Each credit-main response updates both credit labels, restarts or extends the rows,
 * and re-applies ticks from _selectClubList, which survives paging and filter changes. Start binds
 * the scroll, button and filter events.
 */
using System.Collections.Generic;
using System.Linq;
using tortenia;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace RALVEREL
{
    public class LobbyClubUnionGrantCreditTradePanel : BaseView
    {
        [SerializeField]
        protected LobbyClubUnionGrantCreditTradeScroll _scroll;
        /// <summary>
        /// Start index of the last page request sent, or -1 after a reset so that a request from
        /// index 0 is not treated as a duplicate.
        /// </summary>
        private int _sendDataIdx = -1;
        /// <summary>
        /// Rows received so far, which is also the start index of the next page request.
        /// </summary>
        private int _recvDataIdx;
        [SerializeField]
        private Text _unionMemberCreditText; // 연맹원 보유 크레딧
        [SerializeField]
        private Text _unionTotalCreditText;  // 연맹 총 크레딧
        [SerializeField]
        private Text _selectCountText;       // 선택 클럽 수

        [SerializeField]
        private Button _sendOutBtn;
        [SerializeField]
        private Button _claimBackBtn;
        [SerializeField]
        private UIFilter _filter;

        /// <summary>
        /// Club numbers the user has ticked; OnSelectClub keeps each number at most once.
        /// </summary>
        private readonly List<int> _selectClubList = new List<int>();
        private FilterInfo _filterInfo;
        private int _selectFilterIdx;
        /// <summary>
        /// Sort order sent with every page request; it comes from the chosen filter entry and is 0
        /// after Init.
        /// </summary>
        private byte _filterOrder;

        public override void Enter()
        {
            base.Enter();
            _scroll.Data.RemoveItems(0, _scroll.Data.Count);
            _selectClubList.Clear();
            _selectCountText.text = string.Empty;
            _unionMemberCreditText.text = string.Empty;
            _unionTotalCreditText.text = string.Empty;

            SetData();
        }

        /// <summary>
        /// Takes the club whose union is listed, loads the trade-credit filter entries and shows
        /// the first one with order 0.
        /// </summary>
        public override void Init(int clubNo)
        {
            _clubNo = clubNo;
            _filterInfo = FilterBuilder.GetFilterInfo(DataCategory.TradeCredit);
            _filterOrder = 0;
            _filter.SetFilterData(_filterInfo.data[0]);
        }

        #region Event
        protected virtual void BindEvents()
        {
            _scroll.onChangeLastIndex += OnChangeLastIndex;
            _sendOutBtn.onClick.AddListener(OnClickSendOut);
            _claimBackBtn.onClick.AddListener(OnClickClaimBack);
            _filter._button.onClick.AddListener(OnClickFilter);
        }
        #endregion


        #region Click Event
        private void OnClickSendOut()
        {
            if(_selectClubList.Count == 0) return;
            // The popup gets a new duplicate-free list, not _selectClubList itself.
            Singleton2<PopupManager3>.Instance.ShowUnionGrantSendOut(_clubNo, _selectClubList.ToList().Distinct().ToList());
        }

        private void OnClickClaimBack()
        {
            if(_selectClubList.Count == 0) return;
            Singleton2<PopupManager3>.Instance.OpenUnionGrantClaimBack(_clubNo, _selectClubList.ToList().Distinct().ToList());
        }

        private void OnClickFilter()
        {
            Singleton2<PopupManager3>.Instance.ShowFilterPopup(_filterInfo, _selectFilterIdx, OnFilterChange, ThemeMode.Dark);

        }
        #endregion

        #region Swipe Event & Recieve
        private void OnChangeLastIndex(int idx)
        {
            // Requests more only once the scroll reaches an index not yet received; with 10 rows
            // received, reaching index 10 asks for rows from 10.
            if(_recvDataIdx <= idx)
                sendGetUnionMemberCreditPacket(_recvDataIdx);
        }

        private void sendGetUnionMemberCreditPacket(int start)
        {
            // Drops a second request for the same start while _sendDataIdx still holds it.
            if(_sendDataIdx == start)
                return;

            _sendDataIdx = start;
            // The first page asks for one page of rows and later pages ask for three; with a page
            // count of 10, start 0 requests 10 rows and start 10 requests 30.
            NetworkHub.Sender.GetClubUnionCreditMain(_clubNo, _filterOrder, _sendDataIdx, _sendDataIdx == 0 ? _scroll.GetPageCount() : _scroll.GetPageCount() * 3);
        }
        #endregion
        public override void ResDataInfo(pk_encoder datas)
        {
            if (datas is ClubPackets3.P_Club_Union_Credit_Main_RES)
            {
                OnResClubUnionCreditMain(datas as ClubPackets3.P_Club_Union_Credit_Main_RES);
            }
        }

        private void OnResClubUnionCreditMain(ClubPackets3.P_Club_Union_Credit_Main_RES datas)
        {
            _unionMemberCreditText.text = NumberFormatting.FormatClubChip(datas.club_no, datas.total_club_balance, ScalingMode.Auto);
            // With union-club permission, the total shows a localized unlimited label instead of a
            // number.
            _unionTotalCreditText.text = Singleton2<ClubLobbyManager>.Instance.HasUnionClubPermission(_clubNo) ? Singleton2<LocalizationManager>.Instance.Translate("label_club_chip_unlimited") : NumberFormatting.FormatClubChip(datas.club_no, datas.club_balance, ScalingMode.Auto);

            // idx가 0이면 초기화
            if (datas.s_idx == 0) _recvDataIdx = 0;
            // Advances the next start index by this page's row count, e.g. 10 after a first page
            // of 10, then 40 after a page of 30.
            _recvDataIdx += datas.datas.Count;
            var list = new List<LobbyClubUnionGrantCreditTradeScroll.ClubMemberEntry>();
            foreach (var packetData in datas.datas)
            {
                // Each row starts ticked if its club is already in _selectClubList, so ticks
                // survive paging and re-requests.
                list.Add(new LobbyClubUnionGrantCreditTradeScroll.ClubMemberEntry()
                 {
                     data = packetData,
                     clubNo = _clubNo,
                     isSelect = _selectClubList.Contains(packetData.club_no),
                     onChangeSelect = OnSelectClub
                 });
            }
            _scroll.SetDisp(datas.total_cnt, datas.s_idx, list);
            // Refreshes the count label and button state against the new row count without ticking
            // anything.
            OnSelectClub(-1, false);
        }

        private void OnSelectClub(int clubNo, bool isSelect)
        {
            if(isSelect)
            {
                if(!_selectClubList.Contains(clubNo))
                    _selectClubList.Add(clubNo);
            }
            else
            {
                if(_selectClubList.Contains(clubNo))
                    _selectClubList.Remove(clubNo);
            }

            var selectCount = _selectClubList.Count;
            // Shows the ticked clubs over the rows currently loaded in the scroll, not over
            // total_cnt.
            _selectCountText.text = string.Format("<size=36><color=#10cb78><b>{0}</b></color></size> / {1}", selectCount, _scroll.Data.Count);

            // Both actions need at least one ticked club; the click handlers check the same rule.
            _claimBackBtn.interactable = (0 < selectCount);
            _sendOutBtn.interactable = (0 < selectCount);
        }
        #region Filter Event
        /// <summary>
        /// Switching filter keeps the ticks and restarts paging from index 0 with the new order.
        /// </summary>
        private void OnFilterChange(int select)
        {
            _filter.SetFilterData(_filterInfo.data[select]);
            _selectFilterIdx = select;
            _filterOrder = _filterInfo.data[_selectFilterIdx].order;
            SetData();
        }
        #endregion

        #region Logic
        private void SetData()
        {
            // No request is sent while the scroll has no data list.
            if( _scroll.Data == null)
            {
                return;
            }

            // Clears the guard so a request from 0 goes out even when the last request also
            // started at 0.
            _sendDataIdx = -1;
            sendGetUnionMemberCreditPacket(0);
        }

        protected virtual void Start() => BindEvents();
        #endregion
    }
}
