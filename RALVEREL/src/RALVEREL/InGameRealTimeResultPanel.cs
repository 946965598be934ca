/*
 * Shows real-time results for one game in two scrollable lists: hand results, and spectators
 * grouped into pages of four. Init stores the game and table context, and Enter sends a result
 * request keyed by _gcKey. Replies come back through ResDataInfo, which routes each one by its
 * packet type. _selectCardIdx is the spectator page in focus. The arrow buttons, the scroll
 * reaching either end, and the end of a snap all update it, and each then calls UpdateButtons so
 * the buttons' enabled state follows it.
 */
using Com.TheFallenGames.OSA.Core;
using tortenia;
using Loxodon.Framework.Commands;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using static ClubPackets2;

namespace RALVEREL
{
    public class InGameRealTimeResultPanel : BaseView
    {
        [SerializeField]
        protected InGameRealTimeResultScroll _scroll;
        [SerializeField]
        protected InGameRealTimeResultObserverScroll _scrollSpc;

        [SerializeField]
        private Button _leftButton;
        [SerializeField]
        private Button _rightButton;

        [SerializeField]
        protected Snapper8 _snap;

        /// <summary>
        /// This key is sent with every result request and copied into each hand-result row.
        /// </summary>
        private long _gcKey;

        private TableTypeId _siNo;
        private bool _isTour;
        private int _gsNo;
        private int _tableNo;

        /// <summary>
        /// The current spectator page, kept between 0 and _scrollSpc.Data.Count - 1.
        /// </summary>
        private int _selectCardIdx = 0;

        private void Start()
        {            
            // With no pages yet, Count - 1 is -1, so both buttons start disabled.
            UpdateButtons();

            _scrollSpc.ScrollPositionChanged += NormalScroller_ScrollPositionChanged;
            _snap.SnappingEndedOrCancelled += OnObserverSnapEnded;

            _leftButton.onClick.AddListener(LeftButtonClick);
            _rightButton.onClick.AddListener(RightButtonClick);
        }

        private void NormalScroller_ScrollPositionChanged(double value)
        {
            // Only the two ends of the normalized position change the index here; positions in
            // between are handled by OnObserverSnapEnded.
            if (value <= 0)
            {
                _selectCardIdx = 0;
                UpdateButtons();
                return;
            }
            else if (value >= 1)
            {
                _selectCardIdx = _scrollSpc.Data.Count - 1;
                UpdateButtons();
                return;
            }
        }

        public override void Enter()
        {
            base.Enter();

            // 화면 갱신
            RefreshResults();
        }

        protected virtual void RefreshResults()
        {
            // No request is sent while the hand list has no data collection.
            if (_scroll.Data == null)
                return;

            OnReqResultData(0);
        }

        public override void ResDataInfo(pk_encoder pBase)
        {
            // Any other packet type is ignored.
            if ((pBase as P_Realtime_Result_Hnd_INFO) is P_Realtime_Result_Hnd_INFO ggHnd)
            {
                ResHndData(ggHnd);
            }
            else if((pBase as P_Realtime_Result_Spc_INFO) is P_Realtime_Result_Spc_INFO ggSpc)
            {
                ResSpcData(ggSpc);
            }
        }

        private void ResHndData(P_Realtime_Result_Hnd_INFO ggRecv)
        {
            // 리스트 채우는 과정이 처음 등록이나 갱신이나 같음.

            List<InGameRealTimeResultScroll.RealTimeResultData> ltData = new List<InGameRealTimeResultScroll.RealTimeResultData>();
            foreach (var data in ggRecv.data_list)
            {
                // Every row carries the panel's stored context next to the received entry.
                ltData.Add(new InGameRealTimeResultScroll.RealTimeResultData { ClubNo = _clubNo, GcKey = _gcKey, SiNo = _siNo, IsTour = _isTour, Data = data, GsNo = _gsNo, TableNo = _tableNo });
            }

            _scroll.SetDisp(ggRecv.data_list.Count, 0, ltData);
        }

        private void ResSpcData(P_Realtime_Result_Spc_INFO ggRecv)
        {
            // Visible Count 4장
            List<InGameRealTimeResultObserverScroll.SpectatorGroup> ltData = new List<InGameRealTimeResultObserverScroll.SpectatorGroup>();
            // Ceiling division by the page size of four: 9 users give 2 + 1 = 3 pages, and 8 users
            // give exactly 2.
            int count = ggRecv.users.Count / 4 + (ggRecv.users.Count % 4 != 0 ? 1 : 0);

            for (int i = 0; i < count; i++)
            {
                InGameRealTimeResultObserverScroll.SpectatorGroup styCardData = new InGameRealTimeResultObserverScroll.SpectatorGroup();

                for (int j = 0; j < 4; j++)
                {
                    int nIndex = (i * 4) + j;

                    // This guard handles a partial last page: with 9 users, the third page holds
                    // only index 8.
                    if (ggRecv.users.Count > nIndex)
                    {
                        styCardData.data.Add(ggRecv.users[nIndex]);
                    }
                }

                ltData.Add(styCardData);
            }

            _scrollSpc.SetDisp(count, 0, ltData);

            // New spectator data always moves the selection back to the first page.
            _selectCardIdx = 0;
            UpdateButtons();
        }

        private void RightButtonClick()
        {
            // The index stops at the last page rather than wrapping around.
            if (_selectCardIdx == _scrollSpc.Data.Count - 1)
            {
                return;
            }

            _selectCardIdx++;
            // The index and buttons update before the 0.1-second scroll starts, so the buttons
            // show the target page at once.
            UpdateButtons();

            _scrollSpc.SmoothScrollTo(_selectCardIdx, 0.1f);
        }

        private void LeftButtonClick()
        {
            if (_selectCardIdx == 0)
            {
                return;
            }

            _selectCardIdx--;
            UpdateButtons();

            _scrollSpc.SmoothScrollTo(_selectCardIdx, 0.1f);
        }

        public void Init(int clubNo, long gcKey, TableTypeId siNo, bool isTour, int gsNo, int TableNo)
        {
            _gcKey = gcKey;
            _siNo = siNo;
            _isTour = isTour;
            _gsNo = gsNo;
            _tableNo = TableNo;

            // The context is stored first; the club number goes to the base Init overload.
            Init(clubNo);
        }

        void OnReqResultData(int index)
        {
            // Only the game key is sent, and the reply arrives later through ResDataInfo.
            NetworkHub.Sender.GetRealtimeResult(_gcKey);
        }

        private void UpdateButtons()
        {
            _leftButton.interactable = _selectCardIdx > 0;
            _rightButton.interactable = _selectCardIdx < _scrollSpc.Data.Count - 1;
        }

        private void OnObserverSnapEnded()
        {
            // After a swipe settles, the item at the middle of the viewport becomes the selected
            // page.
            _selectCardIdx = _snap.GetMiddleVH(out float _).ItemIndex;
            UpdateButtons();
        }
    }
}
