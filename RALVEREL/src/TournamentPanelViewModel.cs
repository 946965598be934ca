/*
 * Drives a tournament info panel by building the detail, player and blind child view models and
 * registering them as scroll panels. Prize, satellite and qualifier tabs are added only when the
 * tour's stages call for them. A non-sub instance reserves a view id and asks the server for the
 * tour state. Packets subscribed in BindCommands, most filtered by tour and club number, fill the
 * observable properties, and many of them then recompute ButtonState. Commands play a click sound
 * and open popups or send requests. BindCommands must run before UnsubscribeAll, which disposes
 * the registry subscription that BindCommands creates.
 */
using RALVEREL;
using Loxodon.Framework.Commands;
using Loxodon.Framework.Services;
using System;
using System.Reflection;

#pragma warning disable IDE0060, IDE1006, CA1707

#nullable enable annotations

/// <summary>
/// 토너먼트 View Model
/// </summary>
public class TournamentPanelViewModel : PanelViewModel
{
    /// <summary>
    /// Child view models built in the constructor and shared with the scroll controller. Each is
    /// disposed in UnsubscribeAll, and a close request from the detail, player or qualifier one
    /// closes this whole panel.
    /// </summary>
    public readonly TournamentBlindsView BlindVM;
    public readonly ItemPopupPresenter DetailVM;
    public readonly TournamentPopup PlayerVM;
    public readonly SatelliteTourPanel QualifierVM;
    public readonly TourUpcomingPresenter SatelliteVM;
    public readonly TournamentPayoutViewModel PrizeVM;
    /// <summary>
    /// Source of the tour number, club number, currency, name and stages used throughout; the panel
    /// never replaces it.
    /// </summary>
    private readonly TournamentInfo2 TourInfo;

    public readonly PanelScrollController ScrollVM;

    /// <summary>
    /// Resolved once in the constructor; RegState reads the player's registration state from it on
    /// every access.
    /// </summary>
    private readonly TourRegistry RegisterService;

    /// <summary>
    /// Created in BindCommands and disposed in UnsubscribeAll, so it is unset until BindCommands
    /// has run.
    /// </summary>
    private MessageSubscriber _tourRegister;

    /// <summary>
    /// ToString of a member is the ViewName key of its scroll panel. Its integer value is saved to
    /// and restored from the table's InfoPanelIdx, and it matches the ViewType given to each panel
    /// (Detail 0 through Qualifier 5), so reordering members changes both mappings.
    /// </summary>
    public enum PanelType
    {
        Detail,
        Player,
        Blind,
        Prize,
        Satellite,
        Qualifier,
    }

    /// <summary>
    /// 토너먼트 버튼 상태 (등록, 등록취소, 입장, 종료)
    /// </summary>
    public enum TourButtonState
    {
        /// <summary>
        /// Initial ButtonState. ChangeButtonForJoinState never assigns it, but it can leave the
        /// current value untouched.
        /// </summary>
        None,
        Register,
        Unregister,
        Enter,
        Finished,
        Auth,
        Invitational,
        Ended,
        RegisterHide
    }

    /// <summary>
    /// 토너먼트 상태
    /// </summary>
    public readonly ObsProperty<TableSessionEvent> State = new();
    /// <summary>
    /// Timer state from the server. While playing, a player who is not registered gets Register or
    /// Auth only when this is time or standby.
    /// </summary>
    public readonly ObsProperty<TimerState> LrState = new();

    /// <summary>
    /// 토너먼트 최대 인원
    /// </summary>
    public readonly ObsProperty<int> MaxPlayer = new();

    /// <summary>
    /// 최대 리엔트리 수
    /// </summary>
    public readonly ObsProperty<int> MaxReentry = new();

    /// <summary>
    /// Day number taken from MultidayStep in BindCommands. A negative value makes
    /// ChangeButtonForJoinState return without changes, and a value above 1 selects Invitational
    /// during registration.
    /// </summary>
    public readonly ObsProperty<int> MultiDay = new();

    /// <summary>
    /// 현재 참가자 수
    /// </summary>
    public readonly ObsProperty<int> JoinPlayer = new();

    /// <summary>
    /// 리엔트리 횟수
    /// </summary>
    public readonly ObsProperty<byte> Reentry = new();

    /// <summary>
    /// Rank decided for the player; a positive value is written into BustText as ordinal text.
    /// </summary>
    public readonly ObsProperty<int> MyRank = new();

    /// <summary>
    /// 버튼 상태
    /// </summary>
    public readonly ObsProperty<TourButtonState> ButtonState = new(TourButtonState.None);

    /// <summary>
    /// Set in ChangeSateliteInfo. When both a satellite stage and a later day apply, the multi-day
    /// title wins because it is written second.
    /// </summary>
    public readonly ObsProperty<string> SatelliteTabText = new();

    public readonly ObsProperty<string> BustText = new();

    public readonly ObsProperty<string> Brand = new();

    /// <summary>
    /// Comes from the start-state response and gates the auth and detail-change handlers, which
    /// ignore packets while it is false.
    /// </summary>
    public readonly ObsProperty<bool> IsHost = new(false);

    public readonly ObsProperty<bool> IsAuth = new(false);

    public readonly ObsProperty<bool> IsAuthNotify = new(false);
    /// <summary>
    /// Passed only to the SNG host setting popup.
    /// </summary>
    public readonly ObsProperty<bool> IsSngAutoCreate = new(false);

    public readonly ObsProperty<bool> IsPinOfTop = new(false);

    public readonly ObsProperty<bool> IsInvitational = new();

    public readonly ObsProperty<long> StartTime = new();

    public readonly ObsProperty<long> RegTime = new();

    /// <summary>
    /// Order matters here: ScrollVM and every child view model must exist before ChangeSateliteInfo
    /// adds tabs and restores the selected panel. The Detail, Player and Blind panels are always
    /// present, while the others are added conditionally.
    /// </summary>
    public TournamentPanelViewModel(IServiceContainer container, TournamentInfo2 tourInfo, PanelType initPanelName, long ownershipIdentifierId, bool isSub) : base(container, ownershipIdentifierId)
    {
        TourInfo = tourInfo;
        RegisterService = container.Resolve<TourRegistry>();

        DetailVM = new ItemPopupPresenter(container, ownershipIdentifierId, new TournamentDetailPanel(container, tourInfo, ownershipIdentifierId));
        PlayerVM = new TournamentPopup(tourInfo, container, ownershipIdentifierId);
        BlindVM = new TournamentBlindsView(tourInfo, container, ownershipIdentifierId);
        PrizeVM = new TournamentPayoutViewModel(tourInfo, container, ownershipIdentifierId);
        SatelliteVM = new TourUpcomingPresenter(tourInfo, container, ownershipIdentifierId);
        QualifierVM = new SatelliteTourPanel(tourInfo, container, ownershipIdentifierId);

        var panels = new PanelViewEntry[]
        {
            new() { PanelVM = DetailVM, ViewType = 0, ViewName = PanelType.Detail.ToString() },
            new() { PanelVM = PlayerVM, ViewType = 1, ViewName = PanelType.Player.ToString() },
            new() { PanelVM = BlindVM, ViewType = 2, ViewName = PanelType.Blind.ToString() }
        };

        ScrollVM = new PanelScrollController(container);
        ScrollVM.SetPanels(panels);
        // Initial panel name; ChangeSateliteInfo can override it with a saved selection when a
        // matching table exists.
        ScrollVM.InitPanelName = initPanelName.ToString();

        IsAuth.ValueChanged += IsAuth_ValueChanged;

        RegisterCommand = new SimpleCommand(ReqRegistration);
        UnRegisterCommand = new SimpleCommand(UnRegistration);
        EnterCommand = new SimpleCommand(OnEnter);
        HostCommand = new SimpleCommand(OnHost);
        AuthCancelCommand = new SimpleCommand(OnCancelAutho);
        ShowAuthCommand = new SimpleCommand(OnShowAuth);

        StartTime.Value = TourInfo.StartTime;

        ChangeSateliteInfo(TourInfo.MultidayStep, TourInfo.SatelliteStage);

        // A sub panel only reserves a view id. Only a non-sub panel sends the start-state request,
        // through _InitTour.
        if (isSub == true)
        {
            _viewId = RALVEREL.FSMonoSingleton<RALVEREL.DataManager>.Instance.alloc_sequential_key();
        }
        else
        {
            _InitTour();
        }
    }

    public SimpleCommand RegisterCommand { get; }
    public SimpleCommand UnRegisterCommand { get; }
    public SimpleCommand EnterCommand { get; }
    public SimpleCommand HostCommand { get; }
    public SimpleCommand AuthCancelCommand { get; }
    public SimpleCommand ShowAuthCommand { get; }

    private void OnCancelAutho()
    {
        Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click, -1L);
        // The edit request turns the buy-in authorization off, and the server answers with the
        // new value.
        NetworkHub.Sender.EditClubAuthoBuyin(TourNo, ClubNo, false);
    }

    private void OnShowAuth()
    {
        Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click, -1L);
        Singleton2<PopupManager3>.Instance.ShowBuyinAuthorization(ClubNo, TourNo);
    }

    /// <summary>
    /// Picks the host settings popup from the tour kind derived from the currency. SNG and MTT get
    /// different argument sets, and any other kind does nothing.
    /// </summary>
    private void OnHost()
    {
        switch (PokerGameExtensions.GetTourKind(TourInfo.Currency))
        {
            case GameSessionKind.sng_game:
                Singleton2<PopupManager3>.Instance.OpenSngHostSetting(true, TourNo, GCKey, ClubNo, State.Value, IsAuth.Value, IsSngAutoCreate.Value);
                break;
            case GameSessionKind.mtt_game:
                Singleton2<PopupManager3>.Instance.ShowTournamentHostSetting(true, TourNo, GCKey, ClubNo, StartTime.Value, RegTime.Value, State.Value, IsAuth.Value, MultiDay.Value, IsPinOfTop.Value);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Turning authorization off also clears the pending-request notification, while turning it on
    /// leaves the notification unchanged.
    /// </summary>
    private void IsAuth_ValueChanged(object sender, EventArgs e)
    {
        if (IsAuth.Value == false)
        {
            IsAuthNotify.Value = false;
        }
    }

    /// <summary>
    /// 토너먼트 명
    /// </summary>
    public string TourName => TourInfo.TourName;

    /// <summary>
    /// Each socket handler below filters on tour number, and most also filter on club number, so
    /// several panels can share the socket. The reward notification is subscribed for any GC key
    /// and carries no filter.
    /// </summary>
    public override void BindCommands()
    {
        base.BindCommands();

        _socketSubscriber
            .Subscribe<LiveTourPackets.P_MTT_State_Start_RES>(OnMtt_State_Start_RES)
            .Subscribe<LiveTourPackets.P_MTT_State_Change_INFO>(OnMtt_State_Change_INFO)
            .Subscribe<LiveTourPackets.P_MTT_Detail_Info_Start_RES>(OnMtt_Detail_Info_Start_RES)
            .Subscribe<LiveTourPackets.P_MTT_Detail_Change_INFO>(OnMtt_Detail_Change_INFO)
            .Subscribe<LiveTourPackets.P_MTT_Players_Start_RES>(OnMtt_Players_Start_RES)
            .Subscribe<LiveTourPackets.P_Tour_Stop_INFO>(OnP_Tour_Stop_INFO)
            .Subscribe<LiveTourPackets.P_MTT_Registration_RES>(OnMtt_Registration_RES)
            .Subscribe<LiveTourPackets.P_MTT_Registration_Before_RES>(OnMtt_Registration_Before_RES)
            .Subscribe<ClubPackets3.P_Club_Set_StartTime_RES>(OnP_Club_Set_StartTime_RES)
            .Subscribe<ClubPackets3.P_Club_Autho_Buyin_Edit_RES>(OnP_Club_Autho_Buyin_Edit_RES)
            .Subscribe<ClubPackets3.P_Club_Autho_Buyin_Edit_INFO>(OnP_Club_Autho_Buyin_Edit_INFO)
            .Subscribe<ClubPackets3.P_Club_PinOfTop_Edit_RES>(OnP_Club_PinOfTop_Edit_RES)
            .Subscribe<ClubPackets3.P_Club_Sng_Auto_Create_Edit_RES>(OnP_Club_Sng_Auto_Create_Edit_RES)
            .Subscribe<ClubPackets3.P_Club_Autho_Buyin_Register_INFO>(OnP_Club_Autho_Buyin_Register_INFO)
            .Subscribe<ClubPackets3.P_Club_Autho_Buyin_Approve_RES>(OnP_Club_Autho_Buyin_Approve_RES)
            .Subscribe<ClubPackets3.P_Club_Autho_Buyin_Cancel_RES>(OnP_Club_Autho_Buyin_Cancel_RES)
            .Subscribe<ClubPackets3.P_Club_Autho_List_Update_Icon_RES>(OnP_Club_Autho_List_Update_Icon_RES)
            .Subscribe<ClubPackets3.P_Club_Autho_List_Update_Icon_CMD>(OnP_Club_Autho_List_Update_Icon_CMD)
            .SubscribeAnyGc<TournamentPackets.P_TGM_Reward_NOTI>(OnP_TGM_Reward_RES);

        // Any Placeholder message from the registry messenger recomputes the button, because
        // RegState may have changed.
        _tourRegister = new MessageSubscriber(ContextHelper.GetServiceContainer().Resolve<TourRegistry>().Messenger);
        _tourRegister.Subscribe<SharedContainers.Placeholder>(OnChangedServerState);

        DetailVM.ClosePopupRequest.Raised += OnDetailVM_ClosePopupRequest;
        PlayerVM.ClosePopupRequest.Raised += OnPlayerVM_ClosePopupRequest;
        QualifierVM.ClosePopupRequest.Raised += OnQualifierVM_ClosePopupRequest;

        // MultiDay is filled here rather than in the constructor, so button decisions made before
        // binding see its default of 0.
        MultiDay.Value = GeneralExtensions.GetDayNumber(TourInfo.MultidayStep);
    }

    private void OnDetailVM_ClosePopupRequest(object sender, Loxodon.Framework.Interactivity.InteractionEventArgs args)
    {
        CloseAndDispose();
    }

    private void OnPlayerVM_ClosePopupRequest(object sender, Loxodon.Framework.Interactivity.InteractionEventArgs args)
    {
        CloseAndDispose();
    }

    private void OnQualifierVM_ClosePopupRequest(object sender, Loxodon.Framework.Interactivity.InteractionEventArgs args)
    {
        CloseAndDispose();
    }

    /// <summary>
    /// Tells the server to stop sending state for this view id when one was allocated, then marks
    /// the id -1. Clearing SelectPanelName2 fires PropertyChanged, but Enum.TryParse fails on null,
    /// so the table's saved InfoPanelIdx is kept. An open tour-ended message box is also closed.
    /// </summary>
    protected override void CloseAndDispose()
    {
        if (_viewId != 0)
        {
            NetworkHub.Sender.EndMttState((int)GCKey, _viewId);
            _viewId = -1;
        }

        ScrollVM.SelectPanelName2 = null;

        if (_subMessageBox != null)
        {
            _subMessageBox.OnClickClose();
        }

        base.CloseAndDispose();
    }

    /// <summary>
    /// Requires BindCommands to have run, since _tourRegister is only created there.
    /// </summary>
    protected override void UnsubscribeAll()
    {
        base.UnsubscribeAll();

        _tourRegister.Dispose();

        DetailVM.Dispose();
        PlayerVM.Dispose();
        BlindVM.Dispose();
        PrizeVM.Dispose();
        SatelliteVM.Dispose();
        QualifierVM.Dispose();
        ScrollVM.Dispose();
    }

    /// <summary>
    /// Tours with no club number first send a pre-registration request (answered in
    /// OnMtt_Registration_Before_RES). A busted player then gets the re-entry popup, and everyone
    /// else gets the registration popup with BuyIn, which may be the venue eligibility text. Club
    /// tours go to the entry popup instead.
    /// </summary>
    private void ReqRegistration()
    {
        Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click, -1L);

        if (ClubNo <= 0)
        {
            NetworkHub.Sender.RegisterMttBefore(ClubNo, TourNo, TourName, false, -1L);

            // 리엔트리 체크
            if (Singleton2<TournamentRegistry>.Instance.IsTourBustedOut(TourNo))
            {
                Singleton2<PopupManager3>.Instance.ShowReEntryPopup(TourNo, TourName);
                return;
            }

            Singleton2<PopupManager3>.Instance.OpenTournamentRegistrationPopup(TourNo, TourName, BuyIn, false, false);
            return;
        }

        // The GC key is passed only outside the main process; in the main process -1 is passed.
        Singleton2<PopupManager3>.Instance.OpenTournamentEntryPopup(ClubNo, TourNo, RegState == PlayerStatus.bust_out, AppEnvironment.IsMainProcess() ? -1L : GCKey, TourInfo.TourName);
    }

    /// <summary>
    /// Only asks for confirmation; OnConfirmUnregieter sends the cancel request when the answer is
    /// Yes.
    /// </summary>
    private void UnRegistration()
    {
        Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click, -1L);

        Singleton2<PopupManager3>.Instance.ShowMessageBox(DialogButtons.YesNo, Singleton2<LocalizationManager>.Instance.Translate("title_tournament_cancellation"), TourInfo.TourName + "\n\n" + Singleton2<LocalizationManager>.Instance.Translate("msg_mtt_registeration_cancel"), Singleton2<LocalizationManager>.Instance.Translate("btn_confirm"), Singleton2<LocalizationManager>.Instance.Translate("btn_cancel"), new ModelEventHandler(OnConfirmUnregieter), null, SizeCategory.Small, PopupCode.MTT_Unregistration);
    }

    /// <summary>
    /// 토너먼트 등록상태
    /// </summary>
    public PlayerStatus RegState => RegisterService.GetRegState(TourInfo.TourNo);

    private void OnEnter()
    {
        Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click, -1L);

        // -1 is treated as no open table for this tour, so the enter request is sent and the panel
        // closes.
        long tableKey = Singleton2<TableManager>.Instance.GetTableGcKeyByNo(TourNo, 0, false);
        if (tableKey == -1)
        {
            Singleton2<PopupManager3>.Instance.ShowNetworkWait(NetworkWaitPopup.WaitPopupType.None, nameof(OnEnter));
            NetworkHub.Sender.EnterMttTour(ClubNo, TourNo, 0, true);

            // 스크롤 뷰 팝업 종료
            ClosePopupCommand.Execute(null);
            return;
        }
        // A table is already open: the code warns, asks that table to drop its top-most flag, and
        // moves to it.
        Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_already_paticipate_table"), MessageBoxKind.Warning, -1L);

        if (NetworkBridge.TryGetSocket(out ITableClient tableClient) == true)
        {
            tableClient.TrySendPacket(tableKey, new PacketIds.SetNoTopMostRequest(), false);
        }

        {
            int listIdx = Singleton2<TableManager>.Instance.GetTableIndexByGcKey(tableKey);
            // The panel closes only when the table is found in the list; otherwise it stays open
            // after the warning.
            if (listIdx != -1)
            {
                Singleton2<TableManager>.Instance.RaiseMoveTable(listIdx, false);

                // 스크롤 뷰 팝업 종료
                ClosePopupCommand.Execute(null);
            }
        }
    }

    /// <summary>
    /// 참가자 변경에 따른 버튼처리(등록, 삭제, 입장, 종료)
    /// </summary>
    private void ChangeButtonForJoinState()
    {
        // Feeds the current observable values into the decision; callers run it after updating
        // those values from packets.
        ChangeButtonForJoinState(
            State.Value, RegState, LrState.Value, MultiDay.Value,
            TourInfo.Currency, MaxPlayer.Value, JoinPlayer.Value, MaxReentry.Value,
            Reentry.Value, IsInvitational.Value);
    }

    /// <summary>
    /// 참가자 변경에 따른 버튼처리(등록, 삭제, 입장, 종료)
    /// </summary>
    private void ChangeButtonForJoinState(TableSessionEvent state, PlayerStatus myState, TimerState waitState, int multiDay,
        TableTypeId siNo, int maxPlayer, int joinPlayer, int maxReentryCnt,
        int reentryCnt, bool isInvitational)
    {
        // A none state or negative day number means data has not arrived yet, so the button is
        // left as is.
        if (state == TableSessionEvent.none || multiDay < 0)
        {
            return;
        }

        if (state is TableSessionEvent.Registration or TableSessionEvent.view)
        {
            // Multi-day and invitational tours show Invitational during registration, whatever the
            // player's own state.
            if (multiDay > 1 || isInvitational == true)
            {
                ButtonState.Value = TourButtonState.Invitational;
            }
            else
            {
                switch (myState)
                {
                    case PlayerStatus.authorized_buyin:
                        ButtonState.Value = TourButtonState.Auth;
                        break;
                    case PlayerStatus.registed:
                        ButtonState.Value = TourButtonState.Unregister;
                        break;
                    default:
                        // In view state an unregistered player gets the hidden register button
                        // instead of Register.
                        if (state == TableSessionEvent.view)
                        {
                            ButtonState.Value = TourButtonState.RegisterHide;
                        }
                        else
                        {
                            if (PokerGameExtensions.IsSngTable(siNo) == true)
                            {
                                // SNG tables show Register only while seats remain; for example,
                                // max 9 with 9 joined gives RegisterHide.
                                ButtonState.Value = maxPlayer > joinPlayer ? TourButtonState.Register : TourButtonState.RegisterHide;
                            }
                            else
                            {
                                ButtonState.Value = TourButtonState.Register;
                            }
                        }
                        break;
                }
            }
        }
        else if (state == TableSessionEvent.Playing)
        {
            // From day 2 on, only players already registered or busted skip the Invitational
            // state.
            if (multiDay > 1 && myState != PlayerStatus.registed && myState != PlayerStatus.bust_out)
            {
                ButtonState.Value = TourButtonState.Invitational;
            }
            else if (myState == PlayerStatus.registed)
            {
                ButtonState.Value = TourButtonState.Enter;
            }
            else
            {
                if (waitState is TimerState.time or TimerState.standby)
                {
                    switch (myState)
                    {
                        case PlayerStatus.authorized_buyin:
                            ButtonState.Value = TourButtonState.Auth;
                            break;
                        case PlayerStatus.bust_out:
                            // Re-entry stays open while reentryCnt - 1 is below maxReentryCnt. For
                            // example, with a max of 2, a count of 2 gives 2 > 1, so Register; a
                            // count of 3 gives 2 > 2, so Finished.
                            ButtonState.Value = (maxReentryCnt > reentryCnt - 1) ? TourButtonState.Register : TourButtonState.Finished;
                            break;
                        case PlayerStatus.none:
                            ButtonState.Value = TourButtonState.Register;
                            break;
                        default:
                            // Other player states leave ButtonState unchanged.
                            break;
                    }
                }
                else
                {
                    if (PlayerStatus.bust_out == myState)
                    {
                        ButtonState.Value = TourButtonState.Finished;
                    }
                    else
                    {
                        ButtonState.Value = IsInvitational.Value == true ? TourButtonState.Invitational : TourButtonState.RegisterHide;
                    }
                }
            }
        }
        else
        {
            // Any state other than none, registration, view or playing counts as ended.
            ButtonState.Value = TourButtonState.Ended;
        }

        // Recomputed on every call past the early return. A busted player with rank 3 gets
        // btn_finished formatted with the ordinal text of 3; otherwise the generic finished text
        // is used.
        BustText.Value = myState == PlayerStatus.bust_out && MyRank.Value > 0 ? string.Format(Singleton2<LocalizationManager>.Instance.Translate("btn_finished"), NumberFormatting.ToOrdinalText(MyRank.Value)) : Singleton2<LocalizationManager>.Instance.Translate("btn_mtt_finished");
    }

    private int TourNo => TourInfo.TourNo;

    /// <summary>
    /// 0 means no id allocated; CloseAndDispose sends the end request only for a non-zero id.
    /// </summary>
    private int _viewId;
    /// <summary>
    /// Venue eligibility text that replaces the tour's buy-in when set by the detail snapshot.
    /// </summary>
    private string? _buyIn;

    /// <summary>
    /// Called only from the constructor. Prize is shown for single-day tours and the final day,
    /// Satellite for club tours with a later satellite stage or day, and Qualifier for non-club
    /// tours in a satellite group. HasPanel checks keep each tab from being added twice.
    /// </summary>
    private void ChangeSateliteInfo(DayStage multidayStep, LevelStage satelliteStage)
    {
        bool hasSatellite = false;
        if (satelliteStage is LevelStage.stage_2 or LevelStage.stage_3 or LevelStage.stage_4 or LevelStage.stage_final)
        {
            hasSatellite = true;
            SatelliteTabText.Value = Singleton2<LocalizationManager>.Instance.Translate("label_satellites");
        }

        switch (multidayStep)
        {
            case DayStage.day_2:
            case DayStage.day_3:
            case DayStage.day_4:
            case DayStage.day_final:
                hasSatellite = true;
                SatelliteTabText.Value = Singleton2<LocalizationManager>.Instance.Translate("msg_multi_day_title_1");
                break;
        }

        // For example, DayStage.day_2 gives no prize tab, while DayStage.none and
        // DayStage.day_final give one.
        bool hasPrize = multidayStep == DayStage.none || multidayStep == DayStage.day_final;

        if (hasPrize)
        {
            if (ScrollVM.HasPanel(PanelType.Prize.ToString()) == false)
            {
                ScrollVM.AddPanel(new PanelViewEntry { PanelVM = PrizeVM, ViewType = 3, ViewName = PanelType.Prize.ToString() });
            }
        }

        if (hasSatellite && IsClub)
        {
            if (ScrollVM.HasPanel(PanelType.Satellite.ToString()) == false)
            {
                ScrollVM.AddPanel(new PanelViewEntry { PanelVM = SatelliteVM, ViewType = 4, ViewName = PanelType.Satellite.ToString() });
            }
        }

        if (TourInfo.SatelliteGroup != default && IsClub == false)
        {
            if (ScrollVM.HasPanel(PanelType.Qualifier.ToString()) == false)
            {
                ScrollVM.AddPanel(new PanelViewEntry { PanelVM = QualifierVM, ViewType = 5, ViewName = PanelType.Qualifier.ToString() });
            }
        }

        // When a table view model for this GC key belongs to the same tour, its saved panel index
        // chooses the starting tab; otherwise Detail is chosen.
        var tableInfo = Singleton2<TableManager>.Instance.FindTableByGcKey<HoldemTableViewModel>(TourInfo.GCKey);
        PanelType selectPanel = PanelType.Detail;
        if (tableInfo != null && tableInfo.Tournament.No == TourNo)
        {
            selectPanel = (PanelType)tableInfo.Tournament.InfoPanelIdx;
        }

        if (tableInfo != null)
        {
            // Keeps the table's saved index in step with each later tab change, so reopening the
            // panel returns to the same tab.
            ScrollVM.PropertyChanged += (sender, args) =>
            {
                if (args.PropertyName == "SelectPanelName2" && Enum.TryParse(ScrollVM.SelectPanelName2, out PanelType panelType))
                {
                    tableInfo.Tournament.InfoPanelIdx = (int)panelType;
                }
            };
            // Assigned after the handler is attached, so this first selection is also written back
            // to the table.
            ScrollVM.SelectPanelName2 = selectPanel.ToString();
        }
    }

    private int ClubNo => TourInfo.ClubNo;

    /// <summary>
    /// Whitespace-only venue text counts as unset and falls back to the tour's own buy-in.
    /// </summary>
    private string BuyIn
    {
        get
        {
            if (string.IsNullOrWhiteSpace(_buyIn) == false)
            {
                return _buyIn!;
            }

            return TourInfo.BuyIn;
        }
    }

    /// <summary>
    /// Not filtered by tour number. A missing game server closes the panel and refreshes the main
    /// lobby, and other errors show an error popup. Success updates the state but does not
    /// recompute the button.
    /// </summary>
    private void OnMtt_Players_Start_RES(LiveTourPackets.P_MTT_Players_Start_RES pk)
    {
        if (pk.err_cd.IsFail())
        {
            if (ErrorCode2.no_such_game_server == pk.err_cd)
            {
                CloseAndDispose();

                if (Singleton2<GameViewRegistry>.Instance.GetPageController().TryGetMainLobby(out LobbyUISlideController mainLobby) == true)
                {
                    mainLobby.Renewal(true);
                }

                return;
            }

            ErrorPopups.ShowErrorCode(pk.err_cd, $"{MethodBase.GetCurrentMethod()!.Name}", -1, -1L, "");
            return;
        }

        State.Value = pk.state;
        LrState.Value = pk.lr_type;
    }

    /// <summary>
    /// Any reward notification closes this panel, whichever GC key it came from.
    /// </summary>
    private void OnP_TGM_Reward_RES(long gcKey, TournamentPackets.P_TGM_Reward_NOTI pk)
    {
        CloseAndDispose();
    }

    /// <summary>
    /// 토너먼트 참가
    /// </summary>
    /// <param name="pk"></param>
    private void OnMtt_Registration_RES(LiveTourPackets.P_MTT_Registration_RES pk)
    {
        if (pk.tour_no != TourNo)
        {
            return;
        }

        // Invalid table closes the panel. A duplicate brand winner shows a message only when a
        // brand-specific localization key exists. Any other error requests the tour state again
        // through _InitTour.
        if (pk.err_cd.IsFail())
        {
            switch (pk.err_cd)
            {
                case ErrorCode2.invalid_table:
                    CloseAndDispose();
                    break;
                case ErrorCode2.BRAND_DUPLICATE_WINNER:
                    if (string.IsNullOrWhiteSpace(Brand.Value) == false &&
                        Singleton2<LocalizationManager>.Instance.ContainsKey(Brand.Value + "_msg_duplicate_winner") == true)
                    {
                        Singleton2<PopupManager3>.Instance.ShowMessageBox(DialogButtons.OK, Singleton2<LocalizationManager>.Instance.Translate("title_notice_popup"), Singleton2<LocalizationManager>.Instance.Translate(Brand.Value + "_msg_duplicate_winner"), Singleton2<LocalizationManager>.Instance.Translate("btn_confirm"), "", null, null, SizeCategory.Small, PopupCode.Common);
                    }
                    break;
                default:
                    _InitTour();
                    break;
            }

            return;
        }

        // For a club tour with authorized buy-in, the player is asked whether to open the tour
        // info popup.
        if (NumberFormatting.IsZero(pk.club_no) == false && pk.is_autho_buyin == true)
        {
            var tourName = pk.tour_name;
            var msg = Singleton2<LocalizationManager>.Instance.Translate("msg_buyin_authorization_accept_mtt");

            Singleton2<PopupManager3>.Instance.ShowTopMessageBox(DialogButtons.YesNo, pk.tour_no, tourName, msg, Singleton2<LocalizationManager>.Instance.Translate("btn_yes"), Singleton2<LocalizationManager>.Instance.Translate("btn_no"),
                              new ModelEventHandler((result, obj) =>
                              {
                                  if (result == YesNoUnknown.Yes)
                                  {
                                      Singleton2<PopupManager3>.Instance.ShowTournamentInfo(-1L, pk.club_no, pk.tour_no, pk.tour_name, pk.start_time, pk.SiNo, LevelStage.none, DayStage.none, false, false, -1);
                                      Singleton2<PopupManager3>.Instance.SyncSystem(0, 0, true);
                                  }
                              }));
        }
    }

    /// <summary>
    /// 토너먼트 등록 이전단계에서 안내할 패킷
    /// </summary>
    /// <param name="pk"></param>
    private void OnMtt_Registration_Before_RES(LiveTourPackets.P_MTT_Registration_Before_RES pk)
    {
        if (pk.tour_no != TourNo)
        {
            return;
        }

        if (pk.err_cd.IsFail())
        {
            if (ErrorCode2.invalid_table == pk.err_cd)
            {
                CloseAndDispose();
            }
        }
    }

    /// <summary>
    /// The host flag set here gates the later auth and detail handlers, so a detail snapshot that
    /// arrives earlier yields IsAuth false.
    /// </summary>
    private void OnMtt_State_Start_RES(LiveTourPackets.P_MTT_State_Start_RES pk)
    {
        if (pk.tour_no != TourNo)
        {
            return;
        }

        Reentry.Value = pk.entry_no;
        IsHost.Value = pk.is_view_host_setting;
    }

    private void OnMtt_State_Change_INFO(LiveTourPackets.P_MTT_State_Change_INFO pk)
    {
        if (pk.tour_no != TourNo)
        {
            return;
        }

        // A missing game server means the tour is over: the ended message is shown and the panel
        // closes. Other errors are ignored.
        if (pk.err_cd.IsFail())
        {
            if (pk.err_cd == ErrorCode2.no_such_game_server)
            {
                Singleton2<PopupManager3>.Instance.ShowMessageBox(DialogButtons.OK, Singleton2<LocalizationManager>.Instance.Translate("title_mtt_ended"), Singleton2<LocalizationManager>.Instance.Translate("msg_mtt_ended"), Singleton2<LocalizationManager>.Instance.Translate("btn_confirm"), "", null, null, SizeCategory.Small, PopupCode.MTT_Ended);
                CloseAndDispose();
            }

            return;
        }

        State.Value = pk.state;
        LrState.Value = pk.lr_state;

        Reentry.Value = pk.entry_no;

        MyRank.Value = pk.decided_my_rank;

        ChangeButtonForJoinState();
    }

    /// <summary>
    /// Full snapshot of limits, counts, flags and times, followed by a button recompute.
    /// </summary>
    private void OnMtt_Detail_Info_Start_RES(LiveTourPackets.P_MTT_Detail_Info_Start_RES pk)
    {
        if (pk.tour_no != TourNo || pk.club_no != ClubNo)
        {
            return;
        }

        MaxPlayer.Value = pk.baseData.max_player;
        MaxReentry.Value = pk.baseData.re_entry_cnt;
        JoinPlayer.Value = pk.updateData.join_user_cnt;

        State.Value = pk.updateData.state;
        LrState.Value = pk.updateData.lr_state;

        Reentry.Value = pk.entry_no;

        IsAuthNotify.Value = pk.autho_list_yn;
        // Authorization is reported only to hosts; for non-hosts it stays false.
        IsAuth.Value = pk.updateData.authorized && IsHost.Value;
        IsSngAutoCreate.Value = pk.updateData.clubSng_autoCreate_yn;
        IsPinOfTop.Value = pk.updateData.pin_of_top;
        IsInvitational.Value = pk.baseData.invitation_yn;
        Brand.Value = pk.baseData.brand;

        StartTime.Value = pk.updateData.start_time;
        RegTime.Value = pk.updateData.time_start_reg;

        // Venue events replace the buy-in with eligibility text looked up by brand when one
        // exists.
        if (pk.baseData.venue_event_yn == true && EligibilityText.TryGetEligibleText(pk.baseData.brand, out var buyIn))
        {
            _buyIn = buyIn;
        }

        ChangeButtonForJoinState();
    }

    private void OnMtt_Detail_Change_INFO(LiveTourPackets.P_MTT_Detail_Change_INFO pk)
    {
        if (pk.tour_no != TourNo || pk.club_no != ClubNo)
        {
            return;
        }

        // Detail changes are host-only and are dropped for other viewers.
        if (IsHost.Value == false)
        {
            return;
        }

        IsAuth.Value = pk.detailChange.authorized && IsHost.Value;
        IsSngAutoCreate.Value = pk.detailChange.clubSng_autoCreate_yn;
        IsPinOfTop.Value = pk.detailChange.pin_of_top;

        StartTime.Value = pk.detailChange.start_time;
        RegTime.Value = pk.detailChange.time_start_reg;

        ChangeButtonForJoinState();
    }

    private void OnP_Club_Autho_Buyin_Edit_RES(ClubPackets3.P_Club_Autho_Buyin_Edit_RES pk)
    {
        if (pk.tour_no != TourNo || pk.club_no != ClubNo)
        {
            return;
        }

        // A failed edit closes the panel rather than reverting the flag.
        if (pk.err_cd.IsFail())
        {
            CloseAndDispose();
            return;
        }

        if (IsHost.Value == false)
        {
            return;
        }

        IsAuth.Value = pk.autho_buyin_yn;
    }

    private void OnP_Club_Autho_List_Update_Icon_RES(ClubPackets3.P_Club_Autho_List_Update_Icon_RES pk)
    {
        // The error check comes before the tour filter, so a failure for any tour shows a popup
        // here.
        if (pk.err_cd.IsFail())
        {
            ErrorPopups.ShowErrorCode(pk.err_cd, $"{MethodBase.GetCurrentMethod()!.Name}", ClubNo, -1L, "");
            return;
        }

        if (pk.tour_no != TourNo || pk.club_no != ClubNo)
        {
            return;
        }
        if (IsHost.Value == false)
        {
            return;
        }
        IsAuthNotify.Value = pk.autho_list_yn;
    }

    private void OnP_Club_PinOfTop_Edit_RES(ClubPackets3.P_Club_PinOfTop_Edit_RES pk)
    {
        if (pk.tour_no != TourNo || pk.club_no != ClubNo)
        {
            return;
        }

        if (pk.err_cd.IsFail())
        {
            return;
        }

        IsPinOfTop.Value = pk.pin_of_top;
    }

    private void OnP_Club_Autho_Buyin_Edit_INFO(ClubPackets3.P_Club_Autho_Buyin_Edit_INFO pk)
    {
        if (pk.tour_no != TourNo || pk.club_no != ClubNo)
        {
            return;
        }

        if (IsHost.Value == false)
        {
            return;
        }
        IsAuth.Value = pk.is_on;
    }

    /// <summary>
    /// No tour filter: a host asks the server for this tour's icon state, and the answer arrives in
    /// OnP_Club_Autho_List_Update_Icon_RES.
    /// </summary>
    private void OnP_Club_Autho_List_Update_Icon_CMD(ClubPackets3.P_Club_Autho_List_Update_Icon_CMD pk)
    {
        if (IsHost.Value == false)
        {
            return;
        }
        NetworkHub.Sender.UpdateClubAutoAuthoIcon(TourNo, ClubNo);
    }

    private void OnP_Club_Sng_Auto_Create_Edit_RES(ClubPackets3.P_Club_Sng_Auto_Create_Edit_RES pk)
    {
        if (pk.tour_no != TourNo || pk.club_no != ClubNo)
        {
            return;
        }

        if (pk.err_cd.IsFail())
        {
            return;
        }

        IsSngAutoCreate.Value = pk.auto_create_yn;
    }


    private void OnP_Club_Set_StartTime_RES(ClubPackets3.P_Club_Set_StartTime_RES pk)
    {
        if (pk.tour_no != TourNo || pk.club_no != ClubNo)
        {
            return;
        }

        if (pk.err_cd.IsFail())
        {
            return;
        }

        StartTime.Value = pk.time;
        RegTime.Value = pk.reg_start_time;
    }

    private void OnConfirmUnregieter(YesNoUnknown result, object? obj)
    {
        if (result == YesNoUnknown.Yes)
        {
            // The GC key is sent only outside the main process; in the main process -1 is sent.
            NetworkHub.Sender.CancelMttRegistration(TourNo, AppEnvironment.IsMainProcess() ? -1 : (int)GCKey, ClubNo);
        }
    }

    private void OnP_Tour_Stop_INFO(LiveTourPackets.P_Tour_Stop_INFO pk)
    {
        if (pk.tour_no != TourNo)
        {
            return;
        }

        // The box is kept so CloseAndDispose can close it if the panel closes first; confirming it
        // calls OpenEnd.
        _subMessageBox = Singleton2<PopupManager3>.Instance.ShowMessageBox(DialogButtons.OK, Singleton2<LocalizationManager>.Instance.Translate("title_mtt_ended"), Singleton2<LocalizationManager>.Instance.Translate("msg_mtt_ended"), Singleton2<LocalizationManager>.Instance.Translate("btn_confirm"), string.Empty, new ModelEventHandler(OpenEnd), null, SizeCategory.Small, PopupCode.MTT_Ended);
    }

    private RALVEREL.BasePopupMonoBehaviour? _subMessageBox;

    /// <summary>
    /// 토너먼트 종료 팝업창 확인
    /// </summary>
    private void OpenEnd(YesNoUnknown result, object? obj)
    {
        // Cleared before CloseAndDispose so that it does not try to close the box that is being
        // confirmed.
        _subMessageBox = null;

        CloseAndDispose();

        // Also closes a message box popup of the tournament prize or tournament info type that may
        // still be open.
        if (Singleton2<PopupManager3>.Instance.TryGetPopup<RALVEREL.MessageBoxPopup>(PopupType2.MessageBox, out var _monthlyMsgPopup, -1L) == true)
        {
            var type = _monthlyMsgPopup.Type;

            if (type is PopupCode.Tournament_Prize or PopupCode.TournamentInfo)
            {
                _monthlyMsgPopup.OnClickClose();
            }
        }
    }

    private void OnP_Club_Autho_Buyin_Register_INFO(ClubPackets3.P_Club_Autho_Buyin_Register_INFO pk)
    {
        if (pk.tour_no != TourNo || pk.club_no != ClubNo)
        {
            return;
        }

        IsAuthNotify.Value = pk.is_remain_req_list;
    }

    private void OnP_Club_Autho_Buyin_Approve_RES(ClubPackets3.P_Club_Autho_Buyin_Approve_RES pk)
    {
        if (pk.tour_no != TourNo || pk.club_no != ClubNo)
        {
            return;
        }

        // A failed approval closes the panel; success updates whether requests remain.
        if (pk.err_cd.IsFail())
        {
            CloseAndDispose();
            return;
        }
        IsAuthNotify.Value = pk.is_remain_list;
    }

    private void OnP_Club_Autho_Buyin_Cancel_RES(ClubPackets3.P_Club_Autho_Buyin_Cancel_RES pk)
    {
        if (pk.tour_no != TourNo || pk.club_no != ClubNo)
        {
            return;
        }

        // Failure only shows an error popup; success changes nothing here.
        if (pk.err_cd.IsFail())
        {
            ErrorPopups.ShowErrorCode(pk.err_cd, $"{MethodBase.GetCurrentMethod()!.Name}", pk.club_no, -1L, "");
            return;
        }
    }

    private void OnChangedServerState(SharedContainers.Placeholder noti)
    {
        ChangeButtonForJoinState();
    }

    /// <summary>
    /// Uses the same test as ReqRegistration, where a club number of zero or below means a non-club
    /// tour.
    /// </summary>
    private bool IsClub => TourInfo.ClubNo > 0;

    /// <summary>
    /// Allocates a fresh view id each time and starts the server state stream. The manager flag,
    /// union and club numbers are passed with it, along with whether the GC key is negative.
    /// </summary>
    private void _InitTour()
    {
        _viewId = RALVEREL.FSMonoSingleton<RALVEREL.DataManager>.Instance.alloc_sequential_key();

        NetworkHub.Sender.StartMttState((int)GCKey, TourNo, (byte)TourInfo.EntryNo, TourInfo.Currency, ClubPermissions.IsManagerOrMaster(TourInfo.Club.Role.Value), TourInfo.Club.UnionNo.Value, ClubNo, _viewId, GCKey < 0, false, null);
    }
}
