/*
 * Handles server packets for club tournaments (satellites, multi-day events, start times, pinning,
 * stopping) and for buy-in authorization and sit-and-go auto-creation. Each handler subclasses
 * PacketSender over one packet type and overrides CanProcess, which reads the received packet's
 * fields and err_cd, may call Run, may show an error popup or a localized confirmation, and may
 * hand the packet to open popups of chosen PopupType2 values. Popups receive the packet through
 * callbacks that call ResDataInfo on each popup. Most of these callbacks are delegates created
 * once and then kept in static fields of nested callback classes, so every handler instance of the
 * same type shares them.
 */
using RALVEREL;
using tortenia;
using System;
using System.Reflection;

public static partial class ClubHandlers
{
	public partial class SatelliteCandidateUpdateHandler : PacketSender<ClubPackets3.P_Club_Satellite_Candidate_Update_INFO>
	{
		/// <summary>
		/// Each ApplyCandidateUpdate method forwards this handler's packet unchanged to the popup's
		/// ResDataInfo; the bodies are identical and differ only by name.
		/// </summary>
		private void ApplyCandidateUpdate1(BasePopupMonoBehaviour popup)
		{
			popup.ResDataInfo(this.packet);
		}
		private void ApplyCandidateUpdate2(BasePopupMonoBehaviour popup)
		{
			popup.ResDataInfo(this.packet);
		}
		private void ApplyCandidateUpdate3(BasePopupMonoBehaviour popup)
		{
			popup.ResDataInfo(this.packet);
		}
		private void ApplyCandidateUpdate4(BasePopupMonoBehaviour popup)
		{
			popup.ResDataInfo(this.packet);
		}
		private void ApplyCandidateUpdate5(BasePopupMonoBehaviour popup)
		{
			popup.ResDataInfo(this.packet);
		}
		private void ApplyCandidateUpdate6(BasePopupMonoBehaviour popup)
		{
			popup.ResDataInfo(this.packet);
		}
		private void ApplyCandidateUpdate7(BasePopupMonoBehaviour popup)
		{
			popup.ResDataInfo(this.packet);
		}
		/// <summary>
		/// On success, ApplyCandidateUpdate2 is given to ForEachPopup for
		/// ClubMemberDetailSatelliteTarget popups; on failure only the error popup is shown. Run is
		/// called after either branch, and the method reports true in both cases.
		/// </summary>
		protected override bool CanProcess()
		{
			if (this.packet.err_cd == ErrorCode2.no_error)
			{
				Singleton2<PopupManager3>.Instance.ForEachPopup(new System.Action<BasePopupMonoBehaviour>(this.ApplyCandidateUpdate2), new PopupType2[]
				{
					PopupType2.ClubMemberDetailSatelliteTarget
				});
			}
			else
			{
				// MethodBase.GetCurrentMethod().Name evaluates to "CanProcess" here, so the error
				// popup is labelled with that name plus the club number; the -1L and empty string
				// are passed as they stand.
				ErrorPopups.ShowErrorCode(this.packet.err_cd, MethodBase.GetCurrentMethod().Name, this.packet.club_no, -1L, "");
			}
			// Run comes after the popup update or error display, so it runs whatever err_cd held.
			this.Run();
			return true;
		}
		private void ApplyCandidateUpdate8(BasePopupMonoBehaviour popup)
		{
			popup.ResDataInfo(this.packet);
		}
		private void ApplyCandidateUpdate9(BasePopupMonoBehaviour popup)
		{
			popup.ResDataInfo(this.packet);
		}
	}

	/// <summary>
	/// Unlike the update handler, this one skips the err_cd check and does not call Run; matching
	/// popups always receive the packet.
	/// </summary>
	public class SatelliteCandidateEndHandler : PacketSender<ClubPackets3.P_Club_Satellite_Candidate_End_INFO>
	{
		private void ApplyCandidateEnd4(BasePopupMonoBehaviour popup)
		{
			popup.ResDataInfo(this.packet);
		}

		protected override bool CanProcess()
		{
			// Always returns true regardless of what the popups do with the packet.
			Singleton2<PopupManager3>.Instance.ForEachPopup(new System.Action<BasePopupMonoBehaviour>(this.ApplyCandidateEnd4), new PopupType2[]
			{
				PopupType2.ClubMemberDetailSatelliteTarget
			});
			return true;
		}
	}

	/// <summary>
	/// Only calls Run and accepts the packet; no field of it is read here.
	/// </summary>
	public class SatelliteUpcomingUpdateHandler : PacketSender<ClubPackets3.P_Club_Satellite_Upcoming_Update_INFO>
	{
		protected override bool CanProcess()
		{
			this.Run();
			return true;
		}
	}

	/// <summary>
	/// Accepts the packet without reading it or calling Run.
	/// </summary>
	public class SatelliteUpcomingEndHandler : PacketSender<ClubPackets3.P_Club_Satellite_Upcoming_End_INFO>
	{
		protected override bool CanProcess()
		{
			return true;
		}
	}

	/// <summary>
	/// Only reports a non-zero err_cd; no Run call and no popup update on success.
	/// </summary>
	public class SatelliteUpcomingStartHandler : PacketSender<ClubPackets3.P_Club_Satellite_Upcoming_Start_RES>
	{
		protected override bool CanProcess()
		{
			if (this.packet.err_cd != ErrorCode2.no_error)
			{
				ErrorPopups.ShowErrorCode(this.packet.err_cd, MethodBase.GetCurrentMethod().Name, this.packet.club_no, -1L, "");
			}
			return true;
		}
	}

	/// <summary>
	/// Same shape as SatelliteUpcomingUpdateHandler: Run, then true.
	/// </summary>
	public class MultidayDay1UpdateHandler : PacketSender<ClubPackets3.P_Club_Multiday_Day1_Update_INFO>
	{
		protected override bool CanProcess()
		{
			this.Run();
			return true;
		}
	}

	/// <summary>
	/// Accepts the packet without any further action.
	/// </summary>
	public class MultidayDay1EndHandler : PacketSender<ClubPackets3.P_Club_Multiday_Day1_End_INFO>
	{
		protected override bool CanProcess()
		{
			return true;
		}
	}

	/// <summary>
	/// Calls Run without checking err_cd first.
	/// </summary>
	public class MultidayDay1StartHandler : PacketSender<ClubPackets3.P_Club_Multiday_Day1_Start_RES>
	{
		protected override bool CanProcess()
		{
			this.Run();
			return true;
		}
	}

	public class SetStartTimeHandler : PacketSender<ClubPackets3.P_Club_Set_StartTime_RES>
	{
		/// <summary>
		/// Run is called before err_cd is checked, so it happens on both failure and success.
		/// </summary>
		protected override bool CanProcess()
		{
			this.Run();
			if (this.packet.err_cd != ErrorCode2.no_error)
			{
				ErrorPopups.ShowErrorCode(this.packet.err_cd, MethodBase.GetCurrentMethod().Name, this.packet.club_no, -1L, "");
			}
			else
			{
				// A tour_no of 0 ends processing early: no confirmation message and no time-picker
				// popup refresh.
				if (this.packet.tour_no == 0)
				{
					return true;
				}
				Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_mtt_start_time_edit_complete"), MessageBoxKind.Confirm, -1L);
				// The packet and its relay_gc_index go to ForEachPopup for TimeSelect and
				// DateTimeSelect popups. The `??` builds the delegate on the first successful
				// response and stores it in StartTimeCache, so later responses reuse the same
				// instance.
				Singleton2<PopupManager3>.Instance.ForEachPopup<ClubPackets3.P_Club_Set_StartTime_RES>(ClubHandlers.SetStartTimeHandler.StartTimeCallbacks.StartTimeCache ?? (ClubHandlers.SetStartTimeHandler.StartTimeCallbacks.StartTimeCache = new System.Action<BasePopupMonoBehaviour, ClubPackets3.P_Club_Set_StartTime_RES>(ClubHandlers.SetStartTimeHandler.StartTimeCallbacks.Shared.ApplyStartTimeToPopup)), this.packet, this.packet.relay_gc_index, new PopupType2[]
				{
					PopupType2.TimeSelect,
					PopupType2.DateTimeSelect
				});
			}
			return true;
		}

		/// <summary>
		/// Holds one shared instance plus a static delegate cache, so the callback can be reused
		/// without allocating a new delegate per packet.
		/// </summary>
		[Serializable]
		internal sealed class StartTimeCallbacks
		{
			/// <summary>
			/// Forwards both the packet and its relay_gc_index to the popup, using the two-argument
			/// ResDataInfo overload.
			/// </summary>
			internal void ApplyStartTimeToPopup(BasePopupMonoBehaviour popup, ClubPackets3.P_Club_Set_StartTime_RES pk)
			{
				popup.ResDataInfo(pk, pk.relay_gc_index);
			}

			/// <summary>
			/// Single instance that the cached delegate is bound to; it holds no state of its own.
			/// </summary>
			public static readonly ClubHandlers.SetStartTimeHandler.StartTimeCallbacks Shared = new ClubHandlers.SetStartTimeHandler.StartTimeCallbacks();

			/// <summary>
			/// Null until the first successful set-start-time response with a non-zero tour_no;
			/// after that it stays set for the process lifetime.
			/// </summary>
			public static System.Action<BasePopupMonoBehaviour, ClubPackets3.P_Club_Set_StartTime_RES> StartTimeCache;
		}
	}

	public class PinOfTopEditHandler : PacketSender<ClubPackets3.P_Club_PinOfTop_Edit_RES>
	{
		/// <summary>
		/// Run comes first. On error, pin_of_top is rewritten before popups see it, and the result
		/// of ShowErrorCode becomes this method's return value instead of true.
		/// </summary>
		protected override bool CanProcess()
		{
			this.Run();
			if (this.packet.err_cd != ErrorCode2.no_error)
			{
				// For cant_edit_pin_of_top the flag is forced to false whatever was sent; for any
				// other error it is inverted. Example: packet carries true with a generic error →
				// popups get false; carries false with a generic error → popups get true.
				if (this.packet.err_cd == ErrorCode2.cant_edit_pin_of_top)
				{
					this.packet.pin_of_top = false;
				}
				else
				{
					this.packet.pin_of_top = !this.packet.pin_of_top;
				}
				// Error path uses PinOnCache bound to ApplyPinOfTopToPopup, and only
				// HostSettingPopup_MTT popups receive the adjusted packet.
				Singleton2<PopupManager3>.Instance.InvokeOnPopups<ClubPackets3.P_Club_PinOfTop_Edit_RES>(ClubHandlers.PinOfTopEditHandler.PinOfTopCallbacks.PinOnCache ?? (ClubHandlers.PinOfTopEditHandler.PinOfTopCallbacks.PinOnCache = new System.Action<BasePopupMonoBehaviour, ClubPackets3.P_Club_PinOfTop_Edit_RES>(ClubHandlers.PinOfTopEditHandler.PinOfTopCallbacks.Shared.ApplyPinOfTopToPopup)), this.packet, new PopupType2[]
				{
					PopupType2.HostSettingPopup_MTT
				});
				return ErrorPopups.ShowErrorCode(this.packet.err_cd, MethodBase.GetCurrentMethod().Name, this.packet.club_no, -1L, "");
			}
			// The confirmation text is chosen from the pin_of_top value the server returned:
			// msg_mtt_pin_on for true, msg_mtt_pin_off for false.
			if (this.packet.pin_of_top)
			{
				Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_mtt_pin_on"), MessageBoxKind.Confirm, -1L);
			}
			else
			{
				Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_mtt_pin_off"), MessageBoxKind.Confirm, -1L);
			}
			// Success path refreshes the same popup type through PinOffCache bound to
			// ApplyPinOfTopRefresh, after the confirmation is shown.
			Singleton2<PopupManager3>.Instance.InvokeOnPopups<ClubPackets3.P_Club_PinOfTop_Edit_RES>(ClubHandlers.PinOfTopEditHandler.PinOfTopCallbacks.PinOffCache ?? (ClubHandlers.PinOfTopEditHandler.PinOfTopCallbacks.PinOffCache = new System.Action<BasePopupMonoBehaviour, ClubPackets3.P_Club_PinOfTop_Edit_RES>(ClubHandlers.PinOfTopEditHandler.PinOfTopCallbacks.Shared.ApplyPinOfTopRefresh)), this.packet, new PopupType2[]
			{
				PopupType2.HostSettingPopup_MTT
			});
			return true;
		}

		/// <summary>
		/// Two methods with identical bodies, each held by its own cached delegate, one for the
		/// error path and one for the success path.
		/// </summary>
		[Serializable]
		internal sealed class PinOfTopCallbacks
		{
			/// <summary>
			/// Bound to PinOnCache and used only when err_cd reports a failure.
			/// </summary>
			internal void ApplyPinOfTopToPopup(BasePopupMonoBehaviour popup, ClubPackets3.P_Club_PinOfTop_Edit_RES pk)
			{
				popup.ResDataInfo(pk);
			}

			/// <summary>
			/// Bound to PinOffCache and used only after a successful edit.
			/// </summary>
			internal void ApplyPinOfTopRefresh(BasePopupMonoBehaviour popup, ClubPackets3.P_Club_PinOfTop_Edit_RES pk)
			{
				popup.ResDataInfo(pk);
			}

			/// <summary>
			/// Shared instance both cached delegates are bound to.
			/// </summary>
			public static readonly ClubHandlers.PinOfTopEditHandler.PinOfTopCallbacks Shared = new ClubHandlers.PinOfTopEditHandler.PinOfTopCallbacks();

			public static System.Action<BasePopupMonoBehaviour, ClubPackets3.P_Club_PinOfTop_Edit_RES> PinOnCache;

			public static System.Action<BasePopupMonoBehaviour, ClubPackets3.P_Club_PinOfTop_Edit_RES> PinOffCache;
		}
	}

	public class StopMttHandler : PacketSender<ClubPackets3.P_Club_Stop_MTT_RES>
	{
		/// <summary>
		/// No Run call here. On success, is_cancel picks between the cancel-complete and
		/// stop-complete messages, and the packet then goes to the buy-in popup and both
		/// host-setting popups.
		/// </summary>
		protected override bool CanProcess()
		{
			if (this.packet.err_cd != ErrorCode2.no_error)
			{
				ErrorPopups.ShowErrorCode(this.packet.err_cd, MethodBase.GetCurrentMethod().Name, this.packet.club_no, -1L, "");
			}
			else
			{
				Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(this.packet.is_cancel ? Singleton2<LocalizationManager>.Instance.Translate("msg_mtt_cancel_complete") : Singleton2<LocalizationManager>.Instance.Translate("msg_mtt_stop_complete"), MessageBoxKind.Confirm, -1L);
				Singleton2<PopupManager3>.Instance.InvokeOnPopups<ClubPackets3.P_Club_Stop_MTT_RES>(ClubHandlers.StopMttHandler.StopMttCallbacks.StopMttCache ?? (ClubHandlers.StopMttHandler.StopMttCallbacks.StopMttCache = new System.Action<BasePopupMonoBehaviour, ClubPackets3.P_Club_Stop_MTT_RES>(ClubHandlers.StopMttHandler.StopMttCallbacks.Shared.ApplyStopMttToPopup)), this.packet, new PopupType2[]
				{
					PopupType2.AuthoBuyIn_Popup,
					PopupType2.HostSettingPopup_MTT,
					PopupType2.HostSettingPopup_SNG
				});
			}
			return true;
		}

		[Serializable]
		internal sealed class StopMttCallbacks
		{
			internal void ApplyStopMttToPopup(BasePopupMonoBehaviour popup, ClubPackets3.P_Club_Stop_MTT_RES pk)
			{
				popup.ResDataInfo(pk);
			}

			public static readonly ClubHandlers.StopMttHandler.StopMttCallbacks Shared = new ClubHandlers.StopMttHandler.StopMttCallbacks();

			/// <summary>
			/// Created on the first successful stop or cancel response and reused afterwards.
			/// </summary>
			public static System.Action<BasePopupMonoBehaviour, ClubPackets3.P_Club_Stop_MTT_RES> StopMttCache;
		}
	}

	public class PrizePoolHandler : PacketSender<ClubPackets3.P_Club_Prize_Pool_RES>
	{
		/// <summary>
		/// Reports errors with -1 in place of a club number, since this handler reads no club_no;
		/// success needs no action here.
		/// </summary>
		protected override bool CanProcess()
		{
			if (this.packet.err_cd != ErrorCode2.no_error)
			{
				ErrorPopups.ShowErrorCode(this.packet.err_cd, MethodBase.GetCurrentMethod().Name, -1, -1L, "");
			}
			return true;
		}
	}

	public class AuthoBuyinRegisterHandler : PacketSender<ClubPackets3.P_Club_Autho_Buyin_Register_INFO>
	{
		/// <summary>
		/// No err_cd check: Run is called and every AuthoBuyIn_Popup receives the packet on each
		/// arrival.
		/// </summary>
		protected override bool CanProcess()
		{
			this.Run();
			Singleton2<PopupManager3>.Instance.InvokeOnPopups<ClubPackets3.P_Club_Autho_Buyin_Register_INFO>(ClubHandlers.AuthoBuyinRegisterHandler.AuthoBuyinRegisterCallbacks.RegisterCache ?? (ClubHandlers.AuthoBuyinRegisterHandler.AuthoBuyinRegisterCallbacks.RegisterCache = new System.Action<BasePopupMonoBehaviour, ClubPackets3.P_Club_Autho_Buyin_Register_INFO>(ClubHandlers.AuthoBuyinRegisterHandler.AuthoBuyinRegisterCallbacks.Shared.ApplyBuyinRegisterToPopup)), this.packet, new PopupType2[]
			{
				PopupType2.AuthoBuyIn_Popup
			});
			return true;
		}

		[Serializable]
		internal sealed class AuthoBuyinRegisterCallbacks
		{
			internal void ApplyBuyinRegisterToPopup(BasePopupMonoBehaviour popup, ClubPackets3.P_Club_Autho_Buyin_Register_INFO pk)
			{
				popup.ResDataInfo(pk);
			}

			public static readonly ClubHandlers.AuthoBuyinRegisterHandler.AuthoBuyinRegisterCallbacks Shared = new ClubHandlers.AuthoBuyinRegisterHandler.AuthoBuyinRegisterCallbacks();

			/// <summary>
			/// Lazily filled on the first register packet and shared by all instances of this
			/// handler.
			/// </summary>
			public static System.Action<BasePopupMonoBehaviour, ClubPackets3.P_Club_Autho_Buyin_Register_INFO> RegisterCache;
		}
	}

	public class AuthoBuyinEditInfoHandler : PacketSender<ClubPackets3.P_Club_Autho_Buyin_Edit_INFO>
	{
		/// <summary>
		/// Same flow as the register handler, for the edit notification: Run, then push to
		/// AuthoBuyIn_Popup without checking err_cd.
		/// </summary>
		protected override bool CanProcess()
		{
			this.Run();
			Singleton2<PopupManager3>.Instance.InvokeOnPopups<ClubPackets3.P_Club_Autho_Buyin_Edit_INFO>(ClubHandlers.AuthoBuyinEditInfoHandler.AuthoBuyinEditInfoCallbacks.EditInfoCache ?? (ClubHandlers.AuthoBuyinEditInfoHandler.AuthoBuyinEditInfoCallbacks.EditInfoCache = new System.Action<BasePopupMonoBehaviour, ClubPackets3.P_Club_Autho_Buyin_Edit_INFO>(ClubHandlers.AuthoBuyinEditInfoHandler.AuthoBuyinEditInfoCallbacks.Shared.ApplyBuyinEditInfoToPopup)), this.packet, new PopupType2[]
			{
				PopupType2.AuthoBuyIn_Popup
			});
			return true;
		}

		[Serializable]
		internal sealed class AuthoBuyinEditInfoCallbacks
		{
			internal void ApplyBuyinEditInfoToPopup(BasePopupMonoBehaviour popup, ClubPackets3.P_Club_Autho_Buyin_Edit_INFO pk)
			{
				popup.ResDataInfo(pk);
			}

			public static readonly ClubHandlers.AuthoBuyinEditInfoHandler.AuthoBuyinEditInfoCallbacks Shared = new ClubHandlers.AuthoBuyinEditInfoHandler.AuthoBuyinEditInfoCallbacks();

			public static System.Action<BasePopupMonoBehaviour, ClubPackets3.P_Club_Autho_Buyin_Edit_INFO> EditInfoCache;
		}
	}

	public class AuthoBuyinApproveHandler : PacketSender<ClubPackets3.P_Club_Autho_Buyin_Approve_RES>
	{
		protected override bool CanProcess()
		{
			// The packet reaches AuthoBuyIn_Popup before err_cd is examined, so the popup receives
			// failed responses too; the error popup follows afterwards.
			this.Run();
			Singleton2<PopupManager3>.Instance.InvokeOnPopups<ClubPackets3.P_Club_Autho_Buyin_Approve_RES>(ClubHandlers.AuthoBuyinApproveHandler.AuthoBuyinApproveCallbacks.ApproveCache ?? (ClubHandlers.AuthoBuyinApproveHandler.AuthoBuyinApproveCallbacks.ApproveCache = new System.Action<BasePopupMonoBehaviour, ClubPackets3.P_Club_Autho_Buyin_Approve_RES>(ClubHandlers.AuthoBuyinApproveHandler.AuthoBuyinApproveCallbacks.Shared.ApplyBuyinApproveToPopup)), this.packet, new PopupType2[]
			{
				PopupType2.AuthoBuyIn_Popup
			});
			if (this.packet.err_cd != ErrorCode2.no_error)
			{
				ErrorPopups.ShowErrorCode(this.packet.err_cd, MethodBase.GetCurrentMethod().Name, this.packet.club_no, -1L, "");
			}
			return true;
		}

		[Serializable]
		internal sealed class AuthoBuyinApproveCallbacks
		{
			internal void ApplyBuyinApproveToPopup(BasePopupMonoBehaviour popup, ClubPackets3.P_Club_Autho_Buyin_Approve_RES pk)
			{
				popup.ResDataInfo(pk);
			}

			public static readonly ClubHandlers.AuthoBuyinApproveHandler.AuthoBuyinApproveCallbacks Shared = new ClubHandlers.AuthoBuyinApproveHandler.AuthoBuyinApproveCallbacks();

			public static System.Action<BasePopupMonoBehaviour, ClubPackets3.P_Club_Autho_Buyin_Approve_RES> ApproveCache;
		}
	}

	public class AuthoBuyinApproveInfoHandler : PacketSender<ClubPackets3.P_Club_Autho_Buyin_Approve_INFO>
	{
		/// <summary>
		/// Runs when the prompt is answered; only Yes creates a Hold'em table from this packet and
		/// then calls SyncSystem(0, 0, true). Any other result does nothing.
		/// </summary>
		private void OnApproveAcceptSkip(YesNoUnknown result, object state)
		{
			if (result == YesNoUnknown.Yes)
			{
				Singleton2<TableManager>.Instance.CreateHoldemTable(new HoldemTableCreateData(this.packet));
				Singleton2<PopupManager3>.Instance.SyncSystem(0, 0, true);
			}
		}

		protected override bool CanProcess()
		{
			// Without a valid page controller the handler logs and returns whatever
			// Logger.LogError returns, and no prompt is shown.
			PageController pageController = Singleton2<GameViewRegistry>.Instance.GetPageController();
			if (!UnityExtensions.IsValid(pageController))
			{
				return Logger.LogError(base.GetType().Name, "Page Controller is null", new object[0]);
			}
			// The prompt is shown by default and suppressed only in the one case checked below.
			bool showPrompt = true;
			if (!pageController.IsLobbyLayoutActive())
			{
				// Outside the lobby layout, the focused table is looked up; if it already matches
				// this packet's tour_no and table_no, the prompt is skipped because the player is
				// at that table.
				int focusedGCIndex = Singleton2<TableManager>.Instance.FocusedGCIndex;
				HoldemTableViewModel tableViewModel = Singleton2<TableManager>.Instance.GetTable<HoldemTableViewModel>(focusedGCIndex);
				if (tableViewModel != null && tableViewModel.Tournament.No == this.packet.tour_no && tableViewModel.TableNo == this.packet.table_no)
				{
					showPrompt = false;
				}
			}
			if (showPrompt)
			{
				// Title reads "game type - game name (small / big)". The small blind is formatted
				// with the tournament flag tour_no != 0 while the big blind always uses false.
				// Example: tour_no 0 formats both with false; tour_no 5 formats only the small
				// blind with true.
				string title = string.Format("{0} - {1} ({2} / {3})", new object[]
				{
					PokerGameExtensions.GetTableGameName(this.packet.SeatNo),
					this.packet.game_name,
					NumberFormatting.FormatChipsForMode(this.packet.tour_no != 0, this.packet.club_no, this.packet.SmallBlind),
					NumberFormatting.FormatChipsForMode(false, this.packet.club_no, this.packet.BigBlind)
				});
				string message = Singleton2<LocalizationManager>.Instance.Translate("msg_buyin_authorization_accept_ring");
				// Opens a Yes/No top message box tied to tour_no; the answer is delivered to
				// OnApproveAcceptSkip through the ModelEventHandler.
				Singleton2<PopupManager3>.Instance.ShowTopMessageBox(DialogButtons.YesNo, this.packet.tour_no, title, message, Singleton2<LocalizationManager>.Instance.Translate("btn_yes"), Singleton2<LocalizationManager>.Instance.Translate("btn_no"), new ModelEventHandler(this.OnApproveAcceptSkip));
			}
			return true;
		}
	}

	public class AuthoBuyinEditHandler : PacketSender<ClubPackets3.P_Club_Autho_Buyin_Edit_RES>
	{
		protected override bool CanProcess()
		{
			// Run is called before err_cd is checked. On error, autho_buyin_yn is inverted before
			// the packet reaches the host-setting popups, and ShowErrorCode's result becomes the
			// return value.
			this.Run();
			if (this.packet.err_cd != ErrorCode2.no_error)
			{
				this.packet.autho_buyin_yn = !this.packet.autho_buyin_yn;
				// The error path refreshes only the MTT and SNG host-setting popups through
				// EnableCache, not AuthoBuyIn_Popup.
				Singleton2<PopupManager3>.Instance.InvokeOnPopups<ClubPackets3.P_Club_Autho_Buyin_Edit_RES>(ClubHandlers.AuthoBuyinEditHandler.AuthoBuyinEditCallbacks.EnableCache ?? (ClubHandlers.AuthoBuyinEditHandler.AuthoBuyinEditCallbacks.EnableCache = new System.Action<BasePopupMonoBehaviour, ClubPackets3.P_Club_Autho_Buyin_Edit_RES>(ClubHandlers.AuthoBuyinEditHandler.AuthoBuyinEditCallbacks.Shared.ApplyBuyinEditToPopup)), this.packet, new PopupType2[]
				{
					PopupType2.HostSettingPopup_MTT,
					PopupType2.HostSettingPopup_SNG
				});
				return ErrorPopups.ShowErrorCode(this.packet.err_cd, MethodBase.GetCurrentMethod().Name, this.packet.club_no, -1L, "");
			}
			// The confirmation text follows the flag the server returned: on for true, off for
			// false.
			if (this.packet.autho_buyin_yn)
			{
				Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_buyin_authorization_on"), MessageBoxKind.Confirm, -1L);
			}
			else
			{
				Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_buyin_authorization_off"), MessageBoxKind.Confirm, -1L);
			}
			// After a successful edit, DisableCache pushes the packet to AuthoBuyIn_Popup and both
			// host-setting popups.
			Singleton2<PopupManager3>.Instance.InvokeOnPopups<ClubPackets3.P_Club_Autho_Buyin_Edit_RES>(ClubHandlers.AuthoBuyinEditHandler.AuthoBuyinEditCallbacks.DisableCache ?? (ClubHandlers.AuthoBuyinEditHandler.AuthoBuyinEditCallbacks.DisableCache = new System.Action<BasePopupMonoBehaviour, ClubPackets3.P_Club_Autho_Buyin_Edit_RES>(ClubHandlers.AuthoBuyinEditHandler.AuthoBuyinEditCallbacks.Shared.ApplyBuyinEditRefresh)), this.packet, new PopupType2[]
			{
				PopupType2.AuthoBuyIn_Popup,
				PopupType2.HostSettingPopup_MTT,
				PopupType2.HostSettingPopup_SNG
			});
			return true;
		}

		/// <summary>
		/// Two identically bodied callbacks, each kept in its own cached delegate field for the
		/// error and success paths.
		/// </summary>
		[Serializable]
		internal sealed class AuthoBuyinEditCallbacks
		{
			internal void ApplyBuyinEditToPopup(BasePopupMonoBehaviour popup, ClubPackets3.P_Club_Autho_Buyin_Edit_RES pk)
			{
				popup.ResDataInfo(pk);
			}

			internal void ApplyBuyinEditRefresh(BasePopupMonoBehaviour popup, ClubPackets3.P_Club_Autho_Buyin_Edit_RES pk)
			{
				popup.ResDataInfo(pk);
			}

			public static readonly ClubHandlers.AuthoBuyinEditHandler.AuthoBuyinEditCallbacks Shared = new ClubHandlers.AuthoBuyinEditHandler.AuthoBuyinEditCallbacks();

			/// <summary>
			/// Bound to ApplyBuyinEditToPopup; used only when the edit fails.
			/// </summary>
			public static System.Action<BasePopupMonoBehaviour, ClubPackets3.P_Club_Autho_Buyin_Edit_RES> EnableCache;

			/// <summary>
			/// Bound to ApplyBuyinEditRefresh; used only after a successful edit.
			/// </summary>
			public static System.Action<BasePopupMonoBehaviour, ClubPackets3.P_Club_Autho_Buyin_Edit_RES> DisableCache;
		}
	}

	public class SngAutoCreateEditHandler : PacketSender<ClubPackets3.P_Club_Sng_Auto_Create_Edit_RES>
	{
		protected override bool CanProcess()
		{
			// On error, auto_create_yn is inverted and pushed to HostSettingPopup_SNG before the
			// error popup. On success only a confirmation is shown, and no popup receives the
			// packet.
			this.Run();
			if (this.packet.err_cd != ErrorCode2.no_error)
			{
				this.packet.auto_create_yn = !this.packet.auto_create_yn;
				Singleton2<PopupManager3>.Instance.InvokeOnPopups<ClubPackets3.P_Club_Sng_Auto_Create_Edit_RES>(ClubHandlers.SngAutoCreateEditHandler.SngAutoCreateCallbacks.AutoCreateCache ?? (ClubHandlers.SngAutoCreateEditHandler.SngAutoCreateCallbacks.AutoCreateCache = new System.Action<BasePopupMonoBehaviour, ClubPackets3.P_Club_Sng_Auto_Create_Edit_RES>(ClubHandlers.SngAutoCreateEditHandler.SngAutoCreateCallbacks.Shared.ApplyAutoCreateToPopup)), this.packet, new PopupType2[]
				{
					PopupType2.HostSettingPopup_SNG
				});
				return ErrorPopups.ShowErrorCode(this.packet.err_cd, MethodBase.GetCurrentMethod().Name, this.packet.club_no, -1L, "");
			}
			// Message selection mirrors the returned auto_create_yn: true shows the on text, false
			// the off text.
			if (this.packet.auto_create_yn)
			{
				Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_auto_create_table_on"), MessageBoxKind.Confirm, -1L);
			}
			else
			{
				Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_auto_create_table_off"), MessageBoxKind.Confirm, -1L);
			}
			return true;
		}

		[Serializable]
		internal sealed class SngAutoCreateCallbacks
		{
			internal void ApplyAutoCreateToPopup(BasePopupMonoBehaviour popup, ClubPackets3.P_Club_Sng_Auto_Create_Edit_RES pk)
			{
				popup.ResDataInfo(pk);
			}

			public static readonly ClubHandlers.SngAutoCreateEditHandler.SngAutoCreateCallbacks Shared = new ClubHandlers.SngAutoCreateEditHandler.SngAutoCreateCallbacks();

			public static System.Action<BasePopupMonoBehaviour, ClubPackets3.P_Club_Sng_Auto_Create_Edit_RES> AutoCreateCache;
		}
	}

	public class AuthoAskListHandler : PacketSender<ClubPackets3.P_Club_Autho_Ask_List_RES>
	{
		protected override bool CanProcess()
		{
			// No Run call. An error returns ShowErrorCode's result straight away, so
			// AuthoBuyIn_Popup receives the ask list only on success.
			if (this.packet.err_cd != ErrorCode2.no_error)
			{
				return ErrorPopups.ShowErrorCode(this.packet.err_cd, MethodBase.GetCurrentMethod().Name, this.packet.club_no, -1L, "");
			}
			Singleton2<PopupManager3>.Instance.InvokeOnPopups<ClubPackets3.P_Club_Autho_Ask_List_RES>(ClubHandlers.AuthoAskListHandler.AuthoAskListCallbacks.AskListCache ?? (ClubHandlers.AuthoAskListHandler.AuthoAskListCallbacks.AskListCache = new System.Action<BasePopupMonoBehaviour, ClubPackets3.P_Club_Autho_Ask_List_RES>(ClubHandlers.AuthoAskListHandler.AuthoAskListCallbacks.Shared.ApplyAskListToPopup)), this.packet, new PopupType2[]
			{
				PopupType2.AuthoBuyIn_Popup
			});
			return true;
		}

		[Serializable]
		internal sealed class AuthoAskListCallbacks
		{
			internal void ApplyAskListToPopup(BasePopupMonoBehaviour popup, ClubPackets3.P_Club_Autho_Ask_List_RES pk)
			{
				popup.ResDataInfo(pk);
			}

			public static readonly ClubHandlers.AuthoAskListHandler.AuthoAskListCallbacks Shared = new ClubHandlers.AuthoAskListHandler.AuthoAskListCallbacks();

			/// <summary>
			/// Filled on the first successful ask-list response and reused by later ones.
			/// </summary>
			public static System.Action<BasePopupMonoBehaviour, ClubPackets3.P_Club_Autho_Ask_List_RES> AskListCache;
		}
	}
}
