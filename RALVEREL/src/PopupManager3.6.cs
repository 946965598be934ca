/*
 * Builds an HSVariant2 parameter buffer for each popup and hands it on to be shown. Each Open
 * method stores a prefab path and the keys that popup reads. Most then call OpenPopup2 on the
 * Normal layer. A few go through a table's TablePopupController or Seq.AutoPopup on TopMost
 * instead, and one opens an external browser page. Several methods check first and return early,
 * without feedback, when an event is inactive, the external web URL is empty, or a popup of the
 * same type already exists according to GetPopup. The shared _system object holds the open popups;
 * the status, sync, back-key and top-popup methods delegate to it. ShowPopup is the lower-level
 * path: it picks a parent object from _viewHolder by layer and asks _system to create the popup.
 */
using System;
using RALVEREL;
using Loxodon.Framework.Services;

public partial class PopupManager3 : Singleton2<PopupManager3>
{
    public void OpenAgentUnlinkPopup(int clubNo, ClubMembers.ClubMemberInfo from, ClubMembers.ClubMemberInfo to)
    {
        var buffer = new HSVariant2();
        BundleExtensions.SetPrefabPath(buffer, "Club/popup_instantiate_layer_Agent_UnLink");
        BundleExtensions.SetClubNo(buffer, clubNo);
        // The member records are stored as objects under "from" and "to", so the popup must read
        // them back with these exact keys.
        buffer.Set("from", from);
        buffer.Set("to", to);
        
        OpenPopup2(buffer, WindowLayer.Normal, null);
    }
    
    public void OpenSlotCasinoOfferPopup()
    {
        // The event model comes from the shared service container, not from a parameter, so this
        // reflects whatever event the lobby currently holds.
        var service = ContextHelper.GetServiceContainer().Resolve<EventLobbyModel>();
        var eventModel = service.Model.OpenEvent;
        // An inactive event opens nothing and reports nothing to the caller.
        if (!eventModel.IsActivated)
            return;

        var buffer = CreatePopupData("SlotCasino/popup_instantiate_layer_SlotCasino_Offer");
        // The event's remaining time is passed as a long under "endsIn" for the offer popup to
        // show.
        buffer.SetLong("endsIn", eventModel.EndsIn);
        
        OpenPopup2(buffer, WindowLayer.Normal, null);
    }
    
    public void OpenCustomizeSettingPopup(long gcKey)
    {
        var buffer = new HSVariant2();
        // The sign of gcKey picks the layout, and gcKey itself is not stored. For example, 0 or -1
        // picks the full-screen lobby prefab, while 12345 picks the in-game layer prefab.
        if (gcKey <= 0)
            BundleExtensions.SetPrefabPath(buffer, "Lobby/popup_instantiate_fullscreen_W_Customize_Setting");
        else
            BundleExtensions.SetPrefabPath(buffer, "InGame/popup_instantiate_layer_Customize_Setting");
        OpenPopup2(buffer, WindowLayer.Normal, null);
    }
    
    public void OpenLobbyGuidePopup(ListPanelModel guideModel, bool isLobbyPC = true)
    {
        // With the default isLobbyPC = true the plain guide prefab is used; false selects the "_W"
        // variant.
        var fileName = isLobbyPC ? "Lobby/popup_instantiate_layer_Guide_Lobby" : "Lobby/popup_instantiate_layer_Guide_Lobby_W";
        // The guide model becomes the popup's data context instead of being stored as individual
        // keys.
        var buffer = BundleExtensions.SetDataContext(CreatePopupData(fileName), guideModel);
        
        OpenPopup2(buffer, WindowLayer.Normal, null);
    }
    
    public void OpenClubMemberPopup(int clubNo)
    {
        var buffer = new HSVariant2();
        BundleExtensions.SetPrefabPath(buffer, "Club/popup_instantiate_fullscreen_Club_Member");
        BundleExtensions.SetClubNo(buffer, clubNo);
        OpenPopup2(buffer, WindowLayer.Normal, null);
    }
    
    public void OpenTournamentPayOutPopup(TournamentPayOutMTTPopup.TYPE type, string tournament_name, string total_buyin)
    {
        var buffer = new HSVariant2();
        BundleExtensions.SetPrefabPath(buffer, "Tournament/popup_instantiate_layout_MTT_PayOuts");
        // The enum is stored as its int value, so the popup has to cast it back to
        // TournamentPayOutMTTPopup.TYPE.
        buffer.SetInt("type", (int)type);
        buffer.SetText("tournament_name", tournament_name);
        buffer.SetText("total_buyin", total_buyin);
        OpenPopup2(buffer, WindowLayer.Normal, null);
    }

    public bool TryOpenOptionNoticePopup(long gcKey, InfoPopupModel model)
    {
        // The popup belongs to a specific table, so the controller is looked up by gcKey rather
        // than using the global popup path.
        TablePopupController controller = TableExtensions.GetTablePopupById(gcKey);
        // A false result tells the caller that no valid table controller exists for this gcKey and
        // nothing was opened.
        if(!UnityExtensions.IsValid(controller)) return false;
        
        // The buffer carries both the gcKey and the model, so the notice popup can tell which
        // table it belongs to.
        var buffer = BundleExtensions.SetDataContext(BundleExtensions.SetGcKey(CreatePopupData("popup_instantiate_layer_OptionNotice"), gcKey), model);
        // The notice opens on TopMost inside the table's own controller, not through OpenPopup2.
        controller.OpenPopup(buffer, WindowLayer.TopMost, null);
        return true;
    }
    
    public int GetSystemStatus()
    {
        // Returns the number of popups that _system reports.
        return _system.GetCount();
    }
    
    public void OpenLeaderboardCreatePopup(int clubNo, ClubPackets.P_Club_TLB_Template template = null)
    {
        var buffer = new HSVariant2();
        BundleExtensions.SetPrefabPath(buffer, "System/club_leaderboard/popup_instantiate_fullscreen_Admin_Leaderboard_Create_New");
        BundleExtensions.SetClubNo(buffer, clubNo);
        // A null template, which is the default, means the leaderboard is built from scratch.
        buffer.Set("template", template);
        // A null "edit" with edit_yn false puts the shared leaderboard screen into create mode;
        // announce_yn starts as true.
        buffer.Set("edit", null);
        buffer.SetBool("edit_yn", false);
        buffer.SetBool("announce_yn", true);
        
        OpenPopup2(buffer, WindowLayer.Normal, null);
    }
    
    public void OpenJoinClubPopup(ClubPackets3.P_Club_Join_Search_RES temp)
    {
        var buffer = new HSVariant2();
        BundleExtensions.SetPrefabPath(buffer, "Club/popup_instantiate_fullscreen_W_Join_Club");
        buffer.Set("data", temp);
        OpenPopup2(buffer, WindowLayer.Normal, null);
    }
    
    public void OpenMultiTablePopup(GameCategory gameCategory, int clubNo = 0, int unionNo = 0)
    {
        var buffer = new HSVariant2();
        BundleExtensions.SetPrefabPath(buffer, "InGame/popup_instantiate_fullscreen_WB_MultiTable");
        // The game category is stored under "gameProcessType". clubNo and unionNo default to 0
        // when the caller leaves them out.
        buffer.SetInt("gameProcessType", (int)gameCategory);
        BundleExtensions.SetClubNo(buffer, clubNo);
        buffer.SetInt("unionNo", unionNo);
        OpenPopup2(buffer, WindowLayer.Normal, null);
    }
    
    public void OpenRedeemConfirmPopup(RedeemPopup model)
    {
        var buffer = BundleExtensions.SetDataContext(CreatePopupData("SlotCasino/popup_instantiate_fullscreen_SlotCasino_RedeemConfirm"), model);
        OpenPopup2(buffer, WindowLayer.Normal, null);
    }
    
    public void OpenLiveTicketDetailPopup()
    {
        var buffer = new HSVariant2();
        BundleExtensions.SetPrefabPath(buffer, "Lobby/popup_instantiate_fullscreen_Me_LiveTicket_detail_W");

        OpenPopup2(buffer, WindowLayer.Normal, null);
    }
    
    public void OpenBbjPopup(int clubNo)
    {
        // The jackpot view model is built here from clubNo and the service container, and it
        // becomes the popup's data context.
        ClubJackpotViewModel param = new ClubJackpotViewModel(clubNo, ContextHelper.GetServiceContainer());
        var buffer = BundleExtensions.SetDataContext(CreatePopupData("BBJ/popup_instantiate_fullscreen_BBJ"), param);
        OpenPopup2(buffer, WindowLayer.Normal, null);
    }

    public void OpenTournamentRegistrationPopup(int tour_no, string title, string eligible, bool complete_yn = false, bool baroEnter = false)
    {
        var buffer = new HSVariant2();
        BundleExtensions.SetPrefabPath(buffer, "OnlineSatellite/popup_instantiate_layer_Tournament_Registration_W");
        buffer.SetInt("tour_no", tour_no);
        buffer.SetText("title", title);
        buffer.SetText("eligible", eligible);
        buffer.SetBool("complete_yn", complete_yn);
        // The parameter baroEnter is stored under the key "baro_enter".
        buffer.SetBool("baro_enter", baroEnter);
        OpenPopup2(buffer, WindowLayer.Normal, null);
    }
    
    public void OpenGgPassNickNamePopup(NicknameChangeView param)
    {
        var buffer = BundleExtensions.SetDataContext(CreatePopupData("RALVEREL/popup_instantiate_fullscreen_GGPass_NickName"), param);
        OpenPopup2(buffer, WindowLayer.Normal, null);
    }
    
    public void OpenUnionDescriptionPopup(ClubPackets3.P_Club_Union_Main_Before_RES param)
    {
        var buffer = new HSVariant2();
        BundleExtensions.SetPrefabPath(buffer, "Union/popup_instantiate_fullscreen_Union_Description");
        buffer.Set("Club_Union_Main_Before_RES", param);
        OpenPopup2(buffer, WindowLayer.Normal, null);
    }
    
    public void OpenAdminGameDataPopup(int clubNo)
    {
        var buffer = new HSVariant2();
        BundleExtensions.SetPrefabPath(buffer, "Admin/popup_instantiate_fullscreen_Admin_GameData");
        BundleExtensions.SetClubNo(buffer, clubNo);
        OpenPopup2(buffer, WindowLayer.Normal, null);
    }
    
    public void OpenDateTimeSelectPopup(DateTimeSelectPopup.DateTimePopupType type, DateTimeSelectPopup.TimeSlot timeType, long start_time, long reg_time, Action<long[]> onComplete)
    {
        var buffer = new HSVariant2();
        BundleExtensions.SetPrefabPath(buffer, "popup_instantiate_layer_DateTimeSelect");
        buffer.SetInt("type", (int)type);
        buffer.SetInt("time_type", (int)timeType);
        buffer.SetLong("start_time", start_time);
        buffer.SetLong("reg_time", reg_time);
        // The callback is stored in the buffer, and the popup later calls it with an array of long
        // values.
        buffer.Set("onComplete", onComplete);
        OpenPopup2(buffer, WindowLayer.Normal, null);
    }
    
    public void OpenBraintreeShopPopup(string item)
    {
        var shopUrl = ApiClient.Domains.ExternalWebUrl;
        // Without an external web URL there is nothing to load, so no shop popup opens.
        if (string.IsNullOrEmpty((string)shopUrl))
            return;

        // Only one Braintree shop popup may exist; a second request is dropped while one is open.
        if (null != GetPopup(PopupType2.Braintree_Shop, -1L))
            return;
        
        var buffer = new HSVariant2();
        BundleExtensions.SetPrefabPath(buffer, "Shop/popup_instantiate_fullscreen_braintree_Shop");
        buffer.SetText("url", (string)shopUrl);
        buffer.SetText("uid", Singleton2<UserAccount>.Instance.GetUserId());
        buffer.SetText("email", Singleton2<UserAccount>.Instance.GetEmail());
        buffer.SetText("title", "SHOP");
        // "p" is 1 here and 3 in OpenBraintreeShopAltPopup. Apart from the parameter name, that
        // value is the only difference between the two methods.
        buffer.SetInt("p", 1);
        buffer.SetText("item", item);
        
        OpenPopup2(buffer, WindowLayer.Normal, null);
    }
    
    public void OpenTournamentEntryPopup(int clubNo, int tournament_no, bool withdraw, long gcKey = -1, string tournamentName = "")
    {
        var buffer = new HSVariant2();
        var popupPath = "";
        // A club number of zero selects a re-entry popup, with a separate layout for the desktop
        // client. Any other club number selects the club registration popup.
        if (NumberFormatting.IsZero(clubNo))
        {
            popupPath = AppEnvironment.IsDesktopGameClient()
                ? "Tournament/popup_instantiate_layer_ReEntry_PC"
                : "Tournament/popup_instantiate_layer_ReEntry";
        }
        else
        {
            popupPath = "Tournament/popup_instantiate_layer_TournamentRegistration";
        }

        BundleExtensions.SetPrefabPath(buffer, popupPath);
        BundleExtensions.SetClubNo(buffer, clubNo);
        buffer.SetInt("tour_no", tournament_no);
        // The withdraw flag is stored under "re_entry".
        buffer.SetBool("re_entry", withdraw);
        // gcKey defaults to -1 when the entry is not tied to a table.
        BundleExtensions.SetGcKey(buffer, gcKey);
        buffer.SetText("tour_name", tournamentName);
        OpenPopup2(buffer, WindowLayer.Normal, null);
    }
    
    public void OpenBbjCustomizationFilterPopup(int selectedIndex,
        ClubPermissions.BlindStructure buttonTheme,
        Action<int> onSelect,
        int clubNo)
    {
        // The selection dialog model receives the callback, the chosen index and -1L, and it is
        // used as the popup's data context.
        var param = new SelectionDialog(selectedIndex, buttonTheme, onSelect, clubNo,
            ContextHelper.GetServiceContainer(), -1L);
        var buffer = BundleExtensions.SetDataContext(CreatePopupData("BBJ/popup_instantiate_bottom_BBJ_Customization_Filter_Trigger"), param);
        OpenPopup2(buffer, WindowLayer.Normal, null);
    }

    /// <summary>
    /// The result is true on every call, whatever OpenPopup2 does.
    /// </summary>
    public bool OpenInsufficientBalancePopup(int clubNo, long balance, long min_buyin)
    {
        var buffer = new HSVariant2();

        string popupPath = "popup_instantiate_layer_InsufficientBalance";

        BundleExtensions.SetPrefabPath(buffer, popupPath);
        // "is_waitlist" is always true here; balance and min_buyin are stored as longs for the
        // popup to compare or display.
        buffer.SetBool("is_waitlist", true);
        BundleExtensions.SetClubNo(buffer, clubNo);
        buffer.SetLong("balance", balance);
        buffer.SetLong("min_buyin", min_buyin);

        OpenPopup2(buffer, WindowLayer.Normal, null);
        return true;
    }
    
    public void SyncSystem(int tourNo = 0, int serialNo = 0, bool restoreCounter = true)
    {
        // The tourNo, serialNo and restoreCounter arguments are passed straight to
        // _system.CloseFilteredPopups. The defaults are 0, 0 and true.
        _system.CloseFilteredPopups(tourNo, serialNo, restoreCounter);
    }
    
    public void OpenPurchaseProgressPrimaryPopup(string message)
    {
        // The URL is only checked here and is not put into the buffer; an empty URL still stops
        // the popup from opening.
        if (string.IsNullOrEmpty((string)ApiClient.Domains.ExternalWebUrl))
            return;

        var buffer = new HSVariant2();
        BundleExtensions.SetPrefabPath(buffer, "Lobby/popup_instantiate_fullscreen_Purchase_progress_PC");
        // Type 1 marks this primary variant; OpenPurchaseProgressSecondaryPopup uses type 3 and
        // membership purchases use type 2 with the same prefab.
        buffer.SetInt("type", 1);
        buffer.SetText("item_id", message);
        
        OpenPopup2(buffer, WindowLayer.Normal, null);
    }
    
    public bool CanSystemProceed(int popupId, bool force)
    {
        // Returns whatever _system.TryCloseTopPopup reports for this popup id and force flag.
        return _system.TryCloseTopPopup(popupId, force);
    }

    /// <summary>
    /// Closes the topmost popup as the back key would; popups that refuse a back stay open.
    /// </summary>
    public void BackKeyClosePopup()
    {
        // The index of the current top popup comes from _system, and force is true.
        _system.TryCloseTopPopup(_system.GetTopPopupIdx(), true);
    }
    
    public bool OpenNftDetailPopup(TablePopupController controller, long userNo, string userId)
    {
        // A null controller logs an error and returns LogError's result, and nothing is opened.
        if(null == controller)
            return Logger.LogError("TablePopupController", "controller is null");
        
        var buffer = new HSVariant2();

        string popupPath = "InGame/popup_instantiate_layer_NFT_Detail";

        BundleExtensions.SetPrefabPath(buffer, popupPath);
        // The user number goes into the gcKey slot, so the detail popup reads the user from there.
        BundleExtensions.SetGcKey(buffer, userNo);
        buffer.SetText("user_id", userId);
        // The NFT detail opens on TopMost through the table's own controller.
        controller.OpenPopup(buffer, WindowLayer.TopMost, null);
        return true;
    }

    public void OpenMembershipBuyPopup(bool IsPsp, bool isXsolla, bool is_unable_purchase, bool isDownReserve, GetMemberShipBuyPopup.MembershipActionType type,
        TicketTier membership)
    {
        // Only one membership web-view popup may exist at a time.
        if (null != GetPopup(PopupType2.GetMemberShipWebViewPopup, -1L))
            return;

        // IsPsp chooses the membership web view; otherwise the shared purchase-progress prefab is
        // used and marked with type 2 below.
        var path = IsPsp ? @"Membership/popup_instantiate_fullscreen_GetMemberShipWebView_W" : "Lobby/popup_instantiate_fullscreen_Purchase_progress_PC";
        var buffer = new HSVariant2();
        BundleExtensions.SetPrefabPath(buffer, path);

        if (!IsPsp) buffer.SetInt("type", 2);

        buffer.SetBool("isBraintreeOfPsp", IsPsp);
        buffer.SetBool("isXsollaOfSbsc", isXsolla);
        buffer.SetBool("is_unable_purchase", is_unable_purchase);
        buffer.SetBool("isDownReserve", isDownReserve);
        // Both enums are narrowed to byte and then stored as ints, so their values must fit in a
        // byte.
        buffer.SetInt("actionType", (byte)type);
        buffer.SetInt("membership", (byte)membership);

        // A non-PSP ManagePage request opens no popup. Instead the browser goes to the external
        // URL's "/xsolla" path, with a query built from the whole buffer.
        if (!IsPsp && GetMemberShipBuyPopup.MembershipActionType.ManagePage == type)
        {
            ApiClient.OpenInBrowser($"{ApiClient.Domains.ExternalWebUrl}/xsolla?value={NumberFormatting.BuildMembershipPurchaseQuery(buffer)}");
        }
        else OpenPopup2(buffer, WindowLayer.Normal, null);
    }
    
    public void CloseCreateGamePopup(YesNoUnknown result, object data)
    {
        // Only a Yes result closes anything; any other result leaves the create-game popup open.
        if (result == YesNoUnknown.Yes)
        {
            // The popup found for ClubCreateGame is cast to Lobby_Create_Game_Popup, and the code
            // checks for null before closing it.
            var popup = (Lobby_Create_Game_Popup)GetPopup(PopupType2.ClubCreateGame, -1L);
            if (popup != null)
            {
                popup.ClosePopup(false);
            }
        }
    }
    
    public void OpenClubDownlinePlayerPopup(int clubNo, long agent_no, string agent_id, string agent_name, string alias_text)
    {
        var buffer = new HSVariant2();
        BundleExtensions.SetPrefabPath(buffer, "Club/popup_instantiate_fullscreen_Club_Downline_Player");
        BundleExtensions.SetClubNo(buffer, clubNo);
        // The agent's number, id, name and alias go in as separate keys for the downline list
        // popup.
        buffer.SetLong("agent_no", agent_no);
        buffer.SetText("agent_id", agent_id);
        buffer.SetText("agent_name", agent_name);
        buffer.SetText("alias_text", alias_text);
        OpenPopup2(buffer, WindowLayer.Normal, null);
    }
    
    public void OpenReferAFriendPopup()
    {
        var buffer = new HSVariant2();
        BundleExtensions.SetPrefabPath(buffer, "Lobby/popup_instantiate_layer_W_Refer_A_Friend_Opening");
        OpenPopup2(buffer, WindowLayer.Normal, null);
    }
    
    public void OpenMemberRoleChangePopup(int clubNo, string playerNickName, long memberSeq, string playerId, PokerPackets2.P_CLUB_USER_DATA avatar, TicketTier productMemberships, string flagImg, string roleImg, string changeRole)
    {
        var buffer = new HSVariant2();
        BundleExtensions.SetPrefabPath(buffer, "Club/popup_instantiate_layer_Member_Role_Change");
        BundleExtensions.SetClubNo(buffer, clubNo);
        buffer.SetText("player_nickname", playerNickName);
        buffer.SetText("player_id", playerId);
        buffer.SetLong("player_no", memberSeq);
        buffer.Set("avatar", avatar);
        // The membership tier is narrowed to byte before it is stored as an int.
        buffer.SetInt("avatar_membership", (byte)productMemberships);
        buffer.SetText("flag_img", flagImg);
        buffer.SetText("role_img", roleImg);
        buffer.SetText("change_role", changeRole);
        OpenPopup2(buffer, WindowLayer.Normal, null);
    }
    
    public void OpenMyTournamentPopup()
    {
        var buffer = new HSVariant2();
        BundleExtensions.SetPrefabPath(buffer, "Lobby/popup_instantiate_fullscreen_W_My_Tournament");
        OpenPopup2(buffer, WindowLayer.Normal, null);
    }
    
    public void OpenBraintreeShopAltPopup(string message)
    {
        var shopUrl = ApiClient.Domains.ExternalWebUrl;
        if (string.IsNullOrEmpty((string)shopUrl))
            return;

        if (null != GetPopup(PopupType2.Braintree_Shop, -1L))
            return;
        
        var buffer = new HSVariant2();
        BundleExtensions.SetPrefabPath(buffer, "Shop/popup_instantiate_fullscreen_braintree_Shop");
        buffer.SetText("url", (string)shopUrl);
        buffer.SetText("uid", Singleton2<UserAccount>.Instance.GetUserId());
        buffer.SetText("email", Singleton2<UserAccount>.Instance.GetEmail());
        buffer.SetText("title", "SHOP");
        // "p" is 3 here; otherwise this matches OpenBraintreeShopPopup, including the URL check
        // and the single-instance check.
        buffer.SetInt("p", 3);
        buffer.SetText("item", message);
        
        OpenPopup2(buffer, WindowLayer.Normal, null);
    }
    
    private BasePopupMonoBehaviour ShowPopup(HSVariant2 param, WindowLayer popupDepth = WindowLayer.Normal, Action closeCallback = null)
    {
        // The layer is written into param before any check, so the buffer is changed even when the
        // popup then fails to open.
        param.SetInt("popup_depth", (int)popupDepth);

        // Without a view holder there is no parent to attach to, so the error is logged and null
        // is returned.
        if (!UnityExtensions.IsValid(_viewHolder))
        {
            Logger.LogError("PopupManager", "viewHolder is not assigned");
            return null;
        }
        
        // The parent object depends on the layer, so each WindowLayer needs its own parent
        // assigned on the view holder.
        var parentObj = _viewHolder.GetParentObj(popupDepth);
        if (!UnityExtensions.IsValid(parentObj))
        {
            Logger.LogError("PopupManager", "popup parent is not assigned");
            return null;
        }
        
        // _system creates the popup under the parent and reports the outcome; popup is only used
        // when the result is Succeeded.
        var result = _system.CreatePopup(param, parentObj, out var popup, null);
        switch (result)
        {
            case ShowPrefabResult.Duplicated:
                // A duplicate is not logged; the caller simply gets null, the same as on failure.
                return null;
            case ShowPrefabResult.Succeeded:
                // The close callback is attached only on success and only when one was given, so
                // an existing close_callback is not cleared by a null.
                if(null != closeCallback)
                    popup.close_callback = closeCallback;
                return popup;
            default:
                // Every other result is logged with the prefab path and the result name before
                // null is returned.
                Logger.LogError("PopupManager", "Failed to open popup {0} due to {1}.", BundleExtensions.GetPrefabPath(param, null), result.ToString());
                return null;
        }
    }
    
    public void OpenChangeLanguagePopup()
    {
        var buffer = new HSVariant2();
        BundleExtensions.SetPrefabPath(buffer, "Lobby/popup_instantiate_fullscreen_W_Change_Language");
        OpenPopup2(buffer, WindowLayer.Normal, null);
    }
    
    public void OpenMembershipPopup(int clubNo)
    {
        var buffer = new HSVariant2();
        BundleExtensions.SetPrefabPath(buffer, "System/popup_instantiate_fullscreen_Membership");
        BundleExtensions.SetClubNo(buffer, clubNo);
        OpenPopup2(buffer, WindowLayer.Normal, null);
    }
    
    public void OpenBbjCustomizationPopup(int clubNo)
    {
        ClubJackpotRulePopup param = new ClubJackpotRulePopup(clubNo, ContextHelper.GetServiceContainer(), -1L);
        var buffer = BundleExtensions.SetDataContext(CreatePopupData("BBJ/popup_instantiate_fullscreen_BBJ_Customization"), param);
        OpenPopup2(buffer, WindowLayer.Normal, null);
    }
    
    public void OpenGameResultPopup(long gcKey
                         , int clubNo
                         , bool isUnionGame
                         , int gameOptionNo
                         , long sTime
                         , long eTime
                         , short timezone
                         , long sb
                         , long bb
                         , long ante
                         , TableTypeId tableType
                         , string title)
    {
        var buffer = new HSVariant2();
        // The game process gets the "_PC" result layout; other processes get the plain one.
        var path = AppEnvironment.IsGameProcess()
            ? $"InGame/popup_instantiate_layer_Game_Result_PC"
            : $"InGame/popup_instantiate_layer_Game_Result";
        
        BundleExtensions.SetPrefabPath(buffer, path);
        BundleExtensions.SetGcKey(buffer, gcKey);
        // Type is fixed at 0 for this entry point.
        buffer.SetInt("type", 0);
        BundleExtensions.SetClubNo(buffer, clubNo);
        // The boolean is stored as 1 or 0, and the timezone short widens to an int of minutes.
        buffer.SetInt("is_union_game", isUnionGame ? 1 : 0);
        buffer.SetInt("game_option_no", gameOptionNo);
        buffer.SetLong("s_time", sTime);
        buffer.SetLong("e_time", eTime);
        buffer.SetInt("time_zone_minute", timezone);
        buffer.SetLong("sb", sb);
        buffer.SetLong("bb", bb);
        buffer.SetLong("ante", ante);
        // The table type is stored as an object under "si_no".
        buffer.Set("si_no", tableType);
        buffer.SetText("title", title);
        
        // The result popup is handed to Seq.AutoPopup, keyed by gcKey on TopMost, instead of being
        // opened at once.
        Seq.AutoPopup(gcKey, buffer, WindowLayer.TopMost, null);
    }

    public void OpenBuyInAuthorizationPopup(int tournament_no, string title, string message, string okBtnText = "", string cancelBtnText = "", ModelEventHandler callback = null)
    {
        var buffer = new HSVariant2();
        BundleExtensions.SetPrefabPath(buffer, "popup_instantiate_layer_BuyInAuthorizationAcceptPopup");
        buffer.SetInt("tour_no", tournament_no);
        buffer.SetText("title", title);
        buffer.SetText("message", message);
        // The button texts are stored only when not empty, so with the default "" arguments the
        // keys are absent from the buffer.
        if(string.IsNullOrEmpty(okBtnText) == false)
            buffer.SetText("btn_ok", okBtnText);
        if(string.IsNullOrEmpty(cancelBtnText) == false)
            buffer.SetText("btn_cancel", cancelBtnText);
        
        // The callback is stored even when null.
        buffer.Set("callback", callback);
        
        OpenPopup2(buffer, WindowLayer.Normal, null);
    }

    public void OpenLeaderboardTemplatePopup(int clubNo)
    {
        var buffer = new HSVariant2();
        BundleExtensions.SetPrefabPath(buffer, "System/club_leaderboard/popup_instantiate_fullscreen_Admin_Leaderboard_Template");
        BundleExtensions.SetClubNo(buffer, clubNo);
        OpenPopup2(buffer, WindowLayer.Normal, null);
    }
    
    public void OpenSendTicketPopup(int clubNo, 
                               int vouchserial, 
                               long chips, 
                               long expireDate, 
                               long targetUserNo,
                               int titleNo, 
                               bool bIsBuddyMember)
    {
        IServiceContainer container = ContextHelper.GetServiceContainer();
        // The club model is resolved from the ClubService for clubNo, and it feeds both view
        // models below.
        ClubViewModel clubModel = container.Resolve<ClubService>().GetClubModel(clubNo);
        
        var titleVM = new ClubChipViewModel2(clubModel, bIsBuddyMember);
        
        // The popup view model takes the chip title model, the target user, titleNo and the buddy
        // flag.
        var popupVM = new SendTicketPopup2(clubModel, titleVM, container, targetUserNo, titleNo, bIsBuddyMember);
        // The voucher values are set on MemberVM after construction; vouchserial is stored as
        // SelectTourNo.
        popupVM.MemberVM.SelectTourNo = vouchserial;
        popupVM.MemberVM.VoucherChip = chips;
        popupVM.MemberVM.VoucherExpireDate = expireDate;
        
        var buffer = BundleExtensions.SetDataContext(CreatePopupData("Counter/popup_instantiate_fullscreen_SendTicket"), popupVM);
        OpenPopup2(buffer, WindowLayer.Normal, null);
    }
    
    /// <summary>
    /// For each given type, the action runs on the popup when GetPopup finds a valid one. Missing
    /// types are skipped, a null action does nothing, and an empty types list runs nothing.
    /// </summary>
    public void InvokeOnPopups<T1, T2>(Action<BasePopupMonoBehaviour, T1, T2> action, T1 param1, T2 param2, params PopupType2[] types)
    {
        foreach (var type in types)
        {
            var popup = GetPopup(type, -1L);
            if (UnityExtensions.IsValid(popup) && null != action)
            {
                action(popup, param1, param2);
            }
        }
    }

    public void OpenPurchaseProgressSecondaryPopup(string message)
    {
        if (string.IsNullOrEmpty((string)ApiClient.Domains.ExternalWebUrl))
            return;

        var buffer = new HSVariant2();
        BundleExtensions.SetPrefabPath(buffer, "Lobby/popup_instantiate_fullscreen_Purchase_progress_PC");
        buffer.SetInt("type", 3);
        buffer.SetText("item_id", message);
        
        OpenPopup2(buffer, WindowLayer.Normal, null);
    }
    
    public BasePopupMonoBehaviour GetActivePopup()
    {
        // Returns _system's current top popup.
        return _system.GetTopPopup();
    }

    private void ShowErrorMessage(NetworkMessages.ErrorMessage evt)
    {
        // Shows a small OK-only message box with the Common code, includes evt.ErrorCode as a
        // format argument, and uses the default error-confirmed callback.
        Singleton2<PopupManager3>.Instance.ShowMessageBox(
                DialogButtons.OK,
                Singleton2<LocalizationManager>.Instance.Translate("OnRegister"),
                string.Format("label_country_unknown", Singleton2<LocalizationManager>.Instance.Translate("vm"), evt.ErrorCode),
                Singleton2<LocalizationManager>.Instance.GetLocalizedText("satellite"),
                string.Empty,
                PopupCallbacks.Default.OnErrorConfirmed,
                null,
                SizeCategory.Small,
                PopupCode.Common);
    }

    public void SendClosePopup()
    {
        // This only sends a request through NetworkHub.Sender; no popup is closed here.
        NetworkHub.Sender.StartPurchaseSubscriptionBefore();
    }
    public void OpenEmptyPopup(LoginProvider2 provider, string message)
    {
        // The buffer has no prefab path or keys before it is passed to OpenPopup2.
        var param = new HSVariant2();
        
        OpenPopup2(param, WindowLayer.Normal, null);
    }
    
    public void OpenCreateUnionPopup(int clubNo)
    {
        var buffer = new HSVariant2();
        BundleExtensions.SetPrefabPath(buffer, "Union/popup_instantiate_layer_Create_Union");
        // The club number is the only data the create-union popup receives.
        BundleExtensions.SetClubNo(buffer, clubNo);
        OpenPopup2(buffer, WindowLayer.Normal, null);
    }
}
