/*
 * Shows the club's system inbox in a scroll list and fetches entries from the server as the list
 * is scrolled toward its end. Enter asks for the first page, and Start hooks the scroll's
 * last-index event. ResDataInfo routes each matching response into entries that carry the club
 * number and the detail callback stored by Init. _recvDataIdx holds how many entries the last
 * response had, and _sendDataIdx holds the start index last requested, which stops the same
 * request from going out twice in a row. Every response also clears the club's system inbox alert
 * and then signals an alert refresh.
 */
namespace RALVEREL
{
    using UnityEngine;
    using UnityEngine.UI;
    using DG.Tweening;

    using System;
    using System.Linq;
    using System.Collections.Generic;

    using Loxodon.Framework.Contexts;
    using UnityEngine.Events;

    public class InBoxSystemPanel_old : BaseView
    {
        [SerializeField] protected InBoxSystemScroll _scroll;
        /// <summary>
        /// Count of entries in the latest response; a visible last index at or past it means the
        /// end of the loaded data is on screen.
        /// </summary>
        protected int _recvDataIdx = 0;
        /// <summary>
        /// Start index of the last request sent; -1 means none, so a request for index 0 is never
        /// blocked by it.
        /// </summary>
        protected int _sendDataIdx = -1;
        UnityAction<int> _onShowDetail;

        /// <summary>
        /// With 20 entries received, a last index of 19 sends nothing, while 20 or more requests
        /// from index 20; repeated events at 20 are then dropped by Send_Rq_Inbox_System_List.
        /// </summary>
        private void OnChangeLastIndex(int lastIndex)
        {
            if(_recvDataIdx <= lastIndex)
            {
                //출력 데이터 갯수보다 스크롤 Bottom에 가까워 졌다면
                Send_Rq_Inbox_System_List(_recvDataIdx);
            }
        }
        protected virtual void RequestFirstPage()
        {
            if (_scroll.Data == null)
                return;

            // Reset so the request for index 0 passes the duplicate check even if 0 was the last
            // start index sent.
            _sendDataIdx = -1;
            Send_Rq_Inbox_System_List(0);
        }

        public override void ResDataInfo(tortenia.pk_encoder pkt)
        {
            // Packets of any other type fail the cast and are ignored.
            ProfileMessages.P_Inbox_System_List_RES res = pkt as ProfileMessages.P_Inbox_System_List_RES;
            if (res != null)
            {
                Recv_Inbox_List(res);
            }
        }

        private void Recv_Inbox_List(ProfileMessages.P_Inbox_System_List_RES list)
        {
            //받은 메시지 줄바꿈 및 UI 갱신
            _recvDataIdx = list.datas.Count;
            List<InBoxSystemScroll.InBoxEntry> tempData = new List<InBoxSystemScroll.InBoxEntry>();

            foreach (var data in list.datas)
            {
                tempData.Add(new InBoxSystemScroll.InBoxEntry
                {
                    data = data,
                    clubNo = _clubNo,
                    onShowDetail = _onShowDetail
                });
            }
            // The count and entry list come from this response only; the second argument is 0 here
            // and 1 in Recv_Inbox_List_More.
            _scroll.SetDisp(list.datas.Count, 0, tempData);

            //서버에 시스템 쪽지 알림 변경
            DataManager.Instance.Alert_SetInbox_Sys(_clubNo, false);
            // UI갱신
            EventRouter.Dispatch(SignalNames.UpdateAlert, BundleExtensions.SetClubNo(new HSVariant2(), _clubNo));
        }

        public void Init(int clubNo, UnityAction<int> onShowDetail)
        {
            base.Init(clubNo);
            _onShowDetail = onShowDetail;
        }

        public override void Enter()
        {
            RequestFirstPage();
        }
        private void Recv_Inbox_List_More(ProfileMessages.P_Inbox_System_List_RES list)
        {
            //받은 메시지 줄바꿈 및 UI 갱신
            _recvDataIdx = list.datas.Count;
            List<InBoxSystemScroll.InBoxEntry> tempData = new List<InBoxSystemScroll.InBoxEntry>();

            foreach (var data in list.datas)
            {
                tempData.Add(new InBoxSystemScroll.InBoxEntry
                {
                    data = data,
                    clubNo = _clubNo,
                    onShowDetail = _onShowDetail
                });
            }
            _scroll.SetDisp(list.datas.Count, 1, tempData);

            //서버에 시스템 쪽지 알림 변경
            DataManager.Instance.Alert_SetInbox_Sys(_clubNo, false);
            // UI갱신
            EventRouter.Dispatch(SignalNames.UpdateAlert, BundleExtensions.SetClubNo(new HSVariant2(), _clubNo));
        }
        private void Send_Rq_Inbox_System_List(int startIdx)
        {
            // Same start index as the last send: skipped, so repeated scroll events at the end of
            // the list do not resend.
            if (_sendDataIdx == startIdx)
                return;

            _sendDataIdx = startIdx;
            NetworkHub.Sender.GetInboxSystemList(LanguageCode.english);
        }
        private void CheckLoadMore(int lastIndex)
        {
            if (_recvDataIdx <= lastIndex
                )
            {
                Send_Rq_Inbox_System_List(_recvDataIdx);
            }
        }

        protected virtual void Start()
        {
            _scroll.onChangeLastIndex += OnChangeLastIndex;
        }

    }

}
