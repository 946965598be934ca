// Stand-in for the game server's play: hold'em hands dealt from a shuffled deck to the seats that play, the blinds and
// straddle, each player asked in turn (the stand-in checks and calls for a seat whose player has no window open),
// the board, the showdown by the hand ranking, the pots paid and the hand kept, in the game's own packets.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Newtonsoft.Json;
using tortenia;

namespace Server
{
    public partial class GameTable
    {
        // The last hand's number and dealer seat.
        public long stage_no;
        public sbyte dealer = -1;

        [JsonIgnore]
        public GameHand game;
    }

    /// <summary>
    /// A seat in the hand being played: its cards, what it put in this round and in all, and how it stands.
    /// </summary>
    public class HandSeat
    {
        public TableSeat seat;
        public List<ushort> hole = new List<ushort>();
        public long bet;
        public long put;
        public bool folded;
        public bool allin;
        public bool acted;
        public HandRecordPlayer record;
    }

    /// <summary>
    /// A pot and the seats that can win it.
    /// </summary>
    public class Pot
    {
        public long chips;
        public List<HandSeat> seats = new List<HandSeat>();
    }

    public partial class GameHand
    {
        // Milliseconds between the steps of a hand, before the stand-in's own action (-1: the share of the turn that
        // data.json's house_player.act_after gives, time for the others' pre-actions), and waiting for the windows'
        // end of the result (12/1611); tests make them short.
        public static int Pause = 1500;
        public static int BotPause = -1;
        public static int EndWait = 10000;
        public static readonly Random Rng = new Random();

        private readonly GameTable _table;
        private readonly World _world;
        public readonly List<HandSeat> players = new List<HandSeat>();
        public readonly List<ushort> board = new List<ushort>();
        private List<ushort> _deck = new List<ushort>();
        public TableState state = TableState.CO_STATE_NONE;
        public bool running;
        public long top;
        private long _minRaise;
        private int _turn = -1;
        private HandSeat _straddle;
        private HandSeat _straddleAsked;
        private bool _raised;
        private Timer _timer;
        private int _step;
        private readonly HashSet<long> _ended = new HashSet<long>();
        private HandRecord _record;

        private GameHand(GameTable table_, World world_)
        {
            _table = table_;
            _world = world_;
        }

        public static GameHand Of(GameTable table_, World world_)
        {
            return table_.game ?? (table_.game = new GameHand(table_, world_));
        }

        public static PokerPackets._s_timer Timer(int secs_)
        {
            return new PokerPackets._s_timer { total_secs = (ushort)secs_, remain_secs = (ushort)secs_, sv_time_end = DateTimeOffset.UtcNow.ToUnixTimeSeconds() + secs_ };
        }

        private long BB => _table.option.BigBlind;
        private int TurnSeconds => _table.option.action_time > 0 ? _table.option.action_time : 15;
        private int BotMs => BotPause >= 0 ? BotPause : (int)(TurnSeconds * 1000 * ((double?)_world.Data["house_player"]?["act_after"] ?? 0.5));
        public HandSeat Turn => running && _turn >= 0 ? players[_turn] : null;
        private List<HandSeat> Alive => players.Where(p => !p.folded).ToList();
        private List<HandSeat> Actors => players.Where(p => !p.folded && !p.allin).ToList();

        public bool InHand(TableSeat seat_)
        {
            return running && players.Exists(p => p.seat == seat_);
        }

        // The stand-in acts for a seat whose player has no window at the table.
        private bool Bot(HandSeat p_)
        {
            return !GameSeats.Online(_table, p_.seat.user_no);
        }

        /// <summary>
        /// Runs action_ after ms_ with the world locked, unless another step was scheduled since.
        /// </summary>
        private void After(int ms_, Action action_)
        {
            int step = ++_step;
            _timer?.Dispose();
            _timer = new Timer(_ =>
            {
                lock (_world)
                {
                    if (step == _step)
                        action_();
                }
            }, null, Math.Max(0, ms_), Timeout.Infinite);
        }

        private void ToAll(pk_encoder packet_)
        {
            GameSeats.ToAll(_table, packet_);
        }

        private void State(TableState state_)
        {
            state = state_;
            ToAll(new PokerPackets3.P_Table_State_INFO { tableState = (uint)state_ });
        }

        // A seat with chips that is neither sitting out nor waiting for its buy-in (a seat kept with no state plays).
        private static bool Plays(TableSeat seat_)
        {
            return seat_.chips > 0 && (0 == seat_.state || GameSeats.Playing == (seat_.state & GameSeats.Playing) && 0 == (seat_.state & GameSeats.SitOut));
        }

        /// <summary>
        /// Starts a hand soon when none runs and two seats can play (the house player sits with one alone).
        /// </summary>
        public void Ready()
        {
            if (running)
                return;
            GameSeats.FillHouseSeat(_world, _table);
            if (_table.seats.Count(Plays) >= 2)
                After(Pause, Start);
        }

        private void Start()
        {
            List<TableSeat> seats = _table.seats.Where(Plays).OrderBy(s => s.seat_idx).ToList();
            // The button moves round every seat that plays; a seat waiting for the big blind plays when it is the big
            // blind, or when the others are too few.
            List<TableSeat> order = Order(seats);
            sbyte dealer = order.Count > 0 ? order.Last().seat_idx : (sbyte)-1;
            if (seats.Count(s => !s.wait_bb) >= 2)
            {
                TableSeat bb = order[2 == seats.Count ? 0 : 1];
                order.RemoveAll(s => s.wait_bb && s != bb);
            }
            if (running || order.Count < 2)
                return;
            // A tournament table's hand may wait (see TournamentPlay.HandStart).
            int wait = TournamentPlay.HandStart(_world, _table);
            if (0 != wait)
            {
                if (0 < wait)
                    After(wait, Start);
                return;
            }
            running = true;
            players.Clear();
            board.Clear();
            _ended.Clear();
            _straddle = _straddleAsked = null;
            _raised = false;
            ResetAllIn();
            _table.stage_no++;
            _table.dealer = dealer;
            foreach (TableSeat s in order)
            {
                s.wait_bb = false;
                if (s.bb_offer)
                    GameSeats.ToUser(_table, s.user_no, new PokerPackets3.P_Wait_for_BB_INFO());
                s.bb_offer = false;
                s.state = 0 == s.state ? GameSeats.Playing : s.state;
                FillBank(s);
                players.Add(new HandSeat { seat = s, record = new HandRecordPlayer { user_no = s.user_no, buyin = s.bought } });
                s.bought = 0;
            }
            _deck = Enumerable.Range(0, 52).Select(i => (ushort)i).OrderBy(i => Rng.Next()).ToList();
            _record = new HandRecord
            {
                table_no = _table.table_no, club_no = (int)_table.club_no, club_name = _world.Club((int)_table.club_no)?.name ?? "", game_name = _table.option.name ?? "",
                si_no = _table.option.SeatNo, max_seat = (byte)_table.option.max_players, sb = _table.option.SmallBlind, bb = _table.option.BigBlind,
                ante = _table.option.ante, hand_idx = (int)_table.stage_no, start_time = DateTimeOffset.UtcNow.ToUnixTimeSeconds(), tour_no = _table.tour_no,
                game_ty = 0 == _table.tour_no ? GameCategory2.NoLimitHoldem : GameCategory2.Tournament2,
            };
            Log(PokerMessageType.stage_dealer_info, GameEventCode.none, "", _table.dealer + 1);
            foreach (HandSeat p in players)
                Log(PokerMessageType.stage_start_gamer_info, SeatCode(p), Name(p), p.seat.chips, p.seat.user_no);
            Console.WriteLine("GS table " + _table.table_no + " hand " + _table.stage_no + ": " + string.Join(", ", players.Select(p => Name(p) + " " + p.seat.chips)));

            int n = players.Count;
            HandSeat sb = players[2 == n ? 1 : 0], bb2 = players[2 == n ? 0 : 1];
            ToAll(new ClubPackets2.P_Stage_No_INFO { stageNoTy = ClubPackets2.P_Stage_No_INFO.StageNoKind.StageNo_HandStart, stageNo = _table.stage_no });
            State(TableState.CO_STATE_START_TIME);
            ToAll(new PokerPackets3.P_Dealer_Seat_INFO { dealerSeatIdx = _table.dealer });
            ToAll(new PokerPackets3.P_Blind_Seat_INFO { blindType = BlindType2.SMALL, seatIdx = sb.seat.seat_idx });
            ToAll(new PokerPackets3.P_Blind_Seat_INFO { blindType = BlindType2.BIG, seatIdx = bb2.seat.seat_idx });
            State(TableState.CO_STATE_BLIND);
            // The table's ante from each seat before the blinds, into the pot (no bet of the round).
            if (_table.option.ante > 0)
            {
                PokerPackets3.P_Ante_INFO ante = new PokerPackets3.P_Ante_INFO();
                foreach (HandSeat p in players)
                {
                    Put(p, _table.option.ante);
                    ante.seatDataList.Add(new PokerMessages.P_AnteSeatData { seatIdx = p.seat.seat_idx, userChip = p.seat.chips, postedAnteChip = p.bet });
                    p.bet = 0;
                }
                ToAll(ante);
            }
            Post(sb, _table.option.SmallBlind, CoButtonFlags.CO_BTN_SMALL);
            Post(bb2, BB, CoButtonFlags.CO_BTN_BIG);
            top = bb2.bet;
            _minRaise = BB;

            // The first to act may straddle (twice the big blind) when the table allows it and the player asked to.
            HandSeat first = players[(2 == n ? 1 : 2) % n];
            if (_table.option.straddle_yn && first.seat.straddler && !Bot(first) && first.seat.chips > 2 * BB - first.bet)
            {
                _straddleAsked = first;
                PokerPackets3.P_Blind_CMD cmd = new PokerPackets3.P_Blind_CMD { userChip = first.seat.chips, round_no = (int)_table.stage_no, time_bank_remain_time = (byte)Math.Max(0, first.seat.time_bank) };
                cmd.rBlind.btnFlags = (uint)(CoButtonFlags.CO_BTN_POST_STRADDLE | CoButtonFlags.CO_BTN_ALLIN | CoButtonFlags.CO_BTN_DONOT_POST_STRADDLE);
                cmd.rBlind.betChip = cmd.rBlind.raiseChip = 2 * BB;
                GameSeats.ToUser(_table, first.seat.user_no, cmd);
                TimeInfo(ActionTimerType.straddle_raise_wait_time, first, TurnSeconds);
                After(TurnSeconds * 1000 + 2000, () => Straddle(first, CoButtonFlags.CO_BTN_DONOT_POST_STRADDLE));
                return;
            }
            Deal();
        }

        // The seats from the one after the last dealer on, the new dealer last.
        private List<TableSeat> Order(List<TableSeat> seats_)
        {
            int from = seats_.FindIndex(s => s.seat_idx > _table.dealer);
            if (from < 0)
                from = 0;
            List<TableSeat> order = seats_.Skip(from).Concat(seats_.Take(from)).ToList();
            // The seat after the dealer starts; the dealer is the last of the ring.
            return order.Skip(1).Concat(order.Take(1)).ToList();
        }

        private string Name(HandSeat p_)
        {
            return _world.ByUserNo(p_.seat.user_no)?.nickname ?? p_.seat.user_no.ToString();
        }

        private void Put(HandSeat p_, long chips_)
        {
            long chips = Math.Min(chips_, p_.seat.chips);
            p_.seat.chips -= chips;
            p_.bet += chips;
            p_.put += chips;
            if (0 == p_.seat.chips)
                p_.allin = true;
        }

        private void Post(HandSeat p_, long chips_, CoButtonFlags flag_)
        {
            Put(p_, chips_);
            PokerPackets3.P_Blind_INFO info = new PokerPackets3.P_Blind_INFO { seatIdx = p_.seat.seat_idx, userChip = p_.seat.chips, curTotalPot = players.Sum(p => p.put) };
            info.rBlind.btnFlags = (uint)flag_;
            info.rBlind.betChip = info.rBlind.raiseChip = p_.bet;
            ToAll(info);
            if (CoButtonFlags.CO_BTN_POST_STRADDLE == flag_)
                Log(PokerMessageType.straddle_blind_info, SeatCode(p_), 0, p_.bet);
            else
                Log(CoButtonFlags.CO_BTN_SMALL == flag_ ? PokerMessageType.small_blind_info : PokerMessageType.big_blind_info, SeatCode(p_), p_.bet, "", p_.allin ? 1 : 0);
        }

        private static GameEventCode SeatCode(HandSeat p_)
        {
            return (GameEventCode)((int)GameEventCode.seat_1 + p_.seat.seat_idx);
        }

        // A line of the hand's log (the game's own hand-history records): its code, its first sub-code, its texts.
        private void Log(PokerMessageType code_, GameEventCode sub_, params object[] texts_)
        {
            string[] t = texts_.Select(x => x?.ToString() ?? "").Concat(Enumerable.Repeat("", 5)).ToArray();
            _record.lines.Add(new ClubPackets.P_Hnd_Hst_Game_Data { logCode = code_, SubCode1 = sub_, Text1 = t[0], Text2 = t[1], Text3 = t[2], Text4 = t[3], Text5 = t[4] });
        }

        /// <summary>
        /// The straddler's answer (21/1302, or no answer in time): straddle, all in, or not.
        /// </summary>
        public void Straddle(HandSeat p_, CoButtonFlags flag_)
        {
            if (p_ != _straddleAsked)
                return;
            _straddleAsked = null;
            if (CoButtonFlags.CO_BTN_POST_STRADDLE == flag_ || CoButtonFlags.CO_BTN_ALLIN == flag_)
            {
                Post(p_, CoButtonFlags.CO_BTN_ALLIN == flag_ ? p_.seat.chips : 2 * BB - p_.bet, CoButtonFlags.CO_BTN_POST_STRADDLE);
                _minRaise = Math.Max(_minRaise, p_.bet - top);
                top = Math.Max(top, p_.bet);
                _straddle = p_;
                ToAll(new ClubPackets2.P_Straddle_Bubble_INFO { seat = p_.seat.seat_idx, bubble_ty = StraddleOption.straddle, value_1 = p_.bet });
                Console.WriteLine("GS table " + _table.table_no + ": " + Name(p_) + " straddles " + p_.bet);
            }
            Deal();
        }

        public HandSeat Asked(long user_no_)
        {
            return null != _straddleAsked && _straddleAsked.seat.user_no == user_no_ ? _straddleAsked : null;
        }

        private void Deal()
        {
            foreach (HandSeat p in players)
            {
                p.hole = Draw(2);
                Console.WriteLine("GS table " + _table.table_no + ": " + Name(p) + " gets " + HandRanking.Names(p.hole));
            }
            PokerPackets3.P_PCard_INFO backs = new PokerPackets3.P_PCard_INFO();
            foreach (HandSeat p in players)
                backs.seatPCardList.Add(new PokerPackets3.P_PCard_INFO.SEAT_PCARD { seatIdx = p.seat.seat_idx, rPCards = new PokerMessages.P_PCard { cards = new List<ushort> { 53, 53 } } });
            ToAll(backs);
            foreach (HandSeat p in players)
                GameSeats.ToUser(_table, p.seat.user_no, new PokerPackets3.P_Self_PCard_INFO { rPCards = new PokerMessages.P_PCard { cards = p.hole.ToList() } });
            CardHands();
            State(TableState.CO_STATE_BET_FIRST);
            Log(PokerMessageType.table_state_1, GameEventCode.table_state_bet_first);
            foreach (HandSeat p in players)
                Log(PokerMessageType.deal_pocket_info, SeatCode(p), "[" + HandRanking.Names(p.hole) + "]");
            int n = players.Count;
            int first = null != _straddle ? players.IndexOf(_straddle) + 1 : 2 == n ? 1 : 2;
            Ask(NextActor(first % n - 1));
        }

        private List<ushort> Draw(int count_)
        {
            List<ushort> cards = _deck.Take(count_).ToList();
            _deck.RemoveRange(0, cards.Count);
            return cards;
        }

        // Each player's own hand by the ranking (21/1221).
        private void CardHands()
        {
            foreach (HandSeat p in players.Where(p => !p.folded))
            {
                PokerMessages.P_Round_Card_Hand round = new PokerMessages.P_Round_Card_Hand { handIdx = 0 };
                round.cardHands.Add(CardHand(p));
                PokerPackets3.P_CardHand_INFO info = new PokerPackets3.P_CardHand_INFO { handCnt = 1 };
                info.roundCardHands.Add(round);
                GameSeats.ToUser(_table, p.seat.user_no, info);
            }
        }

        private PokerPackets.P_CardHand CardHand(HandSeat p_, List<ushort> board_ = null)
        {
            RankedHand hand = HandRanking.Best(p_.hole, board_ ?? board);
            return new PokerPackets.P_CardHand { is_high_card = true, is_enable = true, handResult = hand.rank, CardPos = hand.positions };
        }

        // The next seat after index from_ that can still act.
        private int NextActor(int from_)
        {
            for (int i = 1; i <= players.Count; i++)
            {
                int k = (from_ + i + players.Count) % players.Count;
                if (!players[k].folded && !players[k].allin)
                    return k;
            }
            return -1;
        }

        private void TimeInfo(ActionTimerType type_, HandSeat p_, int secs_)
        {
            ClubPackets2.P_Time_INFO info = new ClubPackets2.P_Time_INFO();
            info.TurnTimeData.timeTy = type_;
            info.TurnTimeData.timer = Timer(secs_);
            info.TurnTimeData.seatIdx = p_.seat.seat_idx;
            ToAll(info);
        }

        /// <summary>
        /// Asks the seat at index turn_ to act: its window gets the choices (21/1401), the stand-in acts for a bot.
        /// </summary>
        private void Ask(int turn_)
        {
            _turn = turn_;
            HandSeat p = players[turn_];
            _bank = BankState.none;
            TimeInfo(ActionTimerType.turnWaitTime, p, TurnSeconds);
            // The others may choose their action ahead (check/fold, or fold facing a bet).
            foreach (HandSeat q in Actors.Where(q => q != p && !Bot(q)))
                GameSeats.ToUser(_table, q.seat.user_no, new PokerPackets3.P_Select_Reserve_INFO { revBtnFlags = top > q.bet ? FoldType.FOLD : FoldType.check_fold, isShow = true });
            if (Bot(p))
            {
                After(BotMs, () => Act(p, top > p.bet ? CoButtonFlags.CO_BTN_CALL : CoButtonFlags.CO_BTN_CHECK, 0));
                return;
            }
            GameSeats.ToUser(_table, p.seat.user_no, Choices(p));
            After(TurnSeconds * 1000 + 2000, () => TimeUp(p));
        }

        public PokerPackets3.P_Select_CMD Choices(HandSeat p_)
        {
            long call = top - p_.bet;
            long max = p_.bet + p_.seat.chips;
            long pot = players.Sum(p => p.put) + Math.Min(call, p_.seat.chips);
            PokerPackets3.P_Select_CMD cmd = new PokerPackets3.P_Select_CMD
            {
                seatIdx = p_.seat.seat_idx, userChip = p_.seat.chips, topStakes = top, curBets = p_.bet, curTotalPot = players.Sum(p => p.put),
                betPotChip = Math.Min(max, top + pot), halfBetPotChip = Math.Min(max, top + pot / 2), is_raise_of_preflop = _raised,
                time_bank_show_now = p_.seat.time_bank > 0, time_bank_remain_time = (byte)Math.Max(0, Math.Min(255, p_.seat.time_bank)),
            };
            CoButtonFlags flags = CoButtonFlags.CO_BTN_FOLD;
            if (call <= 0)
                flags |= CoButtonFlags.CO_BTN_CHECK;
            else
            {
                flags |= CoButtonFlags.CO_BTN_CALL;
                cmd.rSelect.betChip = Math.Min(call, p_.seat.chips);
            }
            // A raise when the player has more than the call and someone is left to answer it.
            if (max > top && Actors.Count(a => a != p_) > 0)
            {
                long min = 0 == top ? Math.Min(BB, max) : Math.Min(top + _minRaise, max);
                if (min >= max)
                    flags |= CoButtonFlags.CO_BTN_ALLIN;
                else if (0 == top)
                {
                    flags |= CoButtonFlags.CO_BTN_BET;
                    cmd.rSelect.betChip = min;
                }
                else
                    flags |= CoButtonFlags.CO_BTN_RAISE;
                cmd.rSelect.raiseChip = min;
                cmd.rSelect.maxRaiseChip = max;
            }
            cmd.rSelect.btnFlags = flags;
            return cmd;
        }

        /// <summary>
        /// A seat's action: fold, check, call, bet or raise (to amount_ in all this round), all in. Returns the
        /// error for an action that isn't the seat's to make.
        /// </summary>
        public ErrorCode Act(HandSeat p_, CoButtonFlags flag_, long amount_)
        {
            if (p_ != Turn || state < TableState.CO_STATE_BET_FIRST || state > TableState.CO_STATE_BET_LAST)
                return ErrorCode.not_your_turn;
            long call = top - p_.bet;
            long max = p_.bet + p_.seat.chips;
            long topBefore = top, putBefore = p_.put;
            switch (flag_)
            {
                case CoButtonFlags.CO_BTN_FOLD:
                    p_.folded = true;
                    break;
                case CoButtonFlags.CO_BTN_CHECK:
                    if (call > 0)
                        return ErrorCode.invalid_btn_flag;
                    break;
                case CoButtonFlags.CO_BTN_CALL:
                    if (call <= 0)
                        return ErrorCode.invalid_btn_flag;
                    Put(p_, call);
                    break;
                case CoButtonFlags.CO_BTN_BET:
                case CoButtonFlags.CO_BTN_RAISE:
                case CoButtonFlags.CO_BTN_ALLIN:
                case CoButtonFlags.CO_BTN_ALLIN_RAISE:
                    long to = CoButtonFlags.CO_BTN_BET == flag_ || CoButtonFlags.CO_BTN_RAISE == flag_ ? Math.Min(amount_, max) : max;
                    long min = 0 == top ? Math.Min(BB, max) : Math.Min(top + _minRaise, max);
                    if (to < min && to < max)
                        return ErrorCode.invalid_btn_flag;
                    if (to > top)
                    {
                        // A full raise sets the next one's size and lets everyone act again.
                        if (to - top >= _minRaise)
                        {
                            _minRaise = to - top;
                            players.ForEach(p => p.acted = false);
                        }
                        top = to;
                        if (TableState.CO_STATE_BET_FIRST == state)
                        {
                            p_.record.three_bet |= _raised;
                            p_.record.pfr = true;
                            _raised = true;
                        }
                    }
                    Put(p_, to - p_.bet);
                    break;
                default:
                    return ErrorCode.invalid_btn_flag;
            }
            p_.acted = true;
            if (TableState.CO_STATE_BET_FIRST == state && p_.bet > 0 && CoButtonFlags.CO_BTN_FOLD != flag_ && CoButtonFlags.CO_BTN_CHECK != flag_)
                p_.record.vpip = true;
            Log(CoButtonFlags.CO_BTN_FOLD == flag_ ? PokerMessageType.bet_fold_info : CoButtonFlags.CO_BTN_CHECK == flag_ ? PokerMessageType.bet_check_info
                : p_.bet <= topBefore ? (p_.allin ? PokerMessageType.bet_allin_info : PokerMessageType.bet_call_info)
                : 0 == topBefore ? (p_.allin ? PokerMessageType.bet_allin_info : PokerMessageType.bet_bet_info)
                : p_.allin ? PokerMessageType.bet_allin_raise_info : PokerMessageType.bet_raise_info, SeatCode(p_), p_.put - putBefore, p_.bet);
            Console.WriteLine("GS table " + _table.table_no + ": " + Name(p_) + " " + flag_.ToString().Substring(7).ToLower() + (p_.bet > 0 ? " " + p_.bet : "") + ", chips " + p_.seat.chips);
            ToAll(new PokerPackets3.P_Select_INFO { seatIdx = p_.seat.seat_idx, userChip = p_.seat.chips, table_chip_list = new List<long> { p_.bet }, topStakes = top, btnFlags = flag_, betChips = p_.bet });
            _step++;
            if (1 == Alive.Count)
                Result();
            else if (RoundDone())
                EndRound();
            else
                Ask(NextActor(_turn));
            return ErrorCode.no_error;
        }

        private bool RoundDone()
        {
            List<HandSeat> actors = Actors;
            return 0 == actors.Count || 1 == actors.Count && actors[0].bet >= top && (actors[0].acted || Alive.All(p => p.bet <= actors[0].bet))
                || actors.All(a => a.acted && a.bet == top);
        }

        /// <summary>
        /// The pots of the chips put in, the main one first: each all-in makes a side pot above it.
        /// </summary>
        public static List<Pot> Pots(List<HandSeat> players_)
        {
            List<HandSeat> alive = players_.Where(p => !p.folded).ToList();
            List<long> levels = alive.Where(p => p.allin).Select(p => p.put).Concat(new[] { players_.Max(p => p.put) }).Distinct().OrderBy(l => l).ToList();
            List<Pot> pots = new List<Pot>();
            long below = 0;
            foreach (long level in levels)
            {
                Pot pot = new Pot { chips = players_.Sum(p => Math.Min(p.put, level) - Math.Min(p.put, below)), seats = alive.Where(p => p.put >= level).ToList() };
                if (pot.chips > 0 && pot.seats.Count > 0)
                    pots.Add(pot);
                else if (pot.chips > 0 && pots.Count > 0)
                    pots.Last().chips += pot.chips;
                below = level;
            }
            return pots;
        }

        // The end of a betting round: the bet no one called goes back, the bets go to the pots, the next card comes.
        private void EndRound()
        {
            _turn = -1;
            PokerPackets3.P_ChipTable_INFO info = new PokerPackets3.P_ChipTable_INFO();
            List<HandSeat> byBet = players.OrderByDescending(p => p.bet).ToList();
            long over = byBet[0].bet - (byBet.Count > 1 ? byBet[1].bet : 0);
            if (over > 0)
            {
                byBet[0].bet -= over;
                byBet[0].put -= over;
                byBet[0].seat.chips += over;
                byBet[0].allin = false;
                info.returnDataList.Add(new PokerPackets3.P_ChipTable_INFO.ReturnData { returnChip = over, returnSeatIdx = byBet[0].seat.seat_idx, returnSeatUserChip = byBet[0].seat.chips });
                Log(PokerMessageType.return_info, SeatCode(byBet[0]), over);
            }
            foreach (HandSeat p in players)
            {
                // The bets that go to the pots, which the windows move there and count in the pot.
                if (p.bet > 0)
                    info.Pot.playerBetChipList.Add(new PokerMessages.P_TablePot.BET_CHIP { seatIdx = p.seat.seat_idx, table_chip_list = new List<long> { p.bet } });
                p.bet = 0;
                p.acted = false;
            }
            top = 0;
            _minRaise = BB;
            info.Pot.totalPot = players.Sum(p => p.put);
            info.Pot.curPotList = Pots(players).Select(p => p.chips).ToList();
            ToAll(info);
            if (5 == board.Count)
                After(Pause, Showdown);
            else if (Actors.Count <= 1)
                After(Pause, AllIn);
            else
                After(Pause, () => Street(true));
        }

        // The flop, turn or river; with betting_ the players act on it.
        private void Street(bool betting_)
        {
            List<ushort> cards = Draw(0 == board.Count ? 3 : 1);
            board.AddRange(cards);
            Console.WriteLine("GS table " + _table.table_no + " board: " + HandRanking.Names(board));
            TableState next = 3 == board.Count ? TableState.CO_STATE_BET_SECOND : 4 == board.Count ? TableState.CO_STATE_BET_THIRD : TableState.CO_STATE_BET_LAST;
            State(next);
            Log(PokerMessageType.table_state_1, 3 == board.Count ? GameEventCode.table_state_bet_second : 4 == board.Count ? GameEventCode.table_state_bet_third : GameEventCode.table_state_bet_last);
            PokerPackets3.P_BCard_INFO info = new PokerPackets3.P_BCard_INFO { handCnt = 1 };
            info.boardList.Add(new PokerMessages.P_BCard { handIdx = 0, cardValList = cards });
            ToAll(info);
            CardHands();
            if (betting_)
                Ask(NextActor(-1));
        }

        // No one (or one) left to bet: the cards are shown and the board dealt to its end.
        private void AllIn()
        {
            foreach (HandSeat p in Alive)
                ToAll(new PokerPackets3.P_PCard_Show_INFO { seatIdx = p.seat.seat_idx, rPCard = new PokerMessages.P_PCard { cards = p.hole.ToList() }, handCnt = 1 });
            if (!ProposeRit())
                RunOut();
        }

        // The board dealt to its end, with the insurance and the squeeze on the way.
        private void RunOut()
        {
            if (5 == board.Count)
            {
                After(Pause, Showdown);
                return;
            }
            if (Insure() || Squeeze())
                return;
            Street(false);
            // A window deals a street of an all-in with a hold (the flop 2.2 s) and, within it, runs the hand ranks (21/1221)
            // it holds queued: the next street waits for that, or its ranks run before its card is on the window's board.
            After(2 * Pause, RunOut);
        }

        private void Showdown()
        {
            State(TableState.CO_STATE_SHOW);
            PokerPackets3.P_Show_INFO show = new PokerPackets3.P_Show_INFO();
            foreach (HandSeat p in Alive)
            {
                p.record.showdown = true;
                p.record.shown = p.hole.ToList();
                show.showDataList.Add(new PokerPackets3.P_Show_INFO.Show_Data { seatIdx = p.seat.seat_idx, btnFlags = CoButtonFlags.CO_BTN_SHOWCARDS, rPCard = new PokerMessages.P_PCard { cards = p.hole.ToList() } });
                Log(PokerMessageType.show_card_info, SeatCode(p), "[" + HandRanking.Names(p.hole) + "]", 0);
            }
            ToAll(show);
            Result();
        }

        /// <summary>
        /// Who wins each pot: the best hand among its seats by the ranking (all of them on a tie, the odd chip to
        /// the first after the dealer); a pot of one seat is that seat's.
        /// </summary>
        public static Dictionary<HandSeat, long> Pay(List<HandSeat> players_, List<ushort> board_)
        {
            Dictionary<HandSeat, long> won = players_.ToDictionary(p => p, p => 0L);
            foreach (Pot pot in Pots(players_))
            {
                List<HandSeat> winners = pot.seats;
                if (winners.Count > 1)
                {
                    Dictionary<HandSeat, long> score = winners.ToDictionary(p => p, p => HandRanking.Best(p.hole, board_).score);
                    long best = score.Values.Max();
                    winners = winners.Where(p => score[p] == best).ToList();
                }
                long share = pot.chips / winners.Count;
                foreach (HandSeat w in winners)
                    won[w] += share;
                won[winners[0]] += pot.chips - share * winners.Count;
            }
            return won;
        }

        private void Result()
        {
            _turn = -1;
            _step++;
            List<HandSeat> alive = Alive;
            bool foldWin = 1 == alive.Count;
            // Chips still in front of the players go in with the rest.
            foreach (HandSeat p in players)
                p.bet = 0;
            List<Pot> pots = Pots(players);
            List<Dictionary<HandSeat, long>> runs = RunWins();
            Dictionary<HandSeat, long> won = players.ToDictionary(p => p, p => runs.Sum(r => r[p]));
            foreach (KeyValuePair<HandSeat, long> w in won)
                w.Key.seat.chips += w.Value;
            SettleInsurance(won);
            State(TableState.CO_STATE_END);

            PokerPackets3.P_Result_INFO info = new PokerPackets3.P_Result_INFO { handCnt = 1, potCount = (byte)pots.Count };
            PokerPackets3.P_Result_INFO.HAND_DATA hand = new PokerPackets3.P_Result_INFO.HAND_DATA
            {
                totalPotChip = players.Sum(p => p.put), win_ty = foldWin ? WinKind.fold_win : WinKind.normal_win, winner_seat_at_fold_win = foldWin ? alive[0].seat.seat_idx : (sbyte)-1,
            };
            // Each pot's share of what each seat won, in the order the pots were paid.
            Dictionary<HandSeat, long> left = won.ToDictionary(w => w.Key, w => w.Value);
            foreach (Pot pot in pots)
            {
                PokerMessages.P_ResultPotReturn ret = new PokerMessages.P_ResultPotReturn { potChip = pot.chips };
                long rest = pot.chips;
                foreach (HandSeat p in pot.seats.Where(p => left[p] > 0))
                {
                    long chips = Math.Min(left[p], rest);
                    if (0 == chips)
                        continue;
                    left[p] -= chips;
                    rest -= chips;
                    ret.returnChipList.Add(new PokerMessages.P_ResultPotReturn.ReturnChip { seatIdx = p.seat.seat_idx, chip_hi = chips });
                }
                hand.potReturnList.Add(ret);
            }
            foreach (HandSeat p in alive)
            {
                PokerMessages.P_SeatCardHand top = new PokerMessages.P_SeatCardHand { seat = p.seat.seat_idx };
                top.cardHands.Add(CardHand(p));
                hand.topCardHands.Add(top);
            }
            info.handList.Add(hand);
            // A line a board dealt (one a run): its cards, its run, the cards the runs share.
            List<List<ushort>> dealt = _boards.Count > 1 ? _boards : new List<List<ushort>> { board };
            for (int k = 0; k < dealt.Count && dealt[k].Count > 0; k++)
                Log(PokerMessageType.board_card_info, GameEventCode.none, HandRanking.Names(dealt[k]), k, _boards.Count > 1 ? board.Count : 0);
            foreach (HandSeat p in players)
            {
                info.resultList.Add(new PokerMessages.P_ResultSeatInfo { seatIdx = p.seat.seat_idx, returnHiChip = won[p], userChip = p.seat.chips, isFold = p.folded });
                p.record.winnings = won[p] - p.put + (null != _aii && p == _aii.seat ? _aii.change : 0);
                p.record.won = won[p];
                p.record.won_showdown = p.record.showdown && won[p] > 0;
                if (won[p] > 0)
                {
                    RankedHand best = HandRanking.Best(p.hole, board);
                    Log(PokerMessageType.win_info, SeatCode(p), "[" + (foldWin ? "" : HandRanking.Names(best.positions.Select(i => i < 2 ? p.hole[i] : board[i - 2]))) + "]",
                        foldWin ? "" : string.Join(" ", best.positions), won[p], (int)best.rank);
                }
            }
            foreach (HandSeat p in players)
                Log(PokerMessageType.stage_end_gamer_info, SeatCode(p), "", p.seat.chips);
            TournamentPlay.Knockouts(_world, _table, won.ToDictionary(w => w.Key.seat, w => w.Value));
            ToAll(runs.Count > 1 ? (pk_encoder)RitResult(runs) : info);
            EndOffers(foldWin);
            Console.WriteLine("GS table " + _table.table_no + " hand " + _table.stage_no + " result: "
                + string.Join(", ", players.Select(p => Name(p) + (p.folded ? " folds" : " " + HandRanking.Best(p.hole, _boards.Count > 1 ? _boards[0] : board).rank) + " wins " + won[p] + ", chips " + p.seat.chips)));

            _record.end_time = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            _record.players = players.Select(p => p.record).ToList();
            _world.hands.Add(_record);
            ToAll(new ClubPackets2.P_Hnd_Hst_Stage_End_INFO { stage_no = _table.stage_no });
            running = false;
            AfterHand();
            CallTime();
            _world.Save();
            // With offers open, their time runs from the windows' end of the result (Ended); a window that never ends
            // it waits twice that.
            After(_offered ? 2 * EndWait : EndWait, Ready);
        }

        // What waits for the hand's end: top-ups, sitting out, standing up, the house player who sits alone.
        private void AfterHand()
        {
            if (TournamentPlay.AfterHand(_world, _table))
                return;
            foreach (HandSeat p in players)
            {
                TableSeat s = p.seat;
                if (s.topup > 0)
                {
                    s.chips += s.topup;
                    ToAll(new ClubPackets2.P_Buyin_INFO { err_cd = ErrorCode.no_error, buyinTy = ChipTransactionKind.top_up_res, seatIdx = s.seat_idx, userChip = s.chips, changeChip = s.topup });
                    s.topup = 0;
                }
                if (s.stand_up || Bot(p) && 0 == s.chips)
                    GameSeats.StandUp(_world, _table, s);
                else if (s.sitout_next)
                    GameSeats.SitOutNow(_world, _table, s);
                else if (0 == s.chips)
                    GameSeats.AskBuyin(_world, _table, s, false);
                AutoTopUp(s);
            }
        }

        // Auto top-up, as the player set it (settings atu_use, atu_set1, atu_set2): a stack fallen under set1 big
        // blinds is filled to set2 big blinds from the club's chips, within the table's most.
        private void AutoTopUp(TableSeat seat_)
        {
            Newtonsoft.Json.Linq.JObject set = null;
            try
            {
                set = Newtonsoft.Json.Linq.JObject.Parse(_world.ByUserNo(seat_.user_no)?.setting_json ?? "");
            }
            catch (JsonException)
            {
            }
            ClubMember wallet = GameSeats.Wallet(_world, _table, seat_.user_no);
            if (null == set || 1 != (int?)set["atu_use"] || null == wallet || !_table.seats.Contains(seat_) || seat_.chips >= ((int?)set["atu_set1"] ?? 0) * BB)
                return;
            long add = Math.Min(Math.Min(((int?)set["atu_set2"] ?? 0) * BB, GameSeats.BuyinMax(_table)) - seat_.chips, wallet.chip);
            if (add > 0 && ErrorCode.no_error == GameSeats.TakeChips(_world, _table, seat_, wallet, ChipTransactionKind.top_up_res, add))
                Console.WriteLine("GS table " + _table.table_no + ": " + _world.ByUserNo(seat_.user_no)?.nickname + " auto top-up " + add + ", chips " + seat_.chips);
        }

        /// <summary>
        /// A window's end of the result (12/1611): the next hand starts when every seated player's window is done, after
        /// the time for the offers to show cards or hunt the rabbit, if any.
        /// </summary>
        public void Ended(long user_no_)
        {
            _ended.Add(user_no_);
            if (!running && _table.clients.Where(c => _table.seats.Exists(s => s.user_no == c.user_no)).All(c => _ended.Contains(c.user_no)))
                After(_offered ? EndWait : Pause, Ready);
        }
    }
}
