/*
 * Fills one club leaderboard row from a rank packet. Rank and points are formatted as numbers and
 * the names are copied as text. The reward data, together with the row index, goes to the
 * GGCurrencyClub component for display.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class club_leaderboard_main_detail_scroll_item_sub : MonoBehaviour
    {
        public void SetDisp(int idx, PokerPackets2.P_Club_TLB_Rank info) {
            // A null packet leaves the row showing whatever it held before.
            if (info == null)
            {
                return;
            }

            // The rank label is required here, while the club, nickname and point labels are
            // skipped when unassigned.
            _rank_text.text = NumberFormatting.FormatGrouped(info.rank);

            if (null != _club_text)
            {
                _club_text.text = info.club_name;
            }

            if (null != _nickname_text)
            {
                _nickname_text.text = info.nickname;
            }

            if (null != _point_text)
            {
                _point_text.text = NumberFormatting.FormatHundredths(info.lb_point);
            }

            // 기본 보상 정보 표시
            _currency.SetDisp(idx, info.rank, info.reward_ty, info.reward_grade, info.reward_amount, info.reward_txt);
            // 기본 보상 정보 표시 끝
        }

        /// <summary>
        /// Values 0 to 3 name the reward kinds, and max follows as the count.
        /// </summary>
        private enum RewardType
        {
            chip = 0,                       // 칩
            membership = 1,                 // 멤버십
            merchandise = 2,                // 상품권
            no_reward = 3,                  // 보상 없음
            max,
        }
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
    }
}
