/*
 * Fills one club leaderboard row's UI from a P_Club_TLB_List_Data packet: title, union marker,
 * date range, prize totals and participant count.
 */
using static ClubPackets;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class club_leaderboard_player_main_scroll_item_sub : MonoBehaviour
    {
        [SerializeField] private Text _title_text;

        [SerializeField] private GameObject _union_obj;

        [SerializeField] private Text _pariod_text;

        [SerializeField] private GGMultiCurrencyClub _total_rewards;

        [SerializeField] private Text _participants_text;

        /// <summary>
        /// Holds the last non-null data passed to SetDisp.
        /// </summary>
        private P_Club_TLB_List_Data _info;

        public void SetDisp(int currencyType, P_Club_TLB_List_Data data)
        {
            // On null data the row keeps whatever it showed before.
            if ( data == null ) {
                return;
            }
            _info                    = data;
            UiTextHelpers.SetTextTruncated(_title_text, _info.title);
            _union_obj.SetActive(_info.is_union);
            // Start and end Unix times are each formatted, then joined with " ~ ".
            _pariod_text.text        = string.Format("{0} ~ {1}", TimeHelpers.FormatUnixDottedDateTime(_info.start_dt), TimeHelpers.FormatUnixDottedDateTime(_info.end_dt));
            // currencyType goes straight to the reward widget with the three prize totals.
            _total_rewards.SetDisp(currencyType, _info.total_prize_chip_amount, _info.total_prize_membership_cnt, _info.total_prize_merchandise_cnt);
            _participants_text.text = NumberFormatting.FormatGrouped(_info.joined_player_cnt);
        }
    }
}
