/*
 * Drives the on-screen view of one poker table: ApplyDataContext binds it to a
 * HoldemTableViewModel, wires the seat, chip, card, dealer-mark, input and notice controllers to
 * this object, and subscribes to packets keyed by this table's GCKey. Each Draw_ method turns one
 * server packet into view updates, reading seat, pot and club state from _tableInfo. The animated
 * hand handlers share one pattern: restart the main sequence held in _sequences, let a controller
 * append its tweens, append UnlockCommand last and call upcoming_packet_play_end with true, so the
 * false signal comes only after the animation has played. Jackpot and bounty results are parked in
 * PacketReservation and played later inside the result sequence of Draw_P_Result_INFO. Stage
 * clears, the half-second panel refresh in FixedUpdate and RefreshAllOnResume rebuild the view
 * from view-model state after a stage change, a pause or a fresh table data reply.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cysharp.Threading.Tasks;
using DG.Tweening;
using Loxodon.Framework.Binding.Builder;
using Loxodon.Framework.Interactivity;
using Loxodon.Framework.Services;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    /// <summary>
    /// _tableInfo, assigned in ApplyDataContext, is the view model that every handler in this class
    /// reads; most handlers dereference it without a null check, so packets are expected only after
    /// a data context has been applied.
    /// </summary>
    public class HoldemGameTable : TableBase<HoldemTableViewModel>
    {
        /// <summary>
        /// Switched on by DisplayAutoStartButton only when the club data allows a manual start;
        /// OnclickAutoStartButton sends the start request.
        /// </summary>
        [SerializeField]
        GameObject _auto_start_obj;

        /// <summary>
        /// Toggled by DisplayAuthorizedBuyinButton, which also finds a child named ExclamationMark
        /// under it and shows that child while the view model's _buyin_authorization_exist flag is
        /// set.
        /// </summary>
        [SerializeField]
        protected GameObject _goAuthorizedBuyinButton;
        /// <summary>
        /// ShowTournamentButton and ShowTableInfoButtons both switch this on whenever it is
        /// assigned; neither switches it off.
        /// </summary>
        [SerializeField]
        protected GameObject _detail_info_popup_btn;              // Tournament Information Button & club game info Button
        /// <summary>
        /// Positioned at this client's seat location in ApplyDataContext; ShowRecommendEmoji skips
        /// while it is already active, so at most one recommendation is on screen at a time.
        /// </summary>
        [SerializeField]
        PlayerSeat_Recommand_Emoji _recommand_emoji_parent_obj;

        /// <summary>
        /// Sized in Start for desktop or mobile and redrawn from the view model by RefreshTableUI;
        /// its TableWidth also sets the mobile loading background width.
        /// </summary>
        [SerializeField]
        protected TableUI _tableUI;

        /// <summary>
        /// Initialized with this table in ApplyDataContext, then told about the local stand-up in
        /// OnExitOtherMember and about hand end in Draw_P_Stage_No_INFO.
        /// </summary>
        [SerializeField]
        protected RALVEREL.Splash.SplashSystemBehaviour _splash;

        /// <summary>
        /// The same object is returned by both GetGamePrefab and GetPrefabResources.
        /// </summary>
        [SerializeField]
        [Header("Res")]
        protected GamePrefab _gamePrefab;
        /// <summary>
        /// Initialized in ApplyDataContext from the seat ring type, the game and the layout scale;
        /// supplies this client's seat location for the emoji strip and the seat group for _aii.
        /// </summary>
        [SerializeField]
        protected LocationContainer _locationContainer;

        [Header("Controller")]
        [SerializeField]
        protected ChatEmojiController _chatEmojiController;
        /// <summary>
        /// Seat views indexed by display index; handlers convert a server seat index with
        /// SeatRingViewModel.ToDisplayIndex before calling GetAt, and a wrong conversion puts an
        /// update on the wrong seat.
        /// </summary>
        [SerializeField]
        protected PlayerSeatController _playerSeatController;
        [SerializeField]
        protected DealerMarkController _dealerMarkController;
        [SerializeField]
        protected ToolTipController _toolTipController;
        [SerializeField]
        protected SmartHUDBoxController _smartHUDBoxController;
        /// <summary>
        /// Per-seat call-time views kept in step with the seat controller: they use the same
        /// display index and are updated, cleared and refreshed next to it in RefreshSeatsAll,
        /// OnExitOtherMember and Draw_P_Seat_INFO.
        /// </summary>
        [SerializeField]
        protected CallTimeController _callTimeController;

        /// <summary>
        /// Debug line written by UpdateStageText with tournament number, table number, stage number
        /// and GC key; left untouched while StageNo is zero.
        /// </summary>
        [SerializeField]
        [Header("Debug")]
        Text _textStageNo;

        /// <summary>
        /// Bound to the tournament status view model in ApplyDataContext when the reference is
        /// valid.
        /// </summary>
        [SerializeField]
        [Header("Info")]
        GameStatusTournament _gameStatusTournament;
        /// <summary>
        /// Hidden on every RefreshInfoPanels call and filled again only for cash tables; it also
        /// holds a BBJ banner bound to the same view model as _bbjBannerToggle.
        /// </summary>
        [SerializeField] RingInformationPanel _ringInformationPanel;
        /// <summary>
        /// Filled by RefreshInfoPanels on mobile and hidden there on the desktop client.
        /// </summary>
        [SerializeField] CenterInfo _centerInfo;

        /// <summary>
        /// While _rit.GetRITResultInfo() is non-null the main pot stays hidden in
        /// Draw_P_RIT_Result_INFO, Draw_P_Table_State_INFO and RefreshAllOnResume.
        /// </summary>
        [Header("DOAnimation")]
        [SerializeField]
        RITDotweenAnimation _rit;
        /// <summary>
        /// Plays Draw_P_AII_Payout_INFO payouts; cleared when the table state returns to none or
        /// start time and on every resume.
        /// </summary>
        [SerializeField] AIIDotweenAnimation _aii;

        /// <summary>
        /// Straddle controls take blind, timer, table-state and time-bank-select packets through
        /// ResDataInfo and are initialized with the view model in ApplyDataContext.
        /// </summary>
        [Header("Controller")]
        [SerializeField] StraddleControls _straddleControls;
        [SerializeField] CardDealingController _cardDealingController;
        [SerializeField] CommunityCardController _communityCardController;
        [SerializeField] ChipsController _chipsController;
        /// <summary>
        /// ApplyDataContext replaces this serialized reference with the first NHPLOInputController
        /// found by GetComponentInChildren, then sets its GC key and parent.
        /// </summary>
        [SerializeField] NHPLOInputController _inputController;
        /// <summary>
        /// Played from Draw_P_Ante_INFO when the packet marks a bomb pot hand, and cleared at every
        /// stage end.
        /// </summary>
        [SerializeField] BombPotController _bombPotController;
        /// <summary>
        /// Shows blind-level, hand-for-hand, standby and break-time notices;
        /// Draw_P_Table_State_INFO clears it once the raw table state value exceeds 3100.
        /// </summary>
        [SerializeField] TableNoticeController _tableNotice;

        /// <summary>
        /// Active only when IsTournamentOrSng holds for the table's SiNo, set in ApplyDataContext.
        /// </summary>
        [Space, SerializeField]
        private GameObject _tournament_info_obj = null;

        /// <summary>
        /// Set after each table data reply: visible only when the game option type is
        /// BetMode.allin.
        /// </summary>
        [SerializeField]
        private GameObject _allin_tour_msg = null;

        // [BBJ]
        [SerializeField] private BBJWinnerNoti _bbjWinnerNoti;
        /// <summary>
        /// Visibility is set twice: from the club model's Jackpot.UseJackpot in ApplyDataContext
        /// and then from ClubDataInfo.jackpot_yn on every RefreshInfoPanels call, so the
        /// half-second refresh decides what stays on screen.
        /// </summary>
        [SerializeField] private BBJBannerToggle _bbjBannerToggle;

        /// <summary>
        /// Bound to the view model's SmartHUDMyBox in ApplyDataContext; its state is cleared with
        /// the stage in ClearStageState.
        /// </summary>
        [SerializeField] private SmartHUDMyBoxView _smartHUDMyBoxView;

        /// <summary>
        /// Created in Awake over NetworkHub.Messenger and disposed in OnDestroy; ApplyDataContext
        /// chains the GC-keyed subscriptions onto it, so Awake has to run first.
        /// </summary>
        [Space]
        protected MessageSubscriber _socketSubscriber;

        //BBJ
        private JackpotOtherResultViewModel _bbjWinnerNotiViewModel = null;
        /// <summary>
        /// One banner view model shared by the banner toggle and the ring information panel;
        /// created on the first ApplyDataContext, reused on later ones, disposed in OnDestroy.
        /// </summary>
        private ClubActionButton _bbjBannerViewModel = null;
        /// <summary>
        /// Holds the Main, RabbitHunt and Showdowns sequences; it is created in ApplyDataContext,
        /// so every handler that restarts a sequence needs a data context first.
        /// </summary>
        private TableSequences _sequences;

        /// <summary>
        /// Holds jackpot and bounty result packets until Draw_P_Result_INFO consumes them;
        /// ClearStageState empties it at every stage change, so a stored packet does not carry into
        /// the next hand.
        /// </summary>
        public PacketStore<tortenia.pk_encoder> PacketReservation { get; } = new PacketStore<tortenia.pk_encoder>();

        /// <summary>
        /// Half-second cooldown polled by FixedUpdate; each expiry restarts it and refreshes the
        /// info panels with animation.
        /// </summary>
        private CooldownTimer _infoUpdateTime = new CooldownTimer(0.5f, true, true);
        /// <summary>
        /// Loaded from each result packet; the high payout callback sets a pot to its first value
        /// and the low payout callback to its second value, both looked up by board index and pot
        /// index.
        /// </summary>
        private PotReturnMatrix _remainResultPots = new PotReturnMatrix();

        public GamePrefab GetGamePrefab() { return _gamePrefab; }
        public GamePrefab GetPrefabResources() { return _gamePrefab; }
        public PlayerSeatController GetPlayerSeatController() { return _playerSeatController; }
        public ChatEmojiController GetChatEmoji() { return _chatEmojiController; }
        public ToolTipController GetToolTipController() { return _toolTipController; }
        public SmartHUDBoxController GetSmartHUDBoxController() { return _smartHUDBoxController; }
        public NHPLOInputController GetNHPLOInputController() { return _inputController; }
        public ChipsController GetChipsController() { return _chipsController; }
        public LocationContainer GetLocationContainer() { return _locationContainer; }
        /// <summary>
        /// Delegates to the card dealing controller, so the serialized _cardDealingController must
        /// be assigned.
        /// </summary>
        public Transform GetCardMoveOriginTf() { return _cardDealingController.GetCardMoveOriginTf(); }
        public DealerMarkController GetDealerMarkController() { return _dealerMarkController; }
        public RALVEREL.Splash.SplashSystemBehaviour GetSplashBehaviour() { return _splash; }

        public RALVEREL.Splash.SplashSystemBehaviour Splash
        {
            get { return _splash; }
        }

        public HoldemTableViewModel ViewModel
        {
            get { return _tableInfo; }
        }

        /// <summary>
        /// The profile labels request and the server time sync go out in Awake, before Start, and only in
        /// the game process. The table data reply later hides the loading set in Start.
        /// </summary>
        protected virtual void Awake()
        {
            // Built here so that ApplyDataContext can chain its subscriptions onto it; a data
            // context applied before Awake would find it null.
            _socketSubscriber = new MessageSubscriber(NetworkHub.Messenger);
            if (AppEnvironment.IsGameProcess())
            {
                NetworkHub.Sender.LoadProfileLabels();
                NetworkHub.Sender.SendServerTime();
            }
        }

        protected override void Start()
        {
            // The base Start runs before the loading overlay is resized and shown.
            base.Start();
            _tableUI.UpdateSize(AppEnvironment.IsDesktopGameClient());
            if (_goLoading.IsValid() && !AppEnvironment.IsDesktopGameClient())
            {
                // Mobile only: the background width is the layout scale factor times the table
                // width, with height delta 0. Example: scale 1.5 and TableWidth 720 give a width
                // of 1080.
                _goLoading.Bg.GetComponent<RectTransform>().sizeDelta = new Vector2(LayoutManager.CurrentStyle.GetScaleFactor() * _tableUI.TableWidth, 0f);
            }
            // Manual mode pairs with the ShowLoading(false, true) call in OnTableDataInfo; a
            // non-manual hide does nothing in ShowLoading, so the manual flag matters for the
            // overlay to come off.
            ShowLoading(true, true);
            // Shows the swipe guide popup on mobile only, while the SwipeGuide preference is still
            // 0.
            ShowSwipeGuideIfNeeded();
        }

        private void FixedUpdate()
        {
            // The cooldown, not the physics tick rate, sets the cadence; RefreshInfoPanels returns
            // early while _tableInfo is null, so ticks before a data context do nothing.
            if (_infoUpdateTime.IsExpired())
            {
                _infoUpdateTime.RestartNow();
                RefreshInfoPanels(true);
            }
        }

        protected override void OnDestroy()
        {
            // Disposing the subscriber ends the GC-keyed packet callbacks added in
            // ApplyDataContext; the two BBJ view models are null-checked because they exist only
            // after a data context was applied.
            _socketSubscriber.Dispose();
            _bbjWinnerNotiViewModel?.Dispose();
            _bbjBannerViewModel?.Dispose();
        }

        // 이모지 추천 감추기
        void ClearRecommendEmoji()
        {
            // Hides the strip only when it is active, so repeated calls do nothing.
            if (_recommand_emoji_parent_obj.gameObject.activeSelf)
                _recommand_emoji_parent_obj.Hide();
        }

        private void EndEmoji()
        {
            // Called when this user's own chat arrives and at the end of every result sequence.
            ClearRecommendEmoji();
        }

        private void OnPlayerActionSitOutTime(sbyte seat)
        {
            // Converts the server seat index to a display index first; an invalid seat ends the
            // call.
            PlayerSeat playerSeat = _playerSeatController.GetAt(_tableInfo.SeatRingViewModel.ToDisplayIndex(seat));
            if (!playerSeat.IsValid())
            {
                return;
            }
            // This client's countdown goes to the input controller's comeback timer; other seats
            // show it on their status panel. Both read TimeSitOutExpire from the seat info.
            if (playerSeat.IsMySeat)
            {
                _inputController.ShowComebackTimer(playerSeat.SeatInfo.TimeSitOutExpire);
                return;
            }
            playerSeat.PlayerStatusPanel.DisplaySitOutTime(playerSeat.SeatInfo.TimeSitOutExpire);
        }

        public void OnclickAutoStartButton()
        {
            // Sends the club game start request for this table's GC key; no local state changes
            // here.
            NetworkHub.Sender.StartClubGame(this.GCKey);
        }

        public void Draw_P_Time_INFO(ClubPackets2.P_Time_INFO pkt)
        {
            // The timer type picks which seats refresh: the three turn timer types refresh the one
            // seat in TurnTimeData, the straddle raise wait type refreshes every seat in
            // seat_list, and any other type refreshes none.
            ActionTimerType timeType = pkt.TurnTimeData.timeTy;

            switch (timeType)
            {
                case ActionTimerType.turnWaitTime:
                case ActionTimerType.turn_time_bank:
                case ActionTimerType.turnLockWaitTime:
                    {
                        int displayIndex = _tableInfo.SeatRingViewModel.ToDisplayIndex(pkt.TurnTimeData.seatIdx);
                        PlayerSeat playerSeat = _playerSeatController.GetAt(displayIndex);
                        if (playerSeat != null)
                        {
                            // TimeBank.Refresh needs the seat info, so both must exist; the
                            // disconnect indicator is reset on the status panel even when they do
                            // not.
                            TimeBank timeBank = playerSeat.TimeBank;
                            SeatInfo seatInfo = playerSeat.SeatInfo;
                            if (timeBank != null && seatInfo != null)
                            {
                                timeBank.Refresh(seatInfo);
                            }
                            playerSeat.PlayerStatusPanel.SetDisconnectInfo();
                        }
                    }
                    break;
                case ActionTimerType.straddle_raise_wait_time:
                    {
                        foreach (sbyte iSeat in pkt.TurnTimeData.seat_list)
                        {
                            int displayIndex = _tableInfo.SeatRingViewModel.ToDisplayIndex(iSeat);
                            PlayerSeat playerSeat = _playerSeatController.GetAt(displayIndex);
                            if (playerSeat != null)
                            {
                                TimeBank timeBank = playerSeat.TimeBank;
                                SeatInfo seatInfo = playerSeat.SeatInfo;
                                if (timeBank != null && seatInfo != null)
                                {
                                    timeBank.Refresh(seatInfo);
                                }
                                playerSeat.PlayerStatusPanel.SetDisconnectInfo();
                            }
                        }
                    }
                    break;
            }

            // Runs for every timer type: during the blind state, and only while this client holds
            // a playing seat, the straddle controls receive the packet as well.
            if (_tableInfo.TableState == TableState.CO_STATE_BLIND)
            {
                var seatInfo = _tableInfo.GetMySeat();
                if (seatInfo != null && seatInfo.IsPlaying())
                {
                    _straddleControls.ResDataInfo(pkt, GCKey);
                }
            }
        }

        public void Draw_P_Time_List_INFO(ClubPackets2.P_Time_List_INFO pkt)
        {
            // Batch form of the timer refresh over pkt.datas. It runs for the turn wait type, the
            // turn lock wait type, and two more types matched by their raw byte values 26 and 27.
            ActionTimerType timeType = pkt.timeTy;
            if (timeType == ActionTimerType.turnWaitTime || (byte)timeType == 26 || (byte)timeType == 27 || timeType == ActionTimerType.turnLockWaitTime)
            {
                foreach (var data in pkt.datas)
                {
                    int displayIndex = _tableInfo.SeatRingViewModel.ToDisplayIndex(data.seatIdx);
                    PlayerSeat playerSeat = _playerSeatController.GetAt(displayIndex);
                    if (playerSeat != null)
                    {
                        TimeBank timeBank = playerSeat.TimeBank;
                        SeatInfo seatInfo = playerSeat.SeatInfo;
                        if (timeBank != null && seatInfo != null)
                        {
                            timeBank.Refresh(seatInfo);
                        }
                        playerSeat.PlayerStatusPanel.SetDisconnectInfo();
                    }
                }
            }

            // Same blind-state rule as Draw_P_Time_INFO: the straddle controls get the packet only
            // while this client holds a playing seat.
            if (_tableInfo.TableState == TableState.CO_STATE_BLIND)
            {
                var seatInfo = _tableInfo.GetMySeat();
                if (seatInfo != null && seatInfo.IsPlaying())
                {
                    _straddleControls.ResDataInfo(pkt, GCKey);
                }
            }
        }

        private void Draw_P_Club_Jackpot_Other_Result_INFO(ClubPackets2.P_Club_Jackpot_Other_Result_INFO pkt)
        {
            // Invokes the notifier's onPlay event with the packet; with no listener the
            // null-conditional call does nothing.
            _bbjWinnerNoti.onPlay?.Invoke(pkt);
        }

        private void OnClubJackpotResult(ClubPackets2.P_Club_Jackpot_Result_INFO pkt)
        {
            // Only stored here; Draw_P_Result_INFO consumes it and shows the BBJ result popup and
            // seat prizes inside its own sequence.
            PacketReservation.AddPacket(pkt);
        }

        public void Draw_P_AII_Propose_CMD(PokerPackets3.P_AII_Propose_CMD pkt)
        {
            // Closes every popup that could cover the all-in popup before opening it.
            Singleton2<PopupManager3>.Instance.ClosePopup(PopupType2.InGameMultiTable, false);
            Singleton2<PopupManager3>.Instance.ClosePopup(PopupType2.AuthoBuyIn_Popup, false);
            GetTablePopupController().ClosePopup(PopupType2.InGameHandHistoryPopup);
            GetTablePopupController().ClosePopup(PopupType2.InGameTableHostSetting);
            GetTablePopupController().ClosePopup(PopupType2.InGameRealTimeResultPopup);
            GetTablePopupController().ClosePopup(PopupType2.InGameTableSetting);
            GetTablePopupController().ClosePopup(PopupType2.BuyIn);
            GetTablePopupController().ClosePopup(PopupType2.InGameMyProfile);
            GetTablePopupController().ClosePopup(PopupType2.InGameChatEmoji);
            GetTablePopupController().ClosePopup(PopupType2.InGameTopUp);
            GetTablePopupController().ClosePopup(PopupType2.TourInfo);
            // The state passed is CO_STATE_BET_THIRD when the packet is for the turn card and
            // CO_STATE_BET_SECOND otherwise.
            Singleton2<PopupManager3>.Instance.ShowAllInInsurance(GetTablePopupController(), GCKey, _tableInfo.ClubNo, _tableInfo.StageNo, (pkt.isTurnCard) ? TableState.CO_STATE_BET_THIRD : TableState.CO_STATE_BET_SECOND, _tableInfo.Game, pkt);
        }

        protected override void ApplyDataContext(HoldemTableViewModel viewModel)
        {
            // Base binding runs first; the view model is stored in _tableInfo before any
            // controller is initialized, because each Initialize call below receives this table
            // and reads from it.
            base.ApplyDataContext(viewModel);
            _tableInfo = viewModel;
            // Removing all listeners first keeps OnFinalize registered exactly once when the same
            // view model is applied again.
            _tableInfo.onDispose.RemoveAllListeners();
            _tableInfo.onDispose.AddListener(OnFinalize);
            this._goLoading.InitLoading(_tableInfo);

            // The value is the current style's scale factor, not a pixel width; it is passed on as
            // the location container's scale.
            float width = LayoutManager.CurrentStyle.GetScaleFactor();
            _locationContainer.Initialize(_tableInfo.SeatRingViewModel.Type, _tableInfo.Game, width);
            // Reposition reads GetMyLocation, so the container has to be initialized on the line
            // before.
            _recommand_emoji_parent_obj.Reposition(this._locationContainer.GetMyLocation().transform, _tableInfo.Game);
            _splash.Initialize(this);

            // Draws the table UI from the new view model before the controllers are set up.
            RefreshTableUI();

            // A new TableSequences per data context; sequences from a previous view model are
            // replaced here.
            _sequences = new TableSequences(_tableInfo);

            // Each subscription is keyed by this table's GCKey; the jackpot result is only stored,
            // while the other three act at once.
            _socketSubscriber.SubscribeGcWithKey<ClubPackets2.P_Club_Jackpot_Result_INFO>(this.GCKey, OnClubJackpotResult)
                .SubscribeGcWithKey<ClubPackets2.P_Club_Jackpot_Other_Result_INFO>(this.GCKey, Draw_P_Club_Jackpot_Other_Result_INFO)
                .SubscribeGcWithKey<PokerPackets3.P_Call_Time_Data_INFO>(this.GCKey, OnCallTimeDataInfo)
                .SubscribeGcWithKey<TournamentPackets.P_TGM_Hit_And_Run_Winner_NOTI>(this.GCKey, OnHitAndRunWinner);

            // Replaces the serialized input controller, then sets its GC key and parent, before
            // any controller initialization that may use it.
            this._inputController = base.GetComponentInChildren<NHPLOInputController>();
            this._inputController.SetGCKey(viewModel.GCKey);
            this._inputController.Parent = this;

            _cardDealingController.Initialize(this);
            _communityCardController.Initialize(this);
            _chipsController.Initialize(this);
            _dealerMarkController.Initialize(this);
            _playerSeatController.Initialize(this);
            _callTimeController.Initialize(this);
            _toolTipController.Initialize(this);
            _smartHUDBoxController.Initialize(this);
            _chatEmojiController.Initialize(this);

            _tableNotice.Initialize(this);

            // _aii receives the club number, this table, the seat group and the ring's seat count.
            _aii.Initialize(_tableInfo.ClubNo, this, _locationContainer.SeatGroup, _tableInfo.SeatRingViewModel.Max);

            ShowTournamentButton();

            // The info object is shown only for tournament or sit tables, as judged by
            // IsTournamentOrSng on SiNo.
            if (_tournament_info_obj.IsValid())
            {
                _tournament_info_obj.SetActive(PokerGameExtensions.IsTournamentOrSng(_tableInfo.SiNo));
            }

            _straddleControls.Init(_tableInfo);

            IServiceContainer serviceContainer = ContextHelper.GetServiceContainer();

            // [BBJ]
            if (_bbjWinnerNotiViewModel == null)
            {
                _bbjWinnerNotiViewModel = new JackpotOtherResultViewModel(_tableInfo.GCKey, _tableInfo.ClubNo, serviceContainer);
            }
            _bbjWinnerNoti.SetViewModel(_bbjWinnerNotiViewModel);

            // 최초에 BBJ Banner 세팅
            if (_bbjBannerViewModel == null)
            {
                _bbjBannerViewModel = new ClubActionButton(_tableInfo.ClubNo, serviceContainer, _tableInfo.GCKey);
            }

            if (_bbjBannerToggle.IsValid())
            {
                // Both jackpot visibility checks resolve ClubService and its club model at this
                // moment; the banner is then bound to the shared view model.
                _bbjBannerToggle.SetActive(serviceContainer.Resolve<ClubService>().GetClubModel(_tableInfo.ClubNo).Jackpot.UseJackpot);
                _bbjBannerToggle.BBJBanner.SetViewModel(_bbjBannerViewModel);
            }

            if (_ringInformationPanel.IsValid())
            {
                _ringInformationPanel.BBJBannerObj.SetActive(serviceContainer.Resolve<ClubService>().GetClubModel(_tableInfo.ClubNo).Jackpot.UseJackpot);
                _ringInformationPanel.BBJBanner.SetViewModel(_bbjBannerViewModel);
            }

            if (_gameStatusTournament.IsValid())
            {
                // Binds the tournament status view to viewModel.Tournament.Status when the panel
                // is valid.
                _gameStatusTournament.SetViewModel(viewModel.Tournament.Status);
            }

            // Binds this client's smart HUD box view to the view model's SmartHUDMyBox.
            _smartHUDMyBoxView.SetViewModel(_tableInfo.SmartHUDMyBox);
        }

        protected override void BindRowFields(BindingSet<ViewBase<HoldemTableViewModel>, HoldemTableViewModel> bindingSet)
        {
            // Each binding ties a view-model interaction request to the On method named beside it,
            // which then receives the request's context through InteractionEventArgs.
            bindingSet.Bind(this).For(v => v.OnTableDataInfo).To(vm => vm.Requests.TableDataInfo);
            bindingSet.Bind(this).For(v => v.OnRotateSeat).To(vm => vm.Requests.RotateSeat);
            bindingSet.Bind(this).For(v => v.OnDisplayInfoRequest).To(vm => vm.Requests.DisplayInfo);
            bindingSet.Bind(this).For(v => v.OnTourDataInfo).To(vm => vm.Requests.DataInfo);
            bindingSet.Bind(this).For(v => v.OnFinalTableInfo).To(vm => vm.Requests.FinalTableInfo);
            bindingSet.Bind(this).For(v => v.OnTournamentNoticeRequest).To(vm => vm.Requests.NoticeNoti);
            bindingSet.Bind(this).For(v => v.OnLevelNoti).To(vm => vm.Requests.LevelNoti);
        }

        protected override void OnVisibilityChanged(bool isVisible)
        {
            // The visibility flag goes straight to EventRouter.Register for the DisplayChipBB
            // signal, which OnLevelNoti dispatches on every blind level change.
            EventRouter.Register(isVisible, SignalNames.DisplayChipBB, OnDisplayChipBB);
        }

        private void OnDisplayChipBB(HSVariant2 param)
        {
            // Redraws the main pot and every seat's chips, so chip labels follow the new blinds.
            RefreshPotAndChips();
        }

        private void JudgeCloseTournamentPopup()
        {
            // While the tournament has not started, the pre-start notice is closed here and may be
            // reopened at the end with the current start time.
            if (!_tableInfo.Tournament.IsGameStarted())
            {
                GetTablePopupController().ClosePopup(PopupType2.MessageNotice_PreStart);
            }

            // Only the first accept popup whose tournament number matches is closed; the cast
            // assumes every popup of this type is a BuyInAuthorizationAcceptPopup.
            var popups = Singleton2<PopupManager3>.Instance.GetPopups(PopupType2.Tournament_BuyInAuthorizationAccept, -1);

            for (int i = 0; i < popups.Count; i++)
            {
                if ((popups[i] as BuyInAuthorizationAcceptPopup).GetTourNo() == _tableInfo.Tournament.No)
                {
                    Singleton2<PopupManager3>.Instance.ClosePopup(popups[i], false);
                    break;
                }
            }

            // Reopens the pre-start notice only when a start notification exists, says not started
            // and carries a positive time_start.
            if (_tableInfo.Tournament.GameStartNoti != null && _tableInfo.Tournament.GameStartNoti.isStart == false && _tableInfo.Tournament.GameStartNoti.time_start > 0)
            {
                Singleton2<PopupManager3>.Instance.ShowTournamentMessageNotice(GetTablePopupController(), GCKey, _tableInfo.Tournament.GameStartNoti.time_start);
            }
        }

        private List<HiLoBetResult> GetResultChipList(List<PokerMessages.P_ResultSeatInfo> resultList)
        {
            // Each entry keeps the list index of its result, not its seat; callers map back
            // through resultList[Index].seatIdx. Example: returns (0,0), (300,0), (0,150) give
            // entries with Index 1 and 2.
            var choppedList = new List<HiLoBetResult>();

            for (int i = 0, cnt = resultList.Count; i < cnt; i++)
            {
                if (resultList[i].returnHiChip > 0 || resultList[i].returnLoChip > 0)
                {
                    choppedList.Add(new HiLoBetResult(i, resultList[i].returnHiChip, resultList[i].returnLoChip));
                }
            }

            return choppedList;
        }

        public void DrawChat(PokerMessages.P_Chat_Data pkt)
        {
            // A chat from a user whose flag is set in the options ends the call, including the
            // emoji cleanup below.
            if (Singleton2<OptionsManager>.Instance.Setting.IsPrefixedCFlagSet(pkt.user_no))
            {
                return;
            }

            int displayIndex = _tableInfo.SeatRingViewModel.ToDisplayIndex(pkt.seat_idx);

            PlayerSeat playerSeat = _playerSeatController.GetAt(displayIndex);
            // The message shows only if the seat at that index still belongs to the sender, so a
            // chat arriving after a seat change is dropped.
            if (playerSeat.IsValid())
            {
                var sinfo = playerSeat.SeatInfo;
                if (null != sinfo && sinfo.UserInfo.No == pkt.user_no)
                {
                    _chatEmojiController.ShowMsg(pkt.seat_idx, pkt.type, pkt.msg);
                }
            }

            // This client's own chat ends the recommended emoji strip.
            if (pkt.user_no == Singleton2<UserAccount>.Instance.GetUserNo())
            {
                EndEmoji();
            }
        }

        public void DrawChat(PokerMessages.P_Chat_Data pkt, TableNoticeType noticeType)
        {
            // Hello notices go to the seat bubble and then to the chat emoji popup; any other
            // notice type falls back to the plain overload.
            if (noticeType == TableNoticeType.hello)
            {
                // hello emoji
                if (!Singleton2<OptionsManager>.Instance.Setting.IsPrefixedCFlagSet(pkt.user_no))
                {
                    int displayIndex = _tableInfo.SeatRingViewModel.ToDisplayIndex(pkt.seat_idx);

                    PlayerSeat playerSeat = _playerSeatController.GetAt(displayIndex);
                    if (playerSeat.IsValid())
                    {
                        SeatInfo sinfo = playerSeat.SeatInfo;
                        if (null != sinfo && sinfo.UserInfo.No == pkt.user_no)
                        {
                            _chatEmojiController.SeatInShowMsg(pkt);
                        }
                    }

                    if (pkt.user_no == Singleton2<UserAccount>.Instance.GetUserNo())
                    {
                        EndEmoji();
                    }
                }

                TablePopupController popupC = GetTablePopupController();

                // With no popup controller the hello path ends without publishing.
                if (popupC != null)
                {
                    popupC.Publish<PokerMessages.P_Chat_Data>(GetPopup, pkt, PopupType2.InGameChatEmoji);
                    return;
                }
            }
            else
            {
                DrawChat(pkt);
            }

            // Publish hands each matching popup and the packet to this local function, which
            // forwards the packet to the popup.
            void GetPopup(BasePopupMonoBehaviour p_pop, PokerMessages.P_Chat_Data p_data)
            {
                p_pop.ResDataInfo(p_data, GCKey);
            }
        }

        private void ShowReservedRecommendEmoji()
        {
            // Shows the stored recommendation once and clears it, so Draw_P_Chat_Reco_Emoji_INFO
            // can store the next one.
            if (_tableInfo.RecommandImageInfo != null)
            {
                ShowRecommendEmoji(_tableInfo.RecommandImageInfo);
                _tableInfo.RecommandImageInfo = null;
            }
        }

        void ShowRecommendEmoji(ClubPackets2.P_Chat_Reco_Emoji_INFO pkt)
        {
            // Skipped while the strip is already showing, so a second recommendation in that
            // window is not shown.
            if (!_recommand_emoji_parent_obj.gameObject.activeSelf)
            {
                _recommand_emoji_parent_obj.Show(GCKey, pkt);
            }
        }

        /// <summary>
        /// 대기 시트 표시
        /// </summary>
        void DisplayJoinWaiting(sbyte seatIdx)
        {
            // Shows the waiting state on the seat; for this client's seat the reserve button is
            // swapped for the comeback button.
            PlayerSeat playerSeat = _playerSeatController.GetAt(_tableInfo.SeatRingViewModel.ToDisplayIndex(seatIdx));
            if (!playerSeat.IsValid())
            {
                return;
            }

            // The fold flag is passed as false here, unlike the own-seat branch of
            // DisplayWaitForBB.
            playerSeat.PlayerStatusPanel.DisplayState(PokerGameExtensions.IsTournamentOrSng(_tableInfo.SiNo), _tableInfo.ClubNo, false, false);

            if (playerSeat.IsMySeat)
            {
                _inputController.HideReserveBtn();
                _inputController.ShowComebackButton();
            }
        }

        private void AcquiredJackpotChipsDisplay(int seat, bool isWinner, int clubNo, long jackpotPrize)
        {
            // Winner flag and prize go to the seat's status panel; an invalid seat or panel is
            // skipped.
            int displayIndex = _tableInfo.SeatRingViewModel.ToDisplayIndex(seat);
            PlayerSeat playerSeat = _playerSeatController.GetAt(displayIndex);
            if (!playerSeat.IsValid())
            {
                return;
            }

            PlayerStatusPanel status = playerSeat.PlayerStatusPanel;
            if (status.IsValid())
            {
                status.DisplayBBJResult(isWinner, clubNo, jackpotPrize);
            }
        }

        public void OnClickTopUpButton()
        {
            // Ends before closing anything when no popup controller exists.
            TablePopupController popupController = GetTablePopupController();
            if (popupController == null)
            {
                return;
            }

            Singleton2<PopupManager3>.Instance.ClosePopup(PopupType2.InGameMultiTable, false);
            Singleton2<PopupManager3>.Instance.ClosePopup(PopupType2.AuthoBuyIn_Popup, false);
            GetTablePopupController().ClosePopup(PopupType2.InGameRealTimeResultPopup);
            GetTablePopupController().ClosePopup(PopupType2.InGameHandHistoryPopup);
            GetTablePopupController().ClosePopup(PopupType2.InGameTableHostSetting);
            GetTablePopupController().ClosePopup(PopupType2.InGameTableSetting);
            GetTablePopupController().ClosePopup(PopupType2.BuyIn);
            GetTablePopupController().ClosePopup(PopupType2.InGameMyProfile);
            GetTablePopupController().ClosePopup(PopupType2.InGameChatEmoji);
            GetTablePopupController().ClosePopup(PopupType2.TourInfo);
            // The top-up popup opens after the competing popups are closed.
            Singleton2<PopupManager3>.Instance.ShowTopUp(popupController, GCKey);
        }

        /// <summary>
        /// 각 시트의 메인팟, 사이드팟들 전송 응답
        /// </summary>
        public void Draw_P_ChipTable_INFO(PokerPackets3.P_ChipTable_INFO pkt)
        {
            // Restarting Main discards whatever was queued on it; everything appended below plays
            // in order on the fresh sequence.
            _sequences.Main.RestartSequence();

            List<int> aniSeats = new List<int>();

            // Only entries with a positive returned chip amount are processed; for each one the
            // bet chips, the user's stack and the displayed chips are updated and a return
            // animation may play.
            foreach (var returnData in pkt.returnDataList)
            {
                if (returnData.returnChip > 0)
                {
                    int displayIndex = _tableInfo.SeatRingViewModel.ToDisplayIndex(returnData.returnSeatIdx);

                    SeatInfo seatInfo = _tableInfo.GetSeat(returnData.returnSeatIdx);
                    if (seatInfo != null)
                    {
                        // FindIndex gives -1 when the seat has no bet entry, which leaves
                        // CurBetChips empty after the Clear.
                        int index = pkt.Pot.playerBetChipList.FindIndex((n) => { return n.seatIdx == returnData.returnSeatIdx; });
                        seatInfo.CurBetChips.Clear();
                        if (-1 != index)
                        {
                            seatInfo.CurBetChips.AddRange(pkt.Pot.playerBetChipList[index].table_chip_list);
                        }

                        if (seatInfo.UserInfo != null)
                        {
                            seatInfo.UserInfo.SetChip(returnData.returnSeatUserChip);
                        }

                        // Only seats whose return animation reports that it played are collected
                        // to have their moving chips hidden later.
                        if (_chipsController.PlayReturnChipAnimation(displayIndex, returnData.returnChip, seatInfo.CurBetChips))
                        {
                            aniSeats.Add(displayIndex);
                        }
                    }

                    DisplayPlayerChip(displayIndex);
                    _chipsController.DisplayMainPot();
                }
            }

            // Moving chips of the animated seats are hidden half a second after the return
            // animations.
            if (aniSeats.Count > 0)
            {
                _sequences.Main.Value.AppendInterval(0.5f);
                _sequences.Main.Value.AppendCallback(() => {
                    foreach (var seat in aniSeats)
                    {
                        _chipsController.HideAniChip(seat);
                    }
                });
            }

            // The pot move and the pot update run only when the packet still lists player bets.
            if (0 < pkt.Pot.playerBetChipList.Count)
            {
                if (_chipsController.IsValid())
                {
                    // The pot animation receives the main sequence through ExtractSequence; the
                    // callback appended after it applies the pot values.
                    _chipsController.PlayToPotAnimation(SequenceHolder.ExtractSequence(_sequences.Main));
                }

                _sequences.Main.Value.AppendCallback(() =>
                {
                    // Total pot, side pots and the ring reset change only inside the callback,
                    // after the chip animation, so the displayed pot does not change early.
                    _tableInfo.TotalPot = pkt.Pot.totalPot;
                    _tableInfo.GetTotalPotWithBets();
                    _tableInfo.SidePots = pkt.Pot.curPotList;
                    RefleshSidePot();
                    _tableInfo.ResetSeatRing();
                    _chipsController.DisplayMainPot();
                });
            }

            // UnlockCommand is appended last so its false signal follows every animation above,
            // while the true signal goes out at once on the next line.
            _sequences.Main.Value.AppendCallback(UnlockCommand);

            NetworkHub.Command.upcoming_packet_play_end(this.GCKey, true);
        }

        public void DisplayLabelInfo(long user_no)
        {
            // Looks the seat up by user number; an invalid seat shows nothing.
            var playerSeat = _playerSeatController.GetPlayerSeatByUserNo(user_no);
            if (playerSeat.IsValid())
            {
                playerSeat.PlayerStatusPanel.ShowLabelInfo(_tableInfo);
            }
        }

        public void DisplayLabelInfo(List<long> user_no_list)
        {
            // Shows the label for each user number in turn through the single-user overload.
            foreach (var item in user_no_list)
            {
                DisplayLabelInfo(item);
            }
        }

        /// <summary>
        /// 바운티 정보
        /// </summary>
        public void Draw_P_TGM_Bounty_INFO(TournamentPackets.P_TGM_Bounty_INFO pkt)
        {
            // Each listed seat gets its bounty prize from bounty_chip; seats not found are
            // skipped.
            foreach (var data in pkt.datas)
            {
                int displayIndex = _tableInfo.SeatRingViewModel.ToDisplayIndex(data.seat);
                PlayerSeat playerSeat = _playerSeatController.GetAt(displayIndex);
                if (playerSeat == null)
                {
                    continue;
                }

                SeatInfo seatInfo = playerSeat.SeatInfo;
                if (seatInfo != null)
                {
                    seatInfo.BountyPrize = data.bounty_chip;
                    playerSeat.UpdateBountyPrize();
                }
            }
        }

        public void DisplayAutoStartButton()
        {
            // Visible only when all hold: tournament type value 0, club data present,
            // auto_start_player_cnt 0, expire_time 0 and IsClubUnionGameAvailable true.
            _auto_start_obj.SetActive(_tableInfo.Tournament.Type.Value == 0 && _tableInfo.ClubDataInfo != null && _tableInfo.ClubDataInfo.auto_start_player_cnt == 0 && _tableInfo.ClubDataInfo.expire_time == 0 && _tableInfo.IsClubUnionGameAvailable());
        }

        public void Draw_P_Sit_Play_INFO(SeatInfo data)
        {
            // SiNo values below 200 take the first path, which requires a playing seat; other
            // values take the tournament path, which requires only that the seat is not sitting
            // out. Both act on this client's seat only.
            if ((ushort)_tableInfo.SiNo < 200)
            {
                if (null != data)
                {
                    if (data.IsMySeat)
                    {
                        if (data.IsPlaying())
                        {
                            _playerSeatController.GetMyPlayerSeat().Sit_Play_INFO();
                        }
                    }
                }
            }
            else
            {
                if (null != data)
                {
                    if (data.IsMySeat)
                    {
                        if (data.IsSittingOut() == false)
                        {
                            _playerSeatController.GetMyPlayerSeat().Sit_Play_INFO_for_tournament();
                        }
                    }
                }
            }
        }

        public void Draw_P_Chat_Reco_Emoji_INFO(ClubPackets2.P_Chat_Reco_Emoji_INFO pkt)
        {
            // While one recommendation is stored, new ones are ignored.
            if (_tableInfo.RecommandImageInfo != null)
            {
                return;
            }

            // Types 1 through 14 are stored for the end of the result sequence; any other nonzero
            // type shows at once, and type 0 does nothing. Example: type 3 waits for
            // ShowReservedRecommendEmoji, type 20 shows now.
            if ((byte)pkt.reco_emoji_ty > 0 && (byte)pkt.reco_emoji_ty < 15)
            {
                _tableInfo.RecommandImageInfo = pkt;
            }
            else if (pkt.reco_emoji_ty != 0)
            {
                ShowRecommendEmoji(pkt);
            }
        }

        /// <summary>
        /// 클럽 설정 정보
        /// </summary>
        public void Draw_P_Club_Data_INFO(ClubPackets2.P_Club_Data_INFO pkt)
        {
            // Club settings touch several views, so all of them are redrawn: table UI, auto-start
            // and authorization buttons, the authorization popup and the info panels.
            RefreshTableUI();
            DisplayAutoStartButton();
            DisplayAuthorizedBuyinButton();
            UpdateAuthority();
            RefreshInfoPanels(false);
        }

        public void Draw_P_RIT_Result_INFO(PokerPackets3.P_RIT_Result_INFO pkt, bool bBackup = false)
        {
            // Live packets hand the result to the RIT animation and redraw VPIP; with bBackup the
            // boards and stacks are rebuilt at once without animation.
            if (false == bBackup)
            {
                _rit.Play(this, pkt);
                _playerSeatController.DisplayVPIPAll();
            }
            else
            {
                int runitTimesCount = pkt.handDataList.Count;
                // Cards already open on the first board are copied to each extra board. Example:
                // two runs with three cards out give board 1 those three cards before each board
                // receives its own added cards from handDataList.
                List<Card> curOpenCardList = _tableInfo.GetBoardCards(DataManager.PlacementRank.First);   // 이전에 깐 카드 리스트
                for (int i = 1; i < runitTimesCount; i++)
                {
                    foreach (Card card in curOpenCardList)
                    {
                        _tableInfo.AddBoardCard(i, card.ToEncoded());
                    }
                }

                // Adds each run's extra cards to its own board index, in packet order.
                for (int index = 0; index < runitTimesCount; index++)
                {
                    // 추가로 깐 카드를 커뮤니티에 등록해준다.
                    var addCard = pkt.handDataList[index];
                    foreach (var backrunit in addCard.bCardList)
                    {
                        _tableInfo.AddBoardCard(index, backrunit.cardVal);
                    }
                }
                // 추가로 깐 카드 표시
                _communityCardController.Refresh(false);

                // 칩 업데이트
                foreach (var userdata in pkt.userDataList)
                {
                    // Stacks are set from the packet and redrawn per seat; missing seats or users
                    // are skipped.
                    SeatInfo seatInfo = this._tableInfo.GetSeat(userdata.seatIdx);
                    if (seatInfo != null)
                    {
                        var user = seatInfo.UserInfo;
                        if (user != null)
                        {
                            user.SetChip(userdata.userChip);
                            _playerSeatController.GetAt(_tableInfo.SeatRingViewModel.ToDisplayIndex(userdata.seatIdx))?.DisplayChips();
                        }
                    }
                }
            }

            // The main pot shows only outside the none and start-time states and only while the
            // RIT animation holds no result; UpdatePosMainPot gets true when two boards are in
            // play.
            if (_tableInfo.TableState != TableState.CO_STATE_NONE && _tableInfo.TableState != TableState.CO_STATE_START_TIME && _rit.GetRITResultInfo() == null)
            {
                _chipsController.ShowMainPot();
                _chipsController.UpdatePosMainPot(_tableInfo.BoardCount == 2);
            }
            else
            {
                _chipsController.HideMainPot();
            }
        }

        /// <summary>
        /// wait for bb 상태 표시
        /// </summary>
        void DisplayWaitForBB(sbyte seatIdx)
        {
            // Converts the server seat index; an invalid seat ends the call.
            int displayIndex = _tableInfo.SeatRingViewModel.ToDisplayIndex(seatIdx);
            PlayerSeat playerSeat = _playerSeatController.GetAt(displayIndex);
            if (!playerSeat.IsValid())
            {
                return;
            }

            // Own seat: status with its fold flag, reserve button restored from ReserveInfoManager
            // for this GC index, comeback button hidden with the fold flag. Other seats get the
            // status with fold false.
            if (playerSeat.IsMySeat)
            {
                playerSeat.PlayerStatusPanel.DisplayState(PokerGameExtensions.IsTournamentOrSng(_tableInfo.SiNo), _tableInfo.ClubNo, false, playerSeat.Folded);
                _inputController.ShowReserveBtn(FSMonoSingleton<ReserveInfoManager>.Instance.GetReserveType(_tableInfo.GCIndex), FSMonoSingleton<ReserveInfoManager>.Instance.GetReserveCheck(_tableInfo.GCIndex));
                _inputController.HideComebackButton(playerSeat.Folded);
            }
            else
            {
                playerSeat.PlayerStatusPanel.DisplayState(PokerGameExtensions.IsTournamentOrSng(_tableInfo.SiNo), _tableInfo.ClubNo, false, false);
            }
        }

        /// <summary>
        /// 쇼다운 카드 전시
        /// </summary>
        public void Draw_P_Show_INFO(PokerPackets3.P_Show_INFO pkt)
        {
            // Restarting Main discards what was queued; the showdown sound plays once per packet.
            _sequences.Main.RestartSequence();

            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.Card_Showdown, _tableInfo.GCIndex);

            foreach (var data in pkt.showDataList)
            {
                int displayIndex = _tableInfo.SeatRingViewModel.ToDisplayIndex(data.seatIdx);
                PlayerSeat playerSeat = _playerSeatController.GetAt(displayIndex);
                // Only seats whose button flag equals the show-cards flag exactly open their hole
                // cards into the main sequence.
                if (playerSeat.IsValid() && CoButtonFlags.CO_BTN_SHOWCARDS == data.btnFlags)
                {
                    var cardHand = playerSeat.HoleCards;
                    if (cardHand.IsValid())
                    {
                        cardHand.PlayOpenAll(false, SequenceHolder.ExtractSequence(_sequences.Main), null);
                    }
                }
            }

            // After the per-seat opens, the seat controller opens hole cards for every seat, then
            // UnlockCommand releases the command.
            _sequences.Main.Value.AppendCallback(_playerSeatController.PlayOpenHoleCardsAll);
            _sequences.Main.Value.AppendCallback(UnlockCommand);
            NetworkHub.Command.upcoming_packet_play_end(this.GCKey, true);
        }

        private void ShowSwipeGuideIfNeeded()
        {
            // Desktop clients never see the swipe guide.
            if (AppEnvironment.IsDesktopGameClient())
            {
                return;
            }

            // The guide opens while the SwipeGuide preference is 0; this method does not change
            // the preference.
            if (PrefsStore.GetInt("SwipeGuide", 0) == 0)
            {
                Singleton2<PopupManager3>.Instance.ShowSwipeGuidePopup(GCKey);
            }
        }

        private void UpdateAuthority()
        {
            TablePopupController popupController = GetTablePopupController();
            if (popupController == null)
            {
                return;
            }

            // ClubDataInfo must be set here; while approval is pending the request popup is shown,
            // otherwise it is closed.
            if (_tableInfo.ClubDataInfo.authorized_buyin_waiting_approve)
            {
                Singleton2<PopupManager3>.Instance.ShowBuyinAuthorizationRequest(popupController);
                return;
            }

            popupController.ClosePopup(PopupType2.InGameBuyInAuthRequestPopup);
        }

        private void OnRotateSeat(object sender, InteractionEventArgs args)
        {
            // Seat rotation changes every display index, so all seat views are redrawn through
            // RefreshSeatsAll.
            RefreshSeatsAll();
        }

        /// <summary>
        /// time bank 종료 시간 갱신.
        /// </summary>
        public void Draw_P_Time_Bank_Start_INFO(PokerPackets3.P_Time_Bank_Start_INFO pkt)
        {
            // Refreshes the time bank end time of one seat; the disconnect indicator is reset even
            // without seat info.
            var displayIndex = this._tableInfo.SeatRingViewModel.ToDisplayIndex(pkt.seat);
            PlayerSeat playerSeat = this._playerSeatController.GetAt(displayIndex);
            if (playerSeat != null)
            {
                TimeBank timeBank = playerSeat.TimeBank;
                SeatInfo seatInfo = playerSeat.SeatInfo;
                if (timeBank != null && seatInfo != null)
                {
                    timeBank.Refresh(seatInfo);
                }
                playerSeat.PlayerStatusPanel.SetDisconnectInfo();
            }
        }

        public void Draw_P_PCard_INFO(PokerPackets3.P_PCard_INFO pkt)
        {
            _sequences.Main.RestartSequence();

            // Defaults to 2 cards when the packet lists no seats; otherwise the first seat's card
            // count is used for every seat. Example: a first entry with 4 cards deals 4.
            int cardCount = 2;
            if (pkt.seatPCardList.Count != 0)
            {
                cardCount = pkt.seatPCardList[0].rPCards.cards.Count;
            }

            float delay = 0f;
            // The end callbacks and both signals are added only when the dealing reports that it
            // started; otherwise nothing is appended to Main.
            if (_cardDealingController.PlayHoleCardDealing(cardCount, _tableInfo, SequenceHolder.ExtractSequence(_sequences.Main), ref delay))
            {
                _sequences.Main.Value.AppendCallback(() => { _cardDealingController.OnEndDealing(cardCount, _tableInfo); });
                _sequences.Main.Value.AppendCallback(UnlockCommand);
                NetworkHub.Command.upcoming_packet_play_end(this.GCKey, true);
            }
        }

        public void Draw_P_RIT_PROPOSE_INFO(PokerPackets3.P_RIT_PROPOSE_INFO pkt)
        {
            PlayerSeat proposePlayerSeat = _playerSeatController.GetAt(_tableInfo.SeatRingViewModel.ToDisplayIndex(pkt.proposeSeatIdx));
            PlayerSeat confirmPlayerSeat = _playerSeatController.GetAt(_tableInfo.SeatRingViewModel.ToDisplayIndex(pkt.confirmSeatIdx));

            // Either seat missing ends the call before any popup change.
            if (null == proposePlayerSeat || null == confirmPlayerSeat)
            {
                return;
            }

            // The confirmer's nickname is empty when that seat has no seat info.
            string confirm_nickName = (confirmPlayerSeat.SeatInfo == null) ? string.Empty : confirmPlayerSeat.SeatInfo.UserInfo.NickName;

            GetTablePopupController().ClosePopup(PopupType2.RunItMultiTime);
            // Nonzero ritTy only: the proposer sees the wait state with the confirmer's name, the
            // confirmer's popup stays closed, and a third party sees the other-confirm wait state.
            if (pkt.ritTy != 0)
            {
                // 내가 요청자임
                if (proposePlayerSeat.IsMySeat == true)
                {
                    Singleton2<PopupManager3>.Instance.ShowRunItMultiTime(GetTablePopupController(), GCKey, RunItMultiTimePopup.RunItState.propose_wait, confirm_nickName, (byte)pkt.ritTy, pkt.proposeSeatIdx, null);
                    NetworkHub.Command.upcoming_packet_play_end(GCKey, true);
                }
                else if (confirmPlayerSeat.IsMySeat == true)
                {
                    GetTablePopupController().ClosePopup(PopupType2.RunItMultiTime);
                }
                else     // 그럼 다른사람이 요청하고 다른 사람이 응답하는 상황임
                {
                    Singleton2<PopupManager3>.Instance.ShowRunItMultiTime(GetTablePopupController(), GCKey, RunItMultiTimePopup.RunItState.other_confirm_wait, confirm_nickName, (byte)pkt.ritTy, pkt.proposeSeatIdx, null);
                    NetworkHub.Command.upcoming_packet_play_end(GCKey, true);
                }

                // While the popup exists, the input is refreshed now and again when the popup
                // closes.
                BasePopupMonoBehaviour popup = GetTablePopupController().GetPopup(PopupType2.RunItMultiTime);
                if (null != popup)
                {
                    _inputController.Refresh(_tableInfo);
                    popup.close_callback = () => { _inputController.Refresh(_tableInfo); };
                }
            }
        }

        public void Draw_P_Select_Reserve_INFO(FoldType reserveType, bool isHighlight)
        {
            // Same action as ShowReserveButton: the reserve button is shown with the given type
            // and highlight when the input controller exists.
            if (_inputController != null)
            {
                _inputController.ShowReserveBtn(reserveType, isHighlight);
            }
        }

        public void ShowReserveButton(FoldType reserveType, bool isHighlight)
        {
            if (_inputController != null)
            {
                _inputController.ShowReserveBtn(reserveType, isHighlight);
            }
        }

        /// <summary>
        /// 올인보험 진행
        /// </summary>
        public void Draw_P_AII_Payout_INFO(PokerPackets3.P_AII_Payout_INFO pkt)
        {
            // 지급액 처리
            foreach (var data in pkt.payoutsDataList)
            {
                // Only positive changeChip entries update the stack, setting it to userChip;
                // missing seats or users are skipped.
                if (data.changeChip > 0)
                {
                    var seatInfo = this._tableInfo.GetSeat(data.seatIdx);
                    if (null != seatInfo)
                    {
                        var user = seatInfo.UserInfo;
                        if (null != user)
                        {
                            user.SetChip(data.userChip);
                        }
                    }
                }
            }

            // The animation plays after the stack updates, with the big blind passed along.
            _aii.Play(pkt, _tableInfo.BB);
        }

        protected void UpdateStageText()
        {
            // Stage 0 leaves the debug text as it is.
            if (_tableInfo.StageNo == 0)
            {
                return;
            }

            if (_textStageNo != null)
            {
                _textStageNo.text = string.Format("{0}/{1}(#{2}), gc_key = {3}", _tableInfo.Tournament.No, _tableInfo.TableNo, _tableInfo.StageNo, GCKey);
            }
        }

        public void HideWinProb()
        {
            // Hides the win probability on every seat.
            _playerSeatController.DisplayWinProbAll(false);
        }

        private void HandleResult(bool isRefresh = false)
        {
            // isMine holds the flag of the last valid winning seat in the list, and gainChips sums
            // the returns of every valid winner.
            bool isMine = false;
            long gainChips = 0;
            List<PokerMessages.P_ResultSeatInfo> resultList = _tableInfo.ResultInfo;
            // No stored result means nothing to redraw.
            if (resultList == null)
            {
                return;
            }

            List<HiLoBetResult> choppedList = GetResultChipList(resultList);
            foreach (var item in choppedList)
            {
                int displayIndex = _tableInfo.SeatRingViewModel.ToDisplayIndex(resultList[item.Index].seatIdx);
                PlayerSeat playerSeat = _playerSeatController.GetAt(displayIndex);
                if (playerSeat.IsValid() && playerSeat.PlayerStatusPanel.IsValid())
                {
                    playerSeat.PlayerStatusPanel.DisplayWin(PotPriority.normal);
                    isMine = playerSeat.IsMySeat;
                    gainChips += item.ReturnHiChip + item.ReturnLoChip;
                }
            }

            // RefreshAllOnResume calls this with isRefresh true, which skips the sound. When sound
            // plays, gains of at least 50 big blinds pick the other of two events. Example: BB 100
            // and gains 6000 pick the larger event; 4000 picks the normal one.
            if (!isRefresh && 0 < choppedList.Count && isMine)
            {
                long bb = _tableInfo.BB;
                Singleton2<OptionsManager>.Instance.Sound.PlayInfoData((SoundService.SoundEvent)(bb > 0 && gainChips >= 50 * bb ? 101 : 100), _tableInfo.GCIndex);
            }
        }

        private void OnLevelNoti(object sender, InteractionEventArgs args)
        {
            // Only a P_TGM_Level_NOTI context acts; other contexts are ignored.
            var levelNoti = args.Context as TournamentPackets.P_TGM_Level_NOTI;
            if (levelNoti != null)
            {
                // Dispatching DisplayChipBB makes visible tables redraw chips for the new blinds
                // before the panels refresh.
                EventRouter.Dispatch(SignalNames.DisplayChipBB, null);
                RefreshInfoPanels(false);

                // Day number and end blind level stay 0 when no tournament data is loaded.
                int dayNumber = 0;
                int endBlindLevel = 0;
                var tourDataInfo = _tableInfo.Tournament.DataInfo;
                if (tourDataInfo != null)
                {
                    dayNumber = GeneralExtensions.GetDayNumber(tourDataInfo.multiday_step);
                    endBlindLevel = tourDataInfo.multiday_end_blind_level;
                }
                _tableNotice.SetNoticeTypeBlindLvUp(_tableInfo.SiNo, _tableInfo.ClubNo, levelNoti.curSB, levelNoti.curBB, levelNoti.curAnte, dayNumber, endBlindLevel, levelNoti.curLevel);
            }
        }

        public void Draw_P_RIT_CONFIRM_CMD(PokerPackets3.P_RIT_CONFIRM_CMD pkt)
        {
            // ritTy 0 ends the call at once.
            if (pkt.ritTy == 0)
            {
                return;
            }

            PlayerSeat proposePlayerSeat = _playerSeatController.GetAt(_tableInfo.SeatRingViewModel.ToDisplayIndex(pkt.proposeSeatIdx));
            PlayerSeat confirmPlayerSeat = _playerSeatController.GetAt(_tableInfo.SeatRingViewModel.ToDisplayIndex(pkt.confirmSeatIdx));

            if (null == proposePlayerSeat || null == confirmPlayerSeat)
            {
                return;
            }

            // Shows win probabilities on every seat while the decision is pending.
            _playerSeatController.DisplayWinProbAll(true);

            // 나에게 응답 요청
            if (confirmPlayerSeat.IsMySeat == true)
            {
                string propose_nickName = (proposePlayerSeat.SeatInfo == null) ? string.Empty : proposePlayerSeat.SeatInfo.UserInfo.NickName;
                Singleton2<PopupManager3>.Instance.ShowRunItMultiTime(GetTablePopupController(), GCKey, RunItMultiTimePopup.RunItState.confirm_decide, propose_nickName, (byte)pkt.ritTy, pkt.proposeSeatIdx, pkt.timer);
            }
            else // 내가 응답하는게 아니므로, 다른 사람을 기다려야 한다
            {
                string confirm_nickName = (confirmPlayerSeat.SeatInfo == null) ? string.Empty : confirmPlayerSeat.SeatInfo.UserInfo.NickName;

                // 내가 요청자임
                if (proposePlayerSeat.IsMySeat == true)
                {
                    Singleton2<PopupManager3>.Instance.ShowRunItMultiTime(GetTablePopupController(), GCKey, RunItMultiTimePopup.RunItState.propose_wait, confirm_nickName, (byte)pkt.ritTy, pkt.proposeSeatIdx, null);
                }
                else     // 그럼 다른사람이 요청하고 다른 사람이 응답하는 상황임
                {
                    Singleton2<PopupManager3>.Instance.ShowRunItMultiTime(GetTablePopupController(), GCKey, RunItMultiTimePopup.RunItState.other_confirm_wait, confirm_nickName, (byte)pkt.ritTy, pkt.proposeSeatIdx, null);
                }
            }

            // Input is refreshed now and again when the run-it popup closes.
            _inputController.Refresh(_tableInfo);
            GetTablePopupController().GetPopup(PopupType2.RunItMultiTime).close_callback = () => { _inputController.Refresh(_tableInfo); };
        }

        protected void ClearAllAnimations()
        {
            // Every controller's running animations are cleared before the resume redraw.
            _playerSeatController.ClearAllAni();
            _dealerMarkController.ClearAllAni();
            _toolTipController.ClearAllAni();
            _smartHUDBoxController.ClearAllAni();

            // StopAllCoroutines stops only coroutines started by this component.
            StopAllCoroutines();

            if (_chipsController.IsValid())
            {
                _chipsController.ClearAllAni();
            }

            if (null != _communityCardController)
            {
                _communityCardController.ClearAllAni();
            }
        }

        public void Draw_P_Wait_List_Add_Wait_RES(ClubPackets2.P_Wait_List_Add_Wait_RES pkt)
        {
            // Shows the insufficient balance popup with the packet's balance and minimum buy-in.
            Singleton2<PopupManager3>.Instance.ShowInsufficientBalance(GetTablePopupController(), GCKey, true, _tableInfo.ClubNo, pkt.balance, pkt.min_buyin);
        }

        /// <summary>
        /// 로우 팟 결과 - 승자 쪽으로 칩 날아가는 연출
        /// </summary>
        void SetLowResultPrize(int potIdx, int boardIndex, Dictionary<int, PokerMessages.P_ResultSeatInfo> survResultList
                , Dictionary<int, PokerMessages.P_SeatCardHand> seatCardHandArr, PokerMessages.P_ResultPotReturn potReturn, WinKind winType)
        {
            // No chips controller means no payout animation or highlight for this pot.
            if (null == _chipsController)
            {
                return;
            }

            // The pot is hidden before the low payout chips leave it.
            _chipsController.HidePot(potIdx);

            Tweener tween = null;

            // Every result seat starts unpaid; seats with a positive low share are then marked
            // paid.
            Dictionary<sbyte, bool> payInfoList = survResultList.ToDictionary(x => x.Value.seatIdx, x => { return false; });
            foreach (var chip in potReturn.returnChipList)
            {
                payInfoList[chip.seatIdx] = chip.chip_lo > 0;

                // Each return entry gets an animation call, even with zero low chips; only
                // positive ones have their tween delayed by 0.7 s.
                Tweener retValue = PlayResultChipAnimation(_tableInfo.SeatRingViewModel.ToDisplayIndex(chip.seatIdx), chip.chip_lo, potIdx);
                if (chip.chip_lo > 0 && retValue != null)
                {
                    tween = retValue;
                    tween.SetDelay(0.7f);
                }
            }

            // Only the last positive tween gets the OnStart hook, so the chip sound and the pot
            // update to its second remaining value fire once per pot.
            if (payInfoList.Any(p => p.Value) && tween != null)
            {
                tween.OnStart(() => {
                    PlayerChipSFX();
                    _chipsController.UpdatePot(potIdx, _remainResultPots.GetSecondOrZeroFallback(boardIndex, potIdx));
                });
            }

            // A normal win clears the win marks and highlights the low hands, marking paid seats
            // with the low priority; a scoop only highlights hands, because the high pass already
            // marked the scoop.
            switch (winType)
            {
                case WinKind.normal_win:
                    _playerSeatController.HideWinAll();
                    foreach (var item in payInfoList)
                    {
                        if (survResultList[item.Key].isFold == false)
                        {
                            // cardHands[1] is the low hand positions; the high pass uses
                            // cardHands[0].
                            PlayWinHoldCards(item.Key, boardIndex, item.Value, seatCardHandArr[item.Key].cardHands[1].CardPos);
                            if (item.Value)
                            {
                                DisplayWin(item.Key, PotPriority.low);
                            }
                        }
                    }
                    break;
                case WinKind.scoop_win:
                    foreach (var item in payInfoList)
                    {
                        if (survResultList[item.Key].isFold == false)
                        {
                            PlayWinHoldCards(item.Key, boardIndex, item.Value, seatCardHandArr[item.Key].cardHands[1].CardPos);
                        }
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 하이 팟 결과 - 승자 쪽으로 칩 날아가는 연출
        /// </summary>
        void SetHighResultPrize(int potIdx, int boardIndex, Dictionary<int, PokerMessages.P_ResultSeatInfo> survResultList
                , Dictionary<int, PokerMessages.P_SeatCardHand> seatCardHandArr, PokerMessages.P_ResultPotReturn potReturn, WinKind winType, sbyte foldWinnerSeat)
        {
            // No chips controller means no payout animation or highlight for this pot.
            if (null == _chipsController)
            {
                return;
            }

            Tweener tween = null;

            // Every result seat starts unpaid; seats with a positive high share are then marked
            // paid.
            Dictionary<sbyte, bool> payInfoList = survResultList.ToDictionary(x => x.Value.seatIdx, x => { return false; });
            foreach (var chip in potReturn.returnChipList)
            {
                payInfoList[chip.seatIdx] = chip.chip_hi > 0;

                // Each positive high tween is delayed 0.7 s; the last one kept also carries the
                // OnStart hook.
                Tweener retValue = PlayResultChipAnimation(_tableInfo.SeatRingViewModel.ToDisplayIndex(chip.seatIdx), chip.chip_hi, potIdx);
                if (chip.chip_hi > 0 && retValue != null)
                {
                    tween = retValue;
                    tween.SetDelay(0.7f);
                }
            }

            // A fold win with no return entries still marks the fold winner as paid, so the win
            // shows.
            if (winType == WinKind.fold_win && potReturn.returnChipList.Count == 0)
            {
                payInfoList[foldWinnerSeat] = true;
            }

            if (tween != null)
            {
                // On start, the chip sound plays and the pot is set to its first remaining value
                // for this board.
                tween.OnStart(() => {
                    PlayerChipSFX();
                    _chipsController.UpdatePot(potIdx, _remainResultPots.GetFirstOrZero(boardIndex, potIdx));
                });
            }

            _playerSeatController.HideWinAll();
            // Hole cards are not highlighted for fold wins; normal wins use the priority cast from
            // 1 in hi-lo variants and from 0 otherwise.
            bool isHiLo = PokerGameExtensions.IsHiLoVariant(_tableInfo.Game);
            foreach (var item in payInfoList)
            {
                if (survResultList[item.Key].isFold == false)
                {
                    if (winType != WinKind.fold_win)
                    {
                        PlayWinHoldCards(item.Key, boardIndex, item.Value, seatCardHandArr[item.Key].cardHands[0].CardPos);
                    }

                    if (item.Value)
                    {
                        switch (winType)
                        {
                            case WinKind.fold_win:
                                DisplayWin(item.Key, PotPriority.normal);
                                break;
                            case WinKind.normal_win:
                                DisplayWin(item.Key, (PotPriority)(isHiLo ? 1 : 0));
                                break;
                            case WinKind.scoop_win:
                                DisplayWin(item.Key, PotPriority.scoop);
                                break;
                        }
                    }
                }
            }
        }

        public void InitStraddle()
        {
            // Initializes the straddle button only when the input controller returns a valid one.
            if (_inputController.GetBtnStraddle().IsValid())
            {
                _inputController.GetBtnStraddle().InitData(GCKey, _tableInfo);
            }
        }

        private void OnTourDataInfo(object sender, InteractionEventArgs args)
        {
            // Only a P_TGM_Tour_Data_Info context acts.
            var tourDataInfo = args.Context as TournamentPackets.P_TGM_Tour_Data_Info;
            if (tourDataInfo != null)
            {
                RefreshInfoPanels(false);
                RefreshTableUI();
                // Bounty is enabled when bounty_ty is nonzero and the bounty game is active.
                _playerSeatController.SetEnableBounty(tourDataInfo.bounty_ty != 0 && tourDataInfo.is_active_bounty_game);
            }
        }

        public void draw_P_TGM_Straddle_CMD(ClubPackets2.P_Straddle_Bubble_INFO pkt)
        {
            // Ends when there is no view model or seat controller.
            if (null == _tableInfo || !_playerSeatController.IsValid())
            {
                return;
            }

            SeatInfo seatInfo = this._tableInfo.GetSeat(pkt.seat);
            if (null == seatInfo)
            {
                return;
            }

            // This variant maps RealSeatIndex through ToDisplayIndex, while
            // Draw_P_Straddle_Bubble_INFO reads the seat's stored DisplayIndex.
            int displayIndex = _tableInfo.SeatRingViewModel.ToDisplayIndex(seatInfo.RealSeatIndex);
            // ToExisting turns a missing seat view into null, so the bubble call is skipped for
            // it.
            UnityExtensions.ToExisting(_playerSeatController.GetAt(displayIndex))?.SetStraddleBubble(pkt.bubble_ty, pkt.value_1);
        }

        public void Draw_P_Straddle_Bubble_INFO(ClubPackets2.P_Straddle_Bubble_INFO pkt)
        {
            if (null == _tableInfo || !_playerSeatController.IsValid())
            {
                return;
            }

            SeatInfo seatInfo = this._tableInfo.GetSeat(pkt.seat);
            if (null == seatInfo)
            {
                return;
            }

            // Uses the DisplayIndex stored on the seat info instead of converting the server
            // index.
            int displayIndex = seatInfo.DisplayIndex;
            UnityExtensions.ToExisting(_playerSeatController.GetAt(displayIndex))?.SetStraddleBubble(pkt.bubble_ty, pkt.value_1);
        }

        public void Draw_P_Club_Option_Change_RES(ClubPackets2.P_Club_Option_Change_RES pkt)
        {
            // Ignored unless the packet flags an authorized buy-in update.
            if (!pkt.authorized_buyin_update)
            {
                return;
            }

            // The new setting is written to the club data before the button is redrawn.
            _tableInfo.ClubDataInfo.authorized_buyin_on = pkt.authorized_buyin;
            DisplayAuthorizedBuyinButton();
        }

        public void Draw_P_Select_CMD(PokerPackets3.P_Select_CMD pkt, bool bBackup)
        {
            // Backup packets change nothing here.
            if (bBackup)
            {
                return;
            }

            // The reserve button is cleared and the action controls open with this packet's
            // options.
            _inputController.ShowReserveBtn(FoldType.none, false);
            _inputController.SetControls(SeatAction.Action, true);
            _inputController.GetActionControls().Set(GCKey, pkt);

            // The time bank view model is set only when the table has time banks and this client
            // holds a seat.
            if (!_tableInfo.TableDataInfo.time_bank_yn)
            {
                return;
            }

            PlayerSeat myPlayerSeat = _playerSeatController.GetMyPlayerSeat();
            if (null == myPlayerSeat)
            {
                return;
            }

            PlayerSeatTimeBank timeBankBtn = myPlayerSeat.TimeBankBtn;
            SeatInfo seatInfo = myPlayerSeat.SeatInfo;
            // If this seat's timer already runs on the time bank, the bank is shown and forced
            // with the seconds left on the timer; otherwise the packet's show, must-use and
            // remaining values are used.
            if (ActionTimerType.turn_time_bank == seatInfo.TimerType)
            {
                _tableInfo.MyTimebankVm.Initialize(seatInfo, true, true, (byte)TimeHelpers.GetRemainingSeconds(seatInfo.Timer), seatInfo.Timer, true);
            }
            else
            {
                _tableInfo.MyTimebankVm.Initialize(seatInfo, pkt.time_bank_show_now, pkt.time_bank_must_use, pkt.time_bank_remain_time, seatInfo.Timer, false);
            }
            timeBankBtn.SetViewModel(_tableInfo.MyTimebankVm);
        }

        public void OnClickAuthorizationButton()
        {
            // Ends when there is no popup controller.
            if (null == GetTablePopupController())
            {
                return;
            }

            // Works as a toggle: an open authorization popup is closed instead of reopened.
            BasePopupMonoBehaviour popup = Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.AuthoBuyIn_Popup, -1);
            if (null != popup)
            {
                popup.OnClickClose();
                return;
            }

            Singleton2<PopupManager3>.Instance.ClosePopup(PopupType2.InGameMultiTable, false);
            GetTablePopupController().ClosePopup(PopupType2.InGameTableHostSetting);
            GetTablePopupController().ClosePopup(PopupType2.InGameRealTimeResultPopup);
            GetTablePopupController().ClosePopup(PopupType2.InGameHandHistoryPopup);
            GetTablePopupController().ClosePopup(PopupType2.InGameTableSetting);
            GetTablePopupController().ClosePopup(PopupType2.BuyIn);
            GetTablePopupController().ClosePopup(PopupType2.InGameMyProfile);
            GetTablePopupController().ClosePopup(PopupType2.InGameChatEmoji);
            GetTablePopupController().ClosePopup(PopupType2.InGameTopUp);
            GetTablePopupController().ClosePopup(PopupType2.TourInfo);
            Singleton2<PopupManager3>.Instance.OpenBuyInAuthorization(GCKey, _tableInfo.ClubNo, _tableInfo.TableNo);
        }

        /// <summary>
        /// 홀카드 연출
        /// </summary>
        public void PlayWinHoldCards(sbyte seat, int boardIndex, bool isWinPot, List<byte> cards)
        {
            // seat is a server seat index and is converted here; missing seats or hands end the
            // call.
            int idx = _tableInfo.SeatRingViewModel.ToDisplayIndex(seat);

            var playerSeat = _playerSeatController.GetAt(idx);
            if (playerSeat == null)
            {
                return;
            }

            var cardHand = playerSeat.HoleCards;
            if (cardHand == null)
            {
                return;
            }

            // Losing seats, or winners with no card positions, get the lose effect; winners have
            // the listed cards highlighted on their hand and on the matching board.
            if (isWinPot == false || cards.Count == 0)
            {
                cardHand.DoLoseHand();
            }
            else
            {
                cardHand.DoHighlight(cards);
                _communityCardController.DoHighlight(boardIndex, cardHand.CardCount, cards);
            }
        }

        public void draw_P_TGM_Addon_CMD(TournamentPackets.P_TGM_Addon_CMD pkt)
        {
        }

        /// <summary>
        /// 토너먼트 애드온 리바이인 진행 응답
        /// </summary>
        public void Draw_P_TGM_Addon_INFO(TournamentPackets.P_TGM_Addon_INFO pkt)
        {
            // Refreshes only the add-on seat's view.
            int displayIndex = _tableInfo.SeatRingViewModel.ToDisplayIndex(pkt.seatIdx);
            _playerSeatController.GetAt(displayIndex).Refresh(false);
        }

        public void DisplayPlayerChip(int displayIndex)
        {
            // Redraws one seat's chips by display index; a missing seat is skipped.
            PlayerSeat playerSeat = _playerSeatController.GetAt(displayIndex);
            if (null != playerSeat)
            {
                playerSeat.DisplayChips();
            }
        }

        public bool IsFirstBoardReady()
        {
            // Delegates to the community card controller.
            return _communityCardController.IsFirstBoardReady();
        }

        public void Draw_P_Blind_CMD(PokerPackets3.P_Blind_CMD pkt)
        {
            // Forwards the blind command to the straddle controls with this table's GC key.
            _straddleControls.ResDataInfo(pkt, GCKey);
        }

        void PlayerChipSFX()
        {
            // Plays the chip-to-winner sound for this table's GC index.
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.Chip_Move_To_Winner, _tableInfo.GCIndex);
        }

        private void OnHitAndRunWinner(TournamentPackets.P_TGM_Hit_And_Run_Winner_NOTI pkt)
        {
            // Without a popup controller no notice is shown.
            if (!_tablePopupController.IsValid())
            {
                return;
            }

            // The message shows the winner's stack, the target and their difference, formatted in
            // tournament mode, for 5 s. Example: winner 12000 and target 10000 give a difference
            // of 2000.
            var message = new InGameTopNoticePopup.NoticeMessage(
                Singleton2<LocalizationManager>.Instance.Translate("label_hit_run"),
                string.Format(Singleton2<LocalizationManager>.Instance.Translate("msg_hit_run_winner"),
                    pkt.nickname,
                    NumberFormatting.FormatChipsForMode(true, _tableInfo.ClubNo, pkt.winner_stack),
                    NumberFormatting.FormatChipsForMode(true, _tableInfo.ClubNo, pkt.target_stack),
                    NumberFormatting.FormatChipsForMode(true, _tableInfo.ClubNo, pkt.winner_stack - pkt.target_stack)),
                5f);

            InGameTopNoticePopup noticePopup;
            // An open top notice gets the message appended; otherwise a new one opens on the
            // topmost layer with the message in its parameters.
            if (_tablePopupController.TryGetPopup<InGameTopNoticePopup>(PopupType2.InGameTopNotice, out noticePopup))
            {
                noticePopup.Append(message);
                return;
            }

            HSVariant2 param = new HSVariant2();
            BundleExtensions.SetPrefabPath(param, "InGame/popup_instantiate_layer_top_notice");
            param.Set("message", message);
            _tablePopupController.OpenPopup(param, WindowLayer.TopMost, null);
        }

        public void ForceCloseLuckyDrawPopup(PokerPackets3.P_RIT_PROPOSE_RES pkt)
        {
            // Force-closes the lucky draw popup when a run-it propose response arrives.
            GetTablePopupController().TryForceClosePopup(PopupType2.Event_Lucky_Draw);
        }

        public void ShowLoading(bool show, bool manual = false)
        {
            // No valid loading object means nothing to show or hide.
            if (!_goLoading.IsValid())
            {
                return;
            }

            // Show with manual uses the manual switch, show without manual uses the plain show,
            // hide with manual clears the manual switch, and hide without manual does nothing.
            if (show)
            {
                if (manual)
                {
                    _goLoading.show_manual(true);
                    return;
                }
                _goLoading.show();
                return;
            }

            if (manual)
            {
                _goLoading.show_manual(false);
            }
        }

        public void OnTournamentNoticeRequest(object sender, InteractionEventArgs args)
        {
            // Only a P_TGM_Notice_NOTI context acts; unlisted codes fall through the switch.
            TournamentPackets.P_TGM_Notice_NOTI req = args.Context as TournamentPackets.P_TGM_Notice_NOTI;
            if (req != null)
            {
                TableEventType noticeType = req.code;
                switch (noticeType)
                {
                    // These codes take no action in this view.
                    case TableEventType.LR_end:
                        break;
                    case TableEventType.Rebuy_end:
                        break;
                    case TableEventType.wait_already_started:
                        break;
                    case TableEventType.wait_next_blind:
                        break;
                    case TableEventType.wait_end:
                        break;
                    case TableEventType.pause_invoke_start:
                        break;
                    case TableEventType.pause_invoke_end:
                        break;
                    case TableEventType.in_the_money:
                        break;
                    case TableEventType.final_table_shuffle:
                        break;
                    case TableEventType.game_end:
                        // Hides dealer marks and redraws the main pot on tournament end.
                        DrawTableInfoOnTournamentEnd();

                        // On a public table the session is marked unused, scheduled through
                        // NetworkBridge, and a must-exit box opens whose callback disposes the
                        // view model.
                        if (_tableInfo != null && _tableInfo.IsPublic.Value)
                        {
                            _tableInfo.Session?.SetNoUse(true);
                            NetworkBridge.Schedule(this.GCKey);
                            Singleton2<PopupManager3>.Instance.ShowMessageBox(this.GCKey,
                                DialogButtons.OK,
                                Singleton2<LocalizationManager>.Instance.Translate("title_notice_popup"),
                                Singleton2<LocalizationManager>.Instance.Translate("msg_empry_table_watching"),
                                Singleton2<LocalizationManager>.Instance.Translate("btn_confirm"),
                                null,
                                RequestCommonPopup,
                                null,
                                SizeCategory.Small,
                                PopupCode.MustExitTable);
                        }
                        break;
                    case TableEventType.HFH_start:
                        // param1 picks the notice: 0 with param2 1 gives the multi-day end notice,
                        // other 0 and 1 give hand-for-hand start, 2 gives standby start, and 3
                        // gives standby stop.
                        var p1 = req.param1;
                        switch (p1)
                        {
                            case 0:
                                if (req.param2 == 1)
                                {
                                    var tourDataInfo = _tableInfo.Tournament.DataInfo;
                                    _tableNotice.SetMultiDayEnd(tourDataInfo != null ? GeneralExtensions.GetDayNumber(tourDataInfo.multiday_step) : 0);
                                }
                                else
                                {
                                    _tableNotice.SetNoticeType(TableNoticeController.NoticeKind.HandForHandStart, DateTime.MinValue);
                                }
                                break;
                            case 1:
                                _tableNotice.SetNoticeType(TableNoticeController.NoticeKind.HandForHandStart, DateTime.MinValue);
                                break;
                            case 2:
                                // param2 here is seconds from now. Example: 60 sets the standby
                                // start one minute ahead, round-tripped through Unix seconds.
                                var time = TimeHelpers.ToUnixSeconds(DateTime.Now.AddSeconds(req.param2), true);
                                _tableNotice.SetNoticeType(TableNoticeController.NoticeKind.StandByStart, TimeHelpers.UnixToLocalDate(time, true));
                                break;
                            case 3:
                                // param2 here is an absolute Unix time in seconds.
                                time = req.param2;
                                _tableNotice.SetNoticeType(TableNoticeController.NoticeKind.StandByStop, TimeHelpers.UnixToLocalDate(time, true));
                                break;
                            default:
                                break;
                        }

                        break;
                    case TableEventType.HFH_end:
                        _tableNotice.SetHandForHandEnd();
                        break;
                    case TableEventType.table_move:
                        // A table move shows the manual loading overlay, hidden again by the next
                        // table data reply.
                        ShowLoading(true, true);
                        break;
                    case TableEventType.final_table_game_start:
                        GetTablePopupController().ClosePopup(PopupType2.InGameFinalTable);
                        break;
                    case TableEventType.public_bounty_phrase:
                        // Opens the public bounty popup and enables bounty only when that popup is
                        // not already open.
                        if (null == GetTablePopupController().GetPopup(PopupType2.InGameBountyPhase))
                        {
                            Singleton2<PopupManager3>.Instance.OpenPublicBounty(GetTablePopupController(), GCKey, _tableInfo.Tournament.BountyChip);
                            _playerSeatController.SetEnableBounty(true);
                        }
                        break;
                }
            }
        }

        public void Draw_P_RIT_PROPOSE_RES(PokerPackets3.P_RIT_PROPOSE_RES pkt)
        {
            // Closes the run-it popup on the propose response.
            GetTablePopupController().ClosePopup(PopupType2.RunItMultiTime);
        }

        /// <summary>
        /// 햅팁카드
        /// </summary>
        public void Draw_P_BCard_INFO(PokerPackets3.P_BCard_INFO pkt)
        {
            // The main pot moves when two boards are in play.
            if (_chipsController.IsValid())
            {
                _chipsController.UpdatePosMainPot(_tableInfo.BoardCount == 2);
            }

            // The street is chosen by the current table state, not by the packet contents.
            if (_communityCardController.IsValid())
            {
                // 플랍
                if (TableState.CO_STATE_BET_SECOND == _tableInfo.TableState)
                {
                    _sequences.Main.RestartSequence();
                    if (_communityCardController.FlopCardDealing(SequenceHolder.ExtractSequence(_sequences.Main)))
                    {
                        _sequences.Main.Value.AppendCallback(UnlockCommand);
                        NetworkHub.Command.upcoming_packet_play_end(this.GCKey, true);
                    }
                }
                // 턴
                else if (TableState.CO_STATE_BET_THIRD == _tableInfo.TableState)
                {
                    _sequences.Main.RestartSequence();
                    if (_communityCardController.TurnCardDealing(SequenceHolder.ExtractSequence(_sequences.Main)))
                    {
                        _sequences.Main.Value.AppendCallback(UnlockCommand);
                        NetworkHub.Command.upcoming_packet_play_end(this.GCKey, true);
                    }
                }
                // 리버
                else if (TableState.CO_STATE_BET_LAST == _tableInfo.TableState)
                {
                    // The river is dealt only when no squeeze command is pending; otherwise the
                    // squeeze is ended instead.
                    if (!_communityCardController.ExistSqueezeCmd())
                    {
                        _sequences.Main.RestartSequence();
                        if (_communityCardController.RiverCardDealing(SequenceHolder.ExtractSequence(_sequences.Main)))
                        {
                            _sequences.Main.Value.AppendCallback(UnlockCommand);
                            NetworkHub.Command.upcoming_packet_play_end(this.GCKey, true);
                        }
                    }
                    else
                    {
                        _communityCardController.EndSqueeze();
                    }
                }
            }
        }

        public void ProcessTournamentMyPlayEnd()
        {
            // Hides the comeback button when this client's tournament play ends.
            if (_inputController.IsValid())
            {
                _inputController.HideComebackButton(false);
            }
        }

        public void Draw_P_Card_Squeeze_Start_CMD(PokerPackets3.P_Card_Squeeze_Start_CMD pkt)
        {
            // Starts the squeeze through the community card controller.
            _communityCardController.StartSqueeze(pkt);
        }

        public void Draw_P_Blind_INFO(PokerPackets3.P_Blind_INFO pkt)
        {
            // Restarting Main discards what was queued; the dead blind and blind action are
            // appended to it in that order.
            _sequences.Main.RestartSequence();

            int displayIndex = _tableInfo.SeatRingViewModel.ToDisplayIndex(pkt.seatIdx);
            // A nonzero dead chip amount adds the dead blind animation first.
            if (pkt.rBlind.deadChip != 0)
            {
                GetChipsController().PlayDeadBlindAnimation(SequenceHolder.ExtractSequence(_sequences.Main), pkt);
            }

            PlayerSeat playerSeat = _playerSeatController.GetAt(displayIndex);
            if (playerSeat != null)
            {
                playerSeat.PlayBlindAction(SequenceHolder.ExtractSequence(_sequences.Main), (CoButtonFlags)pkt.rBlind.btnFlags);
                TimeBank timeBank = playerSeat.TimeBank;
                CoButtonFlags btnFlags = (CoButtonFlags)pkt.rBlind.btnFlags;
                // All-in and straddle post or decline flags hide the turn notice on that seat.
                if (btnFlags == CoButtonFlags.CO_BTN_ALLIN || btnFlags == CoButtonFlags.CO_BTN_POST_STRADDLE || btnFlags == CoButtonFlags.CO_BTN_DONOT_POST_STRADDLE)
                {
                    timeBank.HideTurnNotice();
                }
            }

            _sequences.Main.Value.AppendCallback(UnlockCommand);
            NetworkHub.Command.upcoming_packet_play_end(this.GCKey, true);
        }

        void OnRingKickoutConfirm(YesNoUnknown type, object arg)
        {
            // Yes disposes the view model, which runs OnFinalize through onDispose.
            if (type == YesNoUnknown.Yes)
            {
                _tableInfo.Dispose();
            }
        }

        void OnSNGExit(YesNoUnknown type, object arg)
        {
            // Yes disposes the view model, which runs OnFinalize through onDispose.
            if (type == YesNoUnknown.Yes)
            {
                _tableInfo.Dispose();
            }
        }

        void RequestCommonPopup(YesNoUnknown type, object arg)
        {
            // Any button result disposes the view model.
            _tableInfo.Dispose();
        }

        public void RefreshByTabChange(bool isActive)
        {
            // Only the focused table shows its next queued popup; the community cards refresh for
            // any table.
            if (Singleton2<TableManager>.Instance.FocusedGCIndex == _tableInfo.GCIndex)
            {
                Singleton2<PopupManager3>.Instance.Seq.ShowNextPopup(GCKey);
            }
            _communityCardController.RefreshByTabChange(isActive);
        }

        public void Draw_P_Club_Auth_Buyin_Process_RES(ClubPackets2.P_Club_Auth_Buyin_Process_RES pkt)
        {
            // Redraws the authorization button after a buy-in process response.
            DisplayAuthorizedBuyinButton();
        }

        public void Draw_P_Club_Auth_Buyin_Register_INFO(ClubPackets2.P_Club_Auth_Buyin_Register_INFO pkt)
        {
            // Redraws the authorization button after a buy-in register notice.
            DisplayAuthorizedBuyinButton();
        }

        public void Draw_P_Club_Auth_Buyin_Process_INFO(ClubPackets2.P_Club_Auth_Buyin_Process_INFO pkt)
        {
            // The authorization popup state is updated even when the request was refused.
            UpdateAuthority();
            if (!pkt.is_approve)
            {
                return;
            }

            bool isSeated = false;
            for (int i = 0; i < _tableInfo.SeatRingViewModel.Max; i++)
            {
                // Scans from the reserved seat around the ring for the first empty seat and clicks
                // it. Example: Max 9 and reserve_seat 7 try 7, 8, 0, 1 and so on.
                PlayerSeat playerSeat = _playerSeatController.GetAt(_tableInfo.SeatRingViewModel.ToDisplayIndex((pkt.reserve_seat + i) % _tableInfo.SeatRingViewModel.Max));
                if (null != playerSeat && playerSeat.SeatInfo == null)
                {
                    isSeated = true;
                    playerSeat.OnClickEmptySeat();
                    break;
                }
            }

            // A full ring shows a confirm message instead of seating.
            if (!isSeated)
            {
                Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("-1123"), MessageBoxKind.Confirm, -1);
            }
        }

        protected void ClearRoundEndState()
        {
            // Clears round-end state on chips and input.
            _chipsController.ClearRoundEnd();
            _inputController.ClearRoundEnd();
        }

        protected void ClearStageState()
        {
            // Stage end clears every controller, empties reserved packets and restarts the
            // showdown sequences, so nothing from the last hand carries over.
            _playerSeatController.ClearStageEnd();
            _dealerMarkController.ClearStageEnd();
            _smartHUDBoxController.ClearStageEnd();
            _toolTipController.ClearStageEnd();
            PacketReservation.ClearAll();
            _sequences.Showdowns.RestartAll();
            _communityCardController.ClearStageEnd();
            _chipsController.ClearStageEnd();
            _inputController.ClearStageEnd();
            _bombPotController.ClearStageEnd();
            _rit.ClearData();
            _tableInfo.SmartHUDMyBox.ClearStageState();
        }

        public void Draw_P_TGM_Bounty_Result_INFO(TournamentPackets.P_TGM_Bounty_Result_INFO pkt)
        {
            // Stored for the bounty part of the next result sequence.
            PacketReservation.AddPacket(pkt);
        }

        private void RefreshSeatsAll()
        {
            // Display indexes are recomputed first because every refresh below maps seats through
            // them.
            _tableInfo.SeatRingViewModel.RefreshDisplayIndexes();
            _playerSeatController.UpdateSeatInfoAll();
            _playerSeatController.Refresh(false);
            _callTimeController.UpdateSeatInfoAll();
            _callTimeController.Refresh(false);
            _dealerMarkController.Display();
            _chatEmojiController.Refresh(false);
            _chipsController.Refresh(false);
        }

        public void Draw_P_Wait_List_Update_Wait_INFO(ClubPackets2.P_Wait_List_Update_Wait_INFO pkt)
        {
            // A null packet changes nothing.
            if (pkt == null)
            {
                return;
            }

            // Waiting buttons are reset first.
            GetNHPLOInputController().InitWaiting();

            // A registered user sees their place in line; otherwise, with the list on, the join
            // button shows with the count when positive, and with the list off only the reset
            // stays.
            if (pkt.is_reg)
            {
                GetNHPLOInputController().ShowCancelWaiting(string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_my_position"), NumberFormatting.FormatNumberWithSuffix(pkt.reg_order_num)));
                return;
            }

            if (pkt.wait_list_on)
            {
                if (0 < pkt.wait_user_cnt)
                {
                    GetNHPLOInputController().ShowJoinWaiting(string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_waiting_players"), pkt.wait_user_cnt));
                    return;
                }
                GetNHPLOInputController().ShowJoinWaiting();
            }
        }

        public void Draw_P_Show_Rabbit_Card_RES(PokerPackets3.P_Show_Rabbit_Card_CMD pkt)
        {
            if (null == _communityCardController)
            {
                return;
            }

            // The card count of the first rabbit entry picks the street: 3 for flop, 2 for turn, 1
            // for river; other counts do nothing.
            int cardCount = pkt.rabbitCardList[0].cardList.Count;
            switch (cardCount)
            {
                case 3:
                    _communityCardController.FlopCardRabbitHunt_Set(this, cardCount);
                    break;
                case 2:
                    _communityCardController.TurnCardRabbitHunt_Set(this, cardCount);
                    break;
                case 1:
                    _communityCardController.RiverCardRabbitHunt_Set(this, cardCount);
                    break;
            }
        }

        public void Draw_P_Ante_INFO(PokerPackets3.P_Ante_INFO pkt)
        {
            // The ante animation plays on a restarted Main, followed by UnlockCommand.
            _sequences.Main.RestartSequence();
            GetChipsController().PlayAnteAnimation(SequenceHolder.ExtractSequence(_sequences.Main), _playerSeatController, pkt);
            _sequences.Main.Value.AppendCallback(UnlockCommand);
            NetworkHub.Command.upcoming_packet_play_end(this.GCKey, true);

            // The bomb pot effect starts after the signals are sent.
            if (pkt.is_bomb_pot_active_hand)
            {
                _bombPotController.Play(_tableInfo.GCIndex);
            }
        }

        public void OnClickHostSetting()
        {
            // The table is looked up again by GC key; none found ends the call.
            HoldemTableViewModel tableInfo = Singleton2<TableManager>.Instance.FindTableByGcKey<HoldemTableViewModel>(GCKey);
            if (tableInfo == null)
            {
                return;
            }

            var tourDataInfo = tableInfo.Tournament.DataInfo;
            Singleton2<PopupManager3>.Instance.ClosePopup(PopupType2.InGameMultiTable, false);
            Singleton2<PopupManager3>.Instance.ClosePopup(PopupType2.AuthoBuyIn_Popup, false);

            TablePopupController popupController = GetTablePopupController();
            // Table popups close only when the controller is valid.
            if (popupController.IsValid())
            {
                popupController.ClosePopup(PopupType2.InGameRealTimeResultPopup);
                popupController.ClosePopup(PopupType2.InGameHandHistoryPopup);
                popupController.ClosePopup(PopupType2.InGameTableSetting);
                popupController.ClosePopup(PopupType2.BuyIn);
                popupController.ClosePopup(PopupType2.InGameMyProfile);
                popupController.ClosePopup(PopupType2.InGameChatEmoji);
                popupController.ClosePopup(PopupType2.InGameTopUp);
                popupController.ClosePopup(PopupType2.TourInfo);
            }

            // Cash, IsMttTable and IsSngTable tables open different host settings; other kinds
            // open none.
            if (PokerGameExtensions.IsCashTable(tableInfo.SiNo))
            {
                if (tableInfo.ClubDataInfo != null)
                {
                    Singleton2<PopupManager3>.Instance.ShowTableHostSettingPopup(TableExtensions.GetTablePopupById(GCKey), GCKey, tableInfo.ClubDataInfo.expire_time);
                }
            }
            else if (PokerGameExtensions.IsMttTable(tableInfo.SiNo))
            {
                bool authorizedBuyin = false;
                if (tableInfo.ClubDataInfo != null)
                {
                    authorizedBuyin = tableInfo.ClubDataInfo.authorized_buyin_on;
                }

                // Start and registration times default to 0 without a start notification, and the
                // day number and pin flag default when no tournament data is loaded.
                Singleton2<PopupManager3>.Instance.ShowTournamentHostSetting(false, tableInfo.Tournament.No, GCKey, tableInfo.ClubNo,
                    tableInfo.Tournament.GameStartNoti?.time_start ?? 0,
                    tableInfo.Tournament.GameStartNoti?.time_reg_start ?? 0,
                    ObsProperty<TableSessionEvent>.ImplicitToValue(tableInfo.Tournament.State),
                    authorizedBuyin,
                    tourDataInfo != null ? GeneralExtensions.GetDayNumber(tourDataInfo.multiday_step) : 0,
                    tourDataInfo != null ? tourDataInfo.pin_of_top : false);
            }
            else if (PokerGameExtensions.IsSngTable(tableInfo.SiNo))
            {
                bool authorizedBuyin = false;
                bool sngAutoCreate = false;
                if (tableInfo.ClubDataInfo != null)
                {
                    authorizedBuyin = tableInfo.ClubDataInfo.authorized_buyin_on;
                }
                if (tourDataInfo != null)
                {
                    sngAutoCreate = tourDataInfo.sng_auto_create_yn;
                }

                Singleton2<PopupManager3>.Instance.OpenSngHostSetting(false, tableInfo.Tournament.No, GCKey, tableInfo.ClubNo, ObsProperty<TableSessionEvent>.ImplicitToValue(tableInfo.Tournament.State), authorizedBuyin, sngAutoCreate);
            }
        }

        /// <summary>
        /// 쇼다운 카드를 연다.
        /// </summary>
        public void Draw_P_Show_PCard_Open_INFO(PokerPackets3.P_Show_PCard_Open_INFO pkt)
        {
            // Only the exact show-cards flag opens cards.
            if (pkt.btnFlag != (uint)CoButtonFlags.CO_BTN_SHOWCARDS)
            {
                return;
            }

            int idx = _tableInfo.SeatRingViewModel.ToDisplayIndex(pkt.seatIdx);
            var playerSeat = _playerSeatController.GetAt(idx);

            SequenceHolder tween;
            // Also needs a showdown sequence proxy for this display index; without one nothing
            // plays.
            if (playerSeat.IsValid() && playerSeat.HoleCards.IsValid() && _sequences.Showdowns.TryGetProxy(idx, out tween))
            {
                Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.Card_Showdown, _tableInfo.GCIndex);
                playerSeat.HoleCards.PlayOpenAll_ShowCard(_tableInfo.GCIndex, SequenceHolder.ExtractSequence(tween), PokerGameExtensions.IsHoldemLikeVariant(_tableInfo.Game));
            }
        }

        public void Draw_P_Wait_for_BB_INFO(PokerPackets3.P_Wait_for_BB_INFO pkt)
        {
            // Shows wait-for-BB on the input controller when it exists.
            if (null != _inputController)
            {
                _inputController.DisplayWaitForBB();
            }
        }

        /// <summary>
        /// 런잇프로포스 응답
        /// </summary>
        public void Draw_P_RIT_CONFIRM_INFO(PokerPackets3.P_RIT_CONFIRM_INFO pkt)
        {
            PlayerSeat proposePlayerSeat = _playerSeatController.GetAt(_tableInfo.SeatRingViewModel.ToDisplayIndex(pkt.proposeSeatIdx));
            PlayerSeat confirmPlayerSeat = _playerSeatController.GetAt(_tableInfo.SeatRingViewModel.ToDisplayIndex(pkt.confirmSeatIdx));

            // Either seat missing ends the call.
            if (null == proposePlayerSeat || null == confirmPlayerSeat)
            {
                return;
            }

            string propose_nickName = (confirmPlayerSeat.SeatInfo == null) ? string.Empty : confirmPlayerSeat.SeatInfo.UserInfo.NickName;
            // The popup is closed first, then reopened with the agree or disagree state that fits
            // this client's role.
            GetTablePopupController().ClosePopup(PopupType2.RunItMultiTime);
            if (pkt.ritTy != 0)
            {
                if (proposePlayerSeat.IsMySeat)
                {
                    Singleton2<PopupManager3>.Instance.ShowRunItMultiTime(GetTablePopupController(), GCKey, pkt.is_approve ? RunItMultiTimePopup.RunItState.propose_agree : RunItMultiTimePopup.RunItState.propose_dis_agree, propose_nickName, (byte)pkt.ritTy, pkt.confirmSeatIdx, null);
                }
                else if (confirmPlayerSeat.IsMySeat)
                {
                    Singleton2<PopupManager3>.Instance.ShowRunItMultiTime(GetTablePopupController(), GCKey, pkt.is_approve ? RunItMultiTimePopup.RunItState.confirm_agree : RunItMultiTimePopup.RunItState.confirm_dis_agree, propose_nickName, (byte)pkt.ritTy, pkt.confirmSeatIdx, null);
                }
                else
                {
                    Singleton2<PopupManager3>.Instance.ShowRunItMultiTime(GetTablePopupController(), GCKey, pkt.is_approve ? RunItMultiTimePopup.RunItState.other_agree : RunItMultiTimePopup.RunItState.other_dis_agree, propose_nickName, (byte)pkt.ritTy, pkt.confirmSeatIdx, null);
                }

                // The true signal and both input refreshes run only for a nonzero ritTy.
                NetworkHub.Command.upcoming_packet_play_end(GCKey, true);
                _inputController.Refresh(_tableInfo);
                GetTablePopupController().GetPopup(PopupType2.RunItMultiTime).close_callback = () => { _inputController.Refresh(_tableInfo); };
            }
        }

        public void DisplayHand(int seat) { }

        public void DisplayHand(int seat, string handString, int handRank)
        {
            // seat here is a display index, passed to GetAt unconverted; missing seats or panels
            // are skipped.
            _playerSeatController.GetAt(seat)?.PlayerStatusPanel?.DisplayHand(handString, handRank);
        }

        private Tweener PlayResultChipAnimation(int displayIndex, long chip, int potIdx)
        {
            // Returns null when there is no chips controller, and callers then keep no tween.
            if (null == _chipsController)
            {
                return null;
            }

            return _chipsController.PlayResultAnimation(potIdx, displayIndex, chip);
        }

        public void Draw_P_AII_Propose_INFO(PokerPackets3.P_AII_Propose_INFO pkt)
        {
            // Closes the opponent popup and shows a chat mark: 1 when the seat bought insurance, 2
            // when it did not.
            GetTablePopupController().ClosePopup(PopupType2.AllinInsuranceOpponentPopup);
            _chatEmojiController.ShowAIIMsg(pkt.seatIdx, pkt.isBuy ? 1 : 2);
        }

        private void OnCallTimeDataInfo(PokerPackets3.P_Call_Time_Data_INFO pkt)
        {
            // 콜타임 설정 정보가 갱신되기 때문에 값을 다 지우는 것이 맞다.
            foreach (var item in _tableInfo.SeatRingViewModel.Infos)
            {
                // The trigger type applies to every seat, so each seat's IsHand flag is set before
                // the per-seat data.
                item.CallTimeData.IsHand = pkt.release_trigger_ty_hand;
            }

            foreach (var item in pkt.seat_datas)
            {
                // Seats not in the view model are skipped.
                var seatInfo = _tableInfo.GetSeat(item.seat);
                if (null == seatInfo)
                {
                    continue;
                }
                seatInfo.CallTimeData.SeatData = item;
                _callTimeController.GetAt(seatInfo.DisplayIndex)?.Display(false);

                // When this client's entry starts, a message shows the trigger value: as is for
                // the hand trigger, divided by 60 for time. Example: 1800 shows 30.
                if (seatInfo.IsMySeat && item.state == TournamentPhase2.start)
                {
                    if (pkt.release_trigger_ty_hand)
                    {
                        Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(string.Format(Singleton2<LocalizationManager>.Instance.Translate("msg_calltime_activated_hand"), _tableInfo.ClubDataInfo.call_time_release_trigger_value), MessageBoxKind.Info, _tableInfo.GCKey);
                    }
                    else
                    {
                        Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(string.Format(Singleton2<LocalizationManager>.Instance.Translate("msg_calltime_activated_time"), _tableInfo.ClubDataInfo.call_time_release_trigger_value / 60), MessageBoxKind.Info, _tableInfo.GCKey);
                    }

                    // The stand-up request flag is cleared, and outside standalone builds the
                    // bottom menu is refreshed.
                    if (this._tableInfo.Model.IsStandUpRequested)
                    {
                        this._tableInfo.Model.IsStandUpRequested = false;
                        if (!AppEnvironment.IsStandaloneBuild())
                        {
                            Singleton2<GameViewRegistry>.Instance.GetBottomMenu()?.Refresh();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// called by both RING-GAME and TOURNAMENT
        /// </summary>
        public void ShowTournamentButton()
        {
            // Differs from ShowTableInfoButtons only in which registry getter is used.
            var multiTableButtons = Singleton2<GameViewRegistry>.Instance.GetMultiTableButtons();
            if (multiTableButtons.IsValid())
            {
                multiTableButtons.TournamentButtonActive(PokerGameExtensions.IsTournamentOrSng(_tableInfo.SiNo));
            }

            if (null != _detail_info_popup_btn)
            {
                _detail_info_popup_btn.SetActive(true);
            }
        }

        public void ShowTableInfoButtons()
        {
            // Same result as ShowTournamentButton, through GetMultiTableButtonsValue.
            var multiTableButtons = Singleton2<GameViewRegistry>.Instance.GetMultiTableButtonsValue();
            if (multiTableButtons.IsValid())
            {
                multiTableButtons.TournamentButtonActive(PokerGameExtensions.IsTournamentOrSng(_tableInfo.SiNo));
            }

            if (null != _detail_info_popup_btn)
            {
                _detail_info_popup_btn.SetActive(true);
            }
        }

        /// <summary>
        /// 바이인 응답
        /// </summary>
        public void Draw_P_Buyin_CMD(ClubPackets2.P_Buyin_CMD pkt)
        {
            // The required amount is the larger of MinBuyin and ratholingChip. Example: MinBuyin
            // 2000 and ratholing 5000 need 5000, so an account of 4000 cancels and 6000 opens the
            // buy-in.
            long requiredChip = _tableInfo.MinBuyin;
            if (requiredChip < pkt.ratholingChip)
            {
                requiredChip = pkt.ratholingChip;
            }

            // buyin 가능할때만
            if (requiredChip <= pkt.account)
            {
                Singleton2<PopupManager3>.Instance.OpenBuyIn(GetTablePopupController(), pkt.sead_cmd, GCKey);
                Singleton2<TableFocusController>.Instance.RequestFocus(_tableInfo.GCIndex);
            }
            else
            {
                // Too little balance cancels the buy-in on the server before the popup shows.
                NetworkHub.Sender.SendBuyin(GCKey, ChipTransactionKind.cancel, 0); // 취소
                Singleton2<PopupManager3>.Instance.ShowInsufficientBalance(GetTablePopupController(), GCKey, false, 0, 0, 0);
            }
        }

        /// <summary>
        /// 사용자 나감 처리
        /// </summary>
        void OnExitOtherMember(sbyte seatIdx, bool bSelf)
        {
            // Clears both the seat view and the call-time view of the leaving seat.
            int displayIndex = _tableInfo.SeatRingViewModel.ToDisplayIndex(seatIdx);

            PlayerSeat playerSeat = _playerSeatController.GetAt(displayIndex);
            if (playerSeat != null)
            {
                playerSeat.SetSeatInfo(null);
                playerSeat.Refresh(false);
            }

            PlayerSeat_CallTime playerSeat2 = _callTimeController.GetAt(displayIndex);
            if (playerSeat2.IsValid())
            {
                playerSeat2.SetSeatInfo(null);
                playerSeat2.Refresh(false);
            }

            // This client's own exit resets seat type display, input and splash to standing.
            if (bSelf)
            {
                _playerSeatController.DisplaySeatTypeAll(false, false);
                _inputController.OnStandUp();
                _splash.OnStandUp();
            }
        }

        public void Draw_P_Time_Bank_Select_RES(PokerPackets3.P_Time_Bank_Select_RES pkt)
        {
            // Forwards the time bank selection to the straddle controls.
            _straddleControls.ResDataInfo(pkt, GCKey);
        }

        void OnFinalize()
        {
            // Runs through the view model's onDispose: reserved popups are dropped first, then
            // popup sync, then this table's popups close.
            Singleton2<PopupManager3>.Instance.Seq.ClearReserved(this.GCKey);

            Singleton2<PopupManager3>.Instance.SyncSystem(_tableInfo.Tournament.No, _tableInfo.TableNo, true);

            // Close opened popups
            _tablePopupController.ClosePopups(_tableInfo.Tournament.No, _tableInfo.TableNo, true);
        }

        private void RefreshInfoPanels(bool animate)
        {
            // Before a data context there is nothing to refresh.
            if (_tableInfo == null)
            {
                return;
            }

            _tableInfo.Tournament.Status.RefreshView();

            if (_centerInfo.IsValid())
            {
                if (!AppEnvironment.IsDesktopGameClient())
                {
                    _centerInfo.SetDisp(_tableInfo, animate);
                }
                else
                {
                    _centerInfo.SetActive(false);
                }
            }

            if (_ringInformationPanel.IsValid())
            {
                // Hidden first, then filled only for cash tables.
                _ringInformationPanel.SetActive(false);
                if (PokerGameExtensions.IsCashTable(_tableInfo.SiNo))
                {
                    _ringInformationPanel.SetDisp(_tableInfo);
                }
            }

            if (_bbjBannerToggle.IsValid())
            {
                // Banner shows when club data exists and jackpot_yn is set.
                _bbjBannerToggle.SetActive(_tableInfo.ClubDataInfo != null && _tableInfo.ClubDataInfo.jackpot_yn);
            }
        }

        public void Draw_P_Table_State_INFO(PokerPackets3.P_Table_State_INFO pkt)
        {
            // Same main pot rule as the RIT result handler.
            if (_tableInfo.TableState != TableState.CO_STATE_NONE && _tableInfo.TableState != TableState.CO_STATE_START_TIME && _rit.GetRITResultInfo() == null)
            {
                _chipsController.ShowMainPot();
                _chipsController.UpdatePosMainPot(_tableInfo.BoardCount == 2);
            }
            else
            {
                _chipsController.HideMainPot();
            }

            // Any state packet ends break time in the view model.
            _tableInfo.Tournament.IsBreakTime = false;

            switch (_tableInfo.TableState)
            {
                case TableState.CO_STATE_BET_FIRST:
                    _playerSeatController.HideTurnNoticeAll();
                    break;
                case TableState.CO_STATE_BET_SECOND:
                    _playerSeatController.HideStraddleBubbleAll(false);
                    break;
                case TableState.CO_STATE_END:
                    _playerSeatController.HideStraddleBubbleAll(true);
                    break;
            }

            // _aii is cleared in the none and start-time states.
            if (_tableInfo.TableState == TableState.CO_STATE_NONE || _tableInfo.TableState == TableState.CO_STATE_START_TIME)
            {
                _aii.Clear();
            }

            // Start time clears final table info and its popup; the show state tells input
            // showdown started; the end state stops all time banks.
            if (_tableInfo.TableState == TableState.CO_STATE_START_TIME)
            {
                if (_tableInfo.Tournament.FinalTableInfo != null)
                {
                    _tableInfo.Tournament.ClearFinalTableInfo();
                    GetTablePopupController().ClosePopup(PopupType2.InGameFinalTable);
                }
            }
            else if (_tableInfo.HasTableState(TableState.CO_STATE_SHOW))
            {
                if (_inputController != null)
                {
                    _inputController.OnEnterShowDown();
                }
            }
            else if (_tableInfo.HasTableState(TableState.CO_STATE_END))
            {
                _playerSeatController.StopTimeBankAll();
            }

            // The raw state value decides: at or above 9010 the reserve button is cleared, below
            // it round-end state is cleared.
            if (9010 <= (int)_tableInfo.TableState)
            {
                _inputController.ShowReserveBtn(FoldType.none, false);
            }
            else
            {
                ClearRoundEndState();
            }

            // Straddle controls receive every table state packet.
            _straddleControls.ResDataInfo(pkt, GCKey);

            // Raw state values above 3100 clear the table notice.
            if ((int)_tableInfo.TableState > 3100)
            {
                _tableNotice.Clear();
            }
        }

        protected void RefreshPotAndChips()
        {
            // Redraws the main pot and every seat's chips.
            _chipsController.DisplayMainPot();
            _playerSeatController.DisplayChipsAll();
        }

        private void OnFinalTableInfo(object sender, InteractionEventArgs args)
        {
            // Only a final table context acts; the popup opens when none is valid.
            var finalTableInfo = args.Context as TournamentPackets.P_TGM_Enter_Final_Table_INFO;
            if (finalTableInfo != null)
            {
                if (!GetTablePopupController().GetPopup(PopupType2.InGameFinalTable).IsValid())
                {
                    Singleton2<PopupManager3>.Instance.ShowFinalTablePopup(GetTablePopupController(), GCKey, _tableInfo.ClubNo, _tableInfo.Tournament.DataInfo.name, finalTableInfo);
                }
                RefreshTableUI();
            }
        }

        /// <summary>
        /// 승리 표시
        /// </summary>
        void DisplayWin(int seatidx, PotPriority win)
        {
            // Converts the server seat index; an invalid seat or status panel is skipped.
            int idx = _tableInfo.SeatRingViewModel.ToDisplayIndex(seatidx);
            var playerSeat = _playerSeatController.GetAt(idx);
            if (playerSeat.IsValid() == false)
            {
                return;
            }

            PlayerStatusPanel status = playerSeat.PlayerStatusPanel;
            if (status.IsValid())
            {
                status.DisplayWin(win);
            }
        }

        public void Draw_P_Result_INFO(PokerPackets3.P_Result_INFO pkt)
        {
            // VPIP is redrawn before the result sequence starts.
            _playerSeatController.DisplayVPIPAll();

            _sequences.Main.RestartSequence();
            // Read before the sequence runs, and used for the bounty check below.
            bool isActiveTournament = _tableInfo.Tournament.IsGameStarted();

            if (_chipsController.IsValid())
            {
                _chipsController.PlayToPotAnimation(SequenceHolder.ExtractSequence(_sequences.Main));
            }

            // ToDictionary throws on a repeated seat index, so result seats must be unique.
            Dictionary<int, PokerMessages.P_ResultSeatInfo> resultDict = pkt.resultList.ToDictionary(x => (int)x.seatIdx);
            // After chips reach the pot, side pots redraw and this client's winning hand ranks
            // show when this seat is among any board's top hands.
            _sequences.Main.Value.AppendCallback(() =>
            {
                RefleshSidePot();
                var mySeatInfo = _tableInfo?.GetMySeat();
                if (null != mySeatInfo)
                {
                    List<Pair<byte, List<PokerPackets.P_CardHand>>> winCardData = new List<Pair<byte, List<PokerPackets.P_CardHand>>>();
                    for (byte i = 0, max = (byte)pkt.handList.Count; i < max; ++i)
                    {
                        foreach (var seatHand in pkt.handList[i].topCardHands)
                        {
                            if (mySeatInfo.RealSeatIndex == seatHand.seat)
                            {
                                winCardData.Add(new Pair<byte, List<PokerPackets.P_CardHand>>(i, seatHand.cardHands));
                                break;
                            }
                        }
                    }

                    if (winCardData.Count > 0)
                    {
                        _tableInfo.DisplayHandRanks(winCardData, null, null);
                    }
                }

                _playerSeatController.DisplayWinProbAll(false);
                _communityCardController.ReplaceSqueezeToRiverCard();
            });

            // Timeline for one board and one pot with a low share: 1 s, 0.05 s, 1.5 s, 2 s, then
            // 2.3 s, about 6.85 s of intervals before bounties and animation time.
            _sequences.Main.Value.AppendInterval(1.0f);
            _sequences.Main.Value.AppendCallback(ShowReservedRecommendEmoji);
            _sequences.Main.Value.AppendInterval(0.05f);
            // Loaded when the packet arrives, before the sequence plays, so the payout callbacks
            // read this packet's pot values.
            _remainResultPots.LoadFromResult(pkt);

            ClubPackets2.P_Club_Jackpot_Result_INFO jackpotResult;
            // A stored jackpot result adds a callback for its popup and for every winner, opponent
            // and remaining seat's prize.
            if (PacketReservation.TryConsume<ClubPackets2.P_Club_Jackpot_Result_INFO>(out jackpotResult))
            {
                _sequences.Main.Value.AppendCallback(() => {
                    Singleton2<PopupManager3>.Instance.ShowBbjResultPopup(_tablePopupController, _tableInfo.ClubNo, GCKey, _tableInfo.GCIndex, _tableInfo.TableName, _tableInfo.SiNo, _tableInfo.BB, jackpotResult);

                    foreach (var item in jackpotResult.winners)
                    {
                        AcquiredJackpotChipsDisplay(item.seat, true, _tableInfo.ClubNo, item.jackpot_prize);
                    }
                    foreach (var item in jackpotResult.opponents)
                    {
                        AcquiredJackpotChipsDisplay(item.seat, false, _tableInfo.ClubNo, item.jackpot_prize);
                    }
                    foreach (var item in jackpotResult.rest_of_players)
                    {
                        AcquiredJackpotChipsDisplay(item.seat, false, _tableInfo.ClubNo, item.jackpot_prize);
                    }
                });
            }

            int iMax = pkt.handList.Count;
            for (int index = 0; index < iMax; index++)
            {
                var handData = pkt.handList[index];
                int potCount = handData.potReturnList.Count;

                // Top hands are keyed by seat for the payout callbacks.
                var seatCardHands = handData.topCardHands.ToDictionary(x => (int)x.seat);
                for (int i = 0; i < potCount; i++)
                {
                    var potInfo = handData.potReturnList[i];
                    // Copies of the loop variables, because a for loop shares one variable across
                    // iterations and the callbacks run later.
                    int potIdx = i;
                    int boardIndex = index;

                    // The low total decides whether a low payout step is added.
                    long lowGain = potInfo.returnChipList.Sum(x => x.chip_lo);
                    bool displayReturnChip = lowGain > 0;
                    _sequences.Main.Value.AppendCallback(() =>
                    {
                        // On the last board a pot with no low share is hidden before the high
                        // payout; with a low share the low pass hides it.
                        if (lowGain <= 0 && boardIndex == iMax - 1)
                        {
                            _chipsController.HidePot(potIdx);
                        }
                        SetHighResultPrize(potIdx, boardIndex, resultDict, seatCardHands, potInfo, handData.win_ty, handData.winner_seat_at_fold_win);
                    });

                    if (displayReturnChip)
                    {
                        _sequences.Main.Value.AppendInterval(1.5f);
                        _sequences.Main.Value.AppendCallback(() =>
                        {
                            SetLowResultPrize(potIdx, boardIndex, resultDict, seatCardHands, potInfo, handData.win_ty);
                        });
                    }

                    // After each pot, moving chips are hidden for every seat index up to Max.
                    _sequences.Main.Value.AppendInterval(2.0f);
                    _sequences.Main.Value.AppendCallback(() =>
                    {
                        if (null == _chipsController)
                        {
                            return;
                        }

                        for (int seat = 0; seat < _tableInfo.SeatRingViewModel.Max; seat++)
                        {
                            _chipsController.HideAniChip(seat);
                        }
                    });
                }
            }

            // Plays the acquired chips effect on every winning seat, then redraws their chips.
            _sequences.Main.Value.AppendCallback(() =>
            {
                foreach (var item in pkt.resultList)
                {
                    if (0 < item.returnHiChip || 0 < item.returnLoChip)
                    {
                        int displayIndex = _tableInfo.SeatRingViewModel.ToDisplayIndex(item.seatIdx);
                        PlayerSeat playerSeat = _playerSeatController.GetAt(displayIndex);
                        if (playerSeat != null)
                        {
                            playerSeat.AcquiredChipsFX.PlayAcquiredChips(SequenceHolder.ExtractSequence(_sequences.Main), item.returnHiChip + item.returnLoChip, PokerGameExtensions.IsTournamentOrSng(_tableInfo.SiNo), _tableInfo.ClubNo, _tableInfo.BB, _tableInfo.Tournament.IsGameStarted());
                        }
                    }
                }

                foreach (var item in pkt.resultList)
                {
                    if (0 < item.returnHiChip || 0 < item.returnLoChip)
                    {
                        int displayIndex = _tableInfo.SeatRingViewModel.ToDisplayIndex(item.seatIdx);
                        DisplayPlayerChip(displayIndex); // 칩 획득 정도 표시
                    }
                }
            });
            // This 2.3 s gap covers the acquired-chips effect before the stage-end notice
            // and the emoji cleanup run.
            _sequences.Main.Value.AppendInterval(2.3f);
            _sequences.Main.Value.AppendCallback(() =>
            {
                var mySeatInfo = _tableInfo.GetMySeat();
                // The stage-end notice is sent only while this client is in the sit-down
                // state. Spectators and sitting-out players never send it.
                if (null != mySeatInfo && mySeatInfo.HasState(SitDownState.SD_SITDOWN))
                {
                    NetworkHub.Sender.SendStageEndComplete(GCKey, _tableInfo.StageNo);
                }
                EndEmoji();
            });

            TournamentPackets.P_TGM_Bounty_Result_INFO bountyResult;
            // The single & evaluates TryConsume even when the tournament is not active, so a
            // stored bounty result is consumed either way and played only while active.
            if (PacketReservation.TryConsume<TournamentPackets.P_TGM_Bounty_Result_INFO>(out bountyResult) & isActiveTournament)
            {
                _sequences.Main.Value.AppendCallback(() => {
                    // Acquired chips effects are cleared before the bounty effects.
                    foreach (var item in pkt.resultList)
                    {
                        if (0 < item.returnHiChip || 0 < item.returnLoChip)
                        {
                            int displayIndex = _tableInfo.SeatRingViewModel.ToDisplayIndex(item.seatIdx);
                            PlayerSeat playerSeat = _playerSeatController.GetAt(displayIndex);
                            if (playerSeat != null)
                            {
                                playerSeat.AcquiredChipsFX.Clear();
                            }
                        }
                    }

                    // Only the first busted seat plays the gunshot sound.
                    bool isBountySFX = true;
                    foreach (var item in bountyResult.bust_out_list)
                    {
                        int displayIndex = _tableInfo.SeatRingViewModel.ToDisplayIndex(item);
                        PlayerSeat playerSeat = _playerSeatController.GetAt(displayIndex);
                        if (playerSeat.IsValid())
                        {
                            playerSeat.Bounty.PlayGunShot(isBountySFX);
                            playerSeat.HideHoleCards();
                            isBountySFX = false;
                        }
                    }

                    foreach (var item in bountyResult.datas)
                    {
                        int displayIndex = _tableInfo.SeatRingViewModel.ToDisplayIndex(item.seat);
                        PlayerSeat playerSeat = _playerSeatController.GetAt(displayIndex);
                        if (playerSeat.IsValid() && item.bounty_prize > 0)
                        {
                            playerSeat.Bounty.PlayGainPrize(item.bounty_prize);
                        }
                    }
                });
                _sequences.Main.Value.AppendInterval(1.0f);
                // Bounty values are written one second after the prize effect.
                _sequences.Main.Value.AppendCallback(() => {
                    foreach (var item in bountyResult.datas)
                    {
                        int displayIndex = _tableInfo.SeatRingViewModel.ToDisplayIndex(item.seat);
                        PlayerSeat playerSeat = _playerSeatController.GetAt(displayIndex);
                        if (playerSeat.IsValid())
                        {
                            SeatInfo seatInfo = playerSeat.SeatInfo;
                            if (seatInfo != null)
                            {
                                seatInfo.BountyPrize = item.bounty_chip;
                                playerSeat.UpdateBountyPrize();
                            }
                        }
                    }
                });
                _sequences.Main.Value.AppendInterval(1.0f);
            }

            // The unlock comes after every payout and bounty step.
            _sequences.Main.Value.AppendCallback(UnlockCommand);
            NetworkHub.Command.upcoming_packet_play_end(this.GCKey, true);
        }

        public void DisplayAuthorizedBuyinButton()
        {
            // On mobile the multi-table authorization button is updated before the club data
            // check.
            if (AppEnvironment.IsDesktopGameClient() == false)
            {
                Singleton2<GameViewRegistry>.Instance.GetMultiTableButtons().UpdateAuthorizationBtn(_tableInfo.GCIndex);
            }
            bool bActive = false;
            // No club data ends the call before the table button changes.
            if (_tableInfo.ClubDataInfo == null)
                return;

            // With authorized buy-in on, the button shows only on cash tables: for a manager or
            // master when GetUnionNo gives 0, else when CanMakeUnionGame holds.
            if (_tableInfo.ClubDataInfo.authorized_buyin_on == true)
            {
                var requestCount = Singleton2<ClubLobbyManager>.Instance.GetUnionNo(_tableInfo.ClubNo);
                if (requestCount == 0)
                {
                    bActive = PokerGameExtensions.IsCashTable(_tableInfo.SiNo)
                        && ClubPermissions.IsManagerOrMaster(Singleton2<ClubLobbyManager>.Instance.GetClubInfo(_tableInfo.ClubNo));
                }
                else
                {
                    bActive = PokerGameExtensions.IsCashTable(_tableInfo.SiNo)
                        && _tableInfo.CanMakeUnionGame();
                }
            }
            else
            {
                // With it off, the pending flag is cleared, so the mark below hides.
                _tableInfo._buyin_authorization_exist = false;
            }

            if (_goAuthorizedBuyinButton.IsValid())
            {
                _goAuthorizedBuyinButton.SetActive(bActive);

                // The mark follows the pending flag whenever the button is valid.
                Transform eMark = _goAuthorizedBuyinButton.transform.Find("ExclamationMark");
                if (null != eMark)
                {
                    eMark.gameObject.SetActive(_tableInfo._buyin_authorization_exist ? true : false);
                }
            }
        }

        public void RefleshSidePot()
        {
            // Redraws the side pots.
            _chipsController.DisplaySidePot();
        }

        /// <summary>
        /// 바이인 진행 응답
        /// </summary>
        public void Draw_P_Buyin_RES(ClubPackets2.P_Buyin_RES pkt)
        {
            // 탑업은 바이인 응답이 없으므로 그냥 리턴하기로 했음.
            if (ChipTransactionKind.buyin != pkt.buyinTy)
            {
                return;
            }

            // Only when the rearranged ring contains this client are all seats redrawn.
            bool bHasSelfUser;
            _tableInfo.SeatRingViewModel.RefreshArrangeSeat(out bHasSelfUser);
            if (bHasSelfUser == true)
            {
                RefreshSeatsAll();
            }
        }

        protected void UnlockCommand()
        {
            // The false signal ends the packet play started with true.
            NetworkHub.Command.upcoming_packet_play_end(this.GCKey, false);
        }

        private async UniTaskVoid CheckSitAndSendAsync(ClubPackets2.P_Seat_CMD pkt)
        {
            // Waiting buttons reset before the checks.
            GetNHPLOInputController().InitWaiting();

            if (_tableInfo == null || _tableInfo.SeatRingViewModel == null || !_playerSeatController.IsValid())
            {
                return;
            }

            int displayIndex = _tableInfo.SeatRingViewModel.ToDisplayIndex(pkt.seatIdx);
            PlayerSeat playerSeat = _playerSeatController.GetAt(displayIndex);
            if (!playerSeat.IsValid())
            {
                return;
            }

            // The seat request goes out only when the seat check passes.
            if (await playerSeat.ProcessCheckSitAsync())
            {
                NetworkHub.Sender.SendSeat(GCKey, pkt.isAdd, pkt.seatIdx, pkt.actSeatState, pkt.seat_cmd_ty);
            }
        }

        public void Draw_P_Seat_CMD(ClubPackets2.P_Seat_CMD pkt)
        {
            if (_tableInfo == null)
            {
                return;
            }

            // Public and tournament tables send the seat request at once; other tables run the
            // check first.
            if (_tableInfo.IsPublic.Value || PokerGameExtensions.IsTournamentOrSng(_tableInfo.SiNo))
            {
                NetworkHub.Sender.SendSeat(GCKey, pkt.isAdd, pkt.seatIdx, pkt.actSeatState, pkt.seat_cmd_ty);
                return;
            }

            // Forget runs the async check without awaiting it.
            CheckSitAndSendAsync(pkt).Forget();
        }

        public void ShowOpponentInsuranceSelecting(PokerPackets3.P_AII_Propose_CMD_INFO pkt)
        {
            foreach (var seat in pkt.selectingSeatList)
            {
                var seatInfo = _tableInfo.GetSeat(seat);
                if (null != seatInfo && !seatInfo.IsMySeat)
                {
                    Singleton2<PopupManager3>.Instance.OpenAllInInsurance(GetTablePopupController(), seatInfo.UserInfo.NickName, pkt.timer);
                    _inputController.Refresh(_tableInfo);
                    GetTablePopupController().GetPopup(PopupType2.MemberShip_Purchase_Complete).close_callback = () => { _inputController.Refresh(_tableInfo); };
                }
            }
        }

        public void Draw_P_AII_Propose_CMD_INFO(PokerPackets3.P_AII_Propose_CMD_INFO pkt)
        {
            // Each selecting seat other than this client opens the opponent insurance popup with
            // the timer.
            foreach (var seat in pkt.selectingSeatList)
            {
                var seatInfo = _tableInfo.GetSeat(seat);
                if (null != seatInfo && !seatInfo.IsMySeat)
                {
                    Singleton2<PopupManager3>.Instance.OpenAllInInsurance(GetTablePopupController(), seatInfo.UserInfo.NickName, pkt.timer);
                    _inputController.Refresh(_tableInfo);
                    GetTablePopupController().GetPopup(PopupType2.AllinInsuranceOpponentPopup).close_callback = () => { _inputController.Refresh(_tableInfo); };
                }
            }
        }

        void DrawTableInfoOnTournamentEnd()
        {
            // On tournament end the main pot is redrawn and every dealer mark hidden.
            _chipsController.DisplayMainPot();

            foreach (var value in _dealerMarkController.GetDealerMarks())
            {
                value.SetActive(false);
            }
        }

        public void Draw_P_RIT_PROPOSE_CMD(PokerPackets3.P_RIT_PROPOSE_CMD pkt)
        {
            PlayerSeat proposePlayerSeat = _playerSeatController.GetAt(_tableInfo.SeatRingViewModel.ToDisplayIndex(pkt.proposeSeatIdx));
            PlayerSeat confirmPlayerSeat = _playerSeatController.GetAt(_tableInfo.SeatRingViewModel.ToDisplayIndex(pkt.confirmSeatIdx));

            // Either seat missing ends the call.
            if (null == proposePlayerSeat || null == confirmPlayerSeat)
            {
                return;
            }

            string propose_nickName = (proposePlayerSeat.SeatInfo == null) ? string.Empty : proposePlayerSeat.SeatInfo.UserInfo.NickName;

            _playerSeatController.DisplayWinProbAll(true);

            // 내가 제안했다.
            if (proposePlayerSeat.IsMySeat == true)
            {
                Singleton2<PopupManager3>.Instance.ShowRunItMultiTime(GetTablePopupController(), GCKey, RunItMultiTimePopup.RunItState.propose_decide, propose_nickName, 0, pkt.proposeSeatIdx, pkt.timer);
            }
            // 나에게 제안 요청
            else if (confirmPlayerSeat.IsMySeat == true)
            {
                Singleton2<PopupManager3>.Instance.ShowRunItMultiTime(GetTablePopupController(), GCKey, RunItMultiTimePopup.RunItState.confirm_wait, propose_nickName, 0, -1, null);
            }
            else
            {
                Singleton2<PopupManager3>.Instance.ShowRunItMultiTime(GetTablePopupController(), GCKey, RunItMultiTimePopup.RunItState.other_propose_wait, propose_nickName, 0, -1, null);
            }

            // Input refreshes now and again when the popup closes.
            _inputController.Refresh(_tableInfo);
            GetTablePopupController().GetPopup(PopupType2.RunItMultiTime).close_callback = () => { _inputController.Refresh(_tableInfo); };
        }

        public void Draw_P_Select_INFO(PokerPackets3.P_Select_INFO pkt)
        {
            // Restarting Main discards queued tweens; controls reset to none on any action.
            _sequences.Main.RestartSequence();
            _inputController?.SetControls(SeatAction.None, true);

            int displayIndex = _tableInfo.SeatRingViewModel.ToDisplayIndex(pkt.seatIdx);
            PlayerSeat playerSeat = _playerSeatController.GetAt(displayIndex);
            if (playerSeat != null)
            {
                playerSeat.PlayerStatusPanel.SetDisconnectInfo();
                if (playerSeat.IsMySeat)
                {
                    // A fold or a zero stack on this client's seat clears the reserve button.
                    if (CoButtonFlags.CO_BTN_FOLD == pkt.btnFlags || pkt.userChip == 0)
                    {
                        _inputController.ShowReserveBtn(FoldType.none, false);
                    }
                }

                // The signals are sent only when the action animation reports that it played.
                if (playerSeat.PlaySelectAction(SequenceHolder.ExtractSequence(_sequences.Main), pkt.btnFlags, pkt.betChips))
                {
                    _sequences.Main.Value.AppendCallback(UnlockCommand);
                    NetworkHub.Command.upcoming_packet_play_end(this.GCKey, true);
                }
            }
        }

        public void Draw_P_Win_Prob_INFO(PokerPackets3.P_Win_Prob_INFO pkt)
        {
            // Shows win probabilities on every seat.
            _playerSeatController.DisplayWinProbAll(true);
        }

        public void OnClickDetailInfoPopupButton()
        {
            if (_tableInfo == null)
            {
                return;
            }

            // Tournament tables open tournament info instead.
            if (PokerGameExtensions.IsTournamentOrSng(_tableInfo.SiNo))
            {
                OnClickTournamentInfomation();
                return;
            }

            if (null == GetTablePopupController())
            {
                return;
            }

            // Works as a toggle: an open result popup is closed.
            BasePopupMonoBehaviour popup = GetTablePopupController().GetPopup(PopupType2.InGameRealTimeResultPopup);
            if (null != popup)
            {
                popup.OnClickClose();
                return;
            }

            if (_tableInfo.ClubDataInfo == null)
            {
                return;
            }

            Singleton2<PopupManager3>.Instance.ClosePopup(PopupType2.InGameMultiTable, false);
            Singleton2<PopupManager3>.Instance.ClosePopup(PopupType2.AuthoBuyIn_Popup, false);
            GetTablePopupController().ClosePopup(PopupType2.InGameTableHostSetting);
            GetTablePopupController().ClosePopup(PopupType2.InGameHandHistoryPopup);
            GetTablePopupController().ClosePopup(PopupType2.InGameTableSetting);
            GetTablePopupController().ClosePopup(PopupType2.BuyIn);
            GetTablePopupController().ClosePopup(PopupType2.InGameMyProfile);
            GetTablePopupController().ClosePopup(PopupType2.InGameChatEmoji);
            GetTablePopupController().ClosePopup(PopupType2.InGameTopUp);
            GetTablePopupController().ClosePopup(PopupType2.TourInfo);

            bool isTournament = PokerGameExtensions.IsTournamentOrSng(_tableInfo.SiNo);
            string blindText;
            // Blind text: formatted SB, BB and ante join as 50/100(10), or 50/100 with ante 0; the
            // SixPlusHo variant uses its own label with SB and ante.
            if (PokerGameExtensions.GetVariant(_tableInfo.SiNo) == GameVariant2.SixPlusHo)
            {
                blindText = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_btb_ante"),
                    NumberFormatting.FormatChipsForMode(isTournament, _tableInfo.ClubNo, _tableInfo.SB),
                    NumberFormatting.FormatChipsForMode(isTournament, _tableInfo.ClubNo, _tableInfo.Ante));
            }
            else
            {
                blindText = string.Format("{0}/{1}{2}",
                    NumberFormatting.FormatChipsForMode(isTournament, _tableInfo.ClubNo, _tableInfo.SB),
                    NumberFormatting.FormatChipsForMode(isTournament, _tableInfo.ClubNo, _tableInfo.BB),
                    _tableInfo.Ante == 0 ? "" : string.Format("({0})", NumberFormatting.FormatChipsForMode(isTournament, _tableInfo.ClubNo, _tableInfo.Ante)));
            }

            Singleton2<PopupManager3>.Instance.ShowRealTimeResult(GetTablePopupController(), GCKey, _tableInfo.ClubNo, isTournament, _tableInfo.TableName, blindText, _tableInfo.SiNo, NumberFormatting.ClubRestrictionsText(_tableInfo), _tableInfo.ClubDataInfo.expire_time, _tableInfo.ClubDataInfo.game_length_minute, _tableInfo.ClubDataInfo.jackpot_yn, _tableInfo.GsNo, _tableInfo.TableNo);
        }

        protected void RefreshTableUI()
        {
            if (_tableInfo != null)
            {
                // No view model means nothing to redraw.
                _tableUI.UpdateView(_tableInfo);
            }
        }

        public void Draw_P_Sitout_Time_INFO(ClubPackets2.P_Sitout_Time_INFO pkt)
        {
            PlayerSeat playerSeat = _playerSeatController.GetAt(_tableInfo.SeatRingViewModel.ToDisplayIndex(pkt.seat));
            // Only seats in the sit-out state show the sit-out time.
            if (!playerSeat.IsValid() || playerSeat.SeatInfo == null)
            {
                return;
            }

            if (playerSeat.SeatInfo.HasState(SitDownState.SD_SITOUT))
            {
                OnPlayerActionSitOutTime(pkt.seat);
            }
        }

        public void Draw_P_Seat_INFO(ClubPackets2.P_Seat_INFO pkt, bool bSelf, bool bTournamentChangeTable)
        {
            // The action state picks the branch: sit down, sit out, or sit reserve.
            SeatInfo seatInfo = this._tableInfo.GetSeat(pkt.seatIdx);
            switch ((SitDownState)(int)pkt.actSeatState)
            {
                case SitDownState.SD_SITDOWN:
                    {
                        // On add, a table change redraws all seats; otherwise only this seat's
                        // views are bound to the new seat info.
                        if (pkt.is_add)
                        {
                            if (bTournamentChangeTable)
                            {
                                RefreshSeatsAll();
                            }
                            else
                            {
                                {
                                    PlayerSeat playerSeat = _playerSeatController.GetAt(seatInfo.DisplayIndex);
                                    if (playerSeat.IsValid())
                                    {
                                        // 뷰모델의 내용을 실제 시트 정보로 변경하기
                                        playerSeat.SetSeatInfo(seatInfo);
                                        // 플레이어 시트에 표시된 데이터 새로 고침
                                        playerSeat.Refresh(false);
                                        playerSeat.DisplayVpip(_tableInfo);
                                    }
                                }

                                {
                                    PlayerSeat_CallTime playerSeat = _callTimeController.GetAt(seatInfo.DisplayIndex);
                                    if (playerSeat.IsValid())
                                    {
                                        // 뷰모델의 내용을 실제 시트 정보로 변경하기
                                        playerSeat.SetSeatInfo(seatInfo);
                                        // 플레이어 시트에 표시된 데이터 새로 고침
                                        playerSeat.Refresh(false);
                                    }
                                }

                                // This client's sit down switches input to seated mode.
                                if (seatInfo.IsMySeat)
                                {
                                    _playerSeatController.DisplaySeatTypeAll(false, false);
                                    _inputController.OnSitDown(PokerGameExtensions.IsTournamentOrSng(_tableInfo.SiNo));
                                    _inputController.Refresh(_tableInfo);
                                }

                                // Requests the new player's profile label.
                                NetworkHub.Sender.GetProfilePlayerLabel(this.GCKey, new List<long>() { pkt.userData.user_no });
                            }
                        }
                        else
                        {
                            // A removal exits the seat.
                            OnExitOtherMember(pkt.seatIdx, bSelf); // Exit the seat of another player
                        }
                    }
                    break;
                case SitDownState.SD_SITOUT:
                    {
                        // Adding sit-out shows the waiting state; removal shows wait for BB and
                        // may resume play.
                        if (pkt.is_add)
                        {
                            DisplayJoinWaiting(pkt.seatIdx);
                        }
                        else
                        {
                            DisplayWaitForBB(pkt.seatIdx);

                            PlayerSeat playerSeat = _playerSeatController.GetAt(seatInfo.DisplayIndex);
                            // Resumes own play only on cash tables when the seat returns to sit
                            // down and the table is not waiting for an action.
                            if (playerSeat.IsValid() && playerSeat.IsMySeat && pkt.curSeatState == (uint)SitDownState.SD_SITDOWN
                                && !PokerGameExtensions.IsTournamentOrSng(_tableInfo.SiNo) && !_tableInfo.IsWaitingForAction())
                            {
                                playerSeat.Sit_Play_INFO();
                            }
                        }
                    }
                    break;
                case SitDownState.SD_SITReserve:
                    // Only a removed reserve redraws the seat and call-time view.
                    if (pkt.is_add == false)
                    {
                        {
                            PlayerSeat playerSeat = _playerSeatController.GetAt(seatInfo.DisplayIndex);
                            if (playerSeat.IsValid())
                            {
                                if (pkt.curSeatState == (uint)SitDownState.SD_SITDOWN)
                                {
                                    playerSeat.Sit_Play_INFO();
                                }
                                playerSeat.DisplayUserInfo();
                            }
                        }

                        {
                            PlayerSeat_CallTime playerSeat = _callTimeController.GetAt(seatInfo.DisplayIndex);
                            if (playerSeat.IsValid())
                            {
                                // 뷰모델의 내용을 실제 시트 정보로 변경하기
                                playerSeat.SetSeatInfo(seatInfo);
                                // 플레이어 시트에 표시된 데이터 새로 고침
                                playerSeat.Refresh(false);
                            }
                        }
                    }
                    break;
            }

            // On the desktop client this client's sitout and straddle buttons are reinitialized.
            if (AppEnvironment.IsDesktopGameClient() && bSelf)
            {
                _inputController.GetBtnSitout().InitData(GCKey, _tableInfo);
                _inputController.GetBtnStraddle().InitData(GCKey, _tableInfo);
            }
        }

        public void Draw_P_TGM_BreakTime_NOTI(TournamentPackets.P_TGM_BreakTime_NOTI pkt)
        {
            // Shows the break notice until the break end time.
            _tableNotice.SetNoticeType(TableNoticeController.NoticeKind.BreakTime, TimeHelpers.GetTimerEndTime(_tableInfo.Tournament.BreakEndTime));
        }

        /// <summary>
        /// 시트 상태 변경 결과
        /// </summary>
        public void Draw_P_Seat_RES(ClubPackets2.P_Seat_RES pkt)
        {
#region RETURN With Error
            // Errors branch by add or remove and state.
            if (pkt.err_cd != ErrorCode.no_error)
            {
                if (pkt.isAdd)
                {
                    var type = (SitDownState)(int)pkt.actSeatState;
                    switch (type)
                    {
                        case SitDownState.SD_SITDOWN:
                            {
                                int displayIndex = _tableInfo.SeatRingViewModel.ToDisplayIndex(pkt.seatIdx);
                                PlayerSeat playerSeat = _playerSeatController.GetAt(displayIndex);
                                if (playerSeat.IsValid() == true)
                                {
                                    playerSeat.DisplaySeatType(false, false);
                                }

                                // Same IP and same GPS give warnings; authorization sets pending
                                // and shows the popup; a blocked table asks to exit.
                                if (pkt.err_cd == ErrorCode.same_ip_existence)
                                {
                                    Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_same_ip"), MessageBoxKind.Warning, -1);
                                }
                                else if (pkt.err_cd == ErrorCode.same_gps_existence)
                                {
                                    Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_same_gps"), MessageBoxKind.Warning, -1);
                                }
                                else if (pkt.err_cd == ErrorCode.must_authorized_buyin)
                                {
                                    _tableInfo.ClubDataInfo.authorized_buyin_waiting_approve = true;
                                    UpdateAuthority();
                                }
                                else if (pkt.err_cd == ErrorCode.table_blocked)
                                {
                                    if (PokerGameExtensions.IsCashTable(_tableInfo.SiNo))
                                    {
                                        Singleton2<PopupManager3>.Instance.ShowMessageBox(DialogButtons.OK,
                                            Singleton2<LocalizationManager>.Instance.Translate("title_notice_popup"),
                                            Singleton2<LocalizationManager>.Instance.Translate("info_notice_kickout_ringgame"),
                                            Singleton2<LocalizationManager>.Instance.Translate("btn_confirm"),
                                            null, OnRingKickoutConfirm, null, SizeCategory.Small, PopupCode.Common);
                                    }
                                    else
                                    {
                                        Singleton2<PopupManager3>.Instance.ShowMessageBox(DialogButtons.OK,
                                            Singleton2<LocalizationManager>.Instance.Translate("title_notice_popup"),
                                            Singleton2<LocalizationManager>.Instance.Translate("info_notice_kickout_mtt"),
                                            Singleton2<LocalizationManager>.Instance.Translate("btn_confirm"),
                                            null, OnSNGExit, null, SizeCategory.Small, PopupCode.Common);
                                    }
                                }
                                else if (ErrorCode.restrict_vpip == pkt.err_cd)
                                {
                                    // A VPIP restriction is recorded in the club data and reported
                                    // with the required rate.
                                    _tableInfo.ClubDataInfo.not_sitdown_by_vpip = true;
                                    Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(string.Format(Singleton2<LocalizationManager>.Instance.Translate("msg_vpip_required_fail"), NumberFormatting.FormatWithComma((ushort)_tableInfo.GetRestrictVpipBps())), MessageBoxKind.Warning, -1);
                                }
                                else
                                {
                                    ErrorPopups.ShowErrorCode(pkt.err_cd, System.Reflection.MethodBase.GetCurrentMethod().Name, -1, GCKey, "");
                                }
                            }
                            break;
                        case SitDownState.SD_SITOUT:
                            {
                                // Only an expired sit-out time is reported.
                                if (pkt.err_cd == ErrorCode.expire_sitout_time)
                                {
                                    if (AppEnvironment.IsDesktopGameClient() == true)
                                    {
                                        _inputController.GetBtnSitout().InitData(GCKey, _tableInfo);
                                    }

                                    Singleton2<PopupManager3>.Instance.ShowMessageBox(this.GCKey, DialogButtons.OK,
                                        Singleton2<LocalizationManager>.Instance.Translate("title_notice_popup"),
                                        Singleton2<LocalizationManager>.Instance.Translate("msg_expire_sitout_time"),
                                        Singleton2<LocalizationManager>.Instance.Translate("btn_ok"),
                                        "", null, null, SizeCategory.Small, PopupCode.Common);
                                }
                            }
                            break;
                    }
                }
                else
                {
                    // A failed stand-up clears the request flag while this client holds a seat.
                    if ((uint)SitDownState.SD_SITDOWN == pkt.actSeatState)
                    {
                        SeatInfo mySeatInfo = this._tableInfo.GetMySeat();
                        if (mySeatInfo != null)
                        {
                            this._tableInfo.Model.IsStandUpRequested = false;
                        }
                    }
                }

                return;
            }
#endregion
            if (pkt.isAdd)
            {
                if ((uint)SitDownState.SD_SITDOWN == pkt.actSeatState)
                {
                    // Stores the join hand count and marks this seat.
                    _tableInfo._join_hand_cnt = pkt.join_hand_cnt;

                    _playerSeatController.DisplaySeatTypeAll(false, true);
                    var playerSeat = _playerSeatController.GetAt(_tableInfo.SeatRingViewModel.ToDisplayIndex(pkt.seatIdx));
                    if (playerSeat != null)
                    {
                        playerSeat.DisplaySeatType(true, true);
                    }
                }
            }
            else if ((uint)SitDownState.SD_SITOUT == pkt.actSeatState)
            {
                // Removing sit-out shows wait for BB.
                DisplayWaitForBB(pkt.seatIdx);
            }
        }

        public void Draw_P_PCard_Show_INFO(PokerPackets3.P_PCard_Show_INFO pkt)
        {
            // Restarting Main discards queued tweens before the cards open.
            _sequences.Main.RestartSequence();
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.Card_Showdown, _tableInfo.GCIndex);

            int displayIndex = _tableInfo.SeatRingViewModel.ToDisplayIndex(pkt.seatIdx);
            PlayerSeat playerSeat = _playerSeatController.GetAt(displayIndex);
            if (playerSeat != null)
            {
                PlayerHoleCards cardHand = playerSeat.HoleCards;
                if (cardHand != null)
                {
                    cardHand.PlayOpenAll(false, SequenceHolder.ExtractSequence(_sequences.Main), null);
                }
            }

            _sequences.Main.Value.AppendCallback(UnlockCommand);
            NetworkHub.Command.upcoming_packet_play_end(this.GCKey, true);
        }

        public void OnClickHandHistoryButton()
        {
            // Without a valid popup controller nothing opens.
            if (!GetTablePopupController().IsValid())
            {
                return;
            }

            BasePopupMonoBehaviour popup = GetTablePopupController().GetPopup(PopupType2.InGameHandHistoryPopup);
            // Works as a toggle: an open history popup is closed.
            if (popup.IsValid())
            {
                popup.OnClickClose();
                return;
            }

            Singleton2<PopupManager3>.Instance.ClosePopup(PopupType2.InGameMultiTable, false);
            Singleton2<PopupManager3>.Instance.ClosePopup(PopupType2.AuthoBuyIn_Popup, false);
            GetTablePopupController().ClosePopup(PopupType2.InGameTableHostSetting);
            GetTablePopupController().ClosePopup(PopupType2.InGameRealTimeResultPopup);
            GetTablePopupController().ClosePopup(PopupType2.InGameTableSetting);
            GetTablePopupController().ClosePopup(PopupType2.BuyIn);
            GetTablePopupController().ClosePopup(PopupType2.InGameMyProfile);
            GetTablePopupController().ClosePopup(PopupType2.InGameChatEmoji);
            GetTablePopupController().ClosePopup(PopupType2.InGameTopUp);
            GetTablePopupController().ClosePopup(PopupType2.TourInfo);
            Singleton2<PopupManager3>.Instance.OpenTableDetail(GCKey, LobbyTab2.ingame, _tableInfo.HHStageNo, false);
        }

        public void OnClickTournamentInfomation()
        {
            var tourDataInfo = _tableInfo.Tournament.DataInfo;
            // No tournament data ends the call.
            if (tourDataInfo == null)
            {
                return;
            }

            INetworkClient relay;
            // A relay sends the request and no popup opens here.
            if (NetworkBridge.TryGetRelay(out relay))
            {
                relay.SendRequest();
                return;
            }

            if (null == GetTablePopupController())
            {
                return;
            }

            BasePopupMonoBehaviour popup = GetTablePopupController().GetPopup(PopupType2.TourInfo);
            if (null != popup)
            {
                popup.OnClickClose();
                return;
            }

            Singleton2<PopupManager3>.Instance.ClosePopup(PopupType2.InGameMultiTable, false);
            Singleton2<PopupManager3>.Instance.ClosePopup(PopupType2.AuthoBuyIn_Popup, false);
            GetTablePopupController().ClosePopup(PopupType2.InGameTableHostSetting);
            GetTablePopupController().ClosePopup(PopupType2.InGameRealTimeResultPopup);
            GetTablePopupController().ClosePopup(PopupType2.InGameHandHistoryPopup);
            GetTablePopupController().ClosePopup(PopupType2.InGameTableSetting);
            GetTablePopupController().ClosePopup(PopupType2.BuyIn);
            GetTablePopupController().ClosePopup(PopupType2.InGameMyProfile);
            GetTablePopupController().ClosePopup(PopupType2.InGameChatEmoji);
            GetTablePopupController().ClosePopup(PopupType2.InGameTopUp);

            // Club number zero uses the overload without a club number.
            if (NumberFormatting.IsZero(_tableInfo.ClubNo))
            {
                Singleton2<PopupManager3>.Instance.ShowTournamentInfo(GCKey, _tableInfo.Tournament.No, tourDataInfo.name, tourDataInfo.start_time, _tableInfo.SiNo, tourDataInfo.name_color, tourDataInfo.buyin_txt, tourDataInfo.satellite_group, tourDataInfo.satellite_stage, false);
                return;
            }

            Singleton2<PopupManager3>.Instance.ShowTournamentInfo(GCKey, _tableInfo.ClubNo, _tableInfo.Tournament.No, tourDataInfo.name, tourDataInfo.start_time, _tableInfo.SiNo, tourDataInfo.satellite_stage, tourDataInfo.multiday_step, false, false, -1);
        }

        private void OnDisplayInfoRequest(object sender, InteractionEventArgs args)
        {
            // Only a bool context refreshes.
            if (args.Context is bool animate)
            {
                RefreshInfoPanels(animate);
            }
        }

        public void OnTableDataInfo(object sender, InteractionEventArgs args)
        {
            // Only the table data packet hides loading and redraws all.
            if (args.Context is PokerPackets3.P_Table_Data_INFO)
            {
                ShowLoading(false, true);
                RefreshAllOnResume();
                _allin_tour_msg.SetActive(BetMode.allin == _tableInfo.GameOptionType);
            }
        }

        public void SetAppPause(bool isPaused)
        {
            // The session gets the pause flag; pausing clears animations, shows loading and closes
            // decision popups.
            _tableInfo.Session?.SetAppPause(isPaused);
            if (isPaused)
            {
                ClearAllAnimations();
                ShowLoading(true, false);
                GetTablePopupController().ClosePopup(PopupType2.RunItMultiTime);
                GetTablePopupController().ClosePopup(PopupType2.AllinInsurance);
                GetTablePopupController().ClosePopup(PopupType2.AllinInsuranceOpponentPopup);
            }
        }

        public void Draw_P_Change_User_Option_Data_INFO(ClubPackets2.P_Change_User_Option_Data_INFO pkt)
        {
            // A break inside a case exits only the switch, so the loop goes on.
            for (int i = 0, cnt = pkt.optionDataList.Count; i < cnt; i++)
            {
                switch (pkt.optionDataList[i].changeTy)
                {
                    case SeatFlag.sitout_next_turn:
                        {
                            if (!pkt.optionDataList[i].flag)
                            {
                                break;
                            }

                            SeatInfo mySeatInfo = _tableInfo?.GetMySeat();
                            if (mySeatInfo != null)
                            {
                                mySeatInfo.SitOutNextBB = true;
                            }

                            if (AppEnvironment.IsDesktopGameClient())
                            {
                                _inputController.GetBtnSitout().DispBtn(true);
                            }
                        }
                        break;
                    case SeatFlag.first_straddler:
                        {
                            SeatInfo seatInfo = _tableInfo?.GetSeat(pkt.seat);
                            if (seatInfo != null)
                            {
                                seatInfo.IsStraddle = pkt.optionDataList[i].flag;
                                _playerSeatController.GetAt(seatInfo.DisplayIndex).SetStraddle(pkt.optionDataList[i].flag);
                            }
                        }
                        break;
                }
            }
        }

        public bool IsOpenSqueezePopup()
        {
            // Same result as IsSqueezePopupOpen.
            return _communityCardController.IsOpenSqueezePopup();
        }

        public bool IsSqueezePopupOpen()
        {
            return _communityCardController.IsOpenSqueezePopup();
        }

        /// <summary>
        /// 자신의 카드 펼치기
        /// </summary>
        public void Draw_P_Self_PCard_INFO(PokerPackets3.P_Self_PCard_INFO pkt)
        {
            // Opens own cards without the unlock step.
            _sequences.Main.RestartSequence();
            _cardDealingController.OpenMyCard();
        }

        /// <summary>
        /// 단계 전환 하기
        /// </summary>
        public void Draw_P_Stage_No_INFO(ClubPackets2.P_Stage_No_INFO pkt)
        {
            // Stage state clears first; hand end tells the splash and may show the break notice.
            ClearStageState();
            if (pkt.stageNoTy == ClubPackets2.P_Stage_No_INFO.StageNoKind.StageNo_HandEnd)
            {
                _splash.OnHandEnd();
                if (_tableInfo.Tournament.IsBreakTime)
                {
                    _tableNotice.SetNoticeType(TableNoticeController.NoticeKind.BreakTime, TimeHelpers.GetTimerEndTime(_tableInfo.Tournament.BreakEndTime));
                }
            }
            UpdateStageText();
        }

        public void Show_Rabbit_Card_Play(int cardCount)
        {
            // The rabbit request goes out before the animation.
            NetworkHub.Sender.ShowRabbitCard(this.GCKey, 0);

            if (null != _communityCardController)
            {
                if (cardCount == 3)
                {
                    // Uses the RabbitHunt sequence, leaving Main untouched.
                    _sequences.RabbitHunt.RestartSequence();
                    if (_communityCardController.FlopCardRabbitHunt_Play(SequenceHolder.ExtractSequence(_sequences.RabbitHunt)))
                    {
                        _sequences.RabbitHunt.Value.AppendCallback(UnlockCommand);
                        NetworkHub.Command.upcoming_packet_play_end(this.GCKey, true);
                    }
                }
                else if (cardCount == 2)
                {
                    _sequences.RabbitHunt.RestartSequence();
                    if (_communityCardController.TurnCardRabbitHunt_Play(SequenceHolder.ExtractSequence(_sequences.RabbitHunt)))
                    {
                        _sequences.RabbitHunt.Value.AppendCallback(UnlockCommand);
                        NetworkHub.Command.upcoming_packet_play_end(this.GCKey, true);
                    }
                }
                else if (cardCount == 1)
                {
                    _sequences.RabbitHunt.RestartSequence();
                    if (_communityCardController.RiverCardRabbitHunt_Play(SequenceHolder.ExtractSequence(_sequences.RabbitHunt)))
                    {
                        _sequences.RabbitHunt.Value.AppendCallback(UnlockCommand);
                        NetworkHub.Command.upcoming_packet_play_end(this.GCKey, true);
                    }
                }
            }
        }

        protected void RefreshAllOnResume()
        {
            // Animations stop and the table UI redraws before the connection check.
            ClearAllAnimations();
            RefreshTableUI();
            Singleton2<PopupManager3>.Instance.Seq.ShowNextPopup(GCKey);

            // With a session that is not connected or login complete, the redraw stops here; with
            // no session it continues.
            if (_tableInfo.Session != null && _tableInfo.Session.GetState() is not (ConnectionState2.connected or ConnectionState2.login_complete))
            {
                return;
            }

            // Seats update before the views redraw.
            _playerSeatController.UpdateSeatInfoAll();
            _callTimeController.UpdateSeatInfoAll();
            UpdateStageText();

            _dealerMarkController.Display();

            DisplayAuthorizedBuyinButton();
            DisplayAutoStartButton();
            _chatEmojiController.HideAll();
            _aii.Clear();

            _cardDealingController.Refresh();

            RefreshInfoPanels(true);

            _chipsController.DisplayMainPot();
            _chipsController.Refresh(false);
            if (null != _communityCardController)
            {
                _communityCardController.Refresh(false);
            }

            // Input mode follows whether this client holds a seat.
            if (null != _inputController)
            {
                if (_tableInfo.HasMySeat())
                {
                    _inputController.OnSitDown(PokerGameExtensions.IsTournamentOrSng(_tableInfo.SiNo));
                    _inputController.Refresh(_tableInfo);
                }
                else
                {
                    _inputController.OnStandUp();
                }

                if (AppEnvironment.IsDesktopGameClient())
                {
                    var myInfo = _tableInfo?.GetMySeat();
                    if (null != myInfo)
                    {
                        _inputController.GetBtnSitout().InitData(GCKey, _tableInfo);
                        _inputController.GetBtnStraddle().InitData(GCKey, _tableInfo);
                    }
                }
            }

            _playerSeatController.Refresh(false);
            _callTimeController.Refresh(false);

            // Redraws win marks without sound.
            HandleResult(true);

            // Requests labels for every seated user.
            if (_playerSeatController.GetUserNoAll().Count > 0)
            {
                NetworkHub.Sender.GetProfilePlayerLabel(this.GCKey, _playerSeatController.GetUserNoAll());
            }

            // Same main pot rule as the table state handler.
            if (_tableInfo.TableState != TableState.CO_STATE_NONE && _tableInfo.TableState != TableState.CO_STATE_START_TIME && _rit.GetRITResultInfo() == null)
            {
                _chipsController.ShowMainPot();
                _chipsController.UpdatePosMainPot(_tableInfo.BoardCount == 2);
            }
            else
            {
                _chipsController.HideMainPot();
            }

            // Each seat redraws sit-out state or wait for BB.
            foreach (var item in _tableInfo.SeatRingViewModel.Infos)
            {
                if (null != item)
                {
                    if (item.HasState(SitDownState.SD_SITOUT))
                    {
                        DisplayJoinWaiting(item.RealSeatIndex);
                        OnPlayerActionSitOutTime(item.RealSeatIndex);
                    }
                    else
                    {
                        DisplayWaitForBB(item.RealSeatIndex);
                    }
                }
            }

            // Tournament popups are checked last.
            JudgeCloseTournamentPopup();

            _playerSeatController.DisplayVPIPAll();

            // A break shows its notice.
            if (_tableInfo.Tournament.IsBreakTime)
            {
                _tableNotice.SetNoticeType(TableNoticeController.NoticeKind.BreakTime, TimeHelpers.GetTimerEndTime(_tableInfo.Tournament.BreakEndTime));
            }
        }
    }
}
