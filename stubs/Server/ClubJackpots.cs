// Stand-in for the game's lobby server (LS): a club's bad-beat jackpot: switched on or off by its managers, its pool topped up
// and the top-ups kept.
using System;
using System.Collections.Generic;
using System.Linq;
using static ClubPackets3;

namespace Server
{
    public partial class Club
    {
        public bool use_jackpot;
        public long jackpot_pool;
        public List<ClubTrade> jackpot_topups = new List<ClubTrade>();
    }

    public static partial class ClubAnswers
    {
        private static void RegisterJackpots(LobbyServer ls_)
        {
            // The club lobby's jackpots: each club asked for, with its pool (-1 for one that is off). A union is asked for once
            // (club_no 0), and the game shows its pool on each of the asker's clubs in it: the pool of his club there (one that is on first).
            On<P_Club_Lobby_Jackpot_Start_REQ>(ls_, 1341, (a, req) =>
            {
                P_Club_Lobby_Jackpot_Update_INFO info = new P_Club_Lobby_Jackpot_Update_INFO { view_uid = req.view_uid };
                foreach (PokerPackets2.P_Club_Union u in req.club_union_list)
                {
                    Club club = 0 == u.club_no ? s_world.ClubsOf(a.user_no).Where(c => s_world.UnionOf(c.club_no)?.union_no == u.union_no).OrderBy(c => !c.use_jackpot).FirstOrDefault()
                        : MemberClub(u.club_no, a.user_no, out _);
                    if (null != club)
                        info.datas.Add(new ClubPackets.P_Club_Jackpot_Pool { club_union = u, jackpot_pool = club.use_jackpot ? club.jackpot_pool : -1 });
                }
                Push(a.user_no, info);
                return new P_Club_Lobby_Jackpot_Start_RES { view_uid = req.view_uid };
            });
            // The club lobby stops watching the pools (93/1344, no answer): they are pushed once a 1341, so nothing is kept.
            ls_.On(93, 1344, (c, po, key) => { });
            // The club lobby's jackpot information: the prizes paid (no hand played here pays the jackpot, so none).
            On<P_Club_Lobby_Jackpot_Prize_History_REQ>(ls_, 1345, (a, req) =>
            {
                Club club = MemberClub(req.club_no, a.user_no, out ErrorCode2 err);
                return new P_Club_Lobby_Jackpot_Prize_History_RES { err_cd = err, club_no = req.club_no, s_idx = req.s_idx, page_size = req.page_size,
                    time_zone_minute = club?.time_zone_minute ?? 0, biggest_winner = new List<ClubPackets.P_Club_Jackpot_Prize_History>(),
                    datas = new List<ClubPackets.P_Club_Jackpot_Prize_History>() };
            });
            On<P_Club_Jackpot_Info_REQ>(ls_, 1351, (a, req) =>
            {
                MemberClub(req.club_no, a.user_no, out ErrorCode2 err);
                return new P_Club_Jackpot_Info_RES { err_cd = err, club_no = req.club_no };
            });
            On<P_Club_Jackpot_Use_REQ>(ls_, 1355, (a, req) =>
            {
                Club club = ManagedClub(req.club_no, a.user_no, out ErrorCode2 err);
                if (null != club)
                {
                    club.use_jackpot = req.use_jackpot;
                    Console.WriteLine("LS club " + club.club_id + ": jackpot " + (club.use_jackpot ? "on" : "off"));
                    foreach (ClubMember m in club.members.Where(m => m.user_no != a.user_no))
                        Push(m.user_no, new P_Club_Jackpot_Use_INFO { club_no = club.club_no, union_no = req.union_no, use_jackpot = club.use_jackpot });
                }
                return new P_Club_Jackpot_Use_RES { err_cd = err, club_no = req.club_no, union_no = req.union_no, use_jackpot = club?.use_jackpot ?? false };
            });
            // The counter's chips go into the pool.
            On<P_Club_Jackpot_Topup_REQ>(ls_, 1359, (a, req) =>
            {
                Club club = ManagedClub(req.club_no, a.user_no, out ErrorCode2 err);
                if (null != club && 0 >= req.topup_chip)
                    err = ErrorCode2.private_api_invalid_parameter;
                else if (null != club && club.balance < req.topup_chip)
                    err = ErrorCode2.club_chip_lack;
                else if (null != club)
                {
                    club.balance -= req.topup_chip;
                    club.jackpot_pool += req.topup_chip;
                    club.jackpot_topups.Add(new ClubTrade { manager_no = a.user_no, chip = req.topup_chip, date_s = NowMs / 1000 });
                    Console.WriteLine("LS club " + club.club_id + ": jackpot topped up with " + req.topup_chip + " (pool " + club.jackpot_pool + ")");
                }
                return new P_Club_Jackpot_Topup_RES { err_cd = err, club_no = req.club_no, union_no = req.union_no, topup_chip = req.topup_chip, jackpot_pool = club?.jackpot_pool ?? 0 };
            });
            On<P_Club_Jackpot_Topup_History_REQ>(ls_, 1361, (a, req) =>
            {
                Club club = ManagedClub(req.club_no, a.user_no, out ErrorCode2 err);
                List<ClubTrade> all = club?.jackpot_topups.AsEnumerable().Reverse().ToList() ?? new List<ClubTrade>();
                P_Club_Jackpot_Topup_History_RES res = new P_Club_Jackpot_Topup_History_RES { err_cd = err, club_no = req.club_no, s_idx = req.s_idx, page_size = req.page_size,
                    total_cnt = all.Count };
                foreach (ClubTrade t in all.Skip(Math.Max(req.s_idx, 0)).Take(Math.Max(req.page_size, 0)))
                {
                    Account m = s_world.accounts.Find(x => x.user_no == t.manager_no);
                    res.datas.Add(new ClubPackets.P_Club_Jackpot_Topup_History { topup_dt = t.date_s, nickname = m?.nickname ?? "", uid = UserId(m), country_code = "US",
                        role = club.Member(t.manager_no)?.role ?? "", topup_chip = t.chip });
                }
                return res;
            });
        }
    }
}
