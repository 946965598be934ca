/*
 * Drives a paged hand-history list. Each public entry point stores the game category and list key,
 * then resets and requests rows from index 0. Replies are wrapped as scroll entries, and the
 * number of rows received is tracked. When the scroll reports that its last index has reached that
 * count, the next chunk is requested from there. _sendDataIdx holds the last requested start index
 * so that the same index is not sent twice.
 */
using System.Collections.Generic;
using tortenia;
using UnityEngine;

namespace RALVEREL
{
    public class LobbyProfileHandHistoryPanel : BaseView
    {
        /// <summary>
        /// -1 means nothing is pending, so a request from index 0 is never skipped as a repeat.
        /// </summary>
        protected int _sendDataIdx = -1;
        protected int _recvDataIdx = 0;
        [SerializeField] protected LobbyProfileHandHistoryScroll _scroll;

        GameCategory2 _gameType;

        int _handHistoryListKey = 0;

        public void Show(GameCategory2 gameType, int ManagerKey)
        {
            _gameType = gameType;
            _handHistoryListKey = ManagerKey;

            ResetForNewGame();
        }

        public void Resetting(GameCategory2 gameType, int ManagerKey)
        {
            _gameType = gameType;
            _handHistoryListKey = ManagerKey;

            ResetForNewGame();
        }

        public void LoadForGame(GameCategory2 gameType, int ManagerKey)
        {
            _gameType = gameType;
            _handHistoryListKey = ManagerKey;

            ResetStateAndLoad();
        }

        public void ReloadGameEntries(GameCategory2 gameType, int ManagerKey)
        {
            _gameType = gameType;
            _handHistoryListKey = ManagerKey;

            ResetStateAndLoad();
        }

        /// <summary>
        /// A reply starting at index 0 restarts the count, and later replies add to it. For
        /// example, a first reply of 20 rows gives 20, then a reply at s_idx 20 with 60 rows gives
        /// 80.
        /// </summary>
        void ResList(ProfileMessages.P_Hnd_Hst_Main_RES res)
        {
            if (res.s_idx == 0)
            {
                _recvDataIdx = 0;
            }
            _recvDataIdx += res.datas.Count;

            List<LobbyProfileHandHistoryScroll.HandHistoryEntry> datas = new List<LobbyProfileHandHistoryScroll.HandHistoryEntry>();
            foreach (ClubPackets.P_Hnd_Hst_Game item in res.datas)
            {
                datas.Add(new LobbyProfileHandHistoryScroll.HandHistoryEntry() { game = item, clubNo = _clubNo , timeZoneMinute = res.time_zone_minute});
            }

            _scroll.SetDisp(res.total_cnt, res.s_idx, datas);
        }

        /// <summary>
        /// Packets of any other type are ignored.
        /// </summary>
        public override void ResDataInfo(pk_encoder packet)
        {
            ProfileMessages.P_Hnd_Hst_Main_RES res = packet as ProfileMessages.P_Hnd_Hst_Main_RES;
            if (res != null)
            {

                ResList(res);
            }
        }
        /// <summary>
        /// With 20 rows received, a last index of 19 does nothing, and a last index of 20 requests
        /// rows starting at 20.
        /// </summary>
        void changeScrollLastIndex(int lastIndex)
        {
            if (_recvDataIdx <= lastIndex)
            {
                GetHandHistory(_recvDataIdx);
            }
        }


        /// <summary>
        /// Stops without a request when the scroll has no data. Clearing _sendDataIdx first
        /// matters: the previous request may also have started at 0, and GetHandHistory would
        /// otherwise skip it.
        /// </summary>
        protected virtual void ResetForNewGame()
        {
            if (_scroll.Data == null) { return; }
            if (_scroll.IsInitialized) { }


            _sendDataIdx = -1;
            GetHandHistory(0);
        }

        protected virtual void ResetAndRequestFirstPage()
        {
            if (_scroll.Data == null) { return; }
            if (_scroll.IsInitialized) { }


            _sendDataIdx = -1;
            GetHandHistory(0);
        }

        protected virtual void ResetStateAndLoad()
        {
            if (_scroll.Data == null) { return; }
            if (_scroll.IsInitialized) { }


            _sendDataIdx = -1;
            GetHandHistory(0);
        }

        /// <summary>
        /// Each Subscribe method adds a handler on top of the one Start adds. Handlers reacting to
        /// the same index still send only one request, because both fetch methods share
        /// _sendDataIdx and skip a repeated index.
        /// </summary>
        protected virtual void SubscribeLastIndexToSend()
        {
            LobbyProfileHandHistoryScroll lobbyListScroll = _scroll;
            lobbyListScroll.onChangeLastIndex += changeScrollLastIndex2;
        }


        protected virtual void SubscribeLastIndexToRefresh()
        {
            LobbyProfileHandHistoryScroll lobbyListScroll = _scroll;
            lobbyListScroll.onChangeLastIndex += refreshScrollLastIndex;
        }

        protected virtual void SubscribeLastIndexToSendNext()
        {
            LobbyProfileHandHistoryScroll lobbyListScroll = _scroll;
            lobbyListScroll.onChangeLastIndex += changeScrollLastIndex;
        }

        protected virtual void Start()
        {
            LobbyProfileHandHistoryScroll lobbyListScroll = _scroll;
            lobbyListScroll.onChangeLastIndex += changeScrollLastIndex;

        }

        void refreshScrollLastIndex(int lastIndex)
        {
            if (_recvDataIdx <= lastIndex)
            {
                GetHandHistory(_recvDataIdx);
            }
        }

        /// <summary>
        /// _sendDataIdx is set before the call, so the ternary really tests whether idx is 0. The
        /// first page asks for one page count of rows, and later chunks ask for three. For example,
        /// with a page count of 10 it asks for 10 rows from 0, then 30 rows from 10.
        /// </summary>
        private void GetHandHistory(int idx)
        {
            if (_sendDataIdx == idx)
            {
                return;
            }

            _sendDataIdx = idx;

            NetworkHub.Sender.GetHndHstMain(_clubNo, _gameType, idx, _sendDataIdx == 0 ? _scroll.GetPageCount() : _scroll.GetPageCount() * 3, _handHistoryListKey);
        }



        public void ReloadFirstPageForGame(GameCategory2 gameType, int ManagerKey)
        {
            _gameType = gameType;
            _handHistoryListKey = ManagerKey;

            ResetAndRequestFirstPage();
        }

        public void ResetAndLoadGame(GameCategory2 gameType, int ManagerKey)
        {
            _gameType = gameType;
            _handHistoryListKey = ManagerKey;

            ResetAndRequestFirstPage();
        }

        /// <summary>
        /// Same as GetHandHistory, except that later chunks ask for six page counts, for example 60
        /// rows with a page count of 10.
        /// </summary>
        private void GetHandHistoryNext(int idx)
        {
            if (_sendDataIdx == idx)
            {
                return;
            }

            _sendDataIdx = idx;

            NetworkHub.Sender.GetHndHstMain(_clubNo, _gameType, idx, _sendDataIdx == 0 ?_scroll.GetPageCount() : _scroll.GetPageCount() * 6,_handHistoryListKey);
        }

        void changeScrollLastIndex2(int lastIndex)
        {
            if (_recvDataIdx <= lastIndex)
            {
                GetHandHistoryNext(_recvDataIdx);
            }
        }
    }
}
