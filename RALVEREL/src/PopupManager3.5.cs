/*
 * Builds argument bundles for popups and opens them, either on the manager itself through
 * OpenPopup2 or on a table's TablePopupController. Each Show method picks a prefab path, sometimes
 * by platform or colour theme, and stores its inputs under string keys that the opened popup reads
 * back. Values go in either through typed setters or as a data-context object from
 * BundleExtensions.SetDataContext. Several methods look for an already open popup of the same type
 * first, so a second request is dropped or merged into it. A few methods skip popups and act on
 * components held by _viewHolder instead: the wide notice, the loading overlay and the
 * network-wait overlay.
 */
using System;
using UnityEngine;

public partial class PopupManager3 : Singleton2<PopupManager3>
{
    public void ShowCreateUnionComplete(int clubNo, string unionName)
    {
        HSVariant2 args = new HSVariant2();
        BundleExtensions.SetPrefabPath(args, "Union/" + "popup_instantiate_layer_Create_Complete_Union");
        BundleExtensions.SetClubNo(args, clubNo);
        args.SetText("union_name", unionName);
        OpenPopup2(args);
    }

    /// <summary>
    /// Does nothing when the view holder or its wide-notice component is not valid yet, so notices
    /// arriving before the view is ready are dropped rather than queued.
    /// </summary>
    public void PlayWideNotice(ProtocolMessages.P_SYS_WIDE_MSG_INFO info)
    {
        if (UnityExtensions.IsValid(_viewHolder) && UnityExtensions.IsValid(_viewHolder.WideNotice)) {
            _viewHolder.WideNotice.PlayMessage(info);
        }
    }

    public void ShowClubCreateComplete(int clubNo)
    {
        HSVariant2 args = new HSVariant2();
        BundleExtensions.SetPrefabPath(args, "Club/" + "popup_instantiate_fullscreen_W_Complete_Create_Club");
        BundleExtensions.SetClubNo(args, clubNo);
        OpenPopup2(args);
    }

    public void ShowAdminDisband(int clubNo)
    {
        HSVariant2 args = new HSVariant2();
        BundleExtensions.SetPrefabPath(args, "Admin/" + "popup_instantiate_fullscreen_Admin_Disband");
        BundleExtensions.SetClubNo(args, clubNo);
        OpenPopup2(args);
    }
    
    public void ShowGGPassIntegration(IntegrationViewModel viewModel)
    {
        HSVariant2 data = BundleExtensions.SetDataContext(CreatePopupData("RALVEREL/" + "popup_instantiate_fullscreen_GGPass_Integration"), viewModel);
        OpenPopup2(data);
    }

    public int GetSystemId()
    {
        // Passes through the index of the topmost popup reported by _system.
        return _system.GetTopPopupIdx();
    }

    public void ShowGameResult(long gcKey, int clubNo, bool isUnionGame, 
        int gameOptionNo, long startTime, long endTime, short timeZoneMinute, long smallBlind, 
        long bigBlind, long ante, TableTypeId tableType, string title)
    {
        HSVariant2 args = new HSVariant2();
        // The PC prefab is chosen by AppEnvironment.IsGameProcess, not IsDesktopGameClient as in
        // the in-game guide and real-time result popups.
        var prefabPath = AppEnvironment.IsGameProcess() ? "InGame/" + "popup_instantiate_layer_Game_Result_PC" : "InGame/" + "popup_instantiate_layer_Game_Result";
        BundleExtensions.SetPrefabPath(args, prefabPath);
        BundleExtensions.SetGcKey(args, gcKey);
        // Type 0 marks a cash-game result. ShowTournamentGameResult opens the same prefab with
        // type 1 and a different key set, so the popup has to read this value to know which keys
        // exist.
        args.SetInt("type", 0);
        BundleExtensions.SetClubNo(args, clubNo);
        args.SetInt("is_union_game", isUnionGame ? 1 : 0);
        args.SetInt("game_option_no", gameOptionNo);
        args.SetLong("s_time", startTime);
        args.SetLong("e_time", endTime);
        // The short minute offset is widened to int for storage.
        args.SetInt("time_zone_minute", timeZoneMinute);
        args.SetLong("sb", smallBlind);
        args.SetLong("bb", bigBlind);
        args.SetLong("ante", ante);
        args.Set("si_no", tableType);
        args.SetText("title", title);
        OpenPopup2(args);
    }

    public void ShowKeypadNumber(
        RALVEREL.UISimpleKeyPad_Number.Info info, UnityEngine.Events.UnityAction<StringLongPair> onComplete,
        UnityEngine.Events.UnityAction<StringLongPair> onChange = null, UnityEngine.Events.UnityAction onClose = null,
        ThemeMode theme = ThemeMode.Auto)
    {
        HSVariant2 args = new HSVariant2();
        if (theme == ThemeMode.Auto) {
            // Auto is resolved here: when NumberFormatting.ShouldBlockClubLobby is true the dark
            // keypad is used, otherwise the light one whose prefab name ends in _W.
            theme = NumberFormatting.ShouldBlockClubLobby()
                ? ThemeMode.Dark
                : ThemeMode.Light;
        }
        string prefabPath = theme == ThemeMode.Dark
            ? "System/" + "popup_instantiate_layer_Keypad_Number"
            : "System/" + "popup_instantiate_layer_Keypad_Number_W";
        BundleExtensions.SetPrefabPath(args, prefabPath);
        args.Set("info", info);
        args.Set("onComplete", onComplete);
        // Optional callbacks are stored even when null, so the popup must allow onChange and
        // onClose to be missing.
        args.Set("onChange", onChange);
        args.Set("onClose", onClose);
        OpenPopup2(args);
    }

    public void ShowInGameGuide(ListPanelModel model)
    {
        string prefabPath = AppEnvironment.IsDesktopGameClient() ? "InGame/" + "popup_instantiate_layer_Guide_InGame_PC" : "InGame/" + "popup_instantiate_layer_Guide_InGame";
        HSVariant2 data = BundleExtensions.SetDataContext(CreatePopupData(prefabPath), model);
        OpenPopup2(data);
    }

    public bool ShowRealTimeResult(RALVEREL.TablePopupController controller, 
        long gcKey, int clubNo, bool isUnionGame, string title, string description, 
        TableTypeId tableType, string stakes, long time, int count, bool option, int current, int total)
    {
        // A missing controller is logged, and the call returns the result of Logger.LogError
        // instead of true.
        if (null == controller) return Logger.LogError("TablePopupController", "controller is null");

        HSVariant2 data = new HSVariant2();
        string prefabPath = AppEnvironment.IsDesktopGameClient() ? "InGame/" + "popup_instantiate_Real_Time_Result_PC" : "InGame/" + "popup_instantiate_Real_Time_Result";
        BundleExtensions.SetPrefabPath(data, prefabPath);
        BundleExtensions.SetGcKey(data, gcKey);
        // The constructor takes stakes before description, the reverse of this method's parameter
        // order, so these two arguments are passed in the constructor's order.
        var showData = new RALVEREL.InGameRealTimeResultPopup.ResultShowData(clubNo, isUnionGame, tableType, title,
            stakes, description, time, count, option, current,
            total);
        data.Set("show_data", showData);
        // Opens on the table's own popup controller at the TopMost layer instead of the manager,
        // so the popup belongs to that table's view.
        controller.OpenPopup(data, WindowLayer.TopMost);
        return true;
    }

    public void ShowMembershipCheck(bool isBraintreeOfPsp, bool isXsollaOfSbsc, bool isUnablePurchase, bool isDownReserve, bool canNoMoreUpDownForPC)
    {
        RALVEREL.BasePopupMonoBehaviour popup;
        popup = GetPopup(PopupType2.GetMemberShipCheckPopup);
        // Returns early if the membership-check popup is already open, which stops a second copy
        // from stacking on top of it.
        if (null != popup) return;

        HSVariant2 args = new HSVariant2();
        BundleExtensions.SetPrefabPath(args, "Membership/" + "popup_instantiate_fullscreen_GetMemberShipCheck_W");
        args.SetBool("isBraintreeOfPsp", isBraintreeOfPsp);
        args.SetBool("isXsollaOfSbsc", isXsollaOfSbsc);
        args.SetBool("is_unable_purchase", isUnablePurchase);
        args.SetBool("isDownReserve", isDownReserve);
        args.SetBool("canNoMoreUpDownForPC", canNoMoreUpDownForPC);
        OpenPopup2(args);
    }

    public void ShowCreateTemplateLock()
    {
        HSVariant2 args = new HSVariant2();
        BundleExtensions.SetPrefabPath(args, "CreateGame/" + "popup_instantiate_layer_Create_Templete_Lock");
        OpenPopup2(args);
    }

    public void ShowSendMembership(int clubNo, int memberClubNo, string playerNickname, long playerNo, string playerId, 
        PokerPackets2.P_CLUB_USER_DATA avatar, TicketTier avatarMembership, string flagImg, string roleImg, bool isMembershipSubscription)
    {
        HSVariant2 args = new HSVariant2();
        BundleExtensions.SetPrefabPath(args, "Club/" + "popup_instantiate_fullscreen_Send_Membership");
        BundleExtensions.SetClubNo(args, clubNo);
        args.SetInt("member_club_no", memberClubNo);
        args.SetText("player_nickname", playerNickname);
        args.SetText("player_id", playerId);
        args.SetLong("player_no", playerNo);
        args.Set("avatar", avatar);
        // The tier enum is narrowed to byte and then stored as an int.
        args.SetInt("avatar_membership", (byte)avatarMembership);
        args.SetText("flag_img", flagImg);
        args.SetText("role_img", roleImg);
        args.SetBool("is_membership_subscription", isMembershipSubscription);
        OpenPopup2(args);
    }
    
    public void ShowCouponInput()
    {
        HSVariant2 args = new HSVariant2();
        BundleExtensions.SetPrefabPath(args, "System/" + "popup_instantiate_fullscreen_coupon_input");
        OpenPopup2(args);
    }
    
    public bool ShowTournamentMessageNotice(RALVEREL.TablePopupController controller, long gcKey, long serverTime)
    {
        if (null == controller) return Logger.LogError("TablePopupController", "controller is null");

        // Any pre-start notice already on this table is closed first, even when the checks below
        // then decide not to open a new one.
        controller.ClosePopup(PopupType2.MessageNotice_PreStart);

        // The server time is converted to a local date and compared with the local clock in whole
        // seconds.
        int seconds = TimeHelpers.SecondsBetween(System.DateTime.Now, TimeHelpers.UnixToLocalDate(serverTime, true));
        // With no server time, or when the target is less than a second away (seconds is 0),
        // nothing opens and false is returned. Example: a serverTime equal to the current moment
        // gives 0 seconds and no popup.
        if (serverTime == 0 || seconds == 0) return false;

        HSVariant2 args = new HSVariant2();
        BundleExtensions.SetPrefabPath(args, "Tournament/" + "popup_instantiate_layer_MessageNotice_PreStart");
        args.SetLong("sv_time", serverTime);
        controller.OpenPopup(args, WindowLayer.Normal);
        return true;
    }
    
    public void ShowMembershipCasinoPopup(UnityEngine.GameObject parent, RALVEREL.TournamentPayOutMTTPopup.TYPE type, ClubSngRate payoutType, bool isRevisionPos)
    {
        HSVariant2 args = new HSVariant2();
        BundleExtensions.SetPrefabPath(args, "member_user_no");
        args.SetInt("vm", (int)type);
        args.Set("2.4.5.7", parent);
        args.SetInt(".contact", (int)payoutType);
        args.Set("msg_get_membership_casino", isRevisionPos);
        // Opens on the Bottom layer, unlike most popups here, which use OpenPopup2's default
        // layer.
        OpenPopup2(args, WindowLayer.Bottom);
    }
    
    public void ShowLoading(bool show, bool dim, string message = "", bool useTimeout = true, float timeout = 11f)
    {
        if (UnityExtensions.IsValid(_viewHolder) && UnityExtensions.IsValid(_viewHolder.LoadingController)) {
            // Forwards every option unchanged. The default timeout of 11 is passed as given, along
            // with useTimeout.
            _viewHolder.LoadingController.Show(show, dim, message, useTimeout, timeout);
        }
    }

    public bool Ready
    {
        // True once the view holder is valid. Until then, the wide notice, loading and
        // network-wait methods silently do nothing.
        get { return UnityExtensions.IsValid(_viewHolder); }
    }

    void ShowToast(string message, MessageBoxKind toastType, bool forceWhite, long gcKey = -1)
    {
        RALVEREL.ToastPopup popup;
        // When a toast popup is already open, the new message is appended to it with AddMessage
        // and no second toast is created.
        popup = (GetPopup(PopupType2.ToastPopup)) as RALVEREL.ToastPopup;
        if (!object.ReferenceEquals(null, popup)) {
            popup.AddMessage(message, toastType);
            return;
        }

        HSVariant2 data = new HSVariant2();
        // The white (_W) toast is used when forceWhite is set or the club lobby is not blocked.
        // The dark toast is used only when forceWhite is false and ShouldBlockClubLobby is true.
        // This matches the keypad theme rule, with forceWhite as an override.
        string prefabPath = forceWhite || !NumberFormatting.ShouldBlockClubLobby() ? "System/" + "popup_instantiate_layer_Toast_message_W" : "System/" + "popup_instantiate_layer_Toast_message";
        BundleExtensions.SetPrefabPath(data, prefabPath);
        data.SetInt("toast_type", (int)toastType);
        data.SetText("message", message);

        // The toast goes to the table that gcKey points to when one has a popup controller.
        // Otherwise, for example when no table matches the default -1, it opens at the manager
        // level. Both paths use the TopMost layer.
        RALVEREL.TablePopupController controller = TableExtensions.GetTablePopupById(gcKey);
        if (null == controller)
        {
            OpenPopup2(data, WindowLayer.TopMost);
            return;
        }
        controller.OpenPopup(data, WindowLayer.TopMost);
    }

    public void ShowAdminHandHistory(int clubNo)
    {
        HSVariant2 args = new HSVariant2();
        BundleExtensions.SetPrefabPath(args, "Admin/" + "popup_instantiate_fullscreen_Admin_Hand_History");
        BundleExtensions.SetClubNo(args, clubNo);
        OpenPopup2(args);
    }

    public void ShowProfileSetting()
    {
        HSVariant2 data = new HSVariant2();
        BundleExtensions.SetPrefabPath(data, "Lobby/" + "popup_instantiate_fullscreen_W_Profile_Setting");
        OpenPopup2(data);
    }

    public void ShowGGPassChooseAvatar(AvatarSelectPopupViewModel viewModel)
    {
        HSVariant2 data = BundleExtensions.SetDataContext(CreatePopupData("RALVEREL/" + "popup_instantiate_bottom_GGPass_ChooseAvatar"), viewModel);
        OpenPopup2(data);
    }

    public void ShowClubChangeNameLogoCover(
        int clubNo, string clubImg, string clubImgPrev, string clubName, string clubId, string clubCoverImg, string clubCoverImgPrev)
    {
        HSVariant2 data = new HSVariant2();
        BundleExtensions.SetPrefabPath(data, "Club/" + "popup_instantiate_layer_Change_Name_Logo_Cover");
        BundleExtensions.SetClubNo(data, clubNo);
        data.SetText("club_img_", clubImg);
        data.SetText("club_img_prev_", clubImgPrev);
        data.SetText("club_name_", clubName);
        data.SetText("club_id_", clubId);
        data.SetText("club_cover_img_", clubCoverImg);
        data.SetText("club_cover_img_prev_", clubCoverImgPrev);
        OpenPopup2(data);
    }
    
    public void ShowClubLeaderboardDetail(int clubNo, int leaderboardNo, bool recordPanel)
    {
        HSVariant2 args = new HSVariant2();
        BundleExtensions.SetPrefabPath(args, "System/" + "club_leaderboard/popup_instantiate_fullscreen_Admin_Leaderboard_detail");
        BundleExtensions.SetClubNo(args, clubNo);
        args.SetInt("lb_no", leaderboardNo);
        args.SetBool("record_panel_yn", recordPanel);
        OpenPopup2(args);
    }

    public void ShowSlotCasinoOfferCompleted()
    {
        HSVariant2 data = CreatePopupData("SlotCasino/popup_instantiate_layer_SlotCasino_Offer_completed");
        OpenPopup2(data);
    }

    /// <summary>
    /// Does nothing when no popup of this type is open. The immediate flag is passed to the
    /// overload that closes a popup instance.
    /// </summary>
    public void ClosePopup(PopupType2 type, bool immediate = false)
    {
        RALVEREL.BasePopupMonoBehaviour popup;
        popup = GetPopup(type);
        if (null != popup) {
            ClosePopup(popup, immediate);
        }
    }

    public void ShowSlotCasinoRedeem(CasinoChipExchangeController controller)
    {
        HSVariant2 data = BundleExtensions.SetDataContext(CreatePopupData("SlotCasino/popup_instantiate_fullscreen_SlotCasino_Redeem"), controller);
        OpenPopup2(data);
    }

    public void ShowTableSetting(long gcKey)
    {
        HSVariant2 data = new HSVariant2();
        // A gcKey of zero or less means no table, so the lobby settings prefab is used. A positive
        // key selects the in-table settings prefab.
        if (gcKey <= 0L) {
            BundleExtensions.SetPrefabPath(data, "Lobby/" + "popup_instantiate_fullscreen_Game_Setting_W");
        }
        else {
            INetworkClient relay;
            // When a relay client is available, it is started and the method returns, so no
            // in-table settings popup opens.
            if (NetworkBridge.TryGetRelay(out relay))
            {
                relay.Start();
                return;
            }
            BundleExtensions.SetPrefabPath(data, "popup_instantiate_layer_TableSetting");
        }
        // The gc key is stored for both branches, including the lobby case with a non-positive
        // key.
        BundleExtensions.SetGcKey(data, gcKey);

        // The duplicate check and the open both go to the same place: the table's controller when
        // one exists for gcKey, otherwise the manager. Either way, nothing opens if a
        // table-setting popup is already showing there.
        RALVEREL.TablePopupController controller = TableExtensions.GetTablePopupById(gcKey);
        if (null == controller)
        {
            if (null != GetPopup(PopupType2.InGameTableSetting)) {
                return;
            }
            OpenPopup2(data);
            return;
        }
        if (null != controller.GetPopup(PopupType2.InGameTableSetting)) {
            return;
        }
        controller.OpenPopup(data, WindowLayer.TopMost);
    }

    public void ShowGGPassSignUp()
    {
        SignUpWebView signUpView = new SignUpWebView(ContextHelper.GetServiceContainer());
        HSVariant2 data = BundleExtensions.SetDataContext(CreatePopupData("RALVEREL/" + "popup_instantiate_fullscreen_GGPass_SignUp"), signUpView);
        OpenPopup2(data);
    }

    public void ShowCounterTrade(int clubNo)
    {
        INetworkClient relay;
        // When a relay client is available, it is flushed and the method returns without opening
        // the counter popup.
        if (NetworkBridge.TryGetRelay(out relay))
        {
            relay.Flush();
            return;
        }

        PanelCatalog catalog = new PanelCatalog(clubNo, ContextHelper.GetServiceContainer());
        var withContext = BundleExtensions.SetDataContext(CreatePopupData("Counter/" + "popup_instantiate_fullscreen_Counter_Trade"), catalog);
        // SetDataContext and SetClubNo each return the bundle, so they are chained here, and the
        // bundle with both values is the one opened.
        var args = BundleExtensions.SetClubNo(withContext, clubNo);
        OpenPopup2(args);
    }

    void OnConfirmed(YesNoUnknown result, object state)
    {
        // Only a Yes answer sends the close. No and Unknown leave everything as it is, and state
        // is not used.
        if (result == YesNoUnknown.Yes)
        {
            SendClosePopup();
        }
    }

    public void ShowMembershipPurchaseComplete(int clubNo, int memberLimit)
    {
        HSVariant2 data = new HSVariant2();
        BundleExtensions.SetPrefabPath(data, "System/" + "popup_instantiate_layer_MemberShip_Purchase_Complete");
        BundleExtensions.SetClubNo(data, clubNo);
        data.SetInt("member_limit", memberLimit);
        OpenPopup2(data);
    }

    public bool ShowTopUp(RALVEREL.TablePopupController controller, long gcKey)
    {
        // Like the other table-bound methods, a null controller is logged and the result of
        // Logger.LogError is returned.
        if (null == controller) return Logger.LogError("TablePopupController", "controller is null");

        HSVariant2 data = new HSVariant2();
        string prefabPath = "popup_instantiate_layer_TopUp";
        BundleExtensions.SetPrefabPath(data, prefabPath);
        BundleExtensions.SetGcKey(data, gcKey);
        controller.OpenPopup(data, WindowLayer.TopMost);
        return true;
    }

    public void ShowTDollarRedeem()
    {
        HSVariant2 data = new HSVariant2();
        BundleExtensions.SetPrefabPath(data, "TDollar/" + "popup_instantiate_fullscreen_Me_Tdollar_Redeem_W");
        OpenPopup2(data);
    }

    public void ShowReEntry(int clubNo, int tourNo, long gcKey = -1L, string tourName = "")
    {
        HSVariant2 data = new HSVariant2();
        string prefabPath = "";
        // Desktop game clients get the PC re-entry layout and other clients get the mobile one.
        // All arguments are stored in the same way for both.
        if (AppEnvironment.IsDesktopGameClient())
        {
            prefabPath = "Tournament/" + "popup_instantiate_layer_ReEntry_PC";
        }
        else
        {
            prefabPath = "Tournament/" + "popup_instantiate_layer_ReEntry";
        }
        BundleExtensions.SetPrefabPath(data, prefabPath);
        BundleExtensions.SetClubNo(data, clubNo);
        data.SetInt("tour_no", tourNo);
        // gcKey defaults to -1 and tourName to an empty string. Both are stored whether or not the
        // caller supplied them.
        BundleExtensions.SetGcKey(data, gcKey);
        data.SetText("tour_name", tourName);
        OpenPopup2(data);
    }

    public bool ShowSmartHudNoteEdit(
        string nickname, long playerNo, string note, long gcKey)
    {
        HoldemTableViewModel table;
        // Needs a table tracked for this gc key with a valid view and a valid popup controller. If
        // any of these is missing, the method returns false and opens nothing.
        if (! Singleton2<TableManager>.Instance.TryGetTableByGcKey(gcKey, out table, out _)) return false;
        if (! UnityExtensions.IsValid(table.View) || ! UnityExtensions.IsValid(table.View.GetTablePopupController()))
            return false;

        NoteEditViewModel noteEdit = new NoteEditViewModel(nickname, playerNo, note, ContextHelper.GetServiceContainer(), gcKey);
        HSVariant2 data = CreatePopupData("InGame/SmartHUD/" + "popup_instantiate_center_SmartHUD_Note_Edit");
        // The return value of SetDataContext is not used here. The bundle built on the previous
        // line is the one opened.
        BundleExtensions.SetDataContext(data, noteEdit);

        // The note editor opens on the table's own popup controller at TopMost, so it belongs to
        // that table's view.
        table.View.GetTablePopupController().OpenPopup(data, WindowLayer.TopMost);
        return true;
    }

    public void ShowKeypadDate(UnityEngine.Events.UnityAction<StringLongPair> onComplete,
        UnityEngine.Events.UnityAction onClose = null, ThemeMode theme = ThemeMode.Auto)
    {
        HSVariant2 args = new HSVariant2();
        // Resolves Auto with the same rule as ShowKeypadNumber: a blocked club lobby selects the
        // dark prefab, otherwise the _W prefab is used.
        if (theme == ThemeMode.Auto) {
            theme = NumberFormatting.ShouldBlockClubLobby()
                ? ThemeMode.Dark
                : ThemeMode.Light;
        }
        string prefabPath = theme == ThemeMode.Dark
            ? "System/" + "popup_instantiate_layer_Keypad_Date"
            : "System/" + "popup_instantiate_layer_Keypad_Date_W";
        BundleExtensions.SetPrefabPath(args, prefabPath);
        args.Set("onComplete", onComplete);
        args.Set("onClose", onClose);
        OpenPopup2(args);
    }
    
    public void ShowClubPopupNotice(int clubNo, string title, string body, int noticeVer)
    {
        HSVariant2 data = new HSVariant2();
        BundleExtensions.SetPrefabPath(data, "Club/" + "popup_instantiate_layer_PopupNotice");
        BundleExtensions.SetClubNo(data, clubNo);
        data.SetText("title", title);
        data.SetText("body", body);
        data.SetInt("notice_ver", noticeVer);
        OpenPopup2(data);
    }

    public void ShowTournamentGameResult(long gcKey, int clubNo, bool isUnionGame,
        int tourNo, long prizePool, long bountyPrize, bool isBounty, long startTime,
        long endTime, short timeZoneMinute, TableTypeId tableType, string title, LevelStage satelliteStage,
        string targetName, int prizeCount, long restPrize, DayStage multiDay, bool isStop,
        System.Action onClosed = null)
    {
        HSVariant2 args = new HSVariant2();
        var prefabPath = AppEnvironment.IsGameProcess() ? "InGame/" + "popup_instantiate_layer_Game_Result_PC" : "InGame/" + "popup_instantiate_layer_Game_Result";
        BundleExtensions.SetPrefabPath(args, prefabPath);
        BundleExtensions.SetGcKey(args, gcKey);
        // Type 1 marks a tournament result in the same prefab that ShowGameResult opens with type
        // 0.
        args.SetInt("type", 1);
        BundleExtensions.SetClubNo(args, clubNo);
        args.SetInt("is_union_game", isUnionGame ? 1 : 0);
        args.SetInt("tour_no", tourNo);
        args.SetLong("prize_pool", prizePool);
        args.SetLong("bounty_prize", bountyPrize);
        args.SetBool("is_bounty", isBounty);
        args.SetLong("s_time", startTime);
        args.SetLong("e_time", endTime);
        args.SetInt("time_zone_minute", timeZoneMinute);
        args.Set("si_no", tableType);
        args.SetText("title", title);
        // Satellite stage and multi-day values are narrowed to byte and then stored as ints.
        args.SetInt("satelliteStage", (byte)satelliteStage);
        args.SetText("targetName", targetName);
        args.SetInt("prize_count", prizeCount);
        args.SetLong("rest_prize", restPrize);
        args.SetInt("multiDay", (byte)multiDay);
        args.SetBool("isStop", isStop);
        // This result goes through Seq.AutoPopup with the gc key instead of OpenPopup2, and
        // onClosed is passed along with it.
        Seq.AutoPopup(gcKey, args, WindowLayer.TopMost, onClosed);
    }

    public void ShowBBJTopUpHistory(int clubNo)
    {
        BBJSettingTopUpHistoryViewModel model = new BBJSettingTopUpHistoryViewModel(clubNo, ContextHelper.GetServiceContainer());
        HSVariant2 data = BundleExtensions.SetDataContext(CreatePopupData("BBJ/" + "popup_instantiate_fullscreen_BBJ_TopUp_History"), model);
        OpenPopup2(data);
    }

    void HandleNetworkWaitShow(NetworkMessages.ConnectMessage message)
    {
        // Any connect message clears the network-wait overlay completely, not just hides it,
        // whatever the message holds.
        HideNetworkWait(true);
    }

    public void ShowSngPayouts(
        UnityEngine.GameObject parent, RALVEREL.TournamentPayOutSNGPopup.ViewerRole type, ClubSngRate payoutType, bool isRevisionPos)
    {
        HSVariant2 args = new HSVariant2();
        BundleExtensions.SetPrefabPath(args, "Tournament/" + "popup_instantiate_layout_SNG_PayOuts");
        args.SetInt("type", (int)type);
        args.Set("parent", parent);
        args.SetInt("payout_type", (int)payoutType);
        // The revision flag is stored with the untyped Set rather than SetBool.
        args.Set("Is_Revision_Pos", isRevisionPos);
        OpenPopup2(args);
    }
    
    public void ShowClubListDetailUnion(int clubNo, int targetClubNo)
    {
        HSVariant2 args = new HSVariant2();
        BundleExtensions.SetPrefabPath(args, "Union/" + "popup_instantiate_layer_Club_List_Detail_Union");
        BundleExtensions.SetClubNo(args, clubNo);
        args.SetInt("target_club_no", targetClubNo);
        OpenPopup2(args);
    }

    public void ShowClubData(int clubNo)
    {
        HSVariant2 args = new HSVariant2();
        BundleExtensions.SetPrefabPath(args, "ClubData/" + "popup_instantiate_fullscreen_ClubData");
        BundleExtensions.SetClubNo(args, clubNo);
        OpenPopup2(args);
    }
    
    public void ShowGGPassCitizenship(CitizenshipChangeViewModel viewModel)
    {
        HSVariant2 data = BundleExtensions.SetDataContext(CreatePopupData("RALVEREL/" + "popup_instantiate_bottom_GGPass_Citizenship"), viewModel);
        OpenPopup2(data);
    }

    public void ShowClubPage(int clubNo)
    {
        HSVariant2 args = new HSVariant2();
        BundleExtensions.SetPrefabPath(args, "");
        BundleExtensions.SetClubNo(args, clubNo);
        OpenPopup2(args);
    }
    
    public void HideNetworkWait(bool clear = false)
    {
        // Requires a valid view holder and network-wait component. With clear, the method calls
        // Clear and returns. Otherwise it only calls HidePopup.
        if (UnityExtensions.IsValid(_viewHolder) && UnityExtensions.IsValid(_viewHolder.NetworkWait)) {
            if (clear) {
                _viewHolder.NetworkWait.Clear();
                return;
            }
            _viewHolder.NetworkWait.HidePopup();
        }
    }

    public void ShowCandidateGame(int clubNo, int gameNo, CandidateGamePopupModel.PanelKind panelKind)
    {
        // The model gets the club, service container, panel kind and game number, and reaches the
        // popup as its data context rather than as separate keys.
        CandidateGamePopupModel model = new CandidateGamePopupModel(clubNo, ContextHelper.GetServiceContainer(), panelKind, gameNo);
        HSVariant2 data = BundleExtensions.SetDataContext(CreatePopupData("Club/" + "popup_instantiate_layer_CandidateGame"), model);
        OpenPopup2(data);
    }

    public void ShowQRCodeSendMail()
    {
        HSVariant2 data = new HSVariant2();
        BundleExtensions.SetPrefabPath(data, "Lobby/" + "popup_instantiate_fullscreen_W_QRCode_SendMail");
        OpenPopup2(data);
    }
}
