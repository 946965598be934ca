/*
 * Client-side handlers for tournament, satellite and live-event packets: each nested class binds
 * one packet type through PacketSender and overrides CanProcess to send the packet's data to the
 * registries, the table manager, the lobby panels and any open popups. Most handlers check err_cd
 * and pass failures to ErrorPopups.ShowErrorCode, returning its result. Some call Run before that
 * check and some after it, so keep the order each handler uses. Shared state lives in singletons
 * reached through Singleton2: TournamentRegistry holds the registration status of each tour,
 * TableManager holds the open Holdem tables, and PopupManager3 finds popups by PopupType2.
 * Registration replies write TournamentRegistry, and the enter command later reads it to decide
 * whether to join or create a table. Dialog callbacks read this.packet when the user answers, not
 * when the packet arrived.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using RALVEREL;
using UnityEngine;
using tortenia;

/// <summary>
/// The handlers are only a static container; none of the nested handlers declares a field, so any
/// state kept from one packet to the next goes through the singletons.
/// </summary>
public static class MttPacketHandlers {
	public class	MttDetailInfoStartHandler : PacketSender<LiveTourPackets.P_MTT_Detail_Info_Start_RES>
	{
		/// <summary>
		/// Returns true without condition, so this handler never inspects err_cd on the start
		/// response.
		/// </summary>
		protected override bool		CanProcess()
		{
			Run();

			return true;
		}
	}
	public class	MttDetailChangeHandler : PacketSender<LiveTourPackets.P_MTT_Detail_Change_INFO>
	{
		protected override bool		CanProcess()
		{
			// A failed change stops before Run, so neither the inherited processing nor the popup
			// update sees an errored packet.
			if (ErrorCode2.no_error != this.packet.err_cd)
			{
				return ErrorPopups.ShowErrorCode(this.packet.err_cd, MethodBase.GetCurrentMethod().Name);
			}

			Run();

			// 팝업 메시지 변경
			Singleton2<PopupManager3>.Instance.ForEachPopup<LiveTourPackets.P_MTT_Detail_Change_INFO>((popup_, pk_) =>
			{
				// The relay_gc_key is passed both to ForEachPopup and to each popup's ResDataInfo
				// alongside the packet.
				popup_.ResDataInfo(pk_, pk_.relay_gc_key);
			}, this.packet, this.packet.relay_gc_key, new PopupType2[]
			{
				PopupType2.AuthoBuyIn_Popup,
				PopupType2.HostSettingPopup_MTT,
				PopupType2.HostSettingPopup_SNG,
				PopupType2.AuthoBuyIn_Popup,
			});

			return true;
		}
	}
	/// <summary>
	/// No override here; the end marker of the detail stream relies only on the inherited
	/// PacketSender behaviour.
	/// </summary>
	public class	MttDetailInfoEndHandler : PacketSender<LiveTourPackets.P_MTT_Detail_Info_End_RES>
	{
	}
	public class	MttStateStartHandler : PacketSender<LiveTourPackets.P_MTT_State_Start_RES>
	{
		/// <summary>
		/// Run is called before the error check, so the base sees even an errored state response.
		/// On success, the pending GameEntryRequest held under request_uid decides what follows: a
		/// private-game check registers the tour and refreshes the club and multi-table views, and
		/// entry data in the request reopens the tournament info popup.
		/// </summary>
		protected override bool		CanProcess()
		{
			Run();

			if (ErrorCode2.no_error != this.packet.err_cd)
			{
				// A password-required error is not treated as a failure: the password popup opens
				// for the club and tour, and the handler reports success.
				if (ErrorCode2.club_must_check_pwd == this.packet.err_cd)
				{
					Singleton2<PopupManager3>.Instance.ShowPrivateRenreVelwordPopup(this.packet.club_no, this.packet.tour_no, 0);
					return true;
				}

				return ErrorPopups.ShowErrorCode(this.packet.err_cd, MethodBase.GetCurrentMethod().Name);
			}

			GameEntryRequest	state_request;
			// When no pending request is held under request_uid, nothing beyond Run and the error
			// check happens.
			if (NetworkHub.Relay.TryTake(this.packet.request_uid, out state_request) == true)
			{
				// CheckPrivateGame is nullable and null counts as not asked, so only an explicit
				// true together with the server's private_yn takes this branch.
				if (state_request.CheckPrivateGame != null && state_request.CheckPrivateGame == true &&
				    this.packet.private_yn)
				{
					ClubPermissions.KeyRegistry.Register(this.packet.tour_no, 0);
					Singleton2<GameViewRegistry>.Instance.ForwardClubLobbyResponse(this.packet);
					Singleton2<PopupManager3>.Instance.InvokeOnPopups<LiveTourPackets.P_MTT_State_Start_RES>((popup_, pk_) =>
					{
						popup_.ResDataInfo(pk_);
					}, this.packet, new PopupType2[] { PopupType2.InGameMultiTable });
				}

				if (state_request.EntryData != null)
				{
					// Any open multi-table and tour info popups are closed first, then tournament
					// info is reopened from the saved entry data using the server's club_no and
					// view_uid.
					Singleton2<PopupManager3>.Instance.ClosePopup(PopupType2.InGameMultiTable, false);
					Singleton2<PopupManager3>.Instance.ClosePopup(PopupType2.TourInfo, false);

					Singleton2<PopupManager3>.Instance.ShowTournamentInfo
					(
						-1
						, this.packet.club_no
						, state_request.EntryData.TourNo
						, state_request.EntryData.Name
						, state_request.EntryData.StartTime
						, state_request.EntryData.SiNo
						, state_request.EntryData.SatelliteStage
						, state_request.EntryData.MultidayStep
						, state_request.EntryData.IsPrivate
						, true
						, this.packet.view_uid
					);

					Run();

				}
			}

			return true;
		}
	}
	public class	MttStateChangeHandler : PacketSender<LiveTourPackets.P_MTT_State_Change_INFO>
	{
		protected override bool		CanProcess()
		{
			Run();

			return true;
		}

	}
	public class	MttStateEndHandler : PacketSender<LiveTourPackets.P_MTT_State_End_RES>
	{
	}
	/// <summary>
	/// The players, tables and prize Start and Change handlers only call Run and return true; their
	/// End counterparts have no override.
	/// </summary>
	public class	MttPlayersStartHandler : PacketSender<LiveTourPackets.P_MTT_Players_Start_RES>
	{
		protected override bool		CanProcess()
		{
			Run();

			return true;
		}
	}
	public class	MttPlayersChangeHandler : PacketSender<LiveTourPackets.P_MTT_Players_Change_INFO>
	{
		protected override bool		CanProcess()
		{
			Run();

			return true;
		}
	}
	public class	MttPlayersEndHandler : PacketSender<LiveTourPackets.P_MTT_Players_End_RES>
	{
	}
	public class	MttTablesStartHandler : PacketSender<LiveTourPackets.P_MTT_Tables_Start_RES>
	{
		protected override bool		CanProcess()
		{
			Run();

			return true;
		}
	}
	public class	MttTablesChangeHandler : PacketSender<LiveTourPackets.P_MTT_Tables_Change_INFO>
	{
		protected override bool		CanProcess()
		{
			Run();

			return true;
		}
	}
	public class	MttTablesEndHandler : PacketSender<LiveTourPackets.P_MTT_Tables_End_RES>
	{
	}
	public class	MttListsStartHandler : PacketSender<LiveTourPackets.P_MTT_Lists_Start_RES>
	{
		protected override bool		CanProcess()
		{
			// The draw targets are independent: the current satellite panel and the in-game
			// multi-table popup are each redrawn if present, and it is not an error when neither
			// is open.
			if (ErrorCode2.no_error != this.packet.err_cd)
			{
				return ErrorPopups.ShowErrorCode(this.packet.err_cd, System.Reflection.MethodBase.GetCurrentMethod().Name);
			}

			// GetComponent's result is used without a check, so a non-null satellite panel object
			// must carry a SatellitePanel component.
			GameObject				panel = Singleton2<GameViewRegistry>.Instance.GetPageController().GetCurrentSatellitePanel();
			if (null != panel)
			{
				panel.GetComponent<SatellitePanel>().Draw_P_MTT_Lists_Start_RES(this.packet);
			}

			// GetPopup's result is cast directly, so a non-null popup registered as
			// InGameMultiTable must be an In_Game_Multi_Table_Popup, or the cast throws.
			RALVEREL.In_Game_Multi_Table_Popup	popup = (RALVEREL.In_Game_Multi_Table_Popup)Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.InGameMultiTable);
			if (null != popup)
			{
				popup.Draw_P_MTT_Lists_Start_RES(this.packet);
			}

			return true;
		}
	}
	public class	MttListsUpdateHandler : PacketSender<LiveTourPackets.P_MTT_Lists_Update_INFO>
	{
		/// <summary>
		/// Routes the packet the same way as the start handler, but through the update draw
		/// methods.
		/// </summary>
		protected override bool		CanProcess()
		{
			if (ErrorCode2.no_error != this.packet.err_cd)
			{
				return ErrorPopups.ShowErrorCode(this.packet.err_cd, MethodBase.GetCurrentMethod().Name);
			}

			GameObject				panel = Singleton2<GameViewRegistry>.Instance.GetPageController().GetCurrentSatellitePanel();
			if (null != panel)
			{
				panel.GetComponent<SatellitePanel>().Draw_P_MTT_Lists_Update_INFO(this.packet);
			}

			RALVEREL.In_Game_Multi_Table_Popup	popup = (RALVEREL.In_Game_Multi_Table_Popup)Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.InGameMultiTable);
			if (null != popup)
			{
				popup.Draw_P_MTT_Lists_Update_INFO(this.packet);
			}

			return true;
		}
	}
	public class	MttListsEndHandler : PacketSender<LiveTourPackets.P_MTT_Lists_End_RES>
	{
	}
	public class	MttPrizeStartHandler : PacketSender<LiveTourPackets.P_MTT_Prize_Start_RES>
	{
		protected override bool		CanProcess()
		{
			Run();

			return true;
		}
	}
	public class	MttPrizeChangeHandler : PacketSender<LiveTourPackets.P_MTT_Prize_Change_INFO>
	{
		protected override bool		CanProcess()
		{
			Run();

			return true;
		}
	}
	public class	MttPrizeEndHandler : PacketSender<LiveTourPackets.P_MTT_Prize_End_RES>
	{
	}
	public class	MttRegistrationInfoHandler : PacketSender<LiveTourPackets.P_MTT_Registration_INFO>
	{
		/// <summary>
		/// Run comes first. When is_baro_enter is set, EnterMttTour is sent at once without asking
		/// the user, and the satellite panel is refreshed for every registration info.
		/// </summary>
		protected override bool		CanProcess()
		{
			Run();

			if (this.packet.is_baro_enter == true)
			{
				NetworkHub.Sender.EnterMttTour(this.packet.data.club_no, this.packet.data.tour_no, 0, false);

				// entry_no 가 1보다 큰 경우는 reentry 중임
				if (1 < this.packet.data.entry_no)
				{
					// Example: entry_no 2 closes the TourInfo popup, while entry_no 1 or 0 leaves
					// it open.
					Singleton2<PopupManager3>.Instance.ClosePopup(PopupType2.TourInfo, false);
				}
			}

			GameObject				panel = Singleton2<GameViewRegistry>.Instance.GetPageController().GetCurrentSatellitePanel();
			if (null != panel)
			{
				panel.GetComponent<SatellitePanel>().Refresh(true);
			}

			return true;
		}

		/// <summary>
		/// Writes the club, tour, state and entry number from the packet's data block into
		/// TournamentRegistry. CanProcess in this handler does not touch the registry, so within
		/// this handler this override is the only place the packet updates it.
		/// </summary>
		protected override void		OnBeforeHandle()
		{
			Singleton2<TournamentRegistry>.Instance.UpsertRegistration
			(
				this.packet.data.club_no, this.packet.data.tour_no
				, this.packet.data.state
				, this.packet.data.entry_no
			);
		}
	}
	/// <summary>
	/// Handles the reply to a registration request. Success marks the tour as registed and, when
	/// the request came from a relay table, leaves the open table for this tour. The listed error
	/// codes each get their own handling, and any other error goes to the generic error popup.
	/// </summary>
	public class	MttRegistrationResHandler : PacketSender<LiveTourPackets.P_MTT_Registration_RES>
	{
		/// <summary>
		/// Disposes the table at relay_gc_index when the user answers Yes; a missing table is
		/// ignored.
		/// </summary>
		public void				ReleaseRelayGameCache(YesNoUnknown answer, object context)
		{
			if (YesNoUnknown.Yes == answer)
			{
				HoldemTableViewModel table = Singleton2<TableManager>.Instance.GetTable<HoldemTableViewModel>(packet.relay_gc_index);
				if (table != null)
				{
					table.Dispose();
				}
			}
		}
		protected override bool		CanProcess()
		{
			// The network wait indicator is hidden first, so it clears on every outcome, including
			// each early return below.
			Singleton2<PopupManager3>.Instance.HideNetworkWait(false);
			Run();

			if (ErrorCode2.no_error == this.packet.err_cd)
			{
				Singleton2<TournamentRegistry>.Instance.UpsertRegistration(this.packet.club_no, this.packet.tour_no, PlayerStatus.registed, this.packet.entry_no);

				// A relay_gc_index of -1 means there is no relay table. Example: index 3 with an
				// open table for tour_no leads to LeaveTable on that table, found by tour number
				// rather than by the relay index; -1 skips the lookup.
				if (this.packet.relay_gc_index != -1)
				{
					int	multi_table_index = Singleton2<TableManager>.Instance.FindTableIndexByNo(this.packet.tour_no, 0, false);
					if (multi_table_index != -1)
					{
						HoldemTableViewModel	room =
							Singleton2<TableManager>.Instance.GetTable<HoldemTableViewModel>(multi_table_index);
						if (null != room)
						{
							room.LeaveTable();
						}
					}
				}

				// In the main process, a success that came from a relay stops here, so no
				// completion message or casino reward handling follows it.
				if (true == AppEnvironment.IsMainProcess() &&
					-1 != this.packet.relay_gc_index)
				{
					return true;
				}
			}

			// Every error branch from here returns, so the code after this block runs only on
			// success.
			if (ErrorCode2.no_error != this.packet.err_cd)
			{
				// A registration that is still processing is accepted silently, with no popup and
				// no registry change.
				if (ErrorCode2.mtt_registration_processing == this.packet.err_cd)
				{
					return true;
				}
				else if (ErrorCode2.db_mtt_already_registered == this.packet.err_cd)
				{
					// Already registered is recorded in the registry as registed with the packet's
					// entry number, with no popup.
					Singleton2<TournamentRegistry>.Instance.UpsertRegistration(this.packet.club_no, this.packet.tour_no, PlayerStatus.registed, this.packet.entry_no);

					return true;
				}
				else if (ErrorCode2.mtt_buyin_authorization_balance_fail == this.packet.err_cd)
				{
					// On a balance failure the tour is dropped from the registry and the buy-in
					// authorization popup is shown. A Yes answer opens tournament info only when
					// club_no is not zero.
					Singleton2<TournamentRegistry>.Instance.RemoveTour(this.packet.tour_no);

					Singleton2<PopupManager3>.Instance.OpenBuyInAuthorizationPopup
					(
						this.packet.tour_no
						, this.packet.tour_name
						, Singleton2<LocalizationManager>.Instance.Translate("msg_buyin_authorization_accept_balance_fail")
						, Singleton2<LocalizationManager>.Instance.Translate("btn_register")
						, Singleton2<LocalizationManager>.Instance.Translate("btn_cancel")
						, (event_type_, context_) =>
						{
							if (YesNoUnknown.Yes == event_type_ &&
								false == NumberFormatting.IsZero(this.packet.club_no))
							{
								Singleton2<PopupManager3>.Instance.ShowTournamentInfo
								(
									-1
									, this.packet.club_no
									, this.packet.tour_no
									, this.packet.tour_name
									, this.packet.start_time
									, TableTypeId.none
									, LevelStage.none
									, DayStage.none
									, false
									, false
									, -1
								);
							}
						}
					);

					return true;
				}
				else if (ErrorCode2.mtt_buyin_authorization_pending == this.packet.err_cd)
				{
					// A pending authorization is recorded as authorized_buyin with entry number 0.
					Singleton2<TournamentRegistry>.Instance.UpsertRegistration(this.packet.club_no, this.packet.tour_no, PlayerStatus.authorized_buyin, 0);

					return true;
				}
				else if (ErrorCode2.mtt_already_ended == this.packet.err_cd)
				{
					// The close callback of the ended message disposes the relay table at
					// relay_gc_index when the user confirms.
					Singleton2<PopupManager3>.Instance.ShowMessageBox(DialogButtons.OK
					, Singleton2<LocalizationManager>.Instance.Translate("title_mtt_ended")
					, Singleton2<LocalizationManager>.Instance.Translate("msg_mtt_ended"), Singleton2<LocalizationManager>.Instance.Translate("btn_confirm")
					, "", this.ReleaseRelayGameCacheOnClose, null
					, SizeCategory.Small, PopupCode.MTT_Ended);

					return true;
				}

				return ErrorPopups.ShowErrorCode(this.packet.err_cd, MethodBase.GetCurrentMethod().Name, this.packet.club_no);
			}

			// A zero club_no takes the satellite path. A satellite registration or re-entry popup
			// for the same tour shows its own completion state, and the generic completion message
			// appears only if neither did. Example: tour_no 50 with a registration popup open for
			// tour 50 sets dispincomplete, so no message box is shown.
			if (true == NumberFormatting.IsZero(this.packet.club_no))
			{
				bool	dispincomplete = false;

				RALVEREL.Satellite_Registration_Popup	popup_ = (RALVEREL.Satellite_Registration_Popup)Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.Satellite_Registration_Popup);
				if (UnityExtensions.IsValid(popup_) && popup_.GetTourNo() == this.packet.tour_no)
				{
					dispincomplete = true;
					popup_.SetDispComplete(this.packet.is_baro_enter);
				}

				RALVEREL.Satellite_ReEntry_Popup	popup_2 = (RALVEREL.Satellite_ReEntry_Popup)Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.Satellite_ReEntry_Popup);
				if (UnityExtensions.IsValid(popup_2) && popup_2.GetTourNo() == this.packet.tour_no)
				{
					dispincomplete = true;
					popup_2.SetDispComplete(this.packet.is_baro_enter);
				}

				GameObject panel = Singleton2<GameViewRegistry>.Instance.GetPageController().GetCurrentSatellitePanel();
				if (null != panel)
				{
					panel.GetComponent<SatellitePanel>().MyTournamentFilterUpdate();
				}

				if (false == dispincomplete)
				{
					Singleton2<PopupManager3>.Instance.ShowMessageBox(DialogButtons.OK
					, Singleton2<LocalizationManager>.Instance.Translate("title_mtt_registeration")
					, Singleton2<LocalizationManager>.Instance.Translate("msg_mtt_registeration_complete"), ""
					, "", this.ClosePopupAfterRegistration, null
					, SizeCategory.Small, PopupCode.MTT_RegistrationComplete);
				}
			}
			else if (false == this.packet.is_autho_buyin)
			{
				// Club tours show the completion message unless is_autho_buyin is set, which
				// suppresses it.
				Singleton2<PopupManager3>.Instance.ShowMessageBox(DialogButtons.OK
				, Singleton2<LocalizationManager>.Instance.Translate("title_mtt_registeration")
				, Singleton2<LocalizationManager>.Instance.Translate("msg_mtt_registeration_complete"), ""
				, "", this.ClosePopupAfterRegistration, null
				, SizeCategory.Small, PopupCode.MTT_RegistrationComplete);
			}


			// When the server flags a casino event reward, the offer, offer-complete and trial
			// notices are cleared from the main lobby queue, and one offer-complete notice is
			// queued again in sorted order.
			if (true == this.packet.is_sbsc_casino_event_reward_popup)
			{
				Singleton2<LobbyController>.Instance.MainLobby.RemoveAllByKey(PopupNoticeType.casino_offer);
				Singleton2<LobbyController>.Instance.MainLobby.RemoveAllByKey(PopupNoticeType.casino_offer_complete);
				Singleton2<LobbyController>.Instance.MainLobby.RemoveAllByKey(PopupNoticeType.membership_trial);

				if (false == Singleton2<LobbyController>.Instance.MainLobby.ContainsKey(PopupNoticeType.casino_offer_complete))
				{
					Singleton2<LobbyController>.Instance.MainLobby.AddSorted(new KeyedAction
					(
						PopupNoticeType.casino_offer_complete
						, Singleton2<PopupManager3>.Instance.ShowSlotCasinoOfferCompleted
					));
				}
			}

			return true;
		}
		/// <summary>
		/// Callback of the ended message: on Yes the table at relay_gc_index is disposed if it
		/// still exists.
		/// </summary>
		public void				ReleaseRelayGameCacheOnClose(YesNoUnknown answer, object context)
		{
			if (YesNoUnknown.Yes == answer)
			{
				HoldemTableViewModel table = Singleton2<TableManager>.Instance.GetTable<HoldemTableViewModel>(packet.relay_gc_index);
				if (table != null)
				{
					table.Dispose();
				}
			}
		}
		/// <summary>
		/// Callback of the completion message: on Yes with is_baro_enter it sends EnterMttTour and,
		/// for entry_no above 1, closes TourInfo. MttRegistrationInfoHandler does the same steps
		/// without asking.
		/// </summary>
		private void			ClosePopupAfterRegistration(YesNoUnknown answer, object context)
		{
			if (YesNoUnknown.Yes == answer)
			{
				if (this.packet.is_baro_enter == true)
				{
					NetworkHub.Sender.EnterMttTour(this.packet.club_no, this.packet.tour_no, 0, false);
					if (1 < this.packet.entry_no)
					{
						Singleton2<PopupManager3>.Instance.ClosePopup(PopupType2.TourInfo, false);
					}
				}
			}
		}
	}
	public class	MttRegistrationCancelHandler : PacketSender<LiveTourPackets.P_MTT_Registration_Cancel_RES>
	{
		/// <summary>
		/// On failure the unregistration popup is closed before the error popup is shown. On
		/// success the popup is told of the cancel, the satellite filter is updated, and the tour
		/// is removed from the registry last.
		/// </summary>
		protected override bool		CanProcess()
		{
			Singleton2<PopupManager3>.Instance.HideNetworkWait(false);
			Run();

			if (ErrorCode2.no_error != this.packet.err_cd)
			{
				Singleton2<PopupManager3>.Instance.ClosePopup(PopupType2.Satellite_UnRegistration_Popup, false);

				return ErrorPopups.ShowErrorCode(this.packet.err_cd, MethodBase.GetCurrentMethod().Name);
			}

			Satellite_UnRegister_Popup	popup = (Satellite_UnRegister_Popup)Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.Satellite_UnRegistration_Popup);
			if (popup != null)
			{
				popup.P_MTT_Registration_Cancel_RES();
			}

			GameObject panel = Singleton2<GameViewRegistry>.Instance.GetPageController().GetCurrentSatellitePanel();
			if (null != panel)
			{
				panel.GetComponent<SatellitePanel>().MyTournamentFilterUpdate();
			}

			Singleton2<TournamentRegistry>.Instance.RemoveTour(this.packet.tour_no);

			return true;
		}
	}
	public class	MttRegistrationBeforeHandler : PacketSender<LiveTourPackets.P_MTT_Registration_Before_RES>
	{
		/// <summary>
		/// Yes-answer callback for the ended message. The GcKey comes from the pending
		/// RelayRegistrationData held under request_uid; if none is held, the lookup runs with -1.
		/// Any table found for the key is disposed.
		/// </summary>
		private void			ReleaseRelayGame(YesNoUnknown answer, object context)
		{
			if (YesNoUnknown.Yes != answer)
			{
				return;
			}

			long gckey = -1;
			RelayRegistrationData request;
			if (NetworkHub.Relay.TryTake(this.packet.request_uid, out request) == true)
			{
				gckey = request.GcKey;
			}

			HoldemTableViewModel room;

			room = Singleton2<TableManager>.Instance.FindTableByGcKey<HoldemTableViewModel>(gckey);
			if (room != null)
			{
				room.Dispose();
			}
		}
		protected override bool		CanProcess()
		{
			Singleton2<PopupManager3>.Instance.HideNetworkWait(false);
			// The registration and satellite popups get the pre-registration response before Run
			// and before the error check, so they also see errored replies.
			Singleton2<PopupManager3>.Instance.InvokeOnPopups<LiveTourPackets.P_MTT_Registration_Before_RES>((popup_, pk_) =>
			{
				popup_.ResDataInfo(pk_);
			}, this.packet
			, new PopupType2[]
			{
				PopupType2.TournamentRegistration
				, PopupType2.Satellite_Registration_Popup, PopupType2.Satellite_ReEntry_Popup
			});

			Run();

			// Already-ended is checked before the generic error branch, so it gets its own message
			// with the table-release callback instead of the standard error popup.
			if (ErrorCode2.mtt_already_ended == this.packet.err_cd)
			{
				Singleton2<PopupManager3>.Instance.ShowMessageBox(DialogButtons.OK
				, Singleton2<LocalizationManager>.Instance.Translate("title_mtt_ended")
				, Singleton2<LocalizationManager>.Instance.Translate("msg_mtt_ended"), Singleton2<LocalizationManager>.Instance.Translate("btn_confirm")
				, "", this.ReleaseRelayGame, null
				, SizeCategory.Small, PopupCode.MTT_Ended);

				return true;
			}
			if (ErrorCode2.no_error != this.packet.err_cd)
			{
				return ErrorPopups.ShowErrorCode(this.packet.err_cd, MethodBase.GetCurrentMethod().Name, this.packet.club_no);
			}

			// Same casino reward notice handling as in MttRegistrationResHandler, run only after a
			// successful pre-registration.
			if (true == this.packet.is_sbsc_casino_event_reward_popup)
			{
				Singleton2<LobbyController>.Instance.MainLobby.RemoveAllByKey(PopupNoticeType.casino_offer);
				Singleton2<LobbyController>.Instance.MainLobby.RemoveAllByKey(PopupNoticeType.casino_offer_complete);
				Singleton2<LobbyController>.Instance.MainLobby.RemoveAllByKey(PopupNoticeType.membership_trial);

				if (false == Singleton2<LobbyController>.Instance.MainLobby.ContainsKey(PopupNoticeType.casino_offer_complete))
				{
					Singleton2<LobbyController>.Instance.MainLobby.AddSorted(new KeyedAction
					(
						PopupNoticeType.casino_offer_complete
						, Singleton2<PopupManager3>.Instance.ShowSlotCasinoOfferCompleted
					));
				}
			}

			return true;
		}

	}
	public class	MttAuthoBuyinRegistrationHandler : PacketSender<LiveTourPackets.P_MTT_Autho_Buyin_Registration_RES>
	{
		protected override bool		CanProcess()
		{
			// Run comes first. The code no_error_value_2 is not handled as a failure: it re-sends
			// RegisterMtt for the same club, tour and relay index and returns true.
			Run();

			if (ErrorCode2.no_error != this.packet.err_cd)
			{
				if (ErrorCode2.no_error_value_2 == this.packet.err_cd)
				{
					NetworkHub.Sender.RegisterMtt(this.packet.club_no, this.packet.tour_no, 1, false,
						this.packet.relay_gc_index);
					return true;
				}

				return ErrorPopups.ShowErrorCode(this.packet.err_cd, MethodBase.GetCurrentMethod().Name, this.packet.club_no);
			}

			// Success records the tour as authorized_buyin with entry number 0, the same state
			// that a pending authorization gets in MttRegistrationResHandler.
			Singleton2<TournamentRegistry>.Instance.UpsertRegistration(this.packet.club_no, this.packet.tour_no, PlayerStatus.authorized_buyin, 0);

			return true;
		}
	}
	public class	MttTourCreateHandler : PacketSender<LiveTourPackets.P_MTT_Tour_Create_RES>
	{
		protected override bool		CanProcess()
		{
			// Only a failure does anything here: a warning popup is shown, and true is still
			// returned.
			if (ErrorCode2.no_error != this.packet.err_cd)
			{
				Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("err_create_tournament"), MessageBoxKind.Warning, -1);
			}

			return true;
		}
	}
	public class	MttTourEnterCmdHandler : PacketSender<LiveTourPackets.P_MTT_Tour_Enter_CMD>
	{
		/// <summary>
		/// Server command to seat the user at a tournament, refused with false when the tour is not
		/// registered locally. With a table already open for the tour, only is_baro_enter commands
		/// act. With no table open, the table limit is checked, then an instant-enter command goes
		/// straight to EnterTournamentTable and a normal one asks first with a top message box.
		/// </summary>
		protected override bool		CanProcess()
		{
			if (false == Singleton2<TournamentRegistry>.Instance.IsRegistered(this.packet.tour_no, false))
			{
				return false;
			}

			int index = 0;
			// FindTableIndexByNo returns -1 when no table for this tour is open; index keeps the
			// found slot for RaiseMoveTable and GetTable.
			if (-1 != (index = Singleton2<TableManager>.Instance.FindTableIndexByNo(this.packet.tour_no, 0, false)))
			{
				if (true == this.packet.is_baro_enter)
				{
					TournamentPackets.TournamentStatePacket info = Singleton2<TournamentRegistry>.Instance.FindRegistration(this.packet.tour_no);
					// An entry already recorded as entered (enter_yn) ends the command with
					// nothing to do.
					if (null != info && true == info.enter_yn)
					{
						return true;
					}

					// When registering while playing, the existing table is raised and its GCKey
					// is scheduled on NetworkBridge instead of a table being created.
					if (true == this.packet.is_register_in_playing	)
					{
						Singleton2<TableManager>.Instance.RaiseMoveTable(index, false);
						
						HoldemTableViewModel room = Singleton2<TableManager>.Instance.GetTable<HoldemTableViewModel>(index);
						if (null != room)
						{
							NetworkBridge.Schedule(room.GCKey);
						}
					}
					else
					{
						// 이미 입장한 상태라면 패킷 무시함
						foreach (HoldemTableViewModel data_ in Singleton2<TableManager>.Instance.GetTablesOfType<HoldemTableViewModel>())
						{
							if (null != data_ && this.packet.tour_no == data_.Tournament.No &&
								null != data_.GetMySeat())
							{
								Singleton2<TableManager>.Instance.RaiseMoveTable(data_.GCIndex, false);
								return true;
							}
						}

						// At the table limit the open tour table is raised and reused; otherwise
						// EnterTournamentTable runs as if the user had answered Yes.
						if (true == Singleton2<TableManager>.Instance.IsTableLimitReached())
						{
							Singleton2<TableManager>.Instance.RaiseMoveTable(index, false);
							
							HoldemTableViewModel room = Singleton2<TableManager>.Instance.GetTable<HoldemTableViewModel>(index);
							if (null != room)
							{
								NetworkBridge.Schedule(room.GCKey);
							}
						}
						else
						{
							EnterTournamentTable(YesNoUnknown.Yes, null);
						}
					}
				}
				// Reached for every command that has an open table, including commands without
				// is_baro_enter, which change nothing.
				return true;
			}

			// No table is open for the tour: at the limit the user is told, and the command is
			// refused with false.
			if (true == Singleton2<TableManager>.Instance.IsTableLimitReached())
			{
				Singleton2<PopupManager3>.Instance.ShowMessageBox(DialogButtons.OK
				, Singleton2<LocalizationManager>.Instance.Translate("title_notice_popup")
				, Singleton2<LocalizationManager>.Instance.Translate("msg_tour_max_table"), ""
				, "", null, null
				, SizeCategory.Small, PopupCode.Common);

				return false;
			}

			if (true == this.packet.is_baro_enter)
			{
				TournamentPackets.TournamentStatePacket info_ = Singleton2<TournamentRegistry>.Instance.FindRegistration(this.packet.tour_no);
				if (null != info_ && true == info_.enter_yn)
				{
					return true;
				}
				EnterTournamentTable(YesNoUnknown.Yes, null);
			}
			else
			{
				// A normal start command asks the user first; the answer is routed to
				// EnterTournamentTable.
				Singleton2<PopupManager3>.Instance.ShowTopMessageBox(DialogButtons.YesNo, this.packet.tour_no, this.packet.tour_name, Singleton2<LocalizationManager>.Instance.Translate("msg_mtt_start_notice_popup"), Singleton2<LocalizationManager>.Instance.Translate("btn_go_to_table"), Singleton2<LocalizationManager>.Instance.Translate("btn_cancel"), this.EnterTournamentTable);
			}

			return true;
		}

		/// <summary>
		/// Runs both directly with Yes and as a dialog callback, so it rechecks state when called.
		/// It stops if the tour is no longer registered, is already entered, or already has a seat
		/// at one of its tables.
		/// </summary>
		private void EnterTournamentTable(YesNoUnknown answer, object context)
		{
			if (YesNoUnknown.Yes == answer)
			{
				TournamentPackets.TournamentStatePacket		info = Singleton2<TournamentRegistry>.Instance.FindRegistration(this.packet.tour_no);
				if (null == info)
				{
					return;
				}

				if (true == info.enter_yn)
				{
					return;
				}

				// 이미 입장한 상태라면 패킷 무시함
				foreach (HoldemTableViewModel data_ in Singleton2<TableManager>.Instance.GetTablesOfType<HoldemTableViewModel>())
				{
					if (null != data_ && this.packet.tour_no == data_.Tournament.No &&
						null != data_.GetMySeat())
					{
						return;
					}
				}

				// Outside standalone builds the popup system is synced for the tour. In standalone
				// builds every top message box whose tour_no parameter matches is closed.
				if (false == AppEnvironment.IsStandaloneBuild())
				{
					Singleton2<PopupManager3>.Instance.SyncSystem(this.packet.tour_no, 0, true);
				}
				else
				{
					List<RALVEREL.BasePopupMonoBehaviour> tmplist = Singleton2<PopupManager3>.Instance.GetPopups(PopupType2.TopMessgeBox);
					for (int i = 0; i < tmplist.Count; ++i)
					{
						HSVariant2 param = tmplist[i].GetParam();
						if (param.ContainsKey("tour_no") && this.packet.tour_no == param.GetInt("tour_no"))
						{
							tmplist[i].ClosePopup(false);
						}
					}
				}

				// The request is built from the registration's club_no and this command; an
				// existing table is entered when possible, and a new one is created otherwise.
				HoldemTableCreateData	req = new HoldemTableCreateData(info.club_no, this.packet);

				if (false == Singleton2<TableManager>.Instance.TryEnterExistingTable(req))
				{
					Singleton2<TableManager>.Instance.CreateHoldemTable(req);
				}
			}
		}
	}
	public class	MttTablesDetailHandler : PacketSender<LiveTourPackets.P_MTT_Tables_Detail_RES>
	{
	}
	public class	MttTablesDetailChangeHandler : PacketSender<LiveTourPackets.P_MTT_Tables_Detail_Change_INFO>
	{
		protected override bool		CanProcess()
		{
			Run();

			return true;
		}
	}
	public class	MttTablesDetailEndHandler : PacketSender<LiveTourPackets.P_MTT_Tables_Detail_End_RES>
	{
		/// <summary>
		/// Calls Run and then returns the base CanProcess result.
		/// </summary>
		protected override bool		CanProcess()
		{
			Run();

			return base.CanProcess();
		}
	}



	public class	MttTourBustOutHandler : PacketSender<LiveTourPackets.P_MTT_Tour_Bust_Out_INFO>
	{
		protected override bool		CanProcess()
		{
			Run();

			// After Run, the registry state for the tour is set to bust_out.
			Singleton2<TournamentRegistry>.Instance.TrySetTourState(this.packet.tour_no, PlayerStatus.bust_out);

			return true;
		}

	}

	public class	MttTourEnterHandler : PacketSender<LiveTourPackets.P_MTT_Tour_Enter_RES>
	{
		protected override bool		CanProcess()
		{
			// Hides the wait indicator with true, where the registration handlers pass false.
			Singleton2<PopupManager3>.Instance.HideNetworkWait(true);

			if (ErrorCode2.no_error != this.packet.err_cd)
			{
				return ErrorPopups.ShowErrorCode(this.packet.err_cd, MethodBase.GetCurrentMethod().Name);
			}

			HoldemTableCreateData		data = new HoldemTableCreateData(this.packet);
			// relay_in_game always creates a new table; otherwise an existing table is reused, and
			// a new one is created only if that fails.
			if (true == this.packet.relay_in_game)
			{
				Singleton2<TableManager>.Instance.CreateHoldemTable(data);
			}
			else if (false == Singleton2<TableManager>.Instance.TryEnterExistingTable(data))
			{
				Singleton2<TableManager>.Instance.CreateHoldemTable(data);
			}

			return true;
		}
	}

	public class	TourAutoPayoutLatestHandler : PacketSender<LiveTourPackets.P_Tour_Auto_Payout_Latest_RES>
	{
		protected override bool		CanProcess()
		{
			if (ErrorCode2.no_error != this.packet.err_cd)
			{
				return ErrorPopups.ShowErrorCode(this.packet.err_cd, MethodBase.GetCurrentMethod().Name);
			}

			// is_club_sng picks which payout popup draws the latest payout; only one type is
			// updated per packet.
			if (this.packet.is_club_sng == true)
			{
				TournamentPayOutSNGPopup	payoutpopup = (TournamentPayOutSNGPopup)Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.Tournament_PayOut_SNG);
				if (payoutpopup != null)
				{
					payoutpopup.Draw_P_Tour_Auto_Payout_Latest_RES(this.packet);
				}
			}
			else
			{
				TournamentPayOutMTTPopup	payoutpopup = (TournamentPayOutMTTPopup)Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.Tournament_PayOut_MTT);
				if (payoutpopup != null)
				{
					payoutpopup.Draw_P_Tour_Auto_Payout_Latest_RES(this.packet);
				}
			}

			return true;
		}
	}
	public class	TourAutoPayoutDetailHandler : PacketSender<LiveTourPackets.P_Tour_Auto_Payout_Detail_RES>
	{
		protected override bool		CanProcess()
		{
			if (ErrorCode2.no_error != this.packet.err_cd)
			{
				return ErrorPopups.ShowErrorCode(this.packet.err_cd, MethodBase.GetCurrentMethod().Name);
			}

			// The MTT payout popup is preferred, and the method returns after it draws. The SNG
			// popup receives the packet only when no MTT payout popup is open.
			TournamentPayOutMTTPopup	payoutpopup = (TournamentPayOutMTTPopup)Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.Tournament_PayOut_MTT);
			if (payoutpopup != null)
			{
				payoutpopup.Draw_P_Tour_Auto_Payout_Detail_RES(this.packet);

				return true;
			}

			TournamentPayOutSNGPopup	payoutsngpopup = (TournamentPayOutSNGPopup)Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.Tournament_PayOut_SNG);
			if (payoutsngpopup != null)
			{
				payoutsngpopup.Draw_P_Tour_Auto_Payout_Detail_RES(this.packet);
			}

			return true;
		}
	}
	public class	TourAutoPayoutDetailStep2Handler : PacketSender<LiveTourPackets.P_Tour_Auto_Payout_Detail_Step2_RES>
	{
		protected override bool		CanProcess()
		{
			if (ErrorCode2.no_error != this.packet.err_cd)
			{
				return ErrorPopups.ShowErrorCode(this.packet.err_cd, MethodBase.GetCurrentMethod().Name);
			}

			// Unlike the first detail step, both payout popups are drawn when both are open.
			TournamentPayOutMTTPopup	payoutpopup = (TournamentPayOutMTTPopup)Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.Tournament_PayOut_MTT);
			if (payoutpopup != null)
			{
				payoutpopup.Draw_P_Tour_Auto_Payout_Detail_Step2_RES(this.packet);
			}

			TournamentPayOutSNGPopup	payoutsngpopup = (TournamentPayOutSNGPopup)Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.Tournament_PayOut_SNG);
			if (payoutsngpopup != null)
			{
				payoutsngpopup.Draw_P_Tour_Auto_Payout_Detail_Step2_RES(this.packet);
			}

			return true;
		}
	}

	public class MyTicketListHandler : PacketSender<LiveTourPackets.P_My_Ticket_List_RES>
	{
		protected override bool CanProcess()
		{
			if (ErrorCode2.no_error != this.packet.err_cd)
			{
				return ErrorPopups.ShowErrorCode(this.packet.err_cd, MethodBase.GetCurrentMethod().Name);
			}

			// A non-null My_Ticket_Popup must be a MyTicket_Popup for the cast; nothing happens if
			// the popup is closed.
			MyTicket_Popup popup_ = (MyTicket_Popup)Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.My_Ticket_Popup);
			if (popup_ != null)
			{
				popup_.Draw_P_My_Ticket_List_RES(this.packet);
			}

			return true;
		}
	}


	public class LiveTourListStartHandler : PacketSender<LiveTourPackets.P_Live_Tour_List_Start_RES>
	{
		protected override bool CanProcess()
		{
			if (ErrorCode2.no_error != this.packet.err_cd)
			{
				return ErrorPopups.ShowErrorCode(this.packet.err_cd, MethodBase.GetCurrentMethod().Name);
			}

			// The panel of the passport lobby tab draws the live tour list; if that panel is not
			// loaded, the packet is dropped after the error check.
			GameObject				panel = Singleton2<GameViewRegistry>.Instance.GetPageController().GetMainLobbyPanel(LobbyTab.passport);
			if (null != panel)
			{
				panel.GetComponent<PassportPanel>().Draw_P_Live_Tour_List_Start_RES(this.packet);
			}

			return true;
		}
	}
	public class LiveTourListUpdateHandler : PacketSender<LiveTourPackets.P_Live_Tour_List_Update_INFO>
	{
		protected override bool		CanProcess()
		{
			if (ErrorCode2.no_error != this.packet.err_cd)
			{
				return ErrorPopups.ShowErrorCode(this.packet.err_cd, MethodBase.GetCurrentMethod().Name);
			}

			GameObject				panel = Singleton2<GameViewRegistry>.Instance.GetPageController().GetMainLobbyPanel(LobbyTab.passport);
			if (null != panel)
			{
				panel.GetComponent<PassportPanel>().Draw_P_Live_Tour_List_Update_INFO(this.packet);
			}

			return true;
		}
	}
	public class LiveTourListDetailHandler : PacketSender<LiveTourPackets.P_Live_Tour_List_Detail_RES>
	{
		protected override bool CanProcess()
		{
			Singleton2<PopupManager3>.Instance.HideNetworkWait(true);

			// Only negative codes count as errors here. Example: err_cd -3 shows the error popup,
			// while 0 or any positive code goes on to show the event detail.
			if (0 > this.packet.err_cd)
			{
				return ErrorPopups.ShowErrorCode(this.packet.err_cd, MethodBase.GetCurrentMethod().Name);
			}

			Singleton2<PopupManager3>.Instance.ShowLiveEventDetail(this.packet);

			return true;
		}
	}

	public class LiveTourRedeemBeforeHandler : PacketSender<LiveTourPackets.P_Live_Tour_Redeem_Before_RES>
	{
		protected override bool CanProcess()
		{
			Singleton2<PopupManager3>.Instance.HideNetworkWait(true);

			if (0 > this.packet.err_cd)
			{
				return ErrorPopups.ShowErrorCode(this.packet.err_cd, MethodBase.GetCurrentMethod().Name);
			}
			// Both the passport panel and the redeem history popup receive the pre-redeem response
			// when present.
			GameObject				panel = Singleton2<GameViewRegistry>.Instance.GetPageController().GetMainLobbyPanel(LobbyTab.passport);
			if (null != panel)
			{
				panel.GetComponent<PassportPanel>().ResDataInfo(this.packet);
			}

			BasePopupMonoBehaviour	popup = Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.TDollarHistoryRedeemPopup);
			if (null != popup)
			{
				popup.ResDataInfo(this.packet);
			}

			return true;
		}
	}

	public class SatelliteUpcomingListStartHandler : PacketSender<LiveTourPackets.P_Satellite_Upcoming_List_Start_RES>
	{
		protected override bool CanProcess()
		{
			Run();

			return true;
		}
	}
	public class SatelliteUpcomingListUpdateHandler : PacketSender<LiveTourPackets.P_Satellite_Upcoming_List_Update_INFO>
	{
		protected override bool CanProcess()
		{
			Run();

			// After Run, success returns true directly; any other code returns the result of
			// ShowErrorCode through the short-circuit.
			return (ErrorCode2.no_error == this.packet.err_cd) || ErrorPopups.ShowErrorCode(this.packet.err_cd, MethodBase.GetCurrentMethod().Name);
		}

	}
	public class SatelliteUpcomingListEndHandler : PacketSender<LiveTourPackets.P_Satellite_Upcoming_List_End_RES>
	{
	}
	public class TourApplyInfoHandler : PacketSender<LiveTourPackets.P_Tour_Apply_INFO>
	{
		protected override bool CanProcess()
		{
			Run();

			// Only a rejection with a tour number other than 0 updates the club lobby and removes
			// the tour from the registry.
			if (ApprovalDecision.reject == this.packet.type && 0 != this.packet.tour_no)
			{
				Singleton2<GameViewRegistry>.Instance.ForwardClubLobbyResponse(this.packet);

				Singleton2<TournamentRegistry>.Instance.RemoveTour(this.packet.tour_no);
			}

			return true;
		}
	}
	public class TourBlindsInfoHandler : PacketSender<LiveTourPackets.P_Tour_Blinds_Info_RES>
	{
		protected override bool CanProcess()
		{
			Run();

			return true;
		}
	}
	public class TourBlindsDetailInfoHandler : PacketSender<LiveTourPackets.P_Tour_Blinds_Detail_Info_RES>
	{
		void ApplyPacket(RALVEREL.BasePopupMonoBehaviour popup)
		{
			popup.ResDataInfo(this.packet);
		}

		protected override bool CanProcess()
		{
			Run();

			// ApplyPacket forwards this packet to each open Tournament_Blinds popup.
			Singleton2<PopupManager3>.Instance.ForEachPopup(ApplyPacket, new PopupType2[] {
				PopupType2.Tournament_Blinds
			});

			return true;
		}
	}
	public class TourBlindsLatestHandler : PacketSender<LiveTourPackets.P_Tour_Blinds_Latest_RES>
	{
		void ApplyPacket(RALVEREL.BasePopupMonoBehaviour popup)
		{
			popup.ResDataInfo(this.packet);
		}

		protected override bool CanProcess()
		{
			if (ErrorCode2.no_error != this.packet.err_cd)
			{
				return ErrorPopups.ShowErrorCode(this.packet.err_cd, MethodBase.GetCurrentMethod().Name);
			}

			// The latest blinds go to the blinds popup and to the club new-table creation popup.
			Singleton2<PopupManager3>.Instance.ForEachPopup(ApplyPacket, new PopupType2[] {
				PopupType2.Tournament_Blinds
				, PopupType2.ClubCreateGameNewTable
			});

			return true;
		}
	}
	public class TourStopInfoHandler : PacketSender<LiveTourPackets.P_Tour_Stop_INFO>
	{
		protected override bool CanProcess()
		{
			Run();
			// Run comes first, then each open popup of the listed types receives the stop notice.
			Singleton2<PopupManager3>.Instance.InvokeOnPopups<LiveTourPackets.P_Tour_Stop_INFO>((popup_, pk_) =>
			{
				popup_.ResDataInfo(pk_);
			}, this.packet, new PopupType2[]
			{
				PopupType2.AuthoBuyIn_Popup,

				PopupType2.HostSettingPopup_MTT,
				PopupType2.HostSettingPopup_SNG,
				PopupType2.TournamentRegistration,

				PopupType2.AuthoBuyIn_Popup,
			});

			// Outside the lobby layout the satellite registration popup is closed; inside the
			// lobby it stays open.
			if (false == Singleton2<GameViewRegistry>.Instance.GetPageController().IsLobbyLayoutActive())
			{
				RALVEREL.BasePopupMonoBehaviour	popup = Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.Satellite_Registration_Popup);
				if (null != popup)
				{
					popup.ClosePopup(false);
				}
			}

			RALVEREL.MessageBoxPopup msgpopup;
			// Only a message box showing one of the two winner prompts is closed; other message
			// boxes stay open.
			if (Singleton2<PopupManager3>.Instance.TryGetPopup(PopupType2.MessageBox, out msgpopup) == true)
			{
				PopupCode type_ = msgpopup.Type;
				switch (type_)
				{
					case PopupCode.WinnerHaveBroadCast:
					case PopupCode.WinnerHaveGoDeclare:
						msgpopup.OnClickClose();
						break;
				}
			}

			return true;
		}
	}



	public class LiveTourRedeemAmazonHandler : PacketSender<LiveTourPackets.P_Live_Tour_Redeem_Amazon_RES>
	{
		protected override bool CanProcess()
		{
			Singleton2<PopupManager3>.Instance.HideNetworkWait(true);

			if (0 > this.packet.err_cd)
			{
				return ErrorPopups.ShowErrorCode(this.packet.err_cd, MethodBase.GetCurrentMethod().Name);
			}

			// The redeem reply carries the new tdollar amount, which is written to the account
			// balance before the redeem popup and the passport panel redraw.
			Singleton2<UserAccount>.Instance.UpdateBalance(new ClubPackets._s_balance()
			{
				curr_ty = ItemKind.tdollar
				, value = this.packet.tdollar
			});

			RALVEREL.BasePopupMonoBehaviour	popup = Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.LiveEventRedeemPopup);
			if (null != popup)
			{
				popup.ResDataInfo(this.packet);
			}

			GameObject					panel = Singleton2<GameViewRegistry>.Instance.GetPageController().GetMainLobbyPanel(LobbyTab.passport);

			if (null != panel)
			{
				panel.GetComponent<PassportPanel>().ResDataInfo(this.packet);
			}

			return true;
		}
	}

	public class LiveTourRedeemLuxonpayHandler : PacketSender<LiveTourPackets.P_Live_Tour_Redeem_Luxonpay_RES>
	{
		protected override bool CanProcess()
		{
			// Same flow as the Amazon redeem handler: a negative err_cd fails, otherwise the
			// tdollar balance is updated and both views redraw.
			Singleton2<PopupManager3>.Instance.HideNetworkWait(true);

			if (0 > this.packet.err_cd)
			{
				return ErrorPopups.ShowErrorCode(this.packet.err_cd, MethodBase.GetCurrentMethod().Name);
			}

			Singleton2<UserAccount>.Instance.UpdateBalance(new ClubPackets._s_balance()
			{
				curr_ty = ItemKind.tdollar
				, value = this.packet.tdollar
			});

			RALVEREL.BasePopupMonoBehaviour	popup = Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.LiveEventRedeemPopup);
			if (null != popup)
			{
				popup.ResDataInfo(this.packet);
			}

			GameObject					panel = Singleton2<GameViewRegistry>.Instance.GetPageController().GetMainLobbyPanel(LobbyTab.passport);

			if (null != panel)
			{
				panel.GetComponent<PassportPanel>().ResDataInfo(this.packet);
			}

			return true;
		}
	}
	public class LiveTourRegisterHandler : PacketSender<LiveTourPackets.P_Live_Tour_Register_RES>
	{
		protected override bool CanProcess()
		{
			Singleton2<PopupManager3>.Instance.HideNetworkWait(true);
			// Run comes before the error check; on failure false is returned with no error popup.
			Run();

			if (ErrorCode2.no_error != this.packet.err_cd)
			{
				return false;
			}

			GameObject					panel = Singleton2<GameViewRegistry>.Instance.GetPageController().GetMainLobbyPanel(LobbyTab.passport);
			if (null != panel)
			{
				panel.GetComponent<PassportPanel>().ResDataInfo(this.packet);
			}


			return true;
		}
	}
	public class LiveTourCancelHandler : PacketSender<LiveTourPackets.P_Live_Tour_Cancel_RES>
	{
		protected override bool CanProcess()
		{
			Singleton2<PopupManager3>.Instance.HideNetworkWait(true);
			// Same pattern as the register handler: after Run, a failure returns false silently,
			// and success redraws the passport panel.
			Run();

			if (ErrorCode2.no_error != this.packet.err_cd)
			{
				return false;
			}

			GameObject panel = Singleton2<GameViewRegistry>.Instance.GetPageController().GetMainLobbyPanel(LobbyTab.passport);
			if (null != panel)
			{
				panel.GetComponent<PassportPanel>().ResDataInfo(this.packet);
			}

			return true;
		}

	}
	public class LiveTourRegisterRalverelHandler : PacketSender<LiveTourPackets.P_Live_Tour_Register_RALVEREL_RES>
	{
		protected override bool CanProcess()
		{
			Singleton2<PopupManager3>.Instance.HideNetworkWait(true);

            // Unlike the redeem handlers, any code other than no_error counts as a failure here,
            // negative or not.
            if (this.packet.err_cd != ErrorCode2.no_error)
			{
				return ErrorPopups.ShowErrorCode(this.packet.err_cd, MethodBase.GetCurrentMethod().Name);
			}

			Singleton2<UserAccount>.Instance.UpdateBalance(new ClubPackets._s_balance()
			{
				curr_ty = ItemKind.tdollar
				, value = this.packet.tdollar
			});

			RALVEREL.BasePopupMonoBehaviour	popup = Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.LiveEventRedeemPopup);
			if (null != popup)
			{
				popup.ResDataInfo(this.packet);
			}

			GameObject					panel = Singleton2<GameViewRegistry>.Instance.GetPageController().GetMainLobbyPanel(LobbyTab.passport);

			if (null != panel)
			{
				panel.GetComponent<PassportPanel>().ResDataInfo(this.packet);
			}

			return true;
		}
	}
}
