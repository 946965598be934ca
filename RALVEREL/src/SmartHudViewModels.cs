/*
 * Holds the view models behind a smart HUD panel that shows a player's ring-game record,
 * tournament record and per-street stat bars. Each model is built from a key, a club number and a
 * public flag, then filled by an Apply method that takes a server profile message and writes
 * formatted values into observable properties for bound views. RingViewModel creates its best and
 * worst hand slots once and rebinds them on each apply. TourViewModel chooses a detail kind from
 * the game kind, the public flag and the satellite stage, then fills either SNG counters or chart
 * points. StatsViewModel owns one SectionBarViewModel per stat, each with fixed colour thresholds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RALVEREL;
using Loxodon.Framework.Commands;
using Loxodon.Framework.Observables;
using UnityEngine;

public static class SmartHudViewModels
{
    public class GameViewModelBase : ObservableObject
    {
        protected readonly long _gcKey;

        /// <summary>
        /// Field initializers run before this body, so ClubNo and IsPublic already exist when their
        /// values are written here.
        /// </summary>
        public GameViewModelBase(long gcKey, int clubNo, bool isPublic)
        {
            _gcKey = gcKey;
            ClubNo.Value = clubNo;
            IsPublic.Value = isPublic;
        }
        
        public readonly ObsProperty<int> ClubNo = new();
        public readonly ObsProperty<bool> IsPublic = new();
    }
    
    /// <summary>
    /// Models one coloured stat bar: a Percent value, a Digit setting and four colour sections,
    /// ordered red, orange, yellow and green.
    /// </summary>
    public class SectionBarViewModel : ObservableObject
    {
        public readonly ObsProperty<float> Percent = new(0);
        public readonly ObsProperty<int> Digit = new(0);
        /// <summary>
        /// Starts as an empty array so a view bound before construction finishes never reads null;
        /// the constructor replaces it.
        /// </summary>
        public readonly ObsProperty<LerpFillMPImage.ColorSection[]> Sections = new(new LerpFillMPImage.ColorSection[0]);
        static Color _colorRed = new(0.851f, 0.196f, 0.165f);
        static Color _colorOrange = new(0.949f, 0.482f, 0.173f);
        static Color _colorYellow = new(0.949f, 0.792f, 0.173f);
        static Color _colorGreen = new(0.204f, 0.733f, 0.392f);

        /// <summary>
        /// Each threshold is paired with its colour and passed in red, orange, yellow, green order;
        /// callers pass ascending starts, such as VPIP's -ε, 0.11, 0.21, 0.36.
        /// </summary>
        public SectionBarViewModel(int digit, float redFrom, float orangeFrom, float yellowFrom, float greenFrom)
        {
            Digit.Value = digit;
            Sections.Value = new LerpFillMPImage.ColorSection[4]
            {
                new(redFrom, _colorRed),
                new(orangeFrom, _colorOrange),
                new(yellowFrom, _colorYellow),
                new(greenFrom, _colorGreen),
            };
        }
    }

    public class RingViewModel : GameViewModelBase
    {
        public readonly ObsProperty<string> HandsPlayed = new();
        public readonly ObsProperty<string> HandsWon = new();
        public readonly ObsProperty<bool> IsEmptyBest = new();
        public readonly ObservableList<HandSummaryViewModel> BestHands = new();
        public readonly ObsProperty<bool> IsEmptyWorst = new();
        public readonly ObservableList<HandSummaryViewModel> WorstHands = new();

        /// <summary>
        /// Both the constructor and ApplyRingProfile loop to this count, so BestHands and
        /// WorstHands always hold exactly three slots.
        /// </summary>
        public const int HandCount = 3;

        /// <summary>
        /// Slots are created once here, and every slot shares the same onHandClick callback. Later
        /// applies only rebind them and never add or remove slots.
        /// </summary>
        public RingViewModel(long gcKey, int clubNo, bool isPublic, Action<PokerPackets.P_SmartHud_bestWorst> onHandClick) : base(gcKey, clubNo, isPublic)
        {
            for (int i = 0; i < HandCount; i++)
            {
                BestHands.Add(new HandSummaryViewModel(gcKey, clubNo, isPublic, onHandClick));
                WorstHands.Add(new HandSummaryViewModel(gcKey, clubNo, isPublic, onHandClick));
            }
        }

        /// <summary>
        /// Splits ring.datas on is_best and binds the first three hands of each group, in server
        /// order, to the slots. Extra hands are ignored, and unused slots get null. For example,
        /// two best hands fill slots 0 and 1, clear slot 2's HasData and leave IsEmptyBest false.
        /// </summary>
        public void ApplyRingProfile(GameTypeStageItem stageItem, PokerMessages.P_Profile_SmartHud_Ring ring)
        {
            HandsPlayed.Value = NumberFormatting.ToGroupedString(ring.hand_cnt);
            HandsWon.Value = NumberFormatting.ToGroupedString(ring.won_cnt);

            var hands = ring.datas.Where(x => x.is_best).ToArray();
            int count = hands.Length;
            IsEmptyBest.Value = count == 0;
            for (int i = 0; i < HandCount; i++)
            {
                BestHands[i].BindHand(stageItem, i < count ? hands[i] : null);
            }

            // The worst group is every entry whose is_best is false, so each entry in datas lands
            // in exactly one of the two groups.
            hands = ring.datas.Where(x => !x.is_best).ToArray();
            count = hands.Length;
            IsEmptyWorst.Value = count == 0;
            for (int i = 0; i < HandCount; i++)
            {
                WorstHands[i].BindHand(stageItem, i < count ? hands[i] : null);
            }
        }
        
        public class HandSummaryViewModel : GameViewModelBase
        {
            public readonly ObsProperty<bool> HasData = new();
            public readonly ObsProperty<string> Date = new(string.Empty);
            public readonly ObsProperty<string> WinLoss = new(string.Empty);
            /// <summary>
            /// Views see a change only when a new list is assigned through the setter; changing the
            /// list in place goes through no setter.
            /// </summary>
            List<ushort> _cards = new();
            public List<ushort> Cards
            {
                get => _cards;  
                set => Set(ref _cards, value);
            }
            
            /// <summary>
            /// Created in the constructor and bound to OnClick, which passes the last bound hand to
            /// the shared callback.
            /// </summary>
            public readonly SimpleCommand ClickCommand;
            private readonly Action<PokerPackets.P_SmartHud_bestWorst> _onClick;
            private PokerPackets.P_SmartHud_bestWorst _data;
            
            public HandSummaryViewModel(long gcKey, int clubNo, bool isPublic, Action<PokerPackets.P_SmartHud_bestWorst> onClick) : base(gcKey, clubNo, isPublic)
            {
                ClickCommand = new SimpleCommand(OnClick);
                _onClick = onClick;
            }

            /// <summary>
            /// A null hand only sets HasData to false and returns. Date, WinLoss, Cards and _data
            /// keep whatever the previous bind wrote.
            /// </summary>
            public void BindHand(GameTypeStageItem stageItem, PokerPackets.P_SmartHud_bestWorst hand)
            {
                if (hand is null)
                {
                    HasData.Value = false;
                    return;
                }
                
                HasData.Value = true;
                Date.Value = TimeHelpers.ToShortMonthDateTime(TimeHelpers.UnixToLocalDate(hand.date_time, false));
                // Chip formatting depends on whether the stage's game kind is a tournament or SNG,
                // and on this slot's club number.
                WinLoss.Value = NumberFormatting.FormatChipsForMode(PokerGameExtensions.IsTournamentOrSng(stageItem.GameKind.Value), ClubNo.Value, hand.win_loss);
                Cards = CardExtensions.ParseCardIndices(hand.hole_card);
                // Stored last, after the display values are set; OnClick later passes this object
                // to the callback.
                _data = hand;
            }

            void OnClick()
            {
                // The null-conditional allows a slot built without a callback; clicking it then
                // does nothing.
                _onClick?.Invoke(_data);
            }
        }
    }

    public class TourViewModel : GameViewModelBase
    {
        public readonly ClubTotalViewModel TotalClub;
        public readonly PublicTotalViewModel TotalPublic;
        public readonly ObsProperty<DetailKind> CurrentDetailType = new(DetailKind.None);
        /// <summary>
        /// Each point is (x = position in tour.datas, y = result level); the list is replaced on
        /// every apply.
        /// </summary>
        public readonly ObsProperty<List<Vector2Int>> Points = new(new List<Vector2Int>());
        public readonly ObsProperty<string> SngPlayCount = new(string.Empty);
        public readonly ObsProperty<string> SngITMRate = new(string.Empty);

        /// <summary>
        /// Caps the chart at the first five results in tour.datas; further entries are ignored.
        /// </summary>
        const int MaxPointCount = 5;

        public TourViewModel(long gcKey, int clubNo, bool isPublic) : base(gcKey, clubNo, isPublic)
        {
            TotalClub = new ClubTotalViewModel(gcKey, clubNo, isPublic);
            TotalPublic = new PublicTotalViewModel(gcKey, clubNo, isPublic);
        }

        /// <summary>
        /// Runs in three steps: choose CurrentDetailType, fill the prize totals, then fill either
        /// the SNG counters or the chart points. For example, a public MTT at stage_2 shows SNG, a
        /// private MTT shows ChartY5, and a private table that is neither SNG nor MTT shows None.
        /// </summary>
        public void ApplyTourProfile(GameTypeStageItem stageItem, PokerMessages.P_Profile_SmartHud_Tour tour)
        {
            var si = stageItem.GameKind.Value;
            // The public branch tests MTT before SNG, while the private branch tests SNG before
            // MTT.
            if (IsPublic.Value)
            {
                if (si.IsMttTable())
                {
                    switch (stageItem.SatelliteStage.Value)
                    {
                        case LevelStage.stage_1:
                            CurrentDetailType.Value = DetailKind.ChartY3;
                            break;
                        case LevelStage.stage_2:
                            CurrentDetailType.Value = DetailKind.SNG;
                            break;
                        case LevelStage.stage_final:
                            CurrentDetailType.Value = DetailKind.ChartY5;
                            break;
                        default:
                            CurrentDetailType.Value = DetailKind.ChartY3;
                            break;
                    }
                }
                else if (si.IsSngTable())
                {
                    CurrentDetailType.Value = DetailKind.SNG;
                }
                else
                {
                    CurrentDetailType.Value = DetailKind.ChartY3;
                }
            }
            else
            {
                if (si.IsSngTable())
                {
                    CurrentDetailType.Value = DetailKind.SNG;
                }
                else if (si.IsMttTable())
                {
                    CurrentDetailType.Value = DetailKind.ChartY5;
                }
                else
                {
                    CurrentDetailType.Value = DetailKind.None;
                }
            }
            
            // Club tables show only the total prize through the club's chip converter; public
            // tables also show the three stage ticket counts.
            if (!IsPublic.Value)
            {
                TotalClub.SetClubAmount(tour.tour_total_prize);
            }
            else
            {
                TotalPublic.SetPrizeAndTickets(tour.tour_total_prize, tour.tour_pub_stage1_ticket_cnt, tour.tour_pub_stage2_ticket_cnt, tour.tour_pub_stageFinal_ticket_cnt);
            }

            // Starts empty, so the None and SNG kinds end with an empty Points list. The SNG texts
            // are written only in the SNG case and otherwise keep their last values.
            List<Vector2Int> locals = new();

            switch (CurrentDetailType.Value)
            {
                case DetailKind.SNG:
                    SngPlayCount.Value = NumberFormatting.ToGroupedString(tour.sng_cnt);
                    // The float cast prevents integer division, and a zero count is handled before
                    // dividing. For example, 3 ITM out of 8 gives 3 / 8 × 100 = 37.5, shown as
                    // "37.50%".
                    string percent = tour.sng_cnt == 0 ? "0%" : $"{(float)tour.sng_itm_cnt / tour.sng_cnt * 100:N2}%";
                    // Produces text such as "3 (37.50%)": the grouped ITM count, then the rate in
                    // brackets.
                    SngITMRate.Value = NumberFormatting.ToGroupedString(tour.sng_itm_cnt) + $" ({percent})";
                    break;
                case DetailKind.ChartY3:
                {
                    // The three-level chart maps none to 0, top_50 to 2, and itm, final_table and
                    // top_1 to 4. A milestone not listed adds no point, so x values can skip. For
                    // example, [none, top_50, itm, final_table, top_1, none] gives (0,0), (1,2),
                    // (2,4), (3,4), (4,4); the sixth entry is past the cap.
                    for (int i = 0, max = Math.Min(MaxPointCount, tour.datas.Count); i < max; i++)
                    {
                        var cur = i;
                        var result = tour.datas[i];
                        switch (result)
                        {
                            case PrizeMilestone.none:
                                locals.Add(new Vector2Int(cur, 0));
                                break;
                            case PrizeMilestone.top_50:
                                locals.Add(new Vector2Int(cur, 2));
                                break;
                            case PrizeMilestone.itm:
                            case PrizeMilestone.final_table:
                            case PrizeMilestone.top_1:
                                locals.Add(new Vector2Int(cur, 4));
                                break;
                        }
                    }
                }
                    break;
                case DetailKind.ChartY5:
                {
                    // The five-level chart gives each milestone its own y value, from none = 0 up
                    // to top_1 = 4, under the same five-entry cap.
                    for (int i = 0, max = Math.Min(MaxPointCount, tour.datas.Count); i < max; i++)
                    {
                        var cur = i;
                        var result = tour.datas[i];
                        switch (result)
                        {
                            case PrizeMilestone.none:
                                locals.Add(new Vector2Int(cur, 0));
                                break;
                            case PrizeMilestone.top_50:
                                locals.Add(new Vector2Int(cur, 1));
                                break;
                            case PrizeMilestone.itm:
                                locals.Add(new Vector2Int(cur, 2));
                                break;
                            case PrizeMilestone.final_table:
                                locals.Add(new Vector2Int(cur, 3));
                                break;
                            case PrizeMilestone.top_1:
                                locals.Add(new Vector2Int(cur, 4));
                                break;
                        }
                    }
                }
                    break;
            }

            Points.Value = locals;
        }

        public class ClubTotalViewModel : GameViewModelBase
        {
            public readonly ObsProperty<string> Amount = new(string.Empty);

            public ClubTotalViewModel(long gcKey, int clubNo, bool isPublic) : base(gcKey, clubNo, isPublic)
            {
            }

            /// <summary>
            /// Resolves ClubService from the service container on every call, looks up the club
            /// model for ClubNo and formats the amount with that club's ClubChip converter.
            /// </summary>
            public void SetClubAmount(long amount)
            {
                Amount.Value = ContextHelper.GetServiceContainer().Resolve<ClubService>().GetClubModel(ClubNo.Value).Converters.ClubChip.Convert(amount);
            }
        }

        public class PublicTotalViewModel : GameViewModelBase
        {
            public readonly ObsProperty<bool> NoPrize = new();
            public readonly ObsProperty<string> LDollarDisplay = new(string.Empty);
            public readonly ObsProperty<bool> LDollarAndElse = new(false);
            public readonly ObsProperty<string> FinalStageTicketDisplay = new(string.Empty);
            public readonly ObsProperty<bool> FinalStageTicketAndElse = new(false);
            public readonly ObsProperty<string> Stage2TicketDisplay = new(string.Empty);
            public readonly ObsProperty<bool> Stage2TicketAndElse = new(false);
            public readonly ObsProperty<string> Stage1TicketDisplay = new(string.Empty);

            public PublicTotalViewModel(long gcKey, int clubNo, bool isPublic) : base(gcKey, clubNo, isPublic)
            {
            }

            /// <summary>
            /// Each item counts as present when it is non-zero, so negative values also show. Each
            /// AndElse flag is true when its item is present and any later item in the order prize,
            /// final, stage 2, stage 1 is present. For example, (0, 1, 0, 2) gives NoPrize false,
            /// FinalStageTicketDisplay "x2", FinalStageTicketAndElse true and Stage1TicketDisplay
            /// "x1".
            /// </summary>
            public void SetPrizeAndTickets(long prize, int stage1Tickets, int stage2Tickets, int finalStageTickets)
            {
                var hasLDollar = prize != 0;
                var hasFinalStageTicket = finalStageTickets != 0;
                var hasStage2Ticket = stage2Tickets != 0;
                var hasStage1Ticket = stage1Tickets != 0;
                
                NoPrize.Value = !hasLDollar && !hasFinalStageTicket && !hasStage2Ticket && !hasStage1Ticket;
                LDollarDisplay.Value = hasLDollar ? NumberFormatting.FormatSignedChips(prize, false, ScalingMode.NotScaled) : string.Empty;
                LDollarAndElse.Value = hasLDollar && (hasFinalStageTicket || hasStage2Ticket || hasStage1Ticket);
                FinalStageTicketDisplay.Value = hasFinalStageTicket ? "x" + finalStageTickets : string.Empty;
                FinalStageTicketAndElse.Value = hasFinalStageTicket && (hasStage2Ticket || hasStage1Ticket);
                Stage2TicketDisplay.Value = hasStage2Ticket ? "x" + stage2Tickets : string.Empty;
                Stage2TicketAndElse.Value = hasStage2Ticket && hasStage1Ticket;
                Stage1TicketDisplay.Value = hasStage1Ticket ? "x" + stage1Tickets : string.Empty;
            }
        }
        
        /// <summary>
        /// Chooses which tour detail is filled: None fills nothing, SNG fills the counters, ChartY3
        /// uses y values 0, 2 and 4, and ChartY5 uses 0 to 4.
        /// </summary>
        public enum DetailKind
        {
            None,
            SNG,
            ChartY3,
            ChartY5
        }
    }

    /// <summary>
    /// Groups the stat bars by street. Self stats fill all sixteen bars; opponent stats fill only
    /// the five preflop bars.
    /// </summary>
    public class StatsViewModel : GameViewModelBase
    {
        public readonly ObsProperty<string> Hands = new(string.Empty);
        public readonly PreflopStats Preflop = new();
        public readonly FlopStats Flop = new();
        public readonly TurnStats Turn = new();
        public readonly RiverStats River = new();

        public StatsViewModel(long gcKey, int clubNo, bool isPublic) : base(gcKey, clubNo, isPublic)
        {
        }

        /// <summary>
        /// The force flag is passed to every bar's TrySetValue, but the hand count is always set
        /// with force false.
        /// </summary>
        public void ApplySelfStats(PokerMessages.P_Profile_Self_SmartHud_Stat stat, bool force)
        {
            Preflop.VPIP.Percent.TrySetValue(stat.VpipBps, force);
            Preflop.PFR.Percent.TrySetValue(stat.PerBps, force);
            Preflop.ATS.Percent.TrySetValue(stat.AtsBps, force);
            Preflop.N3BET.Percent.TrySetValue(stat.ThreeBetBps, force);
            Preflop.CBET.Percent.TrySetValue(stat.cbet_bps, force);
            
            Flop.CB.Percent.TrySetValue(stat.flop_cb_bps, force);
            Flop.FCB.Percent.TrySetValue(stat.flop_fcb_bps, force);
            Flop.CCB.Percent.TrySetValue(stat.flop_ccb_bps, force);
            Flop.RCB.Percent.TrySetValue(stat.flop_rcb_bps, force);

            Turn.CB.Percent.TrySetValue(stat.turn_cb_bps, force);
            Turn.FCB.Percent.TrySetValue(stat.turn_fcb_bps, force);
            Turn.CCB.Percent.TrySetValue(stat.turn_ccb_bps, force);
            Turn.RCB.Percent.TrySetValue(stat.turn_rcb_bps, force);
            
            River.WT.Percent.TrySetValue(stat.WtsdBps, force);
            River.WSD.Percent.TrySetValue(stat.WmsdBps, force);
            River.TAF.Percent.TrySetValue(stat.TafBps, force);
            
            Hands.TrySetValue(NumberFormatting.ToGroupedString(stat.hand_cnt), false);
        }

        /// <summary>
        /// Writes only the preflop bars and the hand count. The flop, turn and river bars keep any
        /// values from an earlier ApplySelfStats on this instance.
        /// </summary>
        public void ApplyOpponentStats(PokerMessages.P_Profile_SmartHud_Stat stat, bool force)
        {
            Preflop.VPIP.Percent.TrySetValue(stat.VpipBps, force);
            Preflop.PFR.Percent.TrySetValue(stat.PerBps, force);
            Preflop.ATS.Percent.TrySetValue(stat.AtsBps, force);
            Preflop.N3BET.Percent.TrySetValue(stat.ThreeBetBps, force);
            Preflop.CBET.Percent.TrySetValue(stat.cbet_bps, force);
            Hands.TrySetValue(NumberFormatting.ToGroupedString(stat.hand_cnt), false);
        }

        public class PreflopStats : ObservableObject
        {
            public readonly SectionBarViewModel VPIP;
            public readonly SectionBarViewModel PFR;
            public readonly SectionBarViewModel ATS;
            public readonly SectionBarViewModel N3BET;
            public readonly SectionBarViewModel CBET;

            /// <summary>
            /// Every bar here uses Digit 0. Red starts at -float.Epsilon, just below zero, so a
            /// value of exactly 0 still lies past red's start. For example, a VPIP of 0.25 lies
            /// between yellow's 0.21 and green's 0.36.
            /// </summary>
            public PreflopStats()
            {
                VPIP = new SectionBarViewModel(0, -float.Epsilon, 0.11f, 0.21f, 0.36f);
                PFR = new SectionBarViewModel(0, -float.Epsilon, 0.11f, 0.21f, 0.31f);
                ATS = new SectionBarViewModel(0, -float.Epsilon, 0.11f, 0.26f, 0.41f);
                N3BET = new SectionBarViewModel(0, -float.Epsilon, 0.05f, 0.1f, 0.16f);
                CBET = new SectionBarViewModel(0, -float.Epsilon, 0.34f, 0.49f, 0.64f);
            }
        }
        
        public class FlopStats : ObservableObject
        {
            public readonly SectionBarViewModel CB;
            public readonly SectionBarViewModel CCB;
            public readonly SectionBarViewModel FCB;
            public readonly SectionBarViewModel RCB;

            /// <summary>
            /// Same pattern as preflop. RCB's thresholds (0.06, 0.11, 0.16) are the narrowest; CB's
            /// are spaced 0.20 apart.
            /// </summary>
            public FlopStats()
            {
                CB = new SectionBarViewModel(0, -float.Epsilon, 0.31f, 0.51f, 0.71f);
                CCB = new SectionBarViewModel(0, -float.Epsilon, 0.11f, 0.21f, 0.31f);
                FCB = new SectionBarViewModel(0, -float.Epsilon, 0.46f, 0.56f, 0.66f);
                RCB = new SectionBarViewModel(0, -float.Epsilon, 0.06f, 0.11f, 0.16f);
            }
        }
        
        public class TurnStats : ObservableObject
        {
            public readonly SectionBarViewModel CB;
            public readonly SectionBarViewModel CCB;
            public readonly SectionBarViewModel FCB;
            public readonly SectionBarViewModel RCB;

            /// <summary>
            /// Turn thresholds differ from flop for CB, CCB and FCB; RCB uses the same 0.06, 0.11,
            /// 0.16 starts.
            /// </summary>
            public TurnStats()
            {
                CB = new SectionBarViewModel(0, -float.Epsilon, 0.36f, 0.46f, 0.56f);
                CCB = new SectionBarViewModel(0, -float.Epsilon, 0.16f, 0.26f, 0.36f);
                FCB = new SectionBarViewModel(0, -float.Epsilon, 0.26f, 0.36f, 0.51f);
                RCB = new SectionBarViewModel(0, -float.Epsilon, 0.06f, 0.11f, 0.16f);
            }
        }
        
        public class RiverStats : ObservableObject
        {
            public readonly SectionBarViewModel WT;
            public readonly SectionBarViewModel WSD;
            public readonly SectionBarViewModel TAF;

            /// <summary>
            /// TAF's green starts at 0.65, while WT's sections are only 0.05 apart.
            /// </summary>
            public RiverStats()
            {
                WT = new SectionBarViewModel(0, -float.Epsilon, 0.21f, 0.26f, 0.31f);
                WSD = new SectionBarViewModel(0, -float.Epsilon, 0.26f, 0.51f, 0.76f);
                TAF = new SectionBarViewModel(0, -float.Epsilon, 0.36f, 0.51f, 0.65f);
            }
        }
    }
}
