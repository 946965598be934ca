/*
 * Drives the player's own smart box at a holdem table. A host view model owns three panel view
 * models, registers them with a scroll controller in a fixed order, and exposes show and hide
 * requests plus two commands to the view. ShowMyBox stores the profile, refreshes the seat flag
 * and sends two server requests. The HUD and stats panels each subscribe in their constructors to
 * the matching response for the table's GCKey and copy its values into observable properties.
 * Callers fill the hand-rank panel through its SetHand overloads and clear it with Reset.
 * UnsubscribeAll disposes all four children after the base cleanup.
 */
using System;
using System.Collections.Generic;
using Loxodon.Framework.Commands;
using Loxodon.Framework.Interactivity;
using Loxodon.Framework.Services;
using RALVEREL;

/// <summary>
/// The smart HUD box of the player's own seat: the current hand rank, the session HUD (preflop
/// stats) and the session stats, shown in three panels of one scroll.
/// </summary>
public class PlayerProfilePanel2 : PanelHostBase<PlayerProfilePanel2.PanelName2>
{
    public enum PanelName2
    {
        HandRank,
        HUD,
        Stats,
    }

    public readonly HandRankPanel HandRank;
    public readonly HudPanel Hud;
    public readonly StatsPanel Stats;
    public readonly PanelScrollController ScrollVM;

    public readonly InteractionRequest ShowRequest;
    public readonly InteractionRequest HideRequest;
    /// <summary>
    /// Starts false. It is refreshed from _tableVm.HasMySeat() both by CheckMeCommand and by
    /// ShowMyBox.
    /// </summary>
    public readonly ObsProperty<bool> IsMyPlayerInTable = new ObsProperty<bool>(false);
    public readonly SimpleCommand CheckMeCommand;
    public readonly SimpleCommand ClickProfileCommand;

    private readonly HoldemTableViewModel _tableVm;
    /// <summary>
    /// Null until the first ShowMyBox call, and OpenProfile returns early while it is null.
    /// </summary>
    private UserProfile _profile;

    public PlayerProfilePanel2(HoldemTableViewModel tableVm, IServiceContainer container) : base(container, tableVm.GCKey)
    {
        _tableVm = tableVm;
        // HandRank and Hud receive the host's GCKey directly. Stats receives the table view model
        // and passes tableVm.GCKey to its own base, which is the same key the host passed to its
        // base, so all three panels listen on one key.
        HandRank = new HandRankPanel(container, GCKey);
        Hud = new HudPanel(container, GCKey);
        Stats = new StatsPanel(tableVm, container);

        ScrollVM = new PanelScrollController(container);
        // ViewType is 0, 1 and 2 in scroll order, and ViewName is taken from the enum member
        // names. The HUD panel is therefore named "HUD" (from PanelName2.HUD), not after the field
        // Hud.
        ScrollVM.SetPanels(new[]
        {
            new PanelViewEntry { PanelVM = HandRank, ViewType = 0, ViewName = PanelName2.HandRank.ToString() },
            new PanelViewEntry { PanelVM = Hud, ViewType = 1, ViewName = PanelName2.HUD.ToString() },
            new PanelViewEntry { PanelVM = Stats, ViewType = 2, ViewName = PanelName2.Stats.ToString() },
        });
        // This name has to match one of the ViewName strings registered just above, so the box
        // opens on the hand-rank panel.
        ScrollVM.InitPanelName = PanelName2.HandRank.ToString();

        ShowRequest = new InteractionRequest(this);
        HideRequest = new InteractionRequest(this);
        // Only updates the flag from the table; it sends nothing to the server.
        CheckMeCommand = new SimpleCommand(() => IsMyPlayerInTable.Value = _tableVm.HasMySeat());
        ClickProfileCommand = new SimpleCommand(OpenProfile);
    }

    /// <summary>
    /// Opens the box for the player's own seat; the HUD and the stats are fetched again on every open.
    /// </summary>
    public void ShowMyBox(UserProfile profile)
    {
        _profile = profile;
        IsMyPlayerInTable.Value = _tableVm.HasMySeat();
        // Both requests go out on every call. The replies arrive later in HudPanel.OnHud and
        // StatsPanel.OnStats, so right after ShowRequest is raised the panels can still show the
        // values from the previous open. StatsPanel.LoadPageData can also send the stats request
        // when its first page loads, so one open may ask for stats twice.
        NetworkHub.Sender.GetProfileSmartBoxSelfHud(GCKey);
        NetworkHub.Sender.GetProfileSmartBoxSelfStats(GCKey);
        ShowRequest.Raise();
    }

    public void HideOnFold()
    {
        HideRequest.Raise();
    }

    /// <summary>
    /// Has the same effect as ClearStageState: both only reset the hand-rank panel.
    /// </summary>
    public void ResetHandRank()
    {
        HandRank.Reset();
    }

    public void ClearStageState()
    {
        HandRank.Reset();
    }

    private void OpenProfile()
    {
        SeatInfo mySeat = _tableVm.GetMySeat();
        TablePopupController popup = TableExtensions.GetTablePopupById(GCKey);
        // If any of the three is missing, the method returns before HideRequest, so the box stays
        // open and no popup appears.
        if (mySeat == null || popup == null || _profile == null)
            return;

        // The box is hidden before the profile popup is requested.
        HideRequest.Raise();
        bool isTournament = _tableVm.SiNo.IsTournamentOrSng();
        // The satellite stage is passed only when the table is a tournament or SNG and
        // Tournament.DataInfo is present; every other case passes LevelStage.none.
        Singleton2<PopupManager3>.Instance.ShowProfileMePopup(popup, GCKey, _tableVm.ClubNo, _profile, mySeat.UserInfo.Id, _tableVm.SiNo,
            isTournament && _tableVm.Tournament.DataInfo != null ? _tableVm.Tournament.DataInfo.satellite_stage : LevelStage.none);
    }

    protected override void UnsubscribeAll()
    {
        // Runs the base cleanup first, then disposes the three panels and the scroll controller.
        base.UnsubscribeAll();
        HandRank.Dispose();
        Hud.Dispose();
        Stats.Dispose();
        ScrollVM.Dispose();
    }

    /// <summary>
    /// One hand (IsSingle), or two shown side by side (IsMulti): the boards of a run-it-twice or
    /// the high and low hands of a hi-lo game (IsHiLo).
    /// </summary>
    public class HandRankPanel : PanelViewModel, IPanelCommands
    {
        /// <summary>
        /// After any SetHand call, Show keeps IsMulti equal to the negation of IsSingle. All three
        /// flags are false only before the first set or after Reset.
        /// </summary>
        public readonly ObsProperty<bool> IsSingle = new ObsProperty<bool>(false);
        public readonly ObsProperty<bool> IsMulti = new ObsProperty<bool>(false);
        public readonly ObsProperty<bool> IsHiLo = new ObsProperty<bool>(false);
        public readonly HandViewModel Single = new HandViewModel();
        /// <summary>
        /// Exactly two slots. The multi and hi-lo layouts always fill these same two.
        /// </summary>
        public readonly HandViewModel[] Hands = { new HandViewModel(), new HandViewModel() };

        public HandRankPanel(IServiceContainer container, long gcKey) : base(container, gcKey)
        {
        }

        public void SetHand(HandViewModel hand)
        {
            Copy(hand, Single);
            Show(true, false);
        }

        public void SetHand(List<HandViewModel> hands)
        {
            // Walks the two fixed slots rather than the input list. Entries beyond the second are
            // ignored and missing ones are reset. For example, a list of one hand copies it into
            // Hands[0] and clears Hands[1]; an empty list clears both, yet still sets IsMulti to
            // true.
            for (int i = 0; i < Hands.Length; i++)
            {
                if (i < hands.Count)
                    Copy(hands[i], Hands[i]);
                else
                    Hands[i].ResetHand();
            }
            Show(false, false);
        }

        /// <summary>
        /// Leaves Single unchanged; only the two side-by-side slots and the flags are updated.
        /// </summary>
        public void SetHiLoHands(Pair<HandViewModel, HandViewModel> hands)
        {
            Copy(hands.First, Hands[0]);
            Copy(hands.Second, Hands[1]);
            Show(false, true);
        }

        public void Reset()
        {
            Single.ResetHand();
            foreach (var hand in Hands)
                hand.ResetHand();
            IsSingle.Value = false;
            IsMulti.Value = false;
            IsHiLo.Value = false;
        }

        private void Show(bool single, bool hiLo)
        {
            IsSingle.Value = single;
            IsMulti.Value = !single;
            IsHiLo.Value = hiLo;
        }

        /// <summary>
        /// Copies only the three property values. The source view model is not kept, so later
        /// changes to it do not reach the panel.
        /// </summary>
        private static void Copy(HandViewModel from, HandViewModel to)
        {
            to.Cards.Value = from.Cards.Value;
            to.RankText.Value = from.RankText.Value;
            to.DrawText.Value = from.DrawText.Value;
        }
    }

    /// <summary>
    /// The player's own preflop stats of this session, in basis points, and the hands played.
    /// </summary>
    public class HudPanel : PanelViewModel, IPanelCommands
    {
        public readonly SmartHudViewModels.StatsViewModel.PreflopStats PreflopStats = new SmartHudViewModels.StatsViewModel.PreflopStats();
        public readonly ObsProperty<string> Hands = new ObsProperty<string>(string.Empty);

        public HudPanel(IServiceContainer container, long gcKey) : base(container, gcKey)
        {
            // Subscribes for the panel's lifetime, and only replies for this table's key reach
            // OnHud.
            _socketSubscriber.SubscribeGcWithKey<ClubPackets2.P_Profile_SmartBox_Self_Hud_RES>(GCKey, OnHud);
        }

        private void OnHud(ClubPackets2.P_Profile_SmartBox_Self_Hud_RES recv)
        {
            // A non-default error code drops the reply and leaves the previously shown values in
            // place.
            if (recv.err_cd != default)
                return;

            // The raw basis-point values are stored into Percent with no conversion here. Note
            // that PFR is fed from per_bps.
            PreflopStats.VPIP.Percent.Value = recv.vpip_bps;
            PreflopStats.PFR.Percent.Value = recv.per_bps;
            PreflopStats.ATS.Percent.Value = recv.ats_bps;
            PreflopStats.N3BET.Percent.Value = recv.n3bet_bps;
            PreflopStats.CBET.Percent.Value = recv.cbet_bps;
            // The hand count is shown as a grouped number string, not as a raw integer.
            Hands.Value = NumberFormatting.ToGroupedString(recv.hand_cnt);
        }
    }

    /// <summary>
    /// The session stats, one row, fetched each time the panel shows.
    /// </summary>
    public class StatsPanel : ItemListViewModel<StatsDataHolder>, IPanelCommands
    {
        public readonly InteractionRequest ResizeRequest;

        private readonly HoldemTableViewModel _tableVm;

        public StatsPanel(HoldemTableViewModel tableVm, IServiceContainer container) : base(container, tableVm.GCKey)
        {
            _tableVm = tableVm;
            // Raised after each successful stats reply so the view can re-measure the single row.
            ResizeRequest = new InteractionRequest(this);
            _socketSubscriber.SubscribeGcWithKey<ClubPackets2.P_Profile_SmartBox_Self_Stats_RES>(GCKey, OnStats);
        }

        protected override void LoadPageData(int startIdx, int pageCount)
        {
            // A single row: only the first page asks the server.
            if (startIdx == 0)
                NetworkHub.Sender.GetProfileSmartBoxSelfStats(GCKey);
        }

        protected override StatsDataHolder CreateItemViewModel()
        {
            // Each holder is bound to a new StatsData that shares the table's MyTimebankVm as its
            // Timebank.
            var holder = new StatsDataHolder(_container);
            holder.Bind(new StatsData(_tableVm.MyTimebankVm));
            return holder;
        }

        private void OnStats(ClubPackets2.P_Profile_SmartBox_Self_Stats_RES recv)
        {
            if (recv.err_cd != default)
                return;

            // The list holds at most one row. It is created lazily on the first successful reply,
            // and later replies overwrite Items[0] in place.
            if (Items.Count == 0)
                Items.Add(CreateItemViewModel());
            Items[0].Data.Apply(recv);
            ResizeRequest.Raise();
        }
    }

    public class StatsDataHolder : ViewModelBase3<StatsData>
    {
        public StatsDataHolder(IServiceContainer container) : base(container, -1L)
        {
        }
    }

    public class StatsData : ObservableModel
    {
        public readonly ObsProperty<long> AcmSessionTime = new ObsProperty<long>(0L);
        public readonly ObsProperty<long> SessionStart = new ObsProperty<long>(0L);
        public readonly ObsProperty<string> HandCount = new ObsProperty<string>(string.Empty);
        public readonly ObsProperty<string> PotsWonAtShowdown = new ObsProperty<string>(string.Empty);
        public readonly ObsProperty<string> PotsWonWidthoutShowdown = new ObsProperty<string>(string.Empty);
        public readonly ObsProperty<string> SitOutRemainDisplay = new ObsProperty<string>("-");
        public readonly TurnTimerPresenter Timebank;
        public readonly SimpleCommand CheckSitOutTimeCommand;

        /// <summary>
        /// DateTime.MinValue means no sit-out is running, which makes CheckSitOutTime show "-".
        /// </summary>
        private DateTime _sitOutEnd = DateTime.MinValue;

        public StatsData(TurnTimerPresenter timebank)
        {
            Timebank = timebank;
            CheckSitOutTimeCommand = new SimpleCommand(CheckSitOutTime);
        }

        public void Apply(ClubPackets2.P_Profile_SmartBox_Self_Stats_RES recv)
        {
            AcmSessionTime.Value = recv.acm_session_time;
            SessionStart.Value = recv.session_start_dt;
            HandCount.Value = NumberFormatting.ToGroupedString(recv.hand_cnt);
            PotsWonAtShowdown.Value = string.Format("{0} / {1}", NumberFormatting.ToGroupedString(recv.won_cnt_of_showdown), NumberFormatting.ToGroupedString(recv.showdown_cnt));
            PotsWonWidthoutShowdown.Value = NumberFormatting.ToGroupedString(recv.won_cnt_of_noshowdown);
            // Turns the server's relative seconds into an absolute local end time, so later
            // CheckSitOutTimeCommand runs count down without new server data. A value of zero or
            // less clears the timer.
            _sitOutEnd = recv.remain_sitout_time > 0 ? DateTime.Now.AddSeconds(recv.remain_sitout_time) : DateTime.MinValue;
            CheckSitOutTime();
        }

        /// <summary>
        /// Remaining sit-out time as "mm : ss", like the time bank; "-" when none is left.
        /// </summary>
        private void CheckSitOutTime()
        {
            // Ceiling rounds a partial second up so that the last fraction still displays. For
            // example, 75.3 s left gives 76, shown as "01 : 16". At zero or past the end,
            // including the MinValue case (a huge negative span), the display becomes "-". D2 only
            // pads, so 100 minutes or more show three digits.
            long remain = (long)Math.Ceiling((_sitOutEnd - DateTime.Now).TotalSeconds);
            SitOutRemainDisplay.Value = remain > 0 ? string.Format("{0:D2} : {1:D2}", remain / 60, remain % 60) : "-";
        }
    }
}
