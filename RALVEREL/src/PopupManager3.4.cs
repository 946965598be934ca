/*
 * Builds parameter bags for many lobby, club, union, table and system popups and opens them either
 * through the shared OpenPopup2 or through a table's TablePopupController. Most Open methods
 * create an HSVariant2, set its prefab path with BundleExtensions.SetPrefabPath or
 * CreatePopupData, write the keys that popup reads, then open it. Global popups go on the Normal
 * layer and table popups on TopMost. Lookups such as GetPopups and TryGetPopup check for a table
 * controller keyed by gcKey and fall back to _system when there is none. IsLoadingActive reads the
 * _viewHolder stored by SetViewHolder, and Reset disposes _subscriber.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

using RALVEREL;
using Loxodon.Framework.Messaging;
using Loxodon.Framework.Observables;
using System.Linq;

public partial class PopupManager3 : Singleton2<PopupManager3>
{
    public void OpenBuyInAuthorization(long gcKey, int clubNo, int tableNo)
    {
        // Opens on the current table when one exists, so the buy-in request is shown over that
        // table rather than in the lobby.
        HSVariant2 data = new HSVariant2();
        // The PC prefab is chosen only when AppEnvironment.IsDesktopGameClient is true; every
        // other client gets the default prefab.
        string popupName = AppEnvironment.IsDesktopGameClient() ? "popup_instantiate_Buyin_Authorization_PC" : "popup_instantiate_Buyin_Authorization";
        BundleExtensions.SetPrefabPath(data, popupName);
        // type is fixed at 1 here, while OpenBuyIn writes 0 into the same key of the buy-in popup
        // family.
        data.SetInt("type", 1);
        data.SetLong("gckey", gcKey);
        BundleExtensions.SetClubNo(data, clubNo);
        data.SetInt("table_no", tableNo);
        // A null controller means no table popup controller is registered for gcKey, so the popup
        // falls back to the global Normal layer.
        TablePopupController popupCtrl = TableExtensions.GetTablePopupById(gcKey);
        if (null == popupCtrl)
        {
            OpenPopup2(data, WindowLayer.Normal, null);
        }
        else
        {
            // On the table path the popup goes on that controller's TopMost layer, not the global
            // one.
            popupCtrl.OpenPopup(data, WindowLayer.TopMost, null);
        }
    }
    
    public void OpenContactUs()
    {
        HSVariant2 data = new HSVariant2();

        BundleExtensions.SetPrefabPath(data, "popup_instantiate_fullscreen_W_Contact_US");
        OpenPopup2(data, WindowLayer.Normal, null);
    }

    /// <summary>
    /// The bool is stored as an int under "use_union_yn" and the short offset is widened to int.
    /// For example, useUnion true with -300 gives use_union_yn=1 and time_zone_minute=-300.
    /// </summary>
    public void OpenClubDataExport(int clubNo, bool useUnion, short timeZoneMinute)
    {
        HSVariant2 param = new HSVariant2();

        BundleExtensions.SetPrefabPath(param, "ClubData/popup_instantiate_fullscreen_ClubData_Export");
        BundleExtensions.SetClubNo(param, clubNo);
        param.SetInt("use_union_yn", (useUnion ? 1 : 0));
        param.SetInt("time_zone_minute", timeZoneMinute);

        OpenPopup2(param, WindowLayer.Normal, null);
    }
    public void OpenUnionData(int clubNo, short timeZoneMinute)
    {
        HSVariant2 param = new HSVariant2();

        // Same key layout as OpenClubDataExport minus the union flag, so both popups can read
        // time_zone_minute the same way.
        BundleExtensions.SetPrefabPath(param, "Union/popup_instantiate_fullscreen_Union_Data");
        BundleExtensions.SetClubNo(param, clubNo);
        param.SetInt("time_zone_minute", timeZoneMinute);

        OpenPopup2(param, WindowLayer.Normal, null);
    }
    public void OpenTDollarDetail()
    {
        HSVariant2 data = new HSVariant2();

        BundleExtensions.SetPrefabPath(data, "TDollar/popup_instantiate_fullscreen_Me_Tdollar_detail_W");

        OpenPopup2(data, WindowLayer.Normal, null);
    }
    public void OpenEditPopupNotice(int clubNo)
    {
        HSVariant2 data = new HSVariant2();

        BundleExtensions.SetPrefabPath(data, "Admin/popup_instantiate_fullscreen_Admin_Edit_PopupNotice");
        BundleExtensions.SetClubNo(data, clubNo);

        OpenPopup2(data, WindowLayer.Normal, null);

    }
    // 클럽 에이전트 링크 팝업 열기
    public void OpenAgentLink(int clubNo, long playerNo)
    {
        // The literal keys "clubNo" and "playerNo" are written directly instead of through
        // BundleExtensions.SetClubNo, so they must match what the agent link popup reads.
        HSVariant2 param = new HSVariant2();

        BundleExtensions.SetPrefabPath(param, "Club/popup_instantiate_layer_Agent_Link");
        param.SetInt("clubNo", clubNo);
        param.SetLong("playerNo", playerNo);

        OpenPopup2(param, WindowLayer.Normal, null);
    }
    public bool IsLoadingActive()
    {
        // Returns false when _viewHolder fails UnityExtensions.IsValid, for example before
        // SetViewHolder has run, so callers may query this at any time.
        if (false == UnityExtensions.IsValid(_viewHolder))
        {
            return false;
        }
        // activeSelf reflects only the loading GameObject's own flag, not whether its parents are
        // active.
        return _viewHolder.LoadingController.gameObject.activeSelf;
    }
    // 가입완료 팝업
    public void OpenMembershipComplete(GetMemberShip_CompletePopup.MembershipCompleteType completeType, TicketTier membership, bool showKycProof = false, int ticketCount = 0, bool isRewardCasinoChip = false)
    {
        HSVariant2 data = new HSVariant2();

        BundleExtensions.SetPrefabPath(data, "Membership/popup_instantiate_bottom_GetMemberShipCompletePopup_W");
        // showKycProof is always written, defaulting to false.
        data.SetBool("kyc_proof_of_identity_popup", showKycProof);
        // ticket_cnt is written only for a positive count. For example, 3 stores ticket_cnt=3,
        // while 0 or a negative value leaves the key absent.
        if (0 < ticketCount)
        {
            data.SetInt("ticket_cnt", ticketCount);
        }
        data.SetInt("complete_type", (int)completeType);
        // The tier is narrowed to byte before being stored as an int.
        data.SetInt("membership", (byte)membership);
        data.SetBool("is_reward_casino_chip", isRewardCasinoChip);
        OpenPopup2(data, WindowLayer.Normal, null);
    }

    public void OpenReferAFriend(int ticketCount)
    {
        // Nothing opens here. The state object carries the owner and ticket count until the queued
        // action later calls ApplyTicketCount.
        ReferralPopupState state = new ReferralPopupState();
        state.Owner = this;
        state.ticketCount = ticketCount;
        // The action is added to the main lobby's sorted queue under refer_a_friend_reward. This
        // needs the LobbyController singleton and its MainLobby to exist at call time.
        Singleton2<LobbyController>.Instance.MainLobby.AddSorted(new KeyedAction(PopupNoticeType.refer_a_friend_reward, new Action(state.ApplyTicketCount)));
    }
    
    // 브레인트리 공지 팝업
    public void OpenBraintreeNotice()
    {
        HSVariant2 data = new HSVariant2();

        BundleExtensions.SetPrefabPath(data, "Lobby/popup_instantiate_layer_Braintree_Notice_W");

        OpenPopup2(data, WindowLayer.Normal, null);
    }

    public void OpenUnionDisband(int clubNo)
    {
        HSVariant2 param = new HSVariant2();

        BundleExtensions.SetPrefabPath(param, "Union/popup_instantiate_fullscreen_Union_Disband");
        BundleExtensions.SetClubNo(param, clubNo);

        OpenPopup2(param, WindowLayer.Normal, null);
    }

    public void OpenReferAFriendReward(bool isReferer, int friendCount = -1, int ticketCount = 0)
    {
        // For a referee, show_referee_yn on the shared DataManager is cleared before the popup
        // opens. The flag stays false even if opening later fails.
        if (!isReferer)
        {
            FSMonoSingleton<DataManager>.Instance.refer_gift_info.show_referee_yn = false;
        }
        HSVariant2 param = new HSVariant2();

        // The ticket variant is used only when ticketCount is positive. For example, 2 picks the
        // _Ticket prefab and 0 picks the plain one.
        BundleExtensions.SetPrefabPath(param, 0 < ticketCount ? "Lobby/popup_instantiate_layer_W_Refer_A_Friend_Reward_Ticket" : "Lobby/popup_instantiate_layer_W_Refer_A_Friend_Reward");
        param.SetBool("referer_yn", isReferer);
        // friendCount is stored unchanged, including its default of -1.
        param.SetInt("friend_cnt", friendCount);
        param.SetInt("ticket_cnt", ticketCount);

        OpenPopup2(param, WindowLayer.Normal, null);
    }

    #region [--------- PostAsync ---------]
    public void OpenAsyncPost(ChangePasswordViewModel viewModel)
    {
        // The view model is attached as the data context instead of writing individual keys.
        HSVariant2 param = BundleExtensions.SetDataContext(this.CreatePopupData("PostAsync"), viewModel);

        OpenPopup2(param, WindowLayer.Normal, null);
    } 
    #endregion [--------- PostAsync ---------]


    public bool OpenPublicBounty(TablePopupController controller, long gcKey, long bounty)
    {
        if (null == controller)
        {
            // A null controller returns whatever Logger.LogError yields, and nothing is opened.
            return Logger.LogError("TablePopupController", "controller is null");
        }

        // Returns false without opening when the table already shows an InGameBountyPhase popup,
        // so repeated calls do not stack duplicates.
        if (null != controller.GetPopup(PopupType2.InGameBountyPhase))
        {
            return false;
        }

        var param = new HSVariant2();
        string popupName = "InGame/popup_instantiate_layer_PublicBounty_Phase";
        BundleExtensions.SetPrefabPath(param, popupName);
        BundleExtensions.SetGcKey(param, gcKey);
        param.SetLong("bounty", bounty);
        
        controller.OpenPopup(param, WindowLayer.TopMost, null);
        // true is returned only after the popup has been handed to the controller.
        return true;
    }

    public void OpenHandDrawTester()
    {

        // The test view model is built from the shared service container and passed as the data
        // context.
        HSVariant2 param = BundleExtensions.SetDataContext(this.CreatePopupData("Test/popup_instantiate_HandDrawTester"), new Localization.HandDrawCheckerPopup.HandDrawCheckerViewModel(ContextHelper.GetServiceContainer()));

        OpenPopup2(param, WindowLayer.Normal, null);
    }

    // 바이인 관련 팝업
    public bool OpenBuyIn(TablePopupController controller, ClubWaitKind seatCmd, long gcKey)
    {
        // Same null guard as the other table popups. The result of Logger.LogError becomes the
        // return value.
        if (null == controller)
        {
            return Logger.LogError("TablePopupController", "controller is null");
        }

        var param = new HSVariant2();

        string popupName = "popup_instantiate_layer_BuyIn";
        BundleExtensions.SetPrefabPath(param, popupName);
        BundleExtensions.SetGcKey(param, gcKey);
        // type 0 distinguishes this buy-in from the authorization variant, which writes 1.
        param.SetInt("type", 0);
        // The seat command enum is stored as its int value.
        param.SetInt("seat_cmd", (int)seatCmd);

        controller.OpenPopup(param, WindowLayer.TopMost, null);
        return true;
    }
    // 방만들기 팝업
    public void OpenCreateGameNewTable(int clubNo, bool canCreateUnionGame, Lobby_Create_Game_New_Table_Popup.PopupOpenType openType, GameVariant2 gameType, ClubPackets3.P_Club_Ring_Templ_Detail_RES ringTemplate, ClubPackets3.P_Club_Mtt_Templ_Detail_RES mttTemplate, ClubPackets3.P_Club_Sng_Templ_Detail_RES sngTemplate, TableTypeId siNo)
    {
        // All three templates are stored as object references regardless of game type, so the
        // popup picks the one it needs. Any of them may be null.
        var param = new HSVariant2();

        BundleExtensions.SetPrefabPath(param, "CreateGame/popup_instantiate_fullscreen_CreateGame_NewTable");
        BundleExtensions.SetClubNo(param, clubNo);
        param.SetBool("can_create_union_game", canCreateUnionGame);
        param.SetInt("open_type", (int)openType);
        // gameType is narrowed to byte before being stored as int.
        param.SetInt("game_type", (byte)gameType);
        param.Set("ring", ringTemplate);
        param.Set("mtt", mttTemplate);
        param.Set("sng", sngTemplate);
        param.Set("si_no", siNo);

        OpenPopup2(param, WindowLayer.Normal, null);
    }

    public void SetViewHolder(PopupViewHolder instance)
    {
        // Overwrites any earlier holder. IsLoadingActive reads only the latest one.
        _viewHolder = instance;
    }

    public void OpenCardChecker()
    {
        // -1L is passed as the view model's second constructor argument.
        HSVariant2 param = BundleExtensions.SetDataContext(this.CreatePopupData("Test/popup_instantiate_fullscreen_CardChecker"), new CardCheckerPopup.CardCheckerViewModel(ContextHelper.GetServiceContainer(), -1L));

        OpenPopup2(param, WindowLayer.Normal, null);
    }

    // 국가 선택팝업
    public void OpenSelectCountry(string countryCode, Action<string> onclick)
    {
        // The starting country code and the selection callback both go into the view model, which
        // the popup receives as its data context.
        CountrySelectViewModel viewModel = new CountrySelectViewModel(countryCode, ContextHelper.GetServiceContainer(), onclick);
        HSVariant2 param = BundleExtensions.SetDataContext(this.CreatePopupData("Lobby/popup_instantiate_layer_SelectCountry_W"), viewModel);

        OpenPopup2(param, WindowLayer.Normal, null);
    }
    public void OpenAdminCareer(int clubNo)
    {
        HSVariant2 data = new HSVariant2();

        BundleExtensions.SetPrefabPath(data, "Admin/popup_instantiate_fullscreen_Admin_Career");
        BundleExtensions.SetClubNo(data, clubNo);

        OpenPopup2(data, WindowLayer.Normal, null);
    }

    public void OpenUnionGrantClaimBack(int clubNo, System.Collections.Generic.List<int> clubNoList)
    {
        HSVariant2 param = new HSVariant2();

        BundleExtensions.SetPrefabPath(param, "Union/popup_instantiate_fullscreen_Union_Grant_ClaimBack");
        param.SetInt("clubNo", clubNo);
        // The list is stored by reference, so later changes by the caller are visible to the popup
        // through the bag.
        param.Set("clubNoList", clubNoList);
        OpenPopup2(param, WindowLayer.Normal, null);
    }

    public BasePopupMonoBehaviour ShowMessageBox(DialogButtons type, string title, string contents, string _btnCaption1 = "", string _btnCaption2 = "", ModelEventHandler _callback1 = null, object _userdata = null, SizeCategory _btnSize = SizeCategory.Small, PopupCode _tex = PopupCode.Common)
    {
        HSVariant2 msgBoxData = new HSVariant2();
        // The topmost message box prefab is used when NumberFormatting.ShouldBlockClubLobby is
        // true, otherwise the System layer prefab.
        string sParam = NumberFormatting.ShouldBlockClubLobby() ? "popup_instantiate_topmost_MessageBoxPopup" : "System/popup_instantiate_layer_W_Message_Box";

        BundleExtensions.SetPrefabPath(msgBoxData, sParam);
        // All arguments are bundled into one PopupShowData under "showData". Empty captions and a
        // null callback are passed through unchanged.
        msgBoxData.Set("showData", new MessageBoxPopup.PopupShowData(type, title, contents, _btnCaption1, _btnCaption2, _callback1, _userdata, _btnSize, _tex));

        // Always opens on the global TopMost layer and returns the popup instance from OpenPopup2
        // to the caller.
        return OpenPopup2(msgBoxData, WindowLayer.TopMost, null);
    }

    public void OpenSatelliteUnregistration(int gsNo, string name, string namecolo, ModelEventHandler callback = null)
    {
        HSVariant2 data = new HSVariant2();
        BundleExtensions.SetPrefabPath(data, "OnlineSatellite/popup_instantiate_bottom_W_Satellite_UnRegistration_W");
        // gsNo is stored under "tour_no", and the callback is stored even when it is null.
        data.SetInt("tour_no", gsNo);
        data.SetText("title", name);
        data.SetText("name_color", namecolo);
        data.Set("callback", callback);
        OpenPopup2(data, WindowLayer.Normal, null);
    }
    public bool OpenChatEmoji(TablePopupController controller, long gcKey, bool restrict_chat)
    {
        if (null == controller)
        {
            return Logger.LogError("TablePopupController", "controller is null");
        }

        var param = new HSVariant2();
        // The PC prefab is chosen here by AppEnvironment.IsGameProcess, not by the
        // IsDesktopGameClient check used elsewhere.
        string popupName = AppEnvironment.IsGameProcess() ? "InGame/popup_instantiate_Chat_Emoji_PC" : "InGame/popup_instantiate_Chat_Emoji";
        BundleExtensions.SetPrefabPath(param, popupName);
        // The key "gcKey" is written literally with SetLong rather than through
        // BundleExtensions.SetGcKey.
        param.SetLong("gcKey", gcKey);
        param.SetBool("restrict_chat", restrict_chat);
        controller.OpenPopup(param, WindowLayer.TopMost, null);
        return true;
    }
    public void OpenAdminLeave(int clubNo)
    {
        HSVariant2 data = new HSVariant2();

        BundleExtensions.SetPrefabPath(data, "Admin/popup_instantiate_fullscreen_Admin_Leave");
        BundleExtensions.SetClubNo(data, clubNo);

        OpenPopup2(data, WindowLayer.Normal, null);
    }
    public void ClosePopup(BasePopupMonoBehaviour popup, bool immediately = false)
    {
        // ReferenceEquals skips Unity's overloaded null check. Only a true null reference is
        // ignored, while a destroyed popup object still receives ClosePopup.
        if (!ReferenceEquals(null, popup))
        {
            popup.ClosePopup(immediately);
        }
    }

    /// <summary>
    /// Forwards popup and immediately to ClosePopup unchanged.
    /// </summary>
    public void ClosePopupFromSystem(PopupType2 popupType, BasePopupMonoBehaviour popup, bool immediately = false)
    {
        // This closes the given system popup of popupType.
        ClosePopup(popup, immediately);
    }

    public override void Reset()
    {
        // The base reset runs first. Then _subscriber is disposed, ending the subscriptions it
        // holds.
        base.Reset();
        _subscriber.Dispose();
    }

    
    public bool OpenAllInInsurance(TablePopupController controller, string nickname,
                                  PokerPackets._s_timer timer)
    {
        if (null == controller)
        {
            return Logger.LogError("TablePopupController", "controller is null");
        }

        var param = new HSVariant2();
        // Same desktop check as OpenBuyInAuthorization. The timer packet object is passed through
        // untouched.
        string popupName = AppEnvironment.IsDesktopGameClient() ? "popup_instantiate_layer_AllinInsurance_opponent_PC" : "popup_instantiate_layer_AllinInsurance_opponent";
        BundleExtensions.SetPrefabPath(param, popupName);
        param.SetText("nickname", nickname);
        param.Set("timer", timer);
        controller.OpenPopup(param, WindowLayer.TopMost, null);
        return true;
    }
    
    public void ForEachPopup<T>(Action<BasePopupMonoBehaviour, T> func, T param1, long gcKey, params PopupType2[] types)
    {
        // An empty types array does nothing. Each type is looked up independently for the same
        // gcKey.
        for (int i = 0; i < types.Length; i++)
        {
            PopupType2 type = types[i];

            BasePopupMonoBehaviour popup = GetPopup(type, gcKey);
            // Types with no valid popup are skipped silently, and a null func never runs. For
            // example, with two types where only the second popup exists, func runs once.
            if (true == UnityExtensions.IsValid(popup) && null != func)
            {
                func(popup, param1);
            }
        }
    }

    // 팝업을 열지 않는다. 크기가 0 이상이면 이미 팝업이 활성화 되어 있다는 판단.
    public List<BasePopupMonoBehaviour> GetPopups(PopupType2 popupType, long gcKey = -1)
    {
        // Routing mirrors TryGetPopup, except that here only a null controller falls back to
        // _system.
        TablePopupController controller = TableExtensions.GetTablePopupById(gcKey);
        if (null == controller)
        {
            return _system.GetPopupsOfType(popupType);
        }
        return controller.GetPopups(popupType);
    }
    public void ShowForceUpdate()
    {
        // Only OK is offered. Confirming routes to PopupCallbacks.Default.OnStartSequenceResult,
        // and the second caption is null.
        ShowMessageBox(DialogButtons.OK, Singleton2<LocalizationManager>.Instance.Translate("title_update_popup"), Singleton2<LocalizationManager>.Instance.Translate("msg_force_update"), Singleton2<LocalizationManager>.Instance.Translate("btn_confirm"), null, new ModelEventHandler(PopupCallbacks.Default.OnStartSequenceResult));
    }

    public void OpenAccountDelete()
    {
        // The account delete view model is created from the service container at open time.
        HSVariant2 param = BundleExtensions.SetDataContext(this.CreatePopupData("RALVEREL/popup_instantiate_fullscreen_GGPass_AccountDelete"), new DeleteAccountViewModel(ContextHelper.GetServiceContainer()));

        OpenPopup2(param, WindowLayer.Normal, null);
    }

    #region [--------- ClubLeaderboard ---------]
    public void OpenLeaderboardCreate(int clubNo, ClubPackets3.P_Club_TLB_Manage_View_RES editData, bool announce)
    {
        HSVariant2 data = new HSVariant2();

        BundleExtensions.SetPrefabPath(data, "System/club_leaderboard/popup_instantiate_fullscreen_Admin_Leaderboard_Create_New");
        BundleExtensions.SetClubNo(data, clubNo);
        // template is explicitly null and edit_yn is always true, so this path always opens the
        // popup in edit mode with editData.
        data.Set("template", null);
        data.Set("edit", editData);
        data.SetBool("edit_yn", true);
        data.SetBool("announce_yn", announce);

        OpenPopup2(data, WindowLayer.Normal, null);
    }
    #endregion [--------- ClubLeaderboard ---------]

    public void OpenBBJTopUp(int clubNo)
    {
        // ClubPanel is built for the given club and handed to the popup as its data context.
        ClubPanel viewModel = new ClubPanel(clubNo, ContextHelper.GetServiceContainer());
        HSVariant2 param = BundleExtensions.SetDataContext(this.CreatePopupData("BBJ/popup_instantiate_fullscreen_BBJ_TopUp"), viewModel);

        OpenPopup2(param, WindowLayer.Normal, null);
    }

    #region [--------- WebApk ---------]
    public void OpenWebApkDownload()
    {
        HSVariant2 data = new HSVariant2();

        BundleExtensions.SetPrefabPath(data, "System/popup_instantiate_fullscreen_W_WebApkDownload");

        OpenPopup2(data, WindowLayer.Normal, null);
    }
    #endregion [--------- WebApk ---------]

    public void OpenTableDetail(long gcKey, LobbyTab2 lobbyTab, long handId, bool isReplay = false)
    {
        // Returns without opening anything when no HoldemTableViewModel is found for gcKey.
        HoldemTableViewModel myPlayerData = Singleton2<TableManager>.Instance.FindTableByGcKey<HoldemTableViewModel>(gcKey);
        if (null == myPlayerData)
        {
            return;
        }

        string name = "";
        // Non-tournament tables use TableName. Tournaments and SNGs use DataInfo.name, and the
        // name stays an empty string when DataInfo is null.
        if (!PokerGameExtensions.IsTournamentOrSng(myPlayerData.SiNo))
        {
            name = myPlayerData.TableName;
        }
        else
        {
            TournamentPackets.P_TGM_Tour_Data_Info data = myPlayerData.Tournament.DataInfo;
            if (null != data)
            {
                name = data.name;
            }
        }

        // Blinds, ante, seat maximum and tournament fields are all read from the same table view
        // model at call time.
        ShowHandHistoryPopup(gcKey, lobbyTab, myPlayerData.ClubNo, handId, myPlayerData.SiNo, myPlayerData.SeatRingViewModel.Max, myPlayerData.BlindOptionNo,
            myPlayerData.SB, myPlayerData.BB, myPlayerData.Ante, name, true, myPlayerData.Tournament.IsPublicFinalStage, myPlayerData.Tournament.PublicBrandName,
            myPlayerData.Tournament.Bounty.Value, myPlayerData.GsNo, myPlayerData.TableNo, isReplay, false, 0);
    }

    public void OpenWithCallback(string protocol, MessageBoxKind kind, long gcKey = -1)
    {
        // Delegates to ShowToast with true as its third argument and the same gcKey.
        ShowToast(protocol, kind, true, gcKey);
    }

    public void OnNoticeResult(YesNoUnknown cmd, object data)
    {
        // Only Yes triggers NetworkHub.Sender.PurchaseBefore. Any other result does nothing.
        switch (cmd)
        {
            case YesNoUnknown.Yes: NetworkHub.Sender.PurchaseBefore(); break;
        }
    }

    #region [--------- Union ---------]
    public void OpenClubGrantClaimBack(int clubNo, long money, ClubPackets._s_club_profile profile)
    {
        HSVariant2 param = new HSVariant2();

        BundleExtensions.SetPrefabPath(param, "Club/popup_instantiate_fullscreen_Club_Grant_ClaimBack");
        param.SetInt("clubNo", clubNo);
        param.SetLong("money", money);
        param.Set("profile", profile);

        OpenPopup2(param, WindowLayer.Normal, null);
    }
    #endregion [--------- Union ---------]

    public void ShowUpdatePrompt(System.Action onCancel)
    {
        // The state object keeps onCancel alive until the message box result reaches
        // OnStartCancelResult.
        CancelPopupState state = new CancelPopupState();
        state.onCancel = onCancel;
        // Unlike ShowForceUpdate, this offers Yes and No, so the user can decline the update.
        ShowMessageBox(DialogButtons.YesNo, Singleton2<LocalizationManager>.Instance.Translate("title_update_popup"), Singleton2<LocalizationManager>.Instance.Translate("msg_induce_update"), Singleton2<LocalizationManager>.Instance.Translate("btn_confirm"), Singleton2<LocalizationManager>.Instance.Translate("btn_cancel"), new ModelEventHandler(state.OnStartCancelResult));
    }

    public void OpenTimeSetting(TimeSelectPopup.PopupMode type, int baNo = 0, int gcKey = 0, int clubNo = 0, long tytTime = 0, long regTime = 0, int timeType = 0)
    {
        HSVariant2 param = new HSVariant2();
        // Both leaderboard modes share the leaderboard time-setting prefab. Every other mode opens
        // the tournament one.
        if (TimeSelectPopup.PopupMode.club_leaderboard_create == type ||
            TimeSelectPopup.PopupMode.club_leaderboard_templete == type)
        {
            BundleExtensions.SetPrefabPath(param, "System/club_leaderboard/popup_instantiate_layer_Leaderboard_TimeSetting");
        }
        else
        {
            BundleExtensions.SetPrefabPath(param, "popup_instantiate_layer_Tournament_TimeSetting");
        }
        param.SetInt("type", (int)type);
        // baNo is stored as "tour_no". All numeric defaults are 0, so unset values arrive as zeros
        // rather than missing keys.
        param.SetInt("tour_no", baNo);
        BundleExtensions.SetGcKey(param, gcKey);
        BundleExtensions.SetClubNo(param, clubNo);
        param.SetLong("time", tytTime);
        param.SetLong("reg_time", regTime);
        param.SetInt("time_type", timeType);

        OpenPopup2(param, WindowLayer.Normal, null);
    }

    #region [--------- Whisper ---------]
    public void OpenUnblockChat(int clubNo, int memberClubNo, long memberUserNo, long expireTime, short timeZoneMinute)
    {
        HSVariant2 param = new HSVariant2();

        BundleExtensions.SetPrefabPath(param, "Club/popup_instantiate_layer_UnblockChat");
        BundleExtensions.SetClubNo(param, clubNo);
        param.SetInt("member_club_no", memberClubNo);
        param.SetLong("member_user_no", memberUserNo);
        param.SetLong("expire_time", expireTime);
        // The short offset is widened to int, as in the club data popups.
        param.SetInt("time_zone_minute", timeZoneMinute);

        OpenPopup2(param, WindowLayer.Normal, null);
    }
    #endregion [--------- Whisper ---------]

    public bool TryGetPopup<T>(PopupType2 popupType, out T popup, long gcKey = -1) where T : BasePopupMonoBehaviour
    {
        TablePopupController controller = TableExtensions.GetTablePopupById(gcKey);
        // A controller is used only if it passes UnityExtensions.IsValid, so a destroyed
        // controller also falls back to _system.
        if (UnityExtensions.IsValid(controller))
        {
            return controller.TryGetPopup<T>(popupType, out popup);
        }
        // popup is assigned by whichever lookup runs, satisfying the out parameter on both paths.
        return _system.TryGetPopupByType<T>(popupType, out popup);
    }

    #region [--------- UnionPendingJoin ---------]

    public void OpenJoinPendingUnion(ClubPackets3.P_Club_Union_Main_Before_RES signUpWaitingInfo_RES)
    {
        HSVariant2 param = new HSVariant2();

        BundleExtensions.SetPrefabPath(param, "Union/popup_instantiate_layer_Join_Pending_Union");
        // The whole response packet is stored under one key, and the popup reads its fields.
        param.Set("Club_Union_Main_Before_RES", signUpWaitingInfo_RES);

        OpenPopup2(param, WindowLayer.Normal, null);
    }
    #endregion [--------- UnionPendingJoin ---------]

    // 인앱 결졔 실패 팝업 최상위에 띄운다.
    public bool ShowPurchaseFail(PurchaseErrorCode errorCode = PurchaseErrorCode.NoErr)
    {
        // 결제 실패
        string msg = Singleton2<LocalizationManager>.Instance.Translate("info_purchase_fail");
        // A non-default code is appended in parentheses. For example, message M with code C
        // becomes "M(C)". NoErr leaves the message unchanged.
        if (PurchaseErrorCode.NoErr != errorCode)
        {
            msg = msg + "(" + errorCode.ToString() + ")";
        }
        // Tagged with PopupCode.PurchaseProgress_failed and opened through ShowMessageBox, so it
        // lands on TopMost. The method always returns false.
        ShowMessageBox(DialogButtons.OK, Singleton2<LocalizationManager>.Instance.Translate("title_notice_popup"), msg, "", "", null, null, SizeCategory.Small, PopupCode.PurchaseProgress_failed);
        return false;
    }

    public void OpenRgsPopup()
    {
        // The popup name ".rgs" is passed to CreatePopupData, with a KycUploadViewModel as its
        // data context.
        HSVariant2 param = BundleExtensions.SetDataContext(this.CreatePopupData(".rgs"), new KycUploadViewModel(ContextHelper.GetServiceContainer()));

        OpenPopup2(param, WindowLayer.Normal, null);
    }

    public void OpenCouponReward(ref System.Collections.Generic.List<ClubPackets.P_Coupon_Reward> info, bool isRewardCasinoChip = false)
    {
        HSVariant2 param = new HSVariant2();

        BundleExtensions.SetPrefabPath(param, "System/popup_instantiate_layer_coupon_reward_W");
        // The list reference is stored as is, so the popup sees the caller's list.
        param.Set("info", info);
        param.SetBool("is_reward_casino_chip", isRewardCasinoChip);

        OpenPopup2(param, WindowLayer.Normal, null);
    }

    public void OpenSngHostSetting(bool isHost, int baNo, long gcKey, int clubNo, TableSessionEvent tourState, bool authorized, bool autoCreate)
    {
        // Returns early when an SNG host setting popup is already open globally (gcKey -1),
        // preventing a second copy.
        if( null != GetPopup(PopupType2.HostSettingPopup_SNG, -1L) )
        {
            return;
        }

        HSVariant2 param = new HSVariant2();
        // A non-host gets the _GC prefab and a host gets the plain one.
        string popupName = false == isHost ? "Tournament/popup_instantiate_layer_SNG_HostSetting_GC" : "Tournament/popup_instantiate_layer_SNG_HostSetting";
        BundleExtensions.SetPrefabPath(param, popupName);
        param.SetInt("tour_no", baNo);
        BundleExtensions.SetGcKey(param, gcKey);
        BundleExtensions.SetClubNo(param, clubNo);
        param.SetInt("tour_state", (byte)tourState);

        // Both flags are stored as 1 or 0, matching the int-flag convention of the other popups.
        param.SetInt("authorized", (authorized ? 1 : 0));
        param.SetInt("auto_create", (autoCreate ? 1 : 0));

        OpenPopup2(param, WindowLayer.Normal, null);
    }

    #region [--------- UnionMemberSearch ---------]
    public void OpenUnionMemberSearch(int clubNo)
    {
        HSVariant2 data = new HSVariant2();

        BundleExtensions.SetPrefabPath(data, "Union/popup_instantiate_fullscreen_Union_Member_Search");
        // Only the club number is passed, and the popup loads everything else itself.
        BundleExtensions.SetClubNo(data, clubNo);

        OpenPopup2(data, WindowLayer.Normal, null);
    }
    #endregion [--------- UnionMemberSearch ---------]

    public void OpenSwipeGuide(GameObject go, TournamentPayOutMTTPopup.TYPE type, ClubSngRate rate, bool cancelMtt)
    {
        HSVariant2 param = new HSVariant2();

        BundleExtensions.SetPrefabPath(param, "popup_instantiate_layer_Swipe_Guide");
        param.SetInt("{0}_content", (int)type);
        param.Set("NoCompress", go);
        param.SetInt("", (int)rate);
        param.Set("btn_cancel_mtt", cancelMtt);

        // Unlike the other popups, this guide opens on the Bottom layer.
        OpenPopup2(param, WindowLayer.Bottom, null);
    }
}
