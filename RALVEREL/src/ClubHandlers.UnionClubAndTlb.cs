/*
 * Handles server responses for union management, union credit transfers and club leaderboard
 * templates, each through a nested PacketSender subclass whose CanProcess reads the received
 * packet. Every numbered handler except UnionGrantCreditInfoHandler first checks packet.err_cd; on
 * an error it returns whatever ErrorPopups.ShowErrorCode returns. On success it hands the packet
 * to the relevant popups, either through InvokeOnPopups with a list of popup types or through
 * GetPopup followed by a null check. Where the action changed server state, it also shows a
 * localized confirmation. The handlers share only the PopupManager3 and LocalizationManager
 * singletons, so which screens update depends on which popups GetPopup can find at that moment.
 */
using UnityEngine;
using RALVEREL;
using RALVEREL.Credit;
using tortenia;
using static ClubPackets3;

public static partial class ClubHandlers
{ //유니온_클럽_리스트_가져오기
    /// <summary>
    /// Answers the request for the union's club list. Four popup types take this same response, so
    /// any of them that is open can redraw from one reply.
    /// </summary>
    public class UnionClubListAllHandler : PacketSender<P_Club_Union_Club_List_All_RES>
    {
        protected override bool CanProcess()
        {
            // Success is the only case that falls through to the final return true; the error
            // branch returns ShowErrorCode's own result instead.
            if (packet.err_cd == ErrorCode2.no_error)
            {
                // The lambda captures nothing; InvokeOnPopups supplies the packet as pk, and each
                // popup of the listed types gets ResDataInfo(pk).
                Singleton2<PopupManager3>.Instance.InvokeOnPopups<P_Club_Union_Club_List_All_RES>((popup, pk) =>
                popup.ResDataInfo(pk), packet
                , new PopupType2[] { PopupType2.Union_Member_Search
                , PopupType2.Union_Club_List
                , PopupType2.Union_Data
                , PopupType2.Union_Grant_Credit });
            }
            else
            {
                // GetCurrentMethod runs inside CanProcess here and in every handler below, so the
                // name passed is "CanProcess", not the handler's class name. club_no travels along
                // with the error code.
                return ErrorPopups.ShowErrorCode(packet.err_cd, System.Reflection.MethodBase.GetCurrentMethod().Name, packet.club_no, -1L, "");
            }

            return true;
        }
    }

    //유니온_클럽_상세_정보
    public class UnionClubDetailHandler : PacketSender<P_Club_Union_Club_Detail_RES>
    {
        /// <summary>
        /// Only the Union_Club_List_Detail popup consumes the detail response.
        /// </summary>
        protected override bool CanProcess()
        {
            if (packet.err_cd == ErrorCode2.no_error)
            {
                Singleton2<PopupManager3>.Instance.InvokeOnPopups<P_Club_Union_Club_Detail_RES>((popup, pk) =>
                popup.ResDataInfo(pk), packet
                , new PopupType2[] { PopupType2.Union_Club_List_Detail });
            }
            else
            {
                return ErrorPopups.ShowErrorCode(packet.err_cd, System.Reflection.MethodBase.GetCurrentMethod().Name, packet.club_no, -1L, "");
            }

            return true;
        }
    }

    //유니온_클럽_라이브제한_가져오기
    public class UnionClubRestrictGetHandler : PacketSender<P_Club_Union_Club_RestrictGame_Get_RES>
    {
        /// <summary>
        /// Delivers the current restriction settings to the ClubMemberRestrictAccess popup, the
        /// same popup the set handler below refreshes after saving.
        /// </summary>
        protected override bool CanProcess()
        {
            if (packet.err_cd == ErrorCode2.no_error)
            {
                Singleton2<PopupManager3>.Instance.InvokeOnPopups<P_Club_Union_Club_RestrictGame_Get_RES>((popup, pk) =>
                popup.ResDataInfo(pk), packet
                , new PopupType2[] { PopupType2.ClubMemberRestrictAccess });
            }
            else
            {
                return ErrorPopups.ShowErrorCode(packet.err_cd, System.Reflection.MethodBase.GetCurrentMethod().Name, packet.club_no, -1L, "");
            }

            return true;
        }
    }

    //유니온_클럽_라이브제한_설정
    public class UnionClubRestrictSetHandler : PacketSender<P_Club_Union_Club_RestrictGame_Set_RES>
    {
        protected override bool CanProcess()
        {
            if (packet.err_cd == ErrorCode2.no_error)
            {
                // Shows the "saved" confirmation before the popups are refreshed. Both steps
                // happen only on success, because the error branch returns before reaching the
                // refresh.
                Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_changes_saved"), 
                    MessageBoxKind.Confirm, -1L);
            }
            else
            {
                return ErrorPopups.ShowErrorCode(packet.err_cd, System.Reflection.MethodBase.GetCurrentMethod().Name, packet.club_no, -1L, "");
            }

            // Three popups are refreshed after a save: the restriction popup plus the detail and
            // list views, which can also show the restriction state.
            Singleton2<PopupManager3>.Instance.InvokeOnPopups<P_Club_Union_Club_RestrictGame_Set_RES>((popup, pk) =>
            popup.ResDataInfo(pk), packet
            , new PopupType2[] { PopupType2.ClubMemberRestrictAccess
            , PopupType2.Union_Club_List_Detail
            , PopupType2.Union_Club_List });
            return true;
        }
    }

    //유니온_권한_경기_생성_토글_설정
    public class UnionCreateTableHandler : PacketSender<P_Club_Union_Auth_CreateTable_RES>
    {
        /// <summary>
        /// Confirms the toggle that lets sharers create union games. Unlike most handlers, it
        /// touches a popup on the error path as well.
        /// </summary>
        protected override bool CanProcess()
        {
            if (packet.err_cd != ErrorCode2.no_error)
            {
                // On failure the detail popup still receives the failed packet, with its non-zero
                // err_cd, before the error popup appears.
                var popup = Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.Union_Club_List_Detail, -1);
                if (popup != null)
                {
                    popup.ResDataInfo(packet);
                }
                return ErrorPopups.ShowErrorCode(packet.err_cd, System.Reflection.MethodBase.GetCurrentMethod().Name, packet.club_no, -1L, "");
            }

            // Only the value 1 selects the "on" message. Any other value, such as 0 or 2, shows
            // the "off" message.
            if (1 == packet.can_create_union_game)
            {
                //경기 생성 권한 공유자 허용
                Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("info_union_authority_game_on_complete"),
                    MessageBoxKind.Confirm, -1L);
            }
            else
            {
                //경기 생성 권한 공유자 허용 해제
                Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("info_union_authority_game_off_complete"),
                    MessageBoxKind.Confirm, -1L);
            }
            return true;
        }
    }

    //유니온_클럽_중단
    public class UnionClubSuspendHandler : PacketSender<P_Club_Union_Club_Suspend_RES>
    {
        /// <summary>
        /// Mirrors UnionCreateTableHandler for suspending a union club, then also refreshes the
        /// club list on success.
        /// </summary>
        protected override bool CanProcess()
        {
            if (packet.err_cd != ErrorCode2.no_error)
            {
                // As in the create-table handler, the detail popup sees the failed response before
                // the error is shown.
                var popup = Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.Union_Club_List_Detail, -1);
                if (popup != null)
                {
                    popup.ResDataInfo(packet);
                }
                return ErrorPopups.ShowErrorCode(packet.err_cd, System.Reflection.MethodBase.GetCurrentMethod().Name, packet.club_no, -1L, "");
            }

            // suspend_yn picks the message: true shows the suspend-on text and false shows the
            // suspend-off text.
            if (packet.suspend_yn == true)
            {
                //중단 허용
                Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_union_member_suspend_on"),
                    MessageBoxKind.Confirm, -1L);
            }
            else
            {
                //중단 허용 취소
                Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_union_member_suspend_off"),
                    MessageBoxKind.Confirm, -1L);
            }
            // Runs only after a successful response, since the error branch has already returned.
            // The list popup is updated after the confirmation is shown.
            var popupUnionClubList = Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.Union_Club_List, -1);
            if (popupUnionClubList != null)
            {
                popupUnionClubList.ResDataInfo(packet);
            }
            return true;
        }
    }

    //유니온_데이터관리_조회
    public class UnionDataHandler : PacketSender<P_Club_Union_Data_RES>
    {
        /// <summary>
        /// Passes the data-management query result to the Union_Data popup if GetPopup returns one;
        /// otherwise the packet is dropped without error.
        /// </summary>
        protected override bool CanProcess()
        {
            if (packet.err_cd == ErrorCode2.no_error)
            {
                var popup = Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.Union_Data, -1);
                if (popup != null)
                {
                    popup.ResDataInfo(packet);
                }
            }
            else
            {
                return ErrorPopups.ShowErrorCode(packet.err_cd, System.Reflection.MethodBase.GetCurrentMethod().Name, packet.club_no, -1L, "");
            }

            return true;
        }
    }

    //유니온_유니온_크래딧_관리_조회
    public class UnionCreditMainHandler : PacketSender<P_Club_Union_Credit_Main_RES>
    {
        /// <summary>
        /// Sends the credit-management summary to the Union_Grant_Credit popup, which also receives
        /// send-out, claim-back and trade-record responses below.
        /// </summary>
        protected override bool CanProcess()
        {
            if (packet.err_cd == ErrorCode2.no_error)
            {
                var popup = Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.Union_Grant_Credit, -1);
                if (popup != null)
                {
                    popup.ResDataInfo(packet);
                }
            }
            else
            {
                return ErrorPopups.ShowErrorCode(packet.err_cd, System.Reflection.MethodBase.GetCurrentMethod().Name, packet.club_no, -1L, "");
            }
            return true;
        }
    }

    //유니온_유니온_크래딧_송금_회수_조회
    public class UnionCreditCheckHandler : PacketSender<P_Club_Union_Credit_Check_RES>
    {
        protected override bool CanProcess()
        {
            if (packet.err_cd == ErrorCode2.no_error)
            {
                // The `as` cast makes a popup of another class behave like a missing one: the
                // result is null and the update is skipped instead of throwing.
                var popup1 = Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.Union_Grant_SendOut, -1) as CreditUnionSendOutPopup;
                if (popup1 != null)
                {
                    popup1.ResDataInfo(packet);
                }

                // The same check response goes to the claim-back popup as well, so either screen
                // can use it, whichever one is open.
                var popup2 = Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.Union_Grant_ClaimBack, -1) as CreditUnionClaimBackPopup;
                if (popup2 != null)
                {
                    popup2.ResDataInfo(packet);
                }
            }
            else
            {
                return ErrorPopups.ShowErrorCode(packet.err_cd, System.Reflection.MethodBase.GetCurrentMethod().Name, packet.club_no, -1L, "");
            }

            return true;
        }
    }

    //유니온_유니온_크래딧_송금
    public class UnionSendOutHandler : PacketSender<P_Club_Union_Send_Out_RES>
    {
        /// <summary>
        /// Completes a credit send-out: shows the confirmation first, then refreshes the send-out
        /// popup and the credit overview popup from the same packet.
        /// </summary>
        protected override bool CanProcess()
        {
            if (packet.err_cd != ErrorCode2.no_error)
            {
                return ErrorPopups.ShowErrorCode(packet.err_cd, System.Reflection.MethodBase.GetCurrentMethod().Name, packet.club_no, -1L, "");
            }
            else
            {
                Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_credit_send_complete"),
                MessageBoxKind.Confirm, -1L);

                var popup1 = Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.Union_Grant_SendOut, -1);
                if (popup1 != null)
                {
                    popup1.ResDataInfo(packet);
                }
                   // The overview popup is refreshed separately from the send-out popup, so both
                   // redraw from this single response.
                   var popup2 = Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.Union_Grant_Credit, -1);
                if (popup2 != null)
                {
                    popup2.ResDataInfo(packet);
                }
            }
            return true;
        }
    }

    //유니온_유니온_크래딧_회수
    public class UnionClaimBackHandler : PacketSender<P_Club_Union_Claim_Back_RES>
    {
        /// <summary>
        /// Counterpart of UnionSendOutHandler for reclaiming credit, with the claim-back popup in
        /// place of the send-out one.
        /// </summary>
        protected override bool CanProcess()
        {
            if (packet.err_cd != ErrorCode2.no_error)
            {
                return ErrorPopups.ShowErrorCode(packet.err_cd, System.Reflection.MethodBase.GetCurrentMethod().Name, packet.club_no, -1L, "");
            }
            else
            {
                Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_union_claim_complete"),
                MessageBoxKind.Confirm, -1L);
                    
                var popup1 = Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.Union_Grant_ClaimBack, -1);
                if (popup1 != null)
                {
                    popup1.ResDataInfo(packet);
                }
                var popup2 = Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.Union_Grant_Credit, -1);
                if (popup2 != null)
                {
                    popup2.ResDataInfo(packet);
                }
            }
            return true;
        }
    }

    //유니온_유니온_크래딧_갱신
    public class UnionGrantCreditInfoHandler : PacketSender<P_Club_Union_Grant_Credit_INFO>
    {
        /// <summary>
        /// Handles a pushed credit-change notice. It reads only club_no from the packet and asks
        /// the server for that club's balance through NetworkHub.Sender, without checking err_cd.
        /// </summary>
        protected override bool CanProcess()
        {
            NetworkHub.Sender.GetClubBalance(packet.club_no);
            return true;
        }
    }

    //유니온_유니온_거래_내역_조회
    public class UnionTradeRecordHandler : PacketSender<P_Club_Union_Trade_Record_RES>
    {
        /// <summary>
        /// Trade history is delivered to the same Union_Grant_Credit popup as the credit summary;
        /// that popup's ResDataInfo is given both packet types.
        /// </summary>
        protected override bool CanProcess()
        {
            if (packet.err_cd == ErrorCode2.no_error)
            {
                var popup = Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.Union_Grant_Credit, -1);
                if (popup != null)
                {
                    popup.ResDataInfo(packet);
                }
            }
            else
            {
                return ErrorPopups.ShowErrorCode(packet.err_cd, System.Reflection.MethodBase.GetCurrentMethod().Name, packet.club_no, -1L, "");
            }

            return true;
        }
    }

    //유니온_유니온_클럽_제거
    public class UnionRemoveClubHandler : PacketSender<P_Club_Union_Remove_Club_RES>
    {
        /// <summary>
        /// After a club is removed, the detail and removal-confirmation popups are closed, and only
        /// the list popup stays to be refreshed.
        /// </summary>
        protected override bool CanProcess()
        {
            if (packet.err_cd == ErrorCode2.no_error)
            {
                Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_removal_club_complete"),
                MessageBoxKind.Confirm, -1L);

                // Closing happens before the list refresh, so the list that redraws is the screen
                // left visible.
                Singleton2<PopupManager3>.Instance.ClosePopup(PopupType2.Union_Club_List_Detail, false);
                Singleton2<PopupManager3>.Instance.ClosePopup(PopupType2.Union_Removal_Club, false);

                var popup = Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.Union_Club_List, -1);
                if (popup != null)
                {
                    popup.ResDataInfo(packet);
                }
            }
            else
            {
                return ErrorPopups.ShowErrorCode(packet.err_cd, System.Reflection.MethodBase.GetCurrentMethod().Name, packet.club_no, -1L, "");
            }

            return true;
        }
    }

    //유니온 - 유니온  회원탈퇴
    public class UnionLeaveHandler : PacketSender<P_Club_Union_Leave_Union_RES>
    {
        /// <summary>
        /// After leaving a union, refreshes the union main popup, closes the leave popup and then
        /// shows the confirmation.
        /// </summary>
        protected override bool CanProcess()
        {
            if (packet.err_cd == ErrorCode2.no_error)
            {
                var popup = Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.Union_Main, -1);
                if (popup != null)
                {
                    popup.ResDataInfo(packet);
                }
                // The direct cast throws InvalidCastException if something other than
                // Lobby_Club_Union_Leave_Popup is registered under Union_Leave; a null result
                // passes through the cast and is caught by the check below.
                var popupleave = (Lobby_Club_Union_Leave_Popup)Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.Union_Leave, -1);
                if(popupleave != null)
                {
                    popupleave.ClosePopup(false);
                }
                Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_leave_union1"), MessageBoxKind.Confirm, -1L);
            }
            else
            {
                return ErrorPopups.ShowErrorCode(packet.err_cd, System.Reflection.MethodBase.GetCurrentMethod().Name, packet.club_no, -1L, "");
            }

            return true;
        }
    }

    //유니온 - 유니온 삭제
    public class UnionDisbandHandler : PacketSender<P_Club_Union_Disband_RES>
    {
        /// <summary>
        /// Same sequence as UnionLeaveHandler but for disbanding: refresh main, close the disband
        /// popup, then confirm.
        /// </summary>
        protected override bool CanProcess()
        {
            if (packet.err_cd != ErrorCode2.no_error)
            {
                return ErrorPopups.ShowErrorCode(packet.err_cd, System.Reflection.MethodBase.GetCurrentMethod().Name, packet.club_no, -1L, "");
            }


            var popupUnionMain = Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.Union_Main, -1);
            if (popupUnionMain != null)
            {
                popupUnionMain.ResDataInfo(packet);
            }
            // The direct cast has the same behaviour as in the leave handler: a wrong type throws,
            // and null passes through.
            var popupUnionDisband = (Lobby_Club_Union_Disband_Popup)Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.Union_Disband, -1);
            if (popupUnionDisband != null)
            {
                popupUnionDisband.ClosePopup(false);
            }
            Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_disband_union1"), MessageBoxKind.Confirm, -1L);

            return true;
        }
    }

    //리더보드 리스트
    public class ClubTlbTemplateListHandler : PacketSender<P_Club_TLB_Template_List_RES>
    {
        /// <summary>
        /// Redraws the leaderboard template list popup with the server's template list.
        /// </summary>
        protected override bool CanProcess()
        {
            if(packet.err_cd != ErrorCode2.no_error)
            {
                return ErrorPopups.ShowErrorCode(packet.err_cd, System.Reflection.MethodBase.GetCurrentMethod().Name, packet.club_no, -1L, "");
            }
            Singleton2<PopupManager3>.Instance.InvokeOnPopups<P_Club_TLB_Template_List_RES>((popup, pk) =>
                popup.ResDataInfo(pk), packet
                , new PopupType2[] { PopupType2.ClubLeaderBoardTemplete });
            return true;
        }
    }

    //리더보드 템플릿 - 저장
    public class ClubTlbTemplateEditHandler : PacketSender<P_Club_TLB_Template_Edit_RES>
    {
        /// <summary>
        /// Saves a leaderboard template. It refreshes the template list and closes the create-new
        /// popup that started the save.
        /// </summary>
        protected override bool CanProcess()
        {
            // Called before the error check, so the network-wait indicator is hidden on both the
            // success and the error path.
            Singleton2<PopupManager3>.Instance.HideNetworkWait(true);
            if (packet.err_cd != ErrorCode2.no_error)
            {
                return ErrorPopups.ShowErrorCode(packet.err_cd, System.Reflection.MethodBase.GetCurrentMethod().Name, packet.club_no, -1L, "");
            }

            Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_template_save_complate"), MessageBoxKind.Confirm, -1L);
            // The template list is refreshed with the edit response before the create popup
            // closes.
            Singleton2<PopupManager3>.Instance.InvokeOnPopups<P_Club_TLB_Template_Edit_RES>((popup, pk) =>
                popup.ResDataInfo(pk), packet
                , new PopupType2[] { PopupType2.ClubLeaderBoardTemplete });

            // Direct cast to club_leaderboard_create_new_popup: null is skipped, while a popup of
            // a different type would throw.
            var popup1 = (club_leaderboard_create_new_popup)Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.ClubLeaderBoardCreateNew, -1);
            if(null != popup1)
            {
                popup1.ClosePopup(false);
            }
            
            return true;
        }
    }

    //리더보드 템플릿 - 뷰
    public class ClubTlbTemplateViewHandler : PacketSender<P_Club_TLB_Template_View_RES>
    {
        /// <summary>
        /// Opens the leaderboard create popup pre-filled with the returned template. It hides the
        /// network wait first so that an error popup is not shown behind the wait indicator.
        /// </summary>
        protected override bool CanProcess()
        {
            Singleton2<PopupManager3>.Instance.HideNetworkWait(true);
            if (packet.err_cd != ErrorCode2.no_error)
            {
                return ErrorPopups.ShowErrorCode(packet.err_cd, System.Reflection.MethodBase.GetCurrentMethod().Name, packet.club_no, -1L, "");
            }

            // PopupManager3 opens the popup itself from club_no and templ; no existing popup is
            // looked up.
            Singleton2<PopupManager3>.Instance.OpenLeaderboardCreatePopup(packet.club_no, packet.templ);
            return true;
        }
    }

    //리더보드 템플릿 - 삭제
    public class ClubTlbTemplateDelHandler : PacketSender<P_Club_TLB_Template_Del_RES>
    {
        /// <summary>
        /// After a delete, the template list popup redraws from the response through the same
        /// InvokeOnPopups pattern as the list handler.
        /// </summary>
        protected override bool CanProcess()
        {
            if (packet.err_cd != ErrorCode2.no_error)
            {
                return ErrorPopups.ShowErrorCode(packet.err_cd, System.Reflection.MethodBase.GetCurrentMethod().Name, packet.club_no, -1L, "");
            }
            Singleton2<PopupManager3>.Instance.InvokeOnPopups<P_Club_TLB_Template_Del_RES>((popup, pk) =>
                popup.ResDataInfo(pk), packet
                , new PopupType2[] { PopupType2.ClubLeaderBoardTemplete });

            return true;
        }
    }


    //리더보드 클럽선택
    public class ClubTlbTemplateSelectClubsHandler : PacketSender<P_Club_TLB_Template_Select_Clubs_RES>
    {
        /// <summary>
        /// Feeds the club-selection result to the choose-the-clubs popup through its type-specific
        /// Draw method rather than ResDataInfo.
        /// </summary>
        protected override bool CanProcess()
        {
            if (packet.err_cd != ErrorCode2.no_error)
            {
                return ErrorPopups.ShowErrorCode(packet.err_cd, System.Reflection.MethodBase.GetCurrentMethod().Name, packet.club_no, -1L, "");
            }

            // This cast assumes the ClubLeaderBoardChooseTheClubs popup is a
            // club_leaderboard_choose_the_club_popup; if GetPopup returns nothing, the drawing is
            // skipped.
            var popup = (club_leaderboard_choose_the_club_popup)Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.ClubLeaderBoardChooseTheClubs, -1);
            if(null != popup)
            {
                popup.Draw_P_Club_TLB_Template_Select_Clubs_RES(packet);
            }
            return true;
        }
    }

    //리더보드 메인
    public class ClubTlbManageListStartHandler : PacketSender<P_Club_TLB_Manage_List_Start_RES>
    {
        /// <summary>
        /// Starts the leaderboard main list. Together with the update handler below, it draws into
        /// the same club_leaderboard_main_popup through separate Draw methods.
        /// </summary>
        protected override bool CanProcess()
        {
            if (packet.err_cd != ErrorCode2.no_error)
            {
                return ErrorPopups.ShowErrorCode(packet.err_cd, System.Reflection.MethodBase.GetCurrentMethod().Name, packet.club_no, -1L, "");
            }

            var popup = (club_leaderboard_main_popup)Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.ClubLeaderBoardMain, -1);
            if (null != popup)
            {
                popup.Draw_P_Club_TLB_Manage_List_Start_RES(packet);
            }
            return true;
        }
    }

    //리더보드 메인 
    public class ClubTlbManageListUpdateHandler : PacketSender<P_Club_TLB_Manage_List_Update_INFO>
    {
        /// <summary>
        /// Handles list updates pushed after the start response. An error code here shows an error
        /// popup just as a request response would.
        /// </summary>
        protected override bool CanProcess()
        {
            if (packet.err_cd != ErrorCode2.no_error)
            {
                return ErrorPopups.ShowErrorCode(packet.err_cd, System.Reflection.MethodBase.GetCurrentMethod().Name, packet.club_no, -1L, "");
            }

            var popup = (club_leaderboard_main_popup)Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.ClubLeaderBoardMain, -1);
            if (null != popup)
            {
                popup.Draw_P_Club_TLB_Manage_List_Update_INFO(packet);
            }
            return true;
        }
    }

    //리더보드 메인
    public class ClubTlbManageListEndHandler : PacketSender<P_Club_TLB_Manage_List_End_INFO>
    {
    }

    public partial class ClubTlbManageViewDetailStartHandler : PacketSender<P_Club_TLB_Manage_View_Detail_Start_RES>
    {
    }
}
