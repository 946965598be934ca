/*
 * Each nested class handles one kind of club or agent response packet in CanProcess by checking
 * packet.err_cd. On success it passes the packet to ResDataInfo on whichever target popups
 * PopupManager3 currently returns for the relevant PopupType2 values. On failure it shows an error
 * popup tagged with the current method name, and usually the club number. Some handlers also show
 * a localized confirmation, request a fresh club balance, or call Run once routing is done. Every
 * CanProcess shown returns true on every path, whether the response was an error or not.
 */
using System.Reflection;
using UnityEngine;
using RALVEREL;

using static ClubPackets3;

using  Loxodon.Log;

public static partial class ClubHandlers
{
	public partial class ClubMemberChatBlockBeforeHandler : PacketSender<P_Club_Member_Detail_ChatBlock_Before_RES>
    {
	}
	
	/// <summary>
	/// Chooses which popup receives the permission result from packet.menu_name rather than from
	/// the packet type.
	/// </summary>
	public class ClubMemberMenuPermissionHandler : PacketSender<P_Club_Member_MenuPermission_Check_RES>
	{
		override protected bool CanProcess()
		{
			// Unlike the other handlers, this error call passes no club number, and it does not
			// end processing. The switch below still forwards the packet, so the selected popup
			// receives error responses too.
			if( packet.err_cd   != ErrorCode2.no_error ) 
			{
				ErrorPopups.ShowErrorCode( packet.err_cd, MethodBase.GetCurrentMethod().Name );
			}
			
			// Several keys share one target: p1 and p2 go to ClubMemberGrantCredit, and p4, p5, p6
			// and p11 go to ClubMemberDetail. A menu_name with no case, such as "p7", reaches no
			// popup, but Run below still executes.
			switch ( packet.menu_name )
			{
			case "p1":
				// The packet and the list of popup types are passed alongside the callback, so the
				// lambda receives each popup paired with the packet typed as the menu-permission
				// response.
				Singleton2<PopupManager3>.Instance.InvokeOnPopups<P_Club_Member_MenuPermission_Check_RES>((popup, pk) =>
					{
						popup.ResDataInfo( pk );
					},
					packet, 
					PopupType2.ClubMemberGrantCredit );
				break;
			case "p2":
				Singleton2<PopupManager3>.Instance.InvokeOnPopups<P_Club_Member_MenuPermission_Check_RES>((popup, pk) =>
					{
						popup.ResDataInfo( pk );
					}, 
					packet, 
					PopupType2.ClubMemberGrantCredit );
				break;
			case "p3":
				Singleton2<PopupManager3>.Instance.InvokeOnPopups<P_Club_Member_MenuPermission_Check_RES>((popup, pk) =>
					{
						popup.ResDataInfo( pk );
					},
					packet, 
					PopupType2.ClubMember );
				break;		
			case "p4":
				Singleton2<PopupManager3>.Instance.InvokeOnPopups<P_Club_Member_MenuPermission_Check_RES>((popup, pk) =>
					{
						popup.ResDataInfo( pk );
					},
					packet, 
					PopupType2.ClubMemberDetail );
				break;
			case "p5":
				Singleton2<PopupManager3>.Instance.InvokeOnPopups<P_Club_Member_MenuPermission_Check_RES>((popup, pk) =>
					{
						popup.ResDataInfo( pk );
					}, 
					packet, 
					PopupType2.ClubMemberDetail );
				break;
			case "p6":
				Singleton2<PopupManager3>.Instance.InvokeOnPopups<P_Club_Member_MenuPermission_Check_RES>((popup, pk) =>
					{
						popup.ResDataInfo( pk );
					}, 
					packet,
					PopupType2.ClubMemberDetail );
				break;
			case "p11":
				Singleton2<PopupManager3>.Instance.InvokeOnPopups<P_Club_Member_MenuPermission_Check_RES>((popup, pk) =>
					{
						popup.ResDataInfo( pk );
					},
					packet, 
					PopupType2.ClubMemberDetail );
				break;
			case "p8":
				Singleton2<PopupManager3>.Instance.InvokeOnPopups<P_Club_Member_MenuPermission_Check_RES>((popup, pk) =>
					{
						popup.ResDataInfo( pk );
					},
					packet, 
					PopupType2.ClubLeaderBoardMain );
				break;
			case "p10":
				Singleton2<PopupManager3>.Instance.InvokeOnPopups<P_Club_Member_MenuPermission_Check_RES>((popup, pk) =>
					{
						popup.ResDataInfo( pk );
					},
					packet, 
					PopupType2.ClubAdmin );
				break;
			}
			// Reached for every menu_name and every err_cd, so Run follows each permission
			// response.
			Run();
			return true;
		}
	}


	/// <summary>
	/// Sends agent statistics to the ClubMemberAgentStatistics popup only.
	/// </summary>
	public class ClubAgentStatisticsHandler : PacketSender<P_Club_Agent_Statistics_RES>
	{
		override protected bool CanProcess()
		{
			if( packet.err_cd == ErrorCode2.no_error )
			{
				// GetPopup is queried when the response arrives, so a popup closed after the
				// request was sent is simply skipped by the null check.
				BasePopupMonoBehaviour SPopup =  Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.ClubMemberAgentStatistics);
				if( null != SPopup ) { SPopup.ResDataInfo( packet ); }
			}
			else
			{
				ErrorPopups.ShowErrorCode( packet.err_cd, MethodBase.GetCurrentMethod().Name, packet.club_no );
			}
			return true;
		}
	}

	/// <summary>
	/// Targets the same statistics popup as the unfiltered handler above. That popup's ResDataInfo
	/// receives both kinds of packet and can tell them apart only by their type.
	/// </summary>
	public class ClubAgentStatisticsFilterHandler : PacketSender<P_Club_Agent_Statistics_Filter_RES>
	{
		override protected bool CanProcess()
		{
			if( packet.err_cd == ErrorCode2.no_error )
			{
				BasePopupMonoBehaviour SPopup =  Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.ClubMemberAgentStatistics);
				if( null != SPopup ) { SPopup.ResDataInfo( packet ); }
			}
			else
			{
				ErrorPopups.ShowErrorCode( packet.err_cd, MethodBase.GetCurrentMethod().Name, packet.club_no );
			}
			return true;
		}
	}

	/// <summary>
	/// One member-list response feeds two popups, the downline list and the member detail.
	/// </summary>
	public class ClubAgentMemberHandler : PacketSender<P_Club_Agent_Member_RES>
	{
		override protected bool CanProcess()
		{
			if( packet.err_cd == ErrorCode2.no_error )
			{
				var downlinePopup = Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.ClubMemberDownline);
				// Each popup is null-checked on its own, so a missing downline popup does not stop
				// the detail popup from being updated.
				if( null != downlinePopup ) { downlinePopup.ResDataInfo( packet ); }

				var detailPopup = Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.ClubMemberDetail);
				if( null != detailPopup ) { detailPopup.ResDataInfo( packet ); }
			}
			else
			{
				ErrorPopups.ShowErrorCode( packet.err_cd, MethodBase.GetCurrentMethod().Name, packet.club_no );
			}
			return true;
		}
	}

	public class ClubAgentDownlineSearchHandler : PacketSender<P_Club_Agent_Downline_Search_RES>
	{
		override protected bool CanProcess()
		{
			if( packet.err_cd == ErrorCode2.no_error )
			{
				BasePopupMonoBehaviour SPopup =  Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.ClubMemberDownline);
				if( null != SPopup ) { SPopup.ResDataInfo( packet ); }
			}
			else
			{
				ErrorPopups.ShowErrorCode( packet.err_cd, MethodBase.GetCurrentMethod().Name, packet.club_no );
			}
			return true;
		}
	}

	/// <summary>
	/// After a successful downline edit, a "saved" confirmation is shown first, then every open
	/// popup among four types is given the packet so they can refresh.
	/// </summary>
	public class ClubAgentDownlineEditHandler : PacketSender<P_Club_Agent_Downline_Edit_RES>
	{
		override protected bool CanProcess()
		{
			if( packet.err_cd == ErrorCode2.no_error )
			{
                Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_change_saved"), MessageBoxKind.Confirm );

				Singleton2<PopupManager3>.Instance.InvokeOnPopups<P_Club_Agent_Downline_Edit_RES>((popup, pk) =>
					{
						popup.ResDataInfo( pk );
					},
					packet, 
					PopupType2.ClubMemberDownline, 
					PopupType2.ClubMemberDetail, 
					PopupType2.ClubMember,
					PopupType2.Union_Member_Search);
			}
			else
			{
				ErrorPopups.ShowErrorCode( packet.err_cd, MethodBase.GetCurrentMethod().Name, packet.club_no );
			}
			return true;
		}
	}

	/// <summary>
	/// Only the error branch does anything here. A successful balance packet is not forwarded to
	/// any popup by this method.
	/// </summary>
	public class ClubAgentGetBalanceHandler : PacketSender<P_Club_Agent_Get_Balance_RES>
	{
		override protected bool CanProcess()
		{
			if( packet.err_cd != ErrorCode2.no_error )
			{
				ErrorPopups.ShowErrorCode( packet.err_cd, MethodBase.GetCurrentMethod().Name, packet.club_no );
			}
			return true;
		}
	}

	/// <summary>
	/// Successful credit grants go to the ClubMemberGrantCredit popup only.
	/// </summary>
	public class ClubAgentGrantCreditHandler : PacketSender<P_Club_Agent_Grant_Credit_RES>
	{
		override protected bool CanProcess()
		{
			if( packet.err_cd == ErrorCode2.no_error )
			{
				BasePopupMonoBehaviour SPopup =  Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.ClubMemberGrantCredit) ;
				if( null != SPopup ) { SPopup.ResDataInfo( packet ); }
			}
			else
			{
				ErrorPopups.ShowErrorCode( packet.err_cd, MethodBase.GetCurrentMethod().Name, packet.club_no );
			}
			return true;
		}
	}

	/// <summary>
	/// A completed send-out touches three areas in order: a confirmation message, a balance
	/// request, and updates to the grant-credit, statistics and detail popups.
	/// </summary>
	public class ClubAgentSendOutHandler : PacketSender<P_Club_Agent_Send_Out_RES>
	{
		override protected bool CanProcess()
		{
			if( packet.err_cd == ErrorCode2.no_error )
			{
                Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_sendout_complete"), MessageBoxKind.Confirm );

				// The club balance is only requested here with packet.club_no. This method does
				// not wait for the reply, so the popups below are updated from this packet, not
				// from the new balance.
				NetworkHub.Sender.GetClubBalance( packet.club_no );

				BasePopupMonoBehaviour g_P1 =  Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.ClubMemberGrantCredit);
				if( null != g_P1 ) { g_P1.ResDataInfo( packet ); }

				BasePopupMonoBehaviour g_P2 =  Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.ClubMemberAgentStatistics);
				if( null != g_P2 ) { g_P2.ResDataInfo( packet ); }

				BasePopupMonoBehaviour g_P3 =  Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.ClubMemberDetail);
				if( null != g_P3 ) { g_P3.ResDataInfo( packet ); }
			}
			else
			{
				ErrorPopups.ShowErrorCode( packet.err_cd, MethodBase.GetCurrentMethod().Name, packet.club_no );
			}
			return true;
		}
	}

	/// <summary>
	/// Follows the same sequence as ClubAgentSendOutHandler, differing only in the packet type and
	/// the message key.
	/// </summary>
	public class ClubAgentClaimBackHandler : PacketSender<P_Club_Agent_Claim_Back_RES>
	{
		override protected bool CanProcess()
		{
			if( packet.err_cd == ErrorCode2.no_error )
			{
                Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_calimback_complete"), MessageBoxKind.Confirm );

				NetworkHub.Sender.GetClubBalance( packet.club_no );

				BasePopupMonoBehaviour g_P1 =  Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.ClubMemberGrantCredit);
				if( null != g_P1 ) { g_P1.ResDataInfo( packet ); }

				BasePopupMonoBehaviour g_P2 =  Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.ClubMemberAgentStatistics);
				if( null != g_P2 ) { g_P2.ResDataInfo( packet ); }

				BasePopupMonoBehaviour g_P3 =  Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.ClubMemberDetail);
				if( null != g_P3 ) { g_P3.ResDataInfo( packet ); }
			}
			else
			{
				ErrorPopups.ShowErrorCode( packet.err_cd, MethodBase.GetCurrentMethod().Name, packet.club_no );
			}
			return true;
		}
	}
	
	/// <summary>
	/// Applicant lists go to the ClubMember popup on success. Run is called after either branch.
	/// </summary>
	public class ClubApplicantsHandler : PacketSender<P_Club_Applicants_RES>
	{
		override protected bool CanProcess()
		{
			if( packet.err_cd == ErrorCode2.no_error )
			{
				BasePopupMonoBehaviour SPopup =  Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.ClubMember) ;
				if( null != SPopup ) { SPopup.ResDataInfo( packet ); }
			}
			else
			{
				ErrorPopups.ShowErrorCode( packet.err_cd, MethodBase.GetCurrentMethod().Name, packet.club_no );
			}
            Run();
			return true;
		}
	}
	/// <summary>
	/// Any error is shown first. The ClubMember popup then receives the approval packet whether or
	/// not err_cd reported an error.
	/// </summary>
	public class ClubApplicantsApproveHandler : PacketSender<P_Club_Applicants_Approve_RES>
	{
		override protected bool CanProcess()
		{
			if( packet.err_cd != ErrorCode2.no_error ) 
			{
				ErrorPopups.ShowErrorCode( packet.err_cd, MethodBase.GetCurrentMethod().Name, packet.club_no );
			}
			Singleton2<PopupManager3>.Instance.InvokeOnPopups<P_Club_Applicants_Approve_RES>((popup, pk) =>
				{
					popup.ResDataInfo( pk );
				}, packet, PopupType2.ClubMember );
            Run();
			return true;
		}		
	}

	/// <summary>
	/// Turns the server's reply to the auto-approve setting into a ClubMember popup update or an
	/// error message.
	/// </summary>
	public class ClubSetAutoApproveHandler : PacketSender<P_Club_Set_Auto_Approve_RES>
	{
		override protected bool CanProcess()
		{
            // The network wait indicator is hidden before branching, so it is dismissed on both
            // the success and the error path.
            Singleton2<PopupManager3>.Instance.HideNetworkWait( true );

			if( packet.err_cd == ErrorCode2.no_error )
			{
				Singleton2<PopupManager3>.Instance.InvokeOnPopups<P_Club_Set_Auto_Approve_RES>((popup, pk) =>
					{
						popup.ResDataInfo( pk );
					}, packet, PopupType2.ClubMember );
			}
			else
			{
				ErrorPopups.ShowErrorCode( packet.err_cd, MethodBase.GetCurrentMethod().Name, packet.club_no );
			}
			return true;
		}		
	}


	public partial class ClubSendOutPretestHandler : PacketSender<P_Club_Send_Out_Pretest_RES>
	{
		/// <summary>
		/// Routes the send-out pretest result to two counter popups, with different conditions for
		/// each.
		/// </summary>
		override protected bool CanProcess()
		{
			if( packet.err_cd == ErrorCode2.no_error ) 
			{
				Singleton2<PopupManager3>.Instance.InvokeOnPopups<P_Club_Send_Out_Pretest_RES>((popup, pk) =>
					{
						popup.ResDataInfo( pk );
					}, packet, PopupType2.ClubCounterSendOut );
			}
			else
			{
				ErrorPopups.ShowErrorCode( packet.err_cd, MethodBase.GetCurrentMethod().Name, packet.club_no );
			}

			// ClubCounter receives the packet in both branches, while ClubCounterSendOut above
			// receives it only when err_cd is no_error.
			Singleton2<PopupManager3>.Instance.InvokeOnPopups<P_Club_Send_Out_Pretest_RES>((popup, pk) =>
				{
					popup.ResDataInfo( pk );
				}, packet, PopupType2.ClubCounter );

            // Run executes after the routing for both outcomes.
            Run();
			return true;
		}		
	}
}
