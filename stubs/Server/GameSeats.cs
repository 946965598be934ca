// Stand-in for the game server's seats: sitting down, the buy-in and top-up from the player's club chips, the
// player's seat options (sit out, wait for the big blind, straddle, stand up) and the house player that fills a
// second seat, in the game's own packets.
using System;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using tortenia;

namespace Server
{
    public partial class TableSeat
    {
        // Sit out from the next hand, wait for the big blind, straddle when first to act; stand up after the hand.
        public bool sitout_next;
        public bool wait_bb;
        // Offered to wait for the big blind (21/1321) until the seat is dealt in.
        public bool bb_offer;
        public bool straddler;
        public bool stand_up;
        // Seconds of time bank left (-1: not given yet) and hands played since it was last filled.
        public int time_bank = -1;
        public int bank_hands;
        // Chips of a top-up taken during a hand, put on the seat when the hand ends.
        public long topup;
        // Chips bought in since the seat's last hand began (the next hand's record takes them).
        public long bought;
    }

    public static class GameSeats
    {
        public const uint SitDown = (uint)SitDownState.SD_SITDOWN;
        public const uint SitOut = (uint)SitDownState.SD_SITOUT;
        public const uint Playing = (uint)(SitDownState.SD_SITDOWN | SitDownState.SD_SITPLAY);
        // Seconds the buy-in popup stays open.
        public const int BuyinSeconds = 60;

        public static void Register(LobbyServer ls_, ApiServer api_, World world_)
        {
            ls_.On(12, 1201, (c, po, key) => Seat(c, po, key, world_));
            ls_.On(12, 1302, (c, po, key) => Buyin(c, po, key, world_));
            ls_.On(12, 1701, (c, po, key) => UserOption(c, po, key, world_));
            ls_.On(93, 8001, (c, po, key) => ClubBalance(c, po, world_));
        }

        /// <summary>
        /// Sends packet_ to every window that has the table open.
        /// </summary>
        public static void ToAll(GameTable table_, pk_encoder packet_)
        {
            foreach (TableClient client in table_.clients.ToList())
                client.Send(packet_);
        }

        public static void ToUser(GameTable table_, long user_no_, pk_encoder packet_)
        {
            foreach (TableClient client in table_.clients.Where(c => c.user_no == user_no_).ToList())
                client.Send(packet_);
        }

        public static bool Online(GameTable table_, long user_no_)
        {
            return table_.clients.Exists(c => c.user_no == user_no_);
        }

        // The club chips the player has to buy in with (the table's club), or null for a player of no club.
        public static ClubMember Wallet(World world_, GameTable table_, long user_no_)
        {
            return world_.Club((int)table_.club_no)?.Member(user_no_);
        }

        public static long BuyinMin(GameTable table_)
        {
            return (long)table_.option.BigBlind * table_.option.min_buyin_multiply;
        }

        public static long BuyinMax(GameTable table_)
        {
            return (long)table_.option.BigBlind * table_.option.max_buyin_multiply;
        }

        /// <summary>
        /// The seat as the game's packets carry it: who sits, their chips and state.
        /// </summary>
        public static PokerMessages.P_User_Data User(World world_, TableSeat seat_)
        {
            Account a = world_.ByUserNo(seat_.user_no);
            PokerMessages.P_User_Data u = new PokerMessages.P_User_Data { user_no = seat_.user_no, user_id = ClubAnswers.UserId(a), nickname = a?.nickname ?? "", user_chip = seat_.chips };
            return ClubAnswers.Blank(u);
        }

        public static void SeatInfo(World world_, GameTable table_, TableSeat seat_, bool add_, uint act_)
        {
            ToAll(table_, new ClubPackets2.P_Seat_INFO { seatIdx = seat_.seat_idx, is_add = add_, actSeatState = act_, curSeatState = seat_.state, userData = User(world_, seat_) });
            // A seat taken or left changes the players of the table's row in its club's game lists.
            if (SitDown == act_)
                ClubAnswers.PushGameLists((int)table_.club_no);
        }

        // Sitting down (isAdd, SD_SITDOWN) asks for the buy-in; standing up (not isAdd) cashes the chips out.
        private static void Seat(LobbyConnection c_, PacketObject po_, long key_, World world_)
        {
            ClubPackets2.P_Seat_REQ req = new ClubPackets2.P_Seat_REQ();
            if (!req.read_relay(po_))
                return;
            GameTable table = GameServer.TableOf(world_, c_, key_, out TableClient client);
            if (null == table)
                return;
            lock (world_)
            {
                TableSeat mine = table.seats.Find(s => s.user_no == client.user_no);
                ErrorCode err = ErrorCode.no_error;
                if (req.isAdd && SitDown == req.actSeatState)
                {
                    if (null != mine)
                        err = ErrorCode.invalid_seat_state;
                    else if (req.seatIdx < 0 || req.seatIdx >= table.option.max_players || table.seats.Exists(s => s.seat_idx == req.seatIdx))
                        err = ErrorCode.not_empty_seat;
                    else if (null == Wallet(world_, table, client.user_no))
                        err = ErrorCode.not_match_club;
                    else
                        err = TableAuthorization.SitDown(world_, table, client.user_no, req.seatIdx);
                }
                else if (null == mine)
                    err = ErrorCode.not_sitdown;
                client.Send(new ClubPackets2.P_Seat_RES { request_uid = req.request_uid, err_cd = err, seatIdx = req.seatIdx, isAdd = req.isAdd, actSeatState = req.actSeatState, sead_cmd = req.sead_cmd });
                if (ErrorCode.no_error != err)
                    return;
                if (!req.isAdd)
                {
                    StandUp(world_, table, mine);
                    return;
                }
                mine = new TableSeat { seat_idx = req.seatIdx, user_no = client.user_no, state = SitDown };
                table.seats.Add(mine);
                Console.WriteLine("GS " + c_.Account?.email + " sits at table " + table.table_no + " seat " + mine.seat_idx);
                SeatInfo(world_, table, mine, true, SitDown);
                // The throwables' ticket again, now that the window knows its seat.
                ToUser(table, mine.user_no, TableSocialAnswers.Ticket(world_, mine.user_no));
                AskBuyin(world_, table, mine, true);
                world_.Save();
            }
        }

        /// <summary>
        /// Asks the player for chips (P_Buyin_CMD): the table's range, what the player holds of the club's chips.
        /// </summary>
        public static void AskBuyin(World world_, GameTable table_, TableSeat seat_, bool first_)
        {
            ClubPackets2.P_Buyin_CMD cmd = new ClubPackets2.P_Buyin_CMD
            {
                isFirstBuyin = first_, account = Wallet(world_, table_, seat_.user_no)?.chip ?? 0, min = BuyinMin(table_), max = BuyinMax(table_),
            };
            cmd.timer = GameHand.Timer(BuyinSeconds);
            ToUser(table_, seat_.user_no, cmd);
        }

        // A buy-in or top-up moves club chips onto the seat, within the table's range; a cancel stands a new seat up.
        private static void Buyin(LobbyConnection c_, PacketObject po_, long key_, World world_)
        {
            ClubPackets2.P_Buyin_REQ req = new ClubPackets2.P_Buyin_REQ();
            if (!req.read_relay(po_))
                return;
            GameTable table = GameServer.TableOf(world_, c_, key_, out TableClient client);
            if (null == table)
                return;
            lock (world_)
            {
                TableSeat seat = table.seats.Find(s => s.user_no == client.user_no);
                ClubMember wallet = Wallet(world_, table, client.user_no);
                if (null == seat || null == wallet)
                {
                    client.Send(new ClubPackets2.P_Buyin_RES { request_uid = req.request_uid, err_cd = ErrorCode.not_sitdown, buyinTy = req.buyinTy });
                    return;
                }
                if (ChipTransactionKind.cancel == req.buyinTy)
                {
                    client.Send(new ClubPackets2.P_Buyin_RES { request_uid = req.request_uid, err_cd = ErrorCode.no_error, buyinTy = req.buyinTy });
                    if (SitDown == seat.state)
                        StandUp(world_, table, seat);
                    return;
                }
                ErrorCode err = TakeChips(world_, table, seat, wallet, req.buyinTy, req.buyinCurrency);
                client.Send(new ClubPackets2.P_Buyin_RES { request_uid = req.request_uid, err_cd = err, buyinTy = req.buyinTy, usedCurrency = ErrorCode.no_error == err ? req.buyinCurrency : 0, userChip = seat.chips });
                Console.WriteLine("GS " + c_.Account?.email + " " + req.buyinTy + " " + req.buyinCurrency + " at table " + table.table_no + ": " + (ErrorCode.no_error == err ? "seat " + seat.chips + ", club chips " + wallet.chip : err.ToString()));
                if (ErrorCode.no_error != err)
                    return;
                world_.Save();
                GameHand.Of(table, world_).Ready();
            }
        }

        /// <summary>
        /// Moves amount_ club chips onto the seat when the seat's chips stay in the table's range; a first buy-in
        /// makes the seat a playing one. Between hands (or for a seat not in the hand) the chips land at once.
        /// </summary>
        public static ErrorCode TakeChips(World world_, GameTable table_, TableSeat seat_, ClubMember wallet_, ChipTransactionKind kind_, long amount_)
        {
            bool first = SitDown == seat_.state;
            long min = first ? BuyinMin(table_) : 1;
            if (amount_ < min || seat_.chips + seat_.topup + amount_ > BuyinMax(table_))
                return ErrorCode.buyin_overflow_chip;
            if (amount_ > wallet_.chip)
                return ErrorCode.buyin_insufficient_chip;
            ClubAnswers.MoveChips(world_, (int)table_.club_no, wallet_, -amount_);
            seat_.bought += amount_;
            seat_.buyins += amount_;
            if (GameHand.Of(table_, world_).InHand(seat_))
            {
                seat_.topup += amount_;
                return ErrorCode.no_error;
            }
            seat_.chips += amount_;
            ToAll(table_, new ClubPackets2.P_Buyin_INFO { err_cd = ErrorCode.no_error, buyinTy = kind_, seatIdx = seat_.seat_idx, userChip = seat_.chips, changeChip = amount_ });
            if (first)
            {
                seat_.state = Playing;
                ToAll(table_, new ClubPackets2.P_Sit_Play_INFO { seatIdx = seat_.seat_idx, seatState = seat_.state });
                SeatInfo(world_, table_, seat_, true, SitDown);
                OfferWaitBB(table_, seat_);
            }
            return ErrorCode.no_error;
        }

        /// <summary>
        /// A seat that joins two or more playing seats may wait for the big blind to come to it (its window shows the
        /// choice); it plays the next hand unless it chooses to wait.
        /// </summary>
        public static void OfferWaitBB(GameTable table_, TableSeat seat_)
        {
            if (0 != table_.tour_no || table_.seats.Count(s => s != seat_ && s.chips > 0 && 0 == (s.state & SitOut)) < 2)
                return;
            seat_.bb_offer = true;
            ToUser(table_, seat_.user_no, new PokerPackets3.P_Wait_for_BB_INFO { btn_show = true, wait_for_bb = seat_.wait_bb });
            Console.WriteLine("GS table " + table_.table_no + ": seat " + seat_.seat_idx + " may wait for the big blind");
        }

        /// <summary>
        /// The seat leaves the table; its chips go back to the player's club chips.
        /// </summary>
        public static void StandUp(World world_, GameTable table_, TableSeat seat_)
        {
            ClubMember wallet = Wallet(world_, table_, seat_.user_no);
            if (null != wallet)
                ClubAnswers.MoveChips(world_, (int)table_.club_no, wallet, seat_.chips);
            seat_.chips = 0;
            table_.seats.Remove(seat_);
            SeatInfo(world_, table_, seat_, false, SitDown);
            Console.WriteLine("GS " + world_.ByUserNo(seat_.user_no)?.email + " stands up at table " + table_.table_no + (null == wallet ? "" : ", club chips " + wallet.chip));
            world_.Save();
        }

        /// <summary>
        /// A window that leaves the table stands its player up (after the hand the seat plays in).
        /// </summary>
        public static void Leave(World world_, GameTable table_, long user_no_)
        {
            TableSeat seat = table_.seats.Find(s => s.user_no == user_no_);
            // A tournament's seat stays when its window closes (the stand-in plays it).
            if (null == seat || Online(table_, user_no_) || 0 != table_.tour_no)
                return;
            StandUpAfterHand(world_, table_, seat);
        }

        /// <summary>
        /// The seat stands up now, or after the hand it plays in.
        /// </summary>
        public static void StandUpAfterHand(World world_, GameTable table_, TableSeat seat_)
        {
            seat_.stand_up = true;
            if (!GameHand.Of(table_, world_).InHand(seat_))
                StandUp(world_, table_, seat_);
        }

        // The seat's options: sit out (now, or after the hand it plays), come back, wait for the big blind, straddle, stand up.
        private static void UserOption(LobbyConnection c_, PacketObject po_, long key_, World world_)
        {
            ClubPackets2.P_Change_User_Option_REQ req = new ClubPackets2.P_Change_User_Option_REQ();
            if (!req.read_relay(po_))
                return;
            GameTable table = GameServer.TableOf(world_, c_, key_, out TableClient client);
            if (null == table)
                return;
            lock (world_)
            {
                TableSeat seat = table.seats.Find(s => s.user_no == client.user_no);
                // A seat on call time can't stand up.
                ErrorCode err = null == seat ? ErrorCode.not_sitdown : SeatFlag.StandUp_NextHand == req.changeTy && req.flag && seat.InCallTime ? ErrorCode.cant_leave : ErrorCode.no_error;
                client.Send(new ClubPackets2.P_Change_User_Option_RES { request_uid = req.request_uid, err_cd = err, changeTy = req.changeTy, flag = req.flag });
                if (ErrorCode.no_error != err)
                {
                    Console.WriteLine("GS " + c_.Account?.email + " " + req.changeTy + " " + req.flag + " at table " + table.table_no + ": " + err);
                    return;
                }
                GameHand game = GameHand.Of(table, world_);
                switch (req.changeTy)
                {
                    case SeatFlag.sitout_next_turn:
                        seat.sitout_next = req.flag;
                        if (!req.flag && SitOut == (seat.state & SitOut))
                            ComeBack(world_, table, seat);
                        else if (req.flag && !game.InHand(seat))
                            SitOutNow(world_, table, seat);
                        break;
                    case SeatFlag.WaitForBB:
                        seat.wait_bb = req.flag;
                        client.Send(new PokerPackets3.P_Wait_for_BB_INFO { btn_show = seat.bb_offer, wait_for_bb = req.flag });
                        break;
                    case SeatFlag.first_straddler:
                        seat.straddler = req.flag;
                        break;
                    case SeatFlag.StandUp_NextHand:
                        seat.stand_up = req.flag;
                        if (req.flag && !game.InHand(seat))
                            StandUp(world_, table, seat);
                        break;
                }
                ClubPackets2.P_Change_User_Option_Data_INFO info = new ClubPackets2.P_Change_User_Option_Data_INFO { seat = seat.seat_idx };
                info.optionDataList.Add(new ClubPackets2.P_Change_User_Option_Data_INFO.OptionData { changeTy = req.changeTy, flag = req.flag });
                if (SeatFlag.sitout_next_turn == req.changeTy)
                    client.Send(info);
                else
                    ToAll(table, info);
                Console.WriteLine("GS " + c_.Account?.email + " " + req.changeTy + " " + req.flag + " at table " + table.table_no);
                world_.Save();
                game.Ready();
            }
        }

        public static void SitOutNow(World world_, GameTable table_, TableSeat seat_)
        {
            seat_.sitout_next = false;
            seat_.state = SitDown | SitOut;
            SeatInfo(world_, table_, seat_, true, SitOut);
            Console.WriteLine("GS " + world_.ByUserNo(seat_.user_no)?.email + " sits out at table " + table_.table_no);
        }

        public static void ComeBack(World world_, GameTable table_, TableSeat seat_)
        {
            seat_.state = SitDown;
            SeatInfo(world_, table_, seat_, false, SitOut);
            seat_.state = Playing;
            ToAll(table_, new ClubPackets2.P_Sit_Play_INFO { seatIdx = seat_.seat_idx, seatState = seat_.state });
            OfferWaitBB(table_, seat_);
            Console.WriteLine("GS " + world_.ByUserNo(seat_.user_no)?.email + " comes back at table " + table_.table_no);
        }

        /// <summary>
        /// When one player sits alone, the house player (data.json "house_player") takes a seat and buys in for
        /// the table's most (at a tournament's table it enters the tournament).
        /// </summary>
        public static void FillHouseSeat(World world_, GameTable table_)
        {
            if (0 != table_.tour_no)
            {
                TournamentPlay.FillHouseEntry(world_, table_);
                return;
            }
            JToken house = world_.Data["house_player"];
            if (null == house || 1 != table_.seats.Count(s => s.chips > 0) || table_.seats.Count >= table_.option.max_players)
                return;
            Account a = world_.Find((string)house["email"]) ?? world_.AddAccount((string)house["email"], Account.NewKey());
            a.nickname = (string)house["nickname"] ?? a.nickname;
            if (table_.seats.Exists(s => s.user_no == a.user_no))
                return;
            sbyte idx = (sbyte)Enumerable.Range(0, table_.option.max_players).First(i => !table_.seats.Exists(s => s.seat_idx == i));
            TableSeat seat = new TableSeat { seat_idx = idx, user_no = a.user_no, chips = BuyinMax(table_), state = Playing };
            table_.seats.Add(seat);
            SeatInfo(world_, table_, seat, true, SitDown);
            ToAll(table_, new ClubPackets2.P_Sit_Play_INFO { seatIdx = seat.seat_idx, seatState = seat.state });
            Console.WriteLine("GS " + a.nickname + " (house) sits at table " + table_.table_no + " seat " + idx);
        }

        // The player's club chips, in each club asked (the top-up reads its table's club).
        private static void ClubBalance(LobbyConnection c_, PacketObject po_, World world_)
        {
            ClubPackets3.P_Club_Get_Balance_REQ req = new ClubPackets3.P_Club_Get_Balance_REQ();
            if (!req.read(po_) || null == c_.Account)
                return;
            ClubPackets3.P_Club_Get_Balance_RES res = new ClubPackets3.P_Club_Get_Balance_RES { request_uid = req.request_uid, err_cd = ErrorCode2.no_error, relay_gc_key = req.relay_gc_key };
            lock (world_)
            {
                foreach (int club_no in req.club_no_list)
                {
                    ClubMember m = world_.Club(club_no)?.Member(c_.Account.user_no);
                    if (null != m)
                        res.datas.Add(new ClubPackets.P_Club_Balance { club_no = club_no, club_chip = m.chip, club_balance = m.chip });
                }
            }
            c_.Send(res);
        }
    }
}
