/*
 * Fills one leaderboard rank row from a P_Club_TLB_Rank; null data leaves the row unchanged. Rank
 * 0 shows "-" and switches every text to the first color string, while other ranks show the
 * grouped rank number in the second color. The club, nickname and point labels are optional and
 * skipped when unassigned, but _rank_text, _currency and _currency_no_text must be set.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class club_leaderboard_player_main_detail_scroll_item_sub : MonoBehaviour
    {

        [SerializeField]
        private Text _rank_text;

        [SerializeField]
        private Text _club_text;

        [SerializeField]
        private Text _nickname_text;

        [SerializeField]
        private Text _point_text;

        [SerializeField]
        private GGCurrencyClub _currency;

        [SerializeField]
        private Text _currency_no_text;

        public void SetDisp(int team_id, PokerPackets2.P_Club_TLB_Rank data)
        {

            if (null == data)
            {
                return;
            }

            bool highRank = data.rank == 0;

            _rank_text.text = highRank ? "-" : NumberFormatting.FormatGrouped(data.rank);
            _rank_text.color = NumberFormatting.ParseHexColor(highRank ? "#F73717" : "#D5D7DB", "#000000FF");

            if (null != _club_text)
            {
                _club_text.text = data.club_name;
                _club_text.color = NumberFormatting.ParseHexColor(highRank ? "#F73717" : "#D5D7DB", "#000000FF");
            }

            if (null != _nickname_text)
            {
                _nickname_text.text = data.nickname;
                _nickname_text.color = NumberFormatting.ParseHexColor(highRank ? "#F73717" : "#D5D7DB", "#000000FF");
            }


            if (null != _point_text)
            {
                _point_text.text = NumberFormatting.FormatHundredths(data.lb_point);
                _point_text.color = NumberFormatting.ParseHexColor(highRank ? "#F73717" : "#D5D7DB", "#000000FF");
            }
            // The reward fields go to the currency widget together with team_id, which this method
            // uses only here.
            _currency.SetDisp(team_id, data.rank, data.reward_ty, data.reward_grade, data.reward_amount, data.reward_txt);
            _currency_no_text.color = NumberFormatting.ParseHexColor(highRank ? "#F73717" : "#D5D7DB", "#000000FF");
        }
    }
}
