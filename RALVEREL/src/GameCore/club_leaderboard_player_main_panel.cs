/*
 * Loads a club leaderboard player list from the server, one page at a time, into a scroll view.
 * Each activation method (InitPanel, RefreshList, ActivatePanel) sets up the scroll once and then
 * takes a new view key from DataManager before asking the scroll to update. Page requests carry
 * that key, the parent popup's club number and the in-progress flag. An incoming update is shown
 * only when both its key and its in-progress flag match the current ones, so replies meant for an
 * earlier activation are dropped.
 */
using UnityEngine;

namespace RALVEREL
{
    public class club_leaderboard_player_main_panel : MonoBehaviour
    {
        [SerializeField] private club_leaderboard_player_main_popup _parent;
        [SerializeField] private club_leaderboard_player_main_scroll _list_scroll;

        /// <summary>
        /// Identifies the current list view. It stays 0 until the first activation and is replaced
        /// on every activation, which makes replies tagged with an older key fail the check in the
        /// update handlers.
        /// </summary>
        private int _view_uid = 0;
        /// <summary>
        /// Guards InitScroll so it runs once for the life of the component, however many times the
        /// panel is activated.
        /// </summary>
        private bool _init_yn = false;

        public void SendLeaveRequest()
        {
            NetworkHub.Sender.EndClubTlbList(_view_uid, _parent.club_no);
        }

        public void RequestLiveEventPage(int s_idx, int req_num)
        {
            NetworkHub.Sender.StartClubTlbList(_view_uid, _parent.club_no, s_idx, req_num, _inprogress_yn);
        }

        public void RefreshList()
        {
            if(!_init_yn) {
                _init_yn = true;
                _list_scroll.InitScroll();
            }

            // A new key is taken before the scroll update, so any reply still in flight for the
            // previous key no longer matches and is ignored.
            _view_uid = DataManager.Instance.alloc_sequential_key();
            _list_scroll.SendUpdate(true);
        }

        void Awake()
        {
        }

        public void HandleListUpdate(ClubPackets3.P_Club_TLB_List_Update_INFO data)
        {
            // Two filters drop an update: a key from an earlier activation, or a reply for the
            // other in-progress state. Only an update that passes both reaches the scroll, along
            // with its total count and start index.
            if (data.view_uid != _view_uid) return;
            if (_inprogress_yn != data.is_in_progress) return;
            _list_scroll.SetDisp(_view_uid, data.total_cnt, data.s_idx, data.datas);
        }

        /// <summary>
        /// Sent with every page request and compared against every update, so changing it makes
        /// replies for the other state fail the filter. It defaults to true.
        /// </summary>
        public bool _inprogress_yn = true;

        public void InitPanel()
        {
            if(!_init_yn) {
                _init_yn = true;
                _list_scroll.InitScroll();
            }

            _view_uid = DataManager.Instance.alloc_sequential_key();
            _list_scroll.SendUpdate(true);
        }

        public void OnDisable()
        {
            // Ends the server-side list for whatever key is current when the component is
            // disabled, using the parent's club number.
            NetworkHub.Sender.EndClubTlbList(_view_uid, _parent.club_no);
        }

        private void SingleScrollButtonCallback()
        {
        }

        private void UpdateSingleScroll()
        {
        }

        public void Draw_P_Club_TLB_List_Update_INFO(ClubPackets3.P_Club_TLB_List_Update_INFO data)
        {
            if (data.view_uid != _view_uid) return;
            if (_inprogress_yn != data.is_in_progress) return;
            _list_scroll.SetDisp(_view_uid, data.total_cnt, data.s_idx, data.datas);
        }

        public void ApplyListUpdate(ClubPackets3.P_Club_TLB_List_Update_INFO data)
        {
            if (data.view_uid != _view_uid) return;
            if (_inprogress_yn != data.is_in_progress) return;
            _list_scroll.SetDisp(_view_uid, data.total_cnt, data.s_idx, data.datas);
        }

        public void SendLiveEventList(int s_idx, int req_num)
        {
            NetworkHub.Sender.StartClubTlbList(_view_uid, _parent.club_no, s_idx, req_num, _inprogress_yn);
        }
        
        
        public void RequestLiveEventRange(int s_idx, int req_num)
        {
            NetworkHub.Sender.StartClubTlbList(_view_uid, _parent.club_no, s_idx, req_num, _inprogress_yn);
        }

        
        public void ActivatePanel()
        {
            if(!_init_yn) {
                _init_yn = true;
                _list_scroll.InitScroll();
            }

            _view_uid = DataManager.Instance.alloc_sequential_key();
            // Unlike InitPanel and RefreshList, this path asks the scroll for a player list page
            // instead of calling SendUpdate.
            _list_scroll.RequestPlayerListPage(true);
        }

        public int GetClubNo()
        {
            return _parent.club_no;
        }
    }
}
