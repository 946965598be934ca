/*
 * Adds popup-opening methods to PopupManager3. Most build an HSVariant2 bundle with a prefab path,
 * either directly or through CreatePopupData, and fill keys for the prefab to read. Some attach a
 * view model with SetDataContext, and then hand the bundle to OpenPopup2 on the Normal layer. A
 * few branch by platform: the NFT page uses the system browser on Windows and a web-view popup
 * elsewhere, and the login browser opens only on Windows. Tournament info can be routed to a
 * table's own popup controller.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Newtonsoft.Json;

public partial class PopupManager3 : Singleton2<PopupManager3>
{
	public void ShowSlotCasinoMembership(string option = null)
	{
		var viewModel = new PopupView(ContextHelper.GetServiceContainer(), option);
		// SetDataContext returns the bundle with the view model attached, and that returned bundle
		// is what gets opened.
		HSVariant2 builder = BundleExtensions.SetDataContext(CreatePopupData("SlotCasino/popup_instantiate_bottom_Slotcasino_membership"), viewModel);
		OpenPopup2(builder, WindowLayer.Normal, null);
	}

	public void ShowLockListPopup(List<ClubPackets.P_CONN_LockList> lockList)
	{
		HSVariant2 builder = new HSVariant2();
		BundleExtensions.SetPrefabPath(builder, "System/popup_instantiate_layer_W_Recovery_Multi_Table_List");
		builder.Set("locklist", lockList);
		OpenPopup2(builder, WindowLayer.Normal, null);
	}

	public void RestartSystem()
	{
		// Only closes every popup held by _system; nothing else is reset here.
		_system.CloseAllPopups();
	}

	public void OpenNftPage(Action onCancel, string title, bool isExternalBrowser)
	{
		var user = new RALVEREL.CBConnectorPopup.UserData();
		// Only the user id is placed in the payload before it is serialized.
		user.uid = Singleton2<UserAccount>.Instance.GetUserId();

		string WebUrl     = (string)ApiClient.Domains.ExternalWebUrl;
		// The user data is serialized as compact JSON and then passed through
		// EncodeSessionPayload, so the query value carries that encoded form rather than raw JSON.
		string jsonBase64 = NumberFormatting.EncodeSessionPayload(JsonConvert.SerializeObject(user, Formatting.None));
		// The link is the external web URL followed by /nft, the encoded value, and the platform
		// enum written as its integer.
		string linkUrl    = string.Format($"{WebUrl}/nft?value={jsonBase64}&platform={(int)AppEnvironment.Platform}");

		if (AppEnvironment.IsWindowsPlatform())
		{
			ApiClient.OpenInBrowser(linkUrl);
		}
		else
		{
			var popup = new HSVariant2();
			BundleExtensions.SetPrefabPath(popup, "Lobby/popup_instantiate_fullscreen_W_Nft_Coinbase_WebView");
			popup.SetText("url", linkUrl);
			// The web view receives the browser flag and title; onCancel is passed only here, so
			// on Windows it is never invoked.
			popup.SetBool("url_type", isExternalBrowser);
			popup.SetText("title", title);

			OpenPopup2(popup, WindowLayer.Normal, onCancel);
		}
	}

	public void ShowTopMessageBox(DialogButtons type, int tourNo, string title, string message, string btnOK = "", string btnCancel = "", ModelEventHandler callback = null)
	{
		HSVariant2 builder = new HSVariant2();
		// When ShouldBlockClubLobby is true the prefab without the "_W" suffix is used.
		string prefabPath = NumberFormatting.ShouldBlockClubLobby() ? "popup_instantiate_layer_Top_Message_Box" : "popup_instantiate_layer_Top_Message_Box_W";
		BundleExtensions.SetPrefabPath(builder, prefabPath);

		builder.Set("messageType", type);
		builder.SetInt("tour_no", tourNo);
		builder.SetText("title", title);
		builder.SetText("message", message);
		// Button labels are written only when non-empty, so the keys stay absent otherwise; the
		// callback below is stored even when null.
		if (!String.IsNullOrEmpty(btnOK))
		{
			builder.SetText("btn_ok", btnOK);
		}
		if (!String.IsNullOrEmpty(btnCancel))
		{
			builder.SetText("btn_cancel", btnCancel);
		}
		builder.Set("callback", callback);

		OpenPopup2(builder, WindowLayer.Normal, null);
	}

	public void ShowBlindFilterPopup(int minSmallBlind, int maxSmallBlind, int minBigBlind, int maxBigBlind, ClubPermissions.BlindStructure blindStructure, Action<int, int, int> onApply, int clubNo)
	{
		var viewModel = new BlindFilterViewModel(minSmallBlind, maxSmallBlind, minBigBlind, maxBigBlind, blindStructure, onApply, clubNo, ContextHelper.GetServiceContainer(), -1L);
		HSVariant2 builder = BundleExtensions.SetDataContext(CreatePopupData("BBJ/popup_instantiate_bottom_BBJ_Customization_Filter_Blind"), viewModel);
		OpenPopup2(builder, WindowLayer.Normal, null);
	}

	public void ShowMembershipSendHistory(int clubNo)
	{
		HSVariant2 builder = new HSVariant2();
		BundleExtensions.SetPrefabPath(builder, "Admin/popup_instantiate_fullscreen_Admin_Membership_send_history");
		BundleExtensions.SetClubNo(builder, clubNo);
		OpenPopup2(builder, WindowLayer.Normal, null);
	}

	public void ShowCreateClub(bool isMustStep2, long createCost)
	{
		HSVariant2 builder = new HSVariant2();
		builder.SetBool("is_must_step2", isMustStep2);
		builder.SetLong("create_cost", createCost);
		BundleExtensions.SetPrefabPath(builder, "Club/popup_instantiate_fullscreen_W_Create_Club");
		OpenPopup2(builder, WindowLayer.Normal, null);
	}

	public void ShowNetworkWait(RALVEREL.NetworkWaitPopup.WaitPopupType waitType = RALVEREL.NetworkWaitPopup.WaitPopupType.None, [CallerMemberName] string caller = null)
	{
		// Does nothing if the view holder or its network-wait view is missing; caller is filled in
		// by the compiler with the calling member's name unless passed explicitly.
		if (UnityExtensions.IsValid(_viewHolder) && UnityExtensions.IsValid(_viewHolder.NetworkWait))
		{
			_viewHolder.NetworkWait.ShowPopup(caller, waitType);
		}
	}

	public void ShowInBoxPopup(int msgNo)
	{
		HSVariant2 builder = new HSVariant2();
		// A message number of zero or less selects the "_W" inbox prefab; either branch replaces
		// the initially created bundle.
		if (msgNo <= 0)
		{
			builder = CreatePopupData("System/popup_instantiate_fullscreen_InBox_W");
		}
		else
		{
			builder = CreatePopupData("popup_instantiate_fullscreen_InBox");
		}

		// msgNo is stored under the club-number key and is also given to PanelRegistry.
		BundleExtensions.SetClubNo(builder, msgNo);
		BundleExtensions.SetDataContext(builder, new PanelRegistry(msgNo, ContextHelper.GetServiceContainer()));

		OpenPopup2(builder, WindowLayer.Normal, null);
	}

	public void ShowTournamentInfo(long tableId, int clubNo, int tourNo, string title, long startTime, TableTypeId tableType, LevelStage levelStage, DayStage dayStage, bool isJoined, bool isFromTable, int reserved)
	{
		var info = new TournamentInfo2(ContextHelper.GetServiceContainer(), clubNo, tourNo, tableType, title, string.Empty, levelStage, TableGroup.none, dayStage, startTime, isJoined, tableId);
		var viewModel = new TournamentPanelViewModel(ContextHelper.GetServiceContainer(), info, TournamentPanelViewModel.PanelType.Detail, tableId, isFromTable);
		HSVariant2 builder = BundleExtensions.SetDataContext(CreatePopupData("Tournament/popup_instantiate_fullscreen_TourInfo"), viewModel);

		// Standalone builds always open through this manager, before any table lookup takes place.
		if (AppEnvironment.IsStandaloneBuild())
		{
			OpenPopup2(builder, WindowLayer.Normal, null);
			return;
		}

		// Otherwise, a table popup matching tableId receives the popup on its TopMost layer, and
		// when none exists the popup falls back to the manager.
		RALVEREL.TablePopupController tablePopup = TableExtensions.GetTablePopupById(tableId);
		if (null == tablePopup)
		{
			OpenPopup2(builder, WindowLayer.Normal, null);
			return;
		}

		tablePopup.OpenPopup(builder, WindowLayer.TopMost, null);
	}

	private void ShowErrorPopup(NetworkMessages.ErrorMessage error)
	{
		// The message is the translated "-1002" text followed by the error code in parentheses,
		// for example code 42 gives "text(42)"; confirming calls ShutdownSafely.
		Singleton2<PopupManager3>.Instance.ShowMessageBox(
			DialogButtons.OK,
			Singleton2<LocalizationManager>.Instance.Translate("title_notice_popup"),
			string.Format("{0}({1})", Singleton2<LocalizationManager>.Instance.Translate("-1002"), error.ErrorCode),
			Singleton2<LocalizationManager>.Instance.Translate("btn_confirm"),
			string.Empty,
			(returnCode, callbackData) => AppEnvironment.ShutdownSafely(),
			null,
			SizeCategory.Small,
			PopupCode.Common);
	}

	public void ShowRestrictAccessPopup(int clubNo, long tgetUserNo, int tgetClubNo, bool isClub, string tgetUserRole)
	{
		HSVariant2 builder = new HSVariant2();
		BundleExtensions.SetPrefabPath(builder, "Club/popup_instantiate_fullscreen_RestrictAccess");
		BundleExtensions.SetClubNo(builder, clubNo);
		// The target club, user and role are stored under their own keys, separate from the acting
		// club number.
		builder.SetInt("target_club_no", tgetClubNo);
		builder.SetLong("target_user_no", tgetUserNo);
		builder.SetText("target_user_role", tgetUserRole);
		builder.SetBool("is_club", isClub);
		OpenPopup2(builder, WindowLayer.Normal, null);
	}

	public void ShowUnionJoinBefore(ClubPackets3.P_Club_Union_Join_Before_RES before)
	{
		HSVariant2 builder = new HSVariant2();
		BundleExtensions.SetPrefabPath(builder, "Union/popup_instantiate_layer_Join2_Union");
		builder.Set("Union_Join_Before", before);
		OpenPopup2(builder, WindowLayer.Normal, null);
	}

	public void ShowUnionGrantSendOut(int clubNo, List<int> clubNoList)
	{
		HSVariant2 builder = new HSVariant2();
		BundleExtensions.SetPrefabPath(builder, "Union/popup_instantiate_fullscreen_Union_Grant_SendOut");
		// The club number is stored under the plain "clubNo" key here, not through SetClubNo.
		builder.SetInt("clubNo", clubNo);
		builder.Set("clubNoList", clubNoList);
		OpenPopup2(builder, WindowLayer.Normal, null);
	}

	public void ShowQRCode()
	{
		HSVariant2 builder = new HSVariant2();
		BundleExtensions.SetPrefabPath(builder, "Lobby/popup_instantiate_fullscreen_W_QRCode");
		OpenPopup2(builder, WindowLayer.Normal, null);
	}

	public void ShowLoginBrowser(LoginProvider2 provider = LoginProvider2.none)
	{
		// On other platforms this returns without opening anything; on Windows the provider is
		// stored as its integer under "type".
		if (!AppEnvironment.IsWindowsPlatform())
		{
			return;
		}

		HSVariant2 builder = new HSVariant2();
		BundleExtensions.SetPrefabPath(builder, "Lobby/popup_instantiate_fullscreen_W_LoginBrowser_PC");
		builder.SetInt("type", (int)provider);
		OpenPopup2(builder, WindowLayer.Normal, null);
	}
}
