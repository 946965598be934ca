// Stand-in for the game's lobby server (LS): the tournament answers (lists, info and its tabs, registration,
// re-entry, entering the table, payouts) and the operator's tournament commands, in the game's own packets. The blind
// structures a host chooses from (91/1075) are answered with the clubs' (ClubGames.cs), from the same data.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json.Linq;
using tortenia;
using static LiveTourPackets;

namespace Server
{
    public static class TournamentAnswers
    {
        public static void Register(LobbyServer ls_, ApiServer api_, World world_)
        {
            ls_.On(91, 1001, (c, po, key) => Lists(c, po, world_));
            ls_.On(91, 1041, (c, po, key) => State(c, po, world_));
            ls_.On(91, 1031, (c, po, key) => Detail(c, po, world_));
            ls_.On(91, 1051, (c, po, key) => Players(c, po, world_));
            ls_.On(91, 1061, (c, po, key) => Tables(c, po, world_));
            ls_.On(91, 1111, (c, po, key) => TableUsers(c, po, world_));
            ls_.On(91, 1071, (c, po, key) => Blinds(c, po, world_));
            ls_.On(91, 1073, (c, po, key) => BlindLevels(c, po, world_));
            ls_.On(91, 1091, (c, po, key) => Prize(c, po, world_));
            ls_.On(91, 2191, (c, po, key) => Qualifiers(c, po, world_));
            ls_.On(91, 1025, (c, po, key) => RegistrationBefore(c, po, world_));
            ls_.On(91, 1021, (c, po, key) => Registration(c, po, world_, ls_));
            ls_.On(91, 1023, (c, po, key) => Cancel(c, po, world_));
            ls_.On(91, 1027, (c, po, key) => AuthoBuyin(c, po, world_));
            ls_.On(91, 1101, (c, po, key) => Enter(c, po, world_));
            ls_.On(91, 2101, (c, po, key) => PayoutLatest(c, po, world_));
            ls_.On(91, 2105, (c, po, key) => PayoutDetail(c, po, world_));
            ls_.On(91, 2107, (c, po, key) => PayoutStep2(c, po, world_));
            ls_.On(93, 5121, (c, po, key) => Result(c, po, world_));
            // A view that closes ends what it asked for; nothing is pushed to views here, so there is nothing to stop.
            foreach (int end in new[] { 1004, 1034, 1044, 1054, 1064, 1094, 1114, 2194 })
                ls_.On(91, end, (c, po, key) => { });
            Program.LoggedIn += c => TourList(c, world_);
            Commands.On("tour", (w, ls, words) => Command(w, ls, words));
        }

        private static long Now => DateTimeOffset.UtcNow.ToUnixTimeSeconds();

        // The page of a list from s_idx.
        private static List<T> Page<T>(IEnumerable<T> list_, int s_idx_, int page_size_)
        {
            return list_.Skip(Math.Max(0, s_idx_)).Take(Math.Max(0, page_size_)).ToList();
        }

        /// <summary>
        /// Packet strings, lists and records start null, and the wire needs them written.
        /// </summary>
        internal static T Filled<T>(T packet_)
        {
            Fill(packet_, 0);
            return packet_;
        }

        private static void Fill(object o_, int depth_)
        {
            foreach (FieldInfo f in o_.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                object v = f.GetValue(o_);
                if (typeof(string) == f.FieldType && null == v)
                    f.SetValue(o_, "");
                else if (typeof(IList).IsAssignableFrom(f.FieldType) || f.FieldType.IsClass && f.FieldType.Assembly == typeof(LiveTourPackets).Assembly)
                {
                    if (null == v)
                        f.SetValue(o_, v = Activator.CreateInstance(f.FieldType));
                    foreach (object each in v as IList ?? new[] { v })
                        if (depth_ < 4 && null != each && !each.GetType().IsPrimitive && !(each is string))
                            Fill(each, depth_ + 1);
                }
            }
        }

        private static void Send(LobbyConnection c_, pk_encoder packet_)
        {
            c_.Send(Filled(packet_));
        }

        internal static void Push(LobbyServer ls_, long user_no_, pk_encoder packet_)
        {
            foreach (LobbyConnection c in ls_.ConnectionsOf(user_no_))
                Send(c, packet_);
        }

        private static ClubPackets._s_open_tour_info Item(Tournament t_)
        {
            return new ClubPackets._s_open_tour_info
            {
                SiteNo = t_.site, GameServerNo = 1, tour_no = t_.tour_no, name = t_.name, reg_players = t_.Entrants(), remain_players = t_.Playing().Count,
                time_start = t_.time_start, time_start_reg = t_.time_start_reg, time_end = t_.time_end, state = t_.state, lr_minute = t_.lr_minutes,
                lr_state = t_.LateRegistration() ? TimerState.time : TimerState.none, lr_end_time = t_.time_start + t_.lr_minutes * 60L, max_players = t_.max_players,
                award_ty = Award(t_), total_prize_amount = t_.PrizePool(), first_prize_ty = First(t_), buyin_txt = t_.buyin_txt,
                satellite_group = t_.group, satellite_stage = t_.stage,
            };
        }

        internal static PokerPackets2._s_open_tour_base Base(Tournament t_)
        {
            return new PokerPackets2._s_open_tour_base { si_no = t_.site, tour_no = t_.tour_no, name = t_.name, time_start = t_.time_start, buyin_txt = t_.buyin_txt,
                satellite_group = t_.group, satellite_stage = t_.stage };
        }

        private static TournamentFeature2 Award(Tournament t_)
        {
            return ItemKind.none != t_.prize_ticket ? TournamentFeature2.pub_satellite_ticket : 0 < t_.guaranteed ? TournamentFeature2.guaranteed_auto : TournamentFeature2.auto_payout;
        }

        private static ItemKind First(Tournament t_)
        {
            return ItemKind.none != t_.prize_ticket ? t_.prize_ticket : t_.Cash;
        }

        // 91/1001: the public tournaments of a stage (or the account's own), one page, then their data.
        private static void Lists(LobbyConnection c_, PacketObject po_, World world_)
        {
            P_MTT_Lists_Start_REQ req = new P_MTT_Lists_Start_REQ();
            if (!req.read(po_) || null == c_.Account)
                return;
            List<ClubPackets._s_open_tour_info> list;
            lock (world_)
            {
                list = world_.AllTournaments().Where(t => 0 == t.club_no && t.stage == req.satl_stage && (!req.is_my_tournaments || null != t.Entry(c_.Account.user_no)))
                    .Select(Item).ToList();
            }
            Send(c_, new P_MTT_Lists_Start_RES { request_uid = req.request_uid, s_idx = req.s_idx, page_size = req.page_size, satl_stage = req.satl_stage,
                is_reg_view_list = req.is_reg_view_list, total_cnt = list.Count, view_uid = req.view_uid, is_my_tournaments = req.is_my_tournaments });
            Send(c_, new P_MTT_Lists_Update_INFO { s_idx = req.s_idx, page_size = req.page_size, satl_stage = req.satl_stage, is_reg_view_list = req.is_reg_view_list,
                total_cnt = list.Count, is_my_tournaments = req.is_my_tournaments, view_uid = req.view_uid, datas = Page(list, req.s_idx, req.page_size) });
            Console.WriteLine("LS tournaments " + req.satl_stage + ": " + list.Count);
        }

        internal static P_MTT_State_Change_INFO StateChange(Tournament t_, TourEntry e_)
        {
            return new P_MTT_State_Change_INFO { tour_no = t_.tour_no, entry_no = e_?.entry_no ?? 0, state = t_.state,
                lr_state = t_.LateRegistration() ? TimerState.time : TimerState.none, re_entrys = t_.Buyins() - t_.Entrants(), decided_my_rank = e_?.rank ?? 0,
                curr_blind_level = t_.Level(), satellite_stage = t_.stage };
        }

        // 91/1041: the tournament info opens; its state follows (a private club tournament asks one not entered in it for its password first, 93/1371).
        private static void State(LobbyConnection c_, PacketObject po_, World world_)
        {
            P_MTT_State_Start_REQ req = new P_MTT_State_Start_REQ();
            if (!req.read(po_) || null == c_.Account)
                return;
            lock (world_)
            {
                Tournament t = world_.Tour(req.tour_no);
                TourEntry e = t?.Entry(c_.Account.user_no);
                ErrorCode2 err = null == t ? ErrorCode2.db_mtt_not_exist_tour
                    : null == e && c_.Account.MustGivePassword(t.tour_no, 0, t.private_pwd) ? ErrorCode2.club_must_check_pwd : ErrorCode2.no_error;
                Send(c_, new P_MTT_State_Start_RES { request_uid = req.request_uid, err_cd = err, private_yn = !string.IsNullOrEmpty(t?.private_pwd),
                    tour_no = req.tour_no, entry_no = e?.entry_no ?? 0, club_no = t?.club_no ?? req.club_no, relay_gc_key = req.relay_gc_key, view_uid = req.view_uid,
                    is_in_lobby = req.is_in_lobby });
                if (ErrorCode2.no_error == err)
                    Send(c_, StateChange(t, e));
            }
        }

        // 91/1031: the detail tab: the rules and where the tournament stands.
        private static void Detail(LobbyConnection c_, PacketObject po_, World world_)
        {
            P_MTT_Detail_Info_Start_REQ req = new P_MTT_Detail_Info_Start_REQ();
            if (!req.read(po_) || null == c_.Account)
                return;
            P_MTT_Detail_Info_Start_RES res = new P_MTT_Detail_Info_Start_RES { request_uid = req.request_uid, tour_no = req.tour_no, club_no = req.club_no,
                manager_yn = req.manager_yn, relay_gc_key = req.relay_gc_key, view_uid = req.view_uid };
            lock (world_)
            {
                Tournament t = world_.Tour(req.tour_no);
                if (null == t)
                {
                    res.err_cd = ErrorCode2.db_mtt_not_exist_tour;
                    Send(c_, res);
                    return;
                }
                TourEntry e = t.Entry(c_.Account.user_no);
                res.entry_no = e?.entry_no ?? 0;
                ClubPackets.P_MTT_Lobby_Detail_Data b = res.baseData;
                b.tour_no = t.tour_no;
                b.tournament_name = t.name;
                b.start_time = t.time_start;
                b.end_time = t.time_end;
                b.time_start_reg = t.time_start_reg;
                b.start_chip = t.start_chip;
                b.si_no = t.site;
                b.buyin = t.buyin;
                b.fee = t.fee;
                b.max_seat = t.max_seat;
                b.blind_speed = AnimationSpeed.standard;
                b.min_player = t.min_players;
                b.max_player = t.max_players;
                b.lr_minute = (ushort)t.lr_minutes;
                b.re_entry_cnt = t.re_entry;
                b.guaranteed = t.guaranteed;
                b.re_entry_cost = t.buyin + t.fee;
                b.award_ty = Award(t);
                b.first_prize_ty = First(t);
                b.buyin_txt = t.buyin_txt;
                b.satellite_group = t.group;
                b.satellite_stage = t.stage;
                b.auto_payout_ty = t.payout_ty;
                ClubPackets.P_MTT_Lobby_Detail_Update_Data u = res.updateData;
                List<TourEntry> playing = t.Playing();
                int level = t.Level();
                int[] blind = t.Blinds(level);
                int[] next = level < t.blinds.Length ? t.Blinds(level + 1) : blind;
                u.remain_user_cnt = playing.Count;
                u.join_user_cnt = t.Entrants();
                u.curr_level = level;
                u.blind_interval = t.blind_minutes * 60;
                u.blind_up_time = t.time_start + level * t.blind_minutes * 60L;
                u.buyins = t.Buyins();
                u.re_entrys = t.Buyins() - t.Entrants();
                u.state = t.state;
                u.authorized = t.autho_buyin;
                res.autho_list_yn = t.entries.Any(x => PlayerStatus.authorized_buyin == x.state);
                u.lr_state = t.LateRegistration() ? TimerState.time : TimerState.none;
                u.lr_end_time = t.time_start + t.lr_minutes * 60L;
                u.my_rank = e?.rank ?? 0;
                u.my_stack = e?.stack ?? 0;
                u.total_stack = playing.Sum(x => x.stack);
                u.avgerage = 0 < playing.Count ? u.total_stack / playing.Count : 0;
                u.largest = playing.Select(x => x.stack).DefaultIfEmpty().Max();
                u.smallest = playing.Select(x => x.stack).DefaultIfEmpty().Min();
                u.curr_blind_sb = blind[0];
                u.curr_blind_bb = blind[1];
                u.curr_blind_ante = blind[2];
                u.next_blind_sb = next[0];
                u.next_blind_bb = next[1];
                u.next_blind_ante = next[2];
                u.total_prize_amount = t.PrizePool();
                foreach (ClubPackets._s_prize_info p in t.Prizes(world_).Take(3))
                    u.top_3_prizes.Add(new PokerPackets2.P_Rank_Prize { PrizeType = p.prize_ty, amount = p.prize_amount, name = p.prize_name });
                u.start_time = t.time_start;
                u.time_start_reg = t.time_start_reg;
                u.end_time = t.time_end;
                u.satellite_stage = t.stage;
                u.itm_rank = t.Prizes(world_).Select(p => p.ranking_end).DefaultIfEmpty().Max();
            }
            Send(c_, res);
        }

        // The standing: those still playing by stack, then those out by their rank.
        private static List<TourEntry> Standing(Tournament t_)
        {
            return t_.Playing().OrderByDescending(e => e.stack).Concat(t_.entries.Where(e => PlayerStatus.registed != e.state).OrderBy(e => e.rank)).ToList();
        }

        // 91/1051: the players tab, one page of the standing (with the prizes once paid).
        private static void Players(LobbyConnection c_, PacketObject po_, World world_)
        {
            P_MTT_Players_Start_REQ req = new P_MTT_Players_Start_REQ();
            if (!req.read(po_))
                return;
            lock (world_)
            {
                Tournament t = world_.Tour(req.tour_no);
                List<TourEntry> standing = null == t ? new List<TourEntry>() : Standing(t);
                Send(c_, new P_MTT_Players_Start_RES { request_uid = req.request_uid, err_cd = null == t ? ErrorCode2.db_mtt_not_exist_tour : ErrorCode2.no_error,
                    tour_no = req.tour_no, s_idx = req.s_idx, page_size = req.page_size, relay_gc_key = req.relay_gc_key, is_reg_view_list = req.is_reg_view_list,
                    is_exist_data_in_res = req.is_exist_data_in_res, total_cnt = standing.Count, state = t?.state ?? 0, view_uid = req.view_uid, is_club = req.is_club,
                    re_entry_cnt = t?.re_entry ?? 0 });
                if (null == t)
                    return;
                int level = t.Level();
                Send(c_, new P_MTT_Players_Change_INFO { tour_no = t.tour_no, s_idx = req.s_idx, page_size = req.page_size, view_uid = req.view_uid, relay_gc_key = req.relay_gc_key,
                    is_reg_view_list = req.is_reg_view_list, total_cnt = standing.Count, state = t.state, lr_type = t.LateRegistration() ? TimerState.time : TimerState.none,
                    curr_blind_bb = 0 < level ? t.blinds[level - 1][1] : 0,
                    datas = Page(standing, req.s_idx, req.page_size).Select(e => new ClubPackets.P_MTT_InGame_Rank_Change { nickname = e.nickname, entry_no = e.entry_no,
                        game_end = PlayerStatus.registed != e.state, ranking = 0 < e.rank ? e.rank : standing.IndexOf(e) + 1, stack = e.stack, prize_ty = e.prize_ty,
                        prize_amount = e.prize, prize_name = t.Cash == e.prize_ty || 0 == e.prize ? "" : e.prize_ty.ToString(), table_no = e.table_no }).ToList() });
            }
        }

        // 91/1061: the tables tab: each table with its players' stacks.
        private static void Tables(LobbyConnection c_, PacketObject po_, World world_)
        {
            P_MTT_Tables_Start_REQ req = new P_MTT_Tables_Start_REQ();
            if (!req.read(po_))
                return;
            lock (world_)
            {
                Tournament t = world_.Tour(req.tour_no);
                List<ClubPackets.P_MTT_Table_Change> tables = null == t ? new List<ClubPackets.P_MTT_Table_Change>() : t.Playing().Where(e => 0 < e.table_no)
                    .GroupBy(e => e.table_no).OrderBy(g => g.Key).Select(g => new ClubPackets.P_MTT_Table_Change { table_no = g.Key, min_stack = (int)g.Min(e => e.stack),
                        max_stack = (int)g.Max(e => e.stack), user_cnt = g.Count() }).ToList();
                Send(c_, new P_MTT_Tables_Start_RES { request_uid = req.request_uid, err_cd = null == t ? ErrorCode2.db_mtt_not_exist_tour : ErrorCode2.no_error,
                    tour_no = req.tour_no, s_idx = req.s_idx, page_size = req.page_size, is_reg_view_list = req.is_reg_view_list, is_exist_data_in_res = req.is_exist_data_in_res,
                    total_cnt = tables.Count, view_uid = req.view_uid, is_club = req.is_club, relay_gc_index = req.relay_gc_index });
                if (null != t)
                    Send(c_, new P_MTT_Tables_Change_INFO { relay_gc_index = req.relay_gc_index, tourNo = t.tour_no, s_idx = req.s_idx, page_size = req.page_size,
                        total_cnt = tables.Count, datas = Page(tables, req.s_idx, req.page_size) });
            }
        }

        // 91/1111: the players at one table.
        private static void TableUsers(LobbyConnection c_, PacketObject po_, World world_)
        {
            P_MTT_Tables_Detail_REQ req = new P_MTT_Tables_Detail_REQ();
            if (!req.read(po_))
                return;
            lock (world_)
            {
                Tournament t = world_.Tour(req.tour_no);
                List<TourEntry> standing = null == t ? new List<TourEntry>() : Standing(t);
                Send(c_, new P_MTT_Tables_Detail_RES { request_uid = req.request_uid, err_cd = null == t ? ErrorCode2.db_mtt_not_exist_tour : ErrorCode2.no_error,
                    tour_no = req.tour_no, table_no = req.table_no, relay_gc_index = req.relay_gc_index, is_club = req.is_club });
                if (null != t)
                    Send(c_, new P_MTT_Tables_Detail_Change_INFO { tourNo = t.tour_no, table_no = req.table_no, relay_gc_index = req.relay_gc_index,
                        datas = t.Playing().Where(e => e.table_no == req.table_no).OrderBy(e => e.seat).Select(e => new ClubPackets.P_MTT_Table_User_Change { seat_idx = e.seat,
                            ranking = standing.IndexOf(e) + 1, user_name = e.nickname, stack = e.stack, entry_no = e.entry_no }).ToList() });
            }
        }

        // 91/1071: the blinds tab: start chips, the level now and the tournament's blind structure.
        private static void Blinds(LobbyConnection c_, PacketObject po_, World world_)
        {
            P_Tour_Blinds_Info_REQ req = new P_Tour_Blinds_Info_REQ();
            if (!req.read(po_))
                return;
            lock (world_)
            {
                Tournament t = world_.Tour(req.tour_no);
                Send(c_, new P_Tour_Blinds_Info_RES { request_uid = req.request_uid, err_cd = null == t ? ErrorCode2.db_mtt_not_exist_tour : ErrorCode2.no_error,
                    tour_no = req.tour_no, start_chips = t?.start_chip ?? 0, current_level = t?.Level() ?? 0, blind_set_no = t?.blind_set_no ?? 0, relay_gc_key = req.relay_gc_key,
                    re_entry_cnt = t?.re_entry ?? 0 });
            }
        }

        // 91/1073: the levels of a blind structure.
        private static void BlindLevels(LobbyConnection c_, PacketObject po_, World world_)
        {
            P_Tour_Blinds_Detail_Info_REQ req = new P_Tour_Blinds_Detail_Info_REQ();
            if (!req.read(po_))
                return;
            JToken set = world_.BlindSet(req.blind_set_no);
            Send(c_, new P_Tour_Blinds_Detail_Info_RES { request_uid = req.request_uid, err_cd = null == set ? ErrorCode2.tour_blinds_view_error : ErrorCode2.no_error,
                is_club_game = req.is_club_game, tour_no = req.tour_no, blind_set_no = req.blind_set_no, level_start = 1, level_end = set?["levels"].Count() ?? 0,
                relay_gc_key = req.relay_gc_key, datas = ((IEnumerable<JToken>)set?["levels"] ?? new JArray()).Select(b => new ClubPackets.P_Blind { sb = (int)b[0],
                    bb = (int)b[1], ante = (int)b[2], interval = (int)set["blind_interval"] * 60 }).ToList() });
        }

        // 91/1091: the prize tab: the prize pool and the prizes by rank.
        private static void Prize(LobbyConnection c_, PacketObject po_, World world_)
        {
            P_MTT_Prize_Start_REQ req = new P_MTT_Prize_Start_REQ();
            if (!req.read(po_))
                return;
            lock (world_)
            {
                Tournament t = world_.Tour(req.tour_no);
                Send(c_, new P_MTT_Prize_Start_RES { request_uid = req.request_uid, err_cd = null == t ? ErrorCode2.tour_prize_view_error : ErrorCode2.no_error,
                    tour_no = req.tour_no, club_no = req.club_no, award_ty = null == t ? 0 : Award(t), payout_type = t?.payout_ty ?? 0, relay_gc_key = req.relay_gc_key,
                    view_uid = req.view_uid, re_entry_cnt = t?.re_entry ?? 0 });
                if (null == t)
                    return;
                P_MTT_Prize_Change_INFO info = new P_MTT_Prize_Change_INFO { tour_no = t.tour_no, club_no = req.club_no, award_ty = Award(t), total_prize_amount = t.PrizePool(),
                    first_prize_ty = First(t), relay_gc_key = req.relay_gc_key, datas = t.Prizes(world_) };
                Tournament target = world_.AllTournaments().Find(x => ItemKind.none != t.prize_ticket && x.ticket == t.prize_ticket);
                if (null != target)
                    info.target_tour_info.Add(new ClubPackets.P_Target_Tour_Info { name = target.name, total_buyin = target.buyin + target.fee });
                Send(c_, info);
            }
        }

        // 91/2191: the qualifier tab: the satellites whose prize is this tournament's ticket, and the tournament this one's prize enters.
        private static void Qualifiers(LobbyConnection c_, PacketObject po_, World world_)
        {
            P_Satellite_Upcoming_List_Start_REQ req = new P_Satellite_Upcoming_List_Start_REQ();
            if (!req.read(po_))
                return;
            lock (world_)
            {
                Tournament t = world_.Tour(req.source_tour_no);
                List<Tournament> all = world_.AllTournaments();
                List<ClubPackets._s_open_tour_info> qualifiers = all.Where(x => null != t && ItemKind.none != t.ticket && x.prize_ticket == t.ticket).Select(Item).ToList();
                P_Satellite_Upcoming_List_Start_RES res = new P_Satellite_Upcoming_List_Start_RES { request_uid = req.request_uid,
                    err_cd = null == t ? ErrorCode2.db_mtt_not_exist_tour : ErrorCode2.no_error, source_tour_no = req.source_tour_no, s_idx = req.s_idx, page_size = req.page_size,
                    view_uid = req.view_uid, relay_gc_index = req.relay_gc_index, re_entry_cnt = t?.re_entry ?? 0 };
                Tournament target = all.Find(x => null != t && ItemKind.none != t.prize_ticket && x.ticket == t.prize_ticket);
                if (null != target)
                    res.target_tour_info.Add(Base(target));
                Send(c_, res);
                if (null != t)
                    Send(c_, new P_Satellite_Upcoming_List_Update_INFO { source_tour_no = t.tour_no, relay_gc_index = req.relay_gc_index, s_idx = req.s_idx,
                        page_size = req.page_size, total_cnt = qualifiers.Count, datas = Page(qualifiers, req.s_idx, req.page_size) });
            }
        }

        /// <summary>
        /// Why the account can't enter the tournament now (no_error when it can): gone, over, late registration closed,
        /// already in, no re-entry left, or full.
        /// </summary>
        private static ErrorCode2 CanEnter(Tournament t_, TourEntry e_)
        {
            if (null == t_)
                return ErrorCode2.db_mtt_not_exist_tour;
            if (TableSessionEvent.Registration != t_.state && !t_.LateRegistration())
                return TableSessionEvent.Playing == t_.state ? ErrorCode2.ls_gs_mtt_end_late_registration : ErrorCode2.mtt_already_ended;
            if (PlayerStatus.registed == e_?.state)
                return ErrorCode2.db_mtt_already_registered;
            if (null != e_ && t_.re_entry < e_.entry_no)
                return ErrorCode2.tour_no_moe_re_entry;
            return null == e_ && t_.max_players <= t_.entries.Count ? ErrorCode2.maximum_member_tournaments : ErrorCode2.no_error;
        }

        // 91/1025: what registering takes, before the player confirms.
        private static void RegistrationBefore(LobbyConnection c_, PacketObject po_, World world_)
        {
            P_MTT_Registration_Before_REQ req = new P_MTT_Registration_Before_REQ();
            if (!req.read(po_) || null == c_.Account)
                return;
            P_MTT_Registration_Before_RES res = new P_MTT_Registration_Before_RES { request_uid = req.request_uid, club_no = req.club_no, tour_no = req.tour_no,
                relay_gc_index = req.relay_gc_index };
            lock (world_)
            {
                Tournament t = world_.Tour(req.tour_no);
                TourEntry e = t?.Entry(c_.Account.user_no);
                res.err_cd = CanEnter(t, e);
                if (null != t)
                {
                    res.SiNumber = t.site;
                    res.club_no = t.club_no;
                    res.tour_name = t.name;
                    res.buyin = t.buyin;
                    res.Fee = t.fee;
                    res.club_balance = t.Held(world_, c_.Account);
                    res.last_entry_no = e?.entry_no ?? 0;
                    res.re_entry_cnt = t.re_entry;
                    res.start_chip = t.start_chip;
                    res.enable_buyin_ty = ButtonAvailability.enable;
                    res.do_autho_buyin_register = t.autho_buyin;
                    res.buyin_txt = t.buyin_txt;
                    res.satellite_stage = t.stage;
                    res.ticket_cnt = ItemKind.none == t.ticket ? 0 : (int)c_.Account.Balance(t.ticket);
                    res.satellite_upcomming_tour_info = world_.AllTournaments().Where(x => ItemKind.none != t.ticket && x.prize_ticket == t.ticket).Select(Base).ToList();
                }
            }
            Send(c_, res);
        }

        // 91/1021: registers (or re-enters a player who is out), paid with a ticket of the tournament's kind or the
        // buy-in and fee in T-dollars (a club's tournament: the member's club chips); refused for want of both.
        private static void Registration(LobbyConnection c_, PacketObject po_, World world_, LobbyServer ls_)
        {
            P_MTT_Registration_REQ req = new P_MTT_Registration_REQ();
            Account a = c_.Account;
            if (!req.read(po_) || null == a)
                return;
            P_MTT_Registration_RES res = new P_MTT_Registration_RES { request_uid = req.request_uid, club_no = req.club_no, tour_no = req.tour_no, buyin_cnt = req.buyin_cnt,
                relay_gc_index = req.relay_gc_index };
            lock (world_)
            {
                Tournament t = world_.Tour(req.tour_no);
                TourEntry e = t?.Entry(a.user_no);
                res.err_cd = CanEnter(t, e);
                long cost = null == t ? 0 : t.buyin + t.fee;
                bool ticket = null != t && (ItemKind.none != t.ticket && 0 < a.Balance(t.ticket) || t.ClubTicket(world_, a));
                if (ErrorCode2.no_error == res.err_cd && !ticket && t.Held(world_, a) < cost)
                    res.err_cd = ErrorCode2.lack_gold_tournaments;
                if (null != t)
                {
                    res.club_no = t.club_no;
                    res.tour_name = t.name;
                    res.start_time = t.time_start;
                    res.SiNo = t.site;
                    res.entry_no = e?.entry_no ?? 0;
                }
                if (ErrorCode2.no_error != res.err_cd)
                {
                    Console.WriteLine("LS tournament " + req.tour_no + ": " + a.email + " refused, " + res.err_cd + " (" + t?.Money(t.Held(world_, a)) + ")");
                    Send(c_, res);
                    return;
                }
                if (null == e)
                    t.entries.Add(e = new TourEntry { user_no = a.user_no, nickname = a.nickname, entry_no = 0 });
                e.entry_no++;
                e.state = PlayerStatus.registed;
                e.paid = t.Pay(world_, a, ticket, cost);
                TournamentPlay.TakeBackPrize(world_, t, e);
                e.rank = 0;
                e.stack = t.start_chip;
                if (TableSessionEvent.Playing == t.state)
                    TournamentTables.Seat(world_, t, e);
                world_.Save();
                res.entry_no = e.entry_no;
                res.is_ticket = ticket;
                // Late registration goes straight to the table.
                res.is_baro_enter = TableSessionEvent.Playing == t.state;
                Console.WriteLine("LS tournament " + t.tour_no + ": " + a.email + " entry " + e.entry_no + " paid with " + (ticket ? e.paid + "" : t.Money(cost))
                    + " (" + t.Money(t.Held(world_, a)) + " left)");
                // Answered before the lock is let go: a push about the entry made after it (a bust) can't overtake the answer.
                Send(c_, res);
                // The entry counts in the tournament's row of its club's game lists.
                ClubAnswers.PushGameLists(t.club_no);
            }
            if (ErrorCode2.no_error == res.err_cd)
                lock (world_)
                    StartWhenFull(world_, ls_, world_.Tour(req.tour_no));
        }

        // 91/1023: unregisters before the start, giving back what the entry was paid with.
        private static void Cancel(LobbyConnection c_, PacketObject po_, World world_)
        {
            P_MTT_Registration_Cancel_REQ req = new P_MTT_Registration_Cancel_REQ();
            Account a = c_.Account;
            if (!req.read(po_) || null == a)
                return;
            P_MTT_Registration_Cancel_RES res = new P_MTT_Registration_Cancel_RES { request_uid = req.request_uid, tour_no = req.tour_no, club_no = req.club_no,
                relay_gc_index = req.relay_gc_index };
            lock (world_)
            {
                Tournament t = world_.Tour(req.tour_no);
                TourEntry e = t?.Entry(a.user_no);
                res.err_cd = null == t ? ErrorCode2.db_mtt_not_exist_tour : PlayerStatus.registed != e?.state ? ErrorCode2.invalid_tour_no
                    : TableSessionEvent.Registration != t.state ? ErrorCode2.ls_gs_mtt_already_start : ErrorCode2.no_error;
                if (ErrorCode2.no_error == res.err_cd)
                {
                    res.return_club_chip = t.PayBack(world_, a, e);
                    if (1 == e.entry_no)
                        t.entries.Remove(e);
                    else
                    {
                        e.entry_no--;
                        e.state = PlayerStatus.bust_out;
                    }
                    world_.Save();
                    Console.WriteLine("LS tournament " + t.tour_no + ": " + a.email + " unregistered (" + t.Money(t.Held(world_, a)) + ")");
                    ClubAnswers.PushGameLists(t.club_no);
                }
            }
            Send(c_, res);
        }

        // 91/1027: a club buy-in that waits for the host's authorization; public tournaments take no authorization.
        private static void AuthoBuyin(LobbyConnection c_, PacketObject po_, World world_)
        {
            P_MTT_Autho_Buyin_Registration_REQ req = new P_MTT_Autho_Buyin_Registration_REQ();
            Account a = c_.Account;
            if (!req.read(po_) || null == a)
                return;
            P_MTT_Autho_Buyin_Registration_RES res = new P_MTT_Autho_Buyin_Registration_RES { request_uid = req.request_uid, club_no = req.club_no, tour_no = req.tour_no,
                relay_gc_index = req.relay_gc_index };
            lock (world_)
            {
                Tournament t = world_.Tour(req.tour_no);
                TourEntry e = t?.Entry(a.user_no);
                res.err_cd = 0 == (t?.club_no ?? 0) ? ErrorCode2.db_mtt_not_exist_tour : CanEnter(t, e);
                if (ErrorCode2.no_error == res.err_cd)
                {
                    if (null == e)
                        t.entries.Add(new TourEntry { user_no = a.user_no, nickname = a.nickname, entry_no = 0, state = PlayerStatus.authorized_buyin });
                    else
                        e.state = PlayerStatus.authorized_buyin;
                    ClubAnswers.AuthorizationAsked(t, a);
                    world_.Save();
                }
            }
            Send(c_, res);
        }

        // 91/1101: the table the player sits at, on the tournament's game server.
        private static void Enter(LobbyConnection c_, PacketObject po_, World world_)
        {
            P_MTT_Tour_Enter_REQ req = new P_MTT_Tour_Enter_REQ();
            if (!req.read(po_) || null == c_.Account)
                return;
            P_MTT_Tour_Enter_RES res = new P_MTT_Tour_Enter_RES { request_uid = req.request_uid, club_no = req.club_no, tour_no = req.tour_no,
                relay_in_game = req.relay_in_game, GsNo = 1 };
            lock (world_)
            {
                Tournament t = world_.Tour(req.tour_no);
                TourEntry e = t?.Entry(c_.Account.user_no);
                res.err_cd = null == t ? ErrorCode2.db_mtt_not_exist_tour : TableSessionEvent.Playing != t.state || PlayerStatus.registed != e?.state || 0 == e.table_no
                    ? ErrorCode2.mtt_not_list_table : ErrorCode2.no_error;
                if (ErrorCode2.no_error == res.err_cd)
                {
                    res.club_no = t.club_no;
                    res.relay_table_no = e.table_no;
                    res.Seat = t.site;
                    res.max_seat = t.max_seat;
                    res.is_final_table = TournamentTables.IsFinal(t, e.table_no);
                    res.bounty_ty = t.bounty_ty;
                    Console.WriteLine("LS tournament " + t.tour_no + ": " + c_.Account.email + " enters table " + e.table_no);
                }
            }
            Send(c_, res);
        }

        // 91/2101: the payout structures by type.
        private static void PayoutLatest(LobbyConnection c_, PacketObject po_, World world_)
        {
            P_Tour_Auto_Payout_Latest_REQ req = new P_Tour_Auto_Payout_Latest_REQ();
            if (!req.read(po_))
                return;
            Send(c_, new P_Tour_Auto_Payout_Latest_RES { request_uid = req.request_uid, is_club_sng = req.is_club_sng, relay_gc_key = req.relay_gc_key,
                list = ((IEnumerable<JToken>)world_.Data["tournaments"]?["payouts"] ?? new JArray()).Select(p => new ClubPackets.P_Auto_Payout_Pair {
                    payout_ty = (ClubSngRate)(int)p["payout_ty"], award_set_no = (int)p["award_set_no"] }).ToList() });
        }

        private static JToken AwardSet(World world_, int award_set_no_)
        {
            return world_.Data["tournaments"]?["payouts"]?.FirstOrDefault(p => (int)p["award_set_no"] == award_set_no_);
        }

        // 91/2105: how many places a structure pays, by number of entries.
        private static void PayoutDetail(LobbyConnection c_, PacketObject po_, World world_)
        {
            P_Tour_Auto_Payout_Detail_REQ req = new P_Tour_Auto_Payout_Detail_REQ();
            if (!req.read(po_))
                return;
            JToken set = AwardSet(world_, req.award_set_no);
            Send(c_, new P_Tour_Auto_Payout_Detail_RES { request_uid = req.request_uid, err_cd = null == set ? ErrorCode2.tour_prize_view_error : ErrorCode2.no_error,
                award_set_no = req.award_set_no, list = ((IEnumerable<JToken>)set?["steps"] ?? new JArray()).Select(s => new ClubPackets.P_Auto_Payout_Step1 {
                    enroll_start = (ushort)s["enroll_start"], enroll_end = (ushort)s["enroll_end"], prize_cnt = (ushort)s["ranges"].Last[1] }).ToList() });
        }

        // 91/2107: each paid place's share (in hundredths of a percent) for one band of entries.
        private static void PayoutStep2(LobbyConnection c_, PacketObject po_, World world_)
        {
            P_Tour_Auto_Payout_Detail_Step2_REQ req = new P_Tour_Auto_Payout_Detail_Step2_REQ();
            if (!req.read(po_))
                return;
            JToken step = AwardSet(world_, req.award_set_no)?["steps"]?.FirstOrDefault(s => (int)s["enroll_start"] == req.enroll_start);
            Send(c_, new P_Tour_Auto_Payout_Detail_Step2_RES { request_uid = req.request_uid, err_cd = null == step ? ErrorCode2.tour_prize_view_error : ErrorCode2.no_error,
                award_set_no = req.award_set_no, enroll_start = req.enroll_start, list = ((IEnumerable<JToken>)step?["ranges"] ?? new JArray()).Select(r =>
                    new ClubPackets.P_Auto_Payout_Step2_Range { rank_start = (ushort)r[0], rank_end = (ushort)r[1], percent = (int)r[2] }).ToList() });
        }

        // 93/5121: a tournament's result (its game result popup): the places decided so far, one page, with their prizes.
        private static void Result(LobbyConnection c_, PacketObject po_, World world_)
        {
            ClubPackets3.P_Club_Game_Result_Detail_TG_REQ req = new ClubPackets3.P_Club_Game_Result_Detail_TG_REQ();
            if (!req.read(po_))
                return;
            lock (world_)
            {
                Tournament t = world_.Tour(req.tour_no);
                List<TourEntry> ranked = t?.entries.Where(e => 0 < e.rank).OrderBy(e => e.rank).ToList() ?? new List<TourEntry>();
                Send(c_, new ClubPackets3.P_Club_Game_Result_Detail_TG_RES { request_uid = req.request_uid, err_cd = null == t ? ErrorCode2.db_mtt_not_exist_tour : ErrorCode2.no_error, gc_key = req.gc_key,
                    tour_no = req.tour_no, s_idx = req.s_idx, page_size = req.page_size, total_cnt = ranked.Count, data_list = Page(ranked, req.s_idx, req.page_size)
                    .Select(e => new ClubPackets.P_Game_Result_Tour { User = new PokerPackets2.P_User_Data_A { user_id = ClubAnswers.UserId(world_.ByUserNo(e.user_no)), nickname = e.nickname },
                        rank = e.rank, prize = e.prize, entry_no = e.entry_no, is_ticket = t.Cash != e.prize_ty && 0 < e.prize }).ToList() });
                Console.WriteLine("LS tournament " + req.tour_no + " result: " + ranked.Count + " places");
            }
        }

        // 90/21007 after a login: the tournaments the account is in (on the server that keeps the account).
        private static void TourList(LobbyConnection c_, World world_)
        {
            ProfileMessages.P_CONN_TourList_INFO info = new ProfileMessages.P_CONN_TourList_INFO();
            lock (world_)
            {
                if (!world_.accounts.Contains(c_.Account))
                    return;
                foreach (Tournament t in world_.tournaments.Where(x => TableSessionEvent.end != x.state))
                {
                    TourEntry e = t.Entry(c_.Account.user_no);
                    if (null != e)
                        info.lists.Add(new ClubPackets._s_tour_and_table_no { club_no = t.club_no, tour_no = t.tour_no, entry_no = e.entry_no, state = e.state });
                }
            }
            Send(c_, info);
        }

        // The tournament starts: its players are seated and sent to their tables, and a club's lobbies list it running.
        private static void Start(World world_, LobbyServer ls_, Tournament t_)
        {
            t_.state = TableSessionEvent.Playing;
            t_.time_start = Now;
            List<TourEntry> playing = t_.Playing();
            foreach (TourEntry e in playing)
                TournamentTables.Seat(world_, t_, e);
            foreach (TourEntry e in playing)
                Push(ls_, e.user_no, new P_MTT_Tour_Enter_CMD { tour_type = GameFormat.mtt_game, tour_no = t_.tour_no, table_no = e.table_no, max_seat = t_.max_seat,
                    Seat = t_.site, GroupNo = 1, is_club = 0 < t_.club_no, tour_name = t_.name });
            ClubAnswers.PushGameLists(t_.club_no);
        }

        /// <summary>
        /// A club's sit-and-go starts when its seats are filled, as the operator's tour start starts one.
        /// </summary>
        public static void StartWhenFull(World world_, LobbyServer ls_, Tournament t_)
        {
            if (0 < t_.club_no && t_.site.IsSngTable() && TableSessionEvent.Registration == t_.state && t_.max_players <= t_.Playing().Count)
            {
                Start(world_, ls_, t_);
                world_.Save();
                foreach (TourEntry e in t_.entries)
                    Push(ls_, e.user_no, StateChange(t_, e));
                Console.WriteLine("tour " + t_.tour_no + ": " + t_.state + ", full");
            }
        }

        /// <summary>
        /// tour tdollar EMAIL AMOUNT (T-dollars in hundredths to the account), tour start TOUR, tour bust TOUR EMAIL (the
        /// player is out, as the game server would tell), tour end TOUR (the rest ranked by stack, prizes paid).
        /// </summary>
        private static void Command(World world_, LobbyServer ls_, string[] words_)
        {
            lock (world_)
            {
                if ("tdollar" == words_[1])
                {
                    Account a = world_.Find(words_[2]) ?? throw new ArgumentException("no account " + words_[2]);
                    a.AddBalance(ItemKind.tdollar, long.Parse(words_[3]));
                    world_.Save();
                    Console.WriteLine("tour: " + a.email + " has T$ " + a.Balance(ItemKind.tdollar) / 100m);
                    return;
                }
                Tournament t = world_.Tour(int.Parse(words_[2])) ?? throw new ArgumentException("no tournament " + words_[2]);
                switch (words_[1])
                {
                    case "start":
                        if (TableSessionEvent.Registration != t.state)
                            throw new ArgumentException("tournament " + t.tour_no + " is " + t.state);
                        Start(world_, ls_, t);
                        break;
                    case "bust":
                        TourEntry busted = t.Entry((world_.Find(words_[3]) ?? throw new ArgumentException("no account " + words_[3])).user_no);
                        if (TableSessionEvent.Playing != t.state || PlayerStatus.registed != busted?.state)
                            throw new ArgumentException(words_[3] + " is not playing tournament " + t.tour_no);
                        TournamentPlay.Bust(world_, t, busted);
                        break;
                    case "end":
                        if (TableSessionEvent.Playing != t.state)
                            throw new ArgumentException("tournament " + t.tour_no + " is " + t.state);
                        TournamentPlay.End(world_, t);
                        break;
                    default:
                        throw new ArgumentException("tour tdollar EMAIL AMOUNT | tour start TOUR | tour bust TOUR EMAIL | tour end TOUR");
                }
                world_.Save();
                foreach (TourEntry e in t.entries)
                    Push(ls_, e.user_no, StateChange(t, e));
                Console.WriteLine("tour " + t.tour_no + ": " + t.state + ", " + string.Join(", ", Standing(t).Select(e => e.nickname + (0 < e.rank ? " #" + e.rank : "")
                    + (0 < e.prize ? " " + (t.Cash == e.prize_ty ? t.Money(e.prize) : e.prize_ty + "") : ""))));
            }
        }
    }
}
