/*
 * Shows a paged list of union clubs in a scroll view and fetches more rows as the user scrolls.
 * ResDataInfo dispatches responses: list pages go to the scroll, suspend responses update matching
 * rows in place, and remove or restrict-game responses reload from index 0. When the scroll
 * reports a last index at or past the received count, the next block is requested from that count.
 */
using System.Collections.Generic;
using UnityEngine;

namespace RALVEREL {
    public class LobbyClubUnionClubListPanel : BaseView {
        [SerializeField] protected LobbyClubUnionClubListScroll _scroll;

        /// <summary>
        /// Number of rows received since the last page that started at index 0.
        /// </summary>
        protected int _recvDataIdx = 0;
        /// <summary>
        /// Start index of the last request; -1 means none, so a request from 0 is allowed.
        /// </summary>
        protected int _sendDataIdx = -1;

        protected virtual void Start() {
            _scroll.onChangeLastIndex += OnChangeLastIndex;
        }

        public override void Enter() {
            ResetClubList();
        }

        public override void ResDataInfo(tortenia.pk_encoder retObj) {

            var dataRes = retObj as ClubPackets3.P_Club_Union_Club_List_RES;

            if (dataRes != null) {

                ResListData(dataRes);
            }
            else {

                var suspendRes = retObj as ClubPackets3.P_Club_Union_Club_Suspend_RES;

                if (suspendRes != null) {

                    RefreshUserState(suspendRes);
                }
                else if( retObj is ClubPackets3.P_Club_Union_Remove_Club_RES ||
                    retObj is ClubPackets3.P_Club_Union_Club_RestrictGame_Set_RES     ) {

                    ResetClubList();
                }
                return;
            }
        }

        private void ResListData(ClubPackets3.P_Club_Union_Club_List_RES dataRes) {

            // A page at index 0 restarts the count; e.g. a first page of 10 rows then one of 30
            // leaves _recvDataIdx at 40.
            if (dataRes.s_idx == 0) {

                _recvDataIdx = 0;
            }
            _recvDataIdx += dataRes.datas.Count;

            var datas = new List<LobbyClubUnionClubListScroll.ClubEntry>();

            foreach (var item in dataRes.datas) {

                // Every row carries the panel's _clubNo and the response's is_master_club flag.
                datas.Add(new LobbyClubUnionClubListScroll.ClubEntry { data = item, clubNo = _clubNo, isMaster = dataRes.is_master_club });
            }
            _scroll.SetDisp(dataRes.total_cnt, dataRes.s_idx, datas);
        }

        private void RefreshUserState(ClubPackets3.P_Club_Union_Club_Suspend_RES dataRes) {

            foreach(var item in _scroll.Data) {

                if(item.data.data.club_no == dataRes.target_club_no) {

                    // Rows are changed in place and then the scroll is refreshed to show the new
                    // state.
                    item.data.data.suspend_yn = dataRes.suspend_yn;
                }
            }
            _scroll.Refresh(false, false);
        }

        protected virtual void ResetClubList() {
            // Nothing is requested while the scroll has no Data yet.
            if (_scroll.Data == null) { return; }
            // Clearing the last start index lets OnRequest(0) through even if the previous request
            // also started at 0.
            _sendDataIdx = -1;
            OnRequest(0);
        }

        private void OnChangeLastIndex(int lastIndex) {

            // 이전에 받은 리스트중에 현재 출력중인 인덱스 보다 작은 인덱스의 데이터 요청이 들어오면 주변 데이터도 미리 요청한다
            if (_recvDataIdx <= lastIndex) {

                OnRequest(_recvDataIdx);
            }
        }

        private void OnRequest(int fromPage) {

            // Skips a repeat request for the same start index.
            if (_sendDataIdx == fromPage) { return; }
            _sendDataIdx = fromPage;
            // The first page asks for one page count of rows, later ones for three times that,
            // e.g. 10 then 30 when GetPageCount returns 10.
            NetworkHub.Sender.GetClubUnionClubList(_clubNo, fromPage, _sendDataIdx == 0 ? _scroll.GetPageCount() : _scroll.GetPageCount() * 3);
        }
    }
}
