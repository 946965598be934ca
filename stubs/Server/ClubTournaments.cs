// Stand-in for the game's lobby server (LS): a club's sit-and-gos and tournaments, kept with the tournaments
// (World.tournaments, under the club's number), and their rows in the club's game list.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using static ClubPackets3;

namespace Server
{
    public partial class Tournament
    {
        // A club's host may have each buy-in wait for his authorization, and may close the game with a password.
        public bool autho_buyin;
        public string private_pwd = "";

        // What pays an entry: a club's tournament takes the member's club chips (none for who is not a member), any other T-dollars.
        public long Held(World world_, Account a_)
        {
            return 0 == club_no ? a_.Balance(ItemKind.tdollar) : world_.Club(club_no)?.Member(a_.user_no)?.chip ?? 0;
        }

        // What a place's prize of money is paid in.
        public ItemKind Cash => 0 == club_no ? ItemKind.tdollar : ItemKind.club_chip;

        public string Money(long amount_)
        {
            return 0 == club_no ? "T$ " + amount_ / 100m : amount_ / 100m + " club chips";
        }

        // Whether the member holds one of the club's tickets to this tournament.
        public bool ClubTicket(World world_, Account a_)
        {
            return 0 != club_no && true == world_.Club(club_no)?.Member(a_.user_no)?.tickets.Contains(tour_no);
        }

        // Takes an entry's price (one ticket, or the cost in what pays) and says what paid it.
        public ItemKind Pay(World world_, Account a_, bool ticket_, long cost_)
        {
            ItemKind paid = ticket_ ? 0 == club_no ? ticket : ItemKind.club_ticket : Cash;
            if (ItemKind.club_chip == paid)
                ClubAnswers.MoveChips(world_, club_no, world_.Club(club_no).Member(a_.user_no), -cost_);
            else if (ItemKind.club_ticket == paid)
                world_.Club(club_no).Member(a_.user_no).tickets.Remove(tour_no);
            else
                a_.AddBalance(paid, ticket_ ? -1 : -cost_);
            return paid;
        }

        // Gives an entry's price back; the chips or T-dollars given back (0 for a ticket).
        public long PayBack(World world_, Account a_, TourEntry e_)
        {
            long cost = ticket == e_.paid || ItemKind.club_ticket == e_.paid ? 0 : buyin + fee;
            if (ItemKind.club_chip == e_.paid)
                ClubAnswers.MoveChips(world_, club_no, world_.Club(club_no).Member(a_.user_no), cost);
            else if (ItemKind.club_ticket == e_.paid)
                world_.Club(club_no).Member(a_.user_no).tickets.Add(tour_no);
            else
                a_.AddBalance(e_.paid, 0 == cost ? 1 : cost);
            return cost;
        }
    }

    public static partial class ClubAnswers
    {
        private static void RegisterTournaments(LobbyServer ls_)
        {
            RegisterAuthorization(ls_);
            On<P_Club_Sng_Create_Game_REQ>(ls_, 1421, (a, req) =>
            {
                ClubPackets._s_club_sng_option o = req.data;
                Club club = ManagedClub(o.club_no, a.user_no, out ErrorCode2 err);
                // A sit-and-go starts when its one table is full.
                Tournament t = new Tournament
                {
                    site = o.SeatNo, name = (o.name ?? "").Trim(), buyin = o.buyin_cost.buyin, fee = o.buyin_cost.fee, start_chip = o.start_chip, max_seat = o.table_max_seat,
                    min_players = o.table_max_seat, max_players = o.table_max_seat, payout_ty = o.payout_ty, autho_buyin = o.autho_buyin_yn, private_pwd = o.private_pwd ?? ""
                };
                if (null != club)
                    err = OpenTournament(club, t, o.blind_speed, o.blind_interval);
                return new P_Club_Sng_Create_Game_RES { err_cd = err, club_no = o.club_no };
            });
            On<P_Club_Mtt_Create_Game_REQ>(ls_, 1441, (a, req) =>
            {
                ClubPackets._s_club_mtt_option o = req.data;
                Club club = ManagedClub(o.club_no, a.user_no, out ErrorCode2 err);
                Tournament t = new Tournament
                {
                    site = o.SiNumber, name = (o.name ?? "").Trim(), buyin = o.buyin_cost.buyin, fee = o.buyin_cost.fee, start_chip = o.start_chip, max_seat = o.table_max_seat,
                    min_players = o.min_players, max_players = o.max_players, lr_minutes = o.lr_minute, re_entry = o.re_entry_cnt, guaranteed = o.guaranteed,
                    payout_ty = o.payout_ty, bounty_ty = o.bount_ty, time_start = o.start_dt, autho_buyin = o.autho_buyin_yn, private_pwd = o.private_pwd ?? ""
                };
                if (null != club && o.start_dt <= NowMs / 1000)
                    err = ErrorCode2.private_api_invalid_parameter;
                else if (null != club)
                    err = OpenTournament(club, t, o.blind_speed, o.blind_interval);
                return new P_Club_Mtt_Create_Game_RES { err_cd = err, club_no = o.club_no, create_tour_cnt = 0 == err ? 1 : 0 };
            });
        }

        // The buy-ins that wait for the host's authorization: the list, his answer (the entry paid and registered, or dropped), and the switch.
        private static void RegisterAuthorization(LobbyServer ls_)
        {
            On<P_Club_Autho_Ask_List_REQ>(ls_, 1541, (a, req) =>
            {
                Tournament t = HostedTour(req.club_no, req.tour_no, a.user_no, out ErrorCode2 err);
                List<TourEntry> asks = t?.entries.FindAll(e => PlayerStatus.authorized_buyin == e.state) ?? new List<TourEntry>();
                P_Club_Autho_Ask_List_RES res = new P_Club_Autho_Ask_List_RES { err_cd = err, tour_no = req.tour_no, club_no = req.club_no, s_idx = req.s_idx, page_size = req.page_size,
                    total_cnt = asks.Count };
                res.list.AddRange(asks.Skip(Math.Max(req.s_idx, 0)).Take(Math.Max(req.page_size, 0)).Select(e => OtherUser(e.user_no)));
                return res;
            });
            On<P_Club_Autho_Buyin_Approve_REQ>(ls_, 1521, (a, req) =>
            {
                Tournament t = HostedTour(req.club_no, req.tour_no, a.user_no, out ErrorCode2 err);
                // User 0 (the host's "all") answers every waiting ask, each as one alone; the answer errs only when none was answered.
                List<TourEntry> asks = t?.entries.FindAll(x => PlayerStatus.authorized_buyin == x.state && (0 == req.target_user_no || x.user_no == req.target_user_no)) ?? new List<TourEntry>();
                if (null != t && 0 == asks.Count)
                    err = ErrorCode2.mtt_buyin_authorization_pending;
                bool answered = false;
                foreach (TourEntry e in asks)
                {
                    Account player = s_world.accounts.Find(x => x.user_no == e.user_no);
                    ErrorCode2 one = null == player ? ErrorCode2.mtt_buyin_authorization_pending
                        : req.is_approve && t.Held(s_world, player) < t.buyin + t.fee ? ErrorCode2.mtt_buyin_authorization_balance_fail : ErrorCode2.no_error;
                    if (0 != one)
                    {
                        err = one;
                        continue;
                    }
                    answered = true;
                    if (req.is_approve)
                    {
                        e.paid = t.Pay(s_world, player, false, t.buyin + t.fee);
                        e.entry_no++;
                        e.state = PlayerStatus.registed;
                        e.stack = t.start_chip;
                        if (TableSessionEvent.Playing == t.state)
                            TournamentTables.Seat(s_world, t, e);
                        Push(player.user_no, new LiveTourPackets.P_MTT_Registration_RES { err_cd = 0, club_no = t.club_no, tour_no = t.tour_no, tour_name = t.name, start_time = t.time_start,
                            SiNo = t.site, entry_no = e.entry_no, relay_gc_index = -1, is_baro_enter = TableSessionEvent.Playing == t.state });
                        TournamentAnswers.StartWhenFull(s_world, s_ls, t);
                    }
                    else
                    {
                        if (0 == e.entry_no)
                            t.entries.Remove(e);
                        else
                            e.state = PlayerStatus.bust_out;
                    }
                    Console.WriteLine("LS club " + s_world.Club(t.club_no).club_id + ": tournament " + t.tour_no + " buy-in of " + player.email + (req.is_approve ? " approved" : " refused"));
                }
                if (answered)
                    err = ErrorCode2.no_error;
                // The approved entries count in the tournament's row: the club's game lists once for all of them.
                if (answered && req.is_approve)
                    PushGameLists(t.club_no);
                return new P_Club_Autho_Buyin_Approve_RES { err_cd = err, tour_no = req.tour_no, club_no = req.club_no, target_user_no = req.target_user_no, is_approve = req.is_approve,
                    is_remain_list = null != t && t.entries.Any(x => PlayerStatus.authorized_buyin == x.state) };
            });
            On<P_Club_Autho_Buyin_Edit_REQ>(ls_, 1531, (a, req) =>
            {
                Tournament t = HostedTour(req.club_no, req.tour_no, a.user_no, out ErrorCode2 err);
                if (null != t)
                    t.autho_buyin = req.autho_buyin_yn;
                return new P_Club_Autho_Buyin_Edit_RES { err_cd = err, tour_no = req.tour_no, club_no = req.club_no, autho_buyin_yn = t?.autho_buyin ?? false };
            });
        }

        /// <summary>
        /// A player asked to buy in to a club's tournament that waits for authorization: its hosts (the club's managers) hear of it.
        /// </summary>
        public static void AuthorizationAsked(Tournament t_, Account a_)
        {
            Console.WriteLine("LS club " + s_world.Club(t_.club_no)?.club_id + ": tournament " + t_.tour_no + ": " + a_.email + " asks to buy in");
            foreach (ClubMember m in s_world.Club(t_.club_no)?.members.Where(m => ClubPermissions.IsManagerOrMaster(m.role)) ?? new ClubMember[0])
                Push(m.user_no, new P_Club_Autho_Buyin_Register_INFO { tour_no = t_.tour_no, club_no = t_.club_no, is_remain_req_list = true });
        }

        // A tournament of a club the user manages.
        private static Tournament HostedTour(int club_no_, int tour_no_, long user_no_, out ErrorCode2 err_)
        {
            Club club = ManagedClub(club_no_, user_no_, out err_);
            Tournament t = null == club ? null : Tours(club).FirstOrDefault(x => x.tour_no == tour_no_);
            if (null != club && null == t)
                err_ = ErrorCode2.db_mtt_not_exist_tour;
            return t;
        }

        // A club's new tournament, numbered after every one kept, with the blind set of its speed; its registration opens now.
        private static ErrorCode2 OpenTournament(Club club_, Tournament t_, AnimationSpeed speed_, int blind_minutes_)
        {
            JToken set = ((IEnumerable<JToken>)s_world.Data["blind_sets"] ?? new JArray()).FirstOrDefault(b => (int)b["speed"] == (int)speed_);
            if (t_.name.Length < 2 || t_.buyin < 0 || t_.fee < 0 || t_.max_seat < 2 || t_.max_players < t_.min_players || null == set)
                return ErrorCode2.private_api_invalid_parameter;
            t_.club_no = club_.club_no;
            t_.tour_no = s_world.AllTournaments().Select(x => x.tour_no).DefaultIfEmpty(0).Max() + 1;
            t_.blind_set_no = (int)set["blind_set_no"];
            t_.blinds = set["levels"].ToObject<int[][]>();
            t_.blind_minutes = 0 < blind_minutes_ ? blind_minutes_ : (int)set["blind_interval"];
            t_.time_start_reg = NowMs / 1000;
            s_world.tournaments.Add(t_);
            System.Console.WriteLine("LS club " + club_.club_id + ": " + (t_.site.IsSngTable() ? "sit-and-go " : "tournament ") + t_.tour_no + " \"" + t_.name + "\" "
                + t_.buyin + "+" + t_.fee + " opened");
            PushGameLists(club_.club_no);
            return ErrorCode2.no_error;
        }

        // The club's tournaments that have not ended.
        private static IEnumerable<Tournament> Tours(Club club_)
        {
            return s_world.tournaments.Where(t => t.club_no == club_.club_no && TableSessionEvent.end != t.state);
        }

        // A tournament's row: its players left (min) of its entries (max); its fee goes where a ring row has its big blind, as the row adds them.
        private static ClubPackets._s_club_game_data TourData(Tournament t_)
        {
            return new ClubPackets._s_club_game_data
            {
                SiteNo = t_.site, GameServerNo = 1, tour_no = t_.tour_no, name = t_.name, buyin = t_.buyin, BigBlind = (int)t_.fee, start_time = t_.time_start,
                start_reg_time = t_.time_start_reg, min = t_.Playing().Count, max = t_.Entrants(), max_seat = t_.max_seat, state = t_.state, lr_minute = t_.lr_minutes,
                lr_state = t_.LateRegistration() ? TimerState.time : TimerState.none, lr_end_time = t_.time_start + t_.lr_minutes * 60L, prize_pool = t_.PrizePool(),
                authorized = t_.autho_buyin, private_yn = "" != t_.private_pwd, bounty_ty = t_.bounty_ty
            };
        }
    }
}
