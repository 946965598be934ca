// Stand-in for the game's game server: a tournament's play at its tables, in the game's own packets (31/x): hands dealt
// while a seated player watches, the blinds rising by the tournament's levels, a player out with the place and prize,
// rebuy and add-on where the tournament has them, bounties, the final table and the tournament's end.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Newtonsoft.Json;
using tortenia;
using static TournamentPackets;

namespace Server
{
    public partial class World
    {
        // The lobby server that tells a tournament's players in their lobbies.
        [JsonIgnore]
        public LobbyServer tour_ls;
    }

    public partial class Tournament
    {
        // A player's bounty (T-dollars in hundredths; a bounty type gives one), the rebuys an entry may take while the
        // rebuy period lasts (minutes from the start), and the add-on's chips offered at its end (none: 0).
        public long bounty;
        public int rebuys;
        public int rebuy_minutes;
        public long addon_chip;
        public bool addon_offered;

        public bool Rebuying()
        {
            return TableSessionEvent.Playing == state && DateTimeOffset.UtcNow.ToUnixTimeSeconds() < time_start + rebuy_minutes * 60L;
        }

        public long AddonEnd()
        {
            return time_start + rebuy_minutes * 60L + TournamentPlay.AddonSeconds;
        }
    }

    public partial class TourEntry
    {
        public int rebuys;
        public bool addon;
        public long bounty;
        public long bounty_won;
        // Until when a player out may rebuy (unix seconds; 0: no offer).
        public long rebuy_until;

        [JsonIgnore]
        public Timer timer;
    }

    public partial class GameTable
    {
        // The level whose blinds the table plays, and whether its players were told it is the final table.
        public int tour_level;
        public bool final_told;

        [JsonIgnore]
        public Timer tour_timer;
    }

    public static class TournamentPlay
    {
        // Seconds a player out has to rebuy, the add-on stays offered, and the final table's popup shows before its first hand.
        public static int RebuySeconds = 30;
        public static int AddonSeconds = 120;
        public static int FinalSeconds = 8;

        private static long Now => DateTimeOffset.UtcNow.ToUnixTimeSeconds();

        public static void Register(LobbyServer ls_, ApiServer api_, World world_)
        {
            world_.tour_ls = ls_;
            On<P_TGM_Rebuy_REQ>(ls_, world_, 1304, Rebuy);
            On<P_TGM_AddonCheck_REQ>(ls_, world_, 1312, (w, t, e, table, seat, c, req) => c.Send(TournamentAnswers.Filled(new P_TGM_AddonCheck_RES
            {
                type = req.type, current_chips = seat?.chips ?? 0, require_gold = (int)(t.buyin + t.fee), add_chips = (int)t.addon_chip, buyins = t.Buyins(),
                addons = t.entries.Count(x => x.addon), avg_stacks = Average(t), sv_end_time = t.AddonEnd(),
            })));
            On<P_TGM_Addon_REQ>(ls_, world_, 1314, Addon);
        }

        // Answers 31/low_ from a tournament table's window: the tournament, the window's entry and seat (or null).
        private static void On<TReq>(LobbyServer ls_, World world_, int low_, Action<World, Tournament, TourEntry, GameTable, TableSeat, TableClient, TReq> answer_)
            where TReq : pk_encoder, new()
        {
            ls_.On(31, low_, (c, po, key) =>
            {
                TReq req = new TReq();
                if (!req.read_relay(po))
                    return;
                GameTable table = GameServer.TableOf(world_, c, key, out TableClient client);
                Tournament t = null == table || 0 == table.tour_no ? null : world_.Tour(table.tour_no);
                if (null == t)
                    return;
                lock (world_)
                {
                    TourEntry e = t.Entry(client.user_no);
                    answer_(world_, t, PlayerStatus.registed == e?.state ? e : null, table, table.seats.Find(s => s.user_no == client.user_no), client, req);
                }
            });
        }

        private static long Average(Tournament t_)
        {
            List<TourEntry> playing = t_.Playing();
            return 0 < playing.Count ? playing.Sum(e => e.stack) / playing.Count : 0;
        }

        private static void ToTables(World world_, Tournament t_, pk_encoder packet_)
        {
            foreach (GameTable table in world_.tables.Where(x => x.tour_no == t_.tour_no).ToList())
                GameSeats.ToAll(table, TournamentAnswers.Filled(packet_));
        }

        private static string Name(World world_, long user_no_)
        {
            return world_.ByUserNo(user_no_)?.nickname ?? user_no_.ToString();
        }

        /// <summary>
        /// An entry took its seat (at the start, on late registration or a re-entry): its bounty, the table's level, a hand.
        /// </summary>
        public static void Seated(World world_, Tournament t_, TourEntry e_, GameTable table_)
        {
            e_.bounty = CountryGroup.None2 == t_.bounty_ty ? 0 : t_.bounty;
            if (0 == table_.tour_level)
                table_.tour_level = Math.Max(1, t_.Level());
            GameHand.Of(table_, world_).Ready();
        }

        /// <summary>
        /// An entry leaves its table: the table's windows see its seat go.
        /// </summary>
        public static void Out(World world_, TourEntry e_)
        {
            GameTable table = world_.Table(e_.table_no);
            TableSeat seat = table?.seats.Find(s => s.user_no == e_.user_no);
            if (null != seat)
                GameSeats.SeatInfo(world_, table, seat, false, GameSeats.SitDown);
        }

        /// <summary>
        /// A window enters a tournament table: once it has the table's seats, the seats' bounties, and a hand when none runs.
        /// </summary>
        public static void SendEnter(TableClient client_, GameTable table_, Tournament t_, World world_)
        {
            table_.tour_timer?.Dispose();
            table_.tour_timer = new Timer(_ =>
            {
                lock (world_)
                {
                    GameHand.Of(table_, world_).Ready();
                    if (CountryGroup.None2 != t_.bounty_ty)
                    {
                        P_TGM_Bounty_INFO info = new P_TGM_Bounty_INFO { datas = new List<PokerMessages.P_Bounty_Data>() };
                        foreach (TableSeat s in table_.seats)
                            info.datas.Add(new PokerMessages.P_Bounty_Data { seat = s.seat_idx, bounty_chip = t_.Entry(s.user_no)?.bounty ?? 0 });
                        GameSeats.ToAll(table_, TournamentAnswers.Filled(info));
                    }
                }
            }, null, GameHand.Pause, Timeout.Infinite);
        }

        /// <summary>
        /// When one player sits alone at a tournament that has no one else, with a window open, the house player (data.json
        /// "house_player") enters it and takes a seat, as at a ring table.
        /// </summary>
        public static void FillHouseEntry(World world_, GameTable table_)
        {
            Tournament t = world_.Tour(table_.tour_no);
            Newtonsoft.Json.Linq.JToken house = world_.Data["house_player"];
            if (null == t || null == house || TableSessionEvent.Playing != t.state || 1 != t.Playing().Count || 1 != table_.seats.Count(s => s.chips > 0)
                || !GameSeats.Online(table_, table_.seats.First(s => s.chips > 0).user_no))
                return;
            Account a = world_.Find((string)house["email"]) ?? world_.AddAccount((string)house["email"], Account.NewKey());
            a.nickname = (string)house["nickname"] ?? a.nickname;
            if (null != t.Entry(a.user_no))
                return;
            TourEntry e = new TourEntry { user_no = a.user_no, nickname = a.nickname, stack = t.start_chip };
            t.entries.Add(e);
            TournamentTables.Seat(world_, t, e);
            TableSeat seat = table_.seats.Find(s => s.user_no == a.user_no);
            if (null != seat)
            {
                GameSeats.SeatInfo(world_, table_, seat, true, GameSeats.SitDown);
                GameSeats.ToAll(table_, new ClubPackets2.P_Sit_Play_INFO { seatIdx = seat.seat_idx, seatState = seat.state });
            }
            foreach (TableClient c in table_.clients.ToList())
                TournamentTables.SendStanding(c, t);
            Console.WriteLine("GS " + a.nickname + " (house) enters tournament " + t.tour_no + " at table " + e.table_no);
        }

        /// <summary>
        /// Before a tournament table's hand: none while no seated player watches; the blinds of the level the tournament is
        /// at (told when they rise); the add-on offered when the rebuy period is over; the final table told, with its
        /// seconds before the hand. Returns 0 to deal, the milliseconds to wait, or -1 to deal no hand.
        /// </summary>
        public static int HandStart(World world_, GameTable table_)
        {
            Tournament t = 0 == table_.tour_no ? null : world_.Tour(table_.tour_no);
            if (null == t)
                return 0;
            if (TableSessionEvent.Playing != t.state || !table_.clients.Exists(c => table_.seats.Exists(s => s.user_no == c.user_no)))
                return -1;
            TournamentTables.Update(world_, table_);
            int level = Math.Max(1, t.Level());
            if (level != table_.tour_level)
            {
                table_.tour_level = level;
                foreach (TableClient c in table_.clients.ToList())
                    TournamentTables.SendLevel(c, t);
                Console.WriteLine("GS table " + table_.table_no + ": level " + level + ", blinds " + table_.option.SmallBlind + "/" + table_.option.BigBlind + " ante " + table_.option.ante);
            }
            if (0 < t.addon_chip && !t.addon_offered && !t.Rebuying())
            {
                t.addon_offered = true;
                ToTables(world_, t, new P_TGM_Addon_CMD { use = true, type = AddonType.s_addon });
                Console.WriteLine("GS tournament " + t.tour_no + ": add-on offered until " + DateTimeOffset.FromUnixTimeSeconds(t.AddonEnd()).ToString("HH:mm:ss"));
            }
            if (!table_.final_told && TournamentTables.IsFinal(t, table_.table_no))
            {
                table_.final_told = true;
                List<TableSeat> seats = table_.seats.OrderByDescending(s => s.chips).ToList();
                long total = Math.Max(1, seats.Sum(s => s.chips));
                P_TGM_Enter_Final_Table_INFO info = new P_TGM_Enter_Final_Table_INFO { event_ty = NotificationKind.table_enter, timer = GameHand.Timer(FinalSeconds),
                    datas = new List<PokerMessages.P_MTT_Final_Table_Entry>() };
                for (int i = 0; i < seats.Count; i++)
                    info.datas.Add(new PokerMessages.P_MTT_Final_Table_Entry { user_nickname = Name(world_, seats[i].user_no), chip = seats[i].chips, rank = (short)(i + 1),
                        bbs = seats[i].chips / Math.Max(1, table_.option.BigBlind), chip_percent = (byte)(seats[i].chips * 100 / total) });
                GameSeats.ToAll(table_, TournamentAnswers.Filled(info));
                Console.WriteLine("GS tournament " + t.tour_no + ": final table " + table_.table_no + ", " + seats.Count + " players");
                return FinalSeconds * 1000;
            }
            return 0;
        }

        /// <summary>
        /// At a hand's result, before it is sent: in a bounty tournament each player out pays its bounty to the hand's
        /// winners (a progressive bounty gives half of it to the winner's own bounty), as the result will show it.
        /// </summary>
        public static void Knockouts(World world_, GameTable table_, Dictionary<TableSeat, long> won_)
        {
            Tournament t = 0 == table_.tour_no ? null : world_.Tour(table_.tour_no);
            List<TableSeat> busted = won_.Keys.Where(s => 0 == s.chips).ToList();
            List<TableSeat> winners = won_.Where(w => 0 < w.Value).Select(w => w.Key).ToList();
            if (null == t || CountryGroup.None2 == t.bounty_ty || 0 == busted.Count || 0 == winners.Count)
                return;
            P_TGM_Bounty_Result_INFO info = new P_TGM_Bounty_Result_INFO { bust_out_list = busted.Select(s => s.seat_idx).ToList(), datas = new List<PokerMessages.P_Bounty_Result_Data>() };
            Dictionary<TableSeat, long> prizes = winners.ToDictionary(w => w, w => 0L);
            foreach (TourEntry b in busted.Select(s => t.Entry(s.user_no)).Where(b => null != b))
            {
                long prize = CountryGroup.Progressive == t.bounty_ty ? b.bounty / 2 : b.bounty;
                foreach (TableSeat w in winners)
                {
                    TourEntry we = t.Entry(w.user_no);
                    we.bounty += (b.bounty - prize) / winners.Count;
                    we.bounty_won += prize / winners.Count;
                    prizes[w] += prize / winners.Count;
                    world_.ByUserNo(w.user_no)?.AddBalance(ItemKind.tdollar, prize / winners.Count);
                }
                Console.WriteLine("GS tournament " + t.tour_no + ": " + b.nickname + "'s bounty " + b.bounty + " to " + string.Join(", ", winners.Select(w => Name(world_, w.user_no))));
                b.bounty = 0;
            }
            foreach (TableSeat w in winners)
                info.datas.Add(new PokerMessages.P_Bounty_Result_Data { seat = w.seat_idx, bounty_chip = t.Entry(w.user_no)?.bounty ?? 0, bounty_prize = prizes[w] });
            GameSeats.ToAll(table_, TournamentAnswers.Filled(info));
        }

        /// <summary>
        /// After a tournament table's hand (instead of a ring table's): an add-on taken during the hand lands, the stacks
        /// are kept, a player with no chips is offered a rebuy (with a window, while the tournament gives one) or is out,
        /// and every window learns the standing. False for a ring table.
        /// </summary>
        public static bool AfterHand(World world_, GameTable table_)
        {
            Tournament t = 0 == table_.tour_no ? null : world_.Tour(table_.tour_no);
            if (null == t)
                return false;
            foreach (TableSeat seat in table_.seats.ToList())
            {
                if (0 < seat.topup)
                {
                    seat.chips += seat.topup;
                    GameSeats.ToAll(table_, new P_TGM_Addon_INFO { seatIdx = seat.seat_idx, change_chip = seat.topup, user_chip = seat.chips });
                    seat.topup = 0;
                }
                TourEntry e = t.Entry(seat.user_no);
                if (PlayerStatus.registed != e?.state)
                    continue;
                e.stack = seat.chips;
                if (0 != seat.chips || 0 != e.rebuy_until)
                    continue;
                if (t.Rebuying() && e.rebuys < t.rebuys && GameSeats.Online(table_, e.user_no))
                    OfferRebuy(world_, t, e, table_, seat);
                else
                    Bust(world_, t, e);
            }
            if (TableSessionEvent.Playing == t.state)
                foreach (GameTable table in world_.tables.Where(x => x.tour_no == t.tour_no))
                    foreach (TableClient c in table.clients.ToList())
                        TournamentTables.SendStanding(c, t);
            return true;
        }

        // A player out may rebuy for RebuySeconds (31/1301); with none taken by then the player is out.
        private static void OfferRebuy(World world_, Tournament t_, TourEntry e_, GameTable table_, TableSeat seat_)
        {
            e_.rebuy_until = Now + RebuySeconds;
            GameSeats.ToUser(table_, e_.user_no, TournamentAnswers.Filled(new P_TGM_Rebuy_CMD { use = true, type = RebuyAction.play_rebuy_single, require_gold = t_.buyin + t_.fee,
                add_chips = t_.start_chip, buyins = t_.Buyins(), avg_stacks = Average(t_), sv_end_times = e_.rebuy_until }));
            Console.WriteLine("GS tournament " + t_.tour_no + ": " + e_.nickname + " may rebuy for " + RebuySeconds + "s (" + e_.rebuys + " of " + t_.rebuys + " taken)");
            e_.timer?.Dispose();
            e_.timer = new Timer(_ =>
            {
                lock (world_)
                {
                    if (0 == e_.rebuy_until || PlayerStatus.registed != e_.state || 0 != seat_.chips)
                        return;
                    Bust(world_, t_, e_);
                    world_.Save();
                    GameHand.Of(table_, world_).Ready();
                }
            }, null, RebuySeconds * 1000, Timeout.Infinite);
        }

        // 31/1304: a rebuy while it is offered: the buy-in from the player's T-dollars, the start chips on the seat.
        private static void Rebuy(World world_, Tournament t_, TourEntry e_, GameTable table_, TableSeat seat_, TableClient client_, P_TGM_Rebuy_REQ req_)
        {
            Account a = world_.ByUserNo(client_.user_no);
            long cost = t_.buyin + t_.fee;
            ErrorCode err = null == e_ || null == seat_ ? ErrorCode.rebuy_no_user : 0 != seat_.chips || 0 == e_.rebuy_until ? ErrorCode.rebuy_type
                : Now > e_.rebuy_until || e_.rebuys >= t_.rebuys ? ErrorCode.rebuy_end : a.Balance(ItemKind.tdollar) < cost ? ErrorCode.db_tour_rebuyin_insufficient_gold_currency
                : ErrorCode.no_error;
            client_.Send(TournamentAnswers.Filled(new P_TGM_Rebuy_RES { err_cd = err, currency = ItemKind.tdollar, used_currency = ErrorCode.no_error == err ? cost : 0, club_no = t_.club_no }));
            Console.WriteLine("GS tournament " + t_.tour_no + ": " + a?.email + " rebuy: " + (ErrorCode.no_error == err ? "T$ " + cost / 100m + ", chips " + t_.start_chip : err.ToString()));
            if (ErrorCode.no_error != err)
                return;
            a.AddBalance(ItemKind.tdollar, -cost);
            e_.timer?.Dispose();
            e_.rebuy_until = 0;
            e_.rebuys++;
            e_.bounty = CountryGroup.None2 == t_.bounty_ty ? 0 : t_.bounty;
            seat_.chips = e_.stack = t_.start_chip;
            GameSeats.ToAll(table_, new P_TGM_Rebuy_INFO { seatIdx = seat_.seat_idx, change_chip = t_.start_chip, user_chip = seat_.chips });
            world_.Save();
            GameHand.Of(table_, world_).Ready();
        }

        // 31/1314: the add-on while it is offered, once an entry: its chips on the seat (at the hand's end when the seat plays one).
        private static void Addon(World world_, Tournament t_, TourEntry e_, GameTable table_, TableSeat seat_, TableClient client_, P_TGM_Addon_REQ req_)
        {
            Account a = world_.ByUserNo(client_.user_no);
            long cost = t_.buyin + t_.fee;
            ErrorCode err = null == e_ || null == seat_ ? ErrorCode.addon_no_user : 0 >= t_.addon_chip || e_.addon || AddonType.s_addon != req_.type ? ErrorCode.addon_type
                : !t_.addon_offered || Now > t_.AddonEnd() ? ErrorCode.addon_no_time : a.Balance(ItemKind.tdollar) < cost ? ErrorCode.cant_addon_by_insufficient_gold
                : ErrorCode.no_error;
            client_.Send(TournamentAnswers.Filled(new P_TGM_Addon_RES { err_cd = err, currency = ItemKind.tdollar, used_currency = ErrorCode.no_error == err ? cost : 0, club_no = t_.club_no }));
            Console.WriteLine("GS tournament " + t_.tour_no + ": " + a?.email + " add-on: " + (ErrorCode.no_error == err ? "T$ " + cost / 100m + ", chips " + t_.addon_chip : err.ToString()));
            if (ErrorCode.no_error != err)
                return;
            a.AddBalance(ItemKind.tdollar, -cost);
            e_.addon = true;
            if (GameHand.Of(table_, world_).InHand(seat_))
            {
                seat_.topup += t_.addon_chip;
                return;
            }
            seat_.chips = e_.stack = seat_.chips + t_.addon_chip;
            GameSeats.ToAll(table_, new P_TGM_Addon_INFO { seatIdx = seat_.seat_idx, change_chip = t_.addon_chip, user_chip = seat_.chips });
            world_.Save();
        }

        // The prize of the entry's place, paid once into the account's balances.
        private static void PayPrize(World world_, Tournament t_, TourEntry e_)
        {
            ClubPackets._s_prize_info p = t_.Prizes(world_).FirstOrDefault(x => x.ranking <= e_.rank && e_.rank <= x.ranking_end);
            if (null == p || 0 != e_.prize)
                return;
            e_.prize_ty = p.prize_ty;
            e_.prize = p.prize_amount;
            Credit(world_, t_, e_, p.prize_amount);
        }

        /// <summary>
        /// A re-entry plays for a place again: the prize its bust was paid goes back, and its new place is paid at its end.
        /// </summary>
        public static void TakeBackPrize(World world_, Tournament t_, TourEntry e_)
        {
            if (0 == e_.prize)
                return;
            Credit(world_, t_, e_, -e_.prize);
            e_.prize = 0;
        }

        private static void Credit(World world_, Tournament t_, TourEntry e_, long amount_)
        {
            if (ItemKind.club_chip != e_.prize_ty)
                world_.ByUserNo(e_.user_no)?.AddBalance(e_.prize_ty, amount_);
            else if (world_.Club(t_.club_no)?.Member(e_.user_no) is ClubMember m)
                ClubAnswers.MoveChips(world_, t_.club_no, m, amount_);
        }

        // The entry's place and prize (31/1091) to its window at its table, while it still has its seat there.
        private static void Reward(World world_, Tournament t_, TourEntry e_, bool end_)
        {
            GameTable table = world_.Table(e_.table_no);
            if (null == table)
                return;
            // A ticket's prize names the tournament it enters.
            bool ticket = 0 < e_.prize && t_.Cash != e_.prize_ty;
            Tournament target = ticket ? world_.AllTournaments().Find(x => x.ticket == e_.prize_ty) : null;
            GameSeats.ToUser(table, e_.user_no, TournamentAnswers.Filled(new P_TGM_Reward_NOTI
            {
                target_tour = null == target ? null : new List<PokerPackets._s_tour_base> { new PokerPackets._s_tour_base { SiNo = target.site, tour_no = target.tour_no,
                    name = target.name, time_start = target.time_start, buyin_txt = target.buyin_txt, satellite_group = target.group, satellite_stage = target.stage } },
                club_no = t_.club_no, tournament_name = t_.name, rank = e_.rank, prize_currency_ty = 0 < e_.prize ? e_.prize_ty : t_.Cash, prize_amount = e_.prize,
                prize_name = ticket ? e_.prize_ty.ToString() : "", bounty_prize = e_.bounty_won,
                is_ticket = ticket, game_end_yn = end_, start_chip = t_.start_chip, play_seconds = (int)(Now - t_.time_start),
                re_entry_yn = !end_ && t_.LateRegistration() && e_.entry_no <= t_.re_entry,
            }));
        }

        /// <summary>
        /// The entry is out: its place (those left, counted before it goes), its prize when the place pays, told to its
        /// window and lobby; the tournament ends when one player is left and late registration is over.
        /// </summary>
        public static void Bust(World world_, Tournament t_, TourEntry e_)
        {
            e_.timer?.Dispose();
            e_.rebuy_until = 0;
            e_.rank = t_.Playing().Count;
            e_.state = PlayerStatus.bust_out;
            e_.stack = 0;
            PayPrize(world_, t_, e_);
            Reward(world_, t_, e_, false);
            TournamentTables.Leave(world_, e_);
            Console.WriteLine("GS tournament " + t_.tour_no + ": " + e_.nickname + " is out, place " + e_.rank + (0 < e_.prize ? ", prize " + e_.prize + " " + e_.prize_ty : ""));
            if (null != world_.tour_ls)
            {
                TournamentAnswers.Push(world_.tour_ls, e_.user_no, new LiveTourPackets.P_MTT_Tour_Bust_Out_INFO { club_no = t_.club_no, tour_no = t_.tour_no });
                foreach (TourEntry x in t_.entries)
                    TournamentAnswers.Push(world_.tour_ls, x.user_no, TournamentAnswers.StateChange(t_, x));
            }
            if (1 >= t_.Playing().Count && !t_.LateRegistration())
                End(world_, t_);
        }

        /// <summary>
        /// The tournament's end: those left placed by their stacks, the places' prizes paid, each player left told its
        /// place and prize, and every window the final result (31/1201).
        /// </summary>
        public static void End(World world_, Tournament t_)
        {
            List<TourEntry> rest = t_.Playing().OrderByDescending(e => e.stack).ToList();
            for (int i = 0; i < rest.Count; i++)
            {
                rest[i].rank = i + 1;
                rest[i].state = PlayerStatus.bust_out;
            }
            t_.state = TableSessionEvent.end;
            t_.time_end = Now;
            foreach (TourEntry e in t_.entries.Where(e => 0 < e.rank))
                PayPrize(world_, t_, e);
            foreach (TourEntry e in rest)
                Reward(world_, t_, e, true);
            TourEntry first = t_.entries.Find(e => 1 == e.rank);
            ToTables(world_, t_, new P_TGM_Realtime_Result_Final_CMD { is_club_game = 0 != t_.club_no, tour_no = t_.tour_no, prize_pool = t_.PrizePool(),
                total_bounty_amount = t_.entries.Sum(e => e.bounty_won), first_prize_ty = first?.prize_ty ?? ItemKind.none, first_prize_name = first?.prize_ty.ToString() ?? "",
                first_prize_amount = first?.prize ?? 0, process_stage_yn = true });
            foreach (TourEntry e in rest)
                TournamentTables.Leave(world_, e);
            Console.WriteLine("GS tournament " + t_.tour_no + " ends: " + string.Join(", ", t_.entries.Where(e => 0 < e.rank).OrderBy(e => e.rank).Select(e => "#" + e.rank + " " + e.nickname
                + (0 < e.prize ? " " + e.prize + " " + e.prize_ty : ""))));
            if (null != world_.tour_ls)
                foreach (TourEntry x in t_.entries)
                    TournamentAnswers.Push(world_.tour_ls, x.user_no, TournamentAnswers.StateChange(t_, x));
        }
    }
}
