/*
 * Panel for managing club leaderboards. The create and template buttons first ask the server for
 * menu permission and remember which button asked, and the permission reply opens the matching
 * popup. InitPanel and RefreshCurrentView take a fresh view uid; list updates whose uid or tab
 * does not match are dropped before being passed to the scroll list. Disabling the panel tells the
 * server to end the list for the current uid.
 */
using UnityEngine;

namespace RALVEREL
{
    public class club_leaderboard_main_panel : MonoBehaviour
    {
        enum PanelMarker
        {
            none = 0,
            create = 1,
            template = 2,
        }

        [SerializeField] club_leaderboard_main_popup _parent = null;
        [SerializeField] club_leaderboard_main_scroll _list_scroll = null;
        /// <summary>
        /// Remembers which button is waiting for a permission reply; while it is set, both buttons
        /// are ignored.
        /// </summary>
        private StampMarker<PanelMarker> _markerBefore = new StampMarker<PanelMarker>(PanelMarker.none);

        /// <summary>
        /// Chooses which list the server sends; updates for the other tab are ignored.
        /// </summary>
        public bool _is_create_tab = true;

        private int _view_uid = 0;
        private bool _init_yn = false;

        public void OnClickCreate()
        {
            if (_markerBefore.Marked) return;

            _markerBefore.MarkWithStamp(PanelMarker.create);
            NetworkHub.Sender.CheckClubMemberMenuPermission(_parent.club_no, "p8");
        }

        /// <summary>
        /// The scroll is set up only once, but each call takes a new uid, so replies for an older
        /// uid are dropped.
        /// </summary>
        public void InitPanel()
        {
            if(!_init_yn)
            {
                _init_yn            = true;
                _list_scroll.InitScroll();               
            }

            _view_uid = FSMonoSingleton<DataManager>.Instance.alloc_sequential_key();
            _list_scroll.SendUpdate(true);
        }

        public void SendLiveEventList(int view_idx, int cnt)
        {
            NetworkHub.Sender.StartTlbManageList(_view_uid, _parent.club_no, view_idx, cnt, _is_create_tab);
        }
        
        public void OnDisable()
        {
            NetworkHub.Sender.EndClubTlbManageList(_view_uid, _parent.club_no);
        }

        void Awake()
        {
        }

        public void RefreshCurrentView()
        {
            _view_uid = FSMonoSingleton<DataManager>.Instance.alloc_sequential_key();
            _list_scroll.RefreshCurrentView(_view_uid);
        }

        public void ResDataInfo(tortenia.pk_encoder pk_data)
        {
            // The marker is cleared on every permission reply, including errors, so the buttons
            // work again. A popup opens only on the create tab with no error.
            if( pk_data is ClubPackets3.P_Club_Member_MenuPermission_Check_RES res )
            {
                if(_is_create_tab && _markerBefore.Marked && res.err_cd == ErrorCode2.no_error)
                {
                    switch (_markerBefore.Stamp)
                    {
                        case PanelMarker.create: Singleton2<PopupManager3>.Instance.OpenLeaderboardCreatePopup(_parent.club_no, null); break;
                        case PanelMarker.template: Singleton2<PopupManager3>.Instance.OpenLeaderboardTemplatePopup(_parent.club_no); break;
                    }
                }

                _markerBefore.Unmark();
            }
        }

        public void OnClickTemplete()
        {
            if (_markerBefore.Marked) return;

            _markerBefore.MarkWithStamp(PanelMarker.template);
            NetworkHub.Sender.CheckClubMemberMenuPermission(_parent.club_no, "p8");
        }

        public int GetClubNo()
        {
            return _parent.club_no;
        }

        public void Draw_P_Club_TLB_Manage_List_Update_INFO(ClubPackets3.P_Club_TLB_Manage_List_Update_INFO res)
        {
            if(res.view_uid != _view_uid)                           return;
            if(_is_create_tab != res.is_create_tab)                 return;

            _list_scroll.SetDisp(_view_uid, res.total_cnt, res.s_idx, res.datas);
        }
    }
}
