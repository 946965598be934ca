// Stand-in for the game's lobby server (LS): a club's tickets: its managers give members tickets to the club's tournaments, paid from the
// club's chips; a ticket pays the member's entry.
using System;
using System.Collections.Generic;
using System.Linq;
using static ClubPackets3;

namespace Server
{
    public partial class ClubMember
    {
        // The club's tournaments (their numbers) the member holds a ticket to, one a ticket.
        public List<int> tickets = new List<int>();
    }

    public static partial class ClubAnswers
    {
        private static void RegisterTickets(LobbyServer ls_)
        {
            // The tournaments a ticket can be given to: the club's, while they take registrations.
            On<P_Club_Send_Ticket_Candidate_Start_REQ>(ls_, 1631, (a, req) =>
            {
                Club club = ManagedClub(req.club_no, a.user_no, out ErrorCode2 err);
                List<Tournament> open = null == club ? new List<Tournament>() : Tours(club).Where(t => TableSessionEvent.Registration == t.state).ToList();
                Push(a.user_no, new P_Club_Send_Ticket_Candidate_Update_INFO { err_cd = err, club_no = req.club_no, union_no = req.union_no, s_idx = req.s_idx, page_size = req.page_size,
                    view_uid = req.view_uid, total_cnt = open.Count, datas = open.Skip(Math.Max(req.s_idx, 0)).Take(Math.Max(req.page_size, 0)).Select(TourData).ToList() });
                return new P_Club_Send_Ticket_Candidate_Start_RES { err_cd = err, club_no = req.club_no, union_no = req.union_no, s_idx = req.s_idx, page_size = req.page_size,
                    view_uid = req.view_uid };
            });
            // The list closes.
            On<P_Club_Send_Ticket_Candidate_End_INFO>(ls_, 1634, (a, req) => null);
            // What giving the tickets takes, before the manager confirms: the tournament and the members chosen.
            On<P_Club_Send_Ticket_Pretest_REQ>(ls_, 3041, (a, req) =>
            {
                ErrorCode2 err = Tickets(a, req.club_no, req.tour_no, req.user_no_list, out Club club, out Tournament t, out List<ClubMember> chosen);
                P_Club_Send_Ticket_Pretest_RES res = new P_Club_Send_Ticket_Pretest_RES { err_cd = err, club_no = req.club_no, tour_no = req.tour_no, voucher_chips = req.voucher_chips,
                    voucher_exp_dt = req.voucher_exp_dt };
                if (null != t)
                    res.tour_info.Add(new ClubPackets.P_Club_Ticket_Tour_Info { name = t.name, total_buy_in = t.buyin + t.fee, ticket_exp_dt = t.time_start });
                res.split_info.total_cnt = (uint)chosen.Count;
                res.split_datas = chosen.Select(m => new ClubPackets._s_club_member_sel { UserData = ClubUser(m), club_chip = m.chip }).ToList();
                return res;
            });
            On<P_Club_Send_Ticket_REQ>(ls_, 3043, (a, req) =>
            {
                ErrorCode2 err = Tickets(a, req.club_no, req.tour_no, req.user_no_list, out Club club, out Tournament t, out List<ClubMember> chosen);
                if (0 == err)
                    Give(club, t, chosen);
                return new P_Club_Send_Ticket_RES { err_cd = err, club_no = req.club_no, tour_no = req.tour_no };
            });
            // The same from a member's detail: one member, the tournament chosen on its ticket tab.
            On<P_Club_Member_Detail_Send_Ticket_Pretest_REQ>(ls_, 1791, (a, req) =>
            {
                ErrorCode2 err = Tickets(a, req.club_no, req.tour_no, new List<long> { req.targ_user_no }, out Club club, out Tournament t, out List<ClubMember> chosen);
                P_Club_Member_Detail_Send_Ticket_Pretest_RES res = new P_Club_Member_Detail_Send_Ticket_Pretest_RES { err_cd = err, club_no = req.club_no,
                    targ_user_no = req.targ_user_no, targ_club_no = req.targ_club_no, tour_no = req.tour_no };
                if (null != t)
                    res.tour_info.Add(new ClubPackets.P_Club_Ticket_Tour_Info { name = t.name, total_buy_in = t.buyin + t.fee, ticket_exp_dt = t.time_start });
                if (0 < chosen.Count)
                    res.sel_member = new ClubPackets._s_club_member_sel { UserData = ClubUser(chosen[0]), club_chip = chosen[0].chip };
                return res;
            });
            On<P_Club_Member_Detail_Send_Ticket_REQ>(ls_, 1793, (a, req) =>
            {
                ErrorCode2 err = Tickets(a, req.club_no, req.tour_no, new List<long> { req.targ_user_no }, out Club club, out Tournament t, out List<ClubMember> chosen);
                if (0 == err)
                    Give(club, t, chosen);
                return new P_Club_Member_Detail_Send_Ticket_RES { err_cd = err, club_no = req.club_no, targ_user_no = req.targ_user_no, targ_club_no = req.targ_club_no,
                    tour_no = req.tour_no, voucher_chips = req.voucher_chips, voucher_exp_dt = req.voucher_exp_dt };
            });
        }

        // The club's chips pay the tickets.
        private static void Give(Club club_, Tournament t_, List<ClubMember> chosen_)
        {
            club_.balance -= (t_.buyin + t_.fee) * chosen_.Count;
            foreach (ClubMember m in chosen_)
            {
                m.tickets.Add(t_.tour_no);
                Console.WriteLine("LS club " + club_.club_id + ": ticket to tournament " + t_.tour_no + " given to " + m.user_no);
            }
        }

        // Tickets to one of the club's tournaments for its members chosen, that the club's chips pay for.
        private static ErrorCode2 Tickets(Account a_, int club_no_, int tour_no_, List<long> user_nos_, out Club club_, out Tournament t_, out List<ClubMember> chosen_)
        {
            club_ = ManagedClub(club_no_, a_.user_no, out ErrorCode2 err);
            Club club = club_;
            t_ = null == club ? null : Tours(club).FirstOrDefault(x => x.tour_no == tour_no_);
            chosen_ = null == club ? new List<ClubMember>() : (user_nos_ ?? new List<long>()).Select(club.Member).Where(m => null != m).ToList();
            if (null == club)
                return err;
            if (null == t_)
                return ErrorCode2.db_mtt_not_exist_tour;
            if (0 == chosen_.Count)
                return ErrorCode2.club_not_member;
            return club.balance < (t_.buyin + t_.fee) * chosen_.Count ? ErrorCode2.club_chip_lack : ErrorCode2.no_error;
        }
    }
}
