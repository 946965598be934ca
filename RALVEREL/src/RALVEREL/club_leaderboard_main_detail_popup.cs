/*
 * Full-screen popup that shows one club leaderboard's details and offers edit, delete and close
 * actions. ShowPopup reads the club and leaderboard numbers from _vParam and resizes the union and
 * participant sections. It then requests the detail with a fresh view uid. The detail handler
 * drops responses carrying any other uid, initialises the list panel once, and fills the texts,
 * the state indicator and, for announced leaderboards, the reward list. Ranking updates reach the
 * list panel only when the announced state object is inactive. Disabling the object ends the
 * detail view for the current uid.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class club_leaderboard_main_detail_popup : BasePopupMonoBehaviour
    {
        /// <summary>
        /// Initialised by the first accepted detail response; it then receives the reward list or
        /// ranking updates.
        /// </summary>
        [SerializeField] private club_leaderboard_main_detail_panel _list_panel;

        /// <summary>
        /// Indexed by LeaderboardDetailState: DrawData activates the object whose index equals the
        /// state and turns the rest off. Index 0 (announced) also serves as the state check in the
        /// ranking, delete and purchase methods.
        /// </summary>
        [SerializeField] private GameObject[] _state_objs;

        [SerializeField] private Text _title_text;
        [SerializeField] private GameObject _union_info_obj;
        [SerializeField] private Text _union_info_text;

        [SerializeField] private Text _period_text;
        [SerializeField] private Text _tourtype_text;
        [SerializeField] private Text _gametype_text;
        [SerializeField] private Text _buyin_text;
        [SerializeField] private Text _participants_text;

        /// <summary>
        /// _information_rt grows or shrinks by the height of each toggled section, and _reward_rt's
        /// top edge follows that height.
        /// </summary>
        [SerializeField] private RectTransform _information_rt;
        [SerializeField] private RectTransform _reward_rt;
        [SerializeField] private GameObject _participants_obj;
        [SerializeField] private GameObject _bottom_obj;

        /// <summary>
        /// Stays -1 until ShowPopup reads the parameters.
        /// </summary>
        public int club_no { get; private set; } = -1;
        public int lb_no { get; private set; } = 0;

        /// <summary>
        /// Key of the latest detail request. Replaced on every request, compared against incoming
        /// detail responses, and sent when the view ends.
        /// </summary>
        private int _view_uid = 0;

        public int GetClubNo()
        {
            return club_no;
        }

        public int GetLeaderboardNo()
        {
            return lb_no;
        }

        public override bool ShowPopup()
        {
            // Offsets are reset before any section toggling so the size arithmetic starts from a
            // known layout.
            RectTransform rt = transform.GetComponent<RectTransform>();
            if (rt != null)
                UiTextHelpers.ResetOffsets(rt);

            // club_no must be set before ShowPartipants, because the union check looks it up.
            club_no = BundleExtensions.GetClubNo(_vParam, 0);
            lb_no = _vParam.GetInt("lb_no");
            ShowPartipants(_vParam.IsTrue("record_panel_yn"));

            // A new key per request makes responses to any earlier request fail the uid check in
            // the detail handler.
            _view_uid = FSMonoSingleton<DataManager>.Instance.alloc_sequential_key();
            NetworkHub.Sender.GetClubTlbManageViewDetail(_view_uid, club_no, lb_no);

            return true;
        }

        /// <summary>
        /// Each section is toggled only when its wanted state differs from its current active
        /// state. This keeps AddAndSubSize from adding or removing the same height twice.
        /// </summary>
        private void ShowPartipants(bool bShow)
        {
            // 유니온 속한 클럽 인지 확인
            bool isUnion = Singleton2<ClubLobbyManager>.Instance.GetUnionNo(club_no) > 0;
            // A club counts as a union club when ClubLobbyManager reports a union number above 0.
            if (isUnion != _union_info_obj.activeSelf)
            {
                AddAndSubSize(_union_info_obj, isUnion);
            }
            
            if (bShow != _participants_obj.activeSelf)
            {
                AddAndSubSize(_participants_obj, bShow);
                if(!bShow)
                {
                    // With participants hidden, the reward area's bottom edge is raised by 208
                    // units; with them shown, it returns to zero.
                    _reward_rt.offsetMin = new Vector2(0f, 208f);
                }
                else
                     _reward_rt.offsetMin = Vector2.zero;
            }
            
            // The bottom object is shown exactly when the participants section is hidden.
            _bottom_obj.SetActive(!bShow);
        }

        public void ShowMultiDayPopup()
        {
            // Index 1 is the in_progress state. Only then is the dialog wired to callback_Delete;
            // otherwise the dialog has no callback.
            if (_state_objs[1].activeSelf)
            {
                Singleton2<PopupManager3>.Instance.ShowMessageBox(DialogButtons.OK, Singleton2<LocalizationManager>.Instance.Translate("vm"), Singleton2<LocalizationManager>.Instance.GetLocalizedText(""),
                Singleton2<LocalizationManager>.Instance.GetLocalizedText("label_sng"), Singleton2<LocalizationManager>.Instance.GetLocalizedText("PostAsync"), new ModelEventHandler(callback_Delete), null, SizeCategory.Large, PopupCode.Common);
                return;
            }

            Singleton2<PopupManager3>.Instance.ShowMessageBox(DialogButtons.Unknown, Singleton2<LocalizationManager>.Instance.GetLocalizedText("label_ante_bb"), Singleton2<LocalizationManager>.Instance.GetLocalizedText("X"),
            Singleton2<LocalizationManager>.Instance.Translate("multiDay"), "v", null, null, SizeCategory.Large, PopupCode.Common);
        }

        public override void OnClickClose()
        {
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click, -1L);
            // Closing waits for the animator's move-out when one exists; without one, ClosePopup
            // runs at the coroutine's first step.
            StartCoroutine(MoveOutCoroutine());
        }

        IEnumerator MoveOutCoroutine()
        {
            FullScreenPopupOpenAnimator animator = this.gameObject.GetComponent<FullScreenPopupOpenAnimator>();
            if( animator != null )
            {
                yield return StartCoroutine( animator.MoveOutFullScreen() );
            }

            ClosePopup();
        }

        public void OnClickEdit()
        {
            Singleton2<PopupManager3>.Instance.ShowNetworkWait(NetworkWaitPopup.WaitPopupType.None, "OnClickEdit");
            // Asks for the editable leaderboard view; the wait popup is shown first so it covers
            // the request.
            NetworkHub.Sender.GetClubTlbManageView(club_no, lb_no);
        }

        /// <summary>
        /// Example: a 100-high section being shown with the info area at 300 gives 400, and the
        /// reward top offset becomes -400. Hiding it instead gives 200 and -200.
        /// </summary>
        private void AddAndSubSize(GameObject go, bool isAdd)
        {
            // The section's own height is read before SetActive changes it.
            float heightSize = go.GetComponent<RectTransform>().sizeDelta.y;
            if (!isAdd)
                heightSize = heightSize * -1;

            _information_rt.sizeDelta = new Vector2(_information_rt.sizeDelta.x, _information_rt.sizeDelta.y + heightSize);
            // Pins the reward area's top just below the resized information area.
            _reward_rt.offsetMax = new Vector2(0, -_information_rt.sizeDelta.y);
            go.SetActive(isAdd);
        }

        public void Draw_P_Club_TLB_Manage_View_Detail_Update_INFO(ClubPackets3.P_Club_TLB_Manage_View_Detail_Update_INFO res)
        {
            // Drops responses to any request other than the latest one.
            if (res.view_uid != _view_uid)
                return;
            
            // The panel is set up once, from the first accepted response's union flag and state;
            // later state changes do not reinitialise it.
            if(!_list_panel.init_yn)
                _list_panel.InitPanel(res.lb_data.is_union, res.lb_data.lb_state);
            
            DrawData(res);
        }

        private void DrawData(ClubPackets3.P_Club_TLB_Manage_View_Detail_Update_INFO res)
        {
            UiTextHelpers.SetTextTruncated(_title_text, res.lb_data.title);

            if (!res.lb_data.is_union)
                _union_info_text.text = Singleton2<LocalizationManager>.Instance.Translate("label_off");
            else
            {
                // For union leaderboards the label summarises the club filter: all clubs in the
                // union, or the first selected club name and the selected count.
                _union_info_text.text = NumberFormatting.ClubFilterLabel(res.lb_data.all_club_at_union,
                         res.lb_data.sel_1_club_name, res.lb_data.sel_club_cnt);
            }
            
            // Shows the period as start ~ end and the buy-in as a low ~ high chip range formatted
            // for this club.
            _period_text.text = $"{TimeHelpers.FormatUnixDottedDateTime(res.lb_data.start_dt)} ~ {TimeHelpers.FormatUnixDottedDateTime(res.lb_data.end_dt)}";
            _buyin_text.text = $"{NumberFormatting.FormatClubChip(club_no, res.lb_data.buyin_start, ScalingMode.Auto)} ~ {NumberFormatting.FormatClubChip(club_no, res.lb_data.buyin_end, ScalingMode.Auto)}";
            _participants_text.text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_autostart_players"), NumberFormatting.FormatGrouped(res.lb_data.joined_player_cnt));

            _tourtype_text.text = PokerGameExtensions.GetTourFilterLabel(res.lb_data.tour_ty);
            _gametype_text.text = PokerGameExtensions.JoinGameNames(res.lb_data.game_list);

            // Any status not listed below keeps the announced default.
            LeaderboardDetailState nState = LeaderboardDetailState.announced;
            switch (res.lb_data.lb_state)
            {
                case EventStatus.announced:
                    nState = LeaderboardDetailState.announced;
                    break;

                case EventStatus.in_progress:
                    nState = LeaderboardDetailState.in_progress;
                    break;

                case EventStatus.ended:
                    nState = LeaderboardDetailState.ended;
                    break;

                case EventStatus.deleted:
                    nState = LeaderboardDetailState.deleted;
                    break;

                default:
                    break;
            }

            // state UI
            for (int i = 0; i < _state_objs.Length; i++)
            {
                // The enum values 0 to 3 double as indices into _state_objs.
                _state_objs[i].SetActive(i == (int)nState ? true : false);
            }

            // Rewards are built only for announced leaderboards; in other states the list comes
            // from ranking updates.
            if(nState == LeaderboardDetailState.announced)
            {
                //보상
                List<PokerPackets2.P_Club_TLB_Rank> list = new List<PokerPackets2.P_Club_TLB_Rank>();

                // Rank is the entry's position plus one, so the third entry gets rank 3.
                for (int i = 0; i < res.datas.Count; i++)
                {
                    PokerPackets2.P_Club_TLB_Rank datas = new PokerPackets2.P_Club_TLB_Rank();
                    if (res.datas[i].reward_ty == ItemKind.membership)
                    {
                        // For membership rewards, reward_amount is used as the key to find a
                        // membership reward. The shown amount becomes that reward's day count, and
                        // its grade is copied. Other reward types are copied unchanged.
                        DataManager.MembershipRewardTable.MembershipReward mempership = DataManager.SendMembership.FindRewardByGp((int)res.datas[i].reward_amount);
                        datas.rank = i + 1;
                        datas.reward_ty = res.datas[i].reward_ty;
                        datas.reward_amount = mempership.day;
                        datas.reward_txt = res.datas[i].reward_txt;
                        datas.reward_grade = mempership.grade;
                    }
                    else
                    {
                        datas.rank = i + 1;
                        datas.reward_ty = res.datas[i].reward_ty;
                        datas.reward_amount = res.datas[i].reward_amount;
                        datas.reward_txt = res.datas[i].reward_txt;
                    }
                    list.Add(datas);
                }

                // The whole list is handed to the panel at once, starting from position 0.
                _list_panel.SetScroll(0, list.Count, 0, ref list, ErrorCode2.no_error);
            }
        }

        public void Draw_P_Club_TLB_Manage_View_Ranking_Update_INFO(ClubPackets3.P_Club_TLB_Manage_View_Ranking_Update_INFO res)
        {
            if (_state_objs[0].activeSelf)  // 발표중일땐 랭킹 안 보임
                return;

            _list_panel.Draw_P_Club_TLB_Manage_View_Ranking_Update_INFO(res);
        }

        public void DrawRankingIfVisible(ClubPackets3.P_Club_TLB_Manage_View_Ranking_Update_INFO res)
        {
            // Skips drawing while state object 0 is active.
            if (_state_objs[0].activeSelf)
                return;

            // Same check and forwarding as Draw_P_Club_TLB_Manage_View_Ranking_Update_INFO.
            _list_panel.Draw_P_Club_TLB_Manage_View_Ranking_Update_INFO(res);
        }

        public void RefreshPanel()
        {
            // Repeats only the request part of ShowPopup, without layout changes. The new uid
            // makes any response to the previous request be dropped.
            _view_uid = FSMonoSingleton<DataManager>.Instance.alloc_sequential_key();
            NetworkHub.Sender.GetClubTlbManageViewDetail(_view_uid, club_no, lb_no);
        }

        public void ReloadDetail()
        {
            _view_uid = FSMonoSingleton<DataManager>.Instance.alloc_sequential_key();
            // Identical to RefreshPanel.
            NetworkHub.Sender.GetClubTlbManageViewDetail(_view_uid, club_no, lb_no);
        }

        public void OnDisable()
        {
            // Unity calls this when the object is disabled. It ends the detail view using the uid
            // of the latest request; UnsubscribeDetail does the same on demand.
            NetworkHub.Sender.EndClubTlbManageDetail(_view_uid, club_no);
        }

        public void UnsubscribeDetail()
        {
            NetworkHub.Sender.EndClubTlbManageDetail(_view_uid, club_no);
        }

        public void OnClickDelete()
        {
            if(_state_objs[0].activeSelf)               // 발표중일땐 정말로 삭제하시겠습니까?
            {
                // Confirmation with Yes and No; Yes reaches callback_Delete, which sends the
                // delete request.
                Singleton2<PopupManager3>.Instance.ShowMessageBox( DialogButtons.YesNo, Singleton2<LocalizationManager>.Instance.Translate("title_delete_leaderboard"), Singleton2<LocalizationManager>.Instance.Translate("msg_delete_leaderboard_announced"),
                Singleton2<LocalizationManager>.Instance.Translate("btn_confirm"), Singleton2<LocalizationManager>.Instance.Translate("btn_cancel"), new ModelEventHandler(callback_Delete), null, SizeCategory.Small, PopupCode.Common);
            }
            else                                        // 진행 중일땐 리더보드가 진행중이기 때문에 중지하실수 없습니다. + 마감 후 삭제가 가능합니다. 
            {
                Singleton2<PopupManager3>.Instance.ShowMessageBox( DialogButtons.OK, Singleton2<LocalizationManager>.Instance.Translate("title_delete_leaderboard"), Singleton2<LocalizationManager>.Instance.Translate("msg_delete_leaderboard_progress"),
                Singleton2<LocalizationManager>.Instance.Translate("btn_confirm"), "", null, null, SizeCategory.Small, PopupCode.Common );
            }
        }

        public void callback_Delete(YesNoUnknown button_index, object param)
        {
            // Only Yes sends the delete; every other button does nothing.
            if (button_index == YesNoUnknown.Yes)
            {
                Singleton2<PopupManager3>.Instance.ShowNetworkWait(NetworkWaitPopup.WaitPopupType.None, "callback_Delete");
                NetworkHub.Sender.DeleteClubTlbManage(club_no, lb_no);
            }
        }

        public void ShowPurchasePopup()
        {
            // In the announced state, the Yes/No dialog is wired to callback_Delete, so Yes sends
            // a delete request. Otherwise an OK dialog with the MustExitTable code is shown, with
            // no callback.
            if( _state_objs[0].activeSelf )
            {
                Singleton2<PopupManager3>.Instance.ShowMessageBox(DialogButtons.YesNo, Singleton2<LocalizationManager>.Instance.Translate("btn_purchase"), Singleton2<LocalizationManager>.Instance.Translate("All-In"), Singleton2<LocalizationManager>.Instance.Translate(" t0_.y:"), Singleton2<LocalizationManager>.Instance.Translate("label_sort_winnings"),
                new ModelEventHandler(callback_Delete), null, SizeCategory.Large, PopupCode.Common);
            }
            else
            {
                Singleton2<PopupManager3>.Instance.ShowMessageBox(DialogButtons.OK, Singleton2<LocalizationManager>.Instance.GetLocalizedText("label_reward_s_membership_90"), Singleton2<LocalizationManager>.Instance.Translate(","), Singleton2<LocalizationManager>.Instance.GetLocalizedText("player_id"),
                "#f7f7f7", null, null, SizeCategory.Large, PopupCode.MustExitTable);
            }
        }

        public override void ClosePopup(bool force = false)
        {
            base.ClosePopup(force);
        }

        /// <summary>
        /// Values match the _state_objs indices; DrawData's mapping never produces max.
        /// </summary>
        private enum LeaderboardDetailState : int
        {
            announced = 0,
            in_progress = 1,
            ended = 2,
            deleted = 3,
            max = 4,
        }

        public override PopupType2 PopupType
        {
            get
            {
                // Identifies this popup to the popup framework.
                return PopupType2.ClubLeaderBoardMainDetail;
            }
        }
    }
}
