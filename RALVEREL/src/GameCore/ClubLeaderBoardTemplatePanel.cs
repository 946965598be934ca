/*
 * Pages a club's leaderboard templates from the server into a scroll list. Entering the view, or
 * an edit response, resets the paging state and asks for the first page. Each list response is
 * appended to the scroll at the running received count. When the scroll reports that its last
 * visible index has reached that count, the next page is requested. A delete response removes the
 * matching row. The received count, the highest tmp_no seen and the last requested start index are
 * shared paging state, and every reload path resets all three before sending.
 */
using System.Collections.Generic;

using tortenia;

using UnityEngine;

namespace RALVEREL
{
    public class ClubLeaderBoardTemplatePanel : BaseView
    {
        [SerializeField]
        protected ClubLeaderBoardTemplateScroll _scroll;

        /// <summary>
        /// Number of entries received so far; it is both the scroll position where the next page is
        /// placed and the start index of the next request.
        /// </summary>
        private int _recvDataIdx = 0;
        /// <summary>
        /// Highest tmp_no seen so far, sent with each request so the server can continue after it.
        /// </summary>
        private int _lastTMPNo = 0;

        public override void Enter()
        {
            base.Enter();

            // 데이터 요청
            ResetAndRequest();
        }

        /// <summary>
        /// Start index of the last request sent, or -1 when nothing has been sent since the last
        /// reset.
        /// </summary>
        private int _sendDataIdx = -1;

        private void OnListDisplay(ClubPackets3.P_Club_TLB_Template_List_RES res)
        {
            // Example: with 20 rows already held and 10 arriving, the new rows go in at index 20
            // and the count becomes 30.
            int prevIndex = _recvDataIdx;
            _recvDataIdx += res.datas.Count;

            List<ClubLeaderBoardTemplateScroll.ClubEntry> items = new List<ClubLeaderBoardTemplateScroll.ClubEntry>();
            foreach (var item in res.datas)
            {
                items.Add(new ClubLeaderBoardTemplateScroll.ClubEntry()
                {
                    data = item,
                    clubNo = _clubNo,
                });

                if (_lastTMPNo < item.tmp_no)
                    _lastTMPNo = item.tmp_no;
            }

            _scroll.SetDisp(res.total_cnt, prevIndex, items);
        }

        protected virtual void ResetAndRequest()
        {
            if (_scroll.Data == null)
                return;

            _sendDataIdx = -1;
            _lastTMPNo = 0;
            _recvDataIdx = 0;
            SendReqDataInfo(0);
        }

        protected virtual void ReloadFromFirstPage()
        {
            if (_scroll.Data == null)
                return;

            _sendDataIdx = -1;
            // As in ResetAndRequest, these start at 0.
            _lastTMPNo = 0;
            _recvDataIdx = 0;
            SendReqDataInfo(0);
        }

        public override void ResDataInfo(pk_encoder data)
        {
            if (data is ClubPackets3.P_Club_TLB_Template_List_RES list)
            {
                OnListDisplay(list);
            }
            else if (data is ClubPackets3.P_Club_TLB_Template_Del_RES del)
            {
                OnTemplateDelete(del);
            }
            else if (data is ClubPackets3.P_Club_TLB_Template_Edit_RES save)
            {
                // After an edit, the whole list is fetched again from the first page.
                ResetAndRequest();
            }
        }

        public override void Init(int clubNo)
        {
            base.Init(clubNo);

            _clubNo = clubNo;
        }

        protected virtual void Start()
        {
            // The scroll raises this as the user scrolls, which drives loading of further pages.
            _scroll.onChangeLastIndex += ReqTemplateInfo;
        }

        private void OnTemplateDelete(ClubPackets3.P_Club_TLB_Template_Del_RES deleteRes)
        {
            Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_template_delete_complate"), MessageBoxKind.Confirm, -1L);

            // The match is by template number; rows whose data is null are skipped.
            int index = GeneralExtensions.FindIndex<ClubLeaderBoardTemplateScroll.ClubItem>(_scroll.Data.List, x => x.data != null && x.data.data.tmp_no == deleteRes.tmp_no);
            if (index >= 0)
            {
                _scroll.Data.RemoveOne(index, false);
            }

            if (_scroll.Data.Count == 0)
            {
                // An emptied list is redrawn with a total of zero.
                _scroll.SetDisp(0, 0, null);
            }
        }

        private void ReqTemplateInfo(int lastIndex)
        {
            // Example: with 30 rows received, lastIndex 29 sends nothing, while lastIndex 30
            // requests from index 30.
            if (_recvDataIdx <= lastIndex)
            {
                SendReqDataInfo(_recvDataIdx);
            }
        }

        protected virtual void ReloadFromFirstPageIfLoaded()
        {
            if (_scroll.GetDataHelperInternal() == null)
                return;

            _sendDataIdx = -1;
            _lastTMPNo = 0;
            _recvDataIdx = 0;
            SendReqDataInfo(0);
        }

        protected virtual void ReloadFromStartIfLoaded()
        {
            if (_scroll.GetDataHelperCopy() == null)
                return;

            _sendDataIdx = -1;
            _lastTMPNo = 0;
            _recvDataIdx = 0;
            SendReqDataInfo(0);
        }

        private void SendReqDataInfo(int startIndex)
        {
            // Repeated scroll callbacks at the same position send only one request per start
            // index, which is why each reset sets the field back to -1 first.
            if (_sendDataIdx == startIndex)
                return;

            _sendDataIdx = startIndex;
            // The first page asks for one page of rows and later pages for three; with a page
            // count of 10 that is 10, then 30 each time.
            NetworkHub.Sender.GetClubTlbTemplateList(_clubNo, _lastTMPNo, _sendDataIdx == 0 ? _scroll.GetPageCount() : _scroll.GetPageCount() * 3);
        }
    }
}
