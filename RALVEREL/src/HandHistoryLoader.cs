/*
 * Rebuilds a finished poker hand from a logged message list into four shared state objects: the
 * table rules, per-street bet tracking, per-seat player state and the board. ApplyHandHistory
 * walks the log once, in order. Table-state messages move a current street, and later money and
 * action messages are filed under that street, so message order matters. Seat lookups go through
 * TryGetSeatIndex, which converts a code to a seat index and checks that the seat is registered in
 * UserGroup. ClearAll resets all four objects between hands, and ComputePayouts runs after
 * parsing, summing the payout entries that were recorded as street actions.
 */
using System;
using System.Collections.Generic;

using wos = RALVEREL.DataManager;

/// <summary>
/// 핸드 히스토리
/// </summary>
public class HandHistoryLoader
{
    // table info
    public TableRules Table = new TableRules();
    // street info
    public StreetBetTracker Street = new StreetBetTracker();
    // user info
    public SeatRegistry UserGroup = new SeatRegistry();
    // board info
    public DeckState Board = new DeckState();

    /// <summary>
    /// Resets the table, street, board and seat state so the next ApplyHandHistory starts from
    /// nothing. Without it, WinMoney, bet chips and board counts from the previous hand would keep
    /// accumulating, because the parser only adds to them.
    /// </summary>
    public void ClearAll()
    {
        Table.SetNoneNotFinalBlind0NoJackpot();
        Street.ResetStreets();
        Board.ResetZeroNoDupFromZero();
        UserGroup.Clear();
    }

    /// <summary>
    /// 파서
    /// </summary>
    public void ApplyHandHistory(GameVariant2 gameType, PokerMessages.P_Hnd_Hst_Data handHistory)
    {
        // Index into each seat's _bet_chips array for the current street: 0 for pre-flop, 1 flop,
        // 2 turn, 3 river. It only ever moves forward, and the pre-flop case leaves it at its
        // initial 0.
        int curstate = 0;

        table_type:
        Table.GameType = gameType;

        // Per-player ante from the last ante_all_info message. It is kept so that an ante all-in
        // message for the same seat can subtract the ante that was already added to that seat.
        long betVal = 0;
        // Dealer seat from stage_dealer_info, or -1 if none has arrived yet. Seats added by
        // stage_start_gamer_info are marked dealer only if this was set earlier in the log.
        int dealer = -1;

        // Numerator of the last rit_hand_count_info. It is attached to win_info actions so each
        // win can be tied to its run of the board.
        int handCount = 0;

        // Current street that actions and money are filed under. It starts at None until the first
        // table-state message arrives.
        var state = wos.Street.None;
        foreach (var item in handHistory.data_list)
        {
            var code = item.logCode;
            switch (code)
            {
                case PokerMessageType.position_info:
                    // Messages for a seat that is not registered yet fail this lookup and are
                    // ignored, so seat messages must follow stage_start_gamer_info for that seat.
                    if (TryGetSeatIndex(item.SubCode1, out sbyte index))
                    {
                        UserGroup[index].position = item.SubCode2;
                    }
                    break;

                case PokerMessageType.stage_start_gamer_info:
                    // The condition is inverted on purpose: a seat is created only when it is not
                    // already registered, which keeps a repeated start message from replacing its
                    // state. seat_index is assigned by the conversion before the registration
                    // check, so it is valid here even though the lookup returned false.
                    if (!TryGetSeatIndex(item.SubCode1, out sbyte seat_index))
                    {
                        UserGroup.AddSeat(seat_index, new PlayerSeatState());
                        UserGroup[seat_index].Seat.RealSeatIndex = seat_index;
                        UserGroup[seat_index].Seat.State = 16u;
                        // Text3 carries the user number. An unparsable value becomes 0, and that 0
                        // is then used both as the profile number and as the key for the label
                        // lookup.
                        var uid = NumberFormatting.ParseLongOrZero(item.Text3);
                        UserGroup[seat_index].Seat.UserInfo = new PlayerProfile();
                        UserGroup[seat_index].Seat.UserInfo.No = uid;
                        UserGroup[seat_index].Seat.UserInfo.NickName = item.Text1;
                        // Note and label data are copied only when UserGroup already holds a label
                        // entry for this user number; otherwise the new profile keeps its
                        // defaults.
                        if (UserGroup.TryGetOtherinfo(uid, out ClubPackets.P_Profile_Player_Label labelData))
                        {
                            UserGroup[seat_index].Seat.UserInfo.NoteExists = labelData.is_exist_note;
                            UserGroup[seat_index].Seat.UserInfo.LabelNum = labelData.label_num;
                        }

                        // Sets the seat role from a dealer index seen earlier in the log. Blind
                        // messages that come later can still change it, for example small blind on
                        // the dealer becomes sb_and_dealer.
                        if (dealer != -1 && seat_index == dealer)
                            UserGroup[seat_index].seat_type = BlindType.dealer;
                        else
                            UserGroup[seat_index].seat_type = BlindType.none;
                    }
                    break;
                case PokerMessageType.avata_info:
                    if (TryGetSeatIndex(item.SubCode1, out sbyte index2))
                    {
                        var membership = TicketTier.none;
                        // Maps the membership sub code to a tier. Any code other than the three
                        // listed leaves the tier at none.
                        switch (item.SubCode2)
                        {
                            case GameEventCode.user_membership_standard:
                                membership = TicketTier.standard;
                                break;
                            case GameEventCode.user_membership_platinum:
                                membership = TicketTier.platinum;
                                break;
                            case GameEventCode.user_membership_diamond:
                                membership = TicketTier.diamond;
                                break;
                        }

                        var url = item.Text1;
                        var type = AvatarKind.def;
                        // Names starting with "avata_" are default avatars and only get the "ggi_"
                        // prefix, so "avata_3" becomes "ggi_avata_3". Any other name is a custom
                        // image, or an NFT when it starts with "n_", and becomes a full URL built
                        // from the Akamai domain, the custom-avatar folder and the name.
                        if (url.StartsWith("avata_"))
                        {
                            url = $"ggi_{url}";
                        }
                        else
                        {
                            type = url.StartsWith("n_") ? AvatarKind.nft : AvatarKind.custom;
                            url = string.Format("{0}/{1}/{2}", ApiClient.Domains.GetDomainByType(ApiClient.ApiDomain.Akamai), ClubImageExtensions.ToFolderName(AssetCategory.AvatarCustom), url);
                        }

                        UserGroup[index2].Seat.UserInfo.avatar = new PokerPackets.P_AVATAR() { url = url, Type = type };
                        // Keeps the raw Text1 as the image name, while url above may have been
                        // rewritten.
                        UserGroup[index2].Seat.UserInfo.AvatarImageName = item.Text1;
                        UserGroup[index2].Seat.UserInfo.Membership = membership;
                    }
                    break;


                case PokerMessageType.avata_info_v2:
                    if (TryGetSeatIndex(item.SubCode1, out sbyte index3))
                    {
                        var membership = TicketTier.none;
                        switch (item.SubCode2)
                        {
                            case GameEventCode.user_membership_standard:
                                membership = TicketTier.standard;
                                break;
                            case GameEventCode.user_membership_platinum:
                                membership = TicketTier.platinum;
                                break;
                            case GameEventCode.user_membership_diamond:
                                membership = TicketTier.diamond;
                                break;
                        }

                        // Text1 should hold the avatar kind as a number. On a parse failure the
                        // error is logged and result stays 0, so the avatar is still stored, with
                        // kind (AvatarKind)0.
                        if (!int.TryParse(item.Text1, out int result))
                        {
                            Logger.LogLine("HandHistory", "Parse Error logCode: {0} str1:{1}", item.logCode, item.Text1);
                        }

                        UserGroup[index3].Seat.UserInfo.AvatarImageName = item.Text2;
                        // Unlike avata_info, the v2 message's Text2 is used as the URL unchanged,
                        // and the kind comes from the message instead of from the name prefix.
                        UserGroup[index3].Seat.UserInfo.avatar = new PokerPackets.P_AVATAR() { url = item.Text2, Type = (AvatarKind)(byte)result };
                        UserGroup[index3].Seat.UserInfo.Membership = membership;
                    }
                    break;

                case PokerMessageType.button_move_info:
                    if (TryGetSeatIndex(item.SubCode1, out sbyte index4))
                    {
                        // Marks the seat as dealer directly. A small-blind message that comes
                        // later turns this into sb_and_dealer, but a big-blind message replaces
                        // it.
                        UserGroup[index4].seat_type = BlindType.dealer;
                    }
                    break;
                case PokerMessageType.stage_dealer_info:
                    // Uses the string overload that writes into an int. The converted index is
                    // stored even when that seat is not registered yet, and the return value is
                    // ignored, so seats created later can still be matched against it.
                    TryGetSeatIndex(item.Text2, ref dealer);
                    break;


                case PokerMessageType.ante_all_info:
                case PokerMessageType.ante_all_info_bomb_pot:
                    // An ante is charged to every registered seat, so the street total grows once
                    // per seat. For example, an ante of 10 with 3 seats adds 30 to the street and
                    // 10 to each seat's bet for the current street.
                    Street.RecordActions(state, item);
                    // Remembered in betVal for later ante all-in messages.
                    betVal = NumberFormatting.ParseLongOrZero(item.Text1);
                    foreach (PlayerSeatState User in UserGroup.Values)
                    {
                        User._bet_chips[curstate] += betVal;
                        Street.AddMoney(state, betVal);
                    }
                    break;

                case PokerMessageType.small_blind_info:
                case PokerMessageType.big_blind_info:
                case PokerMessageType.ante_allin_info:
                case PokerMessageType.post_blind_info:
                case PokerMessageType.dead_blind_info:
                case PokerMessageType.button_blind_info:
                case PokerMessageType.straddle_blind_info:
                case PokerMessageType.ante_allin_info_bomb_pot:
                    // The street total gets only Text1, while the seat's own bet below gets Text1
                    // plus Text2.
                    Street.RecordActions(state, item);
                    Street.AddMoney(state, NumberFormatting.ParseLongOrZero(item.Text1));
                    if (TryGetSeatIndex(item.SubCode1, out sbyte seat_idx))
                    {
                        // For ante all-ins the per-player ante, already charged by ante_all_info,
                        // is taken back out so it is not counted twice. For example, Text1 40,
                        // Text2 0 and betVal 10 add 30, giving a total of 40 for that seat.
                        var chipValue = NumberFormatting.ParseLongOrZero(item.Text1) + NumberFormatting.ParseLongOrZero(item.Text2);
                        if (PokerMessageType.ante_allin_info == item.logCode || PokerMessageType.ante_allin_info_bomb_pot == item.logCode)
                            chipValue -= betVal;
                        UserGroup[seat_idx]._bet_chips[curstate] += chipValue;
                        if (item.logCode == PokerMessageType.small_blind_info)
                        {
                            // A small blind on the dealer seat keeps both roles; any other
                            // small-blind seat becomes plain sb.
                            if (UserGroup[seat_idx].seat_type == BlindType.dealer)
                                UserGroup[seat_idx].seat_type = BlindType.sb_and_dealer;
                            else
                                UserGroup[seat_idx].seat_type = BlindType.sb;
                        }
                        else if (item.logCode == PokerMessageType.big_blind_info)
                        {
                            // Big blind replaces whatever role the seat had, including dealer.
                            UserGroup[seat_idx].seat_type = BlindType.bb;
                        }
                        else if (item.logCode == PokerMessageType.button_blind_info)
                        {
                            UserGroup[seat_idx].seat_type = BlindType.button_blind;
                        }
                        else if (item.logCode == PokerMessageType.straddle_blind_info)
                        {
                            // A straddle message changes the seat role only for the straddle
                            // all-in sub code; other straddles only add chips.
                            if (item.SubCode2 == GameEventCode.straddle_allin)
                            {
                                UserGroup[seat_idx].seat_type = BlindType.straddle;
                            }
                        }

                    }
                    break;
                case PokerMessageType.splash_item_use_info:
                    Street.RecordActions(state, item);
                    break;
                case PokerMessageType.bet_bet_info:
                case PokerMessageType.bet_call_info:
                case PokerMessageType.bet_raise_info:
                case PokerMessageType.bet_allin_raise_info:
                case PokerMessageType.bet_allin_info:
                case PokerMessageType.bet_check_info:
                case PokerMessageType.bet_fold_info:
                    // The street total is passed as text before this bet is added, so each
                    // recorded action carries the pot as it stood when the player acted.
                    Street.RecordActions(state, item, Street.GetMoney(state).ToString());
                    Street.AddMoney(state, NumberFormatting.ParseLongOrZero(item.Text1));

                    if (TryGetSeatIndex(item.SubCode1, out sbyte seat_index_here))
                    {
                        long chipValue = NumberFormatting.ParseLongOrZero(item.Text1);
                        UserGroup[seat_index_here]._bet_chips[curstate] += chipValue;
                        if (item.logCode == PokerMessageType.bet_fold_info)
                        {
                            // Folds are also stored as the seat's last action, in addition to the
                            // recorded street action.
                            UserGroup[seat_index_here].Seat.LastAction = CoButtonFlags.CO_BTN_FOLD;
                        }
                    }

                    break;

                case PokerMessageType.rit_request:
                case PokerMessageType.rit_accept:
                case PokerMessageType.rit_Decline:
                    Street.RecordActions(state, item);
                    break;

                case PokerMessageType.return_info:
                    Street.RecordActions(state, item);
                    // Returned chips are subtracted from the street total only; the seat's
                    // _bet_chips entry is left as it is.
                    Street.AddMoney(state, -NumberFormatting.ParseLongOrZero(item.Text1));
                    break;

                case PokerMessageType.deal_pocket_info:
                    if (TryGetSeatIndex(item.SubCode1, out sbyte seat_index3))
                    {
                        // Removes the square brackets around the card list before parsing, so "[Ah
                        // Kd]" is parsed as "Ah Kd".
                        string cardText = item.Text1.Replace("[", "").Replace("]", "");
                        UserGroup[seat_index3].holdCards = CardExtensions.ParseCardIndices(cardText);

                        UserGroup[seat_index3].Seat.SetHoleCards(UserGroup[seat_index3].holdCards);
                        // Dealt cards are marked open, so a parsed history shows every dealt hand.
                        UserGroup[seat_index3].Seat.IsHoleCardOpen = true;
                    }
                    break;


                case PokerMessageType.showdown_win_info:
                    if (TryGetSeatIndex(item.SubCode1, out sbyte seat_index4))
                    {
                        UserGroup[seat_index4].WinYn = true;

                        // The scoop flag can only go from unset or true to a new value; once it is
                        // false it stays false. A scoop followed by a non-scoop win gives false,
                        // and a non-scoop followed by a scoop also stays false.
                        bool isScoop = item.SubCode2 == GameEventCode.win_scoop;
                        if (!UserGroup[seat_index4].ScoopYn.HasValue || UserGroup[seat_index4].ScoopYn.Value == true)
                            UserGroup[seat_index4].ScoopYn = isScoop;
                    }
                    break;

                case PokerMessageType.table_state_1:
                case PokerMessageType.table_state_2:
                    // Maps the betting-round sub code to the street and the _bet_chips index. Any
                    // other sub code leaves both unchanged.
                    switch (item.SubCode1)
                    {
                        case GameEventCode.table_state_bet_first:
                            state = wos.Street.PreFlop;
                            break;
                        case GameEventCode.table_state_bet_second:
                            state = wos.Street.Flop;
                            curstate = 1;
                            break;
                        case GameEventCode.table_state_bet_third:
                            state = wos.Street.Turn;
                            curstate = 2;
                            break;
                        case GameEventCode.table_state_bet_last:
                            state = wos.Street.River;
                            curstate = 3;
                            break;
                    }

                    break;

                case PokerMessageType.table_state_2_double_board:
                    // Same street mapping as the single-board case, and it also flags the board as
                    // double so board and rabbit cards fill two rows.
                    this.Board.IsDouble = true;
                    switch (item.SubCode1)
                    {
                        case GameEventCode.table_state_bet_first:
                            state = wos.Street.PreFlop;
                            break;
                        case GameEventCode.table_state_bet_second:
                            state = wos.Street.Flop;
                            curstate = 1;
                            break;
                        case GameEventCode.table_state_bet_third:
                            state = wos.Street.Turn;
                            curstate = 2;
                            break;
                        case GameEventCode.table_state_bet_last:
                            state = wos.Street.River;
                            curstate = 3;
                            break;
                    }

                    break;
                case PokerMessageType.rit_showdown_show_info:

                    if (TryGetSeatIndex(item.SubCode1, out sbyte seat_index5))
                    {
                        // Showdown amounts add up per seat, so a player who wins several runs or
                        // boards gets the sum of all of them.
                        UserGroup[seat_index5].WinMoney += NumberFormatting.ParseLongOrZero(item.Text1);
                    }
                    break;

                case PokerMessageType.showdown_show_info_4:
                case PokerMessageType.showdown_show_info_5:
                    if (TryGetSeatIndex(item.SubCode1, out sbyte seat_index6))
                    {
                        UserGroup[seat_index6].WinMoney += NumberFormatting.ParseLongOrZero(item.Text1);
                    }
                    break;

                case PokerMessageType.buy_insurance:
                    Street.RecordActions(state, item);
                    if (TryGetSeatIndex(item.SubCode1, out sbyte seat_index7))
                    {
                        long useRemainGold = NumberFormatting.ParseLongOrZero(item.Text1);
                        long preRemainGold = NumberFormatting.ParseLongOrZero(item.Text2);
                        // Insurance purchases only affect the recorded action list; the parsed
                        // amounts are not written to any seat or street total.
                        long usedGold = 0 - useRemainGold;
                    }
                    break;

                case PokerMessageType.buy_insurance_cancel:
                    Street.RecordActions(state, item);
                    break;

                case PokerMessageType.show_card_info:
                    Street.RecordActions(state, item);
                    if (TryGetSeatIndex(item.SubCode1, out sbyte seat_index8))
                    {
                        List<ushort> seatshowCards = CardExtensions.ParseCardIndices(item.Text1.Replace("[", "").Replace("]", ""));

                        // For other seats the shown cards also replace the hole cards. For the
                        // viewer's own seat, holdCards keeps the dealt cards and only showCards is
                        // updated.
                        if (!UserGroup[seat_index8].Seat.IsMySeat)
                        {
                            UserGroup[seat_index8].showCards = seatshowCards;
                            UserGroup[seat_index8].holdCards = seatshowCards;
                            UserGroup[seat_index8].Seat.SetHoleCards(UserGroup[seat_index8].holdCards);
                        }
                        else
                        {
                            UserGroup[seat_index8].showCards = seatshowCards;
                        }
                        UserGroup[seat_index8].Seat.IsHoleCardOpen = true;
                    }
                    break;

                case PokerMessageType.board_card_info:
                    // Text2 gives the board position, so cards may arrive in any order. An
                    // unparsable position becomes 0, and that card overwrites position 0.
                    int ind = NumberFormatting.ParseIntOrZero(item.Text2);
                    this.Board.Cards[ind] = item.Text1;
                    // Overwritten by each board card, so the last board message decides the
                    // duplicate count. Count grows by one per message, whatever the position was.
                    this.Board.DuplicatedCount = NumberFormatting.ParseIntOrZero(item.Text3);
                    this.Board.Count++;
                    break;
                case PokerMessageType.allin_prob_info:
                case PokerMessageType.allin_prob_info_double_board:
                    Street.RecordActions(state, item);
                    break;

                case PokerMessageType.win_info:
                case PokerMessageType.win_info_lo:
                    if (TryGetSeatIndex(item.SubCode1, out sbyte seat_index10))
                    {
                        // Wins are always filed under the river, whatever street is current, and
                        // tagged with the run number from rit_hand_count_info, which is 0 if none
                        // was seen.
                        Street.RecordActions(wos.Street.River, item, handCount.ToString());
                    }
                    break;
                case PokerMessageType.stage_end_gamer_info:
                    if (TryGetSeatIndex(item.SubCode1, out sbyte seat_index11))
                    {
                        // Text2 is the seat's closing stack. It is applied to the profile only
                        // after the whole log is read.
                        UserGroup[seat_index11].lastChips = NumberFormatting.ParseLongOrZero(item.Text2);
                    }
                    break;

                case PokerMessageType.stage_end_gamer_info_bounty:
                    if (TryGetSeatIndex(item.SubCode1, out sbyte seat_index12))
                    {
                        UserGroup[seat_index12].lastChips = NumberFormatting.ParseLongOrZero(item.Text2);
                        UserGroup[seat_index12].Bounty.StartBounty = NumberFormatting.ParseLongOrZero(item.Text3);
                        UserGroup[seat_index12].Bounty.LastBounty = NumberFormatting.ParseLongOrZero(item.Text4);
                    }
                    break;

                case PokerMessageType.bounty_prize_info:
                    // Here the seat comes from SubCode2, not SubCode1, because this message names
                    // the seat that was knocked out.
                    if (TryGetSeatIndex(item.SubCode2, out sbyte seat_index13))
                    {
                        UserGroup[seat_index13].Bounty.beShot = true;
                    }
                    break;

                case PokerMessageType.aii_payout_info:
                    if (TryGetSeatIndex(item.SubCode1, out sbyte seat_index14))
                    {
                        // Payout entries are recorded only for registered seats. ComputePayouts
                        // later reads these recorded entries, not the raw log, to build each
                        // seat's Payout.
                        Street.RecordActions(state, item);
                    }
                    break;
                case PokerMessageType.connect_info:
                    // Only the two sub codes for using disconnect time and reconnecting are
                    // recorded; all other connection events are dropped.
                    if (item.SubCode2 == GameEventCode.conn_turn_use_disconnect_time || item.SubCode2 == GameEventCode.conn_turn_reconnect)
                    {
                        if (TryGetSeatIndex(item.SubCode1, out sbyte seat_index15))
                        {
                            Street.RecordActions(state, item);
                        }
                    }
                    break;
                case PokerMessageType.time_bank_info:
                case PokerMessageType.straddle_time_bank_info:
                    if (TryGetSeatIndex(item.SubCode1, out sbyte seat_index16))
                    {
                        Street.RecordActions(state, item);
                    }
                    break;
                case PokerMessageType.tg_final_table_info:
                    this.Table.IsFinalTable = true;
                    break;
                case PokerMessageType.stage_blind_info:
                case PokerMessageType.stage_blind_info_of_short_deck:
                case PokerMessageType.stage_blind_info_bomb_pot:
                    // Text2 of a blind-level message is taken as the big blind. A later blind
                    // message overwrites the value.
                    Table.BigBlind = NumberFormatting.ParseLongOrZero(item.Text2);
                    break;
                case PokerMessageType.rabbit_hunting_info:
                    // The rabbit card is tied to the street where the hand ended. Board.Count is
                    // raised only when no board cards could have been dealt yet, when the street
                    // is still the zero value or PreFlop, so the rabbit card is counted as a board
                    // slot.
                    this.Board.Rabbits[0] = item.Text1;
                    this.Street.Rabbit = state;

                    if (state == 0 || state == wos.Street.PreFlop)
                        this.Board.Count += 1;
                    break;
                case PokerMessageType.rabbit_hunting_info_double_board:
                    this.Board.Rabbits[0] = item.Text1;
                    // The double-board version stores one rabbit card per board, from Text1 and
                    // Text3, and raises the count by two under the same condition.
                    this.Board.Rabbits[1] = item.Text3;
                    this.Street.Rabbit = state;

                    if (state == 0 || state == wos.Street.PreFlop)
                        this.Board.Count += 2;
                    break;
                case PokerMessageType.rit_hand_count_info:
                    // Keeps the part before the slash, so "2/3" gives 2. int.Parse throws on text
                    // that is not a number, unlike the ParseOrZero helpers used elsewhere.
                    handCount = int.Parse(item.Text1.Split("/")[0]);
                    break;
                case PokerMessageType.showdown_show_info_double_board:
                    if (TryGetSeatIndex(item.SubCode1, out sbyte seat_index17))
                    {
                        UserGroup[seat_index17].WinMoney += NumberFormatting.ParseLongOrZero(item.Text1);
                    }
                    break;

                case PokerMessageType.bbj_winner_info:
                    // Every bad-beat jackpot message sets the table's jackpot flag. Only the
                    // winner message sets the seat's Jackpot.Win, while the winner, opponent and
                    // other-player messages all add their share to WinMoney.
                    this.Table.Jackpot = true;
                    Street.RecordActions(state, item);
                    if (TryGetSeatIndex(item.SubCode1, out sbyte seat_index18))
                    {
                        UserGroup[seat_index18].Jackpot.Win = true;
                        UserGroup[seat_index18].WinMoney += NumberFormatting.ParseLongOrZero(item.Text1);
                    }

                    break;
                case PokerMessageType.bbj_opponent_info:
                    this.Table.Jackpot = true;
                    Street.RecordActions(state, item);
                    if (TryGetSeatIndex(item.SubCode1, out sbyte seat_index19))
                    {
                        UserGroup[seat_index19].WinMoney += NumberFormatting.ParseLongOrZero(item.Text1);
                    }
                    break;
                case PokerMessageType.bbj_rest_of_player_info:
                    this.Table.Jackpot = true;
                    Street.RecordActions(state, item);
                    if (TryGetSeatIndex(item.SubCode1, out sbyte seat_index20))
                    {
                        UserGroup[seat_index20].WinMoney += NumberFormatting.ParseLongOrZero(item.Text1);
                    }
                    break;
                case PokerMessageType.bbj_total_prize_info:
                    this.Table.Jackpot = true;
                    // The total jackpot prize comes only from this message; per-seat shares are
                    // added separately to WinMoney.
                    this.Table.JackpotAmount = NumberFormatting.ParseLongOrZero(item.Text1);
                    break;
            }
        }

        // Pushes each seat's closing stack into its profile. This runs after the loop so that the
        // value from the last end-of-stage message wins.
        foreach (var item in UserGroup.Values)
        {
            item.Seat.UserInfo.SetChip(item.lastChips);
        }

        return;
    }

    /// <summary>
    /// Converts a text seat code and stores the result in seatIndex whatever the outcome. The
    /// return value only tells whether that seat is registered.
    /// </summary>
    private bool TryGetSeatIndex(string value, ref int seatIndex)
    {
        seatIndex = SeatExtensions.ToSeatIndex(value);
        return UserGroup.ContainsSeat(seatIndex);
    }

    /// <summary>
    /// Same as the string overload but for event codes. The out value is always assigned, so
    /// callers can use it even when the seat is not registered, as the seat-creation case does.
    /// </summary>
    private bool TryGetSeatIndex(GameEventCode value, out sbyte seatIndex)
    {
        seatIndex = SeatExtensions.ToSeatIndex(value);
        return UserGroup.ContainsSeat(seatIndex);
    }

    /// <summary>
    /// Builds each seat's Payout from the payout actions that ApplyHandHistory recorded, so it must
    /// run after parsing. All payouts are zeroed first, so calling it again gives the same result
    /// instead of doubling the totals.
    /// </summary>
    public void ComputePayouts()
    {
        foreach (var item in UserGroup.Values)
        {
            item.Payout = 0;
        }

        foreach (ActionCollection strt in Street.Acts)
        {
            foreach (ChoiceOption item in strt.All)
            {
                // Only payout entries count, and their Text3 is summed across all streets. Two
                // entries of 100 and 50 for one seat give a Payout of 150.
                if (item.HandData.logCode == PokerMessageType.aii_payout_info)
                {
                    sbyte seatIndex = SeatExtensions.ToSeatIndex(item.HandData.SubCode1);
                    PlayerSeatState seat;
                    // Entries whose seat is not registered are skipped rather than failing.
                    if (UserGroup.TryGetSeat(seatIndex, out seat))
                    {
                        seat.Payout += NumberFormatting.ParseLongOrZero(item.HandData.Text3);
                    }
                }
            }
        }
    }
}
