// Stand-in for the game's lobby server (LS): a club's leaderboards and their templates: its managers make them, its
// members (and those of the union clubs they take in) see them, ranked by the places taken in the club's tournaments.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using static ClubPackets3;

namespace Server
{
    public partial class World
    {
        public int next_lb_no = 1;
        public int next_lb_template_no = 1;
    }

    public partial class Club
    {
        // The leaderboards the club made (deleted ones stay, marked), and the templates its managers saved.
        public List<Leaderboard> leaderboards = new List<Leaderboard>();
        public List<ClubPackets.P_Club_TLB_Template> lb_templates = new List<ClubPackets.P_Club_TLB_Template>();
    }

    public class Leaderboard
    {
        public int lb_no;
        public int club_no;
        public bool deleted;
        public ClubPackets.P_Club_TLB_Data data = new ClubPackets.P_Club_TLB_Data();

        // Announced until it starts, in progress until it ends, then ended.
        public EventStatus State()
        {
            long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            return deleted ? EventStatus.deleted : now < data.start_dt ? EventStatus.announced : now < data.end_dt ? EventStatus.in_progress : EventStatus.ended;
        }
    }

    public static partial class ClubAnswers
    {
        private static void RegisterLeaderboards(LobbyServer ls_, ApiServer api_)
        {
            // The buy-in steps the create form offers.
            api_.On("/conf", "31", req => (JObject)s_world.Data["leaderboard_create_info"] ?? new JObject { ["result"] = 0 });
            // The manager's list: the club's own leaderboards (create tab), or those of its union's clubs that take it in.
            On<P_Club_TLB_Manage_List_Start_REQ>(ls_, 7101, (a, req) =>
            {
                Club club = ManagedClub(req.club_no, a.user_no, out ErrorCode2 err);
                List<Leaderboard> list = null == club ? new List<Leaderboard>() : req.is_create_tab ? club.leaderboards.AsEnumerable().Reverse().ToList()
                    : Visible(club).Where(lb => lb.club_no != club.club_no).ToList();
                Push(a.user_no, new P_Club_TLB_Manage_List_Update_INFO { err_cd = err, view_uid = req.view_uid, club_no = req.club_no, is_create_tab = req.is_create_tab,
                    s_idx = req.s_idx, page_size = req.page_size, total_cnt = list.Count, datas = Page(list, req.s_idx, req.page_size).Select(ManageData).ToList() });
                return new P_Club_TLB_Manage_List_Start_RES { err_cd = err, view_uid = req.view_uid, club_no = req.club_no, is_create_tab = req.is_create_tab, s_idx = req.s_idx,
                    page_size = req.page_size };
            });
            On<P_Club_TLB_Manage_List_End_INFO>(ls_, 7104, (a, req) => null);
            // Create, or change one not started yet.
            On<P_Club_TLB_Manage_Edit_REQ>(ls_, 7131, (a, req) =>
            {
                ErrorCode2 err = EditLeaderboard(a, req, out Leaderboard lb);
                return new P_Club_TLB_Manage_Edit_RES { err_cd = err, club_no = req.club_no, is_create = req.is_create, lb_no = lb?.lb_no ?? req.lb_no, lb_data = req.lb_data };
            });
            // What the edit form starts from.
            On<P_Club_TLB_Manage_View_REQ>(ls_, 7129, (a, req) =>
            {
                Leaderboard lb = OwnLeaderboard(req.club_no, req.lb_no, a.user_no, out ErrorCode2 err);
                ClubPackets.P_Club_TLB_Data d = lb?.data ?? new ClubPackets.P_Club_TLB_Data();
                return new P_Club_TLB_Manage_View_RES { err_cd = err, club_no = req.club_no, lb_no = req.lb_no, title = d.title, is_union = d.is_union,
                    all_club_at_union = d.all_club_at_union, club_list = d.club_list, sel_1_club_name = FirstClubName(d.club_list), game_list = d.game_list,
                    buyin_start = d.buyin_start, buyin_end = d.buyin_end, start_dt = d.start_dt, end_dt = d.end_dt, reward_list = d.reward_list, tour_ty = d.tour_ty };
            });
            On<P_Club_TLB_Manage_Del_REQ>(ls_, 7135, (a, req) =>
            {
                Leaderboard lb = OwnLeaderboard(req.club_no, req.lb_no, a.user_no, out ErrorCode2 err);
                if (null != lb)
                {
                    lb.deleted = true;
                    Console.WriteLine("LS club " + s_world.Club(req.club_no).club_id + ": leaderboard " + lb.lb_no + " deleted");
                }
                return new P_Club_TLB_Manage_Del_RES { err_cd = err, club_no = req.club_no, lb_no = req.lb_no };
            });
            // The members' list: the leaderboards the club takes part in, running and to come, or ended; with the member's own rank.
            On<P_Club_TLB_List_Start_REQ>(ls_, 7141, (a, req) =>
            {
                Club club = MemberClub(req.club_no, a.user_no, out ErrorCode2 err);
                List<Leaderboard> list = null == club ? new List<Leaderboard>() : Visible(club).Where(lb => EventStatus.ended != lb.State() == req.is_in_progress).ToList();
                Push(a.user_no, new P_Club_TLB_List_Update_INFO { err_cd = err, view_uid = req.view_uid, club_no = req.club_no, is_in_progress = req.is_in_progress,
                    s_idx = req.s_idx, page_size = req.page_size, total_cnt = list.Count, datas = Page(list, req.s_idx, req.page_size).Select(lb => ListData(lb, a.user_no)).ToList() });
                return new P_Club_TLB_List_Start_RES { err_cd = err, view_uid = req.view_uid, club_no = req.club_no, is_in_progress = req.is_in_progress, s_idx = req.s_idx,
                    page_size = req.page_size };
            });
            On<P_Club_TLB_List_End_INFO>(ls_, 7144, (a, req) => null);
            RegisterLeaderboardDetails(ls_);
            RegisterLeaderboardTemplates(ls_);
        }

        // A leaderboard's detail and its ranking, for the club's managers (7111, 7121) and for its members (7151, 7161).
        private static void RegisterLeaderboardDetails(LobbyServer ls_)
        {
            On<P_Club_TLB_Manage_View_Detail_Start_REQ>(ls_, 7111, (a, req) =>
            {
                Leaderboard lb = SeenLeaderboard(ManagedClub(req.club_no, a.user_no, out ErrorCode2 err), req.lb_no, ref err);
                if (null != lb)
                    Push(a.user_no, new P_Club_TLB_Manage_View_Detail_Update_INFO { view_uid = req.view_uid, club_no = req.club_no, lb_no = req.lb_no, lb_data = Data2(lb),
                        datas = lb.data.reward_list });
                return new P_Club_TLB_Manage_View_Detail_Start_RES { err_cd = err, view_uid = req.view_uid, club_no = req.club_no, lb_no = req.lb_no };
            });
            On<P_Club_TLB_Manage_View_Detail_End_INFO>(ls_, 7114, (a, req) => null);
            On<P_Club_TLB_Manage_View_Ranking_Start_REQ>(ls_, 7121, (a, req) =>
            {
                Leaderboard lb = SeenLeaderboard(ManagedClub(req.club_no, a.user_no, out ErrorCode2 err), req.lb_no, ref err);
                if (null != lb)
                {
                    List<PokerPackets2.P_Club_TLB_Rank> ranks = RankRows(lb);
                    Push(a.user_no, new P_Club_TLB_Manage_View_Ranking_Update_INFO { view_uid = req.view_uid, club_no = req.club_no, lb_no = req.lb_no, s_idx = req.s_idx,
                        page_size = req.page_size, total_cnt = ranks.Count, datas = Page(ranks, req.s_idx, req.page_size).ToList() });
                }
                return new P_Club_TLB_Manage_View_Ranking_Start_RES { err_cd = err, view_uid = req.view_uid, club_no = req.club_no, lb_no = req.lb_no, s_idx = req.s_idx,
                    page_size = req.page_size };
            });
            On<P_Club_TLB_Manage_View_Ranking_End_INFO>(ls_, 7124, (a, req) => null);
            On<P_Club_TLB_View_Detail_Start_REQ>(ls_, 7151, (a, req) =>
            {
                Leaderboard lb = SeenLeaderboard(MemberClub(req.club_no, a.user_no, out ErrorCode2 err), req.lb_no, ref err);
                if (null != lb)
                {
                    ClubPackets.P_Club_TLB_List_Data list = ListData(lb, a.user_no);
                    Push(a.user_no, new P_Club_TLB_View_Detail_Update_INFO { view_uid = req.view_uid, club_no = req.club_no, lb_no = req.lb_no, lb_data = Data2(lb),
                        my_rank = list.my_rank, datas = lb.data.reward_list, total_prize_chip_amount = list.total_prize_chip_amount,
                        total_prize_membership_cnt = list.total_prize_membership_cnt, total_prize_merchandise_cnt = list.total_prize_merchandise_cnt });
                }
                return new P_Club_TLB_View_Detail_Start_RES { err_cd = err, view_uid = req.view_uid, club_no = req.club_no, lb_no = req.lb_no };
            });
            On<P_Club_TLB_View_Detail_End_INFO>(ls_, 7154, (a, req) => null);
            On<P_Club_TLB_View_Ranking_Start_REQ>(ls_, 7161, (a, req) =>
            {
                Leaderboard lb = SeenLeaderboard(MemberClub(req.club_no, a.user_no, out ErrorCode2 err), req.lb_no, ref err);
                if (null != lb)
                {
                    List<PokerPackets2.P_Club_TLB_Rank> ranks = RankRows(lb);
                    Push(a.user_no, new P_Club_TLB_View_Ranking_Update_INFO { view_uid = req.view_uid, club_no = req.club_no, lb_no = req.lb_no, s_idx = req.s_idx,
                        page_size = req.page_size, total_cnt = ranks.Count, datas = Page(ranks, req.s_idx, req.page_size).ToList() });
                }
                return new P_Club_TLB_View_Ranking_Start_RES { err_cd = err, view_uid = req.view_uid, club_no = req.club_no, lb_no = req.lb_no, s_idx = req.s_idx,
                    page_size = req.page_size };
            });
            On<P_Club_TLB_View_Ranking_End_INFO>(ls_, 7164, (a, req) => null);
        }

        // A leaderboard the club takes part in (deleted ones too, for its own managers to look back on).
        private static Leaderboard SeenLeaderboard(Club club_, int lb_no_, ref ErrorCode2 err_)
        {
            Leaderboard lb = null == club_ ? null : club_.leaderboards.Find(x => x.lb_no == lb_no_) ?? Visible(club_).FirstOrDefault(x => x.lb_no == lb_no_);
            if (null != club_ && null == lb)
                err_ = ErrorCode2.common_db_invalid_data;
            return lb;
        }

        private static ClubPackets.P_Club_TLB_Data2 Data2(Leaderboard lb_)
        {
            ClubPackets.P_Club_TLB_Data d = lb_.data;
            return new ClubPackets.P_Club_TLB_Data2 { lb_state = lb_.State(), title = d.title, is_union = d.is_union, all_club_at_union = d.all_club_at_union,
                sel_1_club_name = FirstClubName(d.club_list), sel_club_cnt = d.club_list.Count, game_list = d.game_list, buyin_start = d.buyin_start, buyin_end = d.buyin_end,
                start_dt = d.start_dt, end_dt = d.end_dt, tour_ty = d.tour_ty, joined_player_cnt = Ranking(lb_).Count };
        }

        // The ranking's rows: each player's place, club, points and the prize of his place.
        private static List<PokerPackets2.P_Club_TLB_Rank> RankRows(Leaderboard lb_)
        {
            return Ranking(lb_).Select((r, i) =>
            {
                PokerPackets2.P_Club_TLB_Reward reward = lb_.data.reward_list.Find(x => x.rank == i + 1);
                return new PokerPackets2.P_Club_TLB_Rank { rank = i + 1, nickname = s_world.accounts.Find(x => x.user_no == r.Key)?.nickname ?? "",
                    club_name = s_world.clubs.FirstOrDefault(c => null != c.Member(r.Key) && Visible(c).Contains(lb_))?.name ?? "", lb_point = r.Value,
                    reward_ty = reward?.reward_ty ?? ItemKind.none, reward_amount = reward?.reward_amount ?? 0, reward_txt = reward?.reward_txt ?? "" };
            }).ToList();
        }

        private static void RegisterLeaderboardTemplates(LobbyServer ls_)
        {
            On<P_Club_TLB_Template_List_REQ>(ls_, 7001, (a, req) =>
            {
                Club club = ManagedClub(req.club_no, a.user_no, out ErrorCode2 err);
                List<ClubPackets.P_Club_TLB_Template> list = club?.lb_templates.Where(t => t.tmp_no >= req.start_tmp_no).ToList() ?? new List<ClubPackets.P_Club_TLB_Template>();
                return new P_Club_TLB_Template_List_RES { err_cd = err, club_no = req.club_no, start_tmp_no = req.start_tmp_no, page_size = req.page_size, total_cnt = club?.lb_templates.Count ?? 0,
                    datas = list.Take(Math.Max(req.page_size, 0)).Select(t => new ClubPackets.P_Club_TLB_Template_List_Data { tmp_no = t.tmp_no, title = t.title, is_union = t.is_union,
                        game_list = t.game_list, buyin_start = t.buyin_start, buyin_end = t.buyin_end, total_prize_chip_amount = Chips(t.reward_list),
                        total_prize_membership_cnt = Count(t.reward_list, ItemKind.membership), total_prize_merchandise_cnt = Count(t.reward_list, ItemKind.merchandise), tour_ty = t.tour_ty }).ToList() };
            });
            On<P_Club_TLB_Template_Edit_REQ>(ls_, 7011, (a, req) =>
            {
                Club club = ManagedClub(req.club_no, a.user_no, out ErrorCode2 err);
                ClubPackets.P_Club_TLB_Template t = req.templ;
                if (null != club && string.IsNullOrWhiteSpace(t?.title))
                    err = ErrorCode2.common_invalid_parameter;
                if (0 == err)
                {
                    if (req.is_create)
                        t.tmp_no = s_world.next_lb_template_no++;
                    else
                        club.lb_templates.RemoveAll(x => x.tmp_no == t.tmp_no);
                    club.lb_templates.Add(t);
                    Console.WriteLine("LS club " + club.club_id + ": leaderboard template " + t.tmp_no + " \"" + t.title + "\" saved");
                }
                return new P_Club_TLB_Template_Edit_RES { err_cd = err, club_no = req.club_no, is_create = req.is_create, templ = t };
            });
            On<P_Club_TLB_Template_View_REQ>(ls_, 7021, (a, req) =>
            {
                ClubPackets.P_Club_TLB_Template t = Template(req.club_no, req.tmp_no, a.user_no, out ErrorCode2 err);
                return new P_Club_TLB_Template_View_RES { err_cd = err, club_no = req.club_no, tmp_no = req.tmp_no, templ = t ?? new ClubPackets.P_Club_TLB_Template() };
            });
            On<P_Club_TLB_Template_Del_REQ>(ls_, 7031, (a, req) =>
            {
                ClubPackets.P_Club_TLB_Template t = Template(req.club_no, req.tmp_no, a.user_no, out ErrorCode2 err);
                if (null != t)
                    s_world.Club(req.club_no).lb_templates.Remove(t);
                return new P_Club_TLB_Template_Del_RES { err_cd = err, club_no = req.club_no, tmp_no = req.tmp_no };
            });
        }

        private static ErrorCode2 EditLeaderboard(Account a_, P_Club_TLB_Manage_Edit_REQ req_, out Leaderboard lb_)
        {
            lb_ = null;
            ClubPackets.P_Club_TLB_Data d = req_.lb_data;
            Club club = ManagedClub(req_.club_no, a_.user_no, out ErrorCode2 err);
            if (null == club)
                return err;
            if (null == d || string.IsNullOrWhiteSpace(d.title) || 0 == d.reward_list.Count)
                return ErrorCode2.common_invalid_parameter;
            if (d.end_dt <= d.start_dt)
                return ErrorCode2.mtt_invalid_start_time;
            if (req_.is_create)
            {
                lb_ = new Leaderboard { lb_no = s_world.next_lb_no++, club_no = club.club_no };
                club.leaderboards.Add(lb_);
            }
            else
            {
                lb_ = club.leaderboards.Find(x => x.lb_no == req_.lb_no && !x.deleted);
                if (null == lb_)
                    return ErrorCode2.common_db_invalid_data;
                // Once it has started only its title and end may change.
                if (EventStatus.announced != lb_.State())
                {
                    lb_.data.title = d.title;
                    lb_.data.end_dt = d.end_dt;
                    return ErrorCode2.no_error;
                }
            }
            lb_.data = d;
            Console.WriteLine("LS club " + club.club_id + ": leaderboard " + lb_.lb_no + " \"" + d.title + "\" " + (req_.is_create ? "created" : "changed"));
            return ErrorCode2.no_error;
        }

        // One of the club's own leaderboards, for its managers.
        private static Leaderboard OwnLeaderboard(int club_no_, int lb_no_, long user_no_, out ErrorCode2 err_)
        {
            Club club = ManagedClub(club_no_, user_no_, out err_);
            Leaderboard lb = club?.leaderboards.Find(x => x.lb_no == lb_no_ && !x.deleted);
            if (null != club && null == lb)
                err_ = ErrorCode2.common_db_invalid_data;
            return lb;
        }

        private static ClubPackets.P_Club_TLB_Template Template(int club_no_, int tmp_no_, long user_no_, out ErrorCode2 err_)
        {
            Club club = ManagedClub(club_no_, user_no_, out err_);
            ClubPackets.P_Club_TLB_Template t = club?.lb_templates.Find(x => x.tmp_no == tmp_no_);
            if (null != club && null == t)
                err_ = ErrorCode2.common_db_invalid_data;
            return t;
        }

        // The leaderboards a club takes part in, newest first: its own, and the union ones of its union's clubs that take it in.
        private static IEnumerable<Leaderboard> Visible(Club club_)
        {
            Union u = s_world.UnionOf(club_.club_no);
            return s_world.clubs.SelectMany(c => c.leaderboards).Where(lb => !lb.deleted && (lb.club_no == club_.club_no
                || null != u && lb.data.is_union && u.clubs.Contains(lb.club_no) && (lb.data.all_club_at_union || lb.data.club_list.Contains(club_.club_no))))
                .OrderByDescending(lb => lb.lb_no);
        }

        private static IEnumerable<T> Page<T>(List<T> list_, int s_idx_, int page_size_)
        {
            return list_.Skip(Math.Max(s_idx_, 0)).Take(Math.Max(page_size_, 0));
        }

        private static ClubPackets.P_Club_TLB_List_Data_Manage ManageData(Leaderboard lb_)
        {
            ClubPackets.P_Club_TLB_Data d = lb_.data;
            return new ClubPackets.P_Club_TLB_List_Data_Manage { LeaderboardNo = lb_.lb_no, lb_state = lb_.State(), title = d.title, start_dt = d.start_dt, end_dt = d.end_dt,
                is_union = d.is_union, total_prize_chip_amount = Chips(d.reward_list), total_prize_membership_cnt = Count(d.reward_list, ItemKind.membership),
                total_prize_merchandise_cnt = Count(d.reward_list, ItemKind.merchandise), joined_player_cnt = Ranking(lb_).Count };
        }

        private static ClubPackets.P_Club_TLB_List_Data ListData(Leaderboard lb_, long user_no_)
        {
            ClubPackets.P_Club_TLB_Data d = lb_.data;
            List<KeyValuePair<long, long>> ranking = Ranking(lb_);
            ClubPackets.P_Club_TLB_List_Data data = new ClubPackets.P_Club_TLB_List_Data { LeaderboardNo = lb_.lb_no, lb_state = lb_.State(), title = d.title, is_union = d.is_union,
                start_dt = d.start_dt, end_dt = d.end_dt, total_prize_chip_amount = Chips(d.reward_list), total_prize_membership_cnt = Count(d.reward_list, ItemKind.membership),
                total_prize_merchandise_cnt = Count(d.reward_list, ItemKind.merchandise), joined_player_cnt = ranking.Count };
            int place = ranking.FindIndex(r => r.Key == user_no_);
            if (place >= 0)
            {
                PokerPackets2.P_Club_TLB_Reward reward = d.reward_list.Find(r => r.rank == place + 1);
                data.my_rank.Add(new PokerPackets2.P_Club_TLB_My_Rank { rank = place + 1, lb_point = ranking[place].Value, reward_ty = reward?.reward_ty ?? ItemKind.none,
                    reward_amount = reward?.reward_amount ?? 0, reward_txt = reward?.reward_txt ?? "" });
            }
            return data;
        }

        /// <summary>
        /// The players and their points (in hundredths), best first: each place taken in a tournament of the
        /// leaderboard's clubs that ended within its time, of its kind, games and buy-ins, earns one point for each
        /// entrant placed below it and one for the place itself.
        /// </summary>
        private static List<KeyValuePair<long, long>> Ranking(Leaderboard lb_)
        {
            ClubPackets.P_Club_TLB_Data d = lb_.data;
            Dictionary<long, long> points = new Dictionary<long, long>();
            foreach (Tournament t in s_world.tournaments.Where(t => TableSessionEvent.end == t.state && t.time_end >= d.start_dt && t.time_end < d.end_dt
                && Visible(s_world.Club(t.club_no) ?? new Club()).Contains(lb_)
                && (FilterKind.none == d.tour_ty || (FilterKind.sng == d.tour_ty) == t.site.IsSngTable())
                && (0 == d.game_list.Count || d.game_list.Contains(t.site)) && (0 == d.buyin_end || d.buyin_start <= t.buyin && t.buyin <= d.buyin_end)))
            {
                int entrants = t.Entrants();
                foreach (TourEntry e in t.entries.Where(e => e.rank > 0))
                    points[e.user_no] = (points.TryGetValue(e.user_no, out long p) ? p : 0) + (entrants - e.rank + 1) * 100L;
            }
            return points.OrderByDescending(p => p.Value).ToList();
        }

        private static long Chips(List<PokerPackets2.P_Club_TLB_Reward> rewards_)
        {
            return rewards_.Where(r => ItemKind.club_chip == r.reward_ty).Sum(r => r.reward_amount);
        }

        private static int Count(List<PokerPackets2.P_Club_TLB_Reward> rewards_, ItemKind kind_)
        {
            return rewards_.Count(r => kind_ == r.reward_ty);
        }

        private static string FirstClubName(List<int> club_list_)
        {
            return 0 == club_list_.Count ? "" : s_world.Club(club_list_[0])?.name ?? "";
        }
    }
}
