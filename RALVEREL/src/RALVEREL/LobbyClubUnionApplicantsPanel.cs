/*
 * Loads club union applicants page by page from the server into a scroll list. Entering the panel
 * requests from index 0. Network responses arrive through ResDataInfo, which hands applicant pages
 * to the scroll. When the scroll reports a last index at or beyond what has been received, the
 * next page is requested from that count. An approve response reloads the list from the start.
 */
using System.Collections.Generic;
using UnityEngine;

namespace RALVEREL
{
    /// <summary>
    /// 연합 클럽 신청자 리스트
    /// </summary>
    public class LobbyClubUnionApplicantsPanel : BaseView
    {
        /********************
         * UnityMember
         *******************/
        [SerializeField] protected LobbyClubUnionApplicantsScroll _scroll;
        
        /********************
         * Member
         *******************/
        protected int _recvDataIdx = 0;                 // 데이터를 받은 마지막 인덱스 : 가지고 있는 데이터 인덱스
        /// <summary>
        /// Start index of the latest request; -1 means nothing pending, so a request for 0 is never
        /// blocked.
        /// </summary>
        protected int _sendDataIdx = -1;                // 요청한 마지막 인덱스

        protected virtual void Start()
        {
            _scroll.onChangeLastIndex += OnChangeLastIndex;
        }

        public override void Init(int clubNo)
        {
            base.Init(clubNo);
        }

        public override void Enter()
        {
            ReloadFromStart();
        }

        protected virtual void SubscribeScrollEvents()
        {
            _scroll.onChangeLastIndex += OnChangeLastIndex;
        }

        /// <summary>
        /// Clearing _sendDataIdx first lets SendRequest(0) pass its duplicate check even if 0 was
        /// the last start sent.
        /// </summary>
        protected virtual void ReloadFromStart()
        {
            if(_scroll.Data == null)
                return;
            
            _sendDataIdx = -1;
            SendRequest(0);
        }

        protected virtual void RefreshWhenScrollReady()
        {
            if (_scroll.GetDataHelper() == null)
                return;
            
            _sendDataIdx = -1;
            SendRequestForTest(1);
        }

        protected virtual void RefreshWhenScrollLoaded()
        {
            if(_scroll.GetDataHelper() == null)
                return;
            
            _sendDataIdx = -1;
            SendRequestForTest(1);
        }

        #region Send Methods

        /// <summary>
        /// Ignores a repeat of the last start index so scroll events don't resend the same page.
        /// The first page asks for one page count and later ones for three, e.g. page count 10
        /// gives 10 then 30.
        /// </summary>
        void SendRequest(int start)
        {
            if (_sendDataIdx == start)
                return;
            
            _sendDataIdx = start;
            NetworkHub.Sender.GetClubUnionApplicants(_clubNo, start, _sendDataIdx == 0 ? _scroll.GetPageCount() : _scroll.GetPageCount() * 3);
        }
        
        void SendRequestForTest(int start)
        {
            if (_sendDataIdx == start)
                return;
            
            _sendDataIdx = start;
            NetworkHub.Sender.GetClubUnionApplicants(_clubNo, start, _sendDataIdx == 0 ? _scroll.GetPageCount() : _scroll.GetPageCount() * 0);
        }
        
        #endregion

        #region ResData Methods

        /// <summary>
        /// A start index of 0 resets the received count, so a reload doesn't add onto old totals;
        /// e.g. 10 items at s_idx 0, then 30 at s_idx 10, gives 40.
        /// </summary>
        void RecvFirstData(ClubPackets3.P_Club_Union_Applicant_RES res)
        {
            if (res.s_idx == 0)
            {
                _recvDataIdx = 0;
            }

            _recvDataIdx += res.datas.Count;

            var list = new List<LobbyClubUnionApplicantsScroll.ApplicantData>();
            // Each applicant is wrapped with this panel's club number before being shown.
            foreach (var item in res.datas)
            {
                list.Add(new LobbyClubUnionApplicantsScroll.ApplicantData()
                {
                    data = item,
                    clubNo = _clubNo
                });
            }
            
            _scroll.SetDisp(res.total_cnt, res.s_idx, list);
        }

        public override void ResDataInfo(tortenia.pk_encoder data)
        {
            if (data is ClubPackets3.P_Club_Union_Applicant_RES clubUnionApplicantRes)
            {
                RecvFirstData(clubUnionApplicantRes);
            }
            else if (data is ClubPackets3.P_Club_Union_Applicant_Approve_RES)
            {
                ReloadFromStart();
            }
        }

        #endregion

        #region ScrollView Methods

        /// <summary>
        /// With 10 received, idx 9 returns early, while idx 10 requests from index 10.
        /// </summary>
        void OnChangeLastIndex(int idx)
        {
            if (_recvDataIdx > idx)
                return;

            SendRequest(_recvDataIdx);
        }

        #endregion
    }
}
