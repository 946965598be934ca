/*
 * Drives one club's lobby screen. ShowPopup records the club and union numbers, stops the main
 * club lobby feed and requests the lobby view; replies then arrive through the Draw_ methods, the
 * signal handlers and ResDataInfo, which mostly ignore data for other clubs and update the game
 * list scroll. The game list is paged by SendUpdate under a sequence key, list replies carrying
 * another key are dropped, and OnDisable ends the view and list and clears the key. Closing
 * animates out, reloads the main club lobby panel and closes the view through the page controller.
 */
#define RALVEREL_ANALYTICS

using System;
using System.Collections;
using Loxodon.Framework.Services;
using UnityEngine;
using tortenia;

namespace RALVEREL
{
    public class Lobby_Club_View : MonoBehaviour
    {
        [SerializeField] UIBottomBtn _bottom_btn;
        [SerializeField] Lobby_Club_Game_List_Scroll _scroll;

        /// <summary>
        /// Union number set by ShowPopup; it is sent with lobby and game-list requests, and
        /// OnClickCreateClubGame passes whether it is non-zero.
        /// </summary>
        int _union_no = 0;
        int _clubNo = 0;
        /// <summary>
        /// Last lobby-view reply; it stays null until the first one arrives, so the logo/name and
        /// share buttons do nothing before then.
        /// </summary>
        ClubPackets3.P_Club_Lobby_View_Start_RES _lobby_view_pck = null;
        /// <summary>
        /// Sequence key tagging this view's game-list requests; 0 means none is held, so SendUpdate
        /// allocates one, and OnDisable clears it after ending the list.
        /// </summary>
        int _club_game_list_key = 0;
        /// <summary>
        /// Lets the membership-expiry check run once per ShowPopup, which resets it to false.
        /// </summary>
        bool _clubMemebershipExpireChecked = false;

        /// <summary>
        /// Set by CloseView or MarkCloseRequested so that the next OnEnable closes the view right
        /// after it is shown again.
        /// </summary>
        bool _isEnableClose = false;

        /// <summary>
        /// Subscriber on the ClubService messenger, created in Awake; OnEnable subscribes it to
        /// club status updates and OnDisable disposes it.
        /// </summary>
        private MessageSubscriber _clubSubscriber;

        public void Draw_P_Club_RG_Detail_Update_INFO(ClubPackets3.P_Club_RG_Detail_Update_INFO pck)
        {
            if (UnityExtensions.IsValid(_scroll))
                _scroll.Draw_P_Club_RG_Detail_Update_INFO(pck);
        }

        public void OnClickCreateClubGame()
        {
            NetworkHub.Sender.CreateClubGameBefore(_clubNo, _union_no != 0);
        }

        void OnTourApplyInfo(LiveTourPackets.P_Tour_Apply_INFO pck)
        {
            // 밸런싱 갱신이 필요할 경우에만 처리
            if (pck.should_balance_refresh != true)
                return;

            // Only a registration belonging to the club shown here restarts the main lobby for
            // that club.
            var flowerInfo = Singleton2<TournamentRegistry>.Instance.FindRegistration(pck.tour_no, PlayerStatus.none);
            if (flowerInfo.club_no != _clubNo)
                return;

            NetworkHub.Sender.StartMainLobby(flowerInfo.club_no);
        }

        public void OnClickClubData()
        {
            Singleton2<PopupManager3>.Instance.ShowClubData(_clubNo);
        }

        public void OnClickInBox()
        {
            Singleton2<PopupManager3>.Instance.ShowInBoxPopup(_clubNo);
        }


        private void OnEnable()
        {
            // Registers the lobby-update and club-name signal handlers; OnDisable removes them
            // again through DrawUI(false).
            DrawUI(true);

            // 로비에서 다른 곳으로 넘어가는 것을 구분하여 자동 닫기
            if(_isEnableClose)
            {
                OnClickClose();
            }

            _clubSubscriber.Subscribe<ClubModels.JackpotClubInfo>(OnClubStatusUpdated);
        }

        public void Draw_P_Club_Game_List_Update_INFO(ClubPackets3.P_Club_Game_List_Update_INFO pck)
        {
            // Updates flagged is_reg_view_list must carry this view's key; the key is compared as
            // a ushort, so only its low 16 bits count, e.g. key 65537 matches view_uid 1.
            if (pck.is_reg_view_list && (ushort)_club_game_list_key != pck.view_uid)
            {
                return;
            }

            if (_clubNo != pck.club_no)
                return;

            _scroll.SetDispFilter(pck);
            _scroll.SetDisp(pck.total_cnt, pck.s_idx, pck.datas);
        }

        // 리스트 키를 다시 할당하여 스크롤 재조정
        public void ReconnectClubLobby()
        {
            // With no pages loaded there is nothing to rebuild, so the old key is kept.
            if (_scroll.GetPageCnt() == 0)
                return;

            // A fresh key means replies still tagged with the old key fail the view_uid check in
            // the Draw methods.
            _club_game_list_key = FSMonoSingleton<DataManager>.Instance.alloc_sequential_key();
            _scroll.ResetScroll(false, false);
        }

        void CheckMembershipExpire()
        {
            if (_clubMemebershipExpireChecked)
                return;
            _clubMemebershipExpireChecked = true;

            // Only managers or masters of the club can see the alert.
            if (!ClubPermissions.IsManagerOrMaster(Singleton2<ClubLobbyManager>.Instance.GetClubInfo(_clubNo)))
                return;

            int dayLeft = Singleton2<ClubLobbyManager>.Instance.GetClubUnionMemberLeftDay(_clubNo);

            // The alert needs a positive GetMembershipExpired value and then five or fewer days
            // left, e.g. dayLeft 5 alerts while 6 does not.
            if (0 >= Singleton2<ClubLobbyManager>.Instance.GetMembershipExpired(_clubNo))
                return;

            if (5 < dayLeft)
                return;

            // Today's ISO date is compared with the per-club stored value and then stored, so a
            // matching date skips the popup.
            var date = TimeHelpers.ToIsoDateString(DateTime.Now);
            var pref = StringPreference.GetString($"membership_alert_{_clubNo}", "");

            if (date == pref)
                return;

            PrefsStore.SetString($"membership_alert_{_clubNo}", date);

            Singleton2<PopupManager3>.Instance.ShowMembershipExpireAlert(_clubNo);

        }

        public void Draw_P_Club_Lobby_View_Start_RES(ClubPackets3.P_Club_Lobby_View_Start_RES pck)
        {
            // Kept for the logo/name and share buttons, which read club data from it.
            _lobby_view_pck = pck;

            _clubNo = _lobby_view_pck.club_data.club_no;
            _scroll.SetClubNo(_clubNo);

            _bottom_btn.SetClubNo(_lobby_view_pck.club_data.club_no);

            // Redraws the club info and create-game rows from the new data, then runs the
            // membership check, which acts once per open.
            _scroll.UpdateViewsClubInfoViewHolder();
            _scroll.UpdateViewsCreateGameViewHolder();

            CheckMembershipExpire();
        }

        void DrawUI(bool addOrRemove)
        {
            // addOrRemove true registers both handlers and false unregisters them.
            EventRouter.Register(addOrRemove, SignalNames.ClubLobbyViewUpdateINFO, ClubLobbyUpdate_Lobby_Club_View);
            EventRouter.Register(addOrRemove, SignalNames.UpdateClubName, OnSignalClubName);
        }

        IEnumerator Co_CloseClubView()
        {
            // The slide-out animation, when this object has one, finishes before the main lobby is
            // reloaded and the view is closed.
            var animHolder = gameObject.GetComponent<FullScreenPopupOpenAnimator>();
            if (animHolder != null)
            {
                yield return StartCoroutine(animHolder.MoveOutFullScreen());
            }

            #region 클럽 메인로비
            // The club tab of the main lobby reloads its club list here, after ShowPopup ended its
            // feed with SendMainLobbyEnd.
            GameObject main_lobby = Singleton2<GameViewRegistry>.Instance.GetPageController().GetMainLobbyPanel(LobbyTab.club);
            if (null != main_lobby)
            {
                var club_main_lobby = main_lobby.GetComponent<Home_Club_Panel>();
                club_main_lobby.ClubListMainLobbyInfo();
            }
            #endregion

            Singleton2<GameViewRegistry>.Instance.GetPageController().CloseClubLobbyView();
            NetworkHub.Sender.SendNotification(0, false);
        }

        void OnMttStateStart(LiveTourPackets.P_MTT_State_Start_RES pck)
        {
            if (UnityExtensions.IsValid(_scroll))
                _scroll.TourOpenDetailPopup(pck.tour_no);
        }

        public void SendUpdate(int s_idx, int cnt, bool use_first_PK, bool useFilter)
        {
            // A request for zero rows is ignored.
            if (cnt == 0)
                return;

            // A new key is taken when none is held or when the caller passes use_first_PK;
            // otherwise further pages reuse the current key.
            if (_club_game_list_key == 0 || use_first_PK)
                _club_game_list_key = FSMonoSingleton<DataManager>.Instance.alloc_sequential_key();
                    
            NetworkHub.Sender.StartClubGameList(
                _clubNo, s_idx, cnt, use_first_PK, Singleton2<ClubLobbyManager>.Instance.GetLobbyData(_clubNo).Filter.GetFilterByTab(),
                _union_no, _club_game_list_key, useFilter
            );
            // The club number is saved to preferences under Club_No on each request.
            PrefsStore.SetInt("Club_No", _clubNo);
        }
        public void OnSignalClubName(HSVariant2 msg)
        {
            _scroll.RenameClub(BundleExtensions.GetClubNo(msg, 0));
        }

        void OnDisable()
        {
            DrawUI(false);

            // Ends the lobby view and the game list under the current key, then zeroes the key so
            // the next SendUpdate allocates a new one.
            NetworkHub.Sender.EndClubLobbyView();
            NetworkHub.Sender.EndClubGameList(_clubNo, _club_game_list_key);
            _club_game_list_key = 0;

            _clubSubscriber.Dispose();
        }

        void OnCheckPasswordRes(ClubPackets3.P_Club_Check_Password_RES pck)
        {
            if (!UnityExtensions.IsValid(_scroll))
                return;

            // A tour_no of 0 expands the row for table_no; any other value opens that tournament's
            // detail popup.
            if (pck.tour_no == 0)
            {
                _scroll.ExpandRGItem(pck.table_no);
                return;
            }
            _scroll.TourOpenDetailPopup(pck.tour_no);
        }

        void Awake()
        {
            _clubSubscriber = new MessageSubscriber(ContextHelper.GetServiceContainer().Resolve<ClubService>().Messenger);
        }

        public void RefreshVisibleItems()
        {
            _scroll?.RefreshVisibleItems();
        }

        private void OnClubStatusUpdated(ClubModels.JackpotClubInfo clubStatus)
        {
            if (_clubNo != clubStatus.ClubNo)
            {
                return;
            }
            _scroll.UpdateViewsClubInfoViewHolder();
        }

        public void OnClickClubCashier()
        {
            BasePopupMonoBehaviour popup = Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.ClubCounter, -1);
            // If the club counter popup is already open, nothing more is shown.
            if (null != popup)
            {
                return;
            }

            Singleton2<PopupManager3>.Instance.ShowCounterTrade(_clubNo);
        }

        public void CloseExpand(int rg_no)
        {
            _scroll?.Draw_CloseExpand(rg_no, false);
        }

        public void OnClickAdmin()
        {
            Singleton2<PopupManager3>.Instance.ShowAdminClubAdmin(_clubNo);
        }

        public void ExpandFilter()
        {
            _scroll?.OnFilterExpandCollapseButtonClicked();
        }

        public void CloseView()
        {
            // An active view closes now; in both cases the flag is set, so the next OnEnable
            // closes it as well.
            if (gameObject.activeInHierarchy)
            {
                OnClickClose();
            }

            _isEnableClose = true;
        }

        /// <summary>
        /// Leaves the view as it is and closes it at its next OnEnable.
        /// </summary>
        public void MarkCloseRequested()
        {
            _isEnableClose = true;
        }

        public void ClubLobbyUpdate_Lobby_Club_View(HSVariant2 msg)
        {
            // The message carries one of three payloads, checked in the order list, add_res,
            // cancel_res; the lobby and wait-list-add payloads apply only to this club, while a
            // cancel is passed to the scroll for any club.
            if (msg.ContainsKey("list"))
            {
                ClubPackets3.P_Club_Lobby_View_Start_RES pck = (ClubPackets3.P_Club_Lobby_View_Start_RES)msg.Get("list");

                if (_clubNo == pck.club_data.club_no)
                {
                    Draw_P_Club_Lobby_View_Start_RES(pck);
                }
            }
            else if (msg.ContainsKey("add_res"))
            {
                ClubPackets3.P_Club_RG_Detail_Wait_List_Add_RES pck = (ClubPackets3.P_Club_RG_Detail_Wait_List_Add_RES)msg.Get("add_res");

                if (pck.club_no == _clubNo && UnityExtensions.IsValid(_scroll))
                {
                    _scroll.Draw_P_Club_RG_Detail_Wait_List_Add_RES(pck);
                }
            }
            else if (msg.ContainsKey("cancel_res"))
            {
                ClubPackets3.P_Club_RG_Detail_Wait_List_Cancel_RES pck = (ClubPackets3.P_Club_RG_Detail_Wait_List_Cancel_RES)msg.Get("cancel_res");

                if (UnityExtensions.IsValid(_scroll))
                {
                    _scroll.Draw_P_Club_RG_Detail_Wait_List_Cancel_RES(pck);
                }
            }
        }

        public void OnClickGameTypeTab(int tabindex)
        {
            // Selecting the game-type tab that is already current does nothing.
            if (Singleton2<ClubLobbyManager>.Instance.GetLobbyData(_clubNo).Filter._game_type_button_index == tabindex)
                return;

            _scroll.SetGameFilterView(tabindex);
        }

        #region 버튼
        public void OnClickClose()
        {
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click, -1);
            StartCoroutine(Co_CloseClubView());
        }

        public void OnClickChangeClubLogoName()
        {
            // The popup needs the lobby reply for the club id and the cover images.
            if (_lobby_view_pck == null)
                return;
            Singleton2<PopupManager3>.Instance.ShowClubChangeNameLogoCover(_clubNo, Singleton2<ClubLobbyManager>.Instance.GetClubLogoImgURL(_lobby_view_pck.club_data.club_no), Singleton2<ClubLobbyManager>.Instance.GetClubLogoPrevImgURL(_lobby_view_pck.club_data.club_no), Singleton2<ClubLobbyManager>.Instance.GetClubName(_lobby_view_pck.club_data.club_no), _lobby_view_pck.club_data.club_id, _lobby_view_pck.club_data.club_cover_img, _lobby_view_pck.club_data.club_cover_img_prev);
        }

        public void OnClickClubMemberList()
        {
            Singleton2<PopupManager3>.Instance.OpenClubMemberPopup(_clubNo);
        }

        public void Refresh()
        {
            // Requests the lobby view again and resets the scroll with its first argument true,
            // where ReconnectClubLobby and ResetScroll pass false.
            NetworkHub.Sender.StartClubLobbyView(_clubNo, _union_no);
            _scroll.ResetScroll(true, false);
        }

        public void ResDataInfo(pk_encoder pck)
        {
            // Inactive views ignore every packet. Each known packet type is tried by cast in turn
            // and only the first match is handled; a redraw info refreshes only when param_1
            // equals this club.
            if (!gameObject.activeInHierarchy)
                return;

            var redrawInfo = pck as ProfileMessages.P_View_Redraw_INFO;
            if (redrawInfo != null)
            {
                if ((int)redrawInfo.param_1 == _clubNo)
                    Refresh();
                return;
            }

            var rgDetailStart = pck as ClubPackets3.P_Club_RG_Detail_Start_RES;
            if (rgDetailStart != null)
            {
                OnRgDetailStart(rgDetailStart);
                return;
            }

            var mttStateStart = pck as LiveTourPackets.P_MTT_State_Start_RES;
            if (mttStateStart != null)
            {
                OnMttStateStart(mttStateStart);
                return;
            }

            var checkPassword = pck as ClubPackets3.P_Club_Check_Password_RES;
            if (checkPassword != null)
            {
                OnCheckPasswordRes(checkPassword);
                return;
            }

            var tourApply = pck as LiveTourPackets.P_Tour_Apply_INFO;
            if (tourApply != null)
            {
                OnTourApplyInfo(tourApply);
            }
        }

        public void OnTabSlider(bool isNext)
        {
            int tabIndex = Singleton2<ClubLobbyManager>.Instance.GetLobbyData(_clubNo).Filter._game_type_button_index;

            // Tabs run from 0 to 5: next stops at 5 and previous stops at 0, e.g. index 5 with
            // isNext true does nothing.
            if (isNext && 5 > tabIndex)
            {
                OnClickGameTypeTab(tabIndex + 1);
                return;
            }

            if (!isNext && 0 < tabIndex)
            {
                OnClickGameTypeTab(tabIndex - 1);
            }
        }

        public void OnClickShareClub()
        {
            if (_lobby_view_pck == null || _lobby_view_pck.club_data == null)
                return;

            DLinkShareHelper.ShareClubLink(_lobby_view_pck.club_data.club_name, _lobby_view_pck.club_data.club_id, ClubPermissions.IsSuperAgent(Singleton2<ClubLobbyManager>.Instance.GetClubInfo(_clubNo)));
        }

        /// <summary>
        /// 스크롤처음으로
        /// </summary>
        public void ResetScroll()
        {
            _scroll?.ResetScroll(false, false);
        }

        void OnRgDetailStart(ClubPackets3.P_Club_RG_Detail_Start_RES pck)
        {
            if (UnityExtensions.IsValid(_scroll))
            {
                _scroll.ExpandRGItem(pck.table_no);
            }
        }

        #endregion 버튼
        #region Refresh
        /// <param name="clubNo"></param>
        /// <param name="unionNo"></param>
        public void ShowPopup(int clubNo, int unionNo)
        {
            var rect = transform.GetComponent<RectTransform>();
            // The RectTransform offsets are reset only when this object has one.
            if (rect != null)
            {
                UiTextHelpers.ResetOffsets(rect);
            }

            Singleton2<AnalyticsManager>.Instance.TrackEvent(new PopupRequest("ClubView"));

            // Club and union numbers must be set before the scroll and Refresh use them.
            _clubNo = clubNo;
            _union_no = unionNo;

            _scroll.SetClubNo(_clubNo);

            DateTime thsTime = DateTime.Now;
            // Requests the club's popup notice, passing the current time as Unix seconds.
            NetworkHub.Sender.GetPopupNotice(clubNo, TimeHelpers.ToUnixSeconds(thsTime, true));

            #region 클럽 메인로비

            GameObject lobby = Singleton2<GameViewRegistry>.Instance.GetPageController().GetMainLobbyPanel(LobbyTab.club);
            if (null != lobby)
            {
                var club_main_lobby = lobby.GetComponent<Home_Club_Panel>();
                // The main club lobby ends its feed while this view is open; Co_CloseClubView
                // reloads it on close.
                club_main_lobby.SendMainLobbyEnd();
            }
            #endregion

            // Visible rows are cleared before Refresh so rows from a previously shown club do not
            // stay on screen.
            _scroll.ClearVisibleAllItems();
            Refresh();

            // Re-arms the membership check for the lobby reply that follows this Refresh.
            _clubMemebershipExpireChecked = false;
        }
        #endregion Refresh

        #region 인터페이스
        public void Draw_P_Club_Game_List_Start_RES(ClubPackets3.P_Club_Game_List_Start_RES pck)
        {
            // Uses the same key filter as Draw_P_Club_Game_List_Update_INFO but has no club number
            // check and applies only the filter.
            if (pck.is_reg_view_list && (ushort)_club_game_list_key != pck.view_uid)
            {
                return;
            }
            _scroll.SetDispFilter(pck);
        }
        public int GetClubNo()
        {
            return _clubNo;
        }
        #endregion 인터페이스
    }
}
