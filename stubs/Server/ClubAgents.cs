// Stand-in for the game's lobby server (LS): a club's agents: their uplinks and downlines, and the credit the club grants them.
using System;
using System.Collections.Generic;
using System.Linq;
using tortenia;
using static ClubPackets3;

namespace Server
{
    public partial class Club
    {
        public List<ClubAgentGrant> agent_grants = new List<ClubAgentGrant>();
    }

    public partial class ClubMember
    {
        // The agent (super agent or agent) this member is a downline of, 0 for none; an agent's own credit.
        public long upline_no;
        public long agent_balance;
    }

    // Credit the club's counter (manager_no) sent an agent or claimed back from him.
    public class ClubAgentGrant
    {
        public long manager_no;
        public long agent_no;
        public bool send_out;
        public long chip;
        public long date_s;
    }

    public static partial class ClubAnswers
    {
        private static bool IsAgent(ClubMember m_)
        {
            return null != m_ && ("X" == m_.role || "A" == m_.role);
        }

        private static AgentLevel Level(ClubMember m_)
        {
            return !IsAgent(m_) ? AgentLevel.none : "X" == m_.role ? AgentLevel.super_agent : AgentLevel.agent;
        }

        private static bool Found(ClubMember m_, string search_)
        {
            string search = (search_ ?? "").Trim();
            PokerPackets2.P_CLUB_USER_DATA u = ClubUser(m_);
            return 0 == search.Length || u.user_name.IndexOf(search, StringComparison.OrdinalIgnoreCase) >= 0 || u.user_id == search;
        }

        // A member no longer an agent (or gone) has no downlines, nor an upline that no longer outranks him.
        private static void Unlink(Club club_, ClubMember m_)
        {
            foreach (ClubMember d in club_.members.Where(d => d.upline_no == m_.user_no && (!IsAgent(m_) || !club_.members.Contains(m_) || Rank(d.role) <= Rank(m_.role))))
                d.upline_no = 0;
            if (0 != m_.upline_no && Rank(club_.Member(m_.upline_no)?.role) >= Rank(m_.role))
                m_.upline_no = 0;
        }

        // The agent of club_no_ that the asking user manages, or is himself; else null and the error to answer.
        private static Club AgentClub(int club_no_, long user_no_, long agent_no_, out ClubMember agent_, out ErrorCode2 err_)
        {
            Club club = MemberClub(club_no_, user_no_, out err_);
            agent_ = club?.Member(agent_no_);
            if (null == club)
                return null;
            if (!IsAgent(agent_))
                err_ = ErrorCode2.club_not_member;
            else if (agent_no_ != user_no_ && !ClubPermissions.IsManagerOrMaster(club.Member(user_no_).role))
                err_ = ErrorCode2.club_not_manager_auth_off;
            return 0 == err_ ? club : null;
        }

        private static void RegisterAgents(LobbyServer ls_)
        {
            // The agents a member may be linked to (not himself).
            On<P_Club_Member_Agent_List_REQ>(ls_, 1751, (a, req) =>
            {
                Club club = ManagedClub(req.club_no, a.user_no, out ErrorCode2 err);
                P_Club_Member_Agent_List_RES res = new P_Club_Member_Agent_List_RES { err_cd = err, club_no = req.club_no, s_idx = req.s_idx, page_size = req.page_size };
                if (null == club)
                    return res;
                List<ClubMember> agents = club.members.Where(m => IsAgent(m) && m.user_no != req.target_user_no && Found(m, req.search)).ToList();
                res.total_cnt = agents.Count;
                foreach (ClubMember m in agents.Skip(Math.Max(req.s_idx, 0)).Take(Math.Max(req.page_size, 0)))
                    res.data_list.Add(new ClubPackets._s_club_member_agent { UserData = ClubUser(m), downline_user_cnt = club.members.Count(d => d.upline_no == m.user_no) });
                return res;
            });
            // A member linked to an agent above him, or unlinked (the answer's agent 0); both hear of it.
            On<P_Club_Member_Agent_Upline_Link_REQ>(ls_, 1753, (a, req) =>
            {
                Club club = ManagedClub(req.club_no, a.user_no, out ErrorCode2 err);
                ClubMember m = club?.Member(req.member_user_no), agent = req.is_link ? club?.Member(req.agent_user_no) : null;
                if (null != club && (null == m || (req.is_link && (!IsAgent(agent) || Rank(m.role) <= Rank(agent.role)))))
                    err = ErrorCode2.club_not_member;
                P_Club_Member_Agent_Upline_Link_RES res = new P_Club_Member_Agent_Upline_Link_RES
                {
                    err_cd = err, club_no = req.club_no, member_user_no = req.member_user_no, agent_user_no = req.is_link ? req.agent_user_no : 0, member_user_id = UserId(s_world.ByUserNo(req.member_user_no))
                };
                if (0 == err)
                {
                    long before = m.upline_no;
                    m.upline_no = res.agent_user_no;
                    Console.WriteLine("LS club " + club.club_id + ": member " + m.user_no + (req.is_link ? " is a downline of " + req.agent_user_no : " has no upline"));
                    foreach (long no in new[] { m.user_no, before, m.upline_no }.Where(no => 0 != no && no != a.user_no).Distinct())
                        Push(no, res);
                }
                return res;
            });
            On<P_Club_Agent_Member_REQ>(ls_, 1811, (a, req) =>
            {
                Club club = AgentClub(req.club_no, a.user_no, req.agent_user_no, out ClubMember agent, out ErrorCode2 err);
                P_Club_Agent_Member_RES res = new P_Club_Agent_Member_RES { err_cd = err, club_no = req.club_no, agent_user_no = req.agent_user_no, order_field = req.order_field, s_idx = req.s_idx, page_size = req.page_size };
                if (null == club)
                    return res;
                List<ClubMember> downlines = club.members.Where(m => m.upline_no == agent.user_no).ToList();
                res.downline_user_cnt = downlines.Count;
                res.agent_ty = Level(agent);
                res.agent_nickname = ClubUser(agent).user_name;
                downlines = downlines.Where(m => Found(m, req.search)).ToList();
                res.total_cnt = downlines.Count;
                foreach (ClubMember m in downlines.Skip(Math.Max(req.s_idx, 0)).Take(Math.Max(req.page_size, 0)))
                    res.datas.Add(new ClubPackets._s_club_agent_members { member = ClubUser(m), order_field_value = m.chip, alias = m.alias });
                return res;
            });
            // The members below the agent that may be his downlines (those of another agent hidden when asked).
            On<P_Club_Agent_Downline_Search_REQ>(ls_, 1813, (a, req) =>
            {
                Club club = AgentClub(req.club_no, a.user_no, req.agent_user_no, out ClubMember agent, out ErrorCode2 err);
                P_Club_Agent_Downline_Search_RES res = new P_Club_Agent_Downline_Search_RES { err_cd = err, club_no = req.club_no, agent_user_no = req.agent_user_no, s_idx = req.s_idx, page_size = req.page_size, is_hide_downline = req.is_hide_downline };
                if (null == club)
                    return res;
                List<ClubMember> found = club.members.Where(m => Rank(m.role) > Rank(agent.role) && Found(m, req.search) && !(req.is_hide_downline && 0 != m.upline_no && m.upline_no != agent.user_no)).ToList();
                // The list's length, as the edit tab counts its rows by it.
                res.downline_user_cnt = found.Count;
                foreach (ClubMember m in found.Skip(Math.Max(req.s_idx, 0)).Take(Math.Max(req.page_size, 0)))
                {
                    PokerPackets2.P_CLUB_USER_DATA u = ClubUser(m);
                    ClubMember upline = club.Member(m.upline_no);
                    res.datas.Add(new ClubPackets._s_club_agent_downline_members
                    {
                        is_downline = m.upline_no == agent.user_no, user_no = m.user_no, name = u.user_name, country_code = u.country_code, user_id = u.user_id, avatar = new PokerPackets2.P_AVATAR(),
                        alias = m.alias, agent_nickname = null == upline ? "" : ClubUser(upline).user_name, role = m.role, upline_agent_ty = Level(upline)
                    });
                }
                return res;
            });
            On<P_Club_Agent_Downline_Edit_REQ>(ls_, 1815, (a, req) =>
            {
                Club club = AgentClub(req.club_no, a.user_no, req.agent_user_no, out ClubMember agent, out ErrorCode2 err);
                if (null != club && !ClubPermissions.IsManagerOrMaster(club.Member(a.user_no).role))
                    err = ErrorCode2.club_not_manager_auth_off;
                foreach (ClubPackets._s_club_agent_downline_select_user u in 0 == err ? req.edit_user_list ?? new List<ClubPackets._s_club_agent_downline_select_user>() : new List<ClubPackets._s_club_agent_downline_select_user>())
                {
                    ClubMember m = club.Member(u.user_no);
                    if (null == m || Rank(m.role) <= Rank(agent.role) || (!u.is_downline && m.upline_no != agent.user_no))
                        continue;
                    m.upline_no = u.is_downline ? agent.user_no : 0;
                    Console.WriteLine("LS club " + club.club_id + ": member " + m.user_no + (u.is_downline ? " is a downline of " : " left the downlines of ") + agent.user_no);
                }
                return new P_Club_Agent_Downline_Edit_RES { err_cd = err, club_no = req.club_no, agent_user_no = req.agent_user_no, agent_user_id = req.agent_user_id };
            });
            On<P_Club_Agent_Get_Balance_REQ>(ls_, 1841, (a, req) =>
            {
                AgentClub(req.club_no, a.user_no, req.agent_user_no, out ClubMember agent, out ErrorCode2 err);
                return new P_Club_Agent_Get_Balance_RES { err_cd = err, club_no = req.club_no, agent_user_no = req.agent_user_no, agent_balance = 0 == err ? agent.agent_balance : 0 };
            });
            // The credit the club granted the agent and claimed back, the newest first.
            On<P_Club_Agent_Grant_Credit_REQ>(ls_, 1851, (a, req) =>
            {
                Club club = AgentClub(req.club_no, a.user_no, req.agent_user_no, out ClubMember agent, out ErrorCode2 err);
                P_Club_Agent_Grant_Credit_RES res = new P_Club_Agent_Grant_Credit_RES { err_cd = err, club_no = req.club_no, agent_user_no = req.agent_user_no, s_idx = req.s_idx, page_size = req.page_size };
                if (null == club)
                    return res;
                List<ClubAgentGrant> grants = club.agent_grants.Where(g => g.agent_no == agent.user_no).Reverse().ToList();
                res.total_cnt = grants.Count;
                res.club_balance = club.balance;
                res.agent_balance = agent.agent_balance;
                res.time_zone_minute = club.time_zone_minute;
                foreach (ClubAgentGrant g in grants.Skip(Math.Max(req.s_idx, 0)).Take(Math.Max(req.page_size, 0)))
                    res.data_list.Add(new ClubPackets._s_club_agent_grantcredit { manager = ViewUser(club, g.manager_no), is_manager_sendout = g.send_out, change_club_balance = g.chip, date = g.date_s });
                return res;
            });
            On<P_Club_Agent_Send_Out_REQ>(ls_, 1861, (a, req) => new P_Club_Agent_Send_Out_RES { err_cd = Grant(a, req.data, true), club_no = req.data.club_no, agent_user_no = req.data.agent_user_no, change_balance = req.data.club_chip });
            On<P_Club_Agent_Claim_Back_REQ>(ls_, 1871, (a, req) => new P_Club_Agent_Claim_Back_RES { err_cd = Grant(a, req.data, false), club_no = req.data.club_no, agent_user_no = req.data.agent_user_no, change_balance = req.data.club_chip });
        }

        // The counter sends the agent credit from the club's chips, or claims it back (all he holds for 0).
        private static ErrorCode2 Grant(Account a_, ClubPackets._s_club_agent_sendout_claimback_data data_, bool out_)
        {
            Club club = MenuClub(data_.club_no, a_.user_no, out_ ? ClubPermissions.PermissionCodes.SendOutChipsAndCredits : ClubPermissions.PermissionCodes.ClaimBackChipsAndCredits, data_.agent_user_no, out ClubMember agent, out ErrorCode2 err);
            if (null == club)
                return err;
            if (!IsAgent(agent))
                return ErrorCode2.club_not_member;
            long chip = out_ || 0 != data_.club_chip ? data_.club_chip : agent.agent_balance;
            if (chip < 0 || (out_ && 0 == chip))
                return ErrorCode2.private_api_invalid_parameter;
            if (out_ ? club.balance < chip : agent.agent_balance < chip)
                return ErrorCode2.club_chip_lack;
            agent.agent_balance += out_ ? chip : -chip;
            club.balance += out_ ? -chip : chip;
            club.agent_grants.Add(new ClubAgentGrant { manager_no = a_.user_no, agent_no = agent.user_no, send_out = out_, chip = chip, date_s = NowMs / 1000 });
            Console.WriteLine("LS club " + club.club_id + ": " + chip + " credit " + (out_ ? "sent out to agent " : "claimed back from agent ") + agent.user_no);
            return ErrorCode2.no_error;
        }
    }
}
