/*
 * Fills the lobby career header with career statistics. Game and hand totals are shown as grouped
 * numbers, the win rate is shown on a radial gauge, and each percentage stat is shown as its value
 * followed by " %". A null response clears every text and sets the gauge to 0.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class LobbyCareerHeaderItem : MonoBehaviour
    {
        [SerializeField] private Text _total_game_count_text;
        [SerializeField] private Text _total_hands_count_text;
        [SerializeField] private LobbyCareerRadial _radial_win_per;
        [SerializeField] private Text _vpip_per_text;
        [SerializeField] private Text _per_per_text;
        [SerializeField] private Text _cbet_per_text;
        [SerializeField] private Text _n3bet_per_text;
        [SerializeField] private Text _wtsd_per_text;
        [SerializeField] private Text _wssd_per_text;
        [SerializeField] private Text _textLeftTime;

        /// <summary>
        /// 게임 커리어 데이터를 출력합니다.
        /// </summary>
        /// <param name="res">게임 커리어 데이터</param>
        public void SetDisplay(ProfileMessages.P_Career_Main_RES res)
        {
            // Only the radial gauge is null-checked; every text field must be assigned in the
            // inspector, or the assignments below throw.
            if (res != null)
            {
                _total_game_count_text.text = NumberFormatting.FormatGrouped(res.total_game_cnt);
                _total_hands_count_text.text = NumberFormatting.FormatGrouped(res.total_hand_cnt);
                // The gauge is optional in the layout, so it is skipped when not assigned in both
                // branches.
                if (_radial_win_per != null)
                    _radial_win_per.Win_Rate(res.win_per);
                // Values are printed as they arrive plus a spaced percent sign; for example,
                // vpip_per 23 becomes "23 %".
                _vpip_per_text.text = string.Format("{0} %", res.vpip_per);
                _per_per_text.text = string.Format("{0} %", res.per_per);
                _cbet_per_text.text = string.Format("{0} %", res.cbet_per);
                _n3bet_per_text.text = string.Format("{0} %", res.n3bet_per);
                _wtsd_per_text.text = string.Format("{0} %", res.wtsd_per);
                _wssd_per_text.text = string.Format("{0} %", res.wssd_per);
                // _textLeftTime shows the win rate with the same percent suffix as the stats
                // above.
                _textLeftTime.text = string.Format("{0} %", res.win_per);
            }
            else
            {
                _total_game_count_text.text = string.Empty;
                _total_hands_count_text.text = string.Empty;
                // The gauge is reset to 0 rather than left at the previous player's value.
                if (_radial_win_per != null)
                    _radial_win_per.Win_Rate(0);
                _vpip_per_text.text = string.Empty;
                _per_per_text.text = string.Empty;
                _cbet_per_text.text = string.Empty;
                _n3bet_per_text.text = string.Empty;
                _wtsd_per_text.text = string.Empty;
                _wssd_per_text.text = string.Empty;
                _textLeftTime.text = string.Empty;
            }
        }
    }
}
