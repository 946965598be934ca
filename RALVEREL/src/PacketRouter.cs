/*
 * Runs each incoming packet through the one handler registered for it in the shared command
 * system. The packet is identified by a pair of small numbers. Three public virtual entry points
 * split the traffic first. DispatchChannel takes per-connection traffic that carries a proxy id,
 * RouteByGroup takes lobby traffic keyed by a group number, and TryDispatchLocal takes messages
 * raised inside the app. Each entry point casts the second number to the enum of the chosen family
 * and calls a protected dispatcher, whose switch maps each enum member to exactly one handler
 * type. Server packets go through Excute and local ones through LocalCommand. Unrecognised
 * commands are logged and dropped, and a few known commands are deliberately swallowed.
 */
using tortenia;
/// <summary>
/// Base class that maps every incoming command to its handler type and runs it through the command
/// system. Subclasses can override the public virtual entry points. The protected dispatchers stay
/// shared.
/// </summary>
public abstract class PacketRouter
{
	#region Constructor
	/// <summary>
	/// Constructor.
	/// </summary>
	/// <param name="cmdSystem">Command system.</param>
	/// <param name="m_relay">Relay.</param>
	public PacketRouter(CommandSystem cmdSystem, RequestTokenRegistry m_relay)
	{
		// Every dispatcher below reads this field. Each case calls Excute or LocalCommand on it,
		// so this one object is the only route from the router to any handler.
		_cmdSystem = cmdSystem;
		// The constructor parameter m_relay is stored under the name _relay. Being protected and
		// readonly, it is visible to subclasses but cannot be replaced after construction.
		_relay = m_relay;
	}
	#endregion

	#region Fields
	/// <summary>
	/// The command system.
	/// </summary>
	protected readonly CommandSystem _cmdSystem;
	/// <summary>
	/// The relay.
	/// </summary>
	protected readonly RequestTokenRegistry _relay;
	#endregion

	#region control_recv

	/// <summary>
	/// Handles connection-level commands. The proxy id is forwarded so the handler acts on the
	/// right connection.
	/// </summary>
	protected void DispatchConnect(ClientMessageType2 cmd, PacketObject packet, long cs_proxy_id)
	{
		// Each case passes the packet and the caller's proxy id to one LoginPackets handler,
		// chosen by the type argument. The switch keeps no state between calls, so packets for
		// different proxies are handled independently here.
		switch (cmd)
		{
		case ClientMessageType2.Connect_Version_RES:
			// Every Excute call in this method passes cs_proxy_id as its second argument. The
			// handler therefore receives the same id that DispatchChannel was given for the
			// connection.
			_cmdSystem.Excute<LoginPackets.ConnectVersionResHandler>(packet, cs_proxy_id);
			break;
		case ClientMessageType2.Connect_RES:
			_cmdSystem.Excute<LoginPackets.ConnectResHandler>(packet, cs_proxy_id);
			break;
		case ClientMessageType2.Login_INFO:
			_cmdSystem.Excute<LoginPackets.LoginInfoHandler>(packet, cs_proxy_id);
			break;
		case ClientMessageType2.GCS_Error_INFO:
			_cmdSystem.Excute<LoginPackets.GcsErrorInfoHandler>(packet, cs_proxy_id);
			break;
		case ClientMessageType2.Close_RES:
			// For Close_RES this handler runs second. DispatchChannel has already requested the
			// application exit for this proxy before calling DispatchConnect, so the handler runs
			// after that request, not instead of it.
			_cmdSystem.Excute<LoginPackets.ExitGameResHandler>(packet, cs_proxy_id);
			break;
		case ClientMessageType2.App_Refresh_RES:
			_cmdSystem.Excute<LoginPackets.AppRefreshResHandler>(packet, cs_proxy_id);
			break;
		// Transfer_Reconnect_CMD is the only CMD member routed in this switch. Like the responses
		// and infos, it is handed to its own LoginPackets handler together with the proxy id.
		case ClientMessageType2.Transfer_Reconnect_CMD:
			_cmdSystem.Excute<LoginPackets.TransferReconnectHandler>(packet, cs_proxy_id);
			break;
		// Ping packets are consumed on purpose, with no handler. An explicit case keeps them out
		// of the error log.
		case ClientMessageType2.Turn_Ping_INFO:
			break;
			// error
		default:
			// Unknown connection commands are logged and dropped. The packet is not retried or
			// rethrown.
			Logger.LogError("Error On PkProcess+Run_gcs_conn : ", "Cmd not found {0}", cmd.ToString());
			// cmd is a ushort cast to the enum, so a number with no named ClientMessageType2
			// member still arrives here. For such a value ToString produces the digits themselves,
			// so the log reads, for example, "Cmd not found 4321". The tag string names the
			// connection dispatcher, so entries from this switch can be told apart from the other
			// dispatchers' entries.
			break;
		}
	}

	/// <summary>
	/// Handles system-group commands from RouteByGroup. These handlers take no proxy id.
	/// </summary>
	protected void DispatchSystem(MessageId cmd, PacketObject packet)
	{
		// RouteByGroup reaches this method only when the group is SYS. No proxy id is passed, so
		// these handlers get only the packet. The blank lines group related cases, but the order
		// has no effect on which case runs, because a switch selects the single matching member.
		switch (cmd)
		{
		case MessageId.Messenger_New_Chat_INFO:
			// Excute is called here with the packet alone. All the lobby dispatchers use this
			// form, while the per-channel dispatchers add the proxy id as a second argument.
			_cmdSystem.Excute<ProtocolHandlers.MessengerNewChatInfoHandler>(packet);
			break;
		case MessageId.GS_Info_RES:
			_cmdSystem.Excute<ProtocolHandlers.GsInfoResponseHandler>(packet);
			break;
		case MessageId.GS_Info_Before_RES:
			_cmdSystem.Excute<ProtocolHandlers.GsInfoBeforeResponseHandler>(packet);
			break;
		// The balance response, the balance info and the balance update event are three separate
		// members. Each runs a different handler, so a change to one handler does not affect how
		// the other two packets are processed.
		case MessageId.Get_Balance_RES:
			_cmdSystem.Excute<ProtocolHandlers.GetBalanceResponseHandler>(packet);
			break;
		case MessageId.Get_Balance_INFO:
			_cmdSystem.Excute<ProtocolHandlers.GetBalanceInfoHandler>(packet);
			break;
		case MessageId.Balance_Update_Event_INFO:
			_cmdSystem.Excute<ProtocolHandlers.BalanceUpdateEventHandler>(packet);
			break;

		// Inbox list, detail, club list and club ticket responses each go to their own handler. A
		// list response never runs the detail handler, even though all of them arrive in the same
		// SYS group.
		case MessageId.Inbox_System_List_RES:
			_cmdSystem.Excute<ProtocolHandlers.InboxSystemListResponseHandler>(packet);
			break;
		case MessageId.Inbox_System_Detail_RES:
			_cmdSystem.Excute<ProtocolHandlers.InboxSystemDetailResponseHandler>(packet);
			break;
		case MessageId.Inbox_Club_List_RES:
			_cmdSystem.Excute<ProtocolHandlers.InboxClubListResponseHandler>(packet);
			break;
		case MessageId.Inbox_Club_Tickets_RES:
			_cmdSystem.Excute<ProtocolHandlers.InboxClubTicketsResponseHandler>(packet);
			break;
		// Notification_RES and Notification_INFO are different members with different handlers, so
		// a reply to a request and an unsolicited notice are never processed by the same code
		// here.
		case MessageId.Notification_RES:
			_cmdSystem.Excute<ProtocolHandlers.NotificationResponseHandler>(packet);
			break;
		case MessageId.Notification_INFO:
			_cmdSystem.Excute<ProtocolHandlers.NotificationInfoHandler>(packet);
			break;
		// The two SYS_ members each run their own handler. Release-lock and block notices are
		// therefore handled independently of each other.
		case MessageId.SYS_Release_Lock_INFO:
			_cmdSystem.Excute<ProtocolHandlers.SysReleaseLockInfoHandler>(packet);
			break;
		case MessageId.SYS_Block_INFO:
			_cmdSystem.Excute<ProtocolHandlers.SysBlockInfoHandler>(packet);
			break;
		case MessageId.Profile_Change_Before_RES:
			_cmdSystem.Excute<ProtocolHandlers.ProfileChangeBeforeResponseHandler>(packet);
			break;
		case MessageId.Profile_KYC_Get_RES:
			_cmdSystem.Excute<ProtocolHandlers.ProfileKycGetResponseHandler>(packet);
			break;
		case MessageId.Profile_KYC_Reject_Info_RES:
			_cmdSystem.Excute<ProtocolHandlers.ProfileKycRejectInfoResponseHandler>(packet);
			break;
		// Both the Before response and the final response are routed for nickname changes. Each
		// step of a two-step exchange therefore reaches a handler. Avatar changes route only the
		// Before response, together with the three NFT related members.
		case MessageId.Profile_Nickname_Change_Before_RES:
			_cmdSystem.Excute<ProtocolHandlers.NicknameChangeBeforeResponseHandler>(packet);
			break;
		case MessageId.Profile_Nickname_Change_RES:
			_cmdSystem.Excute<ProtocolHandlers.NicknameChangeResponseHandler>(packet);
			break;
		case MessageId.Profile_Avatar_Change_Before_RES:
			_cmdSystem.Excute<ProtocolHandlers.AvatarChangeBeforeResponseHandler>(packet);
			break;
		case MessageId.Profile_Avatar_Nft_Connect_INFO:
			_cmdSystem.Excute<ProtocolHandlers.AvatarNftConnectInfoHandler>(packet);
			break;
		case MessageId.Profile_Avatar_Nft_Disconnect_RES:
			_cmdSystem.Excute<ProtocolHandlers.AvatarNftDisconnectResponseHandler>(packet);
			break;
		case MessageId.Profile_Avatar_Nft_Search_RES:
			_cmdSystem.Excute<ProtocolHandlers.AvatarNftSearchResponseHandler>(packet);
			break;
		// Label load, label save, player label and game player label and note edits are five
		// members with five handler types. None of these cases share a handler.
		case MessageId.Profile_Load_Labels_RES:
			_cmdSystem.Excute<ProtocolHandlers.ProfileLoadLabelsResponseHandler>(packet);
			break;
		case MessageId.Profile_Save_Labels_RES:
			_cmdSystem.Excute<ProtocolHandlers.ProfileSaveLabelsResponseHandler>(packet);
			break;
		case MessageId.Profile_Player_Label_RES:
			_cmdSystem.Excute<ProtocolHandlers.PlayerLabelResponseHandler>(packet);
			break;
		case MessageId.Profile_Game_Player_Label_Edit_RES:
			_cmdSystem.Excute<ProtocolHandlers.GamePlayerLabelEditResponseHandler>(packet);
			break;
		case MessageId.Profile_Game_Player_Note_Edit_RES:
			_cmdSystem.Excute<ProtocolHandlers.GamePlayerNoteEditResponseHandler>(packet);
			break;
		case MessageId.Profile_Update_CountryCode_INFO:
			_cmdSystem.Excute<ProtocolHandlers.ProfileCountryCodeUpdateHandler>(packet);
			break;
		// The ME_ prefixed members are routed exactly like the other SYS cases. The prefix plays
		// no part in dispatch, and each member names its handler directly.
		case MessageId.ME_Coupon_Reward_RES:
			_cmdSystem.Excute<ProtocolHandlers.CouponRewardResponseHandler>(packet);
			break;
		case MessageId.ME_TDollar_History_RES:
			_cmdSystem.Excute<ProtocolHandlers.TDollarHistoryResponseHandler>(packet);
			break;
		case MessageId.ME_TDollar_Redeem_RES:
			_cmdSystem.Excute<ProtocolHandlers.TDollarRedeemResponseHandler>(packet);
			break;
		case MessageId.ME_Ticket_History_RES:
			_cmdSystem.Excute<ProtocolHandlers.TicketHistoryResponseHandler>(packet);
			break;
		case MessageId.ME_Live_Ticket_History_RES:
			_cmdSystem.Excute<ProtocolHandlers.LiveTicketHistoryResponseHandler>(packet);
			break;

		// Own and public hand history responses use distinct handler types. Main and detail
		// responses of the player's own history are split in the same way as main and list
		// responses of the public history.
		case MessageId.Hnd_Hst_Main_RES:
			_cmdSystem.Excute<ProtocolHandlers.HandHistoryMainResponseHandler>(packet);
			break;
		case MessageId.Hnd_Hst_Detail_RES:
			_cmdSystem.Excute<ProtocolHandlers.HandHistoryDetailResponseHandler>(packet);
			break;
		case MessageId.Pub_Hnd_Hst_Main_RES:
			_cmdSystem.Excute<ProtocolHandlers.PublicHandHistoryMainResponseHandler>(packet);
			break;
		case MessageId.Pub_Hnd_Hst_List_RES:
			_cmdSystem.Excute<ProtocolHandlers.PublicHandHistoryListResponseHandler>(packet);
			break;

		// Career select box, main and game history responses arrive in the SYS group and are
		// handled here, not by DispatchClub, even though the select box concerns clubs.
		case MessageId.Career_Select_Box_Club_RES:
			_cmdSystem.Excute<ProtocolHandlers.CareerSelectBoxClubResponseHandler>(packet);
			break;
		case MessageId.Career_Main_RES:
			_cmdSystem.Excute<ProtocolHandlers.CareerMainResponseHandler>(packet);
			break;
		case MessageId.Career_Game_History_RES:
			_cmdSystem.Excute<ProtocolHandlers.CareerGameHistoryResponseHandler>(packet);
			break;

		case MessageId.Setting_Change_RES:
			_cmdSystem.Excute<ProtocolHandlers.SettingChangeResponseHandler>(packet);
			break;
		case MessageId.Setting_Get_RES:
			_cmdSystem.Excute<ProtocolHandlers.SettingGetResponseHandler>(packet);
			break;

		case MessageId.PokerCraft_Login_RES:
			_cmdSystem.Excute<ProtocolHandlers.PokerCraftLoginResponseHandler>(packet);
			break;

		// Ring_Enter_CMD is a MessageId member, so it arrives with the SYS group and is dispatched
		// here. DispatchRingGame, which handles the RING group, never sees it.
		case MessageId.Ring_Enter_CMD:
			_cmdSystem.Excute<ProtocolHandlers.RingEnterCommandHandler>(packet);
			break;

		case MessageId.Casino_Chip_View_Start_RES:
			_cmdSystem.Excute<ProtocolHandlers.CasinoChipViewStartResponseHandler>(packet);
			break;

		// Error_INFO runs a handler, while Server_Error_INFO further down only breaks. The two are
		// separate members, and only this one reaches code.
		case MessageId.Error_INFO:
			_cmdSystem.Excute<ProtocolHandlers.ErrorInfoHandler>(packet);
			break;

		case MessageId.Notice_Msg_INFO:
			_cmdSystem.Excute<ProtocolHandlers.NoticeMsgInfoHandler>(packet);
			break;
		case MessageId.User_Membership_Change_INFO:
			_cmdSystem.Excute<ProtocolHandlers.MembershipChangeInfoHandler>(packet);
			break;
		case MessageId.User_Membership_Expire_Check_RES:
			_cmdSystem.Excute<ProtocolHandlers.MembershipExpireCheckResponseHandler>(packet);
			break;

		// Server time, redraw, maintenance, config reload, server change and bundle update notices
		// each have their own handler. There is no shared path between them, so each notice type
		// can be changed independently.
		case MessageId.Server_Time_RES:
			_cmdSystem.Excute<ProtocolHandlers.ServerTimeResponseHandler>(packet);
			break;
		case MessageId.View_Redraw_INFO:
			_cmdSystem.Excute<ProtocolHandlers.ViewRedrawInfoHandler>(packet);
			break;
		case MessageId.Maintenance_Reserve_INFO:
			_cmdSystem.Excute<ProtocolHandlers.MaintenanceReserveInfoHandler>(packet);
			break;
		case MessageId.Reload_API_Config_INFO:
			_cmdSystem.Excute<ProtocolHandlers.ReloadApiConfigInfoHandler>(packet);
			break;
		case MessageId.Change_LS_INFO:
			_cmdSystem.Excute<ProtocolHandlers.ChangeLsInfoHandler>(packet);
			break;
		case MessageId.Maintenance_Start_INFO:
			_cmdSystem.Excute<ProtocolHandlers.MaintenanceStartInfoHandler>(packet);
			break;
		case MessageId.Bundle_Update_INFO:
			_cmdSystem.Excute<ProtocolHandlers.BundleUpdateInfoHandler>(packet);
			break;

		// These CONN_ prefixed members belong to the MessageId numbering and arrive through
		// RouteByGroup. They are separate from the per-proxy CONN category that DispatchChannel
		// sends to DispatchConnect, so the two login paths never meet in this class.
		case MessageId.Version_Certify_RES:
			_cmdSystem.Excute<ProtocolHandlers.VersionCertifyResponseHandler>(packet);
			break;
		case MessageId.CONN_Login_Lock_INFO:
			_cmdSystem.Excute<ProtocolHandlers.LoginLockInfoHandler>(packet);
			break;
		case MessageId.CONN_TourList_INFO:
			_cmdSystem.Excute<ProtocolHandlers.TourListInfoHandler>(packet);
			break;
		case MessageId.CONN_Login_V2_RES:
			_cmdSystem.Excute<ProtocolHandlers.LoginV2ResponseHandler>(packet);
			break;
		case MessageId.CONN_Login_Update_RES:
			_cmdSystem.Excute<ProtocolHandlers.LoginUpdateResponseHandler>(packet);
			break;
		case MessageId.CONN_Login_Complete_INFO:
			_cmdSystem.Excute<ProtocolHandlers.LoginCompleteInfoHandler>(packet);
			break;
		case MessageId.CONN_Logout_RES:
			_cmdSystem.Excute<ProtocolHandlers.LogoutResponseHandler>(packet);
			break;

		// These system commands are recognised but have no handler. Listing them stops an error
		// log entry for each one that arrives.
		case MessageId.Casino_Chip_View_End_INFO:
			break;
		case MessageId.Server_Error_INFO:
			break;
		case MessageId.Account_Type_Change_INFO:
			break;
		case MessageId.Chat_RES:
			break;
		case MessageId.CONN_App_Guard_Start_INFO:
			break;
		default:
			// Any system command not listed above is logged and discarded.
			Logger.LogError("Error On PkProcess+Run_lcs_sys : ", "Cmd not found {0}", cmd.ToString());
			break;
		}
	}

	/// <summary>
	/// Handles in-hand poker table traffic on the CO channel. Each handler receives the proxy id of
	/// the table connection.
	/// </summary>
	protected void DispatchPoker(PacketId cmd, PacketObject packet, long cs_proxy_id)
	{
		// DispatchChannel reaches this method for the CO category. Every call goes to a
		// ProtocolHandlers3 type and carries cs_proxy_id, so a handler can tell apart packets that
		// arrive on different proxies.
		switch (cmd)
		{
		case PacketId.Option_INFO:
			_cmdSystem.Excute<ProtocolHandlers3.OptionInfoHandler>(packet, cs_proxy_id);
			break;
		case PacketId.Table_Data_INFO:
			_cmdSystem.Excute<ProtocolHandlers3.TableDataInfoHandler>(packet, cs_proxy_id);
			break;
		// PCard_INFO and Self_PCard_INFO are separate members with separate handlers.
		// PCard_Show_INFO and Show_PCard_Open_INFO further down are also distinct, so each
		// card-related packet runs exactly one handler.
		case PacketId.PCard_INFO:
			_cmdSystem.Excute<ProtocolHandlers3.PCardInfoHandler>(packet, cs_proxy_id);
			break;
		case PacketId.Self_PCard_INFO:
			_cmdSystem.Excute<ProtocolHandlers3.SelfPCardInfoHandler>(packet, cs_proxy_id);
			break;
		case PacketId.BCard_INFO:
			_cmdSystem.Excute<ProtocolHandlers3.BCardInfoHandler>(packet, cs_proxy_id);
			break;
		case PacketId.CardHand_INFO:
			_cmdSystem.Excute<ProtocolHandlers3.CardHandInfoHandler>(packet, cs_proxy_id);
			break;
		case PacketId.ChipTable_INFO:
			_cmdSystem.Excute<ProtocolHandlers3.ChipTableInfoHandler>(packet, cs_proxy_id);
			break;

		// Blinds have separate CMD, RES and INFO handlers. A single packet runs only the one that
		// matches its PacketId, never all three.
		case PacketId.Blind_CMD:
			_cmdSystem.Excute<ProtocolHandlers3.BlindCmdHandler>(packet, cs_proxy_id);
			break;
		case PacketId.Blind_RES:
			_cmdSystem.Excute<ProtocolHandlers3.BlindResHandler>(packet, cs_proxy_id);
			break;
		case PacketId.Blind_INFO:
			_cmdSystem.Excute<ProtocolHandlers3.BlindInfoHandler>(packet, cs_proxy_id);
			break;
		case PacketId.Ante_INFO:
			_cmdSystem.Excute<ProtocolHandlers3.AnteInfoHandler>(packet, cs_proxy_id);
			break;
		case PacketId.Wait_for_BB_INFO:
			_cmdSystem.Excute<ProtocolHandlers3.WaitForBbInfoHandler>(packet, cs_proxy_id);
			break;
		// Select_CMD, Select_INFO, Select_Reserve_INFO and Select_RES each run their own handler.
		// Select_Reserve_Save_INFO, near the end, is accepted with no handler.
		case PacketId.Select_CMD:
			_cmdSystem.Excute<ProtocolHandlers3.SelectCmdHandler>(packet, cs_proxy_id);
			break;
		case PacketId.Select_INFO:
			_cmdSystem.Excute<ProtocolHandlers3.SelectInfoHandler>(packet, cs_proxy_id);
			break;
		case PacketId.Select_Reserve_INFO:
			_cmdSystem.Excute<ProtocolHandlers3.SelectReserveInfoHandler>(packet, cs_proxy_id);
			break;
		case PacketId.Select_RES:
			_cmdSystem.Excute<ProtocolHandlers3.SelectResHandler>(packet, cs_proxy_id);
			break;
		case PacketId.Show_INFO:
			_cmdSystem.Excute<ProtocolHandlers3.ShowInfoHandler>(packet, cs_proxy_id);
			break;
		// The PCard open exchange has RES, INFO and CMD members, each routed to a different
		// handler. The rabbit card exchange that follows routes only CMD and RES.
		case PacketId.Show_PCard_Open_RES:
			_cmdSystem.Excute<ProtocolHandlers3.ShowPCardOpenResHandler>(packet, cs_proxy_id);
			break;
		case PacketId.Show_PCard_Open_INFO:
			_cmdSystem.Excute<ProtocolHandlers3.ShowPCardOpenInfoHandler>(packet, cs_proxy_id);
			break;
		case PacketId.Show_PCard_Open_CMD:
			_cmdSystem.Excute<ProtocolHandlers3.ShowPCardOpenCmdHandler>(packet, cs_proxy_id);
			break;
		case PacketId.Show_Rabbit_Card_CMD:
			_cmdSystem.Excute<ProtocolHandlers3.ShowRabbitCardCmdHandler>(packet, cs_proxy_id);
			break;
		case PacketId.Show_Rabbit_Card_RES:
			_cmdSystem.Excute<ProtocolHandlers3.ShowRabbitCardResHandler>(packet, cs_proxy_id);
			break;
		case PacketId.Result_INFO:
			_cmdSystem.Excute<ProtocolHandlers3.ResultInfoHandler>(packet, cs_proxy_id);
			break;
		// RIT_Result_INFO goes to RitResultInfoHandler, not to the handler used for Result_INFO,
		// because the two are different PacketId members.
		case PacketId.RIT_Result_INFO:
			_cmdSystem.Excute<ProtocolHandlers3.RitResultInfoHandler>(packet, cs_proxy_id);
			break;
		case PacketId.Table_State_INFO:
			_cmdSystem.Excute<ProtocolHandlers3.TableStateInfoHandler>(packet, cs_proxy_id);
			break;
		case PacketId.Dealer_Seat_INFO:
			_cmdSystem.Excute<ProtocolHandlers3.DealerSeatInfoHandler>(packet, cs_proxy_id);
			break;

		case PacketId.Blind_Seat_INFO:
			_cmdSystem.Excute<ProtocolHandlers3.BlindSeatInfoHandler>(packet, cs_proxy_id);
			break;
		case PacketId.DeadBlind_Seat_INFO:
			_cmdSystem.Excute<ProtocolHandlers3.DeadBlindSeatInfoHandler>(packet, cs_proxy_id);
			break;
		case PacketId.PCard_Show_INFO:
			_cmdSystem.Excute<ProtocolHandlers3.PCardShowInfoHandler>(packet, cs_proxy_id);
			break;
		case PacketId.Win_Prob_INFO:
			_cmdSystem.Excute<ProtocolHandlers3.WinProbInfoHandler>(packet, cs_proxy_id);
			break;
		// The propose and confirm exchanges each have CMD, RES and INFO members, routed to six
		// different handlers. Every stage of both exchanges therefore reaches code.
		case PacketId.RIT_PROPOSE_CMD:
			_cmdSystem.Excute<ProtocolHandlers3.RitProposeCmdHandler>(packet, cs_proxy_id);
			break;
		case PacketId.RIT_PROPOSE_RES:
			_cmdSystem.Excute<ProtocolHandlers3.RitProposeResHandler>(packet, cs_proxy_id);
			break;
		case PacketId.RIT_PROPOSE_INFO:
			_cmdSystem.Excute<ProtocolHandlers3.RitProposeInfoHandler>(packet, cs_proxy_id);
			break;
		case PacketId.RIT_CONFIRM_CMD:
			_cmdSystem.Excute<ProtocolHandlers3.RitConfirmCmdHandler>(packet, cs_proxy_id);
			break;
		case PacketId.RIT_CONFIRM_RES:
			_cmdSystem.Excute<ProtocolHandlers3.RitConfirmResHandler>(packet, cs_proxy_id);
			break;
		case PacketId.RIT_CONFIRM_INFO:
			_cmdSystem.Excute<ProtocolHandlers3.RitConfirmInfoHandler>(packet, cs_proxy_id);
			break;
		case PacketId.RIT_Buy_Add_Time_RES:
			_cmdSystem.Excute<ProtocolHandlers3.RitBuyAddTimeResHandler>(packet, cs_proxy_id);
			break;

		// AII_Propose_CMD and AII_Propose_CMD_INFO share a prefix but are separate members with
		// separate handlers. The mandatory propose info and the payout info are likewise distinct.
		case PacketId.AII_Propose_CMD:
			_cmdSystem.Excute<ProtocolHandlers3.AiiProposeCmdHandler>(packet, cs_proxy_id);
			break;
		case PacketId.AII_Propose_CMD_INFO:
			_cmdSystem.Excute<ProtocolHandlers3.AiiProposeCmdInfoHandler>(packet, cs_proxy_id);
			break;
		case PacketId.AII_Propose_RES:
			_cmdSystem.Excute<ProtocolHandlers3.AiiProposeResHandler>(packet, cs_proxy_id);
			break;
		case PacketId.AII_Propose_INFO:
			_cmdSystem.Excute<ProtocolHandlers3.AiiProposeInfoHandler>(packet, cs_proxy_id);
			break;
		case PacketId.AII_Propose_Mandatory_INFO:
			_cmdSystem.Excute<ProtocolHandlers3.AiiProposeMandatoryInfoHandler>(packet, cs_proxy_id);
			break;
		case PacketId.AII_Payout_INFO:
			_cmdSystem.Excute<ProtocolHandlers3.AiiPayoutInfoHandler>(packet, cs_proxy_id);
			break;

		// Time_Bank_Start_INFO has a handler, but Time_Bank_Start_CMD below only breaks. A start
		// command packet on this channel therefore runs nothing.
		case PacketId.Call_Time_Data_INFO:
			_cmdSystem.Excute<ProtocolHandlers3.CallTimeDataInfoHandler>(packet, cs_proxy_id);
			break;
		case PacketId.Time_Bank_Select_RES:
			_cmdSystem.Excute<ProtocolHandlers3.TimeBankSelectResHandler>(packet, cs_proxy_id);
			break;
		case PacketId.Time_Bank_Start_INFO:
			_cmdSystem.Excute<ProtocolHandlers3.TimeBankStartInfoHandler>(packet, cs_proxy_id);
			break;

		// Only the squeeze start command is routed to a handler. Card_Squeeze_End_CMD is among the
		// cases that only break.
		case PacketId.Card_Squeeze_Start_CMD:
			_cmdSystem.Excute<ProtocolHandlers3.CardSqueezeStartCmdHandler>(packet, cs_proxy_id);
			break;

			#region not used
		// These three cases only break. Listing them keeps the commands out of the default branch,
		// so they produce no error log entry and no handler call.
		case PacketId.Select_Reserve_Save_INFO:
			break;
		case PacketId.Time_Bank_Start_CMD:
			break;
		case PacketId.Card_Squeeze_End_CMD:
			break;
			#endregion

			// error
		default:
			// Unknown poker table commands are logged and dropped.
			Logger.LogError("Error On PkProcess+Run_gcs_co : ", "Cmd not found {0}", cmd.ToString());
			// An unnamed PacketId value is logged as its number, because ToString has no member
			// name to print. The tag identifies the CO dispatcher as the source of the entry.
			break;
		}
	}
	/// <summary>
	/// Handles in-game tournament traffic on the TCO channel. TournamentMessageId is the
	/// channel-side enum and is separate from TournamentMessageId2, which the lobby MTT group uses.
	/// </summary>
	protected void DispatchTournamentGame(TournamentMessageId cmd, PacketObject packet, long cs_proxy_id)
	{
		// DispatchChannel reaches this method for the TCO category. Every ProtocolHandlers2
		// handler receives cs_proxy_id, so tournament table packets stay tied to the connection
		// they arrived on.
		switch (cmd)
		{
		case TournamentMessageId.TGM_State_Info:
			_cmdSystem.Excute<ProtocolHandlers2.StateInfoHandler>(packet, cs_proxy_id);
			break;
		case TournamentMessageId.TGM_GameStart_NOTI:
			_cmdSystem.Excute<ProtocolHandlers2.GameStartNotiHandler>(packet, cs_proxy_id);
			break;
		case TournamentMessageId.TGM_Notice_NOTI:
			_cmdSystem.Excute<ProtocolHandlers2.NoticeNotiHandler>(packet, cs_proxy_id);
			break;
		case TournamentMessageId.TGM_Level_NOTI:
			_cmdSystem.Excute<ProtocolHandlers2.LevelNotiHandler>(packet, cs_proxy_id);
			break;
		case TournamentMessageId.TGM_BreakTime_NOTI:
			_cmdSystem.Excute<ProtocolHandlers2.BreakTimeNotiHandler>(packet, cs_proxy_id);
			break;
		// TGM_Tour_Level_INFO and TGM_Level_NOTI are separate members with separate handlers, so a
		// level notice and a level info packet are processed by different code.
		case TournamentMessageId.TGM_Tour_Level_INFO:
			_cmdSystem.Excute<ProtocolHandlers2.TourLevelInfoHandler>(packet, cs_proxy_id);
			break;
		case TournamentMessageId.TGM_LR_INFO:
			_cmdSystem.Excute<ProtocolHandlers2.LrInfoHandler>(packet, cs_proxy_id);
			break;
		case TournamentMessageId.TGM_Player_Info:
			_cmdSystem.Excute<ProtocolHandlers2.PlayerInfoHandler>(packet, cs_proxy_id);
			break;
		case TournamentMessageId.TGM_Tour_Data_Info:
			_cmdSystem.Excute<ProtocolHandlers2.TourDataInfoHandler>(packet, cs_proxy_id);
			break;
		// The prize, prize list and remaining prize infos run three separate handlers, so each of
		// these tournament prize packets reaches its own code.
		case TournamentMessageId.TGM_Prize_INFO:
			_cmdSystem.Excute<ProtocolHandlers2.PrizeInfoHandler>(packet, cs_proxy_id);
			break;
		case TournamentMessageId.TGM_Prize_List_INFO:
			_cmdSystem.Excute<ProtocolHandlers2.PrizeListInfoHandler>(packet, cs_proxy_id);
			break;
		case TournamentMessageId.TGM_Remain_Prize_INFO:
			_cmdSystem.Excute<ProtocolHandlers2.RemainPrizeInfoHandler>(packet, cs_proxy_id);
			break;
		case TournamentMessageId.TGM_Stack_INFO:
			_cmdSystem.Excute<ProtocolHandlers2.StackInfoHandler>(packet, cs_proxy_id);
			break;
		case TournamentMessageId.TGM_Reward_NOTI:
			_cmdSystem.Excute<ProtocolHandlers2.RewardNotiHandler>(packet, cs_proxy_id);
			break;
		case TournamentMessageId.TGM_Rank_INFO:
			_cmdSystem.Excute<ProtocolHandlers2.RankInfoHandler>(packet, cs_proxy_id);
			break;
		case TournamentMessageId.TGM_CURRENT_INFO:
			_cmdSystem.Excute<ProtocolHandlers2.CurrentInfoHandler>(packet, cs_proxy_id);
			break;
		// The split form of the reward notice has its own handler, RewardNotiSplitHandler,
		// separate from RewardNotiHandler. Both forms of the notice are handled.
		case TournamentMessageId.TGM_Reward_NOTI_SPLIT:
			_cmdSystem.Excute<ProtocolHandlers2.RewardNotiSplitHandler>(packet, cs_proxy_id);
			break;
		case TournamentMessageId.TGM_Enter_Final_Table_INFO:
			_cmdSystem.Excute<ProtocolHandlers2.EnterFinalTableInfoHandler>(packet, cs_proxy_id);
			break;
		// This runs ProtocolHandlers2.RealtimeResultFinalHandler, which is a different type from
		// the PacketHandlers.RealtimeResultFinalHandler that DispatchPlay uses. The class names
		// match, but the containing types differ.
		case TournamentMessageId.TGM_Realtime_Result_Final_CMD:
			_cmdSystem.Excute<ProtocolHandlers2.RealtimeResultFinalHandler>(packet, cs_proxy_id);
			break;

		case TournamentMessageId.TGM_Bounty_INFO:
			_cmdSystem.Excute<ProtocolHandlers2.BountyInfoHandler>(packet, cs_proxy_id);
			break;
		case TournamentMessageId.TGM_Bounty_Result_INFO:
			_cmdSystem.Excute<ProtocolHandlers2.BountyResultInfoHandler>(packet, cs_proxy_id);
			break;
		case TournamentMessageId.TGM_Hit_And_Run_Winner_NOTI:
			_cmdSystem.Excute<ProtocolHandlers2.HitAndRunWinnerNotiHandler>(packet, cs_proxy_id);
			break;
		// Rebuy and add-on each split into CMD, RES and INFO handlers. Add-on also has a separate
		// check response handler, so it has four routed members to rebuy's three.
		case TournamentMessageId.TGM_Rebuy_CMD:
			_cmdSystem.Excute<ProtocolHandlers2.RebuyCmdHandler>(packet, cs_proxy_id);
			break;
		case TournamentMessageId.TGM_Rebuy_RES:
			_cmdSystem.Excute<ProtocolHandlers2.RebuyResHandler>(packet, cs_proxy_id);
			break;
		case TournamentMessageId.TGM_Rebuy_INFO:
			_cmdSystem.Excute<ProtocolHandlers2.RebuyInfoHandler>(packet, cs_proxy_id);
			break;
		case TournamentMessageId.TGM_Addon_CMD:
			_cmdSystem.Excute<ProtocolHandlers2.AddOnCmdHandler>(packet, cs_proxy_id);
			break;
		case TournamentMessageId.TGM_AddonCheck_RES:
			_cmdSystem.Excute<ProtocolHandlers2.AddOnCheckResHandler>(packet, cs_proxy_id);
			break;
		case TournamentMessageId.TGM_Addon_RES:
			_cmdSystem.Excute<ProtocolHandlers2.AddOnResHandler>(packet, cs_proxy_id);
			break;
		case TournamentMessageId.TGM_Addon_INFO:
			_cmdSystem.Excute<ProtocolHandlers2.AddOnInfoHandler>(packet, cs_proxy_id);
			break;
			// error
		default:
			// Unknown tournament game commands are logged and dropped.
			Logger.LogError("Error On PkProcess+Run_gcs_tco : ", "Cmd not found {0}", cmd.ToString());
			break;
		}

	}

	/// <summary>
	/// Handles club-group lobby commands. These handlers take only the packet, with no proxy id.
	/// </summary>
	protected void DispatchClub(ClubMessageCode cmd, PacketObject packet)
	{
		// RouteByGroup reaches this method for the CLUB group. Many views arrive as a Start
		// response, Update infos and an End message, and each of the three has its own handler, so
		// a view can open, change and close only if all three are routed.
		switch (cmd)
		{
#region CLUB

		// The in-game lobby response is routed separately from the main lobby Start, Update and
		// End triple that follows.
		case ClubMessageCode.Club_Main_Lobby_InGame_RES:
			_cmdSystem.Excute<ClubHandlers.MainLobbyInGameResHandler>(packet);
			break;
		case ClubMessageCode.Club_Main_Lobby_Start_RES:
			_cmdSystem.Excute<ClubHandlers.MainLobbyStartHandler>(packet);
			break;
		case ClubMessageCode.Club_Main_Lobby_Update_INFO:
			_cmdSystem.Excute<ClubHandlers.MainLobbyUpdateInfoHandler>(packet);
			break;
		case ClubMessageCode.Club_Main_Lobby_End_RES:
			_cmdSystem.Excute<ClubHandlers.MainLobbyEndHandler>(packet);
			break;
		// Club creation routes three responses: the Before step, the first step and Step2. Each
		// step of a creation exchange therefore reaches its own handler.
		case ClubMessageCode.Club_Create_RES:
			_cmdSystem.Excute<ClubHandlers.ClubCreateHandler>(packet);
			break;
		case ClubMessageCode.Club_Create_Before_RES:
			_cmdSystem.Excute<ClubHandlers.ClubCreateBeforeHandler>(packet);
			break;
		case ClubMessageCode.Club_Create_Step2_RES:
			_cmdSystem.Excute<ClubHandlers.ClubCreateStep2Handler>(packet);
			break;
		case ClubMessageCode.Club_Join_Search_RES:
			_cmdSystem.Excute<ClubHandlers.ClubJoinSearchHandler>(packet);
			break;
		case ClubMessageCode.Club_Join_RES:
			_cmdSystem.Excute<ClubHandlers.ClubJoinHandler>(packet);
			break;
		case ClubMessageCode.Club_Join_Approve_INFO:
			_cmdSystem.Excute<ClubHandlers.ClubJoinApproveInfoHandler>(packet);
			break;
		case ClubMessageCode.Club_Join_INFO:
			_cmdSystem.Excute<ClubHandlers.ClubJoinInfoHandler>(packet);
			break;
		case ClubMessageCode.Club_Notice_Edit_RES:
			_cmdSystem.Excute<ClubHandlers.ClubNoticeEditHandler>(packet);
			break;
		case ClubMessageCode.Club_Name_Edit_RES:
			_cmdSystem.Excute<ClubHandlers.ClubNameEditHandler>(packet);
			break;
		case ClubMessageCode.Club_Logo_Edit_RES:
			_cmdSystem.Excute<ClubHandlers.ClubLogoEditHandler>(packet);
			break;
		case ClubMessageCode.Club_Lobby_View_Start_RES:
			_cmdSystem.Excute<ClubHandlers.ClubLobbyViewStartHandler>(packet);
			break;
		case ClubMessageCode.Club_Lobby_View_Update_INFO:
			_cmdSystem.Excute<ClubHandlers.ClubLobbyViewUpdateHandler>(packet);
			break;
		case ClubMessageCode.Club_Lobby_View_End_RES:
			_cmdSystem.Excute<ClubHandlers.ClubLobbyViewEndHandler>(packet);
			break;

		case ClubMessageCode.Club_Game_List_Start_RES:
			_cmdSystem.Excute<ClubHandlers.ClubGameListStartHandler>(packet);
			break;
		case ClubMessageCode.Club_Game_List_Update_INFO:
			_cmdSystem.Excute<ClubHandlers.ClubGameListUpdateHandler>(packet);
			break;
		case ClubMessageCode.Club_Game_List_End_RES:
			_cmdSystem.Excute<ClubHandlers.ClubGameListEndHandler>(packet);
			break;

		case ClubMessageCode.Club_RG_Detail_Start_RES:
			_cmdSystem.Excute<ClubHandlers.ClubRgDetailStartHandler>(packet);
			break;
		case ClubMessageCode.Club_RG_Detail_Update_INFO:
			_cmdSystem.Excute<ClubHandlers.ClubRgDetailUpdateHandler>(packet);
			break;
		case ClubMessageCode.Club_RG_Detail_End_RES:
			_cmdSystem.Excute<ClubHandlers.ClubRgDetailEndHandler>(packet);
			break;
		case ClubMessageCode.Club_RG_Detail_Wait_List_Add_RES:
			_cmdSystem.Excute<ClubHandlers.ClubRgWaitListAddHandler>(packet);
			break;
		case ClubMessageCode.Club_RG_Detail_Wait_List_Cancel_RES:
			_cmdSystem.Excute<ClubHandlers.ClubRgWaitListCancelHandler>(packet);
			break;
		// Jackpot start and update have handlers, and the end info is swallowed further down.
		// Prize history and the jackpot info, use, top-up and rule payout responses that follow
		// each run their own handler.
		case ClubMessageCode.Club_Lobby_Jackpot_Start_RES:
			_cmdSystem.Excute<ClubHandlers.ClubJackpotStartHandler>(packet);
			break;
		case ClubMessageCode.Club_Lobby_Jackpot_Update_INFO:
			_cmdSystem.Excute<ClubHandlers.ClubJackpotUpdateHandler>(packet);
			break;

		// Jackpot end is accepted with no handler. The start and update messages are the only ones
		// acted on.
		case ClubMessageCode.Club_Lobby_Jackpot_End_INFO:
			break;
		case ClubMessageCode.Club_Lobby_Jackpot_Prize_History_RES:
			_cmdSystem.Excute<ClubHandlers.ClubJackpotPrizeHistoryHandler>(packet);
			break;

		case ClubMessageCode.Club_Jackpot_Info_RES:
			_cmdSystem.Excute<ClubHandlers.ClubJackpotInfoHandler>(packet);
			break;
		case ClubMessageCode.Club_Jackpot_Info_Admin_RES:
			_cmdSystem.Excute<ClubHandlers.ClubJackpotInfoAdminHandler>(packet);
			break;
		case ClubMessageCode.Club_Jackpot_Use_RES:
			_cmdSystem.Excute<ClubHandlers.ClubJackpotUseHandler>(packet);
			break;
		case ClubMessageCode.Club_Jackpot_Use_INFO:
			_cmdSystem.Excute<ClubHandlers.ClubJackpotUseInfoHandler>(packet);
			break;
		case ClubMessageCode.Club_Jackpot_Topup_RES:
			_cmdSystem.Excute<ClubHandlers.ClubJackpotTopupHandler>(packet);
			break;
		case ClubMessageCode.Club_Jackpot_Topup_History_RES:
			_cmdSystem.Excute<ClubHandlers.ClubJackpotTopupHistoryHandler>(packet);
			break;
		case ClubMessageCode.Club_Jackpot_Set_Rule_Payout_RES:
			_cmdSystem.Excute<ClubHandlers.JackpotRulePayoutHandler>(packet);
			break;

		// The handler is bound by the type argument alone, not matched by name. This case runs
		// PrivateRenreVelwordCheckHandler for Club_Check_Password_RES.
		case ClubMessageCode.Club_Check_Password_RES:
			_cmdSystem.Excute<ClubHandlers.PrivateRenreVelwordCheckHandler>(packet);
			break;
		// Ring, Sng and Mtt each have create, template create, template detail and template save
		// responses. That makes twelve cases, each with a separate handler.
		case ClubMessageCode.Club_Create_Game_Before_RES:
			_cmdSystem.Excute<ClubHandlers.ClubCreateGameBeforeHandler>(packet);
			break;
		case ClubMessageCode.Club_Templ_List_RES:
			_cmdSystem.Excute<ClubHandlers.ClubTemplateListHandler>(packet);
			break;
		case ClubMessageCode.Club_Templ_Delete_RES:
			_cmdSystem.Excute<ClubHandlers.TemplateDeleteHandler>(packet);
			break;
		case ClubMessageCode.Club_Ring_Create_Game_RES:
			_cmdSystem.Excute<ClubHandlers.ClubRingCreateGameHandler>(packet);
			break;
		case ClubMessageCode.Club_Ring_Templ_Create_Game_RES:
			_cmdSystem.Excute<ClubHandlers.RingTemplateCreateGameHandler>(packet);
			break;
		case ClubMessageCode.Club_Ring_Templ_Detail_RES:
			_cmdSystem.Excute<ClubHandlers.RingTemplateDetailHandler>(packet);
			break;
		case ClubMessageCode.Club_Ring_Templ_Save_RES:
			_cmdSystem.Excute<ClubHandlers.RingTemplateSaveHandler>(packet);
			break;
		case ClubMessageCode.Club_Sng_Create_Game_RES:
			_cmdSystem.Excute<ClubHandlers.SngCreateGameHandler>(packet);
			break;
		case ClubMessageCode.Club_Sng_Templ_Create_Game_RES:
			_cmdSystem.Excute<ClubHandlers.SngTemplateCreateGameHandler>(packet);
			break;
		case ClubMessageCode.Club_Sng_Templ_Detail_RES:
			_cmdSystem.Excute<ClubHandlers.SngTemplateDetailHandler>(packet);
			break;
		case ClubMessageCode.Club_Sng_Templ_Save_RES:
			_cmdSystem.Excute<ClubHandlers.SngTemplateSaveHandler>(packet);
			break;
		case ClubMessageCode.Club_Mtt_Create_Game_RES:
			_cmdSystem.Excute<ClubHandlers.MttCreateGameHandler>(packet);
			break;
		case ClubMessageCode.Club_Mtt_Templ_Create_Game_RES:
			_cmdSystem.Excute<ClubHandlers.MttTemplateCreateGameHandler>(packet);
			break;
		case ClubMessageCode.Club_Mtt_Templ_Detail_RES:
			_cmdSystem.Excute<ClubHandlers.MttTemplateDetailHandler>(packet);
			break;
		case ClubMessageCode.Club_Mtt_Templ_Save_RES:
			_cmdSystem.Excute<ClubHandlers.MttTemplateSaveHandler>(packet);
			break;
		case ClubMessageCode.Club_Set_StartTime_RES:
			_cmdSystem.Excute<ClubHandlers.SetStartTimeHandler>(packet);
			break;
		case ClubMessageCode.Club_PinOfTop_Edit_RES:
			_cmdSystem.Excute<ClubHandlers.PinOfTopEditHandler>(packet);
			break;
		case ClubMessageCode.Club_Stop_MTT_RES:
			_cmdSystem.Excute<ClubHandlers.StopMttHandler>(packet);
			break;
		case ClubMessageCode.Club_Prize_Pool_RES:
			_cmdSystem.Excute<ClubHandlers.PrizePoolHandler>(packet);
			break;
		// Register, approve, edit and cancel each have distinct handlers. Approve and edit are
		// split again into RES and INFO, which makes six cases in this group.
		case ClubMessageCode.Club_Autho_Buyin_Register_INFO:
			_cmdSystem.Excute<ClubHandlers.AuthoBuyinRegisterHandler>(packet);
			break;
		case ClubMessageCode.Club_Autho_Buyin_Approve_RES:
			_cmdSystem.Excute<ClubHandlers.AuthoBuyinApproveHandler>(packet);
			break;
		case ClubMessageCode.Club_Autho_Buyin_Approve_INFO:
			_cmdSystem.Excute<ClubHandlers.AuthoBuyinApproveInfoHandler>(packet);
			break;
		case ClubMessageCode.Club_Autho_Buyin_Edit_RES:
			_cmdSystem.Excute<ClubHandlers.AuthoBuyinEditHandler>(packet);
			break;
		case ClubMessageCode.Club_Autho_Buyin_Edit_INFO:
			_cmdSystem.Excute<ClubHandlers.AuthoBuyinEditInfoHandler>(packet);
			break;
		case ClubMessageCode.Club_Sng_Auto_Create_Edit_RES:
			_cmdSystem.Excute<ClubHandlers.SngAutoCreateEditHandler>(packet);
			break;
		case ClubMessageCode.Club_Autho_Ask_List_RES:
			_cmdSystem.Excute<ClubHandlers.AuthoAskListHandler>(packet);
			break;
		// The CMD and RES members for the icon update run different handler types:
		// ClubAuthoListUpdateIconCmdHandler and ClubAuthoListUpdateIconHandler.
		case ClubMessageCode.Club_Autho_List_Update_Icon_CMD:
			_cmdSystem.Excute<ClubHandlers.ClubAuthoListUpdateIconCmdHandler>(packet);
			break;
		case ClubMessageCode.Club_Autho_List_Update_Icon_RES:
			_cmdSystem.Excute<ClubHandlers.ClubAuthoListUpdateIconHandler>(packet);
			break;
		case ClubMessageCode.Club_Autho_Buyin_Cancel_RES:
			_cmdSystem.Excute<ClubHandlers.ClubAuthoBuyinCancelHandler>(packet);
			break;

		// Satellite candidate, satellite upcoming, multiday day one and send-ticket candidate
		// lists each come as a Start response, an Update info and an End info. That makes twelve
		// cases with their own handlers, followed by the single send-ticket move response.
		case ClubMessageCode.Club_Satellite_Candidate_Start_RES:
			_cmdSystem.Excute<ClubHandlers.SatelliteCandidateStartHandler>(packet);
			break;
		case ClubMessageCode.Club_Satellite_Candidate_Update_INFO:
			_cmdSystem.Excute<ClubHandlers.SatelliteCandidateUpdateHandler>(packet);
			break;
		case ClubMessageCode.Club_Satellite_Candidate_End_INFO:
			_cmdSystem.Excute<ClubHandlers.SatelliteCandidateEndHandler>(packet);
			break;
		case ClubMessageCode.Club_Satellite_Upcoming_Start_RES:
			_cmdSystem.Excute<ClubHandlers.SatelliteUpcomingStartHandler>(packet);
			break;
		case ClubMessageCode.Club_Satellite_Upcoming_Update_INFO:
			_cmdSystem.Excute<ClubHandlers.SatelliteUpcomingUpdateHandler>(packet);
			break;
		case ClubMessageCode.Club_Satellite_Upcoming_End_INFO:
			_cmdSystem.Excute<ClubHandlers.SatelliteUpcomingEndHandler>(packet);
			break;
		case ClubMessageCode.Club_Multiday_Day1_Start_RES:
			_cmdSystem.Excute<ClubHandlers.MultidayDay1StartHandler>(packet);
			break;
		case ClubMessageCode.Club_Multiday_Day1_Update_INFO:
			_cmdSystem.Excute<ClubHandlers.MultidayDay1UpdateHandler>(packet);
			break;
		case ClubMessageCode.Club_Multiday_Day1_End_INFO:
			_cmdSystem.Excute<ClubHandlers.MultidayDay1EndHandler>(packet);
			break;
		case ClubMessageCode.Club_Send_Ticket_Candidate_Start_RES:
			_cmdSystem.Excute<ClubHandlers.ClubSendTicketCandidateStartHandler>(packet);
			break;
		case ClubMessageCode.Club_Send_Ticket_Candidate_Update_INFO:
			_cmdSystem.Excute<ClubHandlers.ClubSendTicketCandidateUpdateHandler>(packet);
			break;
		case ClubMessageCode.Club_Send_Ticket_Candidate_End_INFO:
			_cmdSystem.Excute<ClubHandlers.ClubSendTicketCandidateEndHandler>(packet);
			break;
		case ClubMessageCode.Club_Send_Ticket_Move_RES:
			_cmdSystem.Excute<ClubHandlers.ClubSendTicketMoveHandler>(packet);
			break;

		// The member responses cover details, statistics, permissions, roles, notes, game access,
		// deletion, agent links, tracing, chat blocks and ticket sending. Every member has a
		// handler of its own, and none shares one.
		case ClubMessageCode.Club_Counter_Main_RES:
			_cmdSystem.Excute<ClubHandlers.ClubCounterMainHandler>(packet);
			break;
		case ClubMessageCode.Club_Member_Detail_RES:
			_cmdSystem.Excute<ClubHandlers.ClubMemberDetailHandler>(packet);
			break;
		case ClubMessageCode.Club_Member_Detail_Statistics_RES:
			_cmdSystem.Excute<ClubHandlers.ClubMemberDetailStatisticsHandler>(packet);
			break;
		case ClubMessageCode.Club_Member_Detail_Send_Membership_RES:
			_cmdSystem.Excute<ClubHandlers.ClubMemberDetailSendMembershipHandler>(packet);
			break;
		case ClubMessageCode.Club_Member_Detail_MenuPermission_Get_RES:
			_cmdSystem.Excute<ClubHandlers.ClubMemberMenuPermissionGetHandler>(packet);
			break;
		case ClubMessageCode.Club_Member_Detail_MenuPermission_Set_RES:
			_cmdSystem.Excute<ClubHandlers.ClubMemberMenuPermissionSetHandler>(packet);
			break;
		case ClubMessageCode.Club_Member_Role_Edit_RES:
			_cmdSystem.Excute<ClubHandlers.ClubMemberRoleEditHandler>(packet);
			break;
		case ClubMessageCode.Club_Member_Role_Change_INFO:
			_cmdSystem.Excute<ClubHandlers.ClubMemberRoleChangeInfoHandler>(packet);
			break;
		case ClubMessageCode.Club_Member_Alias_Note_Edit_RES:
			_cmdSystem.Excute<ClubHandlers.ClubMemberAliasNoteEditHandler>(packet);
			break;
		case ClubMessageCode.Club_Member_AccessGame_Get_RES:
			_cmdSystem.Excute<ClubHandlers.ClubMemberAccessGameGetHandler>(packet);
			break;
		case ClubMessageCode.Club_Member_AccessGame_Set_RES:
			_cmdSystem.Excute<ClubHandlers.ClubMemberAccessGameSetHandler>(packet);
			break;
		case ClubMessageCode.Club_Member_Del_RES:
			_cmdSystem.Excute<ClubHandlers.ClubMemberDeleteHandler>(packet);
			break;
		case ClubMessageCode.Club_Member_Del_INFO:
			_cmdSystem.Excute<ClubHandlers.ClubMemberDeleteInfoHandler>(packet);
			break;
		case ClubMessageCode.Club_Member_Agent_List_RES:
			_cmdSystem.Excute<ClubHandlers.ClubMemberAgentListHandler>(packet);
			break;
		case ClubMessageCode.Club_Member_Agent_Upline_Link_RES:
			_cmdSystem.Excute<ClubHandlers.ClubMemberAgentUplineLinkHandler>(packet);
			break;
		// The member trace view uses the Start, Update and End pattern, with its End as a response
		// rather than an info. All three are routed.
		case ClubMessageCode.Club_Member_Trace_Start_RES:
			_cmdSystem.Excute<ClubHandlers.ClubMemberTraceStartHandler>(packet);
			break;
		case ClubMessageCode.Club_Member_Trace_Update_INFO:
			_cmdSystem.Excute<ClubHandlers.ClubMemberTraceUpdateHandler>(packet);
			break;
		case ClubMessageCode.Club_Member_Trace_End_RES:
			_cmdSystem.Excute<ClubHandlers.ClubMemberTraceEndHandler>(packet);
			break;
		case ClubMessageCode.Club_Member_Detail_ChatBlock_Set_RES:
			_cmdSystem.Excute<ClubHandlers.ClubMemberChatBlockSetHandler>(packet);
			break;
		case ClubMessageCode.Club_Member_Detail_ChatBlock_Before_RES:
			_cmdSystem.Excute<ClubHandlers.ClubMemberChatBlockBeforeHandler>(packet);
			break;
		case ClubMessageCode.Club_Member_MenuPermission_Check_RES:
			_cmdSystem.Excute<ClubHandlers.ClubMemberMenuPermissionHandler>(packet);
			break;
		case ClubMessageCode.Club_Member_Detail_Send_Ticket_Pretest_RES:
			_cmdSystem.Excute<ClubHandlers.ClubMemberDetailSendTicketPretestHandler>(packet);
			break;
		case ClubMessageCode.Club_Member_Detail_Send_Ticket_RES:
			_cmdSystem.Excute<ClubHandlers.ClubMemberDetailSendTicketHandler>(packet);
			break;

		// Agent statistics, members, downline and credit responses are separate members from the
		// club-level send-out and claim-back responses below. They run different handlers even
		// where the actions look alike.
		case ClubMessageCode.Club_Agent_Statistics_RES:
			_cmdSystem.Excute<ClubHandlers.ClubAgentStatisticsHandler>(packet);
			break;
		case ClubMessageCode.Club_Agent_Statistics_Filter_RES:
			_cmdSystem.Excute<ClubHandlers.ClubAgentStatisticsFilterHandler>(packet);
			break;
		case ClubMessageCode.Club_Agent_Member_RES:
			_cmdSystem.Excute<ClubHandlers.ClubAgentMemberHandler>(packet);
			break;
		case ClubMessageCode.Club_Agent_Downline_Search_RES:
			_cmdSystem.Excute<ClubHandlers.ClubAgentDownlineSearchHandler>(packet);
			break;
		case ClubMessageCode.Club_Agent_Downline_Edit_RES:
			_cmdSystem.Excute<ClubHandlers.ClubAgentDownlineEditHandler>(packet);
			break;
		case ClubMessageCode.Club_Agent_Get_Balance_RES:
			_cmdSystem.Excute<ClubHandlers.ClubAgentGetBalanceHandler>(packet);
			break;
		case ClubMessageCode.Club_Agent_Grant_Credit_RES:
			_cmdSystem.Excute<ClubHandlers.ClubAgentGrantCreditHandler>(packet);
			break;
		case ClubMessageCode.Club_Agent_Send_Out_RES:
			_cmdSystem.Excute<ClubHandlers.ClubAgentSendOutHandler>(packet);
			break;
		case ClubMessageCode.Club_Agent_Claim_Back_RES:
			_cmdSystem.Excute<ClubHandlers.ClubAgentClaimBackHandler>(packet);
			break;

		case ClubMessageCode.Club_Applicants_RES:
			_cmdSystem.Excute<ClubHandlers.ClubApplicantsHandler>(packet);
			break;
		case ClubMessageCode.Club_Applicants_Approve_RES:
			_cmdSystem.Excute<ClubHandlers.ClubApplicantsApproveHandler>(packet);
			break;

		case ClubMessageCode.Club_Set_Auto_Approve_RES:
			_cmdSystem.Excute<ClubHandlers.ClubSetAutoApproveHandler>(packet);
			break;
		// Send out, claim back and send ticket each have a pretest response, routed separately
		// from the final response. Both steps of each exchange therefore reach a handler.
		case ClubMessageCode.Club_Send_Out_Pretest_RES:
			_cmdSystem.Excute<ClubHandlers.ClubSendOutPretestHandler>(packet);
			break;
		case ClubMessageCode.Club_Send_Out_RES:
			_cmdSystem.Excute<ClubHandlers.ClubSendOutHandler>(packet);
			break;
		case ClubMessageCode.Club_Claim_Back_Pretest_RES:
			_cmdSystem.Excute<ClubHandlers.ClaimBackPretestHandler>(packet);
			break;
		case ClubMessageCode.Club_Claim_Back_RES:
			_cmdSystem.Excute<ClubHandlers.ClaimBackHandler>(packet);
			break;
		case ClubMessageCode.Club_SendOut_ClaimBack_INFO:
			_cmdSystem.Excute<ClubHandlers.SendOutClaimBackInfoHandler>(packet);
			break;
		case ClubMessageCode.Club_SendOut_ClaimBack_Manage_INFO:
			_cmdSystem.Excute<ClubHandlers.SendOutClaimBackManageInfoHandler>(packet);
			break;
		case ClubMessageCode.Club_Send_Ticket_Pretest_RES:
			_cmdSystem.Excute<ClubHandlers.ClubSendTicketPretestHandler>(packet);
			break;
		case ClubMessageCode.Club_Send_Ticket_RES:
			_cmdSystem.Excute<ClubHandlers.ClubSendTicketHandler>(packet);
			break;

		case ClubMessageCode.Club_Trade_Record_RES:
			_cmdSystem.Excute<ClubHandlers.TradeRecordHandler>(packet);
			break;

		// Chip requests route the list, request, notice, approve response, approve info and
		// auto-reject members. Each of the six has its own handler.
		case ClubMessageCode.Club_Chip_Request_List_RES:
			_cmdSystem.Excute<ClubHandlers.ChipRequestListHandler>(packet);
			break;
		case ClubMessageCode.Club_Chip_Request_RES:
			_cmdSystem.Excute<ClubHandlers.ChipRequestHandler>(packet);
			break;
		case ClubMessageCode.Club_Chip_Request_Noti_INFO:
			_cmdSystem.Excute<ClubHandlers.ChipRequestNoticeInfoHandler>(packet);
			break;
		case ClubMessageCode.Club_Chip_Request_Approve_RES:
			_cmdSystem.Excute<ClubHandlers.ChipRequestApproveHandler>(packet);
			break;
		case ClubMessageCode.Club_Chip_Request_Approve_INFO:
			_cmdSystem.Excute<ClubHandlers.ChipRequestApproveInfoHandler>(packet);
			break;
		case ClubMessageCode.Club_Chip_Request_Set_Auto_Reject_RES:
			_cmdSystem.Excute<ClubHandlers.ChipRequestAutoRejectHandler>(packet);
			break;

		// The data list and the RG and TG game and rank responses are five cases, followed by four
		// export cases. All nine run distinct handlers.
		case ClubMessageCode.Club_Data_List_RES:
			_cmdSystem.Excute<ClubHandlers.DataListHandler>(packet);
			break;
		case ClubMessageCode.Club_Data_RG_Game_RES:
			_cmdSystem.Excute<ClubHandlers.DataRgGameHandler>(packet);
			break;
		case ClubMessageCode.Club_Data_RG_Rank_RES:
			_cmdSystem.Excute<ClubHandlers.DataRgRankHandler>(packet);
			break;
		case ClubMessageCode.Club_Data_TG_Game_RES:
			_cmdSystem.Excute<ClubHandlers.DataTgGameHandler>(packet);
			break;
		case ClubMessageCode.Club_Data_TG_Rank_RES:
			_cmdSystem.Excute<ClubHandlers.DataTgRankHandler>(packet);
			break;

		case ClubMessageCode.Club_Data_Export_EMail_RES:
			_cmdSystem.Excute<ClubHandlers.DataExportEmailHandler>(packet);
			break;
		case ClubMessageCode.Club_Data_Export_RES:
			_cmdSystem.Excute<ClubHandlers.DataExportHandler>(packet);
			break;
		case ClubMessageCode.Club_Data_Export_History_RES:
			_cmdSystem.Excute<ClubHandlers.DataExportHistoryHandler>(packet);
			break;
		case ClubMessageCode.Club_Data_Export_History_Resend_RES:
			_cmdSystem.Excute<ClubHandlers.DataExportHistoryResendHandler>(packet);
			break;

		// The admin main, popup notice, disband and leave responses are routed individually.
		// Club_Leave_Club_RES runs LeaveClubHandler, whose name drops the Club prefix, and
		// dispatch depends only on that type argument.
		case ClubMessageCode.Club_Admin_Main_RES:
			_cmdSystem.Excute<ClubHandlers.AdminMainHandler>(packet);
			break;
		case ClubMessageCode.Club_Admin_Main_Member_RES:
			_cmdSystem.Excute<ClubHandlers.AdminMainMemberHandler>(packet);
			break;
		case ClubMessageCode.Club_Popup_Notice_Load_RES:
			_cmdSystem.Excute<ClubHandlers.PopupNoticeLoadHandler>(packet);
			break;
		case ClubMessageCode.Club_Popup_Notice_Edit_RES:
			_cmdSystem.Excute<ClubHandlers.PopupNoticeEditHandler>(packet);
			break;
		case ClubMessageCode.Club_Popup_Notice_Get_RES:
			_cmdSystem.Excute<ClubHandlers.PopupNoticeGetHandler>(packet);
			break;
		case ClubMessageCode.Club_Disband_RES:
			_cmdSystem.Excute<ClubHandlers.ClubDisbandHandler>(packet);
			break;
		case ClubMessageCode.Club_Leave_Club_RES:
			_cmdSystem.Excute<ClubHandlers.LeaveClubHandler>(packet);
			break;

		// The currency symbol edit has a response and an info, each with a different handler. The
		// response and a later notice about the change are therefore processed separately.
		case ClubMessageCode.Club_Edit_Currency_Symbol_RES:
			_cmdSystem.Excute<ClubHandlers.EditCurrencySymbolHandler>(packet);
			break;
		case ClubMessageCode.Club_Edit_Currency_Symbol_INFO:
			_cmdSystem.Excute<ClubHandlers.CurrencySymbolInfoHandler>(packet);
			break;

		case ClubMessageCode.Club_Admin_Game_History_RES:
			_cmdSystem.Excute<ClubHandlers.GameHistoryHandler>(packet);
			break;

		// RG and TG game result details are separate members with separate handlers, matching the
		// RG and TG split used by the data responses above.
		case ClubMessageCode.Club_Game_Result_Detail_RG_RES:
			_cmdSystem.Excute<ClubHandlers.GameResultDetailRgHandler>(packet);
			break;
		case ClubMessageCode.Club_Game_Result_Detail_TG_RES:
			_cmdSystem.Excute<ClubHandlers.GameResultDetailTgHandler>(packet);
			break;

		case ClubMessageCode.Club_Admin_Gift_Membership_Log_RES:
			_cmdSystem.Excute<ClubHandlers.GiftMembershipLogHandler>(packet);
			break;
		case ClubMessageCode.Club_Admin_Time_Zone_Edit_RES:
			_cmdSystem.Excute<ClubHandlers.TimeZoneEditHandler>(packet);
			break;

		// Blind structure responses are accepted and ignored, so they do not reach the error log.
		case ClubMessageCode.Club_Blind_Struct_RES:
			break;

		// Union commands are ClubMessageCode members and therefore arrive in the CLUB group.
		// RouteByGroup has no separate union group.
		case ClubMessageCode.Club_Union_Main_Before_RES:
			_cmdSystem.Excute<ClubHandlers.UnionMainBeforeHandler>(packet);
			break;
		case ClubMessageCode.Club_Union_Main_RES:
			_cmdSystem.Excute<ClubHandlers.UnionMainHandler>(packet);
			break;
		case ClubMessageCode.Club_Union_Create_RES:
			_cmdSystem.Excute<ClubHandlers.UnionCreateHandler>(packet);
			break;
		case ClubMessageCode.Club_Union_Create_Cancel_RES:
			_cmdSystem.Excute<ClubHandlers.UnionCreateCancelHandler>(packet);
			break;
		case ClubMessageCode.Club_Union_Join_Before_RES:
			_cmdSystem.Excute<ClubHandlers.UnionJoinBeforeHandler>(packet);
			break;
		case ClubMessageCode.Club_Union_Join_RES:
			_cmdSystem.Excute<ClubHandlers.UnionJoinHandler>(packet);
			break;
		case ClubMessageCode.Club_Union_Join_Cancel_RES:
			_cmdSystem.Excute<ClubHandlers.UnionJoinCancelHandler>(packet);
			break;
		case ClubMessageCode.Club_Union_INFO:
			_cmdSystem.Excute<ClubHandlers.UnionInfoHandler>(packet);
			break;
		case ClubMessageCode.Club_Union_Member_List_RES:
			_cmdSystem.Excute<ClubHandlers.UnionMemberListHandler>(packet);
			break;
		case ClubMessageCode.Club_Union_Applicant_RES:
			_cmdSystem.Excute<ClubHandlers.UnionApplicantHandler>(packet);
			break;
		case ClubMessageCode.Club_Union_Applicant_Approve_RES:
			_cmdSystem.Excute<ClubHandlers.UnionApplicantApproveHandler>(packet);
			break;
		case ClubMessageCode.Club_Union_Select_Box_Club_RES:
			_cmdSystem.Excute<ClubHandlers.UnionSelectBoxClubHandler>(packet);
			break;
		// Club_Union_Club_List_RES runs ClubHandlers.ClubListHandler, whose name lacks the Union
		// prefix that the neighbouring handlers carry. Routing depends only on the type argument.
		case ClubMessageCode.Club_Union_Club_List_RES:
			_cmdSystem.Excute<ClubHandlers.ClubListHandler>(packet);
			break;
		case ClubMessageCode.Club_Union_Club_List_All_RES:
			_cmdSystem.Excute<ClubHandlers.UnionClubListAllHandler>(packet);
			break;
		case ClubMessageCode.Club_Union_Club_Detail_RES:
			_cmdSystem.Excute<ClubHandlers.UnionClubDetailHandler>(packet);
			break;
		case ClubMessageCode.Club_Union_Club_RestrictGame_Get_RES:
			_cmdSystem.Excute<ClubHandlers.UnionClubRestrictGetHandler>(packet);
			break;
		case ClubMessageCode.Club_Union_Club_RestrictGame_Set_RES:
			_cmdSystem.Excute<ClubHandlers.UnionClubRestrictSetHandler>(packet);
			break;
		case ClubMessageCode.Club_Union_Auth_CreateTable_RES:
			_cmdSystem.Excute<ClubHandlers.UnionCreateTableHandler>(packet);
			break;
		case ClubMessageCode.Club_Union_Club_Suspend_RES:
			_cmdSystem.Excute<ClubHandlers.UnionClubSuspendHandler>(packet);
			break;
		case ClubMessageCode.Club_Union_Data_RES:
			_cmdSystem.Excute<ClubHandlers.UnionDataHandler>(packet);
			break;
		case ClubMessageCode.Club_Union_Credit_Main_RES:
			_cmdSystem.Excute<ClubHandlers.UnionCreditMainHandler>(packet);
			break;
		case ClubMessageCode.Club_Union_Credit_Check_RES:
			_cmdSystem.Excute<ClubHandlers.UnionCreditCheckHandler>(packet);
			break;
		case ClubMessageCode.Club_Union_Send_Out_RES:
			_cmdSystem.Excute<ClubHandlers.UnionSendOutHandler>(packet);
			break;
		case ClubMessageCode.Club_Union_Claim_Back_RES:
			_cmdSystem.Excute<ClubHandlers.UnionClaimBackHandler>(packet);
			break;
		case ClubMessageCode.Club_Union_Grant_Credit_INFO:
			_cmdSystem.Excute<ClubHandlers.UnionGrantCreditInfoHandler>(packet);
			break;
		case ClubMessageCode.Club_Union_Trade_Record_RES:
			_cmdSystem.Excute<ClubHandlers.UnionTradeRecordHandler>(packet);
			break;
		case ClubMessageCode.Club_Union_Remove_Club_RES:
			_cmdSystem.Excute<ClubHandlers.UnionRemoveClubHandler>(packet);
			break;
		case ClubMessageCode.Club_Union_Leave_Union_RES:
			_cmdSystem.Excute<ClubHandlers.UnionLeaveHandler>(packet);
			break;
		case ClubMessageCode.Club_Union_Disband_RES:
			_cmdSystem.Excute<ClubHandlers.UnionDisbandHandler>(packet);
			break;

		// The TLB template responses (list, edit, view, delete and select clubs) each have a
		// handler. They are separate from the manage and list triples that follow.
		case ClubMessageCode.Club_TLB_Template_List_RES:
			_cmdSystem.Excute<ClubHandlers.ClubTlbTemplateListHandler>(packet);
			break;
		case ClubMessageCode.Club_TLB_Template_Edit_RES:
			_cmdSystem.Excute<ClubHandlers.ClubTlbTemplateEditHandler>(packet);
			break;
		case ClubMessageCode.Club_TLB_Template_View_RES:
			_cmdSystem.Excute<ClubHandlers.ClubTlbTemplateViewHandler>(packet);
			break;
		case ClubMessageCode.Club_TLB_Template_Del_RES:
			_cmdSystem.Excute<ClubHandlers.ClubTlbTemplateDelHandler>(packet);
			break;
		case ClubMessageCode.Club_TLB_Template_Select_Clubs_RES:
			_cmdSystem.Excute<ClubHandlers.ClubTlbTemplateSelectClubsHandler>(packet);
			break;

		// The manage side has list, view detail and view ranking triples plus single view, edit
		// and delete responses. The cases after it mirror the three triples without edit or
		// delete.
		case ClubMessageCode.Club_TLB_Manage_List_Start_RES:
			_cmdSystem.Excute<ClubHandlers.ClubTlbManageListStartHandler>(packet);
			break;
		case ClubMessageCode.Club_TLB_Manage_List_Update_INFO:
			_cmdSystem.Excute<ClubHandlers.ClubTlbManageListUpdateHandler>(packet);
			break;
		case ClubMessageCode.Club_TLB_Manage_List_End_INFO:
			_cmdSystem.Excute<ClubHandlers.ClubTlbManageListEndHandler>(packet);
			break;
		case ClubMessageCode.Club_TLB_Manage_View_Detail_Start_RES:
			_cmdSystem.Excute<ClubHandlers.ClubTlbManageViewDetailStartHandler>(packet);
			break;
		case ClubMessageCode.Club_TLB_Manage_View_Detail_Update_INFO:
			_cmdSystem.Excute<ClubHandlers.ClubTlbManageViewDetailUpdateHandler>(packet);
			break;
		case ClubMessageCode.Club_TLB_Manage_View_Detail_End_INFO:
			_cmdSystem.Excute<ClubHandlers.ClubTlbManageViewDetailEndHandler>(packet);
			break;
		case ClubMessageCode.Club_TLB_Manage_View_Ranking_Start_RES:
			_cmdSystem.Excute<ClubHandlers.ClubTlbManageViewRankingStartHandler>(packet);
			break;
		case ClubMessageCode.Club_TLB_Manage_View_Ranking_Update_INFO:
			_cmdSystem.Excute<ClubHandlers.ClubTlbManageViewRankingUpdateHandler>(packet);
			break;
		case ClubMessageCode.Club_TLB_Manage_View_Ranking_End_INFO:
			_cmdSystem.Excute<ClubHandlers.ClubTlbManageViewRankingEndHandler>(packet);
			break;
		case ClubMessageCode.Club_TLB_Manage_View_RES:
			_cmdSystem.Excute<ClubHandlers.ClubTlbManageViewHandler>(packet);
			break;
		case ClubMessageCode.Club_TLB_Manage_Edit_RES:
			_cmdSystem.Excute<ClubHandlers.ClubTlbManageEditHandler>(packet);
			break;
		case ClubMessageCode.Club_TLB_Manage_Del_RES:
			_cmdSystem.Excute<ClubHandlers.ClubTlbManageDeleteHandler>(packet);
			break;

		case ClubMessageCode.Club_TLB_List_Start_RES:
			_cmdSystem.Excute<ClubHandlers.ClubTlbListStartHandler>(packet);
			break;
		case ClubMessageCode.Club_TLB_List_Update_INFO:
			_cmdSystem.Excute<ClubHandlers.ClubTlbListUpdateHandler>(packet);
			break;
		case ClubMessageCode.Club_TLB_List_End_INFO:
			_cmdSystem.Excute<ClubHandlers.ClubTlbListEndHandler>(packet);
			break;
		case ClubMessageCode.Club_TLB_View_Detail_Start_RES:
			_cmdSystem.Excute<ClubHandlers.ClubTlbViewDetailStartHandler>(packet);
			break;
		case ClubMessageCode.Club_TLB_View_Detail_Update_INFO:
			_cmdSystem.Excute<ClubHandlers.ClubTlbViewDetailUpdateHandler>(packet);
			break;
		case ClubMessageCode.Club_TLB_View_Detail_End_INFO:
			_cmdSystem.Excute<ClubHandlers.ClubTlbViewDetailEndHandler>(packet);
			break;
		case ClubMessageCode.Club_TLB_View_Ranking_Start_RES:
			_cmdSystem.Excute<ClubHandlers.ClubTlbViewRankingStartHandler>(packet);
			break;
		case ClubMessageCode.Club_TLB_View_Ranking_Update_INFO:
			_cmdSystem.Excute<ClubHandlers.ClubTlbViewRankingUpdateHandler>(packet);
			break;
		case ClubMessageCode.Club_TLB_View_Ranking_End_INFO:
			_cmdSystem.Excute<ClubHandlers.ClubTlbViewRankingEndHandler>(packet);
			break;
		// End notify has both a close response and an info, routed to different handlers. Both are
		// dispatched here.
		case ClubMessageCode.Club_TLB_End_Notify_Close_RES:
			_cmdSystem.Excute<ClubHandlers.ClubTlbEndNotifyCloseHandler>(packet);
			break;
		case ClubMessageCode.Club_TLB_End_Notify_INFO:
			_cmdSystem.Excute<ClubHandlers.ClubTlbEndNotifyHandler>(packet);
			break;

		// Club_Get_Balance_RES is a CLUB member with its own handler, separate from
		// Get_Balance_RES in the SYS group and Club_Agent_Get_Balance_RES above.
		case ClubMessageCode.Club_Get_Balance_RES:
			_cmdSystem.Excute<ClubHandlers.ClubGetBalanceHandler>(packet);
			break;
		case ClubMessageCode.Club_Membership_Update_INFO:
			_cmdSystem.Excute<ClubHandlers.ClubMembershipUpdateHandler>(packet);
			break;
		// These club commands are accepted without a handler, which keeps them out of the error
		// log.
		case ClubMessageCode.Club_Lounge_Join_INFO:
			break;
		case ClubMessageCode.Club_Test_Buy_Chip_RES:
			break;
			#endregion
			// error
		default:
			// Unknown club commands are logged and dropped.
			Logger.LogError("Error On PkProcess+Run_lcs_club : ", "Cmd not found {0}", cmd.ToString());
			break;
		}
	}
	#endregion
	#region virtual method

	/// <summary>
	/// Routes lobby-side packets by game-type group. The group value picks the dispatcher, and the
	/// sub value is cast to that group's own command enum. The same numeric sub value therefore
	/// means a different command in each group.
	/// </summary>
	public virtual void RouteByGroup(ushort g_value, ushort s_value, PacketObject packet)
	{
		// The cast to PacketGroup does not validate the value. Any ushort that matches no
		// case falls to the default.
		switch ((PacketGroup)g_value)
		{
		// None of the lobby dispatchers called from this switch take a proxy id, because
		// RouteByGroup has none to pass.
		case PacketGroup.SYS:
			// As a worked case, an s_value of 5 becomes (MessageId)5 here but (ClubMessageCode)5
			// under CLUB. A caller that sends the wrong group number gets a different handler or
			// an error log entry, and nothing rejects the packet.
			DispatchSystem((MessageId)s_value, packet);
			break;
		case PacketGroup.MTT:
			// MTT casts to TournamentMessageId2. The in-channel TCO path casts its command to
			// TournamentMessageId instead, so a lobby tournament packet always reaches DispatchMtt
			// and never DispatchTournamentGame.
			DispatchMtt((TournamentMessageId2)s_value, packet);
			break;
		case PacketGroup.RING:
			DispatchRingGame((GamePacketId)s_value, packet);
			break;
		case PacketGroup.CLUB:
			DispatchClub((ClubMessageCode)s_value, packet);
			break;
		case PacketGroup.MSG:
			DispatchMessage((EventMessageId)s_value, packet);
			break;
		case PacketGroup.SHOP:
			DispatchShop((PurchasePacketId)s_value, packet);
			break;
			// error
		default:
			// An unknown group is dropped with no log entry. An unknown command inside a known
			// group is different, because each dispatcher's default branch logs it.
			break;
		}
	}
	/// <summary>
	/// Routes local in-app messages by protocol group. This returns false on every path, including
	/// groups it has just dispatched, so a caller cannot use the result to tell whether the message
	/// was handled.
	/// </summary>
	public virtual bool TryDispatchLocal(ushort g_value, ushort s_value, PacketObject packet)
	{
		// ProtocolGroup is a different enum from the PacketGroup used by RouteByGroup, even
		// where the member names match. Keep each caller on the method that matches its numbering.
		switch ((ProtocolGroup)g_value)
		{
		// HOLDEM casts the sub value to MessageId2 and SLOTCASINO casts it to
		// MaintenanceMessageId. All three local dispatchers call LocalCommand rather than Excute.
		case ProtocolGroup.SYS:
			DispatchLocalSystem((ClientMessageType)s_value, packet);
			break;
		case ProtocolGroup.HOLDEM:
			DispatchLocalHoldem((MessageId2)s_value, packet);
			break;
		case ProtocolGroup.SLOTCASINO:
			DispatchLocalSlotCasino((MaintenanceMessageId)s_value, packet);
			break;
			// error
		default:
			// Unknown local groups are dropped without logging, as unknown groups are in
			// RouteByGroup.
			break;
		}
		return false;
	}
	#endregion
	#region local lobby
	/// <summary>
	/// Handles lobby message and event commands in the MSG group.
	/// </summary>
	protected void DispatchMessage(EventMessageId cmd, PacketObject packet)
	{
		// RouteByGroup reaches this method for the MSG group. These handlers come from
		// PacketHandlers, the same container DispatchPlay uses, but here they are called with the
		// packet only.
		switch (cmd)
		{
		// A system-wide message and its cancel notice run separate handlers, so both the arrival
		// and the withdrawal of a message are handled.
		case EventMessageId.SYS_WIDE_MSG_INFO:
			_cmdSystem.Excute<PacketHandlers.SystemWideMessageHandler>(packet);
			break;
		case EventMessageId.SYS_WIDE_MSG_CANCEL_INFO:
			_cmdSystem.Excute<PacketHandlers.SystemWideMessageCancelHandler>(packet);
			break;
		case EventMessageId.Banner_List_RES:
			_cmdSystem.Excute<PacketHandlers.BannerListHandler>(packet);
			break;
		case EventMessageId.Banner_Get_Tour_RES:
			_cmdSystem.Excute<PacketHandlers.BannerTourHandler>(packet);
			break;
		// The draw event command and its apply response each have their own handler.
		case EventMessageId.BRAVONOR_Draw_Event_CMD:
			_cmdSystem.Excute<PacketHandlers.BravonorDrawEventHandler>(packet);
			break;
		case EventMessageId.BRAVONOR_Draw_Event_Apply_RES:
			_cmdSystem.Excute<PacketHandlers.BravonorDrawEventApplyHandler>(packet);
			break;
		// The refer-friend members (get, referrer reward, referee reward and the further get
		// response) map to four distinct handlers.
		case EventMessageId.Refer_Friend_Event_Get_RES:
			_cmdSystem.Excute<PacketHandlers.ReferFriendGetHandler>(packet);
			break;
		case EventMessageId.Refer_Friend_Event_Referrer_Reward_RES:
			_cmdSystem.Excute<PacketHandlers.ReferrerRewardHandler>(packet);
			break;
		case EventMessageId.Refer_Friend_Event_Referee_Reward_RES:
			_cmdSystem.Excute<PacketHandlers.RefereeRewardHandler>(packet);
			break;
		case EventMessageId.Refer_Friend_Event_Bahama_Get_RES:
			_cmdSystem.Excute<PacketHandlers.BahamaGetHandler>(packet);
			break;
		case EventMessageId.Subscription_Trial_Event_Popup_INFO:
			_cmdSystem.Excute<PacketHandlers.SubscriptionTrialHandler>(packet);
			break;
		// The force update, user config list and user config set members are the last routed
		// members. Any other EventMessageId value falls to the default branch.
		case EventMessageId.Force_Update_App_Version_Change_INFO:
			_cmdSystem.Excute<PacketHandlers.ForceUpdateHandler>(packet);
			break;
		case EventMessageId.User_Config_List_INFO:
			_cmdSystem.Excute<PacketHandlers.UserConfigListHandler>(packet);
			break;
		case EventMessageId.User_Config_Set_RES:
			_cmdSystem.Excute<PacketHandlers.UserConfigSetHandler>(packet);
			break;

			// error
		default:
			// Unknown message-group commands are logged and dropped.
			Logger.LogError("Error On PkProcess+Run_lcs_msg : ", "Cmd not found {0}", cmd.ToString());
			break;
		}
	}
	#endregion
	#region tourney
	/// <summary>
	/// Handles lobby tournament list, registration and detail commands. Start, change and end
	/// messages for the same view each have their own handler, so all three cases are needed for a
	/// view to open, update and close.
	/// </summary>
	protected void DispatchMtt(TournamentMessageId2 cmd, PacketObject packet)
	{
		// RouteByGroup reaches this method for the MTT group, casting the sub value to
		// TournamentMessageId2.
		switch (cmd)
		{
		case TournamentMessageId2.MTT_Lists_Start_RES:
			_cmdSystem.Excute<MttPacketHandlers.MttListsStartHandler>(packet);
			break;
		case TournamentMessageId2.MTT_Lists_Update_INFO:
			_cmdSystem.Excute<MttPacketHandlers.MttListsUpdateHandler>(packet);
			break;
		case TournamentMessageId2.MTT_Lists_End_RES:
			_cmdSystem.Excute<MttPacketHandlers.MttListsEndHandler>(packet);
			break;

		// Registration routes a response, a cancel response, a Before response, an authorised
		// buy-in registration response and an info. The five cases run five handlers.
		case TournamentMessageId2.MTT_Registration_RES:
			_cmdSystem.Excute<MttPacketHandlers.MttRegistrationResHandler>(packet);
			break;
		case TournamentMessageId2.MTT_Registration_Cancel_RES:
			_cmdSystem.Excute<MttPacketHandlers.MttRegistrationCancelHandler>(packet);
			break;
		case TournamentMessageId2.MTT_Registration_Before_RES:
			_cmdSystem.Excute<MttPacketHandlers.MttRegistrationBeforeHandler>(packet);
			break;
		case TournamentMessageId2.MTT_Autho_Buyin_Registration_RES:
			_cmdSystem.Excute<MttPacketHandlers.MttAuthoBuyinRegistrationHandler>(packet);
			break;
		case TournamentMessageId2.MTT_Registration_INFO:
			_cmdSystem.Excute<MttPacketHandlers.MttRegistrationInfoHandler>(packet);
			break;

		// The detail, state, players, tables and prize views all follow the Start_RES,
		// Change_INFO, End_RES pattern, which makes fifteen routed cases. The tables detail triple
		// further down adds three more.
		case TournamentMessageId2.MTT_Detail_Info_Start_RES:
			_cmdSystem.Excute<MttPacketHandlers.MttDetailInfoStartHandler>(packet);
			break;

		case TournamentMessageId2.MTT_Detail_Change_INFO:
			_cmdSystem.Excute<MttPacketHandlers.MttDetailChangeHandler>(packet);
			break;

		case TournamentMessageId2.MTT_Detail_Info_End_RES:
			_cmdSystem.Excute<MttPacketHandlers.MttDetailInfoEndHandler>(packet);
			break;


		case TournamentMessageId2.MTT_State_Start_RES:
			_cmdSystem.Excute<MttPacketHandlers.MttStateStartHandler>(packet);
			break;

		case TournamentMessageId2.MTT_State_Change_INFO:
			_cmdSystem.Excute<MttPacketHandlers.MttStateChangeHandler>(packet);
			break;

		case TournamentMessageId2.MTT_State_End_RES:
			_cmdSystem.Excute<MttPacketHandlers.MttStateEndHandler>(packet);
			break;

		case TournamentMessageId2.MTT_Players_Start_RES:
			_cmdSystem.Excute<MttPacketHandlers.MttPlayersStartHandler>(packet);
			break;
		case TournamentMessageId2.MTT_Players_Change_INFO:
			_cmdSystem.Excute<MttPacketHandlers.MttPlayersChangeHandler>(packet);
			break;
		case TournamentMessageId2.MTT_Players_End_RES:
			_cmdSystem.Excute<MttPacketHandlers.MttPlayersEndHandler>(packet);
			break;
		case TournamentMessageId2.MTT_Tables_Start_RES:
			_cmdSystem.Excute<MttPacketHandlers.MttTablesStartHandler>(packet);
			break;
		case TournamentMessageId2.MTT_Tables_Change_INFO:
			_cmdSystem.Excute<MttPacketHandlers.MttTablesChangeHandler>(packet);
			break;
		case TournamentMessageId2.MTT_Tables_End_RES:
			_cmdSystem.Excute<MttPacketHandlers.MttTablesEndHandler>(packet);
			break;
		// The three tour blinds responses (info, detail and latest) each run their own handler.
		case TournamentMessageId2.Tour_Blinds_Info_RES:
			_cmdSystem.Excute<MttPacketHandlers.TourBlindsInfoHandler>(packet);
			break;
		case TournamentMessageId2.Tour_Blinds_Detail_Info_RES:
			_cmdSystem.Excute<MttPacketHandlers.TourBlindsDetailInfoHandler>(packet);
			break;
		case TournamentMessageId2.Tour_Blinds_Latest_RES:
			_cmdSystem.Excute<MttPacketHandlers.TourBlindsLatestHandler>(packet);
			break;

			// prize
		case TournamentMessageId2.MTT_Prize_Start_RES:
			_cmdSystem.Excute<MttPacketHandlers.MttPrizeStartHandler>(packet);
			break;
		case TournamentMessageId2.MTT_Prize_Change_INFO:
			_cmdSystem.Excute<MttPacketHandlers.MttPrizeChangeHandler>(packet);
			break;
		case TournamentMessageId2.MTT_Prize_End_RES:
			_cmdSystem.Excute<MttPacketHandlers.MttPrizeEndHandler>(packet);
			break;

			// user

		case TournamentMessageId2.MTT_Tour_Enter_RES:
			_cmdSystem.Excute<MttPacketHandlers.MttTourEnterHandler>(packet);
			break;
		// MTT_Tour_Enter_CMD and MTT_Tour_Enter_RES are separate members, routed to the command
		// and response handlers respectively.
		case TournamentMessageId2.MTT_Tour_Enter_CMD:
			_cmdSystem.Excute<MttPacketHandlers.MttTourEnterCmdHandler>(packet);
			break;

		case TournamentMessageId2.MTT_Tables_Detail_RES:
			_cmdSystem.Excute<MttPacketHandlers.MttTablesDetailHandler>(packet);
			break;
		case TournamentMessageId2.MTT_Tables_Detail_Change_INFO:
			_cmdSystem.Excute<MttPacketHandlers.MttTablesDetailChangeHandler>(packet);
			break;
		case TournamentMessageId2.MTT_Tables_Detail_End_RES:
			_cmdSystem.Excute<MttPacketHandlers.MttTablesDetailEndHandler>(packet);
			break;

		case TournamentMessageId2.MTT_Tour_Bust_Out_INFO:
			_cmdSystem.Excute<MttPacketHandlers.MttTourBustOutHandler>(packet);
			break;
		case TournamentMessageId2.MTT_Tour_Create_RES:
			_cmdSystem.Excute<MttPacketHandlers.MttTourCreateHandler>(packet);
			break;
		// Auto payout routes the latest, detail and detail step two responses. That is three
		// handlers, one for each step.
		case TournamentMessageId2.Tour_Auto_Payout_Latest_RES:
			_cmdSystem.Excute<MttPacketHandlers.TourAutoPayoutLatestHandler>(packet);
			break;
		case TournamentMessageId2.Tour_Auto_Payout_Detail_RES:
			_cmdSystem.Excute<MttPacketHandlers.TourAutoPayoutDetailHandler>(packet);
			break;
		case TournamentMessageId2.Tour_Auto_Payout_Detail_Step2_RES:
			_cmdSystem.Excute<MttPacketHandlers.TourAutoPayoutDetailStep2Handler>(packet);
			break;
		case TournamentMessageId2.Tour_Apply_INFO:
			_cmdSystem.Excute<MttPacketHandlers.TourApplyInfoHandler>(packet);
			break;
		case TournamentMessageId2.Tour_Stop_INFO:
			_cmdSystem.Excute<MttPacketHandlers.TourStopInfoHandler>(packet);
			break;

		// The live tour redeem, register, cancel, ticket list and list responses each have their
		// own handler. Live_Tour_List_End_INFO only breaks below, so the list start and update
		// reach handlers while the end notice does not.
		case TournamentMessageId2.Live_Tour_Redeem_Amazon_RES:
			_cmdSystem.Excute<MttPacketHandlers.LiveTourRedeemAmazonHandler>(packet);
			break;
		case TournamentMessageId2.Live_Tour_Redeem_Luxonpay_RES:
			_cmdSystem.Excute<MttPacketHandlers.LiveTourRedeemLuxonpayHandler>(packet);
			break;
		case TournamentMessageId2.Live_Tour_Register_RES:
			_cmdSystem.Excute<MttPacketHandlers.LiveTourRegisterHandler>(packet);
			break;
		case TournamentMessageId2.Live_Tour_Cancel_RES:
			_cmdSystem.Excute<MttPacketHandlers.LiveTourCancelHandler>(packet);
			break;
		case TournamentMessageId2.Live_Tour_Register_RALVEREL_RES:
			_cmdSystem.Excute<MttPacketHandlers.LiveTourRegisterRalverelHandler>(packet);
			break;
		case TournamentMessageId2.My_Ticket_List_RES:
			_cmdSystem.Excute<MttPacketHandlers.MyTicketListHandler>(packet);
			break;
		case TournamentMessageId2.Live_Tour_List_Start_RES:
			_cmdSystem.Excute<MttPacketHandlers.LiveTourListStartHandler>(packet);
			break;
		case TournamentMessageId2.Live_Tour_List_Update_INFO:
			_cmdSystem.Excute<MttPacketHandlers.LiveTourListUpdateHandler>(packet);
			break;
		case TournamentMessageId2.Live_Tour_List_Detail_RES:
			_cmdSystem.Excute<MttPacketHandlers.LiveTourListDetailHandler>(packet);
			break;
		case TournamentMessageId2.Live_Tour_Redeem_Before_RES:
			_cmdSystem.Excute<MttPacketHandlers.LiveTourRedeemBeforeHandler>(packet);
			break;
			
		// The satellite upcoming list routes all three of its Start, Update and End members,
		// unlike the live tour list above.
		case TournamentMessageId2.Satellite_Upcoming_List_Start_RES:
			_cmdSystem.Excute<MttPacketHandlers.SatelliteUpcomingListStartHandler>(packet);
			break;
		case TournamentMessageId2.Satellite_Upcoming_List_Update_INFO:
			_cmdSystem.Excute<MttPacketHandlers.SatelliteUpcomingListUpdateHandler>(packet);
			break;
		case TournamentMessageId2.Satellite_Upcoming_List_End_RES:
			_cmdSystem.Excute<MttPacketHandlers.SatelliteUpcomingListEndHandler>(packet);
			break;

		// These MTT commands are accepted without a handler, which keeps them out of the error
		// log.
		case TournamentMessageId2.Live_Tour_Luxonpay_Autho_INFO:
			break;
		case TournamentMessageId2.Live_Tour_List_End_INFO:
			break;
		case TournamentMessageId2.Ended_Tour_Load_RES:
			break;

			// error
		default:
			// Unknown MTT commands are logged and dropped.
			Logger.LogError("Error On PkProcess+Run_lcs_mtt : ", "Cmd not found {0}", cmd.ToString());
			break;
		}
	}
	#endregion
	#region local lobby
	/// <summary>
	/// Handles shop and purchase responses. The subscription and membership cases are grouped
	/// separately from the casino chip cases.
	/// </summary>
	protected void DispatchShop(PurchasePacketId cmd, PacketObject packet)
	{
		// RouteByGroup reaches this method for the SHOP group. AOS and IOS responses of the same
		// kind go to different handlers, so each platform's purchase result is processed by its
		// own code.
		switch (cmd)
		{
		// 구독권
		case PurchasePacketId.Purchase_Subscription_Before_RES:
			_cmdSystem.Excute<PurchaseResponseHandlers.SubscriptionBeforePurchaseHandler>(packet);
			break;
		case PurchasePacketId.Purchase_Subscription_Step1_RES:
			_cmdSystem.Excute<PurchaseResponseHandlers.SubscriptionStep1Handler>(packet);
			break;
		case PurchasePacketId.Purchase_Subscription_StepReset_RES:
			_cmdSystem.Excute<PurchaseResponseHandlers.SubscriptionResetHandler>(packet);
			break;
		// Purchase_Before_RES and Purchase_Subscription_Before_RES are separate members. The
		// subscription flow and the plain purchase flow each reach their own Before handler.
		case PurchasePacketId.Purchase_Before_RES:
			_cmdSystem.Excute<PurchaseResponseHandlers.PurchaseBeforeHandler>(packet);
			break;
		case PurchasePacketId.Purchase_AOS_RES:
			_cmdSystem.Excute<PurchaseResponseHandlers.AosPurchaseHandler>(packet);
			break;
		case PurchasePacketId.AOS_Purchase_Subscription_RES:
			_cmdSystem.Excute<PurchaseResponseHandlers.AosSubscriptionHandler>(packet);
			break;
		case PurchasePacketId.IOS_Purchase_RES:
			_cmdSystem.Excute<PurchaseResponseHandlers.IosPurchaseHandler>(packet);
			break;
		case PurchasePacketId.IOS_Purchase_Subscription_RES:
			_cmdSystem.Excute<PurchaseResponseHandlers.IosSubscriptionPurchaseHandler>(packet);
			break;
		// IOS_Subscription_Renew_RES has a handler, but this switch has no matching AOS renew
		// member, so only the IOS renew response is routed here.
		case PurchasePacketId.IOS_Subscription_Renew_RES:
			_cmdSystem.Excute<PurchaseResponseHandlers.IosSubscriptionRenewHandler>(packet);
			break;
		// This and the casino chip INFO member below are the only INFO members in this switch.
		// Every other shop case is a RES.
		case PurchasePacketId.Xsolla_Purchase_INFO:
			_cmdSystem.Excute<PurchaseResponseHandlers.XsollaPurchaseInfoHandler>(packet);
			break;
		// Club membership info and purchase are PurchasePacketId members, so they arrive in the
		// SHOP group. DispatchClub never handles them.
		case PurchasePacketId.Club_Membership_Info_RES:
			_cmdSystem.Excute<PurchaseResponseHandlers.ClubMembershipInfoHandler>(packet);
			break;
		case PurchasePacketId.Club_Membership_Purchase_Step1_RES:
			_cmdSystem.Excute<PurchaseResponseHandlers.ClubMembershipPurchaseStep1Handler>(packet);
			break;
		case PurchasePacketId.Club_Membership_Purchase_RES:
			_cmdSystem.Excute<PurchaseResponseHandlers.ClubMembershipPurchaseHandler>(packet);
			break;

		// 칩
		case PurchasePacketId.CasinoChip_Free_Info_RES:
			// The casino chip cases cover free info, free set, redeem, the Before response and the
			// three platform purchase results. Each has a distinct handler.
			_cmdSystem.Excute<PurchaseResponseHandlers.CasinoChipFreeInfoHandler>(packet);
			break;
		case PurchasePacketId.CasinoChip_Free_Set_RES:
			_cmdSystem.Excute<PurchaseResponseHandlers.CasinoChipFreeSetHandler>(packet);
			break;
		case PurchasePacketId.CasinoChip_Redeem_RES:
			_cmdSystem.Excute<PurchaseResponseHandlers.CasinoChipRedeemHandler>(packet);
			break;
		case PurchasePacketId.Purchase_CasinoChip_Before_RES:
			_cmdSystem.Excute<PurchaseResponseHandlers.PurchaseCasinoChipBeforeHandler>(packet);
			break;
		case PurchasePacketId.AOS_Purchase_CasinoChip_RES:
			_cmdSystem.Excute<PurchaseResponseHandlers.AosPurchaseCasinoChipHandler>(packet);
			break;
		case PurchasePacketId.IOS_Purchase_CasinoChip_RES:
			_cmdSystem.Excute<PurchaseResponseHandlers.IosPurchaseCasinoChipHandler>(packet);
			break;
		case PurchasePacketId.Xsolla_Purchase_CasinoChip_INFO:
			_cmdSystem.Excute<PurchaseResponseHandlers.XsollaPurchaseCasinoChipInfoHandler>(packet);
			break;

			// error
		default:
			// Unknown shop commands are logged and dropped.
			Logger.LogError("Error On PkProcess+Run_lcs_shop : ", "Cmd not found {0}", cmd.ToString());
			break;
		}
	}
	#endregion

	#region local lobby
	/// <summary>
	/// Handles client-generated system messages. These use LocalCommand rather than Excute because
	/// they are produced inside the app and do not come from a server.
	/// </summary>
	protected void DispatchLocalSystem(ClientMessageType cmd, PacketObject packet)
	{
		// TryDispatchLocal reaches this method for the SYS group. Every case calls LocalCommand
		// with a CommandRegistry type, and the type argument in each case fixes which command
		// runs.
		switch (cmd)
		{
		case ClientMessageType.GMC_Game_Setting:
			// LocalCommand receives only the packet. No proxy id exists on this path.
			_cmdSystem.LocalCommand<CommandRegistry.TourInfoCommand>(packet);
			break;
		case ClientMessageType.Set_No_TopMost:
			_cmdSystem.LocalCommand<CommandRegistry.RefreshCommand>(packet);
			break;
		case ClientMessageType.MyProfile_Update:
			_cmdSystem.LocalCommand<CommandRegistry.UpdateProfileCommand>(packet);
			break;
		case ClientMessageType.Smart_Focus:
			_cmdSystem.LocalCommand<CommandRegistry.NavigateCommand>(packet);
			break;
		case ClientMessageType.Smart_Focus_GC:
			_cmdSystem.LocalCommand<CommandRegistry.DismissCommand>(packet);
			break;

		case ClientMessageType.My_Subscription_Update:
			_cmdSystem.LocalCommand<CommandRegistry.MembershipUpdateCommand>(packet);
			break;

		case ClientMessageType.Get_Membership:
			_cmdSystem.LocalCommand<CommandRegistry.ReloadCommand>(packet);
			break;

		// GMC_ and MGC_ prefixed members are both routed here. The channel create request, the
		// create response and the close info each run a separate command.
		case ClientMessageType.GMC_Create_Channel_REQ:
			_cmdSystem.LocalCommand<CommandRegistry.ConfirmCloseCommand>(packet);
			break;
		case ClientMessageType.MGC_Create_Channel_RES:
			_cmdSystem.LocalCommand<CommandRegistry.SimpleCloseCommand>(packet);
			break;
		case ClientMessageType.MGC_Close_INFO:
			_cmdSystem.LocalCommand<CommandRegistry.CloseInfoCommand>(packet);
			break;
		case ClientMessageType.GMC_Change_LayOut:
			_cmdSystem.LocalCommand<CommandRegistry.LoginCheckCommand>(packet);
			break;
		case ClientMessageType.GMC_Notice:
			_cmdSystem.LocalCommand<CommandRegistry.KycVerifyCommand>(packet);
			break;
		// GMC_Close_REQ runs LoggedInCommand. As in the other cases, the command is fixed by the
		// type argument and is not looked up from the message name.
		case ClientMessageType.GMC_Close_REQ:
			_cmdSystem.LocalCommand<CommandRegistry.LoggedInCommand>(packet);
			break;
			// error
		default:
			// Unknown local system commands are logged and dropped.
			Logger.LogError("Error On PkProcess+Run_local_sys : ", "Cmd not found {0}", cmd.ToString());
			break;
		}
	}
	/// <summary>
	/// Handles table play traffic on the PLAY channel. The proxy id is forwarded so handlers can
	/// act on the right table connection.
	/// </summary>
	protected void DispatchPlay(TableMessageId cmd, PacketObject packet, long cs_proxy_id)
	{
		// DispatchChannel reaches this method for the PLAY category. Every PacketHandlers handler
		// receives cs_proxy_id for the table connection.
		switch (cmd)
		{
		// Enter start, enter complete and leave complete are separate members with separate
		// handlers, so table entry and table leave are processed independently.
		case TableMessageId.Table_Enter_Start_INFO:
			_cmdSystem.Excute<PacketHandlers.TableEnterStartInfoHandler>(packet, cs_proxy_id);
			break;
		case TableMessageId.Table_Enter_Complete_INFO:
			_cmdSystem.Excute<PacketHandlers.TableEnterCompleteHandler>(packet, cs_proxy_id);
			break;
		case TableMessageId.Table_Leave_Complete_INFO:
			_cmdSystem.Excute<PacketHandlers.TableLeaveCompleteHandler>(packet, cs_proxy_id);
			break;
		case TableMessageId.Play_Option_INFO:
			_cmdSystem.Excute<PacketHandlers.PlayOptionInfoHandler>(packet, cs_proxy_id);
			break;
		// Seats have RES, INFO and CMD members routed to three handlers. A single packet runs only
		// the one that matches its member.
		case TableMessageId.Seat_RES:
			_cmdSystem.Excute<PacketHandlers.SeatResponseHandler>(packet, cs_proxy_id);
			break;
		case TableMessageId.Seat_INFO:
			_cmdSystem.Excute<PacketHandlers.SeatInfoHandler>(packet, cs_proxy_id);
			break;
		case TableMessageId.Seat_CMD:
			_cmdSystem.Excute<PacketHandlers.SeatCmdHandler>(packet, cs_proxy_id);
			break;
		case TableMessageId.Sitout_Time_INFO:
			_cmdSystem.Excute<PacketHandlers.SitoutTimeInfoHandler>(packet, cs_proxy_id);
			break;
		// Buy-in likewise splits into CMD, RES and INFO handlers.
		case TableMessageId.Buyin_CMD:
			_cmdSystem.Excute<PacketHandlers.BuyinCommandHandler>(packet, cs_proxy_id);
			break;
		case TableMessageId.Buyin_RES:
			_cmdSystem.Excute<PacketHandlers.BuyinResponseHandler>(packet, cs_proxy_id);
			break;
		case TableMessageId.Buyin_INFO:
			_cmdSystem.Excute<PacketHandlers.BuyinInfoHandler>(packet, cs_proxy_id);
			break;
		// Time_INFO, Time_List_INFO and Timeout_RES run three different handlers.
		case TableMessageId.Time_INFO:
			_cmdSystem.Excute<PacketHandlers.TimeInfoHandler>(packet, cs_proxy_id);
			break;
		case TableMessageId.Time_List_INFO:
			_cmdSystem.Excute<PacketHandlers.TimeListInfoHandler>(packet, cs_proxy_id);
			break;
		case TableMessageId.Timeout_RES:
			_cmdSystem.Excute<PacketHandlers.TimeoutResponseHandler>(packet, cs_proxy_id);
			break;
		case TableMessageId.Stage_No_INFO:
			_cmdSystem.Excute<PacketHandlers.StageNoInfoHandler>(packet, cs_proxy_id);
			break;
		case TableMessageId.Sit_Play_INFO:
			_cmdSystem.Excute<PacketHandlers.SitPlayInfoHandler>(packet, cs_proxy_id);
			break;
		case TableMessageId.Stage_End_Complete_RES:
			_cmdSystem.Excute<PacketHandlers.StageEndCompleteHandler>(packet, cs_proxy_id);
			break;
		case TableMessageId.Enter_Player_INFO:
			_cmdSystem.Excute<PacketHandlers.EnterPlayerInfoHandler>(packet, cs_proxy_id);
			break;
		case TableMessageId.Change_User_Option_RES:
			_cmdSystem.Excute<PacketHandlers.ChangeUserOptionResponseHandler>(packet, cs_proxy_id);
			break;
		case TableMessageId.Change_User_Option_Data_INFO:
			_cmdSystem.Excute<PacketHandlers.ChangeUserOptionDataInfoHandler>(packet, cs_proxy_id);
			break;
		case TableMessageId.User_Currency_INFO:
			_cmdSystem.Excute<PacketHandlers.UserCurrencyInfoHandler>(packet, cs_proxy_id);
			break;
			// profile
		case TableMessageId.Profile_Self_Get_RES:
			_cmdSystem.Excute<PacketHandlers.SelfProfileResponseHandler>(packet, cs_proxy_id);
			break;
		case TableMessageId.Profile_Player_Get_RES:
			_cmdSystem.Excute<PacketHandlers.PlayerProfileResponseHandler>(packet, cs_proxy_id);
			break;
		case TableMessageId.Profile_Kick_Out_RES:
			_cmdSystem.Excute<PacketHandlers.ProfileKickOutHandler>(packet, cs_proxy_id);
			break;
		case TableMessageId.Profile_SmartHud_Nickname_HST_RES:
			_cmdSystem.Excute<PacketHandlers.SmartHudNicknameHandler>(packet, cs_proxy_id);
			break;
		case TableMessageId.Profile_SmartBox_Self_Hud_RES:
			_cmdSystem.Excute<PacketHandlers.SmartBoxSelfHudHandler>(packet, cs_proxy_id);
			break;
		case TableMessageId.Profile_SmartBox_Self_Stats_RES:
			_cmdSystem.Excute<PacketHandlers.SmartBoxSelfStatsHandler>(packet, cs_proxy_id);
			break;
		case TableMessageId.Profile_SmartBox_Opponent_RES:
			_cmdSystem.Excute<PacketHandlers.SmartBoxOpponentHandler>(packet, cs_proxy_id);
			break;

		// Chat routes a response, an info, an enter info, a Before response and a recommended
		// emoji info. TableMessageId.Chat_RES here is a different member from MessageId.Chat_RES,
		// which DispatchSystem swallows.
		case TableMessageId.Chat_RES:
			_cmdSystem.Excute<PacketHandlers.ChatResponseHandler>(packet, cs_proxy_id);
			break;
		case TableMessageId.Chat_INFO:
			_cmdSystem.Excute<PacketHandlers.ChatInfoHandler>(packet, cs_proxy_id);
			break;
		case TableMessageId.Chat_Enter_INFO:
			_cmdSystem.Excute<PacketHandlers.ChatEnterInfoHandler>(packet, cs_proxy_id);
			break;

		case TableMessageId.Chat_Before_RES:
			_cmdSystem.Excute<PacketHandlers.ChatBeforeResponseHandler>(packet, cs_proxy_id);
			break;

		case TableMessageId.Chat_Reco_Emoji_INFO:
			_cmdSystem.Excute<PacketHandlers.ChatRecoEmojiInfoHandler>(packet, cs_proxy_id);
			break;


		case TableMessageId.Win_Loss_Update_INFO:
			_cmdSystem.Excute<PacketHandlers.WinLossUpdateHandler>(packet, cs_proxy_id);
			break;
		case TableMessageId.VPIP_Update_INFO:
			_cmdSystem.Excute<PacketHandlers.VpipUpdateHandler>(packet, cs_proxy_id);
			break;
		case TableMessageId.Straddle_Bubble_INFO:
			_cmdSystem.Excute<PacketHandlers.StraddleBubbleHandler>(packet, cs_proxy_id);
			break;


		case TableMessageId.NOTICE_INFO:
			_cmdSystem.Excute<PacketHandlers.NoticeInfoHandler>(packet, cs_proxy_id);
			break;
		case TableMessageId.LEVEL_UP_INFO:
			_cmdSystem.Excute<PacketHandlers.LevelUpInfoHandler>(packet, cs_proxy_id);
			break;

		// The hand history V2 response, the stage end info and the enter info each have a separate
		// handler on this channel.
		case TableMessageId.Hnd_Hst_Info_V2_RES:
			_cmdSystem.Excute<PacketHandlers.HandHistoryInfoV2Handler>(packet, cs_proxy_id);
			break;
		case TableMessageId.Hnd_Hst_Stage_End_INFO:
			_cmdSystem.Excute<PacketHandlers.HandHistoryStageEndHandler>(packet, cs_proxy_id);
			break;
		case TableMessageId.Hnd_Hst_Enter_INFO:
			_cmdSystem.Excute<PacketHandlers.HandHistoryEnterHandler>(packet, cs_proxy_id);
			break;

		// Realtime_Result_Final_CMD here runs PacketHandlers.RealtimeResultFinalHandler. That is a
		// different type from the ProtocolHandlers2 handler with the same class name that
		// DispatchTournamentGame uses.
		case TableMessageId.Realtime_Result_RES:
			_cmdSystem.Excute<PacketHandlers.RealtimeResultResponseHandler>(packet, cs_proxy_id);
			break;
		case TableMessageId.Realtime_Result_Player_INFO:
			_cmdSystem.Excute<PacketHandlers.RealtimeResultPlayerHandler>(packet, cs_proxy_id);
			break;
		case TableMessageId.Realtime_Result_Hnd_INFO:
			_cmdSystem.Excute<PacketHandlers.RealtimeResultHandHandler>(packet, cs_proxy_id);
			break;
		case TableMessageId.Realtime_Result_Spc_INFO:
			_cmdSystem.Excute<PacketHandlers.RealtimeResultSpcHandler>(packet, cs_proxy_id);
			break;
		case TableMessageId.Realtime_Result_Final_CMD:
			_cmdSystem.Excute<PacketHandlers.RealtimeResultFinalHandler>(packet, cs_proxy_id);
			break;

		// Wait list add, cancel and update are routed here for the table channel. The club lobby's
		// RG detail wait list responses are handled separately in DispatchClub.
		case TableMessageId.Wait_List_Add_Wait_RES:
			_cmdSystem.Excute<PacketHandlers.WaitListAddWaitHandler>(packet, cs_proxy_id);
			break;
		case TableMessageId.Wait_List_Cancel_Wait_RES:
			_cmdSystem.Excute<PacketHandlers.WaitListCancelWaitHandler>(packet, cs_proxy_id);
			break;
		case TableMessageId.Wait_List_Update_Wait_INFO:
			_cmdSystem.Excute<PacketHandlers.WaitListUpdateWaitHandler>(packet, cs_proxy_id);
			break;

		// The splash ticket update, prepare response, use response and use info map to four
		// handlers.
		case TableMessageId.Splash_Ticket_Update_INFO:
			_cmdSystem.Excute<PacketHandlers.SplashTicketUpdateHandler>(packet, cs_proxy_id);
			break;
		case TableMessageId.Splash_Item_Prepare_RES:
			_cmdSystem.Excute<PacketHandlers.SplashItemPrepareHandler>(packet, cs_proxy_id);
			break;
		case TableMessageId.Splash_Item_Use_RES:
			_cmdSystem.Excute<PacketHandlers.SplashItemUseResponseHandler>(packet, cs_proxy_id);
			break;
		case TableMessageId.Splash_Item_Use_INFO:
			_cmdSystem.Excute<PacketHandlers.SplashItemUseInfoHandler>(packet, cs_proxy_id);
			break;

		case TableMessageId.Club_Game_Start_RES:
			_cmdSystem.Excute<PacketHandlers.ClubGameStartResponseHandler>(packet, cs_proxy_id);
			break;
		case TableMessageId.Club_Game_Start_INFO:
			_cmdSystem.Excute<PacketHandlers.ClubGameStartInfoHandler>(packet, cs_proxy_id);
			break;
		case TableMessageId.Club_Game_Update_INFO:
			_cmdSystem.Excute<PacketHandlers.ClubGameUpdateInfoHandler>(packet, cs_proxy_id);
			break;
		case TableMessageId.Club_Data_INFO:
			_cmdSystem.Excute<PacketHandlers.ClubDataHandler>(packet, cs_proxy_id);
			break;
		case TableMessageId.Club_Option_RES:
			_cmdSystem.Excute<PacketHandlers.ClubOptionResponseHandler>(packet, cs_proxy_id);
			break;
		case TableMessageId.Club_Game_Result_INFO:
			_cmdSystem.Excute<PacketHandlers.ClubGameResultInfoHandler>(packet, cs_proxy_id);
			break;
		case TableMessageId.Club_Option_Change_RES:
			_cmdSystem.Excute<PacketHandlers.ClubOptionChangeResponseHandler>(packet, cs_proxy_id);
			break;
		case TableMessageId.Club_Option_Change_INFO:
			_cmdSystem.Excute<PacketHandlers.ClubOptionChangeInfoHandler>(packet, cs_proxy_id);
			break;
		// The table-side Club_Auth_Buyin members use PacketHandlers types. They are separate from
		// the ClubHandlers used for the similarly named lobby messages in DispatchClub.
		case TableMessageId.Club_Auth_Buyin_Register_INFO:
			_cmdSystem.Excute<PacketHandlers.ClubAuthBuyinRegisterHandler>(packet, cs_proxy_id);
			break;
		case TableMessageId.Club_Auth_Buyin_List_RES:
			_cmdSystem.Excute<PacketHandlers.ClubAuthBuyinListHandler>(packet, cs_proxy_id);
			break;
		case TableMessageId.Club_Auth_Buyin_Process_RES:
			_cmdSystem.Excute<PacketHandlers.ClubAuthBuyinProcessResponseHandler>(packet, cs_proxy_id);
			break;
		case TableMessageId.Club_Auth_Buyin_Process_INFO:
			_cmdSystem.Excute<PacketHandlers.ClubAuthBuyinProcessInfoHandler>(packet, cs_proxy_id);
			break;
		case TableMessageId.Club_MenuPermission_Check_RES:
			_cmdSystem.Excute<PacketHandlers.ClubMenuPermissionHandler>(packet, cs_proxy_id);
			break;
		// Jackpot result and other-result infos run different handlers, so the two jackpot result
		// packets are processed by separate code.
		case TableMessageId.Club_Jackpot_Result_INFO:
			_cmdSystem.Excute<PacketHandlers.ClubJackpotResultHandler>(packet, cs_proxy_id);
			break;
		case TableMessageId.Club_Jackpot_Other_Result_INFO:
			_cmdSystem.Excute<PacketHandlers.ClubJackpotOtherResultHandler>(packet, cs_proxy_id);
			break;

		// Background notices from the app are consumed with no handler, which keeps them out of
		// the error log.
		case TableMessageId.App_Background_INFO:
			break;

			// error
		default:
			// Unknown play commands are logged and dropped.
			Logger.LogError("Error On PkProcess+Run_gcs_play : ", "Cmd not found {0}", cmd.ToString());
			break;
		}
	}
	#endregion

	/// <summary>
	/// Entry point for packets that arrive on a per-proxy channel. The type value picks the
	/// category, and the proxy id is passed through to every handler so each one knows which
	/// connection the packet came from. The cast to MessageCategory is unchecked.
	/// </summary>
	public virtual void DispatchChannel(long cs_proxy_id, ushort type, ushort cmd, PacketObject packet)
	{
		// The type value decides how cmd is read. The same cmd is a TableMessageId under PLAY, a
		// PacketId under CO and a TournamentMessageId under TCO, so a wrong type sends the packet
		// through another numbering.
		switch ((MessageCategory)type)
		{
		case MessageCategory.CONN:
			// Close_RES gets extra handling here before the normal dispatch. The application exit
			// for this proxy is requested first, and then DispatchConnect still runs
			// ExitGameResHandler for the same packet. Both steps happen, in that order.
			if (cmd == (int)ClientMessageType2.Close_RES)
				_cmdSystem.LocalApp_ExitApplication(cs_proxy_id);
			// The Close_RES check compares the raw ushort with the enum's integer value, and both
			// sides promote to int. The check is therefore true exactly when this cast produces
			// Close_RES.
			DispatchConnect((ClientMessageType2)cmd, packet, cs_proxy_id);
			break;
		case MessageCategory.PLAY:
			// PLAY, CO and TCO pass cs_proxy_id through unchanged, so every handler reached from
			// this method receives the id of the connection the packet arrived on.
			DispatchPlay((TableMessageId)cmd, packet, cs_proxy_id);
			break;
		case MessageCategory.CO:
			DispatchPoker((PacketId)cmd, packet, cs_proxy_id);
			break;
		case MessageCategory.TCO:
			DispatchTournamentGame((TournamentMessageId)cmd, packet, cs_proxy_id);
			break;
		// OFC packets are accepted and dropped. This switch has no default, so a type outside the
		// listed categories is also dropped without any log entry.
		case MessageCategory.OFC:
			break;
		}
	}
	/// <summary>
	/// Handles ring game lobby commands. The table detail, group update and group end commands
	/// listed below are accepted without a handler.
	/// </summary>
	protected void DispatchRingGame(GamePacketId cmd, PacketObject packet)
	{
		// RouteByGroup reaches this method for the RING group. The table info and event history
		// views each route Start, Change and End. Group info routes only its Start and Change
		// members.
		switch (cmd)
		{
		case GamePacketId.RingGame_Table_Info_Start_RES:
			_cmdSystem.Excute<RingGameResponseHandlers.TableInfoStartHandler>(packet);
			break;
		case GamePacketId.RingGame_Table_Change_INFO:
			_cmdSystem.Excute<RingGameResponseHandlers.TableChangeHandler>(packet);
			break;
		case GamePacketId.RingGame_Table_Info_End_RES:
			_cmdSystem.Excute<RingGameResponseHandlers.TableInfoEndHandler>(packet);
			break;

		case GamePacketId.RingGame_Group_Info_Start_RES:
			_cmdSystem.Excute<RingGameResponseHandlers.GroupInfoStartHandler>(packet);
			break;
		case GamePacketId.RingGame_Group_Change_INFO:
			_cmdSystem.Excute<RingGameResponseHandlers.GroupChangeHandler>(packet);
			break;
			
		// The game server info response and the create response and info are single cases, each
		// with its own handler.
		case GamePacketId.RingGame_GS_Info_RES:
			_cmdSystem.Excute<RingGameResponseHandlers.GameServerInfoHandler>(packet);
			break;
		case GamePacketId.RingGame_Create_RES:
			_cmdSystem.Excute<RingGameResponseHandlers.CreateResponseHandler>(packet);
			break;
		case GamePacketId.RingGame_Create_INFO:
			_cmdSystem.Excute<RingGameResponseHandlers.CreateInfoHandler>(packet);
			break;

		case GamePacketId.RingGame_Event_History_RES:
			_cmdSystem.Excute<RingGameResponseHandlers.EventHistoryResponseHandler>(packet);
			break;
		case GamePacketId.RingGame_Event_History_Change_INFO:
			_cmdSystem.Excute<RingGameResponseHandlers.EventHistoryChangeHandler>(packet);
			break;
		case GamePacketId.RingGame_Event_History_End_RES:
			_cmdSystem.Excute<RingGameResponseHandlers.EventHistoryEndHandler>(packet);
			break;

		// Option list packets are accepted and ignored.
		case GamePacketId.Game_Option_List_INFO:
			break;

		// Adding a handler for any of these means replacing its break with an Excute call.
		// Removing a case would instead send the command to the default branch and its error log.
		case GamePacketId.RingGame_Table_detail_Info_Start_RES:
			break;
		case GamePacketId.RingGame_Table_detail_Change_INFO:
			break;
		case GamePacketId.RingGame_Table_detail_Info_End_RES:
			break;

		case GamePacketId.RingGame_Group_Update_CMD:
			break;
		case GamePacketId.RingGame_Group_Info_End_CMD:
			break;
		case GamePacketId.RingGame_Group_Info_End_RES:
			break;

			// error
		default:
			// Unknown ring game commands are logged and dropped.
			Logger.LogError("Error On PkProcess+Run_lcs_ring : ", "Cmd not found {0}", cmd.ToString());
			break;
		}
	}
	/// <summary>
	/// Handles local messages in the HOLDEM group through LocalCommand. The handler for each case
	/// is named explicitly, so a handler whose name differs from its command's name still runs for
	/// that command.
	/// </summary>
	protected void DispatchLocalHoldem(MessageId2 cmd, PacketObject packet)
	{
		// TryDispatchLocal reaches this method for the HOLDEM group. All cases call LocalCommand
		// with ServerCommandHandlers types and pass only the packet.
		switch (cmd)
		{
		case MessageId2.Reload_GameSetting_Req:
			_cmdSystem.LocalCommand<ServerCommandHandlers.SettingsResetHandler>(packet);
			break;
		case MessageId2.Reload_GameSetting_Info:
			_cmdSystem.LocalCommand<ServerCommandHandlers.GcKeySettingHandler>(packet);
			break;
		case MessageId2.Reload_Block_Avata:
			_cmdSystem.LocalCommand<ServerCommandHandlers.UserBalanceHandler>(packet);
			break;
		case MessageId2.Change_Table_No:
			_cmdSystem.LocalCommand<ServerCommandHandlers.TableNoUpdateHandler>(packet);
			break;
		case MessageId2.Set_Select_Time:
			_cmdSystem.LocalCommand<ServerCommandHandlers.ReloadHandler>(packet);
			break;
		case MessageId2.Show_Counter:
			_cmdSystem.LocalCommand<ServerCommandHandlers.ClubCashierHandler>(packet);
			break;

		// The REQ and RES jackpot info members run different handlers: JackpotQueryHandler and
		// ConditionalReloadHandler.
		case MessageId2.Jackpot_Info_REQ:
			_cmdSystem.LocalCommand<ServerCommandHandlers.JackpotQueryHandler>(packet);
			break;
		case MessageId2.Jackpot_Info_RES:
			_cmdSystem.LocalCommand<ServerCommandHandlers.ConditionalReloadHandler>(packet);
			break;
		case MessageId2.Show_Popup_Jackpot_Information_INFO:
			_cmdSystem.LocalCommand<ServerCommandHandlers.ClubTournamentHandler>(packet);
			break;
		// The relay connect, reconnect, disconnect and check messages in their MGC_ and GMC_ forms
		// each run a different refresh handler. For example, MGC_Relay_Connected runs
		// LobbyRefreshHandler and GMC_Relay_DisConnect runs EventRefreshHandler.
		case MessageId2.MGC_Relay_Connected:
			_cmdSystem.LocalCommand<ServerCommandHandlers.LobbyRefreshHandler>(packet);
			break;
		case MessageId2.MGC_Relay_ReConnect:
			_cmdSystem.LocalCommand<ServerCommandHandlers.TableRefreshHandler>(packet);
			break;
		case MessageId2.MGC_Relay_DisConnected:
			_cmdSystem.LocalCommand<ServerCommandHandlers.ShopRefreshHandler>(packet);
			break;
		case MessageId2.MGC_Relay_Connect_Check_RES:
			_cmdSystem.LocalCommand<ServerCommandHandlers.WalletRefreshHandler>(packet);
			break;
		case MessageId2.MGC_Reconnect:
			_cmdSystem.LocalCommand<ServerCommandHandlers.SeatRefreshHandler>(packet);
			break;
		case MessageId2.GMC_Relay_Connect_Req:
			_cmdSystem.LocalCommand<ServerCommandHandlers.RankRefreshHandler>(packet);
			break;
		case MessageId2.GMC_Relay_DisConnect:
			_cmdSystem.LocalCommand<ServerCommandHandlers.EventRefreshHandler>(packet);
			break;
		case MessageId2.GMC_Relay_Connect_Check_REQ:
			_cmdSystem.LocalCommand<ServerCommandHandlers.InboxRefreshHandler>(packet);
			break;
		case MessageId2.GMC_Show_Holdem_Lobby:
			_cmdSystem.LocalCommand<ServerCommandHandlers.TourEnterHandler>(packet);
			break;
		default:
			// Unknown local holdem commands are logged and dropped.
			Logger.LogError("Error On PkProcess+Run_local_holdem : ", "Cmd not found {0}", cmd.ToString());
			break;
		}
	}

	/// <summary>
	/// Handles local messages in the SLOTCASINO group. Each case runs a page navigation command.
	/// </summary>
	protected void DispatchLocalSlotCasino(MaintenanceMessageId cmd, PacketObject packet)
	{
		// TryDispatchLocal reaches this method for the SLOTCASINO group, with the sub value cast
		// to MaintenanceMessageId.
		switch (cmd)
		{
		// The two maintenance notices run different navigation commands: MGC_Maintenance_INFO runs
		// ReturnToLobbyCommand and MGC_Maintenance_Start_INFO runs ReturnToHomeCommand.
		case MaintenanceMessageId.MGC_Maintenance_INFO:
			_cmdSystem.LocalCommand<PageNavigationCommands.ReturnToLobbyCommand>(packet);
			break;
		case MaintenanceMessageId.MGC_Maintenance_Start_INFO:
			_cmdSystem.LocalCommand<PageNavigationCommands.ReturnToHomeCommand>(packet);
			break;
		case MaintenanceMessageId.GMC_Show_SlotCasino_Lobby:
			_cmdSystem.LocalCommand<PageNavigationCommands.OpenCasinoLobbyCommand>(packet);
			break;

		default:
			// Unknown local slot casino commands are logged and dropped.
			Logger.LogError("Error On PkProcess+Run_local_slotcasino : ", "Cmd not found {0}", cmd.ToString());
			break;
		}
	}
}
