/*
 * Shows the detail view for one club ring-game record. It requests game info for a club, table
 * option and date, fills the labels from the game response, and feeds paged rank rows into the
 * scroll list. ResDataInfo routes each incoming packet by its type to ShowGameInfo or OnRankData.
 * SetDate should run before SendMain or SendListUpdate, since both pass _date to their requests.
 * _sendDataIdx stops a repeat request for the same start index, and _recvDataIdx counts the rows
 * received so far.
 */
namespace RALVEREL {
    public class LobbyClubDataDetailPanelRG : LobbyClubDataDetailPanel {
        [UnityEngine.SerializeField] private UnityEngine.UI.HorizontalLayoutGroup _titleHorizontalLayoutGroup;
        [UnityEngine.SerializeField] private UnityEngine.UI.Text _dateText;
        [UnityEngine.SerializeField] private UnityEngine.UI.Text _createNickNameText;
        [UnityEngine.SerializeField] private UnityEngine.UI.Text _buyInText;
        [UnityEngine.SerializeField] private UnityEngine.UI.Text _blindText;
        [UnityEngine.SerializeField] private UnityEngine.UI.Text _blindTitleText;
        [UnityEngine.SerializeField] private UnityEngine.UI.Text _feeText;
        [UnityEngine.SerializeField] private UnityEngine.UI.Text _totalPlayerText;
        [UnityEngine.SerializeField] private UnityEngine.UI.Text _insuranceText;
        [UnityEngine.SerializeField] private UnityEngine.UI.Text _totalFeeText;
        /// <summary>
        /// Passed unchanged to both the game request and the rank request; it stays null until
        /// SetDate runs.
        /// </summary>
        private string _date;
        private void ShowGameInfo(ClubPackets3.P_Club_Data_RG_Game_RES gameInfo) {
            UiTextHelpers.FitHorizontalGroupWidth(_titleHorizontalLayoutGroup);
            _gameTitleText.SetText(gameInfo.name);
            if ((bool)_gameState) _gameState.SetDisp((DownloadStatus)gameInfo.state);
            if ((bool)_dateText) {
                // The date label has three cases. No start time leaves it empty. A start time with
                // no end time gives "start ~" plus the UTC offset label. Otherwise it gives "start
                // ~ end", with the offset label only after the end time. Both times are shifted by
                // time_zone_minute.
                if (gameInfo.start_time == 0) _dateText.text = ""; else if (gameInfo.end_time == 0) _dateText.text = string.Format("{0} ~", TimeHelpers.WithUtcOffsetLabel(TimeHelpers.ToDateTimeSecondsString(TimeHelpers.UnixToDateTimeWithOffset(gameInfo.start_time, gameInfo.time_zone_minute, true)), gameInfo.time_zone_minute)); else _dateText.text = string.Format("{0} ~ {1}", TimeHelpers.ToDateTimeSecondsString(TimeHelpers.UnixToDateTimeWithOffset(gameInfo.start_time, gameInfo.time_zone_minute, true)), TimeHelpers.WithUtcOffsetLabel(TimeHelpers.ToDateTimeSecondsString(TimeHelpers.UnixToDateTimeWithOffset(gameInfo.end_time, gameInfo.time_zone_minute, true)), gameInfo.time_zone_minute));
            }
            if ((bool)_createNickNameText) _createNickNameText.text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_create_by_table"), gameInfo.creator_name, gameInfo.creator_user_id);
            if ((bool)_buyInText) _buyInText.text = string.Format("{0} ~ {1}", NumberFormatting.FormatClubChip(gameInfo.club_no, gameInfo.buy_in_min, ScalingMode.Auto), NumberFormatting.FormatClubChip(gameInfo.club_no, gameInfo.buy_in_max, ScalingMode.Auto));
            // The title comes from the variant of the panel's _siNo, not from the packet. For
            // SixPlusHo it reads as button blinds followed by ante in parentheses.
            if (PokerGameExtensions.GetVariant(_siNo) == GameVariant2.SixPlusHo) _blindTitleText.text = string.Format("{0} ({1})", Singleton2<LocalizationManager>.Instance.Translate("label_button_blinds"), Singleton2<LocalizationManager>.Instance.Translate("label_ante")); else _blindTitleText.text = Singleton2<LocalizationManager>.Instance.Translate("label_game_data_blinds");
            if ((bool)_blindText) _blindText.text = NumberFormatting.FormatBlindAnte(false, gameInfo.club_no, gameInfo.SmallBlind, gameInfo.BigBlind, gameInfo.ante, _siNo);
            if ((bool)_feeText) _feeText.text = NumberFormatting.FormatFeeRate((ushort)gameInfo.FeeBps);
            if ((bool)_totalPlayerText) _totalPlayerText.text = NumberFormatting.FormatGrouped(gameInfo.total_player);
            if ((bool)_insuranceText) _insuranceText.text = NumberFormatting.FormatColoredChips(false, _clubNo, gameInfo.insurance);
            if ((bool)_totalFeeText) _totalFeeText.text = NumberFormatting.FormatClubChip(gameInfo.club_no, gameInfo.total_fee, ScalingMode.Auto);
        }
        void OnRankData(ClubPackets3.P_Club_Data_RG_Rank_RES rankRes) {
            // A response that starts at index zero begins a fresh list, so the counter resets
            // before this page's rows are added. For example, 20 rows at s_idx 0 leave it at 20,
            // and a further 20 rows at s_idx 20 bring it to 40.
            if (rankRes.s_idx == 0) _recvDataIdx = 0;
            _recvDataIdx += rankRes.data_list.Count;
            // Each rank row becomes a ClubRecord tagged with the response's order field and with
            // this panel's club number.
            System.Collections.Generic.List<LobbyClubDataDetailScroll.ClubRecord> records = new System.Collections.Generic.List<LobbyClubDataDetailScroll.ClubRecord>();
            foreach (
                    ClubPackets.P_Data_Game_RG_Rank rank in rankRes.data_list) {
                records.Add(new LobbyClubDataDetailScroll.ClubRecord() {
                        orderField = rankRes.order_field,
                            clubNo = _clubNo,
                            winnings = rank.winnings,
                            UserInfo = rank.User,
                            orderFieldValue = rank.order_field_value
                    });
            }
            // The total count and start index let the scroll place this page within the full list.
            _scroll.SetDisp(rankRes.total_cnt, rankRes.s_idx, records);
        }
        protected override void Start() {
            base.Start();
            // Loads the filter for ring-game club data and shows its first entry as the current
            // filter label.
            _filter = FilterBuilder.GetFilterInfo(DataCategory.ClubData_RG);
            _filterText.text = _filter.data[0].ToString();
        }
        public void SetDate(string date) {
            _date = date;
        }
        public override void ResDataInfo(tortenia.pk_encoder packet) {
            ClubPackets3.P_Club_Data_RG_Game_RES gameRes = packet as ClubPackets3.P_Club_Data_RG_Game_RES;
            if (gameRes != null) {
                ShowGameInfo(gameRes);
                return;
            }
            // Packets that are neither a game response nor a rank response fall through both
            // checks and are ignored.
            ClubPackets3.P_Club_Data_RG_Rank_RES rankRes = packet as ClubPackets3.P_Club_Data_RG_Rank_RES;
            if (rankRes != null) {
                OnRankData(rankRes);
            }
        }
        public override void SendMain() {
            NetworkHub.Sender.GetClubDataRgGame(_clubNo, _tableOptionNo, _date);
        }
        public override void SendListUpdate(int startIdx) {
            // A request for the same start index as the previous one is skipped, so repeated
            // scroll triggers at one position send a single request.
            if (_sendDataIdx == startIdx)
                return;
            _sendDataIdx = startIdx;
            // The first page asks for one page of rows, and later requests ask for three pages at
            // once. With a page count of 10, that is 10 rows from index 0 and 30 rows from any
            // later start.
            NetworkHub.Sender.GetClubDataRgRank(
                _clubNo,
                _tableOptionNo,
                FilterType,
                startIdx,
                startIdx == 0 ? _scroll.GetPageCount() : _scroll.GetPageCount() * 3,
                _date);
        }
    }
}
