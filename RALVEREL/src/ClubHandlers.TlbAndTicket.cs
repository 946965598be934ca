/*
 * Client-side handlers for club leaderboard packets, for both the management and player views, and
 * for club balance, membership, authorization icons and ticket sending. Each class binds one
 * packet type through PacketSender<T> and overrides CanProcess, which inspects the received
 * packet. Error codes go to ErrorPopups.ShowErrorCode, and that call's result is returned.
 * Otherwise the data is pushed into the matching popup, looked up by PopupType2 on the
 * PopupManager3 singleton imported as Instance. The lookup uses an as cast, so when the popup is
 * absent or of another class, drawing is skipped. Balance and membership handlers update
 * ClubLobbyManager state before refreshing lobby views.
 */
using System.Reflection;
using System.Runtime.CompilerServices;
using static ClubPackets3;
using RALVEREL;
using static Singleton2<PopupManager3>;
using System;
using UnityEngine;
using Newtonsoft.Json.Linq;
using DG.Tweening;
using MPUIKIT;

public static partial class ClubHandlers
{
    public partial class ClubTlbManageViewDetailStartHandler : PacketSender<P_Club_TLB_Manage_View_Detail_Start_RES>
    {
        protected override bool CanProcess()
        {
            // ShowErrorCode is only reached when err_cd differs from no_error, because &&
            // short-circuits. The handler returns false only when that call returns false, so an
            // error popup that reports true still lets the packet proceed.
            if (packet.err_cd != ErrorCode2.no_error && ErrorPopups.ShowErrorCode(packet.err_cd, MethodBase.GetCurrentMethod().Name, packet.club_no, -1, "") == false)
                return false;
            return true;
        }
    }
    public class ClubTlbManageViewDetailUpdateHandler : PacketSender<P_Club_TLB_Manage_View_Detail_Update_INFO>
    {
        protected override bool CanProcess()
        {
            if (packet.err_cd != ErrorCode2.no_error)
            {
                // On error the handler returns ShowErrorCode's result directly and skips drawing,
                // so the detail popup never receives an error packet.
                return ErrorPopups.ShowErrorCode(packet.err_cd, MethodBase.GetCurrentMethod().Name, packet.club_no, -1, "");
            }
            // The as cast yields null when no popup of this type comes back or it is another
            // class. In that case the update is dropped, but the handler still returns true.
            RALVEREL.club_leaderboard_main_detail_popup pop = Instance.GetPopup(PopupType2.ClubLeaderBoardMainDetail, -1) as RALVEREL.club_leaderboard_main_detail_popup;
            if(pop != null)
            {
                pop.Draw_P_Club_TLB_Manage_View_Detail_Update_INFO(packet);
            }
            return true;
        }
    }
    /// <summary>
    /// Declares no override, so handling of this end packet is left entirely to the PacketSender
    /// base.
    /// </summary>
    public class ClubTlbManageViewDetailEndHandler : PacketSender<P_Club_TLB_Manage_View_Detail_End_INFO>
    {

    }

    //--------------------------------------------------------------------------
    public class ClubTlbManageViewRankingStartHandler : PacketSender<P_Club_TLB_Manage_View_Ranking_Start_RES>
    {
        protected override bool CanProcess()
        {
            // Only negative codes count as errors here, so zero and positive codes pass without a
            // popup. The detail start handler instead compares against no_error.
            if (packet.err_cd < 0 && ErrorPopups.ShowErrorCode(packet.err_cd, MethodBase.GetCurrentMethod().Name, packet.club_no, -1, "") == false)
                return false;
            return true;
        }
    }
    public class ClubTlbManageViewRankingUpdateHandler : PacketSender<P_Club_TLB_Manage_View_Ranking_Update_INFO>
    {
        protected override bool CanProcess()
        {
            // Negative codes are errors except the two named values, which fall through to drawing
            // like success. For example, a code equal to no_error_value_1 reaches the Draw call,
            // while any other negative code goes to ShowErrorCode.
            if (packet.err_cd < 0 && packet.err_cd != ErrorCode2.no_error_value_1 && packet.err_cd != ErrorCode2.no_error_value_2)
            {
                return ErrorPopups.ShowErrorCode(packet.err_cd, MethodBase.GetCurrentMethod().Name, packet.club_no, -1, "");
            }
            RALVEREL.club_leaderboard_main_detail_popup pop = Instance.GetPopup(PopupType2.ClubLeaderBoardMainDetail, -1) as RALVEREL.club_leaderboard_main_detail_popup;
            if (pop != null)
            {
                pop.Draw_P_Club_TLB_Manage_View_Ranking_Update_INFO(packet);
            }
            return true;
        }
    }
    public class ClubTlbManageViewRankingEndHandler : PacketSender<P_Club_TLB_Manage_View_Ranking_End_INFO>
    {
        /// <summary>
        /// Accepts every packet, with no error check.
        /// </summary>
        protected override bool CanProcess()
        {
            return true;
        }
    }
    //--------------------------------------------------------------------------
    public class ClubTlbManageViewHandler : PacketSender<P_Club_TLB_Manage_View_RES>
    {
        protected override bool CanProcess()
        {
            // The wait indicator is hidden before the error check, so it is dismissed on both the
            // error and the success path.
            Instance.HideNetworkWait(true);

            if (packet.err_cd != ErrorCode2.no_error)
            {
                return ErrorPopups.ShowErrorCode(packet.err_cd, MethodBase.GetCurrentMethod().Name, packet.club_no, -1, "");
            }

            // True while the leaderboard's start time is still ahead. With now at 1000 unix
            // seconds, a start_dt of 1500 gives true and 900 gives false. The flag goes to
            // OpenLeaderboardCreate together with the packet.
            bool is_available = TimeHelpers.ToUnixSeconds(System.DateTime.Now, true) < packet.start_dt;

            Instance.OpenLeaderboardCreate(packet.club_no, packet, is_available);
            return true;
        }
    }
    //--------------------------------------------------------------------------
    public class ClubTlbManageEditHandler : PacketSender<P_Club_TLB_Manage_Edit_RES>
    {
        protected override bool CanProcess()
        {
            Instance.HideNetworkWait(true);

            if (packet.err_cd != ErrorCode2.no_error)
            {
                // A lack of diamonds gets its own Yes/No box instead of the generic error popup.
                // It offers shop and cancel buttons and is answered through OnNoticeResult, and
                // the handler then returns false.
                if (packet.err_cd == ErrorCode2.IH_lb_not_enough_diamod)
                {
                    Instance.ShowMessageBox(
                        DialogButtons.YesNo,
                        Singleton2<LocalizationManager>.Instance.Translate("title_notice"),
                        Singleton2<LocalizationManager>.Instance.Translate("msg_lack_diamond"),
                        Singleton2<LocalizationManager>.Instance.Translate("btn_shop"),
                        Singleton2<LocalizationManager>.Instance.Translate("btn_cancel"),
                        Instance.OnNoticeResult,
                        null,
                        SizeCategory.Small,
                        PopupCode.Common);
                    return false;
                }
                return ErrorPopups.ShowErrorCode(packet.err_cd, MethodBase.GetCurrentMethod().Name, packet.club_no, -1, "");
            }
            // After a successful create or edit, three popups are synced: the main list reloads,
            // the detail panel refreshes and the create-new popup closes. Each step is skipped
            // when that popup is not found.
            RALVEREL.club_leaderboard_main_popup pop = Instance.GetPopup(PopupType2.ClubLeaderBoardMain, -1) as RALVEREL.club_leaderboard_main_popup;
            if (pop != null)
            {
                pop.OnCreateListUpdate();
            }
            RALVEREL.club_leaderboard_main_detail_popup detailpop = Instance.GetPopup(PopupType2.ClubLeaderBoardMainDetail, -1) as RALVEREL.club_leaderboard_main_detail_popup;
            if (detailpop != null)
            {
                detailpop.RefreshPanel();
            }
            RALVEREL.club_leaderboard_create_new_popup createnewpop = Instance.GetPopup(PopupType2.ClubLeaderBoardCreateNew, -1) as RALVEREL.club_leaderboard_create_new_popup;
            if (createnewpop != null)
            {
                createnewpop.OnClickClose();
            }
            // is_create picks the completion message, so one response type serves both creating
            // and updating a leaderboard.
            if (packet.is_create)
            {
                Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_lb_create_complated"), MessageBoxKind.Confirm, -1);
            }
            else
            {
                Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_lb_update_complated"), MessageBoxKind.Confirm, -1);
            }
            return true;
        }
    }
    public class ClubTlbManageDeleteHandler : PacketSender<P_Club_TLB_Manage_Del_RES>
    {
        protected override bool CanProcess()
        {
            Instance.HideNetworkWait(true);

            if (packet.err_cd != ErrorCode2.no_error)
            {
                return ErrorPopups.ShowErrorCode(packet.err_cd, MethodBase.GetCurrentMethod().Name, packet.club_no, -1, "");
            }
            // After deletion the main list reloads and the detail popup is closed rather than
            // refreshed, unlike in the edit handler.
            RALVEREL.club_leaderboard_main_popup popup = Instance.GetPopup(PopupType2.ClubLeaderBoardMain, -1) as RALVEREL.club_leaderboard_main_popup;
            if(popup != null)
            {
                popup.OnCreateListUpdate();
            }
            RALVEREL.club_leaderboard_main_detail_popup detailpop = Instance.GetPopup(PopupType2.ClubLeaderBoardMainDetail, -1) as RALVEREL.club_leaderboard_main_detail_popup;
            if (detailpop != null)
            {
                detailpop.OnClickClose();
            }

            Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_leaderboard_removed"), MessageBoxKind.Confirm, -1);


            return true;
        }
    }

    //--------------------------------------------------------------------------
    public class ClubTlbListStartHandler : PacketSender<P_Club_TLB_List_Start_RES>
    {
        protected override bool CanProcess()
        {
            // Errors return ShowErrorCode's result without drawing. Otherwise the start packet is
            // drawn into the player-side main leaderboard popup, if one is found.
            if (packet.err_cd != ErrorCode2.no_error)
                return ErrorPopups.ShowErrorCode(packet.err_cd, MethodBase.GetCurrentMethod().Name, packet.club_no, -1, "");
            RALVEREL.club_leaderboard_player_main_popup pop = Instance.GetPopup(PopupType2.ClubLeaderBoardPlayerMain, -1) as RALVEREL.club_leaderboard_player_main_popup;
            if (pop != null)
            {
                pop.Draw_P_Club_TLB_List_Start_RES(packet);
            }
            return true;
        }

    }
    public class ClubTlbListUpdateHandler : PacketSender<P_Club_TLB_List_Update_INFO>
    {
        protected override bool CanProcess()
        {
            if (packet.err_cd != ErrorCode2.no_error)
            {
                return ErrorPopups.ShowErrorCode(packet.err_cd, MethodBase.GetCurrentMethod().Name, packet.club_no, -1, "");
            }
            RALVEREL.club_leaderboard_player_main_popup pop = Instance.GetPopup(PopupType2.ClubLeaderBoardPlayerMain, -1) as RALVEREL.club_leaderboard_player_main_popup;
            if (pop != null)
            {
                pop.Draw_P_Club_TLB_List_Update_INFO(packet);
            }
            return true;
        }
    }
    public class ClubTlbListEndHandler : PacketSender<P_Club_TLB_List_End_INFO>
    {

    }

    //---------------------------------------------------

    public class ClubTlbViewDetailStartHandler: PacketSender<P_Club_TLB_View_Detail_Start_RES>
    {
        protected override bool CanProcess()
        {
            // Returns true outright on no_error; for any other code it returns whatever
            // ShowErrorCode returns. No popup is drawn for the start packet.
            return packet.err_cd == ErrorCode2.no_error || ErrorPopups.ShowErrorCode(packet.err_cd, MethodBase.GetCurrentMethod().Name, packet.club_no, -1, "");
        }
    }
    public class ClubTlbViewDetailUpdateHandler : PacketSender<P_Club_TLB_View_Detail_Update_INFO>
    {
        protected override bool CanProcess()
        {
            if (packet.err_cd != ErrorCode2.no_error)
            {
                return ErrorPopups.ShowErrorCode(packet.err_cd, MethodBase.GetCurrentMethod().Name, packet.club_no, -1, "");
            }
            RALVEREL.club_leaderboard_player_main_detail_popup pop = Instance.GetPopup(PopupType2.ClubLeaderBoardPlayerMainDetail, -1) as RALVEREL.club_leaderboard_player_main_detail_popup;
            if (pop != null)
            {
                pop.Draw_P_Club_TLB_View_Detail_Update_INFO(packet);
            }
            return true;
        }
    }
    public class ClubTlbViewDetailEndHandler : PacketSender<P_Club_TLB_View_Detail_End_INFO>
    {
    }
    //--------------------------------------------------------------------

    public class ClubTlbViewRankingStartHandler : PacketSender<P_Club_TLB_View_Ranking_Start_RES>
    {
        protected override bool CanProcess()
        {
            // Accepts no_error and the two named values without any popup, and only other codes
            // reach ShowErrorCode. This matches the filter in the update handler below.
            return packet.err_cd == ErrorCode2.no_error || packet.err_cd == ErrorCode2.no_error_value_1 || packet.err_cd == ErrorCode2.no_error_value_2 || ErrorPopups.ShowErrorCode(packet.err_cd, MethodBase.GetCurrentMethod().Name, packet.club_no, -1, "");
        }
    }
    public class ClubTlbViewRankingUpdateHandler : PacketSender<P_Club_TLB_View_Ranking_Update_INFO>
    {
        protected override bool CanProcess()
        {
            // Unlike the management ranking update, this check does not require a negative code.
            // Any value other than the three accepted ones, positive values included, is treated
            // as an error.
            if ((packet.err_cd != ErrorCode2.no_error && packet.err_cd != ErrorCode2.no_error_value_1 && packet.err_cd != ErrorCode2.no_error_value_2))
            {
                return ErrorPopups.ShowErrorCode(packet.err_cd, MethodBase.GetCurrentMethod().Name, packet.club_no, -1, "");
            }
            RALVEREL.club_leaderboard_player_main_detail_popup pop = Instance.GetPopup(PopupType2.ClubLeaderBoardPlayerMainDetail, -1) as RALVEREL.club_leaderboard_player_main_detail_popup;
            if (pop != null)
            {
                pop.Draw_P_Club_TLB_View_Ranking_Update_INFO(packet);
            }
            return true;
        }
    }
    public class ClubTlbViewRankingEndHandler : PacketSender<P_Club_TLB_View_Ranking_End_INFO>
    {

    }
    public class ClubTlbEndNotifyCloseHandler : PacketSender<P_Club_TLB_End_Notify_Close_RES>
    {
        protected override bool CanProcess()
        {
            // Only a club-chip reward triggers a balance request for that club; other reward types
            // make no network call.
            if(packet.reward_ty == ItemKind.club_chip)
            {
                NetworkHub.Sender.GetClubBalance(packet.club_no);
            }
            return true;
        }
    }
    public class ClubTlbEndNotifyHandler : PacketSender<P_Club_TLB_End_Notify_INFO>
    {
        protected override bool CanProcess()
        {
            // Same rule as the close handler, but the reward type is read from the nested
            // end_notify record.
            if(packet.end_notify.reward_ty == ItemKind.club_chip)
            {
                NetworkHub.Sender.GetClubBalance(packet.club_no);
            }
            return true;
        }
    }


    /// <summary>
    /// clubbalance
    /// </summary>
    public class ClubGetBalanceHandler : PacketSender<P_Club_Get_Balance_RES>
    {
        protected override bool CanProcess()
        {
            // The error path passes -1 instead of a club number, because one response carries
            // balances for several clubs in datas.
            if(packet.err_cd != ErrorCode2.no_error)
                return ErrorPopups.ShowErrorCode(packet.err_cd, MethodBase.GetCurrentMethod().Name, -1, -1, "");

            // Each club's balance is written into its lobby data before the ClubGetBalance signal
            // is dispatched. The signal carries the whole packet under the key data.
            foreach (ClubPackets.P_Club_Balance balance in packet.datas)
            {
                Singleton2<ClubLobbyManager>.Instance.GetLobbyData(balance.club_no).SetClubBalance(balance);
            }
            EventRouter.Dispatch(SignalNames.ClubGetBalance, new HSVariant2().Set("data", packet));
            // A second pass copies club_chip into the separate club lobby record, and clubs with
            // no such record are skipped.
            foreach (ClubPackets.P_Club_Balance balance in packet.datas)
            {
                ClubPackets._s_club_lobby_data clubdata = Singleton2<ClubLobbyManager>.Instance.GetClubLobbyData(balance.club_no);
                if (clubdata != null)
                {
                    clubdata.club_chip = balance.club_chip;
                }
            }

            // The main lobby is refreshed only after both stores are updated, and Run is called
            // before returning true.
            Singleton2<GameViewRegistry>.Instance.GetPageController().UpdateMainLobby();
            Run();

            return true;
        }
    }

    public class ClubMembershipUpdateHandler : PacketSender<P_Club_Membership_Update_INFO>
    {
        protected override bool CanProcess() 
        {
           
            // Membership level and expiry are stored before any view is refreshed.
            Singleton2<ClubLobbyManager>.Instance.SetMembership(packet.club_no, packet.membership_level, packet.membership_expire_time);
            RALVEREL.PageController pageController;
            // The view refresh happens only when a page controller is obtained; the membership is
            // stored either way.
            if (Singleton2<GameViewRegistry>.Instance.TryGetPageController(out pageController) == true)
            {
                pageController.RefreshMainLobby(false);
                pageController.RefreshClubLobbyView();
            }

            RALVEREL.LobbyClubAdminPopup adminPopup = Instance.GetPopup(PopupType2.ClubAdmin, -1) as RALVEREL.LobbyClubAdminPopup;
            // The (object) cast makes a plain reference null check that bypasses any overloaded ==
            // operator. IsValid then performs its own check before the admin popup receives the
            // packet.
            if ((object)adminPopup != null && UnityExtensions.IsValid(adminPopup))
                adminPopup.ResDataInfo(packet);

            return true;
        }

    }
    
    public class ClubAuthoListUpdateIconCmdHandler : PacketSender<P_Club_Autho_List_Update_Icon_CMD>
    {
        protected override bool CanProcess()
        {
            Run();
            return true;
        }
    }
    public class ClubAuthoListUpdateIconHandler : PacketSender<P_Club_Autho_List_Update_Icon_RES>
    {
        protected override bool CanProcess()
        {
            Run();
            // Besides calling Run, the handler passes the response through InvokeOnPopups to
            // ResDataInfo on popups of type AuthoBuyIn_Popup.
            Instance.InvokeOnPopups<P_Club_Autho_List_Update_Icon_RES>(
                (popup, pk) => popup.ResDataInfo(pk), packet, PopupType2.AuthoBuyIn_Popup);
            return true;
        }
    }

    //--------------------------------------------------------------------
    public class ClubSendTicketCandidateStartHandler : PacketSender<P_Club_Send_Ticket_Candidate_Start_RES>
    {
        protected override bool CanProcess()
        {
            // The error popup's result is ignored, so Run is called and true is returned even when
            // err_cd reports an error. The pretest, send and move ticket handlers below follow the
            // same pattern.
            if(packet.err_cd != ErrorCode2.no_error)
                ErrorPopups.ShowErrorCode(packet.err_cd, MethodBase.GetCurrentMethod().Name, packet.club_no, -1, "");
            Run();
            return true;
        }
    }
    public class ClubSendTicketCandidateEndHandler : PacketSender<P_Club_Send_Ticket_Candidate_End_INFO>
    {
        protected override bool CanProcess()
        {
            Run();
            return true;
        }
    }
    public class ClubSendTicketCandidateUpdateHandler : PacketSender<P_Club_Send_Ticket_Candidate_Update_INFO>
    {
        protected override bool CanProcess()
        {
            Run();
            return true;
        }
    }


    //--------------------------------------------------------------------
    public class ClubMemberDetailSendTicketPretestHandler : PacketSender<P_Club_Member_Detail_Send_Ticket_Pretest_RES>
    {
        protected override bool CanProcess()
        {
            if (packet.err_cd != ErrorCode2.no_error)
                ErrorPopups.ShowErrorCode(packet.err_cd, MethodBase.GetCurrentMethod().Name, packet.club_no, -1, "");

            Run();
            return true;
        }
    }
    public class ClubMemberDetailSendTicketHandler : PacketSender<P_Club_Member_Detail_Send_Ticket_RES>
    {
        protected override bool CanProcess()
        {
            if (packet.err_cd != ErrorCode2.no_error)
                ErrorPopups.ShowErrorCode(packet.err_cd, MethodBase.GetCurrentMethod().Name, packet.club_no, -1, "");

            Run();
            return true;
        }
    }
    public class ClubSendTicketPretestHandler : PacketSender<P_Club_Send_Ticket_Pretest_RES>
    {
        protected override bool CanProcess()
        {
            if (packet.err_cd != ErrorCode2.no_error)
                ErrorPopups.ShowErrorCode(packet.err_cd, MethodBase.GetCurrentMethod().Name, packet.club_no, -1, "");
            Run();
            return true;
        }
    }
    public class ClubSendTicketHandler : PacketSender<P_Club_Send_Ticket_RES>
    {
        protected override bool CanProcess()
        {
            if (packet.err_cd != ErrorCode2.no_error)
                ErrorPopups.ShowErrorCode(packet.err_cd, MethodBase.GetCurrentMethod().Name, packet.club_no, -1, "");

            Run();
            return true;
        }
    }

    public class ClubSendTicketMoveHandler : PacketSender<P_Club_Send_Ticket_Move_RES>
    {
        protected override bool CanProcess()
        {
            if (packet.err_cd != ErrorCode2.no_error)
                ErrorPopups.ShowErrorCode(packet.err_cd, MethodBase.GetCurrentMethod().Name, packet.club_no, -1, "");

            Run();
            return true;
        }
    }
}
