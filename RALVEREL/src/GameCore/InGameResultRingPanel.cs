/*
 * Shows the result list of one finished ring game. Init stores the game key and options and fills
 * the name, time range and blind texts. Enter requests the first page, and scrolling up to the end
 * of the loaded rows requests more. Responses come back through ResDataInfo and are wrapped into
 * scroll entries tagged with the club number and union flag. _sendDataIdx stops the same start
 * index being requested twice in a row, while _recvDataIdx counts the rows received.
 */
using tortenia;

namespace RALVEREL
{
    public class InGameResultRingPanel : BaseView
    {
        [UnityEngine.SerializeField] private UnityEngine.UI.Text _nameText;
        [UnityEngine.SerializeField] private UnityEngine.UI.Text _timeText;
        [UnityEngine.SerializeField] private UnityEngine.UI.Text _blindsMainText;
        [UnityEngine.SerializeField] private UnityEngine.UI.Text _blindsText;

        /// <summary>
        /// Start index of the last page request; -1 means none, so a request for index 0 is never
        /// suppressed.
        /// </summary>
        private int       _sendDataIdx = -1;
        private bool      _isUnionGame;
        private long      _gcKey;
        private int       _gameOptionNo;

        [UnityEngine.SerializeField] protected InGameResultRingScroll _scroll;

        /// <summary>
        /// Rows received so far, which is also the start index for the next page.
        /// </summary>
        private int _recvDataIdx;

        public void Init(int viewId, HSVariant2 paramObj)
        {
            base.Init(viewId);
            // A missing gc key yields -1, which SetTitle treats as a game with no table to look
            // up.
            _gcKey = BundleExtensions.GetGcKey(paramObj, -1L);
            _isUnionGame = 1 == paramObj.GetInt("is_union_game");
            _gameOptionNo = paramObj.GetInt("game_option_no");

            SetTitle(paramObj);
        }

        void Start()
        {
            _scroll.onChangeLastIndex += HandleOnChangeLastIndex;
        }

        public override void Enter()
        {
            base.Enter();
            UpdateData();
        }

        void SetTitle(HSVariant2 paramObj)
        {
            var sTime   = paramObj.GetLong("s_time");
            var eTime   = paramObj.GetLong("e_time");
            var sb      = paramObj.GetInt("sb");
            var bb      = paramObj.GetLong("bb");
            var ante    = paramObj.GetInt("ante");
            var siNo    = (TableTypeId)paramObj.Get("si_no");
            var timeZone = (short)paramObj.GetInt("time_zone_minute");
            string title = paramObj.GetText("title");

            // Only the end time carries the UTC offset label, giving "start ~ end" followed by one
            // offset marker.
            _timeText.text = string.Format("{0} ~ {1}", TimeHelpers.ToDateTimeSecondsString(TimeHelpers.UnixToDateTimeWithOffset(sTime, timeZone, true)),
                                                        TimeHelpers.WithUtcOffsetLabel(
                                                              TimeHelpers.ToDateTimeSecondsString(
                                                                    TimeHelpers.UnixToDateTimeWithOffset(eTime, timeZone, true)), timeZone));

            // SHO_RING tables use the blinds label; other types use the hand-history blind label.
            _blindsMainText.text = siNo == TableTypeId.SHO_RING
                                ? Singleton2<LocalizationManager>.Instance.Translate("label_button_blinds")
                                : Singleton2<LocalizationManager>.Instance.Translate("label_hand_history_blind");

            // With no gc key, name and blinds come from the parameters; otherwise they come from
            // the table view model found by that key.
            if (-1 == _gcKey)
            {
                _nameText.text = string.Format("<color={0}>{1}</color> - {2}",
                                                  ColorPalettes.Color.DARK_THEME.CLUB_GAME_LIST.ResolveProfileByDescriptor(siNo, true, false).COMMON_TEXT,
                                                  PokerGameExtensions.GetHandHistoryFilterLabel(siNo),
                                                  title);
                _blindsText.text = NumberFormatting.FormatBlindAnte(false, _clubNo, sb, bb, ante, siNo);
            }
            else
            {
                var m = Singleton2<TableManager>.Instance.FindTableByGcKey<HoldemTableViewModel>(_gcKey);
                _nameText.text = string.Format("<color={0}>{1}</color> - {2}",
                                                  ColorPalettes.Color.DARK_THEME.CLUB_GAME_LIST.ResolveProfileByDescriptor(siNo, true, false).COMMON_TEXT,
                                                  PokerGameExtensions.GetTableGameName(m.SiNo),
                                                  m.TableName);
                _blindsText.text = NumberFormatting.FormatBlindAnte(false, _clubNo, m.SB, m.BB, m.Ante, m.SiNo);
            }
        }

        void UpdateData()
        {
            // Does nothing until the scroll has data; resetting _sendDataIdx lets page 0 be
            // requested again on every Enter.
            if (null == _scroll.Data) return;
            _sendDataIdx = -1;
            SendReqPage(0);
        }

        void SendReqPage(int idx)
        {
            if (_sendDataIdx == idx) return;
            _sendDataIdx = idx;

            // The first request fetches one page and later ones three: with a page count of 10,
            // index 0 asks for 10 rows and index 10 for 30.
            var pageSize = _sendDataIdx == 0 ? _scroll.GetPageCount() : _scroll.GetPageCount() * 3;
            NetworkHub.Sender.GetClubGameResultDetailRg(_gcKey,
                                                                     _gameOptionNo,
                                                                     _sendDataIdx,
                                                                     pageSize);
        }

        public override void ResDataInfo(pk_encoder protocolObject)
        {
            if (protocolObject is ClubPackets3.P_Club_Game_Result_Detail_RG_RES res)
            {
                Recv_RES(res);
            }
        }

        void Recv_RES(ClubPackets3.P_Club_Game_Result_Detail_RG_RES recvData)
        {
            // A response starting at index 0 restarts the count, so a reload does not add to the
            // old total; later responses add their row counts.
            if (0 == recvData.s_idx)
            {
                _recvDataIdx = 0;
            }

            _recvDataIdx += recvData.data_list.Count;

            var dataList = new System.Collections.Generic.List<InGameResultRingScroll.ResultEntry>();
            foreach (var item in recvData.data_list)
            {
                dataList.Add(new InGameResultRingScroll.ResultEntry()
                {
                    data = item,
                    clubNo = _clubNo,
                    isUnionGame = _isUnionGame
                });
            }

            // The scroll gets the server's total count and the start index along with the new
            // rows.
            _scroll.SetDisp(recvData.total_cnt, recvData.s_idx, dataList);
        }

        void HandleOnChangeLastIndex(int lastIndex)
        {
            // With 30 rows loaded, reaching visible index 30 requests from 30; a repeat call for
            // 30 is then dropped by SendReqPage.
            if (_recvDataIdx <= lastIndex)
            {
                SendReqPage(_recvDataIdx);
            }
        }
    }
}
