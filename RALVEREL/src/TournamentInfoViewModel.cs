/*
 * Builds the display text for a poker table's tournament info panel. Every value is read from the
 * table view model's Tournament data, and each is shown both as a compact tile (Shunk) and as an
 * expanded row. GetTableStage sorts the table into one of five stages. RefreshView fills every
 * field and then copies a subset of tiles into the four-slot Shrunks grid, choosing by stage,
 * target-stack mode and multiday mode. RebuildRankPrizes rebuilds the payout rows whenever a new
 * prize list arrives; RefreshView restyles those rows only when the late-registration flag flips.
 */
using System;
using System.Linq;
using RALVEREL;
using Loxodon.Framework.Observables;
using UnityEngine;

public class TournamentInfoViewModel : PanelViewModel {
    /// <summary>
    /// Takes the club number once here; RebuildRankPrizes uses this captured copy, while
    /// RefreshView reads _tableVm.ClubNo afresh on each call.
    /// </summary>
    public TournamentInfoViewModel(HoldemTableViewModel tableVm, Loxodon.Framework.Services.IServiceContainer container, long gcKey) : base(container, gcKey) {
        _tableVm = tableVm;
        _clubNo = _tableVm.ClubNo;

        // Tile colours are set only here and RefreshView never changes them, so the grid copies
        // made by CopyStateFrom carry these colours into the grid slots.
        Level.Shunk.ContentColor.Value = Color.white;
        LateReg.Shunk.ContentColor.Value = Color.white;
        // This RGB matches the #FEED31 tag that RefreshView puts around the target stack in the
        // expanded row.
        TargetStack.Shunk.ContentColor.Value = new Color(254 / 255f, 237 / 255f, 49 / 255f, 1f);
        AverageStack.Shunk.ContentColor.Value = new Color(88 / 255f, 190 / 255f, 1f, 1f);
        MinStack.Shunk.ContentColor.Value = new Color(88 / 255f, 190 / 255f, 1f, 1f);

        EndTime.Shunk.ContentColor.Value = Color.white;
        Prize.Shunk.ContentColor.Value = new Color(1f, 215 / 255f, 56 / 255f, 1f);
        PlacesPaid.Shunk.ContentColor.Value = new Color(109 / 255f, 215 / 255f, 60 / 255f, 1f);
        FirstPrize.Shunk.ContentColor.Value = new Color(1f, 215 / 255f, 56 / 255f, 1f);
        NextPrize.Shunk.ContentColor.Value = new Color(1f, 215 / 255f, 56 / 255f, 1f);
        PrizeLeft.Shunk.ContentColor.Value = new Color(1f, 215 / 255f, 56 / 255f, 1f);
        MyRank.Shunk.ContentColor.Value = Color.white;
        PlayersLeft.Shunk.ContentColor.Value = Color.white;

        // Set here as well so bindings have a value before the first RefreshView; RefreshView
        // recomputes it and stops early for non-tournament tables.
        IsTour.Value = PokerGameExtensions.IsTournamentOrSng(_tableVm.SiNo);
    }

    /// <summary>
    /// 플레이어의 상태에 따라 노출을 변경합니다.
    /// </summary>
    private TableStage GetTableStage() {
        var da = _tableVm.Tournament.DataInfo;
        var pi = _tableVm.Tournament.PlayerInfo;
        var prizeInfo = _tableVm.Tournament.PrizeInfo;
        // A null DataInfo, or a state value of 4 or more, forces TimerState.none, so late
        // registration can never win once state reaches 4.
        var lrState = null == da || (int)da.state >= 4 ? TimerState.none : da.lr_state;

        // The checks run in priority order. Late registration beats final table, which beats
        // in-the-money, which beats bubble. For example, a final table that is also in the money
        // reports FinalTable.
        if (lrState == TimerState.time ||
            lrState == TimerState.standby) {
            return TableStage.LateRegistration;
        }
        else if (_tableVm.Tournament.FinalTable.Value) {
            return TableStage.FinalTable;
        }
        else if (null != pi && pi.IsInTheMoney) {
            return TableStage.InTheMoney;
        }
        else if (null != pi && null != prizeInfo && pi.remain_players == prizeInfo.itm_rank + 1) {
            return TableStage.Bubble;
        }

        return TableStage.Running;
    }

    /// <summary>
    /// 입력 데이터에 따라 변경 합니다.
    /// </summary>
    public void RefreshView() {
        // Non-tournament tables return here, so every field below keeps whatever value it had
        // before.
        IsTour.Value = PokerGameExtensions.IsTournamentOrSng(_tableVm.SiNo);
        if (IsTour.Value == false) return;

        var da = _tableVm.Tournament.DataInfo;
        var pi = _tableVm.Tournament.PlayerInfo;
        var prizeInfo = _tableVm.Tournament.PrizeInfo;
        var prl = _tableVm.Tournament.PrizeListInfo;
        var rankInfo = _tableVm.Tournament.RankInfo;
        var stackInfo = _tableVm.Tournament.StackInfo;
        var tourlevelInfo = _tableVm.Tournament.LevelInfo;

        var state = GetTableStage();

        // A target stack above zero switches on the target-stack grid layout used at the end of
        // this method.
        IsHitHAndRun.Value = null != da && da.taget_stack > 0;

        var inLr = state == TableStage.LateRegistration;

        // The prize rows are restyled only when the flag actually changes, not on every refresh.
        if (InLr.Value != inLr) {
            InLr.Value = inLr;

            foreach (var prize in RankPrizes) {
                prize.ApplyStyleWhenNotInLr(InLr.Value);
            }
        }

        // Reads lr_state straight from the data; unlike GetTableStage, it does not apply the state
        // >= 4 override.
        var lrState = null != da ? da.lr_state : TimerState.none;
        var isReg = _tableVm.Tournament.CanShowRank();
        var type = null != da ? da.multiday_step : DayStage.none;
        // multidayRank stays 0 when there is no data. The NextBlinds check and the PlacesPaid
        // switch both treat 0 as the non-multiday case.
        var multidayRank = null != da ? GeneralExtensions.GetDayNumber(da.multiday_step) : 0;
        var multidayEndBlindLevel = null != da ? da.multiday_end_blind_level : 0;

        IsMultidayNotFinal.Value = type != DayStage.none && type != DayStage.day_final;

        Level.Expanded.Title.Value = Level.Shunk.Title.Value = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_mtt_info_level"), _tableVm.Tournament.CurrentLevel);
        // A positive StopBlindsTime is formatted as it is. Otherwise the content is the countdown
        // from now to CurrentBlindsTime, converted from Unix time to local time.
        Level.Expanded.Content.Value = Level.Shunk.Content.Value =
            (null == da || null == tourlevelInfo) ? Empty :
            (_tableVm.Tournament.StopBlindsTime > 0) ?
               TimeHelpers.FormatMinutesColonSeconds(_tableVm.Tournament.StopBlindsTime, false) :
               TimeHelpers.FormatMinutesColonSeconds(TimeHelpers.SecondsBetween(
                   DateTime.Now,
                   TimeHelpers.UnixToLocalDate(_tableVm.Tournament.CurrentBlindsTime, true)), false);

        LateReg.Shunk.Title.Value =
            Singleton2<LocalizationManager>.Instance.Translate("label_mtt_info_status_lr");
        if (null == da)
            LateReg.Shunk.Content.Value = Empty;
        else
            LateReg.Shunk.Content.Value =
                TimeHelpers.FormatElapsed(TimerState.time == lrState ?
                                               TimeHelpers.SecondsBetween(
                                                   DateTime.Now,
                                                   TimeHelpers.UnixToLocalDate(da.lr_end_time, true))
                                               : da.lr_end_time);

        CurrentBlinds.Expanded.Content.Value = null == da ? Empty :
            NumberFormatting.FormatBlindAnte(PokerGameExtensions.IsTournamentOrSng(_tableVm.SiNo), _tableVm.ClubNo, _tableVm.SB, _tableVm.BB, _tableVm.Ante, _tableVm.SiNo);

        // On a multiday table at its day-ending blind level, the next-blinds row drops its title
        // and instead shows the final-blind text with the day number.
        if (multidayRank != 0 && _tableVm.Tournament.CurrentLevel == multidayEndBlindLevel) {

            NextBlinds.Expanded.Title.Value = string.Empty;
            NextBlinds.Expanded.Content.Value = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_final_blind"), multidayRank);
        }
        else {
            NextBlinds.Expanded.Title.Value = Singleton2<LocalizationManager>.Instance.Translate("label_mtt_info_next_blinds");
            NextBlinds.Expanded.Content.Value = null == da ? Empty :
                NumberFormatting.FormatBlindAnte(PokerGameExtensions.IsTournamentOrSng(_tableVm.SiNo), _tableVm.ClubNo, _tableVm.Tournament.NextSB, _tableVm.Tournament.NextBB, _tableVm.Tournament.NextAnte, _tableVm.SiNo);
        }

        UseBreakTime.Value = null != da && da.break_time_yn;
        // When break time is off, InBreakTime and NextBreak are not written, so they keep their
        // previous values.
        if (UseBreakTime.Value) {
            InBreakTime.Value = null != tourlevelInfo && tourlevelInfo.curr_break_time_in_yn;
            // During a break, or without level info, the countdown is blank; otherwise it counts
            // down to break_time_sv_time.
            NextBreak.Expanded.Content.Value = (InBreakTime.Value || null == tourlevelInfo) ? string.Empty :
                string.Format(TimeHelpers.FormatMinutesColonSeconds(
                    TimeHelpers.SecondsBetween(
                        DateTime.Now,
                        TimeHelpers.UnixToLocalDate(tourlevelInfo.break_time_sv_time, true)), false));
        }

        MyRank.Shunk.Title.Value =
            Singleton2<LocalizationManager>.Instance.Translate("label_mtt_info_my_rank"); // (me / players total)

        // Shows the rank wrapped in a colour tag, then the remaining player count, e.g. "12 / 340"
        // with the 12 coloured; either object being null gives the "-" placeholder.
        MyRank.Shunk.Content.Value = null == rankInfo || null == pi ? Empty
            : "<color=#6DD73C>" + NumberFormatting.ToGroupedString(rankInfo.rank) + "</color> / " + NumberFormatting.ToGroupedString(pi.remain_players);
        // The expanded rank is shown as an ordinal, and only when CanShowRank allows it.
        MyRank.Expanded.Content.Value = !isReg || null == rankInfo ? Empty : NumberFormatting.ToOrdinalText(rankInfo.rank);

        PlayersLeft.Shunk.Title.Value = Singleton2<LocalizationManager>.Instance.Translate("label_player_left");
        PlayersLeft.Shunk.Content.Value = null == pi ? Empty :
             NumberFormatting.ToGroupedString(pi.remain_players);
        PlayersLeft.Expanded.Content.Value = null == pi ? Empty : string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_a_of_b"), NumberFormatting.ToGroupedString(pi.remain_players), NumberFormatting.ToGroupedString(pi.reg_players));

        PlacesPaid.Shunk.Title.Value = Singleton2<LocalizationManager>.Instance.Translate("lable_place_paid");
        // A multidayRank from 1 to 3 shows the multiday paid-places text with multidayRank + 1
        // (day 2 shows 3). A value of 4 shows the final multiday text. Any other value, including
        // 0, shows itm_rank with digit grouping.
        switch (multidayRank) {
            case 1:
            case 2:
            case 3:
                PlacesPaid.Shunk.Content.Value = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_multi_itm"), multidayRank + 1);
                break;
            case 4:
                PlacesPaid.Shunk.Content.Value = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_multi_itm_final"));
                break;
            default:
                PlacesPaid.Shunk.Content.Value = null != prizeInfo ? NumberFormatting.ToGroupedString(prizeInfo.itm_rank) : string.Empty;
                break;
        }
        // The expanded row just mirrors the tile, so it must follow the switch above.
        PlacesPaid.Expanded.Content.Value = PlacesPaid.Shunk.Content.Value;

        TargetStack.Shunk.Title.Value = Singleton2<LocalizationManager>.Instance.Translate("label_target_stack");
        TargetStack.Shunk.Content.Value = (null == da || null == stackInfo) ? Empty :
                                NumberFormatting.FormatChipsForMode(true, _tableVm.ClubNo, da.taget_stack);

        TargetStack.Expanded.Title.Value = $"{Singleton2<LocalizationManager>.Instance.Translate("label_chips_in_play")} / {Singleton2<LocalizationManager>.Instance.Translate("label_target_stack")}";
        // Shows total chips in play against the target stack, e.g. "1,200,000 / 1,500,000", with
        // the target part in its colour tag.
        TargetStack.Expanded.Content.Value = (null == da || null == stackInfo) ? Empty :
                                $"{NumberFormatting.FormatChipsForMode(true, _tableVm.ClubNo, stackInfo.total_stack)} / " + $"<color=#FEED31>{NumberFormatting.FormatChipsForMode(true, _tableVm.ClubNo, da.taget_stack)}</color>";

        LargestStack.Expanded.Content.Value = null == stackInfo ? Empty : NumberFormatting.FormatChipsForMode(true, _tableVm.ClubNo, stackInfo.max);

        AverageStack.Shunk.Title.Value = Singleton2<LocalizationManager>.Instance.Translate("label_avg_stack");
        AverageStack.Expanded.Content.Value = AverageStack.Shunk.Content.Value = null == stackInfo ? Empty :
                                  NumberFormatting.FormatChipsForMode(true, _tableVm.ClubNo, stackInfo.average);

        MinStack.Shunk.Title.Value = Singleton2<LocalizationManager>.Instance.Translate("label_min_stack");
        MinStack.Expanded.Content.Value = MinStack.Shunk.Content.Value = null == stackInfo ? Empty :
                              NumberFormatting.FormatChipsForMode(true, _tableVm.ClubNo, stackInfo.min);

        Prize.Shunk.Title.Value = Singleton2<LocalizationManager>.Instance.Translate("label_prize");
        Prize.Shunk.Content.Value = _tableVm.Tournament.BuildTotalPrizeText();

        TotalPrize.Expanded.Content.Value = _tableVm.Tournament.BuildPrizeListText();

        PrizeLeft.Shunk.Title.Value = Singleton2<LocalizationManager>.Instance.Translate("label_prize_left");
        var prizeLeft = _tableVm.Tournament.BuildRemainPrizeText();
        // A blank or whitespace-only result from BuildRemainPrizeText becomes the "-" placeholder.
        PrizeLeft.Expanded.Content.Value = PrizeLeft.Shunk.Content.Value = string.IsNullOrWhiteSpace(prizeLeft) ? Empty : prizeLeft;

        FirstPrize.Shunk.Title.Value = $"{NumberFormatting.ToOrdinalText(1)} {Singleton2<LocalizationManager>.Instance.Translate("label_prize")}";
        // Copies ty, amount, added_amount and name from the first prize range into a P_Rank_Prize
        // for FormatRankPrize. An absent or empty list gives an empty string instead of the
        // placeholder.
        FirstPrize.Shunk.Content.Value = (null == prl || prl.prize_range_list.Count == 0) ? "" :
            _tableVm.FormatRankPrize(
                    new PokerMessages.P_Rank_Prize()
                    {
                        ty = prl.prize_range_list[0].ty,
                        amount = prl.prize_range_list[0].amount,
                        added_amount = prl.prize_range_list[0].added_amount,
                        name = prl.prize_range_list[0].name,
                    });

        // Only on the bubble, with prize info present, is the title the ordinal of the last paid
        // place plus the prize label (itm_rank 10 gives the 10th place text). Otherwise it is the
        // generic next-prize label.
        var nextItm = null == prizeInfo || state != TableStage.Bubble
            ? Singleton2<LocalizationManager>.Instance.Translate("label_mtt_info_next_prize")
            : $"{NumberFormatting.ToOrdinalText(prizeInfo.itm_rank)} {Singleton2<LocalizationManager>.Instance.Translate("label_prize")}";

        NextPrize.Shunk.Title.Value = nextItm;
        NextPrize.Shunk.Content.Value = _tableVm.Tournament.BuildPlayerPrizeText();

        EndTime.Shunk.Title.Value = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_end_time"));
        // This reuses the level label format, filled with the day's end blind level, and shows 0
        // when there is no data.
        EndTime.Shunk.Content.Value = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_mtt_info_level"), null == da ? 0 : da.multiday_end_blind_level);

        // The template is chosen by two flags: whether bounty_ty is 0, and whether the next step
        // is the final. All four templates get the same arguments: day number, payout type as an
        // int, end blind level, and day number + 1.
        MultiDayPrize.Value = null == da ? "-" : string.Format(
            (da.bounty_ty == 0) ? (da.multiday_next_final_step) ? Singleton2<LocalizationManager>.Instance.Translate("msg_multi_day_prize_info_final") : Singleton2<LocalizationManager>.Instance.Translate("msg_multi_day_prize_info")
                : (da.multiday_next_final_step) ? Singleton2<LocalizationManager>.Instance.Translate("msg_multi_day_prize_info_bounty_final") : Singleton2<LocalizationManager>.Instance.Translate("msg_multi_day_prize_info_bounty"),
            multidayRank, (int)da.auto_payout_ty, multidayEndBlindLevel, multidayRank + 1);

        // CopyStateFrom takes a snapshot of the values, not a binding. That is why the grid is
        // filled only after every tile above is up to date, and why each refresh must copy again.
        Shrunks.LT.CopyStateFrom(Level.Shunk);

        // Target-stack mode wins over multiday mode. In this branch the bottom-left slot always
        // shows the target stack.
        if (IsHitHAndRun.Value) {
            switch (state) {
                case TableStage.LateRegistration:
                    Shrunks.LB.CopyStateFrom(TargetStack.Shunk);
                    Shrunks.RT.CopyStateFrom(Prize.Shunk);
                    // isReg chooses between the player's own rank and the players-left count, both
                    // here and in the branches below.
                    Shrunks.RB.CopyStateFrom(isReg ? MyRank.Shunk : PlayersLeft.Shunk);
                    break;

                case TableStage.Running:
                    Shrunks.LB.CopyStateFrom(TargetStack.Shunk);
                    Shrunks.RT.CopyStateFrom(PrizeLeft.Shunk);
                    Shrunks.RB.CopyStateFrom(isReg ? MyRank.Shunk : PlayersLeft.Shunk);
                    break;

                case TableStage.Bubble:
                    Shrunks.LB.CopyStateFrom(TargetStack.Shunk);
                    Shrunks.RT.CopyStateFrom(PrizeLeft.Shunk);
                    Shrunks.RB.CopyStateFrom(isReg ? MyRank.Shunk : PlayersLeft.Shunk);
                    break;

                case TableStage.InTheMoney:
                    Shrunks.LB.CopyStateFrom(TargetStack.Shunk);
                    Shrunks.RT.CopyStateFrom(PrizeLeft.Shunk);
                    Shrunks.RB.CopyStateFrom(isReg ? MyRank.Shunk : PlayersLeft.Shunk);
                    break;
                case TableStage.FinalTable:
                    Shrunks.LB.CopyStateFrom(TargetStack.Shunk);
                    Shrunks.RT.CopyStateFrom(PrizeLeft.Shunk);
                    Shrunks.RB.CopyStateFrom(NextPrize.Shunk);
                    break;
            }
        }
        else if (IsMultidayNotFinal.Value) {
            switch (state) {
                case TableStage.LateRegistration:
                    Shrunks.LB.CopyStateFrom(LateReg.Shunk);
                    Shrunks.RT.CopyStateFrom(EndTime.Shunk);
                    Shrunks.RB.CopyStateFrom(isReg ? MyRank.Shunk : PlayersLeft.Shunk);
                    break;

                case TableStage.Running:
                    Shrunks.LB.CopyStateFrom(AverageStack.Shunk);
                    Shrunks.RT.CopyStateFrom(EndTime.Shunk);
                    Shrunks.RB.CopyStateFrom(isReg ? MyRank.Shunk : PlayersLeft.Shunk);
                    break;

                case TableStage.Bubble:
                    Shrunks.LB.CopyStateFrom(MinStack.Shunk);
                    Shrunks.RT.CopyStateFrom(EndTime.Shunk);
                    Shrunks.RB.CopyStateFrom(isReg ? MyRank.Shunk : PlayersLeft.Shunk);
                    break;

                case TableStage.InTheMoney:
                    Shrunks.LB.CopyStateFrom(AverageStack.Shunk);
                    Shrunks.RT.CopyStateFrom(EndTime.Shunk);
                    Shrunks.RB.CopyStateFrom(isReg ? MyRank.Shunk : PlayersLeft.Shunk);
                    break;
                case TableStage.FinalTable:
                    Shrunks.LB.CopyStateFrom(AverageStack.Shunk);
                    Shrunks.RT.CopyStateFrom(EndTime.Shunk);
                    Shrunks.RB.CopyStateFrom(isReg ? MyRank.Shunk : PlayersLeft.Shunk);
                    break;
            }
        }
        else {
            // Single-day tournaments change all three slots with the stage. At the final table,
            // the first prize, prize left and next prize replace the rank tile.
            switch (state) {
                case TableStage.LateRegistration:
                    Shrunks.LB.CopyStateFrom(LateReg.Shunk);
                    Shrunks.RT.CopyStateFrom(Prize.Shunk);
                    Shrunks.RB.CopyStateFrom(isReg ? MyRank.Shunk : PlayersLeft.Shunk);
                    break;

                case TableStage.Running:
                    Shrunks.LB.CopyStateFrom(AverageStack.Shunk);
                    Shrunks.RT.CopyStateFrom(PlacesPaid.Shunk);
                    Shrunks.RB.CopyStateFrom(isReg ? MyRank.Shunk : PlayersLeft.Shunk);
                    break;

                case TableStage.Bubble:
                    Shrunks.LB.CopyStateFrom(MinStack.Shunk);
                    Shrunks.RT.CopyStateFrom(NextPrize.Shunk);
                    Shrunks.RB.CopyStateFrom(isReg ? MyRank.Shunk : PlayersLeft.Shunk);
                    break;

                case TableStage.InTheMoney:
                    Shrunks.LB.CopyStateFrom(NextPrize.Shunk);
                    Shrunks.RT.CopyStateFrom(PrizeLeft.Shunk);
                    Shrunks.RB.CopyStateFrom(isReg ? MyRank.Shunk : PlayersLeft.Shunk);
                    break;
                case TableStage.FinalTable:
                    Shrunks.LB.CopyStateFrom(FirstPrize.Shunk);
                    Shrunks.RT.CopyStateFrom(PrizeLeft.Shunk);
                    Shrunks.RB.CopyStateFrom(NextPrize.Shunk);
                    break;
            }
        }
    }

    /// <summary>
    /// Replaces every row with the incoming list. InLr is recomputed first so each new row is
    /// styled for the current stage. Because InLr is set here, the next RefreshView restyles rows
    /// only if the stage changes again.
    /// </summary>
    public void RebuildRankPrizes(TournamentPackets.P_TGM_Prize_List_INFO prizeList) {
        InLr.Value = GetTableStage() == TableStage.LateRegistration;
        RankPrizes.Clear();
        // Each row gets the same registered, busted and winner counts from the packet, plus its
        // own prize range.
        RankPrizes.AddRange(prizeList.prize_range_list
            .Select(range => new RankPrizeItem(InLr.Value, _clubNo, prizeList.reg_user_cnt, prizeList.bust_out_user_cnt, prizeList.win_user_cnt, range))
            .ToArray());
    }

    /// <summary>
    /// Shared placeholder for any value that cannot be built because its source data is null.
    /// </summary>
    private const string Empty = "-";

    public readonly ObsProperty<bool> InLr = new ObsProperty<bool>();
    public readonly ObsProperty<bool> IsTour = new ObsProperty<bool>();
    public readonly ObsProperty<bool> IsHitHAndRun = new ObsProperty<bool>();
    public readonly ObsProperty<bool> IsMultidayNotFinal = new ObsProperty<bool>();

    /// <summary>
    /// Each StatField pairs a compact tile with an expanded row. Some fields, such as
    /// CurrentBlinds, NextBreak, LargestStack and TotalPrize, are written only on their expanded
    /// side.
    /// </summary>
    public readonly StatField Level = new StatField();

    public readonly StatField LateReg = new StatField();

    public readonly StatField CurrentBlinds = new StatField();

    public readonly StatField NextBlinds = new StatField();

    public readonly ObsProperty<bool> UseBreakTime = new ObsProperty<bool>();
    public readonly ObsProperty<bool> InBreakTime = new ObsProperty<bool>();

    public readonly StatField NextBreak = new StatField();

    public readonly StatField TargetStack = new StatField();

    public readonly StatField LargestStack = new StatField();

    public readonly StatField AverageStack = new StatField();

    public readonly StatField MinStack = new StatField();

    public readonly StatField EndTime = new StatField();

    public readonly StatField Prize = new StatField();

    public readonly StatField TotalPrize = new StatField();

    public readonly StatField PlacesPaid = new StatField();

    public readonly StatField FirstPrize = new StatField();

    public readonly StatField NextPrize = new StatField();

    public readonly StatField PrizeLeft = new StatField();

    /// <summary>
    /// Starts empty and is written on every tournament refresh; when DataInfo is null it holds the
    /// literal "-".
    /// </summary>
    public readonly ObsProperty<string> MultiDayPrize = new ObsProperty<string>(string.Empty);

    public readonly StatField MyRank = new StatField();

    public readonly StatField PlayersLeft = new StatField();

    /// <summary>
    /// Holds the four grid slots filled at the end of RefreshView. LT always shows the level tile.
    /// </summary>
    public readonly ShrunkGrid Shrunks = new ShrunkGrid();

    /// <summary>
    /// Filled only by RebuildRankPrizes and restyled in place by RefreshView.
    /// </summary>
    public readonly ObservableList<RankPrizeItem> RankPrizes = new ObservableList<RankPrizeItem>();

    private readonly int _clubNo;
    private HoldemTableViewModel _tableVm;

    public class StatField : ObservableObject {
        public readonly ShrunkText Shunk = new ShrunkText();
        public readonly ExpandedText Expanded = new ExpandedText();
        public StatField() : base() {
        }
    }

    public class TitledText : ObservableObject {
        public readonly ObsProperty<string> Title = new ObsProperty<string>(string.Empty);
        public readonly ObsProperty<string> Content = new ObsProperty<string>(string.Empty);
        public TitledText() : base() {
        }
    }

    public class ExpandedText : TitledText {
        public ExpandedText() : base() {
        }
    }

    public class ShrunkText : TitledText {
        public readonly ObsProperty<Color> ContentColor = new ObsProperty<Color>(Color.white);
        public ShrunkText() : base() {
        }
        /// <summary>
        /// Copies title, content and colour, so a grid slot looks the same as the tile it was
        /// copied from at that moment.
        /// </summary>
        public void CopyStateFrom(ShrunkText source) {
            Title.Value = source.Title.Value;
            Content.Value = source.Content.Value;
            ContentColor.Value = source.ContentColor.Value;
        }
    }

    public class ShrunkGrid : ObservableObject {
        public readonly ShrunkText LT = new ShrunkText();
        public readonly ShrunkText LB = new ShrunkText();
        public readonly ShrunkText RT = new ShrunkText();
        public readonly ShrunkText RB = new ShrunkText();
        public ShrunkGrid() : base() {
        }
    }

    /// <summary>
    /// One payout row showing a rank range and its prize. It keeps the packet counts so the row can
    /// be re-coloured later without being rebuilt.
    /// </summary>
    public class RankPrizeItem : ObservableObject {
        private const string RangeFormat = "{0} ~ {1}";

        private static Color _prizeColorDefault = new Color(1f, 215 / 255f, 56 / 255f, 1f);
        private static Color _prizeColorPaid = new Color(81 / 255f, 84 / 255f, 88 / 255f, 1f);
        private static Color _rankColorDefault = new Color(157 / 255f, 161 / 255f, 168 / 255f, 1f);
        private static Color _rankColorPaid = new Color(81 / 255f, 84 / 255f, 88 / 255f, 1f);

        private int _regUserCount;
        private int _bustOutUserCount;
        private int _winUserCount;
        private PokerMessages.P_Rank_Prize_Range _range;

        public readonly ObsProperty<string> RankRange = new ObsProperty<string>(string.Empty);
        public readonly ObsProperty<Color> RankColor = new ObsProperty<Color>();
        public readonly ObsProperty<string> Prize = new ObsProperty<string>(string.Empty);
        public readonly ObsProperty<Color> PrizeColor = new ObsProperty<Color>();

        public RankPrizeItem(bool inLr, int clubNo, int regUserCount, int bustOutUserCount, int winUserCount, PokerMessages.P_Rank_Prize_Range range) {
            _regUserCount = regUserCount;
            _bustOutUserCount = bustOutUserCount;
            _winUserCount = winUserCount;
            _range = range;
            // A one-place range shows a single number; otherwise the range is formatted with
            // RangeFormat, e.g. rank 9 with end_rank 12 gives "9 ~ 12".
            RankRange.Value = _range.rank == _range.end_rank
                ? NumberFormatting.ToGroupedString(_range.rank)
                : string.Format(RangeFormat, NumberFormatting.ToGroupedString(_range.rank), NumberFormatting.ToGroupedString(_range.end_rank));
            Prize.Value = CurrencyFactory.FormatAmount(_range.ty, clubNo, _range.name, _range.amount, true);
            ApplyStyleWhenNotInLr(inLr);
        }

        /// <summary>
        /// Greys the row when the range is already settled. Either the winner count reaches
        /// end_rank, or, outside late registration, registered minus busted players is below the
        /// range's first rank. Example: 100 registered, 92 busted leaves 8, so a 9–12 row is
        /// greyed; 3 winners greys a 1–3 row even during late registration.
        /// </summary>
        public void ApplyStyleWhenNotInLr(bool inLr) {
            var allWon = _winUserCount >= _range.end_rank;
            var passed = !inLr && _regUserCount - _bustOutUserCount < _range.rank;
            if (allWon || passed) {
                PrizeColor.Value = _prizeColorPaid;
                RankColor.Value = _rankColorPaid;
                return;
            }
            PrizeColor.Value = _prizeColorDefault;
            RankColor.Value = _rankColorDefault;
        }
    }

    /// <summary>
    /// Values are returned by GetTableStage and compared in RefreshView; the numbers are not used
    /// in any other way here.
    /// </summary>
    private enum TableStage {
        LateRegistration = 0,
        Running = 1,
        Bubble = 2,
        InTheMoney = 3,
        FinalTable = 4,
    }
}
