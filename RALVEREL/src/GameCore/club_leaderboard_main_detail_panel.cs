/*
 * Shows the ranking list of one club leaderboard inside its parent detail popup. InitPanel or
 * ResetPanel prepares the scroll, allocates a view key and asks the scroll for an update.
 * SendLiveEventList opens a server-side ranking view for a league and week under that key, and
 * OnDisable closes it. Ranking update packets reach the scroll only when they carry the current
 * key.
 */
namespace RALVEREL
{
    using System.Collections.Generic;
    using UnityEngine;

    public class club_leaderboard_main_detail_panel : MonoBehaviour
    {
        [SerializeField] private club_leaderboard_main_detail_popup _parent = null;

        [SerializeField] private club_leaderboard_main_detail_scroll _list_scroll = null;

        /// <summary>
        /// Identifies this view in the start and end messages and in incoming updates; a new key is
        /// drawn on each init or reset.
        /// </summary>
        private int _view_uid;

        public int GetClubNo()
        {
            return _parent.club_no;
        }

        public int GetLeaderboardNumber()
        {
            return _parent.GetLeaderboardNo();
        }

        /// <summary>
        /// Set true by InitPanel and false by ResetPanel.
        /// </summary>
        public bool init_yn { get; private set; } = false;

        public void InitPanel(bool is_owner_manager, EventStatus base_option)
        {
            init_yn = true;

            _list_scroll.InitScroll(is_owner_manager, base_option);

            _view_uid = DataManager.Instance.alloc_sequential_key();
            _list_scroll.SendUpdate(true);
        }

        public void ResetPanel(bool is_owner_manager, EventStatus base_option)
        {
            init_yn = false;

            _list_scroll.InitScroll(is_owner_manager, base_option);

            // Draws from the second key allocator and leaves init_yn false.
            _view_uid = DataManager.Instance.alloc_sequential_key_2();
            _list_scroll.SendUpdate(true);
        }

        public void SendLiveEventList(int _p_league, int _p_week)
        {
            NetworkHub.Sender.StartClubTlbManageViewRanking(_view_uid, _parent.club_no, _parent.lb_no, _p_league, _p_week);
        }

        public void OnDisable()
        {
            // Closes the server view under the current key each time the panel is disabled.
            NetworkHub.Sender.EndClubTlbManageViewRanking(_view_uid, _parent.club_no);
        }

        void Awake()
        {
        }

        public void SetScroll(int _tcnt, int _s_idx, int _list_cnt, ref List<PokerPackets2.P_Club_TLB_Rank> _d_list, ErrorCode2 _rr_code = ErrorCode2.no_error)
        {
            _list_scroll.SetDisp(_view_uid, _s_idx, _list_cnt, _d_list, _rr_code);
        }

        public void Draw_P_Club_TLB_Manage_View_Ranking_Update_INFO(ClubPackets3.P_Club_TLB_Manage_View_Ranking_Update_INFO _pp_info)
        {
            // Drops updates whose view key differs, such as ones that arrive after a reset.
            if (_pp_info.view_uid != _view_uid) { return; }

            SetScroll(_pp_info.view_uid, _pp_info.total_cnt, _pp_info.s_idx, ref _pp_info.datas, _pp_info.err_cd);
        }
    }
}
