/*
 * Loads a club's inbox list into a scroll view in pages of 50. Enter sends the first request from
 * index 0. Each list response passes through ResDataInfo to OnRes, which adds the items to the
 * scroll, advances the received count and clears the club's inbox alert. When the scroll reports a
 * last index at or past that count, the next page is requested from there. _sendDataIdx keeps the
 * same start index from being sent twice in a row.
 */
using System.Collections.Generic;
using RALVEREL;
using tortenia;
using UnityEngine;

namespace RALVEREL
{
    public class InBoxClubPanel_old : BaseView
    {
        [SerializeField] protected InBoxClubScroll _scroll;

        protected virtual void SubscribeLastIndexChanged()
        {
            _scroll.onChangeLastIndex += OnChangeLastIndex;
        }

        public override void Enter()
        {
            base.Enter();
            RequestInitialData();
        }

        public override void ResDataInfo(pk_encoder recv_pkt)
        {
            switch (recv_pkt)
            {
                case ProfileMessages.P_Inbox_Club_List_RES p_Inbox_Club_List_RES:
                    OnRes(p_Inbox_Club_List_RES);
                    break;
            }
        }

        protected virtual void RequestInitialData()
        {
            if (_scroll.Data == null)
                return;

            // Reset to -1 so that the request from index 0 is not dropped as a repeat.
            _sendDataIdx = -1;
            SendData(0);
        }

        protected int _recvDataIdx;

        protected int _sendDataIdx = -1;

        void OnRes(ProfileMessages.P_Inbox_Club_List_RES data)
        {
            if (data.s_idx == 0)
            {
                _recvDataIdx = 0;
            }

            _recvDataIdx += data.datas.Count;

            var list = new List<InBoxClubScroll.ClubItemModel>();
            foreach (var info in data.datas)
            {
                list.Add(new InBoxClubScroll.ClubItemModel { data = info, clubNo = _clubNo });
            }

            _scroll.SetDisp(data.total_cnt, data.s_idx, list);
            FSMonoSingleton<DataManager>.Instance.Alert_SetInbox_Club(_clubNo, false);
            EventRouter.Dispatch(SignalNames.UpdateAlert, BundleExtensions.SetClubNo(new HSVariant2(), _clubNo));
        }

        protected virtual void Start()
        {
            _scroll.onChangeLastIndex += OnChangeLastIndex;
        }

        /// <summary>
        /// For example, after one page _recvDataIdx is 50. A lastIdx of 50 sends a request from 50,
        /// and a later lastIdx of 51 is ignored because 50 was already sent.
        /// </summary>
        void OnChangeLastIndex(int lastIdx)
        {
            if (_recvDataIdx <= lastIdx)
            {
                SendData(_recvDataIdx);
            }
        }

        private void SendData(int s_idx)
        {
            if (_sendDataIdx == s_idx)
                return;

            _sendDataIdx = s_idx;
            NetworkHub.Sender.GetInboxClubList(_clubNo, _sendDataIdx, 50);
        }

        protected virtual void ReloadInbox()
        {
            if (_scroll.Data == null)
                return;

            _sendDataIdx = -1;
            SendData(0);
        }
    }
}
