/*
 * Drives one row of a club leaderboard list. SetDisp stores the packet data and picks one of three
 * sub-panels from lb_state: in progress, ended, or upcoming for an announced state. For
 * in-progress and ended rows it fills in the player's rank, points and prize. It shows only the
 * chosen sub-panel and passes the data on to it. OnTimeSec is called from outside and refreshes
 * the countdown text while the upcoming panel is visible. OnClick opens the detail popup using the
 * club number from the parent and the row's leaderboard number. OnClick and OnTimeSec do nothing
 * until SetDisp has stored data.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class club_leaderboard_player_main_scroll_item : MonoBehaviour
    {
        /// <summary>
        /// The numeric values are used as indices into _panel_objs, so the array order must match
        /// in_progress, upcomming, ended.
        /// </summary>
        private enum ScrollItemState
        {
            in_progress = 0,
            upcomming,
            ended,
        }

        [SerializeField] private club_leaderboard_player_main_scroll _parent = null;

        // 0: in_progress
        // 1: upcomming
        // 2: ended
        [SerializeField] private club_leaderboard_player_main_scroll_item_sub[] _panel_objs = null;

        [Space(24f)]
        [SerializeField] private Text _inprogress_my_rank_text = null;
        [SerializeField] private Text _inprogress_my_points_text = null;
        [SerializeField] private GGCurrencyClub _inprogress_my_prize = null;

        [Space(24f)]
        [SerializeField] private Text _upcomming_time = null;

        [Space(24f)]
        [SerializeField] private Text _ended_my_rank_text = null;
        [SerializeField] private Text _ended_my_points_text = null;
        [SerializeField] private GGCurrencyClub _ended_my_prize = null;

        ClubPackets.P_Club_TLB_List_Data _info = null;

        private void Awake()
        {
            // The countdown text stays hidden until OnTimeSec first fills it in.
            _upcomming_time.gameObject.SetActive(false);
        }

        public void OnClick()
        {
            if (null == _info)
            {
                return;
            }

            Singleton2<PopupManager3>.Instance.ShowLeaderboardDetail(_parent.GetClubNo(), _info.LeaderboardNo);
        }

        public void OnTimeSec()
        {
            if (null == _info)
            {
                return;
            }

            // The countdown is updated only while the upcoming sub-panel is the one that is
            // active.
            if (_panel_objs[(int)ScrollItemState.upcomming].gameObject.activeSelf)
            {
                if (!_upcomming_time.gameObject.activeSelf)
                {
                    _upcomming_time.gameObject.SetActive(true);
                }

                // Always formats with the announced status, whatever lb_state holds.
                _upcomming_time.text = NumberFormatting.FormatMttTimeRemaining(EventStatus.announced, _info.start_dt, _info.end_dt);
            }
        }

        public void SetDisp(int nCount, ClubPackets.P_Club_TLB_List_Data inLoc_PNo_UserInfo)
        {
            // Null input returns early and leaves the previous data and panels unchanged.
            if (null == inLoc_PNo_UserInfo)
            {
                return;
            }
            _info = inLoc_PNo_UserInfo;


            //======[ LEADERBOARD FROM CLUB ]======//
            // state가 announced. upcomming 인 경우는 announced 시간정보로 보여준다
            ScrollItemState iLoc_Type = ScrollItemState.upcomming;

            if (EventStatus.in_progress == _info.lb_state)
            {
                iLoc_Type = ScrollItemState.in_progress;

                // The row is treated as the player's own rank only when there is exactly one
                // entry; zero or several entries show dashes and an empty prize.
                if (1 == _info.my_rank.Count)
                {
                    _inprogress_my_rank_text.text = NumberFormatting.FormatGrouped(_info.my_rank[0].rank);
                    _inprogress_my_points_text.text = NumberFormatting.FormatHundredths(_info.my_rank[0].lb_point);
                    // The second argument is my_rank.Count, which is 1 on this branch.
                    _inprogress_my_prize.SetDisp(nCount, _info.my_rank.Count, _info.my_rank[0].reward_ty, _info.my_rank[0].reward_grade,
                        _info.my_rank[0].reward_amount, _info.my_rank[0].reward_txt);
                }
                else
                {
                    _inprogress_my_rank_text.text = "-";
                    _inprogress_my_points_text.text = "-";
                    _inprogress_my_prize.SetDisp(nCount, 0, ItemKind.none, TicketTier.none, 0L, "");
                }
            }
            else if (EventStatus.ended == _info.lb_state)
            {
                iLoc_Type = ScrollItemState.ended;

                if (1 == _info.my_rank.Count)
                {
                    _ended_my_rank_text.text = NumberFormatting.FormatGrouped(_info.my_rank[0].rank);
                    _ended_my_points_text.text = NumberFormatting.FormatHundredths(_info.my_rank[0].lb_point);
                    _ended_my_prize.SetDisp(nCount, _info.my_rank.Count, _info.my_rank[0].reward_ty, _info.my_rank[0].reward_grade,
                        _info.my_rank[0].reward_amount, _info.my_rank[0].reward_txt);
                }
                else
                {
                    _ended_my_rank_text.text = "-";
                    _ended_my_points_text.text = "-";
                    _ended_my_prize.SetDisp(nCount, 0, ItemKind.none, TicketTier.none, 0L, "");
                }
            }
            else if (EventStatus.announced == _info.lb_state)
            {
                iLoc_Type = ScrollItemState.upcomming;
            }
            else
            {
                // An unrecognised state is logged, and the row falls back to the upcoming panel
                // set as the default above.
                Logger.LogLine("LeaderBoard_test", string.Format("SetDisp state:{0}", _info.lb_state));
            }
            //======[ LEADERBOARD FROM CLUB ]======//


            _panel_objs[(int)ScrollItemState.in_progress].gameObject.SetActive(ScrollItemState.in_progress == iLoc_Type);
            // Exactly one of the three sub-panels ends up active, the one matching iLoc_Type.
            _panel_objs[(int)ScrollItemState.upcomming].gameObject.SetActive(ScrollItemState.upcomming == iLoc_Type);
            _panel_objs[(int)ScrollItemState.ended].gameObject.SetActive(ScrollItemState.ended == iLoc_Type);

            // Only the visible sub-panel receives the row count and the raw packet data.
            _panel_objs[(int)iLoc_Type].SetDisp(nCount, inLoc_PNo_UserInfo);

            if (ScrollItemState.upcomming == iLoc_Type)
            {
                // Fills in the countdown right away rather than waiting for the next external
                // OnTimeSec call.
                OnTimeSec();
            }
        }
    }
}
