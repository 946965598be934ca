// Stand-in for the game's lobby server (LS): a club's ring tables and their templates, its game list and who watches it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json.Linq;
using tortenia;
using static ClubPackets3;

namespace Server
{
    public partial class Club
    {
        public List<RingTemplate> ring_templates = new List<RingTemplate>();
        public int next_template_no = 1;
    }

    /// <summary>
    /// A ring-game template a club's manager saved: its table type and the options, in the game's own struct.
    /// </summary>
    public class RingTemplate
    {
        public TableTypeId si_no;
        public ClubPackets._s_club_rg_templ temp = new ClubPackets._s_club_rg_templ();
    }

    public partial class GameTable
    {
        public long created_ms;
    }

    public static partial class ClubAnswers
    {
        // Tables a club may keep open at once.
        public const int MaxTables = 50;

        /// <summary>
        /// The game list a connection watches: the updates of its club go to it with the view's key.
        /// </summary>
        private class GameListView
        {
            public int club_no;
            public int view_uid;
            public int s_idx;
            public int page_size;
            public P_Club_Game_List_Start_REQ filter;
        }

        private static readonly Dictionary<LobbyConnection, GameListView> s_views = new Dictionary<LobbyConnection, GameListView>();

        private static void RegisterGames(LobbyServer ls_, ApiServer api_)
        {
            api_.On("/conf", "32", req => (JObject)s_world.Data["ring_game_info"] ?? new JObject { ["result"] = 0 });
            ls_.On(91, 1075, Bound((c, po, key) =>
            {
                LiveTourPackets.P_Tour_Blinds_Latest_REQ req = new LiveTourPackets.P_Tour_Blinds_Latest_REQ();
                if (!req.read(po))
                    return;
                LiveTourPackets.P_Tour_Blinds_Latest_RES res = new LiveTourPackets.P_Tour_Blinds_Latest_RES { request_uid = req.request_uid, Seat = req.Seat };
                foreach (JToken set in (JArray)s_world.Data["blind_sets"] ?? new JArray())
                    res.data_list.Add(set.ToObject<ClubPackets.P_Blind_Pair>());
                c.Send(res);
            }));
            On<P_Club_Create_Game_Before_REQ>(ls_, 1381, (a, req) =>
            {
                Club club = ManagedClub(req.club_no, a.user_no, out ErrorCode2 err);
                return new P_Club_Create_Game_Before_RES { err_cd = err, club_no = req.club_no, is_union = req.is_union };
            });
            On<P_Club_Ring_Create_Game_REQ>(ls_, 1401, (a, req) =>
            {
                Club club = ManagedClub(req.data.club_no, a.user_no, out ErrorCode2 err);
                GameTable table = null == club ? null : OpenTable(club, req.data, ref err);
                return new P_Club_Ring_Create_Game_RES { err_cd = err, option_no = (int)(table?.table_no ?? 0) };
            });
            On<P_Club_Templ_List_REQ>(ls_, 1391, (a, req) =>
            {
                Club club = ManagedClub(req.club_no, a.user_no, out ErrorCode2 err);
                P_Club_Templ_List_RES res = new P_Club_Templ_List_RES
                {
                    err_cd = err, templ_game_ty = req.templ_game_ty, club_no = req.club_no, s_idx = req.s_idx, page_size = req.page_size
                };
                if (null == club)
                    return res;
                List<RingTemplate> kind = club.ring_templates.FindAll(t => TemplateKind(t.si_no) == req.templ_game_ty);
                res.total_cnt = kind.Count;
                foreach (RingTemplate t in kind.Skip(req.s_idx).Take(Math.Max(req.page_size, 0)))
                    res.list.Add(TemplateBase(t));
                return res;
            });
            On<P_Club_Ring_Templ_Save_REQ>(ls_, 1413, (a, req) =>
            {
                Club club = ManagedClub(req.club_no, a.user_no, out ErrorCode2 err);
                P_Club_Ring_Templ_Save_RES res = new P_Club_Ring_Templ_Save_RES { club_no = req.club_no, SlotNo = req.SlotNo, is_create = req.is_create };
                RingTemplate t = club?.ring_templates.Find(x => x.temp.template_no == req.temp.template_no);
                if (null != club && (req.temp.name ?? "").Trim().Length < 2)
                    err = ErrorCode2.private_api_invalid_parameter;
                else if (null != club && !req.is_create && null == t)
                    err = ErrorCode2.club_none;
                res.err_cd = err;
                if (0 != err)
                    return res;
                if (req.is_create)
                    club.ring_templates.Add(t = new RingTemplate());
                t.si_no = req.SlotNo;
                t.temp = req.temp;
                if (req.is_create)
                    t.temp.template_no = club.next_template_no++;
                Console.WriteLine("LS club " + club.club_id + ": ring template " + t.temp.template_no + " \"" + t.temp.name + "\" saved");
                return res;
            });
            On<P_Club_Ring_Templ_Detail_REQ>(ls_, 1411, (a, req) =>
            {
                Club club = ManagedClub(req.club_no, a.user_no, out ErrorCode2 err);
                RingTemplate t = club?.ring_templates.Find(x => x.temp.template_no == req.template_no);
                P_Club_Ring_Templ_Detail_RES res = new P_Club_Ring_Templ_Detail_RES
                {
                    err_cd = null != club && null == t ? ErrorCode2.club_none : err, club_no = req.club_no, template_no = req.template_no
                };
                if (null != t)
                {
                    res.SlotNo = t.si_no;
                    res.temp = t.temp;
                }
                return res;
            });
            On<P_Club_Ring_Templ_Create_Game_REQ>(ls_, 1403, (a, req) =>
            {
                Club club = ManagedClub(req.club_no, a.user_no, out ErrorCode2 err);
                RingTemplate t = club?.ring_templates.Find(x => x.temp.template_no == req.template_no);
                P_Club_Ring_Templ_Create_Game_RES res = new P_Club_Ring_Templ_Create_Game_RES
                {
                    club_no = req.club_no, SeatNo = req.SeatNo, template_no = req.template_no
                };
                if (null != club && null == t)
                    err = ErrorCode2.club_none;
                for (int i = 0; 0 == err && i < Math.Max(1, req.create_cnt); i++)
                {
                    GameTable table = OpenTable(club, Option(club, t), ref err);
                    if (null != table)
                        res.option_no_list.Add((int)table.table_no);
                }
                res.err_cd = err;
                return res;
            });
            On<P_Club_Templ_Delete_REQ>(ls_, 1393, (a, req) =>
            {
                Club club = ManagedClub(req.club_no, a.user_no, out ErrorCode2 err);
                if (null != club && 0 == club.ring_templates.RemoveAll(x => x.temp.template_no == req.template_no))
                    err = ErrorCode2.club_none;
                return new P_Club_Templ_Delete_RES { err_cd = err, club_no = req.club_no, si_no = req.si_no, template_no = req.template_no };
            });
            ls_.On(93, 1311, Bound((c, po, key) =>
            {
                P_Club_Game_List_Start_REQ req = new P_Club_Game_List_Start_REQ();
                if (!req.read(po) || null == c.Account)
                    return;
                P_Club_Game_List_Start_RES res = new P_Club_Game_List_Start_RES
                {
                    request_uid = req.request_uid, club_no = req.club_no, union_no = req.union_no, s_idx = req.s_idx, page_size = req.page_size,
                    gametype = req.gametype, view_uid = req.view_uid, is_reg_view_list = req.is_reg_view_list, is_req_rg_blind_list = req.is_req_rg_blind_list
                };
                P_Club_Game_List_Update_INFO list;
                lock (s_world)
                {
                    Club club = MemberClub(req.club_no, c.Account.user_no, out res.err_cd);
                    if (null != club)
                    {
                        foreach (GameTable t in Tables(club).Where(t => 0 != t.option.BigBlind).GroupBy(t => t.option.BigBlind).Select(g => g.First()))
                            res.rg_blind_list.Add(new ClubPackets.P_Ring_Blind { sb = t.option.SmallBlind, bb = t.option.BigBlind });
                        GameListView view = new GameListView { club_no = req.club_no, view_uid = req.view_uid, s_idx = req.s_idx, page_size = req.page_size, filter = req };
                        lock (s_views)
                        {
                            if (req.is_reg_view_list)
                                s_views[c] = view;
                        }
                    }
                    list = GameList(c.Account, req.club_no, req.view_uid, req.is_reg_view_list, req.s_idx, req.page_size, req);
                }
                c.Send(Blank(res));
                c.Send(Blank(list));
            }));
            ls_.On(93, 1314, Bound((c, po, key) =>
            {
                P_Club_Game_List_End_REQ req = new P_Club_Game_List_End_REQ();
                if (!req.read(po))
                    return;
                lock (s_views)
                {
                    if (s_views.TryGetValue(c, out GameListView v) && v.view_uid == req.view_uid)
                        s_views.Remove(c);
                }
                c.Send(new P_Club_Game_List_End_RES { request_uid = req.request_uid, club_no = req.club_no, view_uid = req.view_uid });
            }));
        }

        /// <summary>
        /// The club of club_no_ when user_no_ manages it (its master or a manager), else null and the error to answer.
        /// </summary>
        private static Club ManagedClub(int club_no_, long user_no_, out ErrorCode2 err_)
        {
            Club club = MemberClub(club_no_, user_no_, out err_);
            if (null != club && !ClubPermissions.IsManagerOrMaster(club.Member(user_no_).role))
            {
                err_ = ErrorCode2.club_not_manager_auth_off;
                return null;
            }
            return club;
        }

        private static IEnumerable<GameTable> Tables(Club club_)
        {
            return s_world.tables.Where(t => t.club_no == club_.club_no && 0 == t.tour_no);
        }

        // A new ring table of the club with the host's options; the club's watchers see it at once.
        private static GameTable OpenTable(Club club_, ClubPackets._s_club_ringgame_option option_, ref ErrorCode2 err_)
        {
            string name = (option_.name ?? "").Trim();
            if (name.Length < 2 || option_.BigBlind < 0 || option_.SmallBlind <= 0 || option_.max_players < 2)
                err_ = ErrorCode2.private_api_invalid_parameter;
            else if (Tables(club_).Count() >= MaxTables)
                err_ = ErrorCode2.no_more_club_game_slot;
            if (0 != err_)
                return null;
            option_.club_no = club_.club_no;
            GameTable table = new GameTable { table_no = s_world.next_table_no++, club_no = club_.club_no, option = option_, created_ms = NowMs };
            s_world.tables.Add(table);
            Console.WriteLine("LS club " + club_.club_id + ": ring table " + table.table_no + " \"" + name + "\" " + option_.SmallBlind + "/" + option_.BigBlind + " opened");
            PushGameLists(club_.club_no);
            // The members' club cards count it.
            PushClubCard(club_);
            return table;
        }

        // The club's card on its members' slides: its union, its tables and members (93/1012).
        private static void PushClubCard(Club club_)
        {
            P_Club_Main_Lobby_Update_INFO cards = new P_Club_Main_Lobby_Update_INFO();
            cards.list.Add(new ClubPackets._s_club_lobby_update_data
            {
                club_no = club_.club_no, union_no = s_world.UnionOf(club_.club_no)?.union_no ?? 0, club_game_cnt = GameCount(club_), players = club_.members.Count
            });
            foreach (ClubMember m in club_.members)
                Push(m.user_no, cards);
        }

        // Fields of the template and the table's options that share a name, and the three that don't.
        private static ClubPackets._s_club_ringgame_option Option(Club club_, RingTemplate t_)
        {
            ClubPackets._s_club_ringgame_option option = new ClubPackets._s_club_ringgame_option();
            foreach (FieldInfo f in typeof(ClubPackets._s_club_rg_templ).GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                FieldInfo to = typeof(ClubPackets._s_club_ringgame_option).GetField(f.Name);
                if (null != to && to.FieldType == f.FieldType && to.DeclaringType != typeof(pk_encoder))
                    to.SetValue(option, f.GetValue(t_.temp));
            }
            option.SmallBlind = t_.temp.sb;
            option.BigBlind = t_.temp.bb;
            option.RunItTwice = t_.temp.rit_yn;
            option.SeatNo = t_.si_no;
            option.club_no = club_.club_no;
            return option;
        }

        // The template list's tab of a ring table type: NLH, 6+ or one of the Omaha types.
        private static TournamentKind3 TemplateKind(TableTypeId si_)
        {
            return TableTypeId.HO_RING == si_ ? TournamentKind3.nlh_ring : TableTypeId.SHO_RING == si_ ? TournamentKind3.sho_ring : TournamentKind3.plo_ring;
        }

        private static ClubPackets._s_club_templ_base TemplateBase(RingTemplate t_)
        {
            return new ClubPackets._s_club_templ_base
            {
                si_no = t_.si_no, template_no = t_.temp.template_no, name = t_.temp.name, sb = t_.temp.sb, bb = t_.temp.bb, ante = t_.temp.ante,
                gameLengthMins = t_.temp.game_length_minute, max_seat = (byte)t_.temp.max_players, is_union_game = t_.temp.is_union_game,
                private_yn = !string.IsNullOrEmpty(t_.temp.private_pwd), restrict_gps = t_.temp.restrict_gps_yn, restrict_ip = t_.temp.restrict_ip_yn,
                restrict_vpip = 0 != t_.temp.restrict_vpip_bps, straddle_yn = t_.temp.straddle_yn, double_board_yn = t_.temp.double_board_yn,
                bomb_pot_ty = t_.temp.bomb_pot_ty, jackpot_yn = t_.temp.jackpot_yn, call_time_yn = t_.temp.call_time_yn
            };
        }

        public static ClubPackets._s_club_game_data GameData(GameTable t_)
        {
            ClubPackets._s_club_ringgame_option o = t_.option;
            return new ClubPackets._s_club_game_data
            {
                SiteNo = o.SeatNo, GameServerNo = t_.gs_no, table_no = (int)t_.table_no, name = o.name, SmallBlind = o.SmallBlind, BigBlind = o.BigBlind,
                ante = o.ante, buyin = (long)o.min_buyin_multiply * o.BigBlind, VpipThreshold = o.restrict_vpip_bps, start_time = t_.created_ms / 1000,
                expire_time = (t_.created_ms / 1000) + o.game_length_minute * 60L, time_length = o.game_length_minute * 60, min = t_.seats.Count, max = o.max_players,
                max_seat = (byte)o.max_players, state = TableSessionEvent.Registration, rat_holing = 0 != o.ratholing_time,
                authorized = o.autho_buyin_yn, restrict_ip = o.restrict_ip_yn, restrict_gps = o.restrict_gps_yn, private_yn = !string.IsNullOrEmpty(o.private_pwd),
                straddle_yn = o.straddle_yn, double_board_yn = o.double_board_yn, bomb_pot_ty = o.bomb_pot_ty, jackpot_yn = o.jackpot_yn, call_time_yn = o.call_time_yn
            };
        }

        // Whether a tournament passes the list's game-type tab: all, or its own (sit-and-go or tournament).
        private static bool Shown(TableTypeId si_, TableTypeFilter tab_)
        {
            return TableTypeFilter.all == tab_ || (si_.IsSngTable() ? TableTypeFilter.sng : TableTypeFilter.mtt) == tab_;
        }

        // Whether a table passes the list's game-type tab and chosen stakes.
        private static bool Shown(GameTable t_, P_Club_Game_List_Start_REQ f_)
        {
            TableTypeId si = t_.option.SeatNo;
            bool plo = si != TableTypeId.HO_RING && si != TableTypeId.SHO_RING;
            switch (f_.gametype)
            {
                case TableTypeFilter.nlh: if (si != TableTypeId.HO_RING) return false; break;
                case TableTypeFilter.sho: if (si != TableTypeId.SHO_RING) return false; break;
                case TableTypeFilter.mtt:
                case TableTypeFilter.sng: return false;
                case TableTypeFilter.all: break;
                default: if (!plo || 0 == ((int)f_.gametype & (int)si.GetFilterType())) return false; break;
            }
            return null == f_.rg_stake_bb_list || 0 == f_.rg_stake_bb_list.Count || f_.rg_stake_bb_list.Contains(t_.option.BigBlind);
        }

        private static P_Club_Game_List_Update_INFO GameList(Account a_, int club_no_, int view_uid_, bool reg_, int s_idx_, int page_size_, P_Club_Game_List_Start_REQ filter_)
        {
            P_Club_Game_List_Update_INFO info = new P_Club_Game_List_Update_INFO { view_uid = view_uid_, club_no = club_no_, s_idx = s_idx_, is_reg_view_list = reg_ };
            Club club = MemberClub(club_no_, a_.user_no, out info.err_cd);
            if (null == club)
                return info;
            List<ClubPackets._s_club_game_data> shown = Tables(club).Where(t => Shown(t, filter_)).Select(GameData)
                .Concat(Tours(club).Where(t => Shown(t.site, filter_.gametype)).Select(TourData)).ToList();
            info.total_cnt = shown.Count;
            info.is_view_none = 0 == shown.Count;
            info.datas.AddRange(shown.Skip(Math.Max(s_idx_, 0)).Take(Math.Max(page_size_, 0)));
            return info;
        }

        /// <summary>
        /// Sends each connection that watches club_no_'s game list its page again, and its club info row's members and tables (93/1305).
        /// </summary>
        public static void PushGameLists(int club_no_)
        {
            List<KeyValuePair<LobbyConnection, GameListView>> views;
            lock (s_views)
            {
                views = s_views.Where(v => v.Value.club_no == club_no_).ToList();
            }
            P_Club_Lobby_View_Update_INFO info = null;
            foreach (KeyValuePair<LobbyConnection, GameListView> v in views)
            {
                if (null == v.Key.Account)
                    continue;
                P_Club_Game_List_Update_INFO list = GameList(v.Key.Account, club_no_, v.Value.view_uid, true, v.Value.s_idx, v.Value.page_size, v.Value.filter);
                v.Key.Send(Blank(list));
                // Counted as the club's lobby view answers them (Info), once for all who watch.
                if (ErrorCode2.no_error == list.err_cd)
                    v.Key.Send(info ?? (info = new P_Club_Lobby_View_Update_INFO { club_no = club_no_, union_no = s_world.UnionOf(club_no_)?.union_no ?? 0,
                        players = s_world.Club(club_no_).members.Count, club_game_cnt = GameCount(s_world.Club(club_no_)) }));
            }
        }
    }
}
