using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using tortenia;
using Loxodon.Log;
using Loxodon.Framework.Services;
using RALVEREL;
using Lofelt.NiceVibrations;
using Cysharp.Threading.Tasks;
#if UNITY_EDITOR
using UnityEditor;
#endif

public static class ProtocolHandlers
{
	#region BalanceUpdateEventHandler
	public class BalanceUpdateEventHandler : PacketSender<ProfileMessages.P_Balance_Update_Event_INFO>
	{
		protected override bool CanProcess()
		{
			CurrencyFlags updateType = CurrencyFlags.none;
			// 내 보유hmx정보 업데이트
			foreach (var node in packet.updateCurrencyList)
			{
				switch ((byte)node)
				{
					case 1:
						NetworkHub.Sender.GetClubBalance(packet.club_no);
						break;
					case 16:
						updateType |= CurrencyFlags.jewel;
						break;
					case 2:
						updateType |= CurrencyFlags.tdollar;
						break;
					case 91:
						updateType |= CurrencyFlags.casino_chip;
						break;
				}
			}

			if (updateType != CurrencyFlags.none)
			{
				NetworkHub.Sender.GetBalance(updateType);
			}

			return true;
		}

	}
	#endregion

	#region LoginV2ResponseHandler
	public class LoginV2ResponseHandler : PacketSender<ProfileMessages.P_CONN_Login_V2_RES>
	{
		protected override bool CanProcess()
		{
			Run();
			return true;
		}

	}
	#endregion

	#region LoginCompleteInfoHandler
	public class LoginCompleteInfoHandler : PacketSender<ProfileMessages.P_CONN_Login_Complete_INFO>
	{
		protected override bool CanProcess()
		{
			return true;
		}

	}
	#endregion

	#region LoginUpdateResponseHandler
	public class LoginUpdateResponseHandler : PacketSender<ProfileMessages.P_CONN_Login_Update_RES>
	{
		protected override bool CanProcess()
		{
			Run();
			return true;
		}

	}
	#endregion
	
	#region LoginLockInfoHandler
	public class LoginLockInfoHandler : PacketSender<ProfileMessages.P_CONN_Login_Lock_INFO>
	{
		protected override bool CanProcess()
		{
			Singleton2<TableManager>.Instance.LockInfo = packet;
			if (Singleton2<UserAccount>.Instance.IsProcessedLock() && false == AppEnvironment.IsGameProcess())
			{
				Singleton2<TableManager>.Instance.ApplyLockList(false);
			}
			Singleton2<UserAccount>.Instance.SetProcessedLock(true);
			return true;
		}

	}
	#endregion

	#region LogoutResponseHandler
	public class LogoutResponseHandler : PacketSender<ProfileMessages.P_CONN_Logout_RES>
	{
		protected override bool CanProcess()
		{
			Singleton2<PopupManager3>.Instance.HideNetworkWait(false);
			Singleton2<PopupManager3>.Instance.SyncSystem(0, 0, true);
			Singleton2<LoginManager>.Instance.Logout(true);
			Run();
			return true;
		}

	}
	#endregion

	#region TourListInfoHandler
	public class TourListInfoHandler : PacketSender<ProfileMessages.P_CONN_TourList_INFO>
	{
		protected override bool CanProcess()
		{
			Run();
			Singleton2<TournamentRegistry>.Instance.ReplaceRegistrationsWithoutEntry(packet.lists);
			return true;
		}

	}
	#endregion

	#region ErrorInfoHandler
	public class ErrorInfoHandler : PacketSender<ProfileMessages.P_Error_INFO>
	{
		protected override bool CanProcess()
		{
			switch (packet.err_cd)
			{
				case ErrorCode2.ggpass_renew_token_fail:
				case ErrorCode2.sys_kick_out:
					Singleton2<LoginManager>.Instance.ResetSessionKey();
					NetworkBridge.Cancel();
					Singleton2<PopupManager3>.Instance.ShowMessageBox(DialogButtons.OK, Singleton2<LocalizationManager>.Instance.Translate("title_notice_popup"), Singleton2<LocalizationManager>.Instance.Translate("msg_ggpass_logout"), Singleton2<LocalizationManager>.Instance.Translate("btn_confirm"), "", 
					(YesNoUnknown result, object data) => {
						ITableClient socket;
						if (NetworkBridge.TryGetSocket(out socket))
						{
							socket.ReconnectTable();
						}
						Singleton2<LoginManager>.Instance.EnableAutoLogin();
						Singleton2<LoginManager>.Instance.Logout(false); },
					null,
					SizeCategory.Small,
					PopupCode.Common);
					return true;
				case ErrorCode2.not_login:
					return true;

				case ErrorCode2.login_multi_login:
					ITableClient beforeSocket;
					if (NetworkBridge.TryGetSocket(out beforeSocket))
					{
						beforeSocket.ReconnectTable();
					}
					Singleton2<LoginManager>.Instance.ResetSessionKey();
					NetworkBridge.Cancel();
					Singleton2<PopupManager3>.Instance.ShowMessageBox(DialogButtons.OK, Singleton2<LocalizationManager>.Instance.Translate("title_notice_popup"), Singleton2<LocalizationManager>.Instance.Translate("msg_multi_login_2"), Singleton2<LocalizationManager>.Instance.Translate("btn_confirm"), "", 
						(YesNoUnknown result, object data) => {
							ITableClient socket;
							if (NetworkBridge.TryGetSocket(out socket))
							{
								socket.ReconnectTable();
							}
							Singleton2<LoginManager>.Instance.Logout(true);
						},
						null,
						SizeCategory.Small,
						PopupCode.Common);
					return true;
				case ErrorCode2.common_force_kill:
					AppEnvironment.ShutdownSafely();
					return true;
			}

			ErrorPopups.ShowErrorCode(packet.err_cd, MethodBase.GetCurrentMethod().Name, -1, -1L, "");
			return true;
 		}

	}
	#endregion

	#region GetBalanceInfoHandler
	public class GetBalanceInfoHandler : PacketSender<ProfileMessages.P_Get_Balance_INFO>
	{
		protected override bool CanProcess()
		{
			if (packet.data.curr_ty == ItemKind.casino_chip)
			{
				Singleton2<UserAccount>.Instance.SetCasinoChips(packet.data.value);
				return true;
			}

			EventRouter.Dispatch(SignalNames.UpdateBalance, new HSVariant2().Set("update", packet));
			return true;
		}

	}
	#endregion

	#region GetBalanceResponseHandler
	public class GetBalanceResponseHandler : PacketSender<ProfileMessages.P_Get_Balance_RES>
	{
		protected override bool CanProcess()
		{
			if (ErrorCode2.no_error != packet.err_cd)
			{
				return ErrorPopups.ShowErrorCode(packet.err_cd, MethodBase.GetCurrentMethod().Name, -1, -1L, "");
			}

			Singleton2<UserAccount>.Instance.UpdateBalances(ref packet.datas);
			Run();
			return true;
		}

	}
	#endregion

	#region GsInfoResponseHandler
	public class GsInfoResponseHandler : PacketSender<ProfileMessages.P_GS_Info_RES>
	{
		void on_btn_goto_lobby(YesNoUnknown result, object data)
		{
			if (YesNoUnknown.Yes == result)
			{
				Singleton2<TableManager>.Instance.DisposeTableByGcKey(packet.gc_key_relay);
			}
		}

		protected override bool CanProcess()
		{
			HoldemTableViewModel table = Singleton2<TableManager>.Instance.FindTableByGcKey<HoldemTableViewModel>(packet.gc_key_relay);
			if (null == table)
			{
				return Logger.LogError(GetType().Name, "no relay key. key:{0}", new object[] { packet.gc_key_relay });
			}
			if (packet.err_cd != ErrorCode2.no_error)
			{
				if (ErrorCode2.admission_restricted == packet.err_cd)
				{
					Singleton2<PopupManager3>.Instance.ShowMessageBox(table.GCKey, DialogButtons.OK, Singleton2<LocalizationManager>.Instance.Translate("title_admission_restrictions")
						, Singleton2<LocalizationManager>.Instance.Translate("info_admission_restrictions"), Singleton2<LocalizationManager>.Instance.Translate("btn_ok"), "", on_btn_goto_lobby, null, SizeCategory.Small, PopupCode.Common);
				}
				else
				{
					on_btn_goto_lobby(YesNoUnknown.Yes, null);
					ErrorPopups.ShowErrorCode(packet.err_cd, MethodBase.GetCurrentMethod().Name, packet.club_no, -1L, "");
				}
				AppEnvironment.NotifyGameTableEntered();
				return true;
			}
			
			if (false == AppEnvironment.IsStandaloneBuild())
			{
				Singleton2<PopupManager3>.Instance.ClosePopup(PopupType2.InGameMultiTable, false);
				Singleton2<PopupManager3>.Instance.ClosePopup(PopupType2.TourInfo, false);
				Singleton2<PopupManager3>.Instance.ClosePopup(PopupType2.InBox, false);
				Singleton2<PopupManager3>.Instance.ClosePopup(PopupType2.ClubMember, false);
				Singleton2<PopupManager3>.Instance.ClosePopup(PopupType2.ClubMemberDetail, false);
				Singleton2<PopupManager3>.Instance.ClosePopup(PopupType2.ClubMemberDetailTracePlayer, false);
			}

			table.IP = packet.Ip;
			table.Port = packet.port;
			if (null != table.Session)
			{
				table.Session.AttemptConnect(true);
			}
			table.Tournament.FinalTable.Value = packet.is_final_table;
			table.Tournament.IsPublicFinalStage = (LevelStage.stage_final == packet.satellite_stage ? true : false);
			table.Tournament.PublicBrandName = packet.brand;
			return true;
		}

	}
	#endregion

	#region GsInfoBeforeResponseHandler
	public class GsInfoBeforeResponseHandler : PacketSender<ProfileMessages.P_GS_Info_Before_RES>
	{
		protected override bool CanProcess()
		{
			if (ErrorCode2.no_error != packet.err_cd)
			{
				if (ErrorCode2.club_must_check_pwd == packet.err_cd)
				{
					Singleton2<PopupManager3>.Instance.ShowPrivateRenreVelwordPopup(packet.club_no, packet.tour_no, packet.table_no);
				}
				else
				{
					return ErrorPopups.ShowErrorCode(packet.err_cd, MethodBase.GetCurrentMethod().Name, -1, -1L, "");
				}
				return true;
			}

			if (packet.private_yn)
			{
				ClubPermissions.KeyRegistry.Register(0, packet.table_no);
			}

			GsInfoRelayRequest data;
			if (NetworkHub.Relay.TryTake<GsInfoRelayRequest>(packet.request_uid, out data))
			{
				Singleton2<TableManager>.Instance.CreateHoldemTable(data.CreateTableRelayData);
			}
			return true;
		}

	}
	#endregion

	#region MembershipExpireCheckResponseHandler
	public class MembershipExpireCheckResponseHandler : PacketSender<ProfileMessages.P_User_Membership_Expire_Check_RES>
	{
		protected override bool CanProcess()
		{
			if (ErrorCode2.no_error != packet.err_cd)
			{
				Singleton2<UserAccount>.Instance.UpdateSubscription(ProductKind2.none,
																			TicketTier.none,
																			0,
																			"", "", false);
				return false;
			}

			/// 검증 성공시에만 정보 업데이트
			if (ErrorCode2.no_error == packet.err_cd)
			{
				Singleton2<UserAccount>.Instance.UpdateSubscription(packet.membership_ty, 
                                                                                    packet.user_membership, 
                                                                                    packet.expire_dt, 
                                                                                    packet.membership_product_id, 
                                                                                    packet.sbsc_purchased_token,
                                                                                    false);

                if (packet.is_sbsc_casino_event_reward_popup == true)
                {
                    Singleton2<LobbyController>.Instance.MainLobby.RemoveAllByKey(PopupNoticeType.casino_offer);

                    Singleton2<LobbyController>.Instance.MainLobby.RemoveAllByKey(PopupNoticeType.casino_offer_complete);
                    Singleton2<LobbyController>.Instance.MainLobby.RemoveAllByKey(PopupNoticeType.membership_trial);

                    if (!Singleton2<LobbyController>.Instance.MainLobby.ContainsKey(PopupNoticeType.casino_offer_complete))
                    {
                        Singleton2<LobbyController>.Instance.MainLobby.AddSorted(new KeyedAction(PopupNoticeType.casino_offer_complete, Singleton2<PopupManager3>.Instance.ShowSlotCasinoOfferCompleted));
                    }
                }

            }
			return true;
		}

	}
	#endregion

	#region ServerTimeResponseHandler
	public class ServerTimeResponseHandler : PacketSender<ProfileMessages.P_Server_Time_RES>
	{
		protected override bool CanProcess()
		{
			DateTime curTime = TimeHelpers.UnixToLocalDate(packet.relay_client_time, false);
			curTime = curTime.AddMilliseconds(packet.relay_client_time_millisecond);

			DateTime serverTime = TimeHelpers.UnixToLocalDate(packet.server_time, false);
			serverTime = serverTime.AddMilliseconds(packet.server_time_millisecond);

			TimeHelpers.SVLatency = (int)((serverTime - curTime).TotalMilliseconds / 1000.0);
			return true;
		}

	}
	#endregion

	#region ViewRedrawInfoHandler
	public class ViewRedrawInfoHandler : PacketSender<ProfileMessages.P_View_Redraw_INFO>
	{
		protected override bool CanProcess()
		{
			switch (packet.view_ty)
			{
				case GameListType.club_game_list:
					Singleton2<ClubLobbyManager>.Instance.OnUnloadClubLobby((int)packet.param_1);
					Singleton2<GameViewRegistry>.Instance.ForwardClubLobbyResponse(packet);
					Singleton2<PopupManager3>.Instance.InvokeOnPopups<ProfileMessages.P_View_Redraw_INFO>(
							(popup, pk) =>
							{
								popup.ResDataInfo(pk);
							}
							, packet
							, PopupType2.InGameMultiTable
							, PopupType2.ClubMemberDetailTracePlayer
							);
					break;
			}
			return true;
		}

	}
	#endregion

	#region NotificationResponseHandler
	public class NotificationResponseHandler : PacketSender<ProfileMessages.P_Notification_RES>
	{
		protected override bool CanProcess()
		{
			if (ErrorCode2.no_error != packet.err_cd)
			{
				return ErrorPopups.ShowErrorCode(packet.err_cd, MethodBase.GetCurrentMethod().Name, packet.club_no, -1L, "");
			}

			if (!packet.only_refresh_bravonor_event_bahama)
			{
				FSMonoSingleton<DataManager>.Instance.Alert_SetInbox(packet.club_no, packet.inbox_sys_new_yn, packet.inbox_club_new_yn);
				EventRouter.Dispatch(SignalNames.UpdateAlert, BundleExtensions.SetClubNo(new HSVariant2(), packet.club_no));

                FSMonoSingleton<DataManager>.Instance.refer_gift_info.is_enable_refer_friend_referrer_reward = packet.is_enable_refer_friend_referrer_reward;
                EventRouter.Dispatch(SignalNames.UpdateReferAFriendAlert, null);
            }

			FSMonoSingleton<DataManager>.Instance.InviteEarnInfo.IsAlert = packet.is_bravonor_event_bahama;
			Run();
			return true;
		}

	}
	#endregion
	
	#region NotificationInfoHandler
	public class NotificationInfoHandler : PacketSender<ProfileMessages.P_Notification_INFO>
	{
		protected override bool CanProcess()
		{
			NetworkHub.Sender.SendNotification(0, false);
			return true;
		}

	}
	#endregion

	#region InboxSystemListResponseHandler
	public class InboxSystemListResponseHandler : PacketSender<ProfileMessages.P_Inbox_System_List_RES>
	{
		protected override bool CanProcess()
		{
			Run();
			if (ErrorCode2.no_error != packet.err_cd)
			{
				return ErrorPopups.ShowErrorCode(packet.err_cd, MethodBase.GetCurrentMethod().Name, packet.club_no, -1L, "");
			}

			FSMonoSingleton<DataManager>.Instance.Alert_SetInbox(packet.club_no, false, FSMonoSingleton<DataManager>.Instance.Alert_IsOnClubInbox(packet.club_no));
			EventRouter.Dispatch(SignalNames.UpdateAlert, BundleExtensions.SetClubNo(new HSVariant2(), packet.club_no));

			var popup = Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.InBox, -1L);
			if (null != popup)
			{
				popup.ResDataInfo(packet);
			}
			return true;
		}

	}
	#endregion
	
	#region InboxSystemDetailResponseHandler
	public class InboxSystemDetailResponseHandler : PacketSender<ProfileMessages.P_Inbox_System_Detail_RES>
	{
		protected override bool CanProcess()
		{
			if (ErrorCode2.no_error != packet.err_cd)
			{
				ErrorPopups.ShowErrorCode(packet.err_cd, MethodBase.GetCurrentMethod().Name, -1, -1L, "");
			}
			Run();

			var popup = Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.InBox, -1L);
			if (null != popup)
			{
				popup.ResDataInfo(packet);
			}
			return true;
		}

	}
	#endregion
	
	#region InboxClubListResponseHandler
	public class InboxClubListResponseHandler : PacketSender<ProfileMessages.P_Inbox_Club_List_RES>
	{
		protected override bool CanProcess()
		{
			Run();
			if (ErrorCode2.no_error != packet.err_cd)
			{
				return ErrorPopups.ShowErrorCode(packet.err_cd, MethodBase.GetCurrentMethod().Name, packet.club_no, -1L, "");
			}

			FSMonoSingleton<DataManager>.Instance.Alert_SetInbox(packet.club_no, FSMonoSingleton<DataManager>.Instance.Alert_IsOnSysInbox(packet.club_no), false);
			EventRouter.Dispatch(SignalNames.UpdateAlert, BundleExtensions.SetClubNo(new HSVariant2(), packet.club_no));

			var popup = Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.InBox, -1L);
			if (null != popup)
			{
				popup.ResDataInfo(packet);
			}
			return true;
		}

	}
	#endregion
	
	#region InboxClubTicketsResponseHandler
	public class InboxClubTicketsResponseHandler : PacketSender<ProfileMessages.P_Inbox_Club_Tickets_RES>
	{
		protected override bool CanProcess()
		{
			if (ErrorCode2.no_error != packet.err_cd)
			{
				ErrorPopups.ShowErrorCode(packet.err_cd, MethodBase.GetCurrentMethod().Name, packet.club_no, -1L, "");
			}
			Run();
			return true;
		}

	}
	#endregion
	
	#region SettingChangeResponseHandler
	public class SettingChangeResponseHandler : PacketSender<ProfileMessages.P_Setting_Change_RES>
	{
		protected override bool CanProcess()
		{
			if (ErrorCode2.no_error != packet.err_cd)
			{
				return true;
			}

			try
			{
				JsonNode2 dictCheckParams = JsonParser.Parse(packet.setting_json);
				int nIndex = JsonNode2.ToInt(dictCheckParams["language"]);
				Singleton2<LocalizationManager>.Instance.ApplyLanguage((LanguageCode)nIndex);
				FSMonoSingleton<DataManager>.Instance._popup_auto_topup.Use = JsonNode2.ToInt(dictCheckParams["atu_use"]);
				FSMonoSingleton<DataManager>.Instance._popup_auto_topup.FallUnder = JsonNode2.ToInt(dictCheckParams["atu_set1"]);
				FSMonoSingleton<DataManager>.Instance._popup_auto_topup.AutoAdd = JsonNode2.ToInt(dictCheckParams["atu_set2"]);
			}
			catch (Exception)
			{
				return true;
			}
			return true;
		}

	}
	#endregion
	
	#region SettingGetResponseHandler
	public class SettingGetResponseHandler : PacketSender<ProfileMessages.P_Setting_Get_RES>
	{
		protected override bool CanProcess()
		{
			var popup = Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.AutoTopUp, -1L);
			if (null != popup)
			{
				popup.ResDataInfo(packet);
			}
			return true;
		}

	}
	#endregion

	#region SysBlockInfoHandler
	public class SysBlockInfoHandler : PacketSender<ProfileMessages.P_SYS_Block_INFO>
	{
		protected override bool CanProcess()
		{
			Singleton2<PopupManager3>.Instance.HideNetworkWait(true);
			Singleton2<PopupManager3>.Instance.RestartSystem();
			NetworkBridge.Cancel();
			SceneRouter.LoadScene(AppScene.Start);
			Singleton2<PopupManager3>.Instance.ShowMessageBox(DialogButtons.OK, Singleton2<LocalizationManager>.Instance.Translate("title_notice_popup"), Singleton2<LocalizationManager>.Instance.Translate("msg_block_user"), Singleton2<LocalizationManager>.Instance.Translate("btn_confirm"), null, null, null, SizeCategory.Small, PopupCode.Common);
			return true;
		}

	}
	#endregion
	
	#region SysReleaseLockInfoHandler
	public class SysReleaseLockInfoHandler : PacketSender<ProfileMessages.P_SYS_Release_Lock_INFO>
	{
		protected override bool CanProcess()
		{
			Run();
			if (false == Singleton2<TournamentRegistry>.Instance.IsBustedOut(packet.tour_no))
			{
				Singleton2<TournamentRegistry>.Instance.RemoveTour(packet.tour_no);
			}
			return true;
		}

	}
	#endregion

	#region VersionCertifyResponseHandler
	public class VersionCertifyResponseHandler : PacketSender<ProfileMessages.P_Version_Certify_RES>
	{
		protected override bool CanProcess()
		{
			Run();
			return true;
		}

	}
	#endregion

	#region ProfileChangeBeforeResponseHandler
	public class ProfileChangeBeforeResponseHandler : PacketSender<ProfileMessages.P_Profile_Change_Before_RES>
	{
		protected override bool CanProcess()
		{
			if (ErrorCode2.no_error != packet.err_cd)
			{
				Singleton2<PopupManager3>.Instance.InvokeOnPopups<ProfileMessages.P_Profile_Change_Before_RES>(
						(popup, pk) =>
						{
							popup.ResDataInfo(pk);
						}
						, packet
						, PopupType2.User_NickName_Avatar);
				return ErrorPopups.ShowErrorCode(packet.err_cd, MethodBase.GetCurrentMethod().Name, -1, -1L, "");
			}
			
			Singleton2<UserAccount>.Instance.SetNftWalletAddress(packet.nft_wallet_address);
			Singleton2<PopupManager3>.Instance.InvokeOnPopups<ProfileMessages.P_Profile_Change_Before_RES>((popup, pk) =>
					{
						popup.ResDataInfo(pk);
					}, packet, PopupType2.User_NickName_Avatar);
			return true;
		}

	}
	#endregion

	#region ProfileKycGetResponseHandler
	public class ProfileKycGetResponseHandler : PacketSender<ProfileMessages.P_Profile_KYC_Get_RES>
	{
		protected override bool CanProcess()
		{
			if(ErrorCode2.no_error != packet.err_cd)
			{
				ErrorPopups.ShowErrorCode(packet.err_cd, MethodBase.GetCurrentMethod().Name, -1, -1L, "");
			}
			Run();
			return true;
		}

	}
	#endregion
	
	#region ProfileKycRejectInfoResponseHandler
	public class ProfileKycRejectInfoResponseHandler : PacketSender<ProfileMessages.P_Profile_KYC_Reject_Info_RES>
	{
		protected override bool CanProcess()
		{
			if(ErrorCode2.no_error != packet.err_cd)
			{
				return ErrorPopups.ShowErrorCode(packet.err_cd, MethodBase.GetCurrentMethod().Name, -1, -1L, "");
			}

			var kycReasonForRejection = (KYCReasonForRejectionPopup)Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.KYCReasonForRejection, -1L);
			if(kycReasonForRejection != null )
			{
				kycReasonForRejection.DispReason(packet);
			}
			return true;
		}

	}
	#endregion
	
	#region NicknameChangeBeforeResponseHandler
	public class NicknameChangeBeforeResponseHandler : PacketSender<ProfileMessages.P_Profile_Nickname_Change_Before_RES>
	{
		protected override bool CanProcess()
		{
			Run();
			return true;
		}

	}
	#endregion
	
	#region NicknameChangeResponseHandler
	public class NicknameChangeResponseHandler : PacketSender<ProfileMessages.P_Profile_Nickname_Change_RES>
	{
		protected override bool CanProcess()
		{
			Run();
			return true;
		}

	}
	#endregion
	
	#region AvatarChangeBeforeResponseHandler
	public class AvatarChangeBeforeResponseHandler : PacketSender<ProfileMessages.P_Profile_Avatar_Change_Before_RES>
	{
	}
	#endregion
	
	#region AvatarNftConnectInfoHandler
	public class AvatarNftConnectInfoHandler : PacketSender<ProfileMessages.P_Profile_Avatar_Nft_Connect_INFO>
	{
		protected override bool CanProcess()
		{
			Run();
			return true;
		}
	}
	#endregion

	#region AvatarNftDisconnectResponseHandler
	public class AvatarNftDisconnectResponseHandler : PacketSender<ProfileMessages.P_Profile_Avatar_Nft_Disconnect_RES>
	{
		protected override bool CanProcess()
		{
			Singleton2<PopupManager3>.Instance.HideNetworkWait(false);
			Run();
			return true;
		}

	}
	#endregion
	
	#region AvatarNftSearchResponseHandler
	public class AvatarNftSearchResponseHandler : PacketSender<ProfileMessages.P_Profile_Avatar_Nft_Search_RES>
	{
		protected override bool CanProcess()
		{
			Singleton2<PopupManager3>.Instance.HideNetworkWait(false);
			Run();
			return true;
		}

	}
	#endregion
	
	#region ProfileLoadLabelsResponseHandler
	public class ProfileLoadLabelsResponseHandler : PacketSender<ProfileMessages.P_Profile_Load_Labels_RES>
	{
		protected override bool CanProcess()
		{
			if (ErrorCode2.no_error != packet.err_cd)
			{
				return ErrorPopups.ShowErrorCode(packet.err_cd, MethodBase.GetCurrentMethod().Name, -1, -1L, "");
			}
			FSMonoSingleton<DataManager>.Instance.set_profile_label(packet.data_list);
			return true;
		}

	}
	#endregion
	
	#region ProfileSaveLabelsResponseHandler
	public class ProfileSaveLabelsResponseHandler : PacketSender<ProfileMessages.P_Profile_Save_Labels_RES>
	{
		bool gckey_ProfilePopup(long gcKey, ProfileMessages.P_Profile_Save_Labels_RES pk)
		{
			HoldemTableViewModel find = Singleton2<TableManager>.Instance.FindTableByGcKey<HoldemTableViewModel>(gcKey);
			if (null == find)
			{
				return Logger.LogError(GetType().Name, "table info is null(gckey:{0})", new object[] { gcKey });
			}

			if (UnityExtensions.IsValid(find.View))
			{
				var TablePopupController = find.View.GetTablePopupController();
				if (UnityExtensions.IsValid(TablePopupController))
				{
					var blindPopup = TablePopupController.GetPopup(PopupType2.InGameProfile);
					if (UnityExtensions.IsValid(blindPopup))
					{
						blindPopup.ResDataInfo(pk, gcKey);
					}
				}
			}
			return true;
		}

		protected override bool CanProcess()
		{
			if (ErrorCode2.no_error != packet.err_cd)
			{
				if (AppEnvironment.IsTestProcess() || packet.gc_key_relay == AppEnvironment.GcKey)
				{
					ErrorPopups.ShowErrorCode(packet.err_cd, MethodBase.GetCurrentMethod().Name, -1, -1L, "");
				}
			}
			else
			{
				FSMonoSingleton<DataManager>.Instance.set_profile_label(packet.lists);

				if (AppEnvironment.IsGameProcess())
				{
					gckey_ProfilePopup(Singleton2<TableManager>.Instance.GetTableGcKey(0), packet);
				}
				else
				{ 
					gckey_ProfilePopup(packet.gc_key_relay, packet);
				}
				Run();
			}
			return true;
		}
	}
	#endregion
	
	#region PlayerLabelResponseHandler
	public class PlayerLabelResponseHandler : PacketSender<ProfileMessages.P_Profile_Player_Label_RES>
	{
		protected override bool CanProcess()
		{
			if (ErrorCode2.no_error != packet.err_cd)
			{
				return ErrorPopups.ShowErrorCode(packet.err_cd, MethodBase.GetCurrentMethod().Name, -1, -1L, "");
			}

			HoldemTableViewModel find;
			if (Singleton2<TableManager>.Instance.TryFindTableByGcKey<HoldemTableViewModel>(packet.gc_key, out find))
			{
				foreach (ClubPackets.P_Profile_Player_Label node in packet.data_list)
				{
					var player = find.GetUserInfo(node.user_no);
					if(null != player)
					{
						player.LabelNum = node.label_num;
						player.NoteExists = node.is_exist_note;
					}
				}
				if (UnityExtensions.IsValid(find.View))
				{
					find.View.DisplayLabelInfo(packet.data_list.Select(x => x.user_no).ToList());
				}
			}
			Run();
			return true;
		}

	}
	#endregion
	
	#region GamePlayerLabelEditResponseHandler
	public class GamePlayerLabelEditResponseHandler : PacketSender<ProfileMessages.P_Profile_Game_Player_Label_Edit_RES>
	{
		protected override bool CanProcess()
		{
			if (ErrorCode2.no_error != packet.err_cd)
			{
				if (AppEnvironment.IsTestProcess() || packet.gc_key == AppEnvironment.GcKey)
				{
					ErrorPopups.ShowErrorCode(packet.err_cd, MethodBase.GetCurrentMethod().Name, -1, -1L, "");
				}
				return true;
			}

			// 로비에서도 status결과는 적용되도록 적용
			var key = (AppEnvironment.IsGameProcess()) ? Singleton2<TableManager>.Instance.GetTableGcKey(0) : packet.gc_key;
			HoldemTableViewModel find = Singleton2<TableManager>.Instance.FindTableByGcKey<HoldemTableViewModel>(key);
			if (null == find)
			{
				return Logger.LogError(GetType().Name, "table info is null(gckey:{0})", new object[] { key });
			}

			var player = find.GetUserInfo(packet.opponent_user_no);
			if(null != player)
			{
				player.LabelNum = packet.label_num;
			}

			if (UnityExtensions.IsValid(find.View))
			{
				find.View.DisplayLabelInfo(new List<long>() { packet.opponent_user_no });
				ProfilePopup profilePopup;
				if (UnityExtensions.IsValid(find.View.GetTablePopupController()) && find.View.GetTablePopupController().TryGetPopup<ProfilePopup>(PopupType2.InGameProfile, out profilePopup))
				{
					profilePopup.ResDataInfo(packet, key);
				}
			}
			
			Run();
			return true;
		}

	}
	#endregion
	
	#region GamePlayerNoteEditResponseHandler
	public class GamePlayerNoteEditResponseHandler : PacketSender<ProfileMessages.P_Profile_Game_Player_Note_Edit_RES>
	{
		bool gckey_Nickname(long gcKey)
		{
			HoldemTableViewModel find = Singleton2<TableManager>.Instance.FindTableByGcKey<HoldemTableViewModel>(gcKey);
			if (null == find)
			{
				return Logger.LogError(GetType().Name, "table info is null(gckey:{0})", new object[] { gcKey });
			}
			var player = find.GetUserInfo(packet.opponent_user_no);
			if (null != player)
			{
				player.NoteExists = packet.exist_note_yn;
			}
			var users = new List<long>();
			users.Add(packet.opponent_user_no);
			if (UnityExtensions.IsValid(find.View))
			{
				find.View.DisplayLabelInfo(users);
			}

			return true;
		}

		protected override bool CanProcess()
		{
			if (ErrorCode2.no_error != packet.err_cd)
			{
				if (AppEnvironment.IsTestProcess() || packet.gc_key_relay == AppEnvironment.GcKey)
				{
					ErrorPopups.ShowErrorCode(packet.err_cd, MethodBase.GetCurrentMethod().Name, -1, -1L, "");
				}
			}
			else
			{
				// 로비에서도 status결과는 적용되도록 적용
				if (AppEnvironment.IsGameProcess())
				{
					gckey_Nickname(Singleton2<TableManager>.Instance.GetTableGcKey(0));
				}
				else
				{
					gckey_Nickname(packet.gc_key_relay);
				}
				Run();

			}
			return true;
		}
	}
	#endregion
	
	#region ProfileCountryCodeUpdateHandler
	public class ProfileCountryCodeUpdateHandler : PacketSender<ProfileMessages.P_Profile_Update_CountryCode_INFO>
	{
		protected override bool CanProcess()
		{
			Singleton2<UserAccount>.Instance.SetCountryCode(packet.country_code);
			EventRouter.Dispatch(SignalNames.UpdateMyProfile, null);
			return true;
		}

	}
	#endregion

	#region CouponRewardResponseHandler
	public class CouponRewardResponseHandler : PacketSender<ProfileMessages.P_ME_Coupon_Reward_RES>
	{
		protected override bool CanProcess()
		{
			Singleton2<PopupManager3>.Instance.HideNetworkWait(false);
			CouponInputPopup couponInputPopup = (CouponInputPopup)Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.CouponInputPopup, -1L);
			if (ErrorCode2.no_error != packet.err_cd)
			{
				if (ErrorCode2.coupon_invalid == packet.err_cd ||
					ErrorCode2.coupon_expired == packet.err_cd ||
					ErrorCode2.coupon_already_used == packet.err_cd ||
					ErrorCode2.coupon_not_started == packet.err_cd ||
					ErrorCode2.coupon_limit_over == packet.err_cd)
				{
					if (null != couponInputPopup)
					{
						couponInputPopup.SetErrorMsg((int)packet.err_cd);
					}
					return false;
				}
				else
				{
					return ErrorPopups.ShowErrorCode(packet.err_cd, MethodBase.GetCurrentMethod().Name, -1, -1L, "");
				}
			}

			Singleton2<PopupManager3>.Instance.OpenCouponReward(ref packet.reward_list, packet.is_sbsc_casino_event_reward_popup);

			if (null != couponInputPopup)
			{
				couponInputPopup.TerminateInput();
			}
			return true;
		}

	}
	#endregion
	
	#region TDollarHistoryResponseHandler
	public class TDollarHistoryResponseHandler : PacketSender<ProfileMessages.P_ME_TDollar_History_RES>
	{
		protected override bool CanProcess()
		{
			if (ErrorCode2.no_error != packet.err_cd)
			{
				return ErrorPopups.ShowErrorCode(packet.err_cd, MethodBase.GetCurrentMethod().Name, -1, -1L, "");
			}

			TDollarHistoryPopup tDollarHistoryPopup = (TDollarHistoryPopup)Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.TDollarHistoryPopup, -1L);
			if (null != tDollarHistoryPopup)
			{
				tDollarHistoryPopup.Draw_P_ME_TDollar_History_RES(packet);
			}
			return true;
		}

	}
	#endregion

	#region TDollarRedeemResponseHandler
	public class TDollarRedeemResponseHandler : PacketSender<ProfileMessages.P_ME_TDollar_Redeem_RES>
	{
		protected override bool CanProcess()
		{
			Singleton2<PopupManager3>.Instance.HideNetworkWait(false);

			if (0 > (int)packet.err_cd)
			{
				return ErrorPopups.ShowErrorCode(packet.err_cd, MethodBase.GetCurrentMethod().Name, -1, -1L, "");
			}

			if (ErrorCode2.no_error == packet.err_cd)
			{
				NetworkHub.Sender.GetBalance(CurrencyFlags.tdollar);
			}

			var popup = Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.TDollarHistoryRedeemPopup, -1L);
			if (null != popup)
			{
				popup.ResDataInfo(packet);
			}
			return true;
		}

	}
	#endregion
	
	#region TicketHistoryResponseHandler
	public class TicketHistoryResponseHandler : PacketSender<ProfileMessages.P_ME_Ticket_History_RES>
	{
		protected override bool CanProcess()
		{
			if (ErrorCode2.no_error != packet.err_cd)
			{
				return ErrorPopups.ShowErrorCode(packet.err_cd, MethodBase.GetCurrentMethod().Name, -1, -1L, "");
			}

			TicketHistoryPopup tDollarHistoryPopup = (TicketHistoryPopup)Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.TicketHistoryPopup, -1L);
			if (null != tDollarHistoryPopup)
			{
				tDollarHistoryPopup.Draw_P_ME_Ticket_History_RES(packet);
			}
			return true;
		}

	}
	#endregion

	#region LiveTicketHistoryResponseHandler
	public class LiveTicketHistoryResponseHandler : PacketSender<ProfileMessages.P_ME_Live_Ticket_History_RES>
	{
		protected override bool CanProcess()
		{
			if (ErrorCode2.no_error != packet.err_cd)
			{
				return ErrorPopups.ShowErrorCode(packet.err_cd, MethodBase.GetCurrentMethod().Name, -1, -1L, "");
			}

			LiveTicketHistoryPopup tDollarHistoryPopup = (LiveTicketHistoryPopup)Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.LiveTicketHistoryPopup, -1L);
			if (null != tDollarHistoryPopup)
			{
				tDollarHistoryPopup.Draw_P_ME_Live_Ticket_History_RES(packet);
			}
			return true;
		}

	}
	#endregion
	
	#region HandHistoryMainResponseHandler
	public class HandHistoryMainResponseHandler : PacketSender<ProfileMessages.P_Hnd_Hst_Main_RES>
	{
		protected override bool CanProcess()
		{
			if(ErrorCode2.no_error == packet.err_cd)
			{
				var popup = Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.Profile_Hand_History, -1L);
				if (null != popup)
				{
					popup.ResDataInfo(packet);
				}
			}
			else
			{
				ErrorPopups.ShowErrorCode(packet.err_cd, MethodBase.GetCurrentMethod().Name, -1, -1L, "");
			}
			return true;
		}

	}
	#endregion
	
	#region HandHistoryDetailResponseHandler
	public class HandHistoryDetailResponseHandler : PacketSender<ProfileMessages.P_Hnd_Hst_Detail_RES>
	{
		protected override bool CanProcess()
		{
			var popup = Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.InGameHandHistoryPopup, packet.relay_gc_key);
			if (null != popup)
			{
				popup.ResDataInfo(packet);
			}
			return true;
		}

	}
	#endregion
	
	#region PublicHandHistoryMainResponseHandler
	public class PublicHandHistoryMainResponseHandler : PacketSender<ProfileMessages.P_Pub_Hnd_Hst_Main_RES>
	{
		protected override bool CanProcess()
		{
			var popup = Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.My_Tournament_Popup, -1L);
			if (null != popup)
			{
				popup.ResDataInfo(packet);
			}
			return true;
		}

	}
	#endregion

	#region PublicHandHistoryListResponseHandler
	public class PublicHandHistoryListResponseHandler : PacketSender<ProfileMessages.P_Pub_Hnd_Hst_List_RES>
	{
		protected override bool CanProcess()
		{
			var popup = Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.My_Tournament_Popup, -1L);
			if (null != popup)
			{
				popup.ResDataInfo(packet);
			}
			return true;
		}

	}
	#endregion
	
	#region CareerMainResponseHandler
	public class CareerMainResponseHandler : PacketSender<ProfileMessages.P_Career_Main_RES>
	{
		protected override bool CanProcess()
		{
			if(ErrorCode2.no_error == packet.err_cd)
			{
				var popup = Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.Profile_Career, -1L);
				if (null != popup)
				{
					popup.ResDataInfo(packet);
				}
			}
			else
			{
				return ErrorPopups.ShowErrorCode(packet.err_cd, MethodBase.GetCurrentMethod().Name, -1, -1L, "");
			}
			return true;
		}

	}
	#endregion
	
	#region CareerSelectBoxClubResponseHandler
	public class CareerSelectBoxClubResponseHandler : PacketSender<ProfileMessages.P_Career_Select_Box_Club_RES>
	{
		protected override bool CanProcess()
		{
			if(ErrorCode2.no_error == packet.err_cd)
			{
				var popup = Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.Profile_Career, -1L);
				if (null != popup)
				{
					popup.ResDataInfo(packet);
				}
			}
			else
			{
				return ErrorPopups.ShowErrorCode(packet.err_cd, MethodBase.GetCurrentMethod().Name, -1, -1L, "");
			}
			return true;
		}

	}
	#endregion
	
	#region CareerGameHistoryResponseHandler
	public class CareerGameHistoryResponseHandler : PacketSender<ProfileMessages.P_Career_Game_History_RES>
	{
		protected override bool CanProcess()
		{
			if(ErrorCode2.no_error == packet.err_cd)
			{
				var popup = Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.Profile_Career, -1L);
				if (null != popup)
				{
					popup.ResDataInfo(packet);
				}
			}
			else
			{
				return ErrorPopups.ShowErrorCode(packet.err_cd, MethodBase.GetCurrentMethod().Name, -1, -1L, "");
			}
			return true;
		}

	}
	#endregion

	#region MaintenanceReserveInfoHandler
	public class MaintenanceReserveInfoHandler : PacketSender<ProfileMessages.P_Maintenance_Reserve_INFO>
	{
		protected override bool CanProcess()
		{
			if(packet.create_game_fail)
			{
				Singleton2<PopupManager3>.Instance.ShowMessageBox(DialogButtons.OK, Singleton2<LocalizationManager>.Instance.Translate("title_maintanance_popup"), string.Format(Singleton2<LocalizationManager>.Instance.Translate("mag_game_create_limit"), TimeHelpers.ToDateTimeString(TimeHelpers.UnixToLocalDate(packet.maintenance_data.start_time, false), false), TimeHelpers.ToDateTimeString(TimeHelpers.UnixToLocalDate(packet.maintenance_data.end_time, false), false)), Singleton2<LocalizationManager>.Instance.Translate("btn_confirm"), "", Singleton2<PopupManager3>.Instance.CloseCreateGamePopup, null, SizeCategory.Large, PopupCode.Common);
			}

			if(packet.mtt_register_fail)
			{
				Singleton2<PopupManager3>.Instance.ShowMessageBox(DialogButtons.OK, Singleton2<LocalizationManager>.Instance.Translate("title_maintanance_popup"), string.Format(Singleton2<LocalizationManager>.Instance.Translate("msg_mtt_register_limit"), TimeHelpers.ToDateTimeString(TimeHelpers.UnixToLocalDate(packet.maintenance_data.start_time, false), false), TimeHelpers.ToDateTimeString(TimeHelpers.UnixToLocalDate(packet.maintenance_data.end_time, false), false)), Singleton2<LocalizationManager>.Instance.Translate("btn_confirm"), "", Singleton2<PopupManager3>.Instance.CloseCreateGamePopup, null, SizeCategory.Large, PopupCode.Common);
			}

			return true;
		}

	}
	#endregion

	#region ReloadApiConfigInfoHandler
	
	/// <reload_ls_info>
	/// 
	/// Send by server when a server requires reconnect
	/// 
	/// </reload_ls_info>
	public class ReloadApiConfigInfoHandler : PacketSender<ProfileMessages.P_Reload_API_Config_INFO>
	{

		protected override bool CanProcess()
		{
			// 게임중이면 끊지 않는다.
			if (packet.is_only_ls_info && 0 < Singleton2<TableManager>.Instance.Count)
			{
				return true;
			}
			
			// 다시 로 그인한다
			NetworkBridge.Cancel();
			Singleton2<LoginManager>.Instance.EnableAutoLogin();
			SceneRouter.LoadScene(AppScene.Start);
			return true;
		}
	}
	#endregion

	#region ChangeLsInfoHandler
	
	/// <change_ls_info>
	/// 
	/// Send by server when a server wants to change the LS
	/// 
	/// </change_ls_info>
	public class ChangeLsInfoHandler : PacketSender<ProfileMessages.P_Change_LS_INFO>
	{
		protected override bool CanProcess()
		{
			// socketinfo 
			if (string.IsNullOrEmpty(packet.server) || packet.port == 0)
				return true;

			NetworkHub.Domains.ConnectWithDomains(packet.server, packet.server_2nd, packet.port, packet.is_dns);

			// 서버의 즉시적용을 체크한다.
			if (packet.apply_immediately)
			{
				ITableClient beforeSocket;
				if (NetworkBridge.TryGetSocket(out beforeSocket))
				{
					beforeSocket.ReconnectTable();
				}
				NetworkBridge.Cancel();
			}
			else if (0 == Singleton2<TableManager>.Instance.Count)
			{
				NetworkBridge.Cancel();
			}

			return true;
		}
	}
	#endregion

	#region MaintenanceStartInfoHandler
	/// <maintenance_start_info>
	/// 
	/// Send by server when a server start maintenance
	/// 
	/// </maintenance_start_info>
	public class MaintenanceStartInfoHandler : PacketSender<ProfileMessages.P_Maintenance_Start_INFO>
	{
		protected override bool CanProcess()
		{
			Singleton2<MembershipService>.Instance.ApplyMaintenanceInfo().Forget();
			return true;
		}
		
	}
	#endregion

	#region BundleUpdateInfoHandler
	public class BundleUpdateInfoHandler : PacketSender<ProfileMessages.P_Bundle_Update_INFO>
	{
		protected override bool CanProcess()
		{
			if(packet.bundle_ver != Singleton2<AssetBundleManager>.Instance.BundleVersion)
			{
				Singleton2<AssetBundleManager>.Instance.BundleVersion = packet.bundle_ver;
				Singleton2<AssetBundleManager>.Instance.StartBundleUpdate().Forget();
			}
			return true;
		}
	}
	#endregion

	#region NoticeMsgInfoHandler
	public class NoticeMsgInfoHandler : PacketSender<ProfileMessages.P_Notice_Msg_INFO>
	{
		protected override bool CanProcess()
		{
			Singleton2<GameViewRegistry>.Instance.GetNoticeBoard().Set(packet.msg);
			return true;
		}
	}
	#endregion

	#region MessengerNewChatInfoHandler
	public class MessengerNewChatInfoHandler : PacketSender<ProfileMessages.P_Messenger_New_Chat_INFO>
	{
	}
	#endregion
	
	#region RingEnterCommandHandler
	
	/// <summary>
	/// 
	/// Sent by server when a seat command is issued
	/// 
	/// </summary>
	public class RingEnterCommandHandler : PacketSender<ProfileMessages.P_Ring_Enter_CMD>
	{
		protected override bool CanProcess()
		{
			Lobby_Club_View clubView;
			if (Singleton2<TableManager>.Instance.IsTableLimitReached())
			{
				if (ClubWaitKind.wait_list == packet.seat_cmd_ty)
				{
					NetworkHub.Sender.CancelClubRgWaitList(packet.table_no);
					string tableName;
					tableName = tableName = string.Format("<color=#FFC000>[{0} - {1}]</color>", NumberFormatting.FormatBlindAnte(false, packet.club_no, packet.sb, packet.bb, packet.ante, packet.si_no), packet.name);
					string msg = string.Format("{0}\n\n{1}\n{2}", Singleton2<LocalizationManager>.Instance.Translate("msg_waiting_max_tables"), Singleton2<LocalizationManager>.Instance.Translate("label_table_name2"), tableName);

					Singleton2<PopupManager3>.Instance.ShowMessageBox(DialogButtons.OK, Singleton2<LocalizationManager>.Instance.Translate("title_notice"), msg, Singleton2<LocalizationManager>.Instance.Translate("btn_confirm"), "", null, null, SizeCategory.Small, PopupCode.Common);
				}
				return true;
			}

			// 진입
			if (Singleton2<GameViewRegistry>.Instance.TryGetClubLobby(out clubView))
			{
				clubView.CloseExpand(packet.table_no);
			}
			if (false == AppEnvironment.IsStandaloneBuild())
			{
				((In_Game_Multi_Table_Popup)Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.InGameMultiTable, -1L))?.ClosePopup(false);
			}
			if (false == AppEnvironment.IsStandaloneBuild())
			{
				Singleton2<PopupManager3>.Instance.SyncSystem(0, 0, true);
			}
			Singleton2<TableManager>.Instance.CreateHoldemTable(new HoldemTableCreateData(packet));
			return true;
		}

	}
	#endregion


	#region CasinoChipViewStartResponseHandler
	public class CasinoChipViewStartResponseHandler : PacketSender<ProfileMessages.P_Casino_Chip_View_Start_RES>
	{
		protected override bool CanProcess()
		{
			return true;
		}

	}
	#endregion
	


	#region MembershipChangeInfoHandler
	public class MembershipChangeInfoHandler : PacketSender<ProfileMessages.P_User_Membership_Change_INFO>
	{
		protected override bool CanProcess()
		{
			Run();

			if (false == AppEnvironment.IsWindowsPlatform()
					&& (ProductKind2.subscription == packet.membership_ty &&
					MembershipAction.downgrade == packet.sbsc_update_noti
			))
			{
                Singleton2<PopupManager3>.Instance.ShowMembershipCompletePopup(packet.PurchaseInfo.kyc_proof_of_identity_popup, packet.PurchaseInfo.final_ticket_cnt_by_membership_royalty_bonus, packet.PurchaseInfo.membership, GetMemberShip_CompletePopup.MembershipCompleteType.Downgrade, packet.PurchaseInfo.is_reward_casino_chip);
            }

            Singleton2<UserAccount>.Instance.UpdateSubscription(packet.membership_ty,
														packet.PurchaseInfo.membership,
														packet.PurchaseInfo.membership_expire,
														packet.product_id,
														packet.PurchaseInfo.purchased_token,
														packet.auto_renew_cancel);

			ProjectExtensions.SendRumLogNow(RALVEREL.Rum.RumLogData.CreateInAppLog(Packets.ProductType2.Subscription, Packets.PurchaseCommand.ChangeMemberShip, StepStatus.Info)
			.AddText("Message", string.Format("product_id:{0} pur_sbsc.membership:{1} pur_sbsc.membership_expire:{2} sbsc_update_noti:{3} pur_sbsc.purchased_token:{4} auto_renew_cancel:{5}", packet.product_id, packet.PurchaseInfo.membership, packet.PurchaseInfo.membership_expire,
				packet.sbsc_update_noti,
				packet.PurchaseInfo.purchased_token, packet.auto_renew_cancel)), false);
			if(null != packet.unreg_tour_list && 0 < packet.unreg_tour_list.Count)
			{
				GameObject panelObj = Singleton2<GameViewRegistry>.Instance.GetPageController().GetCurrentSatellitePanel();
				if (null != panelObj)
				{
					panelObj.GetComponent<SatellitePanel>().MyTournamentFilterUpdate();
				}

				for (int i = 0; i < packet.unreg_tour_list.Count; ++i)
				{
					int torno = packet.unreg_tour_list[i];
					Singleton2<TournamentRegistry>.Instance.RemoveTour(torno);
				}
			}

			if (AppEnvironment.IsWindowsPlatform())
			{
				GetMemberShip_CompletePopup.MembershipCompleteType popupType = GetMemberShip_CompletePopup.MembershipCompleteType.None;
				switch (packet.sbsc_update_noti)
				{
					case MembershipAction.upgrade: /*상품 변경 업그레이드*/
						popupType = GetMemberShip_CompletePopup.MembershipCompleteType.Upgrade;
						break;
					case MembershipAction.downgrade: /*상품 변경 다운그레이드*/
						popupType = GetMemberShip_CompletePopup.MembershipCompleteType.Downgrade;
						break;
					case MembershipAction.buy: /*신규결재*/
						popupType = GetMemberShip_CompletePopup.MembershipCompleteType.Normal;
						break;
				}

				if (GetMemberShip_CompletePopup.MembershipCompleteType.None != popupType)
				{
					GetMemberShipWebViewPopup webPopup = (GetMemberShipWebViewPopup)Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.GetMemberShipWebViewPopup, -1L);
					if (null != webPopup)
					{
						webPopup.OnClickClose();
					}

					GetMemberShipBuyPopup buyPopup = (GetMemberShipBuyPopup)Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.GetMemberShipBuyPopup, -1L);
					if (null != buyPopup)
					{
						buyPopup.OnClickClose();
					}

                    RALVEREL.SlotCasino.SlotCasinoOfferPopup tmpSlotCasinoOfferPopup = (RALVEREL.SlotCasino.SlotCasinoOfferPopup)Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.SlotCasinoOffer, -1L);

                    if (tmpSlotCasinoOfferPopup != null)
                        tmpSlotCasinoOfferPopup.OnClickClose();


                    Singleton2<PopupManager3>.Instance.ClosePopup(PopupType2.PurchaseProgressPCPopup, false);
					Singleton2<PopupManager3>.Instance.ShowSystemPopup(PopupCode.PurchaseProgress_failed, true);

                    if(packet.PurchaseInfo.is_reward_casino_chip == true)
                    {
                        ContextHelper.GetServiceContainer().Resolve<EventLobbyModel>().Model.OpenEvent.ReservedOfferCompletedPopup = true;
                    }

					Singleton2<PopupManager3>.Instance.ShowMembershipCompletePopup(packet.PurchaseInfo.kyc_proof_of_identity_popup, packet.PurchaseInfo.final_ticket_cnt_by_membership_royalty_bonus, packet.PurchaseInfo.membership, popupType, packet.PurchaseInfo.is_reward_casino_chip);
				}
			}

			FSMonoSingleton<DataManager>.Instance.refer_gift_info.show_referee_yn = packet.PurchaseInfo.is_enable_refer_friend_referee_reward;
			FSMonoSingleton<DataManager>.Instance.refer_gift_info.referee_reward_cnt = packet.PurchaseInfo.raf_reward_ticket_cnt;

            CasinoEvent casinoEvent = ContextHelper.GetServiceContainer().Resolve<EventLobbyModel>().Model.OpenEvent;

            if (true == packet.PurchaseInfo.is_reward_casino_chip && casinoEvent.ReservedOfferCompletedPopup == false)
            {
                casinoEvent.ReservedOfferCompletedPopup = true;

                if (Singleton2<LobbyController>.Instance.MainLobby.Count > 0)
                {
                    Singleton2<LobbyController>.Instance.MainLobby.RemoveAllByKey(PopupNoticeType.casino_offer);
                    Singleton2<LobbyController>.Instance.MainLobby.RemoveAllByKey(PopupNoticeType.casino_offer_complete);
                    Singleton2<LobbyController>.Instance.MainLobby.RemoveAllByKey(PopupNoticeType.membership_trial);
                }

                Singleton2<PopupManager3>.Instance.ShowSlotCasinoOfferCompleted();
            }

            return true;
		}

	}
	#endregion

	#region PokerCraftLoginResponseHandler
	public class PokerCraftLoginResponseHandler : PacketSender<ProfileMessages.P_PokerCraft_Login_RES>
	{
		protected override bool CanProcess()
		{
			Run();
			return true;
		}

	}
	#endregion
}
