/*
 * Shows one entry in the club leaderboard list and opens its detail popup. SetDisp stores the
 * entry in _info and sets the state labels, title colours, union marker, period, rewards and
 * participant count. OnClickShowDetail then reads _info to open the detail view through
 * PopupManager3. It passes the parent scroll's club number and whether the board is ended or
 * deleted. The item can be filled again with another entry.
 */
using static ClubPackets;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class club_leaderboard_main_scroll_item : MonoBehaviour
    {
        [SerializeField]
        private club_leaderboard_main_scroll _parent;
        [SerializeField]
        private GameObject[] _label_objs;
        [SerializeField]
        private Text _title_text;
        [SerializeField]
        private Image _title_bar_img;
        [SerializeField]
        private GameObject _union_obj;
        [SerializeField]
        private Text _pariod_text;
        [SerializeField]
        private GGMultiCurrencyClub _total_rewards;
        [SerializeField]
        private Text _participants_text;

        private P_Club_TLB_List_Data_Manage _info;

        /// <summary>
        /// Values index _label_objs, so the inspector array needs at least four elements in this
        /// order: in progress, announced, ended, deleted.
        /// </summary>
        private enum DisplayState
        {
            in_progress = 0,
            announced,
            ended,
            deleted,
        }

        public void OnClickShowDetail()
        {
            // Ignores clicks before SetDisp has stored an entry.
            if (_info == null) return;

            // The flag is true only for ended or deleted boards.
            var can_view = _info.lb_state == EventStatus.ended
                || _info.lb_state == EventStatus.deleted;
            Singleton2<PopupManager3>.Instance.ShowClubLeaderboardDetail(_parent.GetClubNo(), _info.LeaderboardNo, can_view);
        }

        public void SetDisp(int clubNo, P_Club_TLB_List_Data_Manage item)
        {
            // A null entry leaves the earlier entry and its display unchanged.
            if (item == null) return;

            _info = item;

            // Each label shows only when lb_state matches it; a state outside these four hides all
            // four labels.
            _label_objs[(int)DisplayState.in_progress].SetActive(_info.lb_state == EventStatus.in_progress);
            _label_objs[(int)DisplayState.announced].SetActive(_info.lb_state == EventStatus.announced);
            _label_objs[(int)DisplayState.ended].SetActive(_info.lb_state == EventStatus.ended);
            _label_objs[(int)DisplayState.deleted].SetActive(_info.lb_state == EventStatus.deleted);

            UiTextHelpers.SetTextTruncated(_title_text, _info.title);
            // Announced and in-progress titles share one text colour, and ended and deleted share
            // a dimmer one; the bar colour differs for each state. Any other state keeps the
            // colours from the previous entry.
            switch (_info.lb_state)
            {
                case EventStatus.announced:
                    _title_text.color = NumberFormatting.ParseHexColor("#eaecf0", "#000000FF");
                    _title_bar_img.color = NumberFormatting.ParseHexColor("#9c9583", "#000000FF");
                    break;

                case EventStatus.in_progress:
                    _title_text.color = NumberFormatting.ParseHexColor("#eaecf0", "#000000FF");
                    _title_bar_img.color = NumberFormatting.ParseHexColor("#1ba6c8", "#000000FF");
                    break;

                case EventStatus.ended:
                    _title_text.color = NumberFormatting.ParseHexColor("#b8bec7", "#000000FF");
                    _title_bar_img.color = NumberFormatting.ParseHexColor("#6f7274", "#000000FF");
                    break;

                case EventStatus.deleted:
                    _title_text.color = NumberFormatting.ParseHexColor("#b8bec7", "#000000FF");
                    _title_bar_img.color = NumberFormatting.ParseHexColor("#c7340c", "#000000FF");
                    break;
            }
            _union_obj.SetActive(_info.is_union);

            _pariod_text.text = NumberFormatting.FormatTimeRange(_info.start_dt, _info.end_dt);

            // Uses the clubNo argument, not the parent's club number used by the detail popup.
            _total_rewards.SetDisp(clubNo, _info.total_prize_chip_amount, _info.total_prize_membership_cnt, _info.total_prize_merchandise_cnt);

            // Announced and deleted boards show "-" instead of a count. Other states show
            // joined_player_cnt with grouping.
            if (_info.lb_state == EventStatus.announced
                || _info.lb_state == EventStatus.deleted)
            {
                _participants_text.text = "-";
            }
            else
            {
                _participants_text.text = NumberFormatting.FormatGrouped(_info.joined_player_cnt);
            }
        }
    }
}
