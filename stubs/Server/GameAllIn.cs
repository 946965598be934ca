// Stand-in for the game server's play at an all-in and at a hand's end: run it twice or three times (21/2211-2224,
// 21/1911), all-in insurance (21/2301-2321), the river squeezed (21/2441, 21/2451), cards shown (21/1511-1514) and the
// rabbit hunt (21/1522-1524), in the game's own packets.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using tortenia;

namespace Server
{
    public partial class GameHand
    {
        // The boards run (more than one when the players agreed to run it more times), the proposal to run it.
        private readonly List<List<ushort>> _boards = new List<List<ushort>>();
        private HandSeat _ritPropose;
        private HandSeat _ritConfirm;
        private BuyinMultiplier _ritTy;
        private Insurance _aii;
        private bool _squeezed;
        private HandSeat _squeezer;
        private List<ushort> _rabbit;
        private bool _offered;

        /// <summary>
        /// The insurance offered to the seat ahead at an all-in, against the cards (outs) that would beat it on the next card.
        /// </summary>
        private class Insurance
        {
            public HandSeat seat;
            public int at;
            public bool answered;
            public List<ushort> outs;
            public List<ushort> covered = new List<ushort>();
            public long premium;
            public long change;
        }

        private void ResetAllIn()
        {
            _boards.Clear();
            _ritPropose = _ritConfirm = null;
            _ritTy = BuyinMultiplier.none;
            _aii = null;
            _squeezed = false;
            _squeezer = null;
            _rabbit = null;
            _offered = false;
        }

        /// <summary>
        /// Each seat's share of the wins, in ten-thousandths, over the boards board_ can still become: all of them when two
        /// cards or fewer are to come, else a sample.
        /// </summary>
        public static Dictionary<HandSeat, int> Equity(List<HandSeat> seats_, List<ushort> board_)
        {
            List<ushort> unseen = Enumerable.Range(0, 52).Select(i => (ushort)i).Except(board_).Except(seats_.SelectMany(s => s.hole)).ToList();
            int need = 5 - board_.Count;
            IEnumerable<IEnumerable<ushort>> rests = 0 == need ? new[] { new ushort[0] } : 1 == need ? unseen.Select(c => new[] { c })
                : 2 == need ? unseen.SelectMany((c, i) => unseen.Skip(i + 1).Select(d => new[] { c, d }))
                : Enumerable.Range(0, 400).Select(_ => unseen.OrderBy(c => Rng.Next()).Take(need));
            Dictionary<HandSeat, double> wins = seats_.ToDictionary(s => s, s => 0.0);
            int n = 0;
            foreach (IEnumerable<ushort> rest in rests)
            {
                List<ushort> b = board_.Concat(rest).ToList();
                Dictionary<HandSeat, long> score = seats_.ToDictionary(s => s, s => HandRanking.Best(s.hole, b).score);
                List<HandSeat> best = seats_.Where(s => score[s] == score.Values.Max()).ToList();
                best.ForEach(s => wins[s] += 1.0 / best.Count);
                n++;
            }
            return seats_.ToDictionary(s => s, s => (int)(wins[s] * 10000 / n));
        }

        // Two players all in, at a table that runs it twice: the one behind may propose to run it more times (the stand-in,
        // behind, proposes twice), the other confirms (the stand-in accepts).
        private bool ProposeRit()
        {
            List<HandSeat> alive = Alive;
            if (!_table.option.RunItTwice || 2 != alive.Count || board.Count >= 5 || alive.All(Bot))
                return false;
            Dictionary<HandSeat, int> eq = Equity(alive, board);
            _ritPropose = eq[alive[0]] <= eq[alive[1]] ? alive[0] : alive[1];
            _ritConfirm = alive.First(p => p != _ritPropose);
            if (Bot(_ritPropose))
            {
                Confirm(BuyinMultiplier.two_times);
                return true;
            }
            ToAll(new PokerPackets3.P_RIT_PROPOSE_CMD
            {
                proposeSeatIdx = _ritPropose.seat.seat_idx, proposeProb10k = (ushort)eq[_ritPropose], confirmSeatIdx = _ritConfirm.seat.seat_idx,
                confirmProb10k = (ushort)eq[_ritConfirm], timer = Timer(TurnSeconds),
            });
            HandSeat asked = _ritPropose;
            After(TurnSeconds * 1000 + 2000, () => Proposed(asked, BuyinMultiplier.none));
            return true;
        }

        /// <summary>
        /// The proposer's choice (21/2212): not at all, two or three times.
        /// </summary>
        public ErrorCode Proposed(HandSeat p_, BuyinMultiplier ty_)
        {
            if (null == p_ || p_ != _ritPropose || BuyinMultiplier.none != _ritTy)
                return ErrorCode.invalid_table_state;
            ToAll(new PokerPackets3.P_RIT_PROPOSE_INFO { proposeSeatIdx = p_.seat.seat_idx, confirmSeatIdx = _ritConfirm.seat.seat_idx, ritTy = ty_ });
            Console.WriteLine("GS table " + _table.table_no + ": " + Name(p_) + " proposes to run it " + ty_);
            if (BuyinMultiplier.none != ty_)
                Confirm(ty_);
            else
            {
                _ritPropose = _ritConfirm = null;
                After(Pause, RunOut);
            }
            return ErrorCode.no_error;
        }

        private void Confirm(BuyinMultiplier ty_)
        {
            _ritTy = ty_;
            Log(PokerMessageType.rit_request, SeatCode(_ritPropose), (int)ty_);
            ToAll(new PokerPackets3.P_RIT_CONFIRM_CMD { proposeSeatIdx = _ritPropose.seat.seat_idx, confirmSeatIdx = _ritConfirm.seat.seat_idx, ritTy = ty_, timer = Timer(TurnSeconds) });
            HandSeat asked = _ritConfirm;
            if (Bot(asked))
                After(BotMs, () => Confirmed(asked, true));
            else
                After(TurnSeconds * 1000 + 2000, () => Confirmed(asked, false));
        }

        /// <summary>
        /// The other player's answer (21/2222): the boards are run as many times, or once.
        /// </summary>
        public ErrorCode Confirmed(HandSeat p_, bool accept_)
        {
            if (null == p_ || p_ != _ritConfirm || BuyinMultiplier.none == _ritTy)
                return ErrorCode.invalid_table_state;
            ToAll(new PokerPackets3.P_RIT_CONFIRM_INFO { is_approve = accept_, proposeSeatIdx = _ritPropose.seat.seat_idx, confirmSeatIdx = p_.seat.seat_idx, ritTy = _ritTy });
            Log(accept_ ? PokerMessageType.rit_accept : PokerMessageType.rit_Decline, SeatCode(p_), (int)_ritTy);
            Console.WriteLine("GS table " + _table.table_no + ": " + Name(p_) + (accept_ ? " runs it " : " declines to run it ") + _ritTy);
            int runs = accept_ ? (int)_ritTy : 1;
            _ritPropose = _ritConfirm = null;
            if (runs > 1)
                After(Pause, () => RunTimes(runs));
            else
                After(Pause, RunOut);
            return ErrorCode.no_error;
        }

        // The rest of the board dealt once for each run; each run pays its share of the pots.
        private void RunTimes(int runs_)
        {
            int need = 5 - board.Count;
            for (int i = 0; i < runs_; i++)
            {
                _boards.Add(board.Concat(Draw(need)).ToList());
                Console.WriteLine("GS table " + _table.table_no + " board " + (i + 1) + ": " + HandRanking.Names(_boards[i]));
            }
            State(TableState.CO_STATE_SHOW);
            foreach (HandSeat p in Alive)
            {
                p.record.showdown = true;
                p.record.shown = p.hole.ToList();
            }
            Result();
        }

        // What each seat wins on each board run: its share of the pots, the odd chips to the first run's winner.
        private List<Dictionary<HandSeat, long>> RunWins()
        {
            List<List<ushort>> boards = _boards.Count > 1 ? _boards : new List<List<ushort>> { board };
            List<Dictionary<HandSeat, long>> wins = boards.Select(b => Pay(players, b).ToDictionary(w => w.Key, w => w.Value / boards.Count)).ToList();
            long odd = players.Sum(p => p.put) - wins.Sum(w => w.Values.Sum());
            HandSeat first = wins[0].OrderByDescending(w => w.Value).First().Key;
            wins[0][first] += odd;
            return wins;
        }

        // The result of boards run more than once (21/1911): each run's added cards, chances and hands as the cards came, and winners.
        private PokerPackets3.P_RIT_Result_INFO RitResult(List<Dictionary<HandSeat, long>> wins_)
        {
            PokerPackets3.P_RIT_Result_INFO info = new PokerPackets3.P_RIT_Result_INFO();
            foreach (HandSeat p in players)
                info.userDataList.Add(new PokerPackets3.P_RIT_Result_INFO.UserData { seatIdx = p.seat.seat_idx, userChip = p.seat.chips });
            List<HandSeat> alive = Alive;
            for (int k = 0; k < _boards.Count; k++)
            {
                List<ushort> b = _boards[k];
                PokerPackets3.P_RIT_Result_INFO.HAND_DATA hand = new PokerPackets3.P_RIT_Result_INFO.HAND_DATA { totalPotChip = wins_[k].Values.Sum(), win_ty = WinKind.normal_win };
                for (int i = board.Count; i < 5; i++)
                    hand.bCardList.Add(new PokerMessages.RIT_ADD_BCARD { posNum = (byte)(i + 1), cardVal = b[i] });
                foreach (int n in new[] { board.Count, 3, 4, 5 }.Where(n => n >= board.Count).Distinct())
                {
                    Dictionary<HandSeat, int> eq = Equity(alive, b.Take(n).ToList());
                    PokerMessages.RIT_WinProb prob = new PokerMessages.RIT_WinProb { bcardCnt = (byte)n };
                    PokerMessages.RIT_Card_Hand hands = new PokerMessages.RIT_Card_Hand { bcardCnt = (byte)n };
                    foreach (HandSeat p in alive)
                    {
                        prob.userWinProbList.Add(new PokerMessages.RIT_WinProb.UserWinProb { seatIdx = p.seat.seat_idx, winProb10k = (ushort)eq[p] });
                        hands.user_list.Add(new PokerMessages.RIT_Card_Hand.User_Card_Hand { seatIdx = p.seat.seat_idx, card_hands = new List<PokerPackets.P_CardHand> { CardHand(p, b.Take(n).ToList()) } });
                    }
                    hand.winProbList.Add(prob);
                    hand.topCardHandList.Add(hands);
                }
                foreach (HandSeat p in alive.Where(p => wins_[k][p] > 0))
                {
                    PokerMessages.RIT_RESULT_DATA result = new PokerMessages.RIT_RESULT_DATA { seatIdx = p.seat.seat_idx };
                    result.returnChips.Add(new PokerMessages.RIT_RESULT_DATA.RETURN_CHIP_INFO { is_high_card = true, returnChip = wins_[k][p], returnPotChip = wins_[k][p] });
                    hand.resultList.Add(result);
                }
                info.handDataList.Add(hand);
            }
            return info;
        }

        // At a flop or turn of two players all in, run once, at a table with insurance: the one ahead (with a window) may
        // insure against the next card's outs.
        private bool Insure()
        {
            List<HandSeat> alive = Alive;
            if (!_table.option.insurance_yn || null != _aii || 2 != alive.Count || (3 != board.Count && 4 != board.Count))
                return false;
            long a = HandRanking.Best(alive[0].hole, board).score, b = HandRanking.Best(alive[1].hole, board).score;
            if (a == b)
                return false;
            HandSeat ahead = a > b ? alive[0] : alive[1], behind = a > b ? alive[1] : alive[0];
            List<ushort> unseen = Enumerable.Range(0, 52).Select(i => (ushort)i).Except(board).Except(alive.SelectMany(s => s.hole)).ToList();
            Dictionary<ushort, int> next = unseen.ToDictionary(c => c, c =>
            {
                List<ushort> more = board.Concat(new[] { c }).ToList();
                return Math.Sign(HandRanking.Best(ahead.hole, more).score.CompareTo(HandRanking.Best(behind.hole, more).score));
            });
            List<ushort> lose = next.Where(n => n.Value < 0).Select(n => n.Key).ToList();
            if (Bot(ahead) || 0 == lose.Count)
                return false;
            _aii = new Insurance { seat = ahead, at = board.Count, outs = lose };
            PokerPackets3.P_AII_Propose_CMD cmd = new PokerPackets3.P_AII_Propose_CMD { isTurnCard = 3 == board.Count, timer = Timer(TurnSeconds) };
            cmd.insurDataList.Add(new PokerPackets3.P_AII_Propose_CMD.InsuranceData
            {
                potIdx = 0, potChip = players.Sum(p => p.put), collateral_chip = ahead.put, investmentChip = ahead.put, winProb10k = (ushort)Equity(alive, board)[ahead],
                outsLoseCardValList = lose, outsChopCardValList = next.Where(n => 0 == n.Value).Select(n => n.Key).ToList(),
            });
            GameSeats.ToUser(_table, ahead.seat.user_no, cmd);
            ToAll(new PokerPackets3.P_AII_Propose_CMD_INFO { selectingSeatList = new List<sbyte> { ahead.seat.seat_idx }, timer = Timer(TurnSeconds) });
            Console.WriteLine("GS table " + _table.table_no + ": " + Name(ahead) + " may insure against " + HandRanking.Names(lose));
            After(TurnSeconds * 1000 + 2000, () => Insured(ahead, PurchaseState.cancel, 0, null));
            return true;
        }

        /// <summary>
        /// The answer to the insurance (21/2311): a premium against the outs not excluded, or none; the next card follows.
        /// </summary>
        public ErrorCode Insured(HandSeat p_, PurchaseState buy_, long premium_, List<ushort> excluded_)
        {
            if (null == _aii || p_ != _aii.seat || _aii.answered || board.Count != _aii.at)
                return ErrorCode.invalid_table_state;
            List<ushort> covered = _aii.outs.Except(excluded_ ?? new List<ushort>()).ToList();
            bool buy = PurchaseState.buy == buy_;
            if (buy && (premium_ <= 0 || premium_ > p_.put || 0 == covered.Count))
                return ErrorCode.common_invalid_parameter;
            if (buy)
            {
                _aii.premium = premium_;
                _aii.covered = covered;
            }
            _aii.answered = true;
            ToAll(new PokerPackets3.P_AII_Propose_INFO { seatIdx = p_.seat.seat_idx, potIdx = 0, isBuy = buy, premium = _aii.premium, isCompletionSelect = true });
            Console.WriteLine("GS table " + _table.table_no + ": " + Name(p_) + (buy ? " insures " + premium_ + " against " + HandRanking.Names(covered) : " buys no insurance"));
            After(Pause, RunOut);
            return ErrorCode.no_error;
        }

        // The insurance settled after the card it covered (21/2321): the covered out came (the game's own odds for as many
        // outs), or the premium is paid out of the pot, its collateral: out of what the insured seat won, the rest out of
        // what the others won (won_, already in the seats' chips).
        private void SettleInsurance(Dictionary<HandSeat, long> won_)
        {
            if (null == _aii || 0 == _aii.premium || board.Count <= _aii.at)
                return;
            bool hit = _aii.covered.Contains(board[_aii.at]);
            RALVEREL.AllinInsurancePopup odds = (RALVEREL.AllinInsurancePopup)FormatterServices.GetUninitializedObject(typeof(RALVEREL.AllinInsurancePopup));
            typeof(RALVEREL.AllinInsurancePopup).GetField("_game", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(odds, GameVariant2.Holdem);
            long change = hit ? (long)(_aii.premium * odds.GetOutsMultiply(_aii.covered.Count)) : -_aii.premium, owed = -Math.Min(0, change);
            foreach (HandSeat p in players.OrderBy(p => p != _aii.seat))
            {
                long cut = Math.Min(owed, won_[p]);
                won_[p] -= cut;
                p.seat.chips -= cut;
                owed -= cut;
            }
            _aii.change = Math.Max(0, change);
            _aii.seat.seat.chips += _aii.change;
            PokerPackets3.P_AII_Payout_INFO info = new PokerPackets3.P_AII_Payout_INFO();
            info.payoutsDataList.Add(new PokerPackets3.P_AII_Payout_INFO.PayoutsData { potIdx = 0, seatIdx = _aii.seat.seat.seat_idx, changeChip = change, userChip = _aii.seat.seat.chips });
            ToAll(info);
            Log(PokerMessageType.aii_payout_info, SeatCode(_aii.seat), _aii.premium, HandRanking.Names(_aii.covered), change);
            Console.WriteLine("GS table " + _table.table_no + ": insurance of " + Name(_aii.seat) + (hit ? " pays " : " costs ") + Math.Abs(change) + ", chips " + _aii.seat.seat.chips);
        }

        // Before the river of an all-in run once, the player behind with a window squeezes it (21/2441); the river comes when
        // the squeeze ends (21/2451) or its time is up.
        private bool Squeeze()
        {
            List<HandSeat> alive = Alive;
            if (_squeezed || 4 != board.Count || _boards.Count > 1 || _deck.Count == 0 || alive.All(Bot))
                return false;
            _squeezed = true;
            Dictionary<HandSeat, int> eq = Equity(alive, board);
            _squeezer = alive.Where(p => !Bot(p)).OrderBy(p => eq[p]).First();
            foreach (TableClient c in _table.clients.ToList())
                c.Send(new PokerPackets3.P_Card_Squeeze_Start_CMD { river_card = _deck[0], timer = Timer(TurnSeconds), is_squeeze_plr = c.user_no == _squeezer.seat.user_no });
            Console.WriteLine("GS table " + _table.table_no + ": " + Name(_squeezer) + " squeezes the river");
            After(TurnSeconds * 1000 + 2000, RunOut);
            return true;
        }

        public void Squeezed(long user_no_)
        {
            if (null == _squeezer || _squeezer.seat.user_no != user_no_)
                return;
            _squeezer = null;
            After(0, RunOut);
        }

        // At the hand's end: the players with a window whose cards weren't shown may show them (21/1514); after a fold
        // win before the river, the cards that would have come may be hunted (21/1522: the flop, or the rest of the board).
        // The next hand then waits its time (EndWait) for them, from the windows' end of the result.
        private void EndOffers(bool foldWin_)
        {
            foreach (HandSeat p in players.Where(p => !Bot(p) && 0 == p.record.shown.Count))
            {
                GameSeats.ToUser(_table, p.seat.user_no, new PokerPackets3.P_Show_PCard_Open_CMD { rPCards = new PokerMessages.P_PCard { cards = p.hole.ToList() } });
                _offered = true;
            }
            if (!foldWin_ || board.Count >= 5)
                return;
            _offered = true;
            _rabbit = _deck.Take(0 == board.Count ? 3 : 5 - board.Count).ToList();
            PokerPackets3.P_Show_Rabbit_Card_CMD rabbit = new PokerPackets3.P_Show_Rabbit_Card_CMD { handCnt = 1 };
            rabbit.rabbitCardList.Add(new PokerMessages.P_RabbitCard { handIdx = 0, cardList = _rabbit.ToList() });
            ToAll(rabbit);
        }

        public static void RegisterAllIn(LobbyServer ls_, World world_)
        {
            On<PokerPackets3.P_RIT_PROPOSE_REQ>(ls_, world_, 21, 2212, (g, p, c, req) => c.Send(new PokerPackets3.P_RIT_PROPOSE_RES { request_uid = req.request_uid, err_cd = g.Proposed(p, req.ritTy) }));
            On<PokerPackets3.P_RIT_CONFIRM_REQ>(ls_, world_, 21, 2222, (g, p, c, req) => c.Send(new PokerPackets3.P_RIT_CONFIRM_RES { request_uid = req.request_uid, err_cd = g.Confirmed(p, req.isAccept) }));
            On<PokerPackets3.P_AII_Propose_REQ>(ls_, world_, 21, 2311, (g, p, c, req) =>
                c.Send(new PokerPackets3.P_AII_Propose_RES { request_uid = req.request_uid, err_cd = g.Insured(p, req.buy_ty, req.premium, req.excludeCardValList), potIdx = req.potIdx, buy_ty = req.buy_ty }));
            On<PokerPackets3.P_Card_Squeeze_End_CMD>(ls_, world_, 21, 2451, (g, p, c, req) => g.Squeezed(c.user_no));
            // Cards shown after the hand, by a player who held them.
            On<PokerPackets3.P_Show_PCard_Open_REQ>(ls_, world_, 21, 1511, (g, p, c, req) =>
            {
                HandSeat mine = g.running ? null : g.players.Find(q => q.seat.user_no == c.user_no);
                bool ok = null != mine && req.rPCards.cards.All(mine.hole.Contains);
                c.Send(new PokerPackets3.P_Show_PCard_Open_RES { request_uid = req.request_uid, err_cd = ok ? ErrorCode.no_error : ErrorCode.invalid_table_state });
                if (!ok || (uint)CoButtonFlags.CO_BTN_SHOWCARDS != req.btnFlag || 0 == req.rPCards.cards.Count)
                    return;
                g.ToAll(new PokerPackets3.P_Show_PCard_Open_INFO { seatIdx = mine.seat.seat_idx, btnFlag = req.btnFlag, rPCard = new PokerMessages.P_PCard { cards = req.rPCards.cards.ToList() } });
                g.Log(PokerMessageType.show_card_info, SeatCode(mine), "[" + HandRanking.Names(req.rPCards.cards) + "]", 0);
                Console.WriteLine("GS table " + g._table.table_no + ": " + g.Name(mine) + " shows " + HandRanking.Names(req.rPCards.cards));
            });
            On<PokerPackets3.P_Show_Rabbit_Card_REQ>(ls_, world_, 21, 1523, (g, p, c, req) =>
            {
                bool ok = !g.running && null != g._rabbit;
                c.Send(new PokerPackets3.P_Show_Rabbit_Card_RES { request_uid = req.request_uid, err_cd = ok ? ErrorCode.no_error : ErrorCode.invalid_table_state });
                if (!ok)
                    return;
                g.Log(PokerMessageType.rabbit_hunting_info, GameEventCode.none, HandRanking.Names(g._rabbit));
                Console.WriteLine("GS table " + g._table.table_no + ": " + c.connection.Account?.email + " hunts the rabbit: " + HandRanking.Names(g._rabbit));
                g._rabbit = null;
            });
        }
    }
}
