/*
 * Fills a fixed set of UI text rows on a poker table with either cash-table settings or tournament
 * status. SetDisp is the entry point: it clears every row, shows the component, then calls
 * BuildCashLines or BuildTournamentLines depending on the table's SiNo. The tournament path first
 * classifies the table with GetTableStage. It then picks an ordered list of InfoKind rows from
 * that stage and the tournament type, and turns each kind into zero or one localized line.
 * ApplyLines writes the resulting InfoLine values into _texts in order, sorts only the cash rows,
 * and drops lines beyond the number of text slots.
 */
using System.Collections.Generic;

namespace RALVEREL
{
    public class CenterInfo : UIMonoBehaviour
    {
        private const string Empty = "-";

        [UnityEngine.SerializeField]
        private UnityEngine.UI.Text[] _texts;

        /// <summary>
        /// Becomes true on the first SetDisp call that gets past the guard, and nothing in this
        /// class sets it back, so refresh calls made with onlyIfDisplaying do nothing until a first
        /// full display.
        /// </summary>
        private bool _onDisplaying;

        /// <summary>
        /// Builds the tournament rows in two passes: first it picks which InfoKind rows fit the
        /// tournament type and stage, then it formats each kind into a line, skipping kinds whose
        /// source data is missing.
        /// </summary>
        private List<InfoLine<InfoKind>> BuildTournamentLines(HoldemTableViewModel table)
        {
            var tournamentDataInfo = table.Tournament.DataInfo;
            var playerInfo = table.Tournament.PlayerInfo;
            var prizeInfo = table.Tournament.PrizeInfo;
            var rankInfo = table.Tournament.RankInfo;
            var stackInfo = table.Tournament.StackInfo;

            var lines = new List<InfoLine<InfoKind>>();
            // A positive taget_stack marks a target-stack tournament, and that check outranks the
            // multi-day check below.
            var hasTargetStack = tournamentDataInfo != null && tournamentDataInfo.taget_stack > 0;
            var dayStage = tournamentDataInfo == null ? DayStage.none : tournamentDataInfo.multiday_step;
            // Multi-day layouts apply only on the non-final days; a missing DataInfo or day_final
            // falls through to the single-day layout.
            var isMultiDay = dayStage != DayStage.none && dayStage != DayStage.day_final;
            var kinds = new List<InfoKind>();
            var centerInfo = GetTableStage(table);
            // Blinds count as changing only while the next level differs from the current one;
            // this controls both the timed Blind label and whether a NextBlind row appears at all.
            var isChangedBlind = table.Tournament.CurrentLevel != table.Tournament.NextLevel;
            var stopBlindsTime = table.Tournament.StopBlindsTime;
            // A positive StopBlindsTime is used as is; otherwise the value counts down from now to
            // CurrentBlindsTime, converted from a Unix time to local time.
            var time = stopBlindsTime > 0 ? stopBlindsTime : TimeHelpers.SecondsBetween(System.DateTime.Now, TimeHelpers.UnixToLocalDate(table.Tournament.CurrentBlindsTime, true));
            var isHour = 60 <= time;
            // Values of 60 or more are divided by 60 and use the mtt1 label, while smaller ones
            // are kept and use the mtt2 label: 120 gives 2 with mtt1, 45 stays 45 with mtt2.
            var blindTime = isHour ? time / 60 : time;
            var state = tournamentDataInfo == null ? TimerState.none : tournamentDataInfo.lr_state;
            var lateRegEndTime = tournamentDataInfo == null ? 0 : tournamentDataInfo.lr_end_time;
            // With no prize data the paid-places count defaults to 1; that default only reaches
            // the PlacesPaid row, because NextPrize requires prizeInfo anyway.
            var itm_rank = prizeInfo != null ? prizeInfo.itm_rank : 1;
            var isFreeRoll = table.Tournament.IsFreeroll();
            var rank = rankInfo == null ? 0 : rankInfo.rank;
            // Each branch covers all five TableStage values, so every stage gets a layout.
            // Freeroll tournaments show the player's own rank in the slot that others use for
            // players left.
            if (hasTargetStack)
            {
                switch (centerInfo)
                {
                    case TableStage.LR:
                        kinds.Add(InfoKind.Blind);
                        kinds.Add(InfoKind.NextBlind);
                        kinds.Add(InfoKind.ChipsInPlay);
                        kinds.Add(InfoKind.TargetStack);
                        kinds.Add(InfoKind.Prize);
                        kinds.Add(isFreeRoll ? InfoKind.MyRank : InfoKind.PlayersLeft);
                        break;
                    case TableStage.Running:
                    case TableStage.Bubble:
                    case TableStage.Itm:
                        kinds.Add(InfoKind.Blind);
                        kinds.Add(InfoKind.NextBlind);
                        kinds.Add(InfoKind.ChipsInPlay);
                        kinds.Add(InfoKind.TargetStack);
                        kinds.Add(InfoKind.PrizeLeft);
                        kinds.Add(isFreeRoll ? InfoKind.MyRank : InfoKind.PlayersLeft);
                        break;
                    case TableStage.FinalTable:
                        kinds.Add(InfoKind.Blind);
                        kinds.Add(InfoKind.NextBlind);
                        kinds.Add(InfoKind.ChipsInPlay);
                        kinds.Add(InfoKind.TargetStack);
                        kinds.Add(InfoKind.PrizeLeft);
                        kinds.Add(InfoKind.NextPrize);
                        break;
                }
            }
            else if (isMultiDay)
            {
                switch (centerInfo)
                {
                    case TableStage.LR:
                        kinds.Add(InfoKind.Blind);
                        kinds.Add(InfoKind.NextBlind);
                        kinds.Add(InfoKind.LateReg);
                        kinds.Add(isFreeRoll ? InfoKind.MyRank : InfoKind.PlayersLeft);
                        break;
                    case TableStage.Running:
                    case TableStage.Itm:
                    case TableStage.FinalTable:
                        kinds.Add(InfoKind.Blind);
                        kinds.Add(InfoKind.NextBlind);
                        kinds.Add(InfoKind.Average);
                        kinds.Add(isFreeRoll ? InfoKind.MyRank : InfoKind.PlayersLeft);
                        break;
                    case TableStage.Bubble:
                        kinds.Add(InfoKind.Blind);
                        kinds.Add(InfoKind.NextBlind);
                        kinds.Add(InfoKind.Min);
                        kinds.Add(isFreeRoll ? InfoKind.MyRank : InfoKind.PlayersLeft);
                        break;
                }
            }
            else
            {
                switch (centerInfo)
                {
                    case TableStage.LR:
                        kinds.Add(InfoKind.Blind);
                        kinds.Add(InfoKind.NextBlind);
                        kinds.Add(InfoKind.LateReg);
                        kinds.Add(InfoKind.Prize);
                        kinds.Add(isFreeRoll ? InfoKind.MyRank : InfoKind.PlayersLeft);
                        break;
                    case TableStage.Running:
                        kinds.Add(InfoKind.Blind);
                        kinds.Add(InfoKind.NextBlind);
                        kinds.Add(InfoKind.Average);
                        kinds.Add(InfoKind.PlacesPaid);
                        kinds.Add(isFreeRoll ? InfoKind.MyRank : InfoKind.PlayersLeft);
                        break;
                    case TableStage.Bubble:
                        kinds.Add(InfoKind.Blind);
                        kinds.Add(InfoKind.NextBlind);
                        kinds.Add(InfoKind.Min);
                        kinds.Add(InfoKind.NextPrize);
                        kinds.Add(isFreeRoll ? InfoKind.MyRank : InfoKind.PlayersLeft);
                        break;
                    case TableStage.Itm:
                        kinds.Add(InfoKind.Blind);
                        kinds.Add(InfoKind.NextBlind);
                        kinds.Add(InfoKind.PrizeLeft);
                        kinds.Add(InfoKind.NextPrize);
                        kinds.Add(isFreeRoll ? InfoKind.MyRank : InfoKind.PlayersLeft);
                        break;
                    case TableStage.FinalTable:
                        kinds.Add(InfoKind.Blind);
                        kinds.Add(InfoKind.NextBlind);
                        kinds.Add(InfoKind.PrizeLeft);
                        kinds.Add(InfoKind.FirstPrize);
                        kinds.Add(InfoKind.NextPrize);
                        break;
                }
            }

            // Kinds are handled in list order, and tournament lines are applied unsorted, so this
            // order is the on-screen order. A kind whose data is missing adds no line, and the
            // rows below it move up.
            foreach (var kind in kinds)
            {
                switch (kind)
                {
                    case InfoKind.Blind:
                        // Three label choices: a plain blind label when the level is not changing,
                        // otherwise a timed label chosen by isHour with blindTime as the second
                        // argument.
                        var format = !isChangedBlind ? string.Format(LocalizationManager.Instance.Translate("label_blind_type5"), NumberFormatting.FormatBlindAnte(PokerGameExtensions.IsTournamentOrSng(table.SiNo), table.ClubNo, table.SB, table.BB, table.Ante, table.SiNo)) :
                            isHour ? string.Format(LocalizationManager.Instance.Translate("label_table_info_blinds_mtt1"), NumberFormatting.FormatBlindAnte(PokerGameExtensions.IsTournamentOrSng(table.SiNo), table.ClubNo, table.SB, table.BB, table.Ante, table.SiNo), blindTime) :
                            string.Format(LocalizationManager.Instance.Translate("label_table_info_blinds_mtt2"), NumberFormatting.FormatBlindAnte(PokerGameExtensions.IsTournamentOrSng(table.SiNo), table.ClubNo, table.SB, table.BB, table.Ante, table.SiNo), blindTime);
                        var newItem = new InfoLine<InfoKind>(InfoKind.Blind, format, false);
                        lines.Add(newItem);
                        break;
                    case InfoKind.NextBlind:
                        // No row is added while the blinds are not changing, so that layout is one
                        // line shorter.
                        if (isChangedBlind)
                        {
                            // A nonzero multiday_end_blind_level equal to the current level means
                            // the day ends at this level, so the day-number label replaces the
                            // next-blind amounts.
                            if (tournamentDataInfo != null && tournamentDataInfo.multiday_end_blind_level != 0 && tournamentDataInfo.multiday_end_blind_level == table.Tournament.CurrentLevel)
                            {
                                var str = string.Format(LocalizationManager.Instance.Translate("label_final_blind"), GeneralExtensions.GetDayNumber(tournamentDataInfo.multiday_step));
                                lines.Add(new InfoLine<InfoKind>(InfoKind.NextBlind, str, false));
                            }
                            else
                            {
                                var format2 = string.Format(LocalizationManager.Instance.Translate("label_table_info_next_blinds1"), NumberFormatting.FormatBlindAnte(PokerGameExtensions.IsTournamentOrSng(table.SiNo), table.ClubNo, table.Tournament.NextSB, table.Tournament.NextBB, table.Tournament.NextAnte, table.SiNo));
                                lines.Add(new InfoLine<InfoKind>(InfoKind.NextBlind, format2, false));
                            }
                        }

                        break;
                    case InfoKind.LateReg:
                        // While the late-registration state is time, lr_end_time is read as a Unix
                        // end time and turned into seconds left from now; in any other state the
                        // stored value is formatted directly.
                        long time2 = TimerState.time == state ? TimeHelpers.SecondsBetween(System.DateTime.Now, TimeHelpers.UnixToLocalDate(lateRegEndTime, true)) : lateRegEndTime;
                        var item2 =
                            new InfoLine<InfoKind>(InfoKind.LateReg,
                                string.Format(LocalizationManager.Instance.Translate("label_table_info_latereg"), TimeHelpers.FormatElapsed(time2)), false);
                        lines.Add(item2);
                        break;
                    case InfoKind.ChipsInPlay:
                        if (stackInfo != null)
                        {
                            var str2 = $"{LocalizationManager.Instance.Translate("label_chips_in_play")} {NumberFormatting.FormatChipsForMode(true, table.ClubNo, stackInfo.total_stack)}";
                            // These prize and chip rows pass true for DoEllipsis so ApplyLines
                            // truncates long text to fit the slot instead of assigning it
                            // directly.
                            var item3 = new InfoLine<InfoKind>(InfoKind.PrizeLeft, str2, true);
                            lines.Add(item3);
                        }

                        break;
                    case InfoKind.TargetStack:
                        if (tournamentDataInfo != null)
                        {
                            var str3 = $"{LocalizationManager.Instance.Translate("label_target_stack")} {NumberFormatting.FormatChipsForMode(true, table.ClubNo, tournamentDataInfo.taget_stack)}";
                            var item4 = new InfoLine<InfoKind>(InfoKind.PrizeLeft, str3, true);
                            lines.Add(item4);
                        }

                        break;
                    case InfoKind.Prize:
                        if (prizeInfo != null)
                        {
                            var item5 =
                                new InfoLine<InfoKind>(InfoKind.Prize,
                                    string.Format(LocalizationManager.Instance.Translate("label_table_info_total_prize"), table.Tournament.BuildTotalPrizeText()), true);
                            lines.Add(item5);
                        }

                        break;
                    case InfoKind.PrizeLeft:
                        // The row is dropped when the remaining-prize text is null, empty or
                        // whitespace.
                        var text = table.Tournament.BuildRemainPrizeText();
                        if (!string.IsNullOrWhiteSpace(text))
                        {
                            var item7 = new InfoLine<InfoKind>(InfoKind.PrizeLeft, $"{LocalizationManager.Instance.Translate("label_prize_left")} {text}", true);
                            lines.Add(item7);
                        }

                        break;
                    case InfoKind.NextPrize:
                        if (playerInfo != null && prizeInfo != null)
                        {
                            // The next paid place is the number of remaining players once they are
                            // all in the money, otherwise the last paid rank: 10 paid with 8 left
                            // gives 8, and 10 paid with 50 left gives 10.
                            var nextPlace = itm_rank >= playerInfo.remain_players ? playerInfo.remain_players : prizeInfo.itm_rank;
                            var item8 = new InfoLine<InfoKind>(InfoKind.NextPrize,
                                string.Format(LocalizationManager.Instance.Translate("label_table_info_next_prize1"), nextPlace, NumberFormatting.GetOrdinalSuffix(nextPlace),
                                    table.Tournament.BuildPlayerPrizeText()), true);
                            lines.Add(item8);
                        }
                        break;
                    case InfoKind.FirstPrize:
                        PokerMessages.P_Rank_Prize result;
                        // Only the first entry of top_3_prizes is used; if the list has no index
                        // 0, no first-prize row is added.
                        if (prizeInfo != null && IndexAccessExtension.TryGetValue(prizeInfo.top_3_prizes, 0, out result))
                        {
                            // The four fields are copied into a new P_Rank_Prize before it is
                            // passed to FormatRankPrize.
                            var str4 = table.FormatRankPrize(new PokerMessages.P_Rank_Prize
                            {
                                ty = result.ty,
                                amount = result.amount,
                                added_amount = result.added_amount,
                                name = result.name
                            });
                            var item9 = new InfoLine<InfoKind>(InfoKind.Prize, string.Format(LocalizationManager.Instance.Translate("label_table_info_1st_prize"), str4), true);
                            lines.Add(item9);
                        }

                        break;
                    case InfoKind.Average:
                        if (stackInfo != null)
                        {
                            var str5 = $"{LocalizationManager.Instance.Translate("label_avg_stack")} {NumberFormatting.FormatChipsForMode(true, table.ClubNo, stackInfo.average)}";
                            var item10 =
                                new InfoLine<InfoKind>(InfoKind.Average, str5, false);
                            lines.Add(item10);
                        }

                        break;
                    case InfoKind.Min:
                        if (stackInfo != null)
                        {
                            var str6 = $"{LocalizationManager.Instance.Translate("label_min_stack")} {NumberFormatting.FormatChipsForMode(true, table.ClubNo, stackInfo.min)}";
                            var item11 =
                                new InfoLine<InfoKind>(InfoKind.Average, str6, false);
                            lines.Add(item11);
                        }

                        break;
                    case InfoKind.PlacesPaid:
                        string str7 = $"{LocalizationManager.Instance.Translate("lable_place_paid")} {NumberFormatting.ToGroupedString(itm_rank)}";
                        var item12 = new InfoLine<InfoKind>(InfoKind.PlacesPaid, str7, false);
                        lines.Add(item12);
                        break;
                    case InfoKind.MyRank:
                        if (rankInfo != null && playerInfo != null)
                        {
                            // Produces the label, the ordinal rank and the grouped remaining
                            // count, for example label, 3rd, slash, 1,200.
                            var num = string.Format("{0} {1} / {2}", LocalizationManager.Instance.Translate("label_mtt_info_my_rank"), NumberFormatting.ToOrdinalText(rank),
                                NumberFormatting.FormatGrouped(playerInfo.remain_players));
                            var item15 = new InfoLine<InfoKind>(InfoKind.MyRank, num, false);
                            lines.Add(item15);
                        }

                        break;
                    case InfoKind.PlayersLeft:
                        if (playerInfo != null)
                        {
                            var str8 = $"{LocalizationManager.Instance.Translate("label_player_left")} {NumberFormatting.FormatGrouped(playerInfo.remain_players)}";
                            var item16 = new InfoLine<InfoKind>(InfoKind.MyRank, str8, false);
                            lines.Add(item16);
                        }

                        break;
                }
            }

            return lines;
        }

        /// <summary>
        /// Blanks every slot so that rows beyond the new line count do not keep old text.
        /// </summary>
        public void Clear()
        {
            var array = _texts;
            foreach (var uiText in array)
            {
                uiText.text = string.Empty;
            }
        }

        /// <summary>
        /// Call with onlyIfDisplaying true for periodic refreshes, so nothing is drawn until a
        /// normal call has displayed the panel once.
        /// </summary>
        public void SetDisp(HoldemTableViewModel table, bool onlyIfDisplaying = false)
        {
            if (onlyIfDisplaying && !_onDisplaying)
            {
                return;
            }

            _onDisplaying = true;

            // Clearing comes before filling because ApplyLines writes only as many slots as there
            // are lines.
            Clear();

            SetActive(true);
            if (table.SiNo.IsCashTable())
            {
                ApplyLines(BuildCashLines(table), sort: true);
            }
            else
            {
                // Tournament lines keep the order built from the kinds list, so their OrderType
                // values do not affect placement.
                ApplyLines(BuildTournamentLines(table), sort: false);
            }
        }

        /// <summary>
        /// The table name and blind rows are always present; every other row depends on
        /// ClubDataInfo, so when ClubDataInfo is null only those two rows are returned.
        /// </summary>
        private List<InfoLine<InfoRowKind>> BuildCashLines(HoldemTableViewModel table)
        {
            var rows = new List<InfoLine<InfoRowKind>>();
            rows.Add(new InfoLine<InfoRowKind>(InfoRowKind.TableName, table.TableName, false));
            rows.Add(new InfoLine<InfoRowKind>(InfoRowKind.Blind, string.Format("{0} {1}",
                LocalizationManager.Instance.Translate("label_blind_type3"),
                NumberFormatting.FormatBlindAnte(PokerGameExtensions.IsTournamentOrSng(table.SiNo), table.ClubNo, table.SB, table.BB, table.Ante,
                    table.SiNo)), false));
            if (table.ClubDataInfo == null)
            {
                return rows;
            }

            if (table.ClubDataInfo.rit_yn)
            {
                rows.Add(new InfoLine<InfoRowKind>(InfoRowKind.RIT, LocalizationManager.Instance.Translate("label_table_info_rit"), false));
            }

            if (table.ClubDataInfo.aii_yn)
            {
                rows.Add(new InfoLine<InfoRowKind>(InfoRowKind.AII, LocalizationManager.Instance.Translate("label_table_info_insurance"), false));
            }

            // Both restrictions together give the text GPS&IP, and a single one gives GPS or IP.
            // With neither set the string stays empty and no row is added.
            var empty = string.Empty;
            if (table.ClubDataInfo.restrict_gps && table.ClubDataInfo.restrict_ip)
            {
                empty = "GPS&IP";
            }
            else if (table.ClubDataInfo.restrict_gps)
            {
                empty = "GPS";
            }
            else if (table.ClubDataInfo.restrict_ip)
            {
                empty = "IP";
            }

            if (!string.IsNullOrWhiteSpace(empty))
            {
                rows.Add(new InfoLine<InfoRowKind>(InfoRowKind.Restriction, string.Format(LocalizationManager.Instance.Translate("label_table_info_gpsip"), empty),
                    false));
            }

            var num = table.GetRestrictVpipBps();
            // A zero value adds no VPIP row; any other value is cast to ushort for formatting.
            if (num != 0)
            {
                rows.Add(new InfoLine<InfoRowKind>(InfoRowKind.VPIP, string.Format(LocalizationManager.Instance.Translate("label_table_info_vpip"),
                    NumberFormatting.MakeVPIPStr((ushort) num)), false));
            }

            if (table.ClubDataInfo.double_board_yn)
            {
                rows.Add(new InfoLine<InfoRowKind>(InfoRowKind.DoubleBoard, LocalizationManager.Instance.Translate("label_db"), false));
            }

            // A normal bomb pot adds one row whose label depends on whether it triggers by hands
            // or by minutes. A double-board bomb pot adds a type row plus a condition row. Any
            // other bomb_pot_ty adds nothing.
            switch (table.ClubDataInfo.bomb_pot_ty)
            {
                case BoardType.normal:
                    if (table.ClubDataInfo.bomb_pot_invoke_ty_hand)
                    {
                        rows.Add(new InfoLine<InfoRowKind>(InfoRowKind.BombPotType, string.Format(LocalizationManager.Instance.Translate("label_bp_table_hands"),
                            table.ClubDataInfo.bomb_pot_invoke_value, table.ClubDataInfo.bomb_pot_ante_multiple_of_bb), false));
                    }
                    else
                    {
                        rows.Add(new InfoLine<InfoRowKind>(InfoRowKind.BombPotType, string.Format(LocalizationManager.Instance.Translate("label_bp_table_minutes"),
                            table.ClubDataInfo.bomb_pot_invoke_value, table.ClubDataInfo.bomb_pot_ante_multiple_of_bb), false));
                    }

                    break;
                case BoardType.double_board:
                    if (table.ClubDataInfo.bomb_pot_invoke_ty_hand)
                    {
                        rows.Add(new InfoLine<InfoRowKind>(InfoRowKind.BombPotType, LocalizationManager.Instance.Translate("label_bp_db"), false));
                        rows.Add(new InfoLine<InfoRowKind>(InfoRowKind.BombPotCondition,
                            string.Format(LocalizationManager.Instance.Translate("label_bp_db_table_hands"), table.ClubDataInfo.bomb_pot_invoke_value,
                                table.ClubDataInfo.bomb_pot_ante_multiple_of_bb), false));
                    }
                    else
                    {
                        rows.Add(new InfoLine<InfoRowKind>(InfoRowKind.BombPotType, LocalizationManager.Instance.Translate("label_bp_db"), false));
                        rows.Add(new InfoLine<InfoRowKind>(InfoRowKind.BombPotCondition,
                            string.Format(LocalizationManager.Instance.Translate("label_bp_db_table_minutes"), table.ClubDataInfo.bomb_pot_invoke_value,
                                table.ClubDataInfo.bomb_pot_ante_multiple_of_bb), false));
                    }

                    break;
            }

            return rows;
        }

        /// <summary>
        /// The checks run in priority order: late registration first, then final table, in the
        /// money, bubble, and finally Running as the default.
        /// </summary>
        private TableStage GetTableStage(HoldemTableViewModel table)
        {
            var tournamentDataInfo = table.Tournament.DataInfo;
            var playerInfo = table.Tournament.PlayerInfo;
            var prizeInfo = table.Tournament.PrizeInfo;
            // Without DataInfo, or when the state's byte value is 4 or more, the late-registration
            // state is treated as none, so the table cannot be classed as LR.
            var centerInfo = tournamentDataInfo == null || (byte) tournamentDataInfo.state >= 4 ? TimerState.none : tournamentDataInfo.lr_state;
            if (centerInfo == TimerState.time || centerInfo == TimerState.standby)
            {
                return TableStage.LR;
            }

            if (table.Tournament.FinalTable.Value)
            {
                return TableStage.FinalTable;
            }

            if (playerInfo != null && playerInfo.IsInTheMoney)
            {
                return TableStage.Itm;
            }

            // The bubble is exactly one player more than the paid places: with 10 paid and 11 left
            // this returns Bubble, while 12 left falls through to Running.
            if (playerInfo != null && prizeInfo != null && playerInfo.remain_players == prizeInfo.itm_rank + 1)
            {
                return TableStage.Bubble;
            }

            return TableStage.Running;
        }

        /// <summary>
        /// Null or empty input returns without touching the slots. When sort is true, lines are
        /// ordered by comparing their OrderType values, so for enums this follows the declared
        /// numbers.
        /// </summary>
        private void ApplyLines<T>(List<InfoLine<T>> lines, bool sort) where T : System.IComparable
        {
            if (lines == null || lines.Count == 0)
            {
                return;
            }

            if (sort)
            {
                lines.Sort((left, right) => left.OrderType.CompareTo(right.OrderType));
            }

            // Only as many lines as there are slots are written: 6 lines into 5 slots drops the
            // sixth, and 3 lines leave the last two slots as Clear left them.
            for (int i = 0, count = System.Math.Min(lines.Count, _texts.Length); i < count; i++)
            {
                if (lines[i].DoEllipsis)
                {
                    UiTextHelpers.SetTextTruncated(_texts[i], lines[i].Content);
                }
                else
                {
                    _texts[i].text = lines[i].Content;
                }
            }
        }

        /// <summary>
        /// Stage chosen by GetTableStage; it selects which set of rows BuildTournamentLines lays
        /// out.
        /// </summary>
        private enum TableStage
        {
            LR,
            Running,
            Bubble,
            Itm,
            FinalTable
        }

        [System.Flags]
        private enum InfoKind
        {
            None = 0,
            Blind = 1,
            NextBlind = 2,
            LateReg = 3,
            ChipsInPlay = 4,
            TargetStack = 5,
            Prize = 6,
            PrizeLeft = 7,
            FirstPrize = 8,
            NextPrize = 9,
            Average = 10,
            Min = 11,
            PlacesPaid = 12,
            MyRank = 13,
            PlayersLeft = 14
        }

        [System.Flags]
        private enum InfoRowKind
        {
            None = 0,
            TableName = 1,
            Blind = 2,
            RIT = 3,
            AII = 4,
            Restriction = 5,
            VPIP = 6,
            DoubleBoard = 7,
            BombPotType = 8,
            BombPotCondition = 9
        }

        /// <summary>
        /// One prepared row: OrderType is the sort key that ApplyLines uses when asked to sort,
        /// Content is the text, and DoEllipsis selects truncated writing over direct assignment.
        /// </summary>
        private struct InfoLine<T> where T : System.IComparable
        {
            public T OrderType;
            public string Content;
            public bool DoEllipsis;

            public InfoLine(T orderType, string content, bool doEllipsis)
            {
                OrderType = orderType;
                Content = content;
                DoEllipsis = doEllipsis;
            }
        }
    }
}
