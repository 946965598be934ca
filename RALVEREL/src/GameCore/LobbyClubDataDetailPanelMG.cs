/*
 * Shows a club's TG game summary and its ranking list. SendMain asks for the summary and
 * SendListUpdate asks for ranking pages. ResDataInfo sends each reply, by packet type, either to
 * the summary texts or to the rank scroll. State inherited from the base panel (_clubNo,
 * _tableOptionNo, _sendDataIdx, _recvDataIdx, _scroll, _filter) ties the requests and replies
 * together. Each summary text is optional on the prefab and is written only when assigned.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class LobbyClubDataDetailPanelMG : LobbyClubDataDetailPanel
    {
        [SerializeField] protected Text _dateText;
        [SerializeField] protected Text _createNickNameText;
        [SerializeField] protected Text _buyInText;
        [SerializeField] protected Text _feeText;
        [SerializeField] protected Text _gtdPrizeText;
        [SerializeField] protected Text _totalBuyInText;
        [SerializeField] protected Text _gameBuyInText;
        [SerializeField] protected Text _reEntryText;
        [SerializeField] protected Text _entriesText;
        [SerializeField] protected Text _totalFeeText;
        [SerializeField] protected Text _overlayText;

        /// <summary>
        /// Packets of any other type are ignored.
        /// </summary>
        public override void ResDataInfo(tortenia.pk_encoder packet)
        {
            if (packet is ClubPackets3.P_Club_Data_TG_Game_RES gameRes)
            {
                DataInfoGameRes(gameRes);
            }
            else if (packet is ClubPackets3.P_Club_Data_TG_Rank_RES rankRes)
            {
                RankDataInfoRankRes(rankRes);
            }
        }

        /// <summary>
        /// Asking again for the start index that was last requested sends nothing, because
        /// _sendDataIdx remembers it. The first page asks for one page count of rows; later
        /// requests ask for three times as many. For example, with a page count of 10, index 0 asks
        /// for 10 rows and index 40 asks for 30.
        /// </summary>
        public override void SendListUpdate(int startIdx)
        {
            if (_sendDataIdx == startIdx)
            {
                return;
            }

            _sendDataIdx = startIdx;

            NetworkHub.Sender.GetClubDataTgRank(_clubNo, _tableOptionNo, FilterType, startIdx, startIdx == 0 ? _scroll.GetPageCount() : _scroll.GetPageCount() * 3);
        }

        private void DataInfoGameRes(ClubPackets3.P_Club_Data_TG_Game_RES p)
        {
            _gameTitleText.SetText(p.name);

            if (_gameState)
            {
                _gameState.SetDisp((DownloadStatus)p.state);
            }

            if (_dateText)
            {
                // An end time of 0 means the game is open-ended: the start time gets the UTC
                // offset label and is followed by "~". Otherwise it shows "start ~ end", with the
                // offset label only after the end. Both times are converted with time_zone_minute.
                if (p.end_time == 0)
                {
                    _dateText.text = $"{TimeHelpers.WithUtcOffsetLabel(TimeHelpers.ToDateTimeSecondsString(TimeHelpers.UnixToDateTimeWithOffset(p.start_time, p.time_zone_minute, true)), p.time_zone_minute)} ~";
                }
                else
                {
                    _dateText.text = $"{TimeHelpers.ToDateTimeSecondsString(TimeHelpers.UnixToDateTimeWithOffset(p.start_time, p.time_zone_minute, true))} ~ {TimeHelpers.WithUtcOffsetLabel(TimeHelpers.ToDateTimeSecondsString(TimeHelpers.UnixToDateTimeWithOffset(p.end_time, p.time_zone_minute, true)), p.time_zone_minute)}";
                }
            }

            if (_createNickNameText)
            {
                _createNickNameText.text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_create_by_table"), p.creator_name, p.creator_user_id);
            }

            if (_buyInText)
            {
                // A buy-in of zero or less shows the freeroll label instead of an amount.
                if (p.buy_in <= 0)
                {
                    _buyInText.text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_freeroll"));
                }
                else
                {
                    _buyInText.text = NumberFormatting.FormatClubChip(p.club_no, p.buy_in, ScalingMode.Auto);
                }
            }

            if (_feeText)
            {
                _feeText.text = NumberFormatting.FormatClubChip(p.club_no, p.fee, ScalingMode.Auto);
            }

            if (_gtdPrizeText)
            {
                _gtdPrizeText.text = NumberFormatting.FormatClubChip(p.club_no, p.guaranteed, ScalingMode.Auto);
            }

            if (_totalBuyInText)
            {
                // The total combines buy-ins and re-entries; the next two texts show those two
                // parts on their own.
                _totalBuyInText.text = NumberFormatting.FormatClubChip(p.club_no, p.total_buy_in + p.total_re_entry, ScalingMode.Auto);
            }

            if (_gameBuyInText)
            {
                _gameBuyInText.text = NumberFormatting.FormatClubChip(p.club_no, p.total_buy_in, ScalingMode.Auto);
            }

            if (_reEntryText)
            {
                _reEntryText.text = NumberFormatting.FormatClubChip(p.club_no, p.total_re_entry, ScalingMode.Auto);
            }

            if (_entriesText)
            {
                _entriesText.text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_autostart_players"), NumberFormatting.FormatGrouped(p.entries));
            }

            if (_totalFeeText)
            {
                _totalFeeText.text = NumberFormatting.FormatClubChip(p.club_no, p.total_fee, ScalingMode.Auto);
            }

            if (_overlayText)
            {
                _overlayText.text = NumberFormatting.FormatClubChip(p.club_no, p.overlay, ScalingMode.Auto);
            }
        }

        /// <summary>
        /// Runs base.Start first, then loads the ClubData_TG filter. The filter data must hold at
        /// least one entry, because the label shows entry 0.
        /// </summary>
        protected override void Start()
        {
            base.Start();
            _filter = FilterBuilder.GetFilterInfo(DataCategory.ClubData_TG);
            _filterText.text = _filter.data[0].ToString();
        }

        private void RankDataInfoRankRes(ClubPackets3.P_Club_Data_TG_Rank_RES p)
        {
            // A reply for index 0 restarts the received count; later pages add to it. For example,
            // 10 rows at index 0 and then 30 rows at index 10 leave _recvDataIdx at 40.
            if (p.s_idx == 0)
            {
                _recvDataIdx = 0;
            }

            _recvDataIdx += p.data_list.Count;

            List<LobbyClubDataDetailScroll.ClubRecord> newDatas = new List<LobbyClubDataDetailScroll.ClubRecord>();

            foreach (var item in p.data_list)
            {
                // The order field and club number come from the packet, not the row, so every
                // record in one reply shares them.
                newDatas.Add(new LobbyClubDataDetailScroll.ClubRecord
                {
                    orderField = p.order_field,
                    clubNo = p.club_no,
                    winnings = item.winnings,
                    UserInfo = item.User,
                    orderFieldValue = item.order_field_value,
                    autoRegisterTourName = item.auto_register_tour_name,
                    isTicket = item.is_ticket,
                });
            }

            // The scroll uses total_cnt to size the list and s_idx to place these records.
            _scroll.SetDisp(p.total_cnt, p.s_idx, newDatas);
        }


        public override void SendMain()
        {
            NetworkHub.Sender.GetClubTgGame(_clubNo, _tableOptionNo);
        }
    }
}
