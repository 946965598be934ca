/*
 * Builds parameter bundles (HSVariant2) that name a popup prefab and carry its inputs, then hands
 * them to a popup opener. Bundles are built in one of two ways. Either CreatePopupData plus
 * BundleExtensions.SetDataContext attaches one view-model object, or a fresh HSVariant2 gets
 * SetPrefabPath and then individual keyed values. Most lobby and global popups go through
 * OpenPopup2, which releases an IDisposable data context when no popup comes back. In-game popups
 * are routed per table by gcKey, through Seq.AutoPopup or a TablePopupController. Several methods
 * pick a prefab variant from AppEnvironment or NumberFormatting flags, and some first check for an
 * existing popup of the same PopupType2 to avoid stacking duplicates.
 */
using RALVEREL;
using tortenia;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

public partial class PopupManager3 : Singleton2<PopupManager3>
{
    private RALVEREL.PopupViewHolder _viewHolder;
    private readonly MessageSubscriber _subscriber;

    /// <summary>
    /// Opens the chip application popup for one club. The view model gets the service container,
    /// the club number and a payment type: isClubChip true maps to PaymentType.club_chip, false
    /// maps to PaymentType.credit.
    /// </summary>
    public void ShowChipLayerPopup(int clubNo, bool isClubChip)
    {
        // Inside the game process the "_GC" prefab variant is used; anywhere else the plain one is
        // used.
        string prefabName = AppEnvironment.IsGameProcess() ? "Counter/popup_instantiate_layer_Chip_Application_GC" : "Counter/popup_instantiate_layer_Chip_Application";

        ChipApplicationViewModel initData = new ChipApplicationViewModel(
            ContextHelper.GetServiceContainer(),
            clubNo,
            isClubChip ? PaymentType.club_chip : PaymentType.credit
        );

        // CreatePopupData supplies the prefab path and SetDataContext attaches the new view model.
        // If the popup then fails to open, OpenPopup2 disposes that view model when it is
        // IDisposable.
        HSVariant2 param = BundleExtensions.SetDataContext(CreatePopupData(prefabName), initData);

        OpenPopup2(param, WindowLayer.Normal);
    }

    /// <summary>
    /// 슬롯카지노 최종상금 정산 - 킬버튼에서 호출
    /// </summary>
    public void ShowSlotCasinoCompletedPopup(CasinoChipPurchaseData viewModel)
    {
        // The view model comes from the caller and is not created here, so a failed open may
        // dispose the caller's object through OpenPopup2.
        HSVariant2 param = BundleExtensions.SetDataContext(CreatePopupData("SlotCasino/popup_instantiate_bottom_Slotcasino_completed"), viewModel);
        OpenPopup2(param, WindowLayer.Normal);
    }

    /// <summary>
    /// 클럽 리더보드 팝업
    /// </summary>
    public void ShowClubLeaderboard(int clubNo)
    {
        HSVariant2 param = new HSVariant2();
        // The leaderboard popup receives only its prefab path and the club number.
        BundleExtensions.SetPrefabPath(param, "System/club_leaderboard/popup_instantiate_fullscreen_Admin_Leaderboard");
        BundleExtensions.SetClubNo(param, clubNo);

        OpenPopup2(param, WindowLayer.Normal);
    }

    public void ShowTournamentHostSetting(bool isLobby, int tourNo, long gcKey, int clubNo, long startTime, long regTime, TableSessionEvent tourState, bool authorized, int multiDay, bool pinToTheTop)
    {
        // If an MTT host-setting popup is already open, the call does nothing, so repeated
        // requests do not stack a second copy.
        if (null != GetPopup(PopupType2.HostSettingPopup_MTT)) return;

        HSVariant2 param = new HSVariant2();

        // isLobby true selects the lobby prefab; false selects the "_GC" variant.
        string prefabName = isLobby ? "Tournament/popup_instantiate_layer_MTT_HostSetting" : "Tournament/popup_instantiate_layer_MTT_HostSetting_GC";

        BundleExtensions.SetPrefabPath(param, prefabName);
        param.SetInt("tour_no", tourNo);
        BundleExtensions.SetGcKey(param, gcKey);
        BundleExtensions.SetClubNo(param, clubNo);
        param.SetLong("start_time", startTime);
        param.SetLong("reg_time", regTime);
        // The enum is stored as its int value, and the two flags below are stored as 1 or 0 ints
        // rather than bools.
        param.SetInt("tour_state", (int)tourState);
        param.SetInt("authorized", authorized ? 1 : 0);
        param.SetInt("multiDay", multiDay);
        param.SetInt("pinToTheTop", pinToTheTop ? 1 : 0);

        OpenPopup2(param, WindowLayer.Normal);
    }

    public void ShowGgpassMfa(TwoFactorAuthViewModel viewModel)
    {
        // Same data-context pattern as the other GGPass popups; the caller owns the view model
        // until a popup takes it.
        HSVariant2 param = BundleExtensions.SetDataContext(CreatePopupData("RALVEREL/popup_instantiate_bottom_GGPass_MFA"), viewModel);
        OpenPopup2(param, WindowLayer.Normal);
    }

    public void ShowTracePlayer(int clubNo, long playerNo, int memberClubNo)
    {
        HSVariant2 param = new HSVariant2();
        BundleExtensions.SetPrefabPath(param, "Club/popup_instantiate_layer_Trace_Player");
        BundleExtensions.SetClubNo(param, clubNo);
        // The player number is stored as a long and the member club number as an int.
        param.SetLong("player_no", playerNo);
        param.SetInt("member_club_no", memberClubNo);

        OpenPopup2(param, WindowLayer.Normal);
    }

    public void ShowKycRejectionReason()
    {
        HSVariant2 param = new HSVariant2();
        // No data beyond the prefab path is passed.
        BundleExtensions.SetPrefabPath(param, "System/popup_instantiate_fullscreen_W_KYC_ReasonForRejection");

        OpenPopup2(param, WindowLayer.Normal);
    }


    public void ShowMembershipExpireAlert(int clubNo)
    {
        HSVariant2 param = new HSVariant2();
        BundleExtensions.SetPrefabPath(param, "System/popup_instantiate_layer_MemberShip_Expire_Alert");
        // Only the club number accompanies the prefab.
        BundleExtensions.SetClubNo(param, clubNo);

        OpenPopup2(param, WindowLayer.Normal);
    }


    public void ShowInGameRaise(long gcKey, string title, string message, string buttonTitle, CoButtonFlags selectFlag, long betChip, ITextFormatter displayData)
    {
        // The raise popup belongs to one table, so the table's controller is looked up by gcKey.
        // If no table matches, nothing is shown.
        TablePopupController controller = TableExtensions.GetTablePopupById(gcKey);
        if (controller == null) { return; }
        // The duplicate check is scoped to that table's controller, so each table can hold its own
        // raise popup.
        if (null != controller.GetPopup(PopupType2.InGameRaise)) return;

        HSVariant2 param = new HSVariant2();
        BundleExtensions.SetPrefabPath(param, "InGame/popup_instantiate_layer_Raise_PC");
        BundleExtensions.SetGcKey(param, gcKey);
        param.SetText("title", title);
        param.SetText("msg", message);
        param.SetText("btn_title", buttonTitle);
        // The button flags are widened to long for storage; displayData is stored as an object
        // reference.
        param.SetLong("select_flag", (long)selectFlag);
        param.SetLong("bet_chip", betChip);
        param.Set("disp_data", displayData);

        // Per-table popups go through Seq.AutoPopup on the TopMost layer instead of OpenPopup2, so
        // the data-context disposal step does not apply here.
        Seq.AutoPopup(gcKey, param, WindowLayer.TopMost);
    }

    public void ShowMembershipRequired(string title)
    {
        // Shows a Yes/No box with the caller's title and a localized message and confirm label.
        // The cancel label and user data are null, and OnConfirmed receives the result.
        ShowMessageBox(DialogButtons.YesNo
           , title
           , Singleton2<LocalizationManager>.Instance.Translate("msg_no_memebership")
           , Singleton2<LocalizationManager>.Instance.Translate("btn_get_memberships")
           , null
           , OnConfirmed
           , null, SizeCategory.Small, PopupCode.Common);
    }

    /// <summary>
    /// API 간단 메시지 팝업
    /// </summary>
    public void ShowApiError(int errorCode)
    {
        // The message box is assembled directly with keyed values rather than through
        // ShowMessageBox, because it needs a close callback.
        HSVariant2 param = new HSVariant2();
        BundleExtensions.SetPrefabPath(param, "System/popup_instantiate_layer_W_Message_Box");
        param.Set("messageType", DialogButtons.OK);
        param.SetText("title", Singleton2<LocalizationManager>.Instance.Translate("title_notice"));
        // string.Format places errorCode into the translated "msg_api_error" template wherever
        // that template has a {0} placeholder.
        param.SetText("message", string.Format(Singleton2<LocalizationManager>.Instance.Translate("msg_api_error"), errorCode));
        param.SetText("btn_ok", Singleton2<LocalizationManager>.Instance.Translate("btn_ok"));
        // Size is passed as the raw int 0.
        param.SetInt("size", 0);
        // On the TopMost layer, and the close callback loads the Start scene, so dismissing this
        // error leaves the current scene.
        OpenPopup2(param, WindowLayer.TopMost, () => SceneRouter.LoadScene(AppScene.Start));
    }

    public void ShowMembershipExpiration(int clubNo)
    {
        // clubNo goes in as the message box's user data, which is how HandleResultCode learns
        // which club the answer refers to.
        ShowMessageBox(
            DialogButtons.YesNo
            , Singleton2<LocalizationManager>.Instance.Translate("title_membership_expiration")
            , Singleton2<LocalizationManager>.Instance.Translate("msg_membership_expiration")
            , Singleton2<LocalizationManager>.Instance.Translate("btn_purchase")
            , Singleton2<LocalizationManager>.Instance.Translate("btn_cancel")
            , HandleResultCode
            , clubNo, SizeCategory.Small, PopupCode.Common
        );
    }

    public void OpenTermsLink()
    {
        // The URL itself is a localized string, so each language can open a different terms page.
        ApiClient.OpenExternalUrl(Singleton2<LocalizationManager>.Instance.Translate("link_terms"));
    }

    public void ShowPurchaseSuccess(int diamondCount, string purchaseId)
    {
        // When the club lobby is blocked, the plain prefab opens with lobby_pop false. Otherwise
        // the "_W" prefab opens with lobby_pop true.
        bool blockClubLobby = NumberFormatting.ShouldBlockClubLobby();

        string prefabName = blockClubLobby ? "Shop/popup_instantiate_layer_Purchase_Success" : "Shop/popup_instantiate_layer_Purchase_Success_W";

        HSVariant2 param = new HSVariant2();
        BundleExtensions.SetPrefabPath(param, prefabName);
        param.Set("lobby_pop", !blockClubLobby);
        param.Set("purchase_id", purchaseId);
        param.SetInt("diamont_count", diamondCount);

        OpenPopup2(param, WindowLayer.Normal);
    }

    /// <summary>
    /// 게임-팝업 컨트롤 공용 함수
    /// </summary>
    public void ForEachOpenPopup<T>(PopupType2 type, System.Action<T> action, long gcKey = -1L) where T : BasePopupMonoBehaviour
    {
        // Collects open popups of one type, optionally limited to a table by gcKey (the default -1
        // is passed through unchanged). A null or empty result ends the call.
        List<BasePopupMonoBehaviour> popups = GetPopups(type, gcKey);
        if (popups is null || popups.Count == 0) { return; }

        foreach (var popup in popups)
        {
            // Entries that fail UnityExtensions.IsValid are skipped, so destroyed or invalid
            // popups never reach the action.
            if (false == UnityExtensions.IsValid(popup)) continue;

            // Only popups whose runtime type is T receive the action. A null action still walks
            // the list but runs nothing.
            if (popup is T typedPopup && action != null)
            {
                action(typedPopup);
            }
        }
    }

    public void ShowVoucherKeypad(UISimpleKeyPad_Number.Info info, UnityAction<StringLongPair> onComplete, UnityAction<StringLongPair> onChange = null, UnityEngine.Events.UnityAction onClose = null, ThemeMode theme = ThemeMode.Auto)
    {
        HSVariant2 param = new HSVariant2();

        string prefabName = string.Empty;

        // Auto and Dark share the voucher keypad prefab. Light and any other value return before
        // anything opens, so none of the callbacks are ever called.
        switch (theme)
        {
            case ThemeMode.Auto:
            case ThemeMode.Dark:
                prefabName = "System/popup_instantiate_layer_Keypad_Number_Voucher";
                break;
            case ThemeMode.Light:
                return;
            default:
                return;
        }

        BundleExtensions.SetPrefabPath(param, prefabName);
        // The callbacks are stored as-is, and onChange and onClose may be null.
        param.Set("info", info);
        param.Set("onComplete", onComplete);
        param.Set("onChange", onChange);
        param.Set("onClose", onClose);

        OpenPopup2(param, WindowLayer.Normal);
    }

    public void ShowGgpassLinkage(LoginProvider provider)
    {
        // A new AccountLinkViewModel is created for the given login provider and becomes the data
        // context.
        HSVariant2 param = BundleExtensions.SetDataContext(CreatePopupData("RALVEREL/popup_instantiate_bottom_GGPass_Linkage")
                            , new AccountLinkViewModel(ContextHelper.GetServiceContainer(), provider)
                            );

        OpenPopup2(param, WindowLayer.Normal);
    }

    public void ShowGgpassSignUpProfile(SignupViewModel viewModel)
    {
        HSVariant2 param = BundleExtensions.SetDataContext(CreatePopupData("RALVEREL/popup_instantiate_fullscreen_GGPass_SignUpProfile"), viewModel);
        OpenPopup2(param, WindowLayer.Normal);
    }

    public void ShowUnionMain(ClubPackets3.P_Club_Union_Main_Before_RES response)
    {
        HSVariant2 param = new HSVariant2();
        BundleExtensions.SetPrefabPath(param, "Union/popup_instantiate_fullscreen_Union_Main");
        // The whole response packet is stored under a key named after its packet type.
        param.Set("Club_Union_Main_Before_RES", response);

        OpenPopup2(param, WindowLayer.Normal);
    }

    public void ShowUnionGrantCredit(int clubNo, bool isUnionMasterClub, bool isTrade)
    {
        HSVariant2 param = new HSVariant2();
        BundleExtensions.SetPrefabPath(param, "Union/popup_instantiate_fullscreen_Union_Grant_Credit");
        BundleExtensions.SetClubNo(param, clubNo);
        // The two flags are stored with Set as bools, unlike the 1/0 ints used by other methods.
        param.Set("is_union_master_club", isUnionMasterClub);
        param.Set("is_trade", isTrade);

        OpenPopup2(param, WindowLayer.Normal);
    }

    public void ShowCounterClaimBack(int clubNo, long clubBalance, pk_encoder previousPacket)
    {
        HSVariant2 param = new HSVariant2();
        BundleExtensions.SetPrefabPath(param, "Counter/popup_instantiate_fullscreen_Counter_ClaimBack");
        // The club number is stored under "clubNo" with SetInt instead of through
        // BundleExtensions.SetClubNo.
        param.SetInt("clubNo", clubNo);
        param.SetLong("club_balance", clubBalance);
        // The earlier packet is forwarded unchanged for the popup to use.
        param.Set("pre_pk", previousPacket);

        OpenPopup2(param, WindowLayer.Normal);
    }

    public void OnConfirmResult(YesNoUnknown result, object userData)
    {
        // Only a Yes answer closes the popup. No and Unknown are ignored, and userData is not
        // read.
        if (result == YesNoUnknown.Yes) { SendClosePopup(); }
    }

    public void ShowGgpassSnsAuth(DeepLinkWebView webView)
    {
        // The web view itself serves as the data context.
        HSVariant2 param = BundleExtensions.SetDataContext(CreatePopupData("RALVEREL/popup_instantiate_fullscreen_GGPass_SnsAuth"), webView);
        OpenPopup2(param, WindowLayer.Normal);
    }

    /// <summary>
    /// 결과창 팝업
    /// </summary>
    public void ShowGameResult(long gcKey, int clubNo, bool isUnionGame, int tourNo, long prizePool, long bountyPrize, bool isBounty, long startTime, long endTime, short timeZoneMinute, TableTypeId tableTypeId, string title, LevelStage satelliteStage, string targetName, int prizeCount, long restPrize, DayStage multiDay
        , System.Action onClosed = null
        )
    {
        HSVariant2 param = new HSVariant2();

        // Inside the game process the "_PC" result prefab is used; otherwise the mobile one is
        // used.
        string prefabName = AppEnvironment.IsGameProcess() ? "InGame/popup_instantiate_layer_Game_Result_PC" : "InGame/popup_instantiate_layer_Game_Result";
        BundleExtensions.SetPrefabPath(param, prefabName);
        BundleExtensions.SetGcKey(param, gcKey);
        // The type is fixed at 1 for the result popup, and isStop is fixed at false further down.
        param.SetInt("type", 1);
        BundleExtensions.SetClubNo(param, clubNo);
        // is_union_game is stored as 1 or 0, while is_bounty and isStop use SetBool, so each key
        // has its own value type.
        param.SetInt("is_union_game", isUnionGame ? 1 : 0);
        param.SetInt("tour_no", tourNo);
        param.SetLong("prize_pool", prizePool);
        param.SetLong("bounty_prize", bountyPrize);
        param.SetBool("is_bounty", isBounty);
        param.SetLong("s_time", startTime);
        param.SetLong("e_time", endTime);
        // The short time-zone offset is widened to int; for example, 540 minutes is stored as 540.
        param.SetInt("time_zone_minute", timeZoneMinute);
        param.Set("si_no", tableTypeId);
        param.SetText("title", title);
        param.SetInt("satelliteStage", (int)satelliteStage);
        param.SetText("targetName", targetName);
        param.SetInt("prize_count", prizeCount);
        param.SetLong("rest_prize", restPrize);
        param.SetInt("multiDay", (int)multiDay);
        param.SetBool("isStop", false);
        // onClosed is forwarded so the caller hears when the result popup closes.
        OpenPopup2(param, WindowLayer.Normal, onClosed);
    }

    public void ShowBuyinAuthorization(int clubNo, int tourNo)
    {
        HSVariant2 param = new HSVariant2();

        // This choice depends on the desktop game client check, not on the game-process check used
        // elsewhere.
        string prefabName = AppEnvironment.IsDesktopGameClient() ? "popup_instantiate_Buyin_Authorization_PC" : "popup_instantiate_Buyin_Authorization";

        BundleExtensions.SetPrefabPath(param, prefabName);
        // The type is fixed at 2 for buy-in authorization.
        param.SetInt("type", 2);
        BundleExtensions.SetClubNo(param, clubNo);
        param.SetInt("tour_no", tourNo);

        OpenPopup2(param, WindowLayer.Normal);
    }

    public void ShowRedeemKeypad(long money, System.Action<long> onComplete, bool showNoticeText = true)
    {
        HSVariant2 keypadParam = new HSVariant2();
        BundleExtensions.SetPrefabPath(keypadParam, "Lobby/popup_instantiate_layer_bottom_ralverel_redeem_keypad");
        keypadParam.SetLong("money", money);
        // onComplete receives a long amount.
        keypadParam.Set("onComplete", onComplete);
        keypadParam.SetBool("show_notice_text", showNoticeText);
        OpenPopup2(keypadParam, WindowLayer.Normal);
    }

    public void ShowClubTlbEndNotify(int clubNo, ClubPackets.P_Club_TLB_End_Notify notify)
    {
        HSVariant2 param = new HSVariant2();
        BundleExtensions.SetPrefabPath(param, "en");
        BundleExtensions.SetClubNo(param, clubNo);
        param.Set("member_club_no", notify);

        OpenPopup2(param, WindowLayer.Normal);
    }

    public void ShowClubBanChat(int clubNo, int memberClubNo, long memberUserNo)
    {
        HSVariant2 param = new HSVariant2();
        // The popup receives the club and the member's club and user numbers.
        BundleExtensions.SetPrefabPath(param, "Club/popup_instantiate_fullscreen_BanChat");
        BundleExtensions.SetClubNo(param, clubNo);
        param.SetInt("member_club_no", memberClubNo);
        param.SetLong("member_user_no", memberUserNo);

        OpenPopup2(param, WindowLayer.Normal);
    }

    public BasePopupMonoBehaviour OpenPopup2(HSVariant2 data, WindowLayer layer = WindowLayer.Normal, System.Action onClosed = null)
    {
        // Central opener used by most methods here. ShowPopup returns null when no popup is shown.
        BasePopupMonoBehaviour popup = ShowPopup(data, layer, onClosed);
        if (popup == null)
        {
            // When nothing opened, any IDisposable data context is disposed here, since no popup
            // took it over. Any exception from getting or disposing it is swallowed, so the method
            // still returns null instead of throwing.
            try
            {
                System.IDisposable disposable = BundleExtensions.GetDataContext(data) as System.IDisposable;
                if (null != disposable)
                {
                    disposable.Dispose();
                }
            }
            catch
            {
            }
        }
        // Returns the shown popup, or null when opening failed.
        return popup;
    }


    /// <summary>
    /// 보유 중인 멤버쉽 + 새로 구매하는 멤버십
    /// </summary>
    public void ShowMembershipPurchaseConfirm(int clubNo, int memberLimit, int level, int newMemberLimit, int needDiamond, int day, int remainDay, int addDay)
    {
        HSVariant2 param = new HSVariant2();
        // Carries the current membership (member limit and level) next to the new limit, the
        // diamond cost and the day counts.
        BundleExtensions.SetPrefabPath(param, "System/popup_instantiate_layer_MemberShip_Purchase_Confirm");
        BundleExtensions.SetClubNo(param, clubNo);
        param.SetInt("member_limit", memberLimit);
        param.SetInt("level", level);
        param.SetInt("new_member_limit", newMemberLimit);
        param.SetInt("need_diamond", needDiamond);
        param.SetInt("day", day);
        param.SetInt("remain_day", remainDay);
        param.SetInt("add_day", addDay);
        OpenPopup2(param, WindowLayer.Normal);
    }

    public void ShowToastMessage(long gcKey, string message, MessageBoxKind toastType)
    {
        HSVariant2 param = new HSVariant2();
        BundleExtensions.SetPrefabPath(param, "System/popup_instantiate_layer_Toast_message");
        // Toasts are tied to a table through gcKey and shown TopMost by Seq.AutoPopup; the toast
        // kind is stored as an int.
        param.SetInt("toast_type", (int)toastType);
        param.SetText("message", message);
        Seq.AutoPopup(gcKey, param, WindowLayer.TopMost);
    }

    public void ShowBbjInformation(int clubNo, long gcKey = -1L)
    {
        // If a BBJ info popup is already open for the same club, nothing happens. For a different
        // club, the open one is closed first. For example, with club 7 open, a call for club 9
        // closes 7 and opens 9.
        if (TryGetPopup(PopupType2.BBJInformation, out BBJInformationBottomPopup existingPopup))
        {
            if (existingPopup.ClubNo == clubNo)
            {
                return;
            }
            else
            {
                existingPopup.OnClickClose();
            }
        }

        // A new view model is built on every call that gets past the check above.
        BBJInformationViewModel viewModel = new BBJInformationViewModel(clubNo, ContextHelper.GetServiceContainer());
        HSVariant2 param = BundleExtensions.SetDataContext(CreatePopupData("BBJ/popup_instantiate_bottom_BBJ_Information"), viewModel);
        OpenPopup2(param, WindowLayer.Normal);
    }

    public void ShowGgpassResetPassword(PasswordChangeViewModel viewModel)
    {
        HSVariant2 param = BundleExtensions.SetDataContext(CreatePopupData("RALVEREL/popup_instantiate_fullscreen_GGPass_ResetPassword"), viewModel);
        OpenPopup2(param, WindowLayer.Normal);
    }

    /// <summary>
    /// MTT 보상테이블 팝업
    /// </summary>
    public void ShowTournamentPayouts(GameObject parent, TournamentPayOutMTTPopup.TYPE type, ClubSngRate payoutType, bool isRevisionPos)
    {
        HSVariant2 param = new HSVariant2();
        BundleExtensions.SetPrefabPath(param, "Tournament/popup_instantiate_layout_MTT_PayOuts");
        // Both enums are stored as ints, and parent is passed as a GameObject reference.
        param.SetInt("type", (int)type);
        param.Set("parent", parent);
        param.SetInt("payout_type", (int)payoutType);
        param.Set("Is_Revision_Pos", isRevisionPos);
        OpenPopup2(param, WindowLayer.Normal);
    }


    public void ShowClubMemberDetail(int clubNo, int memberClubNo, long userNo, string userId, string role, bool isUnion, UserProfile avatarData)
    {
        HSVariant2 param = new HSVariant2();
        BundleExtensions.SetPrefabPath(param, "Club/popup_instantiate_fullscreen_Club_Member_Detail");
        BundleExtensions.SetClubNo(param, clubNo);
        param.SetInt("member_club_no", memberClubNo);
        param.SetLong("user_no", userNo);
        param.SetText("user_id", userId);
        param.SetText("role", role);
        // The union flag uses SetBool, and avatarData is stored as an object.
        param.SetBool("union_yn", isUnion);
        param.Set("avatar_data", avatarData);

        OpenPopup2(param, WindowLayer.Normal);
    }

    public void ShowClubAgentStatistics(int clubNo, int memberClubNo, long userNo, string userName, ClubPackets._s_club_profile clubProfile)
    {
        HSVariant2 param = new HSVariant2();
        BundleExtensions.SetPrefabPath(param, "Club/popup_instantiate_fullscreen_Club_Agent_Statistics");
        // The values are packed into a single ShowDataParams object; note that userName is its
        // last constructor argument.
        param.Set("show_data", new LobbyClubMemberDetailAgentStatisticsPopup.ShowDataParams(clubNo, memberClubNo, userNo, clubProfile, userName));

        OpenPopup2(param, WindowLayer.Normal);
    }

    public void ShowInGameTournamentStopped(long gcKey, string message)
    {
        HSVariant2 param = new HSVariant2();
        // This prefab path has no folder prefix.
        string prefabName = "popup_instantiate_layer_InGameTournamentStoped";
        BundleExtensions.SetPrefabPath(param, prefabName);
        param.SetText("msg", message);
        Seq.AutoPopup(gcKey, param, WindowLayer.TopMost);
    }

    public void ShowTimeZoneSelect(int clubNo, int timeZoneMinute)
    {
        HSVariant2 param = new HSVariant2();
        BundleExtensions.SetPrefabPath(param, "Admin/popup_instantiate_fullscreen_Admin_TimeZone");
        BundleExtensions.SetClubNo(param, clubNo);
        // The club's current offset in minutes is passed so the popup starts from it.
        param.SetInt("time_zone_minute", timeZoneMinute);

        OpenPopup2(param, WindowLayer.Normal);
    }

    public void ShowSendMembershipComplete(string playerNickname, string playerId, long playerNo, PokerPackets2.P_CLUB_USER_DATA avatar, TicketTier avatarMembership, string flagImage, string roleImage, TicketTier membership, int day)
    {
        HSVariant2 param = new HSVariant2();
        BundleExtensions.SetPrefabPath(param, "Club/popup_instantiate_fullscreen_Send_Membership_Complete");
        param.SetText("player_nickname", playerNickname);
        param.SetText("player_id", playerId);
        param.SetLong("player_no", playerNo);
        param.Set("avatar", avatar);
        // Both membership tiers are stored as int values.
        param.SetInt("avatar_membership", (int)avatarMembership);
        param.SetText("flag_img", flagImage);
        param.SetText("role_img", roleImage);
        param.SetInt("membership", (int)membership);
        param.SetInt("day", day);

        OpenPopup2(param, WindowLayer.Normal);
    }

    public void ShowGgpassChangePassword(ChangePasswordViewModel viewModel)
    {
        HSVariant2 param = BundleExtensions.SetDataContext(CreatePopupData("RALVEREL/popup_instantiate_fullscreen_GGPass_ChangePassword"), viewModel);
        OpenPopup2(param, WindowLayer.Normal);
    }

    public void ShowBbjTopupConfirm(int clubNo, long amount)
    {
        // A ClubJackpotTopUpPopup instance is created here and used as the view model for the
        // confirmation.
        ClubJackpotTopUpPopup viewModel = new ClubJackpotTopUpPopup(clubNo, amount, ContextHelper.GetServiceContainer());
        HSVariant2 param = BundleExtensions.SetDataContext(CreatePopupData("BBJ/popup_instantiate_fullscreen_BBJ_Topup_Confirm"), viewModel);
        OpenPopup2(param, WindowLayer.Normal);
    }

    public bool ShowRunItMultiTime(TablePopupController controller, long gcKey, RunItMultiTimePopup.RunItState type, string nickname = "", int matchCount = 0
        , int seatIndex = -1, PokerPackets._s_timer timer = null
        )
    {
        // A null controller is logged, and whatever Logger.LogError returns becomes the result.
        // Otherwise the method returns true once the popup is opened.
        if (null == controller) { return Logger.LogError("TablePopupController", "controller is null"); }
        // Any run-it popup already on this table is closed first, so the new state replaces it
        // instead of stacking.
        controller.ClosePopup(PopupType2.RunItMultiTime);

        HSVariant2 param = new HSVariant2();
        string prefabName = AppEnvironment.IsGameProcess() ? "popup_instantiate_layer_RunItMultiTime_PC" : "popup_instantiate_layer_RunItMultiTime";
        BundleExtensions.SetPrefabPath(param, prefabName);
        BundleExtensions.SetGcKey(param, gcKey);
        param.SetInt("type", (int)type);
        // With the defaults, match_cnt is 0, nickname is empty, seat_idx is -1 and time is null.
        param.SetInt("match_cnt", matchCount);
        param.SetText("nickname", nickname);
        param.SetInt("seat_idx", seatIndex);
        param.Set("time", timer);

        // Opened through the table controller on TopMost, so OpenPopup2's disposal step is not
        // involved.
        controller.OpenPopup(param, WindowLayer.TopMost);

        return true;
    }

    public void ShowNProtectAttention()
    {
        HSVariant2 param = new HSVariant2();
        BundleExtensions.SetPrefabPath(param, "System/popup_instantiate_layer_nProtect_Attention");

        // TopMost, and closing it calls AppEnvironment.ShutdownSafely.
        OpenPopup2(param, WindowLayer.TopMost, () => AppEnvironment.ShutdownSafely());
    }


    public bool ShowBuyinAuthorizationRequest(TablePopupController controller)
    {
        // A null controller is logged and LogError's result is returned. A valid request popup
        // already open on the table makes the method return false.
        if (null == controller) { return Logger.LogError("TablePopupController", "controller is null"); }
        if (UnityExtensions.IsValid(controller.GetPopup(PopupType2.InGameBuyInAuthRequestPopup))) return false;

        HSVariant2 param = new HSVariant2();

        string prefabName = AppEnvironment.IsDesktopGameClient() ? "InGame/popup_instantiate_Buyin_Authorization_Request_PC" : "InGame/popup_instantiate_Buyin_Authorization_Request";

        BundleExtensions.SetPrefabPath(param, prefabName);
        // No layer is passed, so the controller's default layer is used.
        controller.OpenPopup(param);

        return true;
    }

    public void ShowMemberRemoval(int clubNo, string playerNickname, long playerNo, string playerId, PokerPackets2.P_CLUB_USER_DATA avatar, TicketTier avatarMembership, string flagImage, string roleImage)
    {
        HSVariant2 param = new HSVariant2();
        BundleExtensions.SetPrefabPath(param, "Club/popup_instantiate_layer_Member_Removal");
        // Carries the player's identity, avatar, tier and image names for the removal popup.
        BundleExtensions.SetClubNo(param, clubNo);
        param.SetText("player_nickname", playerNickname);
        param.SetText("player_id", playerId);
        param.SetLong("player_no", playerNo);
        param.Set("avatar", avatar);
        param.SetInt("avatar_membership", (int)avatarMembership);
        param.SetText("flag_img", flagImage);
        param.SetText("role_img", roleImage);

        OpenPopup2(param, WindowLayer.Normal);
    }
}
