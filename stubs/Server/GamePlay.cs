// Stand-in for the game server's play: what a table window asks for during a hand (actions, straddle, pre-actions,
// the time bank, the end of the result), in the game's own packets.
using System;
using System.Linq;
using tortenia;

namespace Server
{
    public partial class GameHand
    {
        // The turn's time ran out (with the time bank if it ran): a time bank chosen starts, else the seat checks, or folds.
        private void TimeUp(HandSeat p_)
        {
            if (p_ != Turn)
                return;
            if (BankState.selected == _bank)
                StartBank(p_);
            else
                Act(p_, top > p_.bet ? CoButtonFlags.CO_BTN_FOLD : CoButtonFlags.CO_BTN_CHECK, 0);
        }

        // The time bank a seat starts with, and what it gets back every so many hands (the table's options).
        private void FillBank(TableSeat seat_)
        {
            ClubPackets._s_club_ringgame_option o = _table.option;
            if (seat_.time_bank < 0)
                seat_.time_bank = o.time_bank_time;
            else if (o.time_bank_add_hand > 0 && ++seat_.bank_hands >= o.time_bank_add_hand)
            {
                seat_.bank_hands = 0;
                seat_.time_bank = Math.Min(o.time_bank_time, seat_.time_bank + o.time_bank_add_time);
            }
        }

        private enum BankState
        {
            none,
            selected,
            running,
        }

        private BankState _bank;

        public static void Register(LobbyServer ls_, ApiServer api_, World world_)
        {
            RegisterAllIn(ls_, world_);
            On<PokerPackets3.P_Select_REQ>(ls_, world_, 21, 1402, (g, p, c, req) =>
            {
                // A pre-action the window plays on its turn (its reserve button) is spent: the window's box is cleared before the
                // next offers.
                if (ActionButtonMode.ReserveBtn == req.betActionTy && null != p && p == g.Turn)
                    c.Send(new PokerPackets3.P_Select_Reserve_INFO { revBtnFlags = FoldType.none, isShow = true });
                ErrorCode err = null == p ? ErrorCode.not_sitdown : g.Act(p, (CoButtonFlags)req.btnFlags, req.betChip);
                c.Send(new PokerPackets3.P_Select_RES { request_uid = req.request_uid, err_cd = err });
                // An action refused on the player's turn: the choices again.
                if (ErrorCode.no_error != err && null != p && p == g.Turn)
                    c.Send(g.Choices(p));
            });
            On<PokerPackets3.P_Blind_REQ>(ls_, world_, 21, 1302, (g, p, c, req) =>
            {
                HandSeat asked = g.Asked(c.user_no);
                c.Send(new PokerPackets3.P_Blind_RES { request_uid = req.request_uid, err_cd = null == asked ? ErrorCode.invalid_table_state : ErrorCode.no_error });
                if (null != asked)
                    g.Straddle(asked, (CoButtonFlags)req.rBlind.btnFlags);
            });
            // A pre-action (check/fold, fold) the window keeps and plays itself when its turn comes: nothing to answer.
            On<PokerPackets3.P_Select_Reserve_Save_INFO>(ls_, world_, 21, 1413, (g, p, c, req) =>
                Console.WriteLine("GS table " + g._table.table_no + ": " + c.connection.Account?.email + " pre-action " + req.revBtnFlag));
            On<ClubPackets2.P_Timeout_REQ>(ls_, world_, 12, 1411, (g, p, c, req) =>
            {
                c.Send(new ClubPackets2.P_Timeout_RES { request_uid = req.request_uid, err_cd = p == g.Turn || null != g.Asked(c.user_no) ? ErrorCode.no_error : ErrorCode.not_your_turn, seatIdx = p?.seat.seat_idx ?? -1 });
                if (null != g.Asked(c.user_no))
                    g.Straddle(g.Asked(c.user_no), CoButtonFlags.CO_BTN_DONOT_POST_STRADDLE);
                else if (p == g.Turn && BankState.running != g._bank)
                    g.TimeUp(p);
            });
            On<ClubPackets2.P_Stage_End_Complete_REQ>(ls_, world_, 12, 1611, (g, p, c, req) =>
            {
                c.Send(new ClubPackets2.P_Stage_End_Complete_RES { request_uid = req.request_uid, err_cd = ErrorCode.no_error });
                Console.WriteLine("GS table " + g._table.table_no + ": hand " + req.stageNo + " shown to its end by " + c.connection.Account?.email);
                if (req.stageNo == g._table.stage_no)
                    g.Ended(c.user_no);
            });
            On<PokerPackets3.P_Time_Bank_Select_REQ>(ls_, world_, 21, 2421, (g, p, c, req) =>
            {
                bool ok = null != p && (p == g.Turn || null != g.Asked(c.user_no)) && p.seat.time_bank > 0 && BankState.none == g._bank;
                if (ok)
                    g._bank = BankState.selected;
                c.Send(new PokerPackets3.P_Time_Bank_Select_RES { request_uid = req.request_uid, err_cd = ok ? ErrorCode.no_error : ErrorCode.invalid_time });
                Console.WriteLine("GS table " + g._table.table_no + ": " + c.connection.Account?.email + " chooses the time bank" + (ok ? "" : ": " + ErrorCode.invalid_time));
            });
            On<PokerPackets3.P_Time_Bank_Start_CMD>(ls_, world_, 21, 2431, (g, p, c, req) =>
            {
                if (null != p && p == g.Turn && BankState.selected == g._bank)
                    g.StartBank(p);
            });
        }

        /// <summary>
        /// Answers high_/low_ from a table window: the request, the table's hand, the window's seat in it (or null).
        /// </summary>
        private static void On<TReq>(LobbyServer ls_, World world_, int high_, int low_, Action<GameHand, HandSeat, TableClient, TReq> answer_) where TReq : pk_encoder, new()
        {
            ls_.On(high_, low_, (c, po, key) =>
            {
                TReq req = new TReq();
                if (!req.read_relay(po))
                    return;
                GameTable table = GameServer.TableOf(world_, c, key, out TableClient client);
                if (null == table)
                    return;
                lock (world_)
                {
                    GameHand game = Of(table, world_);
                    answer_(game, game.running ? game.players.Find(p => p.seat.user_no == client.user_no) : null, client, req);
                }
            });
        }

        /// <summary>
        /// The running hand in the table's data a window gets on entering (21/1111): its number, state, board,
        /// pots and bets, who plays, the viewer's own cards; and whether the table has a time bank.
        /// </summary>
        public void Describe(PokerPackets3.P_Table_Data_INFO data_, long viewer_)
        {
            data_.time_bank_yn = _table.option.time_bank_time > 0;
            data_.stageNo = _table.stage_no;
            data_.dealerSeatIdx = _table.dealer;
            if (!running)
                return;
            data_.tableState = (uint)state;
            data_.bcard_list.Add(new PokerMessages.P_BCard { handIdx = 0, cardValList = board.ToList() });
            data_.rPot.totalPot = players.Sum(p => p.put - p.bet);
            data_.rPot.topStakes = top;
            data_.rPot.curPotList = Pots(players).Select(p => p.chips).ToList();
            foreach (HandSeat p in players)
            {
                data_.rPot.playerBetChipList.Add(new PokerMessages.P_TablePot.BET_CHIP { seatIdx = p.seat.seat_idx, table_chip_list = new System.Collections.Generic.List<long> { p.bet } });
                PokerPackets3.P_Table_Data_INFO.SEAT_DATA s = data_.seatDataList.Find(d => d.seatIdx == p.seat.seat_idx);
                if (null == s)
                    continue;
                s.isParticipate = true;
                s.lastBtnFlags = p.folded ? (uint)CoButtonFlags.CO_BTN_FOLD : 0;
                s.rPCard.cards = p.seat.user_no == viewer_ ? p.hole.ToList() : p.hole.Select(c => (ushort)53).ToList();
            }
        }

        // The time bank the player chose starts when the turn's own time is up: the turn goes on for the bank's seconds.
        private void StartBank(HandSeat p_)
        {
            int secs = p_.seat.time_bank;
            p_.seat.time_bank = 0;
            _bank = BankState.running;
            ToAll(new PokerPackets3.P_Time_Bank_Start_INFO { seat = p_.seat.seat_idx, timer = Timer(secs) });
            TimeInfo(ActionTimerType.turn_time_bank, p_, secs);
            Console.WriteLine("GS table " + _table.table_no + ": " + Name(p_) + " time bank " + secs + "s");
            After(secs * 1000 + 2000, () => TimeUp(p_));
        }
    }
}
