// Stand-in for the game's lobby server (LS): unions of clubs: create, join on the master club's approval, members,
// leave, disband, and the union's currency symbol.
using System;
using System.Collections.Generic;
using System.Linq;
using tortenia;
using static ClubPackets3;

namespace Server
{
    public partial class World
    {
        public List<Union> unions = new List<Union>();
        public int next_union_no = 1;

        public Union UnionOf(int club_no_)
        {
            return unions.Find(u => u.clubs.Contains(club_no_));
        }
    }

    /// <summary>
    /// A union: its clubs (the master club first) and the clubs that asked to join.
    /// </summary>
    public class Union
    {
        public int union_no;
        public string union_id = "";
        public string name = "";
        public List<int> clubs = new List<int>();
        public List<int> applicants = new List<int>();
        // When each club joined (Unix ms).
        public Dictionary<int, long> joined_ms = new Dictionary<int, long>();
        public CurrencyCode currency = CurrencyCode.none;
    }

    public static partial class ClubAnswers
    {
        // Union ids are 4 digits (the join key pad takes 4).
        private const int FirstUnionId = 1000;

        private static void RegisterUnions(LobbyServer ls_)
        {
            // The admin's union entry: 0 no union, 1 in one, 3 waiting for a union's approval.
            On<P_Club_Union_Main_Before_REQ>(ls_, 6001, (a, req) =>
            {
                Club club = ManagedClub(req.club_no, a.user_no, out ErrorCode2 err);
                Union u = null == club ? null : s_world.UnionOf(club.club_no) ?? s_world.unions.Find(x => x.applicants.Contains(club.club_no));
                Account master = Master(u);
                return new P_Club_Union_Main_Before_RES
                {
                    err_cd = err, club_no = req.club_no, state = (byte)(null == u ? 0 : u.clubs.Contains(req.club_no) ? 1 : 3), union_name = u?.name,
                    uinon_id = u?.union_id, master_user_id = null == master ? "" : UserId(master), master_nickname = master?.nickname
                };
            });
            On<P_Club_Union_Main_REQ>(ls_, 6003, (a, req) =>
            {
                P_Club_Union_Main_RES res = new P_Club_Union_Main_RES { club_no = req.club_no };
                Union u = MemberUnion(req.club_no, a.user_no, out res.err_cd);
                if (null == u)
                    return res;
                List<Club> clubs = u.clubs.Select(n => s_world.Club(n)).Where(c => null != c).ToList();
                res.union_no = u.union_no;
                res.union_name = u.name;
                res.union_id = u.union_id;
                res.club_cnt = clubs.Count;
                res.member_cnt = clubs.Sum(c => c.members.Count);
                res.game_cnt = clubs.Sum(c => GameCount(c));
                res.is_union_master_club = u.clubs[0] == req.club_no;
                res.is_applicant_noti = res.is_union_master_club && 0 < u.applicants.Count;
                res.time_zone_minute = s_world.Club(u.clubs[0]).time_zone_minute;
                return res;
            });
            // The master of a club in no union makes one; his club is its master club.
            On<P_Club_Union_Create_REQ>(ls_, 6011, (a, req) =>
            {
                Club club = MasterClub(req.club_no, a.user_no, out ErrorCode2 err);
                string name = (req.uinon_name ?? "").Trim();
                if (null != club && (null != s_world.UnionOf(club.club_no) || s_world.unions.Exists(u => u.applicants.Contains(club.club_no))))
                    err = ErrorCode2.club_Already_join;
                else if (null != club && (name.Length < NameMin || name.Length > NameMax))
                    err = ErrorCode2.invalid_club_name_length;
                else if (null != club && s_world.unions.Exists(u => string.Equals(u.name, name, StringComparison.OrdinalIgnoreCase)))
                    err = ErrorCode2.club_Already_used;
                else if (null != club)
                {
                    int no = s_world.next_union_no++;
                    s_world.unions.Add(new Union { union_no = no, union_id = (FirstUnionId + no).ToString(), name = name, clubs = { club.club_no }, joined_ms = { [club.club_no] = NowMs } });
                    Console.WriteLine("LS union " + (FirstUnionId + no) + " \"" + name + "\" created by club " + club.club_id);
                    PushClubCard(club);
                }
                return new P_Club_Union_Create_RES { err_cd = err, club_no = req.club_no, uinon_name = name };
            });
            On<P_Club_Union_Join_Before_REQ>(ls_, 6031, (a, req) =>
            {
                Club club = MasterClub(req.club_no, a.user_no, out ErrorCode2 err);
                Union u = s_world.unions.Find(x => x.union_id == req.uinon_id);
                if (null != club && null == u)
                    err = ErrorCode2.club_none;
                else if (null != club && null != s_world.UnionOf(club.club_no))
                    err = ErrorCode2.club_Already_join;
                Account master = 0 == err ? Master(u) : null;
                return new P_Club_Union_Join_Before_RES
                {
                    err_cd = err, club_no = req.club_no, union_no = 0 == err ? u.union_no : 0, uinon_id = req.uinon_id, union_name = 0 == err ? u.name : "",
                    union_master_user_id = null == master ? "" : UserId(master), union_master_nickname = master?.nickname ?? ""
                };
            });
            On<P_Club_Union_Join_REQ>(ls_, 6033, (a, req) =>
            {
                Club club = MasterClub(req.club_no, a.user_no, out ErrorCode2 err);
                Union u = s_world.unions.Find(x => x.union_no == req.uinon_no);
                if (null != club && null == u)
                    err = ErrorCode2.club_none;
                else if (null != club && null != s_world.UnionOf(club.club_no))
                    err = ErrorCode2.club_Already_join;
                else if (null != club && s_world.unions.Exists(x => x.applicants.Contains(club.club_no)))
                    err = ErrorCode2.club_Already_apply;
                else if (null != club)
                {
                    u.applicants.Add(club.club_no);
                    Console.WriteLine("LS union " + u.union_id + ": club " + club.club_id + " applied");
                }
                return new P_Club_Union_Join_RES { err_cd = err, club_no = req.club_no, union_no = req.uinon_no };
            });
            On<P_Club_Union_Join_Cancel_REQ>(ls_, 6035, (a, req) =>
            {
                Club club = MasterClub(req.club_no, a.user_no, out ErrorCode2 err);
                if (null != club)
                    s_world.unions.ForEach(u => u.applicants.Remove(club.club_no));
                return new P_Club_Union_Join_Cancel_RES { err_cd = err, club_no = req.club_no };
            });
            On<P_Club_Union_Applicant_REQ>(ls_, 6211, (a, req) =>
            {
                P_Club_Union_Applicant_RES res = new P_Club_Union_Applicant_RES { club_no = req.club_no, s_idx = req.s_idx, page_size = req.page_size };
                Union u = MasterUnion(req.club_no, a.user_no, out res.err_cd);
                List<Club> clubs = null == u ? new List<Club>() : u.applicants.Select(n => s_world.Club(n)).Where(c => null != c).ToList();
                res.total_cnt = clubs.Count;
                foreach (Club c in clubs.Skip(Math.Max(0, req.s_idx)).Take(Math.Max(0, req.page_size)))
                {
                    Account master = s_world.ByUserNo(c.Master?.user_no ?? 0);
                    res.datas.Add(new ClubPackets.P_Union_Applicant_Club
                    {
                        club_no = c.club_no, club_id = c.club_id, club_name = c.name, club_img = c.img, member_cnt = c.members.Count,
                        master_user_id = null == master ? "" : UserId(master), master_nickname = master?.nickname ?? ""
                    });
                }
                return res;
            });
            // The master club approves or refuses a club's application; the club's members hear of an approval.
            On<P_Club_Union_Applicant_Approve_REQ>(ls_, 6221, (a, req) =>
            {
                Union u = MasterUnion(req.club_no, a.user_no, out ErrorCode2 err);
                if (null != u && !u.applicants.Remove(req.target_club_no))
                    err = ErrorCode2.club_none;
                else if (null != u && req.is_approve && null != s_world.Club(req.target_club_no))
                {
                    u.clubs.Add(req.target_club_no);
                    u.joined_ms[req.target_club_no] = NowMs;
                    s_world.Club(req.target_club_no).currency = u.currency;
                    Console.WriteLine("LS union " + u.union_id + ": club " + s_world.Club(req.target_club_no).club_id + " joined");
                    PushUnion(s_world.Club(req.target_club_no), UnionAction.join_union, 0);
                }
                return new P_Club_Union_Applicant_Approve_RES { err_cd = err, club_no = req.club_no, target_club_no = req.target_club_no, is_approve = req.is_approve };
            });
            On<P_Club_Union_Club_List_REQ>(ls_, 6311, (a, req) =>
            {
                P_Club_Union_Club_List_RES res = new P_Club_Union_Club_List_RES { club_no = req.club_no, s_idx = req.s_idx, page_size = req.page_size };
                Union u = MemberUnion(req.club_no, a.user_no, out res.err_cd);
                List<Club> clubs = null == u ? new List<Club>() : u.clubs.Select(n => s_world.Club(n)).Where(c => null != c).ToList();
                res.total_cnt = clubs.Count;
                res.is_master_club = null != u && u.clubs[0] == req.club_no;
                res.datas.AddRange(clubs.Skip(Math.Max(0, req.s_idx)).Take(Math.Max(0, req.page_size)).Select(UnionClub));
                return res;
            });
            // A club of the union: when it joined, its hands and its players' winnings at its tables.
            On<P_Club_Union_Club_Detail_REQ>(ls_, 6331, (a, req) =>
            {
                Union u = MemberUnion(req.club_no, a.user_no, out ErrorCode2 err);
                Club club = null == u || !u.clubs.Contains(req.target_club_no) ? null : s_world.Club(req.target_club_no);
                if (null != u && null == club)
                    err = ErrorCode2.club_none;
                List<HandRecord> hands = null == club ? new List<HandRecord>() : Hands(club, GameCategory2.All2);
                return new P_Club_Union_Club_Detail_RES
                {
                    err_cd = err, club_no = req.club_no, target_club_no = req.target_club_no, data = new ClubPackets._s_union_club_detail_data
                    {
                        data = null == club ? new ClubPackets._s_union_club_data() : UnionClub(club), hands_cnt = hands.Count,
                        winloss = hands.Sum(h => h.players.Sum(p => p.winnings)), join_date = null != club && u.joined_ms.TryGetValue(club.club_no, out long joined) ? joined / 1000 : 0
                    }
                };
            });
            // The master club takes a club out, its id typed to confirm; the club's members hear of it.
            On<P_Club_Union_Remove_Club_REQ>(ls_, 6601, (a, req) =>
            {
                Union u = MasterUnion(req.club_no, a.user_no, out ErrorCode2 err);
                Club club = null == u || !u.clubs.Contains(req.target_club_no) ? null : s_world.Club(req.target_club_no);
                if (null != u && (null == club || club.club_no == req.club_no))
                    err = ErrorCode2.club_none;
                else if (null != u && club.club_id != req.target_club_id)
                    err = ErrorCode2.club_club_id;
                else if (null != u)
                {
                    u.clubs.Remove(club.club_no);
                    Console.WriteLine("LS union " + u.union_id + ": club " + club.club_id + " removed");
                    PushUnion(club, UnionAction.remove_union, 0);
                }
                return new P_Club_Union_Remove_Club_RES { err_cd = err, club_no = req.club_no, target_club_no = req.target_club_no };
            });
            // A member club's master leaves, naming the union's id.
            On<P_Club_Union_Leave_Union_REQ>(ls_, 6611, (a, req) =>
            {
                Club club = MasterClub(req.club_no, a.user_no, out ErrorCode2 err);
                Union u = null == club ? null : s_world.UnionOf(club.club_no);
                if (null != club && (null == u || u.union_id != req.union_id))
                    err = ErrorCode2.club_club_id;
                else if (null != club && u.clubs[0] == club.club_no)
                    err = ErrorCode2.club_master_not_leave;
                else if (null != club)
                {
                    u.clubs.Remove(club.club_no);
                    Console.WriteLine("LS union " + u.union_id + ": club " + club.club_id + " left");
                    PushUnion(club, UnionAction.leave_union, a.user_no);
                }
                return new P_Club_Union_Leave_Union_RES { err_cd = err, club_no = req.club_no };
            });
            // The master club's master disbands it, naming its id; every club of it leaves.
            On<P_Club_Union_Disband_REQ>(ls_, 6621, (a, req) =>
            {
                Union u = MasterUnion(req.club_no, a.user_no, out ErrorCode2 err);
                if (null != u && !ClubPermissions.IsMaster(s_world.Club(req.club_no).Member(a.user_no).role))
                    err = ErrorCode2.club_not_master;
                else if (null != u && u.union_id != req.union_id)
                    err = ErrorCode2.club_club_id;
                else if (null != u)
                {
                    s_world.unions.Remove(u);
                    Console.WriteLine("LS union " + u.union_id + " disbanded");
                    foreach (int no in u.clubs)
                        PushUnion(s_world.Club(no), UnionAction.disband_union, a.user_no);
                }
                return new P_Club_Union_Disband_RES { err_cd = err, club_no = req.club_no };
            });
            // The master club's master sets the union's chip symbol; every member of its clubs hears of it.
            On<P_Club_Edit_Currency_Symbol_REQ>(ls_, 5051, (a, req) =>
            {
                Union u = MasterUnion(req.club_no, a.user_no, out ErrorCode2 err);
                if (null != u && !ClubPermissions.IsMaster(s_world.Club(req.club_no).Member(a.user_no).role))
                    err = ErrorCode2.club_not_master;
                else if (null != u)
                {
                    u.currency = req.curr_symbol;
                    foreach (Club c in u.clubs.Select(n => s_world.Club(n)).Where(c => null != c))
                    {
                        c.currency = req.curr_symbol;
                        foreach (ClubMember m in c.members)
                            Push(m.user_no, new P_Club_Edit_Currency_Symbol_INFO { union_no = u.union_no, curr_symbol = req.curr_symbol });
                    }
                    Console.WriteLine("LS union " + u.union_id + ": chips shown as " + req.curr_symbol);
                }
                return new P_Club_Edit_Currency_Symbol_RES { err_cd = err, club_no = req.club_no, relay_prev_symbol = req.relay_prev_symbol, curr_symbol = u?.currency ?? req.relay_prev_symbol };
            });
        }

        private static ClubPackets._s_union_club_data UnionClub(Club c_)
        {
            Account master = s_world.ByUserNo(c_.Master?.user_no ?? 0);
            return new ClubPackets._s_union_club_data
            {
                club_no = c_.club_no, club_id = c_.club_id, club_name = c_.name, club_img = c_.img, member_cnt = c_.members.Count,
                master_user_id = null == master ? "" : UserId(master), master_nickname = master?.nickname ?? ""
            };
        }

        private static Account Master(Union u_)
        {
            return null == u_ ? null : s_world.ByUserNo(s_world.Club(u_.clubs[0])?.Master?.user_no ?? 0);
        }

        // The union of club_no_ when user_no_ is one of its members.
        private static Union MemberUnion(int club_no_, long user_no_, out ErrorCode2 err_)
        {
            Club club = MemberClub(club_no_, user_no_, out err_);
            Union u = null == club ? null : s_world.UnionOf(club_no_);
            if (null != club && null == u)
                err_ = ErrorCode2.club_none;
            return u;
        }

        // The union whose master club is club_no_, when user_no_ manages that club.
        private static Union MasterUnion(int club_no_, long user_no_, out ErrorCode2 err_)
        {
            Club club = ManagedClub(club_no_, user_no_, out err_);
            Union u = null == club ? null : s_world.UnionOf(club_no_);
            if (null != club && (null == u || u.clubs[0] != club_no_))
            {
                err_ = ErrorCode2.club_not_master;
                return null;
            }
            return u;
        }

        // Tells the club's members what became of its union: its card's union number to all, the change to all but the one who acted.
        private static void PushUnion(Club club_, UnionAction type_, long except_)
        {
            if (null != club_)
                PushClubCard(club_);
            foreach (ClubMember m in club_?.members ?? new List<ClubMember>())
            {
                if (m.user_no != except_)
                    Push(m.user_no, new P_Club_Union_INFO { club_no = club_.club_no, type = type_ });
            }
        }
    }
}
