/*
 * Builds popup requests and opens them. Each method fills an HSVariant2 bundle in one of two ways:
 * a prefab path plus keyed values, or a view model set as its data context. Lobby-level popups go
 * through OpenPopup2 on the Normal or Bottom layer. Table-bound popups go to a
 * TablePopupController's OpenPopup on the TopMost layer, tied to the table with SetGcKey. Several
 * methods first query GetPopup or the controller and return early when that popup type is already
 * open. The keys and slots written here must match what each opened popup reads, so they form a
 * contract between both sides.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using RALVEREL;

public partial class PopupManager3 : Singleton2<PopupManager3>
{
    /// <summary>
    /// Looks up the instance of this type at the non-table scope (-1L). If one is open, it is
    /// passed to ClosePopup with the root flag. When none is found nothing happens, and no popup is
    /// created by this call.
    /// </summary>
    public void ShowPopup(PopupType2 popup, bool isFromRootObject = false)
    {
        var instance = GetPopup(popup, -1L);

        if (instance != null)
        {
            ClosePopup(instance, isFromRootObject);
        }
    }
    /// <summary>
    /// The popup gets no keyed values. Its state comes from the FullscreenPopupArgs data context,
    /// which carries the root flag and the service container.
    /// </summary>
    public void ShowKycVerifyIdentityPopup(bool isFromRootObject = false)
    {
        HSVariant2 popupActionShop = BundleExtensions.SetDataContext(CreatePopupData("System/popup_instantiate_fullscreen_W_KYCVerifyYourIdentity"),
                                                                     new FullscreenPopupArgs(isFromRootObject, ContextHelper.GetServiceContainer()));
        OpenPopup2(popupActionShop, WindowLayer.Normal, null);
    }
    /// <summary>
    /// There is no GetPopup check here, so every call requests a new shop popup on the Normal
    /// layer.
    /// </summary>
    public void ShowShopPopup()
    {
        // 항상 인스턴스 생성 후 팝업 오픈
        HSVariant2 popupActionShop = new HSVariant2();
        BundleExtensions.SetPrefabPath(popupActionShop, "popup_instantiate_fullscreen_Shop");
        OpenPopup2(popupActionShop, WindowLayer.Normal, null);
    }
    /// <summary>
    /// The two-string signature lets this serve as a callback. The first argument is ignored and
    /// only url reaches ApiClient.OpenExternalUrl.
    /// </summary>
    public void OpenUrlCallback(string _, string url)
    {
        ApiClient.OpenExternalUrl(url);
    }

    /// <summary>
    /// The bundle carries only the prefab path: no keys, no data context and no table key.
    /// </summary>
    public void ShowKycReviewingDocumentsPopup()
    {
        HSVariant2 popup = new HSVariant2();
        BundleExtensions.SetPrefabPath(popup, "System/popup_instantiate_fullscreen_W_KYC_ReviewingDocuments");
        OpenPopup2(popup, WindowLayer.Normal, null);
    }
    public void ShowKycCheckInformationPopup()
    {
        HSVariant2 popup = BundleExtensions.SetDataContext(CreatePopupData("System/popup_instantiate_fullscreen_W_KYCCheckInformation"),
                                                           new KycUploadViewModel(ContextHelper.GetServiceContainer()));
        OpenPopup2(popup, WindowLayer.Normal, null);
    }
    /// <summary>
    /// The popup is tied to tableNo through SetGcKey and opened on the given controller at TopMost.
    /// The method returns true unconditionally once OpenPopup has been called.
    /// </summary>
    public bool ShowSplashInformation(TablePopupController controller, System.Int64 tableNo)
    {
        HSVariant2 popup = new HSVariant2();
        BundleExtensions.SetPrefabPath(popup, "InGame/popup_instantiate_layer_Splash_information");
        BundleExtensions.SetGcKey(popup, tableNo);
        controller.OpenPopup(popup, WindowLayer.TopMost, null);

        return true;
    }

    /// <summary>
    /// Both _viewHolder and its WideNotice must pass IsValid, or the message is left alone. The
    /// holder is tested first, so WideNotice is never read from an invalid holder.
    /// </summary>
    public void RemoveWideNotice(ProtocolMessages.P_SYS_WIDE_MSG_CANCEL_INFO cancelInfo)
    {
        if (UnityExtensions.IsValid(_viewHolder) && UnityExtensions.IsValid(_viewHolder.WideNotice))
            _viewHolder.WideNotice.RemoveMessage(cancelInfo);
    }
    /// <summary>
    /// The club goes in the standard club slot, while the member's number and role use the plain
    /// keys member_user_no and member_role. Renaming a key here without changing the popup that
    /// reads it breaks the lookup.
    /// </summary>
    public void ShowClubPermissionPopup(Int32 clubNo, Int64 wUserNo, string wUserRole)
    {
        HSVariant2 popupAction = new HSVariant2();
        BundleExtensions.SetPrefabPath(popupAction, "Club/popup_instantiate_fullscreen_Permission");
        BundleExtensions.SetClubNo(popupAction, clubNo);
        popupAction.SetLong("member_user_no", wUserNo);
        popupAction.SetText("member_role", wUserRole);

        OpenPopup2(popupAction, WindowLayer.Normal, null);
    }

    /// <summary>
    /// A null controller returns whatever Logger.LogError returns. If the controller already holds
    /// an InGameFinalTable popup, the method returns false and opens nothing, so a table shows at
    /// most one final-table popup through this path.
    /// </summary>
    public bool ShowFinalTablePopup(TablePopupController controller, Int64 tableNo, Int32 max, string title, TournamentPackets.P_TGM_Enter_Final_Table_INFO info)
    {
        if (null == controller)
            return Logger.LogError("TablePopupController", "controller is null");

        if (controller.GetPopup(PopupType2.InGameFinalTable) != null) 
            return false;

        var popup = new HSVariant2();
        // In the game process the _PC prefab variant is chosen; otherwise the default final-table
        // prefab is used.
        var resName = AppEnvironment.IsGameProcess() ? "InGame/popup_instantiate_fullscreen_FinalTable_PC" : "InGame/popup_instantiate_fullscreen_FinalTable";
        BundleExtensions.SetPrefabPath(popup, resName);
        BundleExtensions.SetGcKey(popup, tableNo);
        // max is written through SetClubNo, so the popup reads it from the club-number slot rather
        // than from a key of its own.
        BundleExtensions.SetClubNo(popup, max);
        popup.SetText("title", title);
        popup.Set("data", info);

        controller.OpenPopup(popup, WindowLayer.TopMost, null);
        return true;
    }
    /// <summary>
    /// The arguments are wrapped in a TournamentInfo2, which in turn becomes a Detail-type
    /// TournamentPanelViewModel. That view model is the popup's data context, so no keyed values
    /// are set.
    /// </summary>
    public void ShowTournamentInfo(Int64 tableNo, int gameType, string title, Int64 startTimeBySeconds, TableTypeId status, string blind, string notice, TableGroup prize, LevelStage language, bool checkBuyinToConnect)
    {
        TournamentInfo2 res = new TournamentInfo2(ContextHelper.GetServiceContainer(), 0, gameType, status, title, notice, language, prize, DayStage.none, startTimeBySeconds, false, tableNo);
        TournamentPanelViewModel socketProc = new TournamentPanelViewModel(ContextHelper.GetServiceContainer(), res, TournamentPanelViewModel.PanelType.Detail, tableNo, false);
        HSVariant2 popupAction = BundleExtensions.SetDataContext(CreatePopupData("Tournament/popup_instantiate_fullscreen_TourInfo_W"), socketProc);

        // A standalone build always opens this in the lobby stack, regardless of tableNo.
        if (AppEnvironment.IsStandaloneBuild())
        {
            OpenPopup2(popupAction, WindowLayer.Normal, null);
            return;
        }

        // When no table popup controller is registered for tableNo, the popup falls back to the
        // lobby stack on Normal.
        var controller = TableExtensions.GetTablePopupById(tableNo);
        if (null == controller)
        {
            OpenPopup2(popupAction, WindowLayer.Normal, null);
            return;
        }

        // When a controller exists, the popup goes to that table's TopMost layer instead of the
        // lobby stack.
        controller.OpenPopup(popupAction, WindowLayer.TopMost, null);
    }

    /// <summary>
    /// The method always returns false. The result code appears only when it is not NoErr. For
    /// example, a code whose name is X turns the translated text T into "T(X)".
    /// </summary>
    public bool ShowPurchaseMembershipFailed(PurchaseErrorCode resultCode = PurchaseErrorCode.NoErr)
    {
        var str = Singleton2<LocalizationManager>.Instance.Translate("info_purchase_fail_membership");
        // NoErr is also the default, so a call with no argument shows the plain translated
        // message.
        if (resultCode != PurchaseErrorCode.NoErr)
        {
            str += "(" + resultCode.ToString() + ")";
        }
        ShowMessageBox(DialogButtons.OK,
                       Singleton2<LocalizationManager>.Instance.Translate("title_notice_popup"),
                       str,
                       string.Empty,
                       string.Empty,
                       null,
                       null,
                       SizeCategory.Small,
                       PopupCode.PurchaseProgress_failed);
        return false;
    }
    public void ShowLeaderboardDetail(int clubNo, int lb_no)
    {
        HSVariant2 popupAction = new HSVariant2();
        BundleExtensions.SetPrefabPath(popupAction, "System/club_leaderboard/popup_instantiate_fullscreen_Leaderboard_Main_detail");
        BundleExtensions.SetClubNo(popupAction, clubNo);
        popupAction.SetInt("lb_no", lb_no);

        OpenPopup2(popupAction, WindowLayer.Normal, null);
    }
    /// <summary>
    /// Si is stored in the club-number slot. table_state is stored as its int value. game is cast
    /// to byte before SetInt stores it as an int, so the popup has to cast both numbers back to
    /// their enums.
    /// </summary>
    public bool ShowAllInInsurance(TablePopupController controller, System.Int64 tableNo, Int32 Si, Int64 StageNo, TableState table_state, GameVariant2 game, PokerPackets3.P_AII_Propose_CMD proposeInfo)
    {
        if (null == controller)
            return Logger.LogError("TablePopupController", "controller is null");
        var popup = new HSVariant2();
        var resName = AppEnvironment.IsGameProcess() ? "popup_instantiate_layer_AllinInsurance_PC" : "popup_instantiate_layer_AllinInsurance";
        BundleExtensions.SetPrefabPath(popup, resName);
        BundleExtensions.SetGcKey(popup, tableNo);
        BundleExtensions.SetClubNo(popup, Si);
        popup.SetLong("stage_no", StageNo);
        popup.Set("info", proposeInfo);
        popup.SetInt("table_state", (int)table_state);
        popup.SetInt("game", (byte)game);

        controller.OpenPopup(popup, WindowLayer.TopMost, null);
        return true;
    }

    /// <summary>
    /// This is a duplicate guard: when a GetMemberShipBenefitInfoPopup instance already exists at
    /// the non-table scope, the call returns without opening another.
    /// </summary>
    public void ShowMembershipBenefitInfo()
    {
        var iPopup = GetPopup(PopupType2.GetMemberShipBenefitInfoPopup, -1L);
        if (null != iPopup) return;

        var popup = new HSVariant2();
        BundleExtensions.SetPrefabPath(popup, "Membership/popup_instantiate_fullscreen_GetMemberShipBenefitInfo_W");

        OpenPopup2(popup, WindowLayer.Normal, null);
    }
    /// <summary>
    /// clubNo fills the standard club slot and club_no goes under target_club_no. Swapping the
    /// arguments swaps which club the popup treats as the target.
    /// </summary>
    public void ShowUnionClubRemoval(Int32 clubNo, Int32 club_no)
    {
        HSVariant2 popupAction = new HSVariant2();
        BundleExtensions.SetPrefabPath(popupAction, "Union/popup_instantiate_fullscreen_Union_Club_Removal");
        BundleExtensions.SetClubNo(popupAction, clubNo);
        popupAction.SetInt("target_club_no", club_no);

        OpenPopup2(popupAction, WindowLayer.Normal, null);
    }
    public void ShowAdminJoinUnion(Int32 clubNo)
    {
        HSVariant2 popupAction = new HSVariant2();
        BundleExtensions.SetPrefabPath(popupAction, "Admin/popup_instantiate_fullscreen_Admin_Join_Union");
        BundleExtensions.SetClubNo(popupAction, clubNo);

        OpenPopup2(popupAction, WindowLayer.Normal, null);
    }
    public void ShowAdminClubAdmin(Int32 clubNo)
    {
        HSVariant2 popupAction = new HSVariant2();
        BundleExtensions.SetPrefabPath(popupAction, "Admin/popup_instantiate_fullscreen_Admin_ClubAdmin");
        BundleExtensions.SetClubNo(popupAction, clubNo);

        OpenPopup2(popupAction, WindowLayer.Normal, null);
    }
    /// <summary>
    /// kickOutBtnViewYn is stored as 1 or 0 through SetInt. Si lands under si_no as an int, not in
    /// the club slot. satelliteStage is likewise stored as its int value.
    /// </summary>
    public bool ShowProfilePopup(TablePopupController controller, System.Int64 tableNo, Int64 userNo, UserProfile ProfilePic, string userId, int label, bool kickOutBtnViewYn, TableTypeId Si, LevelStage satelliteStage)
    {
        if (null == controller)
            return Logger.LogError("TablePopupController", "controller is null");

        var popup = new HSVariant2();
        var resName = "InGame/popup_instantiate_layer_ProfilePopup";
        BundleExtensions.SetPrefabPath(popup, resName);
        BundleExtensions.SetGcKey(popup, tableNo);
        popup.SetLong("user_no", userNo);
        popup.Set("avatar", ProfilePic);
        popup.SetText("player_id", userId);
        popup.SetInt("label", label);
        popup.SetInt("kick_out_btn_yn", kickOutBtnViewYn ? 1 : 0);
        popup.SetInt("si_no", (int)Si);
        popup.SetInt("satellite_stage", (int)satelliteStage);

        controller.OpenPopup(popup, WindowLayer.TopMost, null);
        return true;
    }
    /// <summary>
    /// When a GetMemberShipBuyPopup instance already exists, the call returns without opening
    /// another. Otherwise each of the five flags is stored under its own key, and those names mix
    /// casing styles that the popup must match exactly.
    /// </summary>
    public void ShowGetMemberShipBuyPopup(bool isBraintreeOfPsp, bool isXsollaOfSbsc, bool isUnablePurchase, bool isDownReserve, bool canNoMoreUpDownForPC)
    {
        var iPopup = GetPopup(PopupType2.GetMemberShipBuyPopup, -1L);
        if (null != iPopup) return;

        var popup = new HSVariant2();
        BundleExtensions.SetPrefabPath(popup, "Membership/popup_instantiate_fullscreen_GetMemberShipBuy_W");
        popup.SetBool("isBraintreeOfPsp", isBraintreeOfPsp);
        popup.SetBool("isXsollaOfSbsc", isXsollaOfSbsc);
        popup.SetBool("is_unable_purchase", isUnablePurchase);
        popup.SetBool("isDownReserve", isDownReserve);
        popup.SetBool("canNoMoreUpDownForPC", canNoMoreUpDownForPC);

        OpenPopup2(popup, WindowLayer.Normal, null);
    }
    /// <summary>
    /// The notify message becomes the data context. This popup opens on the Bottom layer, not
    /// Normal.
    /// </summary>
    public void ShowTextPopup(System_Notify_Message data)
    {
        var popup = BundleExtensions.SetDataContext(CreatePopupData("</size></color>\n<b><size=34>"), data);

        OpenPopup2(popup, WindowLayer.Bottom, null);
    }
    /// <summary>
    /// The reward count goes under cnt and the chip flag under is_reward_casino_chip.
    /// </summary>
    public void ShowLoyaltyBonus(int reward_cnt, bool is_reward_casino_chip)
    {
        HSVariant2 popupAction = new HSVariant2();
        BundleExtensions.SetPrefabPath(popupAction, "Lobby/popup_instantiate_layer_W_Membership_LoyaltyBonus");
        popupAction.SetInt("cnt", reward_cnt);
        popupAction.SetBool("is_reward_casino_chip", is_reward_casino_chip);

        OpenPopup2(popupAction, WindowLayer.Normal, null);
    }
    public void ShowIapInitFailed()
    {
        HSVariant2 popupAction = new HSVariant2();
        BundleExtensions.SetPrefabPath(popupAction, "System/popup_instantiate_layer_W_Iap_InitFailed_Message_Box");
        OpenPopup2(popupAction, WindowLayer.Normal, null);
    }
    /// <summary>
    /// is_waitlist is always written. type (into the club slot), balance and min_buyin are written
    /// only when isWaitlist is true. For example, with isWaitlist=false and balance=500, the bundle
    /// holds only the prefab path, the table key and is_waitlist=false.
    /// </summary>
    public bool ShowInsufficientBalance(TablePopupController controller, System.Int64 tableNo, bool isWaitlist = false, int type = 0, Int64 balance = 0, Int64 minBuyin = 0)
    {
        if (null == controller)
            return Logger.LogError("TablePopupController", "controller is null");

        var popup = new HSVariant2();
        var resName = "popup_instantiate_layer_InsufficientBalance";
        BundleExtensions.SetPrefabPath(popup, resName);
        BundleExtensions.SetGcKey(popup, tableNo);
        popup.SetBool("is_waitlist", isWaitlist);
        if (isWaitlist)
        { 
            BundleExtensions.SetClubNo(popup, type);
            popup.SetLong("balance", balance);
            popup.SetLong("min_buyin", minBuyin);
        }

        controller.OpenPopup(popup, WindowLayer.TopMost, null);
        return true;
    }
    /// <summary>
    /// Only Yes opens the membership popup; No and Unknown do nothing. obj is unboxed as int, so it
    /// must be a boxed int or the cast throws InvalidCastException.
    /// </summary>
    public void HandleResultCode(YesNoUnknown result, System.Object obj)
    {
        if (YesNoUnknown.Yes == result)
        {
            OpenMembershipPopup((int)obj);
        }
    }

    /// <summary>
    /// This overload takes no controller. All dialog options are packed into a single PopupShowData
    /// stored under showData. The bundle is then handed to Seq.AutoPopup with tableNo on the
    /// TopMost layer.
    /// </summary>
    public void ShowMessageBox(Int64 tableNo, DialogButtons buttonType, string title, string msg,
                               string str_BtnGreen = "", string str_BtnRed = "",
                               ModelEventHandler pressOkEvent = null,
                               System.Object messageBoxObject = null, SizeCategory size = SizeCategory.Small,
                               PopupCode bgType = PopupCode.Common)
    {
        var popup = new HSVariant2();
        BundleExtensions.SetPrefabPath(popup, "popup_instantiate_layer_InGameMessageBoxPopup");

        popup.Set("showData", new MessageBoxPopup.PopupShowData(buttonType, title, msg, str_BtnGreen, str_BtnRed, pressOkEvent, messageBoxObject, size, bgType));

        Seq.AutoPopup(tableNo, popup, WindowLayer.TopMost, null);
    }
    public void ShowUnionLeave(int clubNo)
    {
        HSVariant2 popupAction = new HSVariant2();
        BundleExtensions.SetPrefabPath(popupAction, "Union/popup_instantiate_fullscreen_Union_Leave");
        BundleExtensions.SetClubNo(popupAction, clubNo);
        OpenPopup2(popupAction, WindowLayer.Normal, null);
    }
    /// <summary>
    /// Every sub-popup id from findPopup is passed to TryCloseTopPopup with false before the parent
    /// is closed and released for tableNo. The return values of those calls are ignored, so the
    /// method's result is only that of ClosePopupAndRelease. findPopup must not be null, since
    /// GetSubPopups is called on it first.
    /// </summary>
    public bool CloseWithSubPopups(System.Int64 tableNo, BasePopupMonoBehaviour findPopup, bool isCloseInstance = false)
    {
        List<int> popList = findPopup.GetSubPopups();
        for (int i = 0; i < popList.Count; ++i)
        {
            _system.TryCloseTopPopup(popList[i], false);
        }

        return _system.ClosePopupAndRelease(tableNo, findPopup, isCloseInstance);
    }
    /// <summary>
    /// The method returns false when the table view or its popup controller fails IsValid. The ||
    /// short-circuits, so the controller is fetched only from a view that passed. tableViewModel
    /// itself must not be null.
    /// </summary>
    public bool ShowSmartHudMyProfile(UserProfile ProfilePic, HoldemTableViewModel tableViewModel)
    {
        if (!UnityExtensions.IsValid(tableViewModel.View) ||
            !UnityExtensions.IsValid(tableViewModel.View.GetTablePopupController()))
        {
            return false;
        }

        // The user number and id come from the UserAccount singleton, so this popup always shows
        // the local user's own stats.
        PlayerStatsViewModel smartHUDInfo = new PlayerStatsViewModel(Singleton2<UserAccount>.Instance.GetUserNo(),
                                                                     Singleton2<UserAccount>.Instance.GetUserId(), ProfilePic, tableViewModel, ContextHelper.GetServiceContainer());

        var popup = CreatePopupData("InGame/SmartHUD/popup_instantiate_center_SmartHUD_MyProfile");
        BundleExtensions.SetDataContext(popup, smartHUDInfo);
        tableViewModel.View.GetTablePopupController().OpenPopup(popup, WindowLayer.TopMost, null);

        return true;
    }

    public void ShowCreateGame(int clubNo, bool can_create_union_game)
    {
        HSVariant2 popupAction = new HSVariant2();
        BundleExtensions.SetPrefabPath(popupAction, "CreateGame/popup_instantiate_fullscreen_CreateGame");
        BundleExtensions.SetClubNo(popupAction, clubNo);

        // 생성할수 있는지 알려주자 
        popupAction.SetBool("can_create_union_game", can_create_union_game);

        OpenPopup2(popupAction, WindowLayer.Normal, null);
    }

    /// <summary>
    /// The agent number, role and profile go under agent_no, role and profile, next to the standard
    /// club slot.
    /// </summary>
    public void ShowClubGrantCredit(Int32 clubNo, Int64 agentNo, string role, ClubPackets._s_club_profile profile)
    {
        HSVariant2 popupAction = new HSVariant2();
        BundleExtensions.SetPrefabPath(popupAction, "Club/popup_instantiate_fullscreen_Club_Grant_Credit");
        BundleExtensions.SetClubNo(popupAction, clubNo);
        popupAction.SetLong("agent_no", agentNo);
        popupAction.SetText("role", role);
        popupAction.Set("profile", profile);

        OpenPopup2(popupAction, WindowLayer.Normal, null);
    }
    /// <summary>
    /// This popup uses KycUploadViewModel2 as its data context, while ShowKycCheckInformationPopup
    /// uses KycUploadViewModel.
    /// </summary>
    public void ShowKycProofOfIdentity()
    {
        HSVariant2 popupActionShop = BundleExtensions.SetDataContext(CreatePopupData("System/popup_instantiate_fullscreen_W_KYCProofOfIdentity"),
                                                                     new KycUploadViewModel2(ContextHelper.GetServiceContainer()));
        OpenPopup2(popupActionShop, WindowLayer.Normal, null);
    }

    /// <summary>
    /// The popup's behavior comes from a ChangePasswordWebPage set as the data context; no keyed
    /// values are added.
    /// </summary>
    public void ShowForgotPassword()
    {
        ChangePasswordWebPage popupAcc = new ChangePasswordWebPage(ContextHelper.GetServiceContainer());
        string str = "RALVEREL/popup_instantiate_fullscreen_GGPass_ForgotPassword";

        HSVariant2 popup = BundleExtensions.SetDataContext(CreatePopupData(str), popupAcc);
        OpenPopup2(popup, WindowLayer.Normal, null);
    }
    /// <summary>
    /// A tableNo of zero or below selects the ticket label prefab with no relay check. A positive
    /// tableNo first asks NetworkBridge for a relay.
    /// </summary>
    public void ShowTableLabelPopup(long tableNo)
    {
        HSVariant2 popupAction = new HSVariant2();

        if (tableNo <= 0)
        {
            BundleExtensions.SetPrefabPath(popupAction, "label_alrano_ticket");
        }
        else
        {
            INetworkClient relay;
            // When a relay is available, relay.Start() runs and the method returns at once, so no
            // popup is opened on that path.
            if (NetworkBridge.TryGetRelay(out relay))
            {
                relay.Start();
                return;
            }

            BundleExtensions.SetPrefabPath(popupAction, "v");
        }

        // tableNo is stored as the table key on both branches, including values of zero or below.
        BundleExtensions.SetGcKey(popupAction, tableNo);
        // Without a controller for tableNo, the popup opens in the lobby stack on Bottom, unless a
        // W_TournamentCouponHoldemPopup is already open. With a controller, it is skipped when
        // that controller already shows an InGameTableLabelPopup.
        var ctr = TableExtensions.GetTablePopupById(tableNo);
        if (ctr == null)
        {
            if (GetPopup(PopupType2.W_TournamentCouponHoldemPopup, -1L) != null) return;
            OpenPopup2(popupAction, WindowLayer.Bottom, null);
            return;
        }

        if (ctr.FindPopup(PopupType2.InGameTableLabelPopup) != null) return;
        ctr.OpenPopup(popupAction, WindowLayer.TopMost, null);
    }

    /// <summary>
    /// The detail response is wrapped in a LiveTourViewModel built with -1L, and that view model
    /// becomes the popup's data context.
    /// </summary>
    public void ShowLiveEventDetail(LiveTourPackets.P_Live_Tour_List_Detail_RES answerInfo)
    {
        HSVariant2 popupActionShop = BundleExtensions.SetDataContext(CreatePopupData("Passport/popup_instantiate_fullscreen_LiveEvent_W"),
                                                                     new LiveTourViewModel(answerInfo, ContextHelper.GetServiceContainer(), -1L));
        OpenPopup2(popupActionShop, WindowLayer.Normal, null);
    }

    /// <summary>
    /// The call forwards to ShowToast with the third argument fixed to false. kindOfTable defaults
    /// to -1, the value this class passes elsewhere for non-table lookups.
    /// </summary>
    public void ShowPopupWithOptions(string message, MessageBoxKind kind, long kindOfTable = -1)
    {
        ShowToast(message, kind, false, kindOfTable);
    }

    /// <summary>
    /// The given CasinoChipsView is set directly as the popup's data context.
    /// </summary>
    public void ShowSlotCasinoShop(CasinoChipsView rs)
    {
        HSVariant2 popup = BundleExtensions.SetDataContext(CreatePopupData("SlotCasino/popup_instantiate_fullscreen_SlotCasino_shop"), rs);
        OpenPopup2(popup, WindowLayer.Normal, null);
    }
    /// <summary>
    /// The target user's number, avatar and id go under user_no, avatar and user_id. The bundle is
    /// tied to tableNo and opened at TopMost.
    /// </summary>
    public bool ShowKickOutPopup(TablePopupController controller, System.Int64 tableNo, Int64 userNo, string userId, UserProfile ProfilePic)
    {
        if (null == controller)
            return Logger.LogError("TablePopupController", "controller is null");

        var popup = new HSVariant2();
        var resName = "InGame/popup_instantiate_layer_KickOut";
        BundleExtensions.SetPrefabPath(popup, resName);
        BundleExtensions.SetGcKey(popup, tableNo);
        popup.SetLong("user_no", userNo);
        popup.Set("avatar", ProfilePic);
        popup.SetText("user_id", userId);

        controller.OpenPopup(popup, WindowLayer.TopMost, null);
        return true;
    }
    
    /// <summary>
    /// The leaderboard end notification is stored whole under info, next to the club slot.
    /// </summary>
    public void ShowLeaderboardResult(int clubNo, ClubPackets.P_Club_TLB_End_Notify endData)
    {
        HSVariant2 popupAction = new HSVariant2();
        BundleExtensions.SetPrefabPath(popupAction, "System/club_leaderboard/popup_instantiate_layer_Leaderboard_Result");
        BundleExtensions.SetClubNo(popupAction, clubNo);
        popupAction.Set("info", endData);

        OpenPopup2(popupAction, WindowLayer.Normal, null);
    }
    /// <summary>
    /// Unlike the other club methods, clubNo is stored with SetInt under the plain key clubNo
    /// rather than through SetClubNo.
    /// </summary>
    public void ShowClubGrantSendOut(Int32 clubNo, Int64 money, Int64 club_balance, ClubPackets._s_club_profile profile)
    {
        HSVariant2 popupAction = new HSVariant2();
        BundleExtensions.SetPrefabPath(popupAction, "Club/popup_instantiate_fullscreen_Club_Grant_SendOut");
        popupAction.SetInt("clubNo", clubNo);
        popupAction.SetLong("money", money);
        popupAction.SetLong("club_balance", club_balance);
        popupAction.Set("profile", profile);

        OpenPopup2(popupAction, WindowLayer.Normal, null);
    }
    /// <summary>
    /// The URL is the translated value of link_privacy, so the page opened follows the current
    /// localization.
    /// </summary>
    public void OpenPrivacyLink()
    {
        ApiClient.OpenExternalUrl(Singleton2<LocalizationManager>.Instance.Translate("link_privacy"));
    }
    /// <summary>
    /// The label index goes under label_idx and the user number under user_no, tied to tableNo.
    /// </summary>
    public bool ShowProfileEditLabel(TablePopupController controller, System.Int64 tableNo, Int64 userNo, Int32 labelIdx)
    {
        if (null == controller)
            return Logger.LogError("TablePopupController", "controller is null");

        var popup = new HSVariant2();
        var resName = "InGame/popup_instantiate_layer_ProfileEditLabelPopup";
        BundleExtensions.SetPrefabPath(popup, resName);
        BundleExtensions.SetGcKey(popup, tableNo);
        popup.SetLong("user_no", userNo);
        popup.SetInt("label_idx", labelIdx);

        controller.OpenPopup(popup, WindowLayer.TopMost, null);
        return true;
    }
    /// <summary>
    /// As in HandleResultCode, Yes opens the membership popup with obj unboxed as int. Whatever the
    /// result, an open ClubMember popup then has its auto-approve cancelled. The as-cast gives null
    /// when the popup is missing or of another type, which skips the cancel.
    /// </summary>
    public void HandleClubMemberResult(YesNoUnknown result, System.Object obj)
    {
        if (YesNoUnknown.Yes == result)
        {
            OpenMembershipPopup((int)obj);
        }

        LobbyClubMemberListPopup popup = GetPopup(PopupType2.ClubMember, -1L) as LobbyClubMemberListPopup;
        if (popup != null)
        {
            popup.CancelAutoApprove();
        }
    }
    public void ShowClubCancelDialog(int clubNo, Int64 money, ClubPackets._s_club_profile profile)
    {
        var popup = new HSVariant2();
        BundleExtensions.SetPrefabPath(popup, "drawing/x-dwf");
        popup.SetInt("{0}_title", clubNo);
        popup.SetLong("ANDROID", money);
        popup.Set("btn_cancel", profile);
        OpenPopup2(popup, WindowLayer.Normal, null);
    }
    public void ShowReferFriendEvent()
    {
        var popup = new HSVariant2();
        BundleExtensions.SetPrefabPath(popup, "Lobby/popup_instantiate_fullscreen_W_Refer_A_Friend_Event");

        OpenPopup2(popup, WindowLayer.Normal, null);
    }
    public void ShowPlusPointsPopup(long pTotalReward, System.Action<long> _OnComplete, bool break_enable = true)
    {
        HSVariant2 popupAction = new HSVariant2();
        BundleExtensions.SetPrefabPath(popupAction, "");

        popupAction.SetLong("<color=#5CED58>+ {0}</color>", pTotalReward);
        popupAction.Set("v", _OnComplete);
        popupAction.SetBool("msg_break", break_enable);
        OpenPopup2(popupAction, WindowLayer.Normal, null);
    }
    /// <summary>
    /// The three indexes are stored under type, order and period. The callback goes under
    /// onComplete, and the popup is expected to call it back with three ints.
    /// </summary>
    public void ShowTradeCreditFilter(int _foldNo, int _selectIndex, int _selectPeriodIndex, UnityAction<int, int, int> _OnComplete)
    {
        var popup = new HSVariant2();
        BundleExtensions.SetPrefabPath(popup, "System/popup_instantiate_layer_Filter_TradeCredit");

        popup.SetInt("type", _foldNo);
        popup.SetInt("order", _selectIndex);
        popup.SetInt("period", _selectPeriodIndex);
        popup.Set("onComplete", _OnComplete);
        OpenPopup2(popup, WindowLayer.Normal, null);
    }
    public void ShowUnionApplicants(int clubNo)
    {
        HSVariant2 popupAction = new HSVariant2();
        BundleExtensions.SetPrefabPath(popupAction, "Union/popup_instantiate_layer_Applicants_Union");
        BundleExtensions.SetClubNo(popupAction, clubNo);
        OpenPopup2(popupAction, WindowLayer.Normal, null);
    }

    /// <summary>
    /// For each listed type, the instance at the non-table scope is fetched and passed to the
    /// callback only if it is valid. Missing or invalid instances are skipped, and a null callback
    /// makes the loop do nothing. An empty list does nothing at all.
    /// </summary>
    public void ForEachPopup(System.Action<BasePopupMonoBehaviour> closeCallback, params PopupType2[] popupList)
    {
        foreach (PopupType2 popup in popupList)
        {
            var instance = GetPopup(popup, -1L);
            if (UnityExtensions.IsValid(instance) && closeCallback != null)
            {
                closeCallback(instance);
            }
        }
    }

    /// <summary>
    /// user_no is written through SetClubNo, so this popup reads the user number from the club
    /// slot. ShowProfilePopup stores it under user_no instead.
    /// </summary>
    public bool ShowProfileMePopup(TablePopupController controller, Int64 tableNo, Int32 user_no, UserProfile ProfilePic, string user_id, TableTypeId si, LevelStage satellite_stage)
    {
        if (null == controller)
            return Logger.LogError("TablePopupController", "controller is null");

        var popup = new HSVariant2();
        var resName = "InGame/popup_instantiate_layer_ProfilePopup_Me";
        BundleExtensions.SetPrefabPath(popup, resName);
        BundleExtensions.SetGcKey(popup, tableNo);
        BundleExtensions.SetClubNo(popup, user_no);
        popup.Set("avatar", ProfilePic);
        popup.SetText("user_id", user_id);
        popup.SetInt("si_no", (int)si);
        popup.SetInt("satellite_stage", (int)satellite_stage);

        controller.OpenPopup(popup, WindowLayer.TopMost, null);
        return true;
    }
    /// <summary>
    /// Only the prefab path is set, and there is no duplicate check, so each call requests a new
    /// message box.
    /// </summary>
    public void ShowMembershipNotAvailable()
    {
        HSVariant2 popup = new HSVariant2();
        BundleExtensions.SetPrefabPath(popup, "System/popup_instantiate_layer_W_Membership_Not_Available_Purchase_Message_Box");
        OpenPopup2(popup, WindowLayer.Normal, null);
    }

}
