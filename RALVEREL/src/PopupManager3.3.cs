/*
 * Builds and opens the app's popups from one shared instance. Each Show method fills an HSVariant2
 * item with a prefab path and named values. It then hands the item to OpenPopup2 at the Normal
 * layer, to a table's TablePopupController at TopMost, to the Seq auto-popup path, or to the main
 * lobby's keyed action list. Table-aware calls look up the controller by table number and fall
 * back to the non-table path when none is found; GetPopup follows the same fallback and guards
 * several methods against opening duplicates. Many prefab choices depend on ShouldBlockClubLobby,
 * the desktop or game-process checks, or the table number.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using RALVEREL;

public partial class PopupManager3 : Singleton2<PopupManager3>
{
	/// <summary>
	/// Popup manager used for non-table lookups in GetPopup and for the message-box call in
	/// ShowSystemPopup.
	/// </summary>
	private PopupManager _system = new PopupManager();
	/// <summary>
	/// Sequencer that ShowTournamentPrizePopup uses instead of opening on the table controller
	/// directly.
	/// </summary>
	public PopupManager2 Seq = new PopupManager2();

	/// <summary>
	/// Subscribes to network messages as soon as the instance is built; Subscribe returns the
	/// subscriber, so both registrations chain on _subscriber.
	/// </summary>
	public PopupManager3()
	{
		_subscriber = new MessageSubscriber(NetworkHub.Messenger);
		// ErrorMessage goes to ShowErrorPopup and ConnectMessage goes to HandleNetworkWaitShow,
		// both declared elsewhere in this class.
		_subscriber.Subscribe<NetworkMessages.ErrorMessage>(new Action<NetworkMessages.ErrorMessage>(ShowErrorPopup)).Subscribe<NetworkMessages.ConnectMessage>(new Action<NetworkMessages.ConnectMessage>(HandleNetworkWaitShow));
	}

	/// <summary>
	/// Opens nothing directly: it packs the arguments into a MembershipPopupContext and hands its
	/// ShowMembershipResult to the main lobby as a keyed action.
	/// </summary>
	public void ShowMembershipCompletePopup(bool kycProofOfIdentityPopup, int ticketCnt, TicketTier membership, GetMemberShip_CompletePopup.MembershipCompleteType type, bool isRewardCasinoChip)
	{
		MembershipPopupContext context = new MembershipPopupContext();
		context.type = type;
		context.Owner = this;
		context.membership = membership;
		context.kycProofOfIdentityPopup = kycProofOfIdentityPopup;
		context.ticketCnt = ticketCnt;
		context.isRewardCasinoChip = isRewardCasinoChip;

		// Entries already under MembershipComplete are removed first, so a second call replaces
		// the queued action instead of adding another for the same key.
		Singleton2<LobbyController>.Instance.MainLobby.RemoveAllByKey(PopupNoticeType.MembershipComplete);
		Singleton2<LobbyController>.Instance.MainLobby.AddSorted(new KeyedAction(PopupNoticeType.MembershipComplete, new Action(context.ShowMembershipResult)));
	}
	/// <summary>
	/// Returns true when the day-label popup is open or has just been opened; a null controller
	/// returns whatever Logger.LogError returns.
	/// </summary>
	public bool ShowTableDayLabelPopup(TablePopupController controller)
	{
		if (null == controller)
		{
			return Logger.LogError("Message", "#000000FF");
		}
		// An existing valid popup counts as success, so repeated calls open at most one from here.
		if (UnityExtensions.IsValid(controller.LookupPopup(PopupType2.TableDayLabel)))
		{
			return true;            
		}
		HSVariant2 item = new HSVariant2();
		// Desktop game clients get a different prefab path from other clients.
		BundleExtensions.SetPrefabPath(item, AppEnvironment.IsDesktopGameClient() ? "v" : "label_day_1x");
		controller.OpenPopup(item, WindowLayer.Normal, null);
		return true;
	}
	/// <summary>
	/// Callers use the value SetPrefabPath returns as the popup item, often chaining SetDataContext
	/// onto it.
	/// </summary>
	private HSVariant2 CreatePopupData(string msg)
	{
		HSVariant2 item = new HSVariant2();
		return BundleExtensions.SetPrefabPath(item, msg);
	}
	/// <summary>
	/// Runs callback once per listed type whose popup is found through GetPopup with table number
	/// -1; an empty list or a null callback does nothing, and a type listed twice is looked up and
	/// invoked twice.
	/// </summary>
	public void InvokeOnPopups<T>(Action<BasePopupMonoBehaviour, T> callback, T arg, params PopupType2[] list)
	{
		for (int i = 0; i < list.Length; i++)
		{
			BasePopupMonoBehaviour popup = this.GetPopup(list[i], -1L);
			if (UnityExtensions.IsValid(popup) && callback != null)
			{
				callback(popup, arg);
			}
		}
	}
	/// <summary>
	/// The list passed by ref is only read here; it is stored in the item under "prev_info" next to
	/// the all-clubs flag.
	/// </summary>
	public void ShowClubSelectPopup(int club_no, bool first_select_all_clubs, ref List<int> second_select_clubs_info)
	{       
		HSVariant2 item = new HSVariant2();
		BundleExtensions.SetPrefabPath(item, "System/club_leaderboard/popup_instantiate_fullscreen_ChooseTheClubs");
		BundleExtensions.SetClubNo(item, club_no);
		item.SetBool("selected_all_clubs", first_select_all_clubs);
		item.Set("prev_info", second_select_clubs_info);
		OpenPopup2(item, WindowLayer.Normal, null);
	}
	public void ShowSystemPopup(PopupCode code, bool closeAll = true)
	{
		this._system.CloseMessageBoxesOfType(code, closeAll);
	}
	/// <summary>
	/// Chooses the prefab by table number: any value of 0 or less, such as -1, gets the fullscreen
	/// System prefab; a positive number such as 1234 gets the layer prefab.
	/// </summary>
	public void ShowAutoTopUpPopup(long tableNo)
	{
		HSVariant2 item = new HSVariant2();
		if (tableNo <= 0)
		{
			BundleExtensions.SetPrefabPath(item, "System/popup_instantiate_fullscreen_W_Auto_Top_Up");
		}
		else
		{
			BundleExtensions.SetPrefabPath(item, "popup_instantiate_layer_AutoTopUp");
		}
		OpenPopup2(item, WindowLayer.Normal, null);
	}
	public void ShowInviteEarnPopup()
	{
		// The brand name comes from the DataManager's InviteEarnInfo; a null, empty or whitespace
		// name logs an error and opens nothing.
		string brand = FSMonoSingleton<DataManager>.Instance.InviteEarnInfo.BrandName;
		if (string.IsNullOrWhiteSpace(brand))
		{
			Logger.LogError("PopupManager", "ShowEventParadise was failed. brand name was empty");
			return;
		}
		
		HSVariant2 item = new HSVariant2();
		item.SetText("brand", brand);
		BundleExtensions.SetPrefabPath(item, "Lobby/popup_instantiate_fullscreen_InviteNEarn");
		
		OpenPopup2(item, WindowLayer.Normal, null);
	}
	public void ShowSetPasswordPopup(string _mod_s_key)
	{
		// The reset-password panel receives the service container and the key string, and is set
		// as the popup's data context.
		var item = BundleExtensions.SetDataContext(CreatePopupData("RALVEREL/popup_instantiate_fullscreen_GGPass_SetPassword"), new ResetPasswordPanel2(ContextHelper.GetServiceContainer(), _mod_s_key));
		OpenPopup2(item, WindowLayer.Normal, null);
	}
	public void ShowSlotCasinoInfoPopup()
	{
		// Looked up with table number -1, so the check uses whatever GetPopup finds on that path;
		// any non-null result stops a second info popup.
		var findPopup = this.GetPopup(PopupType2.SlotCasinoInfo, -1L);
		if (null != findPopup)
		{
			return;
		}
		HSVariant2 item = new HSVariant2();
		BundleExtensions.SetPrefabPath(item, "SlotCasino/popup_instantiate_fullscreen_SlotCasino_Info_W");
		OpenPopup2(item, WindowLayer.Normal, null);
	}
	public void ShowCoinBasePopup()
	{
		var item = BundleExtensions.SetDataContext(CreatePopupData("RALVEREL/popup_instantiate_fullscreen_GGPass_CoinBase"), new NftConnectPanel(ContextHelper.GetServiceContainer()));
		OpenPopup2(item, WindowLayer.Normal, null);
	}
	/// <summary>
	/// Gathers the table and blind details into HandHistoryShowData under "show_data" and sets the
	/// table number as the GC key and the club number on the item.
	/// </summary>
	public void ShowHandHistoryPopup(long tableNo, LobbyTab2 viewType, int _club_no, long stage_info, TableTypeId si_no, int max_seat, int ccai_no, long sb, long bb, long ante, string name, bool isInGamePopup, bool isPublicFinal, string brandName, CountryGroup bountyTy, int si_type, int di_no, bool _full_screen = true, bool isTargetOnly = false, int targetSessionKey = 0)
	{
		HSVariant2 item = new HSVariant2();
		
		// Game-process builds load the PC variant of the hand-history prefab.
		string prefabPath = (AppEnvironment.IsGameProcess() ? "InGame/popup_instantiate_fullscreen_HandHistory_PC" : "InGame/popup_instantiate_fullscreen_HandHistory");
		
		InGameHandHistoryPopup.HandHistoryShowData obj = new InGameHandHistoryPopup.HandHistoryShowData();
		obj.ViewType = viewType;
		obj.ClubNo = _club_no;
		obj.SiNo = si_no;
		obj.MaxSeat = max_seat;
		obj.StageInfo = stage_info;
		obj.GameOptionNo = ccai_no;
		obj.GsNo = si_type;
		// TableNo in the show data comes from di_no, while the tableNo argument becomes the GC key
		// and picks the controller below.
		obj.TableNo = di_no;
		obj.SB = sb;
		obj.BB = bb;
		obj.Ante = ante;
		obj.Name = name;
		obj.BrandName = brandName;
		obj.BountyTy = bountyTy;
		obj.IsPublicFinal = isPublicFinal;
		obj.IsFullScreen = _full_screen;
		obj.IsTargetOnly = isTargetOnly;
		obj.TargetSessionKey = targetSessionKey;
		item.Set("show_data", obj);

		BundleExtensions.SetPrefabPath(item, prefabPath);
		BundleExtensions.SetGcKey(item, tableNo);
		BundleExtensions.SetClubNo(item, _club_no);
		// The "ingame_popup" int is written only when isInGamePopup is true; otherwise the item
		// has no such key.
		if (false != isInGamePopup)
		{
			item.SetInt("ingame_popup", 1);
		}

		// With a controller for this table the popup opens on it at TopMost; without one it goes
		// through OpenPopup2 at Normal.
		TablePopupController ctrl = TableExtensions.GetTablePopupById(tableNo);
		if (null == ctrl)
		{
			OpenPopup2(item, WindowLayer.Normal, null);
			return;
		}

		ctrl.OpenPopup(item, WindowLayer.TopMost, null);
	}
	public void ShowAccountDeleteCancelPopup()
	{
		var item = BundleExtensions.SetDataContext(CreatePopupData("RALVEREL/popup_instantiate_center_GGPass_AccountDeleteCancel"), new ConfirmPopupViewModel(ContextHelper.GetServiceContainer()));
		OpenPopup2(item, WindowLayer.Normal, null);
	}
	/// <summary>
	/// Forwards the pause state only when both the view holder and its NetworkWait view are valid,
	/// so it can be called before those exist.
	/// </summary>
	public void SetNetworkWaitPaused(bool paused)
	{
		if (UnityExtensions.IsValid(_viewHolder) && UnityExtensions.IsValid(_viewHolder.NetworkWait))
		{
			_viewHolder.NetworkWait.ApplicationPause(paused);
		}
	}
	public void ShowLuxonWebViewPopup()
	{
		HSVariant2 item = new HSVariant2();
		BundleExtensions.SetPrefabPath(item, "Passport/popup_instantiate_fullscreen_Luxon_WebView");
		OpenPopup2(item, WindowLayer.Normal, null);
	}
	public void ShowLuckyDrawPopup()
	{
		HSVariant2 item = new HSVariant2();
		BundleExtensions.SetPrefabPath(item, "Event/popup_instantiate_layer_Event_Lucky_Draw");
		OpenPopup2(item, WindowLayer.Normal, null);
	}
	/// <summary>
	/// The reconnect callback is stored in the item under "reconnectCallback" and is not run here.
	/// </summary>
	public void ShowConnectionFailedPopup(Action reconnectCallback)
	{
		HSVariant2 item = new HSVariant2();
		bool isDark = NumberFormatting.ShouldBlockClubLobby();
		string prefabPath = "";
		// Three prefabs: the W variant when ShouldBlockClubLobby is false; otherwise the PC
		// variant in a game process, and the plain one elsewhere. The empty initial path is
		// replaced on every branch.
		if (!isDark)
		{
			prefabPath = "System/popup_instantiate_layer_Connected_Failed_W";
		}
		else if (AppEnvironment.IsGameProcess())
		{
			prefabPath = "System/popup_instantiate_layer_Connected_Failed_PC";
		}
		else
		{
			prefabPath = "System/popup_instantiate_layer_Connected_Failed";
		}
		item.Set("reconnectCallback", reconnectCallback);
		BundleExtensions.SetPrefabPath(item, prefabPath);
		OpenPopup2(item, WindowLayer.Normal, null);
	}
	public void ShowMyTicketPopup()
	{
		HSVariant2 item = new HSVariant2();
		BundleExtensions.SetPrefabPath(item, "Membership/popup_instantiate_bottom_W_MyTicket");
		OpenPopup2(item, WindowLayer.Normal, null);
	}

	/// <summary>
	/// The parent GameObject, blind speed, position flag and table type are passed to the popup as
	/// named values.
	/// </summary>
	public void ShowMttBlindsPopup(GameObject parent, int clubNo, AnimationSpeed Blind_Set_Speed, bool Is_Revision_Pos = false, TableTypeId si_no = TableTypeId.none)
	{
		var item = CreatePopupData("Tournament/popup_instantiate_layout_MTT_Blinds");
		item.Set("parent", parent);
		BundleExtensions.SetClubNo(item, clubNo);
		item.Set("Blind_Set_Speed", Blind_Set_Speed);
		item.Set("Is_Revision_Pos", Is_Revision_Pos);
		item.Set("si_no", si_no);
		OpenPopup2(item, WindowLayer.Normal, null);
	}

	/// <summary>
	/// Uses the same routing as the hand-history popup: the table's controller at TopMost if one
	/// exists, else OpenPopup2 at Normal.
	/// </summary>
	public void ShowSwipeGuidePopup(long tableNo)
	{
		HSVariant2 item = new HSVariant2();
		BundleExtensions.SetPrefabPath(item, "popup_instantiate_layer_Swipe_Guide");

		TablePopupController ctrl = TableExtensions.GetTablePopupById(tableNo);
		if (null == ctrl)
		{
			OpenPopup2(item, WindowLayer.Normal, null);
			return;
		}

		ctrl.OpenPopup(item, WindowLayer.TopMost, null);
	}
	/// <summary>
	/// Both ids default to empty strings and are stored as text even when empty.
	/// </summary>
	public void ShowClubSearchPopup(string _club_id = "", string referrer_id = "")
	{
		HSVariant2 item = new HSVariant2();
		item.SetText("club_id", _club_id);
		item.SetText("referrer_id", referrer_id);
		BundleExtensions.SetPrefabPath(item, "Club/popup_instantiate_fullscreen_W_Search_Club");
		OpenPopup2(item, WindowLayer.Normal, null);
	}
	/// <summary>
	/// Returns false and opens nothing when the table view or its popup controller is invalid;
	/// nBetInfo itself must be non-null, since its View is read first.
	/// </summary>
	public bool ShowSmartHudProfilePopup(PlayerProfile kind, UserProfile profile, HoldemTableViewModel nBetInfo)
	{
		if (false == UnityExtensions.IsValid(nBetInfo.View) || false == UnityExtensions.IsValid(nBetInfo.View.GetTablePopupController()))
		{
			return false;
		}

		PlayerProfilePanel profilePanel = new PlayerProfilePanel(kind, profile, nBetInfo, ContextHelper.GetServiceContainer());

		HSVariant2 item = CreatePopupData("InGame/SmartHUD/popup_instantiate_center_SmartHUD_Profile");
		BundleExtensions.SetDataContext(item, profilePanel);

		// Opens on the table's own controller at TopMost, not through OpenPopup2.
		nBetInfo.View.GetTablePopupController().OpenPopup(item, WindowLayer.TopMost, null);

		return true;
	}
	/// <summary>
	/// Returns true if the host-setting popup already exists on this controller or was just opened;
	/// a null controller returns Logger.LogError's result.
	/// </summary>
	public bool ShowTableHostSettingPopup(TablePopupController controller, long tableNo, long expireTime)
	{
		if (null == controller)
		{
			return Logger.LogError("TablePopupController", "controller is null");
		}
		var find = controller.GetPopup(PopupType2.InGameTableHostSetting);
		if (null != find)
		{
			return true;
		}
		HSVariant2 item = new HSVariant2();
		string msg = "popup_instantiate_layer_TableHostSetting";
		BundleExtensions.SetPrefabPath(item, msg);
		BundleExtensions.SetGcKey(item, tableNo);
		// The expiry time is passed through as a long, unconverted.
		item.SetLong("expire_time", expireTime);
		controller.OpenPopup(item, WindowLayer.TopMost, null);
		return true;
	}
	public void ShowMaintenancePopup(string dd_s, string dd_e, string msg)
	{
		var item = CreatePopupData("System/popup_instantiate_layer_W_Maintenance");
		// Each date string is parsed and re-formatted with TimeHelpers before being shown, so both
		// values go through the same format.
		item.SetText("start", TimeHelpers.ToDateTimeString(TimeHelpers.ParseDateTimeString(dd_s, false), false));
		item.SetText("end", TimeHelpers.ToDateTimeString(TimeHelpers.ParseDateTimeString(dd_e, false), false));
		item.SetText("msg", msg);
		OpenPopup2(item, WindowLayer.Normal, null);
	}
	public void ShowClubDetailPopup(int clubNo, int tableOptionNo, TableTypeId si_no, string date)
	{
		var item = CreatePopupData("ClubData/popup_instantiate_fullscreen_ClubData_Detail");
		BundleExtensions.SetClubNo(item, clubNo);
		item.SetInt("table_option_no", tableOptionNo);
		item.Set("si_no", si_no);
		item.SetText("date", date);
		OpenPopup2(item, WindowLayer.Normal, null);
	}
	public void ShowRedeemCompletePopup(ChipsRedeemDialog arg)
	{
		var item = BundleExtensions.SetDataContext(CreatePopupData("SlotCasino/popup_instantiate_fullscreen_SlotCasino_Redeem_complete"), arg);
		OpenPopup2(item, WindowLayer.Normal, null);
	}
	public void ShowChangeNicknamePopup(NicknameChangeViewModel arg)
	{
		var item = BundleExtensions.SetDataContext(CreatePopupData("RALVEREL/popup_instantiate_fullscreen_GGPass_ChangeNickname"), arg);
		OpenPopup2(item, WindowLayer.Normal, null);
	}
	public void ShowLiveEventRedeemPopup(PaymentProvider brand, long amount, string nickName, string userEmail)
	{
		var item = CreatePopupData("Passport/popup_instantiate_fullscreen_LiveEvent_Redeem_W");
		item.Set("brand", brand);
		item.SetLong("amount", amount);
		item.SetText("email", userEmail);
		item.SetText("nickName", nickName);
		OpenPopup2(item, WindowLayer.Normal, null);
	}
	/// <summary>
	/// Always returns false, whether or not the message box opens.
	/// </summary>
	public bool ShowPurchaseFailPopup(PurchaseErrorCode errNo = PurchaseErrorCode.NoErr)
	{
		string msg = Singleton2<LocalizationManager>.Instance.Translate("info_purchase_fail_casinochip");
		if (PurchaseErrorCode.NoErr != errNo)
		{
			// A non-default error code is appended in parentheses to the translated text, e.g.
			// text + "(" + errNo + ")"; NoErr leaves the text unchanged.
			msg += string.Concat("(", errNo, ")");
		}
		// Uses an OK-only small message box tagged with PurchaseProgress_failed.
		ShowMessageBox(DialogButtons.OK, Singleton2<LocalizationManager>.Instance.Translate("title_notice_popup"), msg, "", "", null, null, SizeCategory.Small, PopupCode.PurchaseProgress_failed);
		return false;
	}
	/// <summary>
	/// A null controller returns without opening; otherwise the jackpot view model is built and the
	/// item gets the table number and game index.
	/// </summary>
	public void ShowBbjResultPopup(TablePopupController controller, int clubNo, long tableNo, long gameIndex, string winnerName, TableTypeId siNo, long prize, ClubPackets2.P_Club_Jackpot_Result_INFO resultInfo)
	{
		if (null == controller)
		{
			return;
		}
		JackpotShareDialog viewModel = new JackpotShareDialog(clubNo, ContextHelper.GetServiceContainer(), winnerName, siNo, prize, resultInfo);
		// Game-process builds load the PC result prefab.
		HSVariant2 item = CreatePopupData(AppEnvironment.IsGameProcess() ? "BBJ/popup_instantiate_center_BBJ_Result_PC" : "BBJ/popup_instantiate_center_BBJ_Result");
		BundleExtensions.SetGcKey(item, tableNo);
		BundleExtensions.SetGcIndex(item, gameIndex);
		BundleExtensions.SetDataContext(item, viewModel);

		BBJResultPopup prevPopup;
		// A BBJ result popup already found for this table is closed first, so the new result
		// replaces it on the controller at TopMost.
		if (this.TryGetPopup<BBJResultPopup>(PopupType2.BBJResult, out prevPopup, tableNo))
		{
			prevPopup.OnClickClose();
		}
		controller.OpenPopup(item, WindowLayer.TopMost, null);
	}
	public void ShowLocalizationCheckerPopup()
	{
		var item = BundleExtensions.SetDataContext(CreatePopupData("Test/popup_instantiate_Localization_Checker"), new CsvImportPanel(ContextHelper.GetServiceContainer()));
		OpenPopup2(item, WindowLayer.Normal, null);
	}
	public void ShowFilterPopup(FilterInfo arg, int selectIdx, UnityEngine.Events.UnityAction<int> onComplete, ThemeMode popupSkinType = ThemeMode.Auto)
	{
		HSVariant2 item = new HSVariant2();
		string msg = string.Empty;
		// Dark and Light pick their prefab directly; Auto and any other value pick the dark prefab
		// when ShouldBlockClubLobby is true and the W prefab when false.
		switch (popupSkinType)
		{
		case ThemeMode.Dark:
			msg = "System/popup_instantiate_layer_Filter";
			break;
		case ThemeMode.Light:
			msg = "System/popup_instantiate_layer_Filter_W";
			break;
		case ThemeMode.Auto:
		default:
			msg = NumberFormatting.ShouldBlockClubLobby() ? "System/popup_instantiate_layer_Filter" : "System/popup_instantiate_layer_Filter_W";
			break;
		}
		BundleExtensions.SetPrefabPath(item, msg);
		// The selected index, filter info and completion callback are all passed to the popup,
		// which reports the choice through onComplete.
		item.SetInt("selectIdx", selectIdx);
		item.Set("filterInfo", arg);
		item.Set("onComplete", onComplete);
		OpenPopup2(item, WindowLayer.Normal, null);
	}

	public void ShowCounterSendOutPopup(int clubNo, long clubBalance, tortenia.pk_encoder pre_pk)
	{
		HSVariant2 item = new HSVariant2();
		
		BundleExtensions.SetPrefabPath(item, "Counter/popup_instantiate_fullscreen_Counter_SendOut");
		item.SetInt("clubNo", clubNo);
		item.SetLong("club_balance", clubBalance);
		// pre_pk is stored as is under "pre_pk" with the club number and balance.
		item.Set("pre_pk", pre_pk);
		
		OpenPopup2(item, WindowLayer.Normal, null);
	}

	public void ShowShopPopup(bool isBraintreeOfPsp)
	{
		// Same theme rule as the filter popup: the plain shop prefab when ShouldBlockClubLobby is
		// true, the W prefab otherwise.
		string msg = NumberFormatting.ShouldBlockClubLobby() ?
		"Shop/popup_instantiate_fullscreen_Shop" : "Shop/popup_instantiate_fullscreen_Shop_W";

		HSVariant2 item = new HSVariant2();
		BundleExtensions.SetPrefabPath(item, msg);

		item.SetBool("isBraintreeOfPsp", isBraintreeOfPsp);
		OpenPopup2(item, WindowLayer.Normal, null);
	}

	public void ShowHelpPopup()
	{
		HSVariant2 item = new HSVariant2();
		BundleExtensions.SetPrefabPath(item, "Lobby/popup_instantiate_fullscreen_W_Help");
		OpenPopup2(item, WindowLayer.Normal, null);
	}

	public void ShowClubListUnionPopup(int clubNo)
	{
		HSVariant2 item = new HSVariant2();

		BundleExtensions.SetPrefabPath(item, "Union/popup_instantiate_layer_Club_List_Union");
		BundleExtensions.SetClubNo(item, clubNo);

		OpenPopup2(item, WindowLayer.Normal, null);
	}

	/// <summary>
	/// The satellite number is passed under "tour_no", the key the password and tournament popups
	/// also use.
	/// </summary>
	public void ShowReEntryPopup(int satelliteNo, string _title)
	{
		HSVariant2 item = new HSVariant2();

		BundleExtensions.SetPrefabPath(item, "OnlineSatellite/popup_instantiate_layer_ReEntry_W");
		item.SetInt("tour_no", satelliteNo);
		item.SetText("title", _title);

		OpenPopup2(item, WindowLayer.Normal, null);
	}

	public void ShowPrivateRenreVelwordPopup(int clubNo, int tournoNo, int _tableNo)
	{
		HSVariant2 item = new HSVariant2();

		string prefabPath = "Lobby/popup_instantiate_layer_PrivateGame_Password";

		BundleExtensions.SetPrefabPath(item, prefabPath);

		BundleExtensions.SetClubNo(item, clubNo);

		item.SetInt("tour_no", tournoNo);
		item.SetInt("table_no", _tableNo);

		OpenPopup2(item, WindowLayer.Normal, null);
	}

	public void ShowTicketDetailPopup(int ticketIdx, int panelIdx)
	{
		HSVariant2 item = new HSVariant2();
		
		BundleExtensions.SetPrefabPath(item, "TDollar/popup_instantiate_fullscreen_Me_Ticket_detail_W");
		item.SetInt("panel_s_idx", panelIdx);
		item.SetInt("ticket_idx", ticketIdx);

		OpenPopup2(item, WindowLayer.Normal, null);
	}

	public void ShowLeaderboardPopup(int clubNo)
	{
		HSVariant2 item = new HSVariant2();
		
		BundleExtensions.SetPrefabPath(item, "System/club_leaderboard/popup_instantiate_fullscreen_Leaderboard_Main");
		BundleExtensions.SetClubNo(item, clubNo);

		OpenPopup2(item, WindowLayer.Normal, null);
	}
	/// <summary>
	/// Looks for a table controller by number; when none is found, including for the default -1 if
	/// no table has that id, the search falls back to _system's GetPopupOfType.
	/// </summary>
	public BasePopupMonoBehaviour GetPopup(PopupType2 popupType, long tableNo = -1L)
	{
		TablePopupController controller = TableExtensions.GetTablePopupById(tableNo);
		if (null == controller)
		{
			return this._system.GetPopupOfType(popupType);
		}
		return controller.GetPopup(popupType);
	}

	public void ShowMembershipTrialPopup(int popupId)
	{
		var item = CreatePopupData("Lobby/popup_instantiate_layer_W_Membership_Trial");
		// The image comes from the DataManager's trial info at call time; the popup id is passed
		// alongside it.
		item.SetText("img", FSMonoSingleton<DataManager>.Instance._membership_trial_info.img);
		item.SetInt("popup_id", popupId);

		OpenPopup2(item, WindowLayer.Normal, null);
	}

	public void ShowCreatePendingUnionPopup(ClubPackets3.P_Club_Union_Main_Before_RES Club_Union_Main_Before_RES)
	{
		HSVariant2 item = new HSVariant2();
		
		BundleExtensions.SetPrefabPath(item, "Union/popup_instantiate_layer_Create_Pending_Union");
		item.Set("Club_Union_Main_Before_RES", Club_Union_Main_Before_RES);

		this.OpenPopup2(item, WindowLayer.Normal, null);
	}

	/// <summary>
	/// Both dates, both counts and the callback are passed through unchanged; the popup reports the
	/// chosen range through callback.
	/// </summary>
	public void ShowDatePickerPopup(SnapshotTiming date_type, ManagerFunction date_load_type, DateTime start_time, DateTime end_time, int month_cnt, int day_cnt, Action<DateTime, DateTime> callback)
	{
		HSVariant2 item = new HSVariant2();

		BundleExtensions.SetPrefabPath(item, "System/popup_instantiate_layer_DatePicker");
		item.Set("date_type", date_type);
		item.Set("date_load_type", date_load_type);
		item.Set("start_time", start_time);
		item.Set("end_time", end_time);
		item.SetInt("month_cnt", month_cnt);
		item.SetInt("day_cnt", day_cnt);
		item.Set("callback", callback);
		OpenPopup2(item, WindowLayer.Normal, null);
	}

	public void ShowTimeZoneInfoPopup()
	{
		HSVariant2 item = new HSVariant2();

		BundleExtensions.SetPrefabPath(item, "Admin/popup_instantiate_fullscreen_Admin_TimeZone_Info");
		OpenPopup2(item, WindowLayer.Normal, null);
	}

	/// <summary>
	/// Title and content are stored with Set, while the image URL uses SetText and defaults to an
	/// empty string.
	/// </summary>
	public void ShowNoticeMessagePopup(int announceNo, string _title, string _content, int imageH, string imageurl = "")
	{
		HSVariant2 item = new HSVariant2();

		BundleExtensions.SetPrefabPath(item, "System/popup_instantiate_layer_W_Notice_Message");
		item.Set("title", _title);
		item.Set("content", _content);
		item.SetInt("message_no", announceNo);
		item.SetInt("image_height", imageH);
		item.SetText("image", imageurl);

		OpenPopup2(item, WindowLayer.Normal, null);
	}

	/// <summary>
	/// The controller is used only to check for an open prize popup; a null controller or a valid
	/// existing popup returns Logger.LogError's result.
	/// </summary>
	public bool ShowTournamentPrizePopup(TablePopupController controller, long tableNo, int tourNo, CountryGroup _Type, TournamentPackets.P_TGM_Reward_NOTI _notiRes, int total_reg_player, GameVariant2 gameType, bool kyc_proof_of_identity_popup)
	{
		if (null == controller)
		{
			return Logger.LogError("TablePopupController", "controller is null");
		}
		var find = controller.GetPopup(PopupType2.TournamentPrize);
		if (UnityExtensions.IsValid(find))
		{
			return Logger.LogError("TablePopupController", "Already PrizePopup");
		}
		HSVariant2 item = new HSVariant2();
		string prefabPath = "Tournament/popup_instantiate_layer_TournamentPrize";

		BundleExtensions.SetPrefabPath(item, prefabPath);

		BundleExtensions.SetGcKey(item, tableNo);

		item.SetInt("tour_no", tourNo);
		item.Set("bounty", _Type);
		item.Set("data", _notiRes);
		item.SetInt("total_reg_player", total_reg_player);
		item.Set("game_type", gameType);
		item.SetBool("kyc_proof_of_identity_popup", kyc_proof_of_identity_popup);
		// Opening goes through Seq.AutoPopup with the table number and TopMost layer instead of
		// through the controller.
		this.Seq.AutoPopup(tableNo, item, WindowLayer.TopMost, null);

		return true;
	}

	/// <summary>
	/// Searches with table number -1 whatever tableNo is passed; an open info popup for the same
	/// club ends the call, one for another club is closed and replaced.
	/// </summary>
	public void ShowBbjInformationPopup(int clubNo, long tableNo = -1L)
	{
		BBJInformationBottomPopup BBJInfo_popup;
		if (this.TryGetPopup<BBJInformationBottomPopup>(PopupType2.BBJInformation, out BBJInfo_popup, -1L))
		{
			if (BBJInfo_popup.ClubNo == clubNo)
			{
				return;
			}
			BBJInfo_popup.OnClickClose();
		}

		BBJInformationViewModel viewModel = new BBJInformationViewModel(clubNo, ContextHelper.GetServiceContainer());
		HSVariant2 item = BundleExtensions.SetDataContext(CreatePopupData("-200571"), viewModel);
		// The new information popup opens on the Bottom layer with a freshly built view model for
		// clubNo.
		OpenPopup2(item, WindowLayer.Bottom, null);
	}
}
