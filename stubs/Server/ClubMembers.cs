// Stand-in for the game's lobby server (LS): a club's members and applicants: the lists, approval, roles, menus, removal, notes and chat bans.
using System;
using System.Collections.Generic;
using System.Linq;
using tortenia;
using static ClubPackets3;

namespace Server
{
    public partial class Club
    {
        // Minutes from UTC of the club's time zone.
        public short time_zone_minute;

        // The club's own chips, that its counter sends out to members and claims back.
        public long balance;
    }

    public static partial class ClubAnswers
    {
        // Roles from the highest: master, manager, super agent, agent, player.
        private const string Ranks = "SMXAR";

        private static int Rank(string role_)
        {
            int rank = Ranks.IndexOf(string.IsNullOrEmpty(role_) ? "R" : role_, StringComparison.Ordinal);
            return rank < 0 ? Ranks.Length : rank;
        }

        // Whether m_ may use a club menu (p1-p11): the master always, a manager unless the master turned it off.
        private static bool MayUse(ClubMember m_, string menu_)
        {
            return ClubPermissions.IsMaster(m_.role) || (ClubPermissions.IsManager(m_.role) && !m_.menus_off.Contains(menu_));
        }

        /// <summary>
        /// The club of club_no_ when user_no_ may use menu_ in it, with the member user_no_ acts on (target_) when
        /// user_no_ outranks him; else null and the error to answer.
        /// </summary>
        private static Club MenuClub(int club_no_, long user_no_, string menu_, long target_, out ClubMember member_, out ErrorCode2 err_)
        {
            member_ = null;
            Club club = MemberClub(club_no_, user_no_, out err_);
            if (null == club)
                return null;
            ClubMember me = club.Member(user_no_);
            if (!MayUse(me, menu_))
                err_ = ErrorCode2.club_not_manager_auth_off;
            else if (0 != target_ && null == (member_ = club.Member(target_)))
                err_ = ErrorCode2.club_not_member;
            else if (null != member_ && Rank(member_.role) <= Rank(me.role))
                err_ = ErrorCode2.club_counter_no_power;
            return 0 == err_ ? club : null;
        }

        private static void RegisterMembers(LobbyServer ls_)
        {
            On<P_Club_Counter_Main_REQ>(ls_, 1701, CounterMain);
            On<P_Club_Applicants_REQ>(ls_, 1901, (a, req) =>
            {
                Club club = MenuClub(req.club_no, a.user_no, ClubPermissions.PermissionCodes.MemberApplicants, 0, out _, out ErrorCode2 err);
                P_Club_Applicants_RES res = new P_Club_Applicants_RES { err_cd = err, club_no = req.club_no, s_idx = req.s_idx, page_size = req.page_size };
                if (null == club)
                    return res;
                res.is_auto_approve = club.auto_approve;
                res.total_cnt = club.applicants.Count;
                foreach (ClubApplicant p in club.applicants.Skip(Math.Max(req.s_idx, 0)).Take(Math.Max(req.page_size, 0)))
                {
                    res.data_list.Add(new ClubPackets._s_club_applicants
                    {
                        requester = OtherUser(p.user_no), message = p.memo, referrer_user_id = p.referrer_user_id,
                        referrer_nickname = s_world.accounts.Find(x => UserId(x) == p.referrer_user_id)?.nickname ?? ""
                    });
                }
                return res;
            });
            On<P_Club_Applicants_Approve_REQ>(ls_, 1911, Approve);
            On<P_Club_Set_Auto_Approve_REQ>(ls_, 1921, (a, req) =>
            {
                Club club = MenuClub(req.club_no, a.user_no, ClubPermissions.PermissionCodes.MemberApplicants, 0, out _, out ErrorCode2 err);
                if (null != club)
                    club.auto_approve = req.is_auto_approve;
                return new P_Club_Set_Auto_Approve_RES { err_cd = err, club_no = req.club_no, is_auto_approve = club?.auto_approve ?? false };
            });
            On<P_Club_Member_MenuPermission_Check_REQ>(ls_, 1781, (a, req) =>
            {
                MenuClub(req.club_no, a.user_no, req.menu_name, 0, out _, out ErrorCode2 err);
                return new P_Club_Member_MenuPermission_Check_RES { err_cd = err, club_no = req.club_no, menu_name = req.menu_name };
            });
            On<P_Club_Member_Detail_REQ>(ls_, 1711, Detail);
            // A period's statistics: all, the last 7 days, or the days from from_date up to to_date (the club's time zone).
            On<P_Club_Member_Detail_Statistics_REQ>(ls_, 1713, (a, req) =>
            {
                Club club = MemberClub(req.club_no, a.user_no, out ErrorCode2 err);
                if (null != club && null == club.Member(req.member_user_no))
                    err = ErrorCode2.club_not_member;
                long from = 0, to = long.MaxValue;
                if (ExpiryPeriod.days_7 == req.period)
                    from = NowMs / 1000 - 7 * 86400;
                else if (ExpiryPeriod.all != req.period && 0 == err)
                {
                    TimeSpan zone = TimeSpan.FromMinutes(club.time_zone_minute);
                    if (DateTime.TryParse(req.from_date, out DateTime f) && DateTime.TryParse(req.to_date, out DateTime t))
                    {
                        from = new DateTimeOffset(f.Date, zone).ToUnixTimeSeconds();
                        to = new DateTimeOffset(t.Date, zone).ToUnixTimeSeconds();
                    }
                    else
                        err = ErrorCode2.private_api_invalid_parameter;
                }
                return new P_Club_Member_Detail_Statistics_RES
                {
                    err_cd = err, club_no = req.club_no, member_user_no = req.member_user_no, period = req.period, from_date = req.from_date, to_date = req.to_date,
                    statistics = 0 == err ? Statistics(club, req.member_user_no, from, to) : new PokerPackets2._s_club_statistics()
                };
            });
            On<P_Club_Member_Role_Edit_REQ>(ls_, 1721, RoleEdit);
            On<P_Club_Member_Del_REQ>(ls_, 1731, (a, req) =>
            {
                Club club = MenuClub(req.club_no, a.user_no, ClubPermissions.PermissionCodes.MemberRemoval, req.member_user_no, out ClubMember m, out ErrorCode2 err);
                if (null != club)
                {
                    // The chips he holds go back to the club.
                    club.balance += m.chip + m.agent_balance;
                    club.members.Remove(m);
                    Unlink(club, m);
                    Console.WriteLine("LS club " + club.club_id + ": member " + req.member_user_no + " removed");
                    Push(req.member_user_no, new P_Club_Member_Del_INFO { club_no = club.club_no });
                }
                return new P_Club_Member_Del_RES { err_cd = err, club_no = req.club_no, member_user_no = req.member_user_no };
            });
            On<P_Club_Member_Alias_Note_Edit_REQ>(ls_, 1725, (a, req) =>
            {
                Club club = ManagedClub(req.club_no, a.user_no, out ErrorCode2 err);
                ClubMember m = club?.Member(req.member_user_no);
                if (null != club && null == m)
                    err = ErrorCode2.club_not_member;
                if (null != m)
                {
                    m.alias = req.alias ?? "";
                    m.note = req.note ?? "";
                }
                return new P_Club_Member_Alias_Note_Edit_RES { err_cd = err, club_no = req.club_no, member_user_no = req.member_user_no, alias = m?.alias, note = m?.note };
            });
            On<P_Club_Member_Detail_ChatBlock_Before_REQ>(ls_, 1773, (a, req) =>
            {
                Club club = MenuClub(req.club_no, a.user_no, req.menu_name, req.target_user_no, out ClubMember m, out ErrorCode2 err);
                P_Club_Member_Detail_ChatBlock_Before_RES res = new P_Club_Member_Detail_ChatBlock_Before_RES
                {
                    err_cd = err, club_no = req.club_no, target_club_no = req.target_club_no, target_user_no = req.target_user_no, menu_name = req.menu_name,
                    time_zone_minute = club?.time_zone_minute ?? 0
                };
                if (null != m)
                {
                    res.is_chat_block = ChatBlocked(m);
                    res.chat_block_expire_dt = m.chat_block_until;
                }
                return res;
            });
            On<P_Club_Member_Detail_ChatBlock_Set_REQ>(ls_, 1771, (a, req) =>
            {
                Club club = MenuClub(req.club_no, a.user_no, ClubPermissions.PermissionCodes.BanChat, req.member_user_no, out ClubMember m, out ErrorCode2 err);
                if (null != m)
                {
                    m.chat_block = BlockDuration.unblock != req.period;
                    m.chat_block_until = m.chat_block && BlockDuration.permenent != req.period ? DateTimeOffset.UtcNow.AddDays((int)req.period).ToUnixTimeSeconds() : 0;
                    Console.WriteLine("LS club " + club.club_id + ": member " + m.user_no + (m.chat_block ? " may not chat (" + req.period + ")" : " may chat"));
                }
                return new P_Club_Member_Detail_ChatBlock_Set_RES
                {
                    err_cd = err, club_no = req.club_no, member_club_no = req.member_club_no, member_user_no = req.member_user_no, period = req.period,
                    is_chat_block = null != m && m.chat_block, chat_block_expire_dt = m?.chat_block_until ?? 0
                };
            });
            On<P_Club_Member_Detail_MenuPermission_Get_REQ>(ls_, 1717, (a, req) =>
            {
                Club club = MenuClub(req.club_no, a.user_no, "", req.member_user_no, out ClubMember m, out ErrorCode2 err);
                P_Club_Member_Detail_MenuPermission_Get_RES res = new P_Club_Member_Detail_MenuPermission_Get_RES { err_cd = err, club_no = req.club_no, member_user_no = req.member_user_no };
                for (int i = 1; null != m && i <= 11; i++)
                    res.datas.Add(new ClubPackets.P_Menu_Permission { menu_name = "p" + i, disable = m.menus_off.Contains("p" + i) });
                return res;
            });
            // Only the master sets a manager's menus.
            On<P_Club_Member_Detail_MenuPermission_Set_REQ>(ls_, 1719, (a, req) =>
            {
                Club club = MenuClub(req.club_no, a.user_no, "", req.member_user_no, out ClubMember m, out ErrorCode2 err);
                if (null != m && !ClubPermissions.IsMaster(club.Member(a.user_no).role))
                    err = ErrorCode2.club_not_master;
                else if (null != m)
                    m.menus_off = (req.datas ?? new List<ClubPackets.P_Menu_Permission>()).Where(p => p.disable).Select(p => p.menu_name).ToList();
                return new P_Club_Member_Detail_MenuPermission_Set_RES { err_cd = err, club_no = req.club_no, member_user_no = req.member_user_no };
            });
            // The club's tables a member sits at.
            On<P_Club_Member_Trace_Start_REQ>(ls_, 1761, (a, req) =>
            {
                Club club = ManagedClub(req.club_no, a.user_no, out ErrorCode2 err);
                if (null != club && null == club.Member(req.member_user_no))
                    err = ErrorCode2.club_not_member;
                List<ClubPackets._s_club_game_data> tables = 0 != err ? null : Tables(club).Where(t => t.seats.Exists(s => s.user_no == req.member_user_no)).Select(GameData).ToList();
                if (0 == err)
                {
                    Console.WriteLine("LS club " + club.club_id + ": member " + req.member_user_no + " sits at " + tables.Count + " table(s)");
                    Push(a.user_no, new P_Club_Member_Trace_Update_INFO { club_no = req.club_no, member_user_no = req.member_user_no, data_list = tables });
                }
                return new P_Club_Member_Trace_Start_RES { err_cd = err, club_no = req.club_no, union_no = req.union_no, member_user_no = req.member_user_no };
            });
            On<P_Club_Member_Trace_End_REQ>(ls_, 1764, (a, req) => new P_Club_Member_Trace_End_RES());
        }

        public static string UserId(Account a_)
        {
            return null == a_ ? "" : (1000000 + a_.user_no).ToString();
        }

        private static PokerPackets2.P_Other_User_Data OtherUser(long user_no_)
        {
            Account a = s_world.ByUserNo(user_no_);
            return new PokerPackets2.P_Other_User_Data { user_no = user_no_, user_id = UserId(a), nickname = a?.nickname ?? "", country_code = "US" };
        }

        private static PokerPackets2.P_CLUB_USER_DATA ClubUser(ClubMember m_)
        {
            Account a = s_world.ByUserNo(m_.user_no);
            return new PokerPackets2.P_CLUB_USER_DATA { user_no = m_.user_no, user_id = UserId(a), user_name = a?.nickname ?? "", role = m_.role, country_code = "US" };
        }

        private static bool ChatBlocked(ClubMember m_)
        {
            if (m_.chat_block && 0 != m_.chat_block_until && m_.chat_block_until <= DateTimeOffset.UtcNow.ToUnixTimeSeconds())
                m_.chat_block = false;
            return m_.chat_block;
        }

        // The counter's figures for the asking member, and a page of the members (by role, searched by name or id).
        private static P_Club_Counter_Main_RES CounterMain(Account a_, P_Club_Counter_Main_REQ req_)
        {
            P_Club_Counter_Main_RES res = new P_Club_Counter_Main_RES
            {
                club_no = req_.club_no, req_ty = req_.req_ty, is_request_of_club_counter = req_.is_request_of_club_counter,
                orderfield = req_.order_field, s_idx = req_.s_idx, page_size = req_.page_size
            };
            Club club = MemberClub(req_.club_no, a_.user_no, out res.err_cd);
            if (null == club)
                return res;
            ClubMember me = club.Member(a_.user_no);
            res.counter_data.Add(new ClubPackets._s_club_counter
            {
                role = me.role, club_balance = club.balance, club_chip = me.chip, member_total_chip = club.members.Sum(m => m.chip), member_cnt = club.members.Count,
                is_applicant_noti = ClubPermissions.IsManagerOrMaster(me.role) && 0 < club.applicants.Count, is_chip_request_noti = ChipRequestNotice(club, me)
            });
            string search = (req_.search ?? "").Trim();
            List<ClubMember> shown = club.members.Where(m => (string.IsNullOrEmpty(req_.search_role) || req_.search_role.Contains(m.role))
                && (0 == search.Length || ClubUser(m).user_name.IndexOf(search, StringComparison.OrdinalIgnoreCase) >= 0 || ClubUser(m).user_id == search)).ToList();
            res.total_cnt = shown.Count;
            foreach (ClubMember m in shown.Skip(Math.Max(req_.s_idx, 0)).Take(Math.Max(req_.page_size, 0)))
            {
                res.data_list.Add(new ClubPackets._s_club_member
                {
                    UserData = ClubUser(m), order_field_value = m.chip, alias = m.alias, is_restrict_menu_permission = 0 < m.menus_off.Count
                });
            }
            return res;
        }

        // One applicant (target_user_no) or all of them joins the club, or is turned away; each hears of it.
        private static P_Club_Applicants_Approve_RES Approve(Account a_, P_Club_Applicants_Approve_REQ req_)
        {
            Club club = MenuClub(req_.club_no, a_.user_no, ClubPermissions.PermissionCodes.MemberApplicants, 0, out _, out ErrorCode2 err);
            P_Club_Applicants_Approve_RES res = new P_Club_Applicants_Approve_RES { err_cd = err, club_no = req_.club_no, target_user_no = req_.target_user_no, approve_ty = req_.approve_ty };
            if (null == club)
                return res;
            List<ClubApplicant> chosen = club.applicants.FindAll(p => 0 == req_.target_user_no || p.user_no == req_.target_user_no);
            if (0 == chosen.Count && 0 != req_.target_user_no)
            {
                res.err_cd = ErrorCode2.club_not_join_user;
                return res;
            }
            bool approve = ReviewDecision.approve == req_.approve_ty;
            foreach (ClubApplicant p in chosen)
            {
                club.applicants.Remove(p);
                if (approve && null == club.Member(p.user_no) && s_world.ClubsOf(p.user_no).Count < MaxClubs)
                    club.members.Add(new ClubMember { user_no = p.user_no, joined_ms = NowMs });
                Console.WriteLine("LS club " + club.club_id + ": " + s_world.ByUserNo(p.user_no)?.email + (approve ? " approved" : " refused"));
                Push(p.user_no, new P_Club_Join_Approve_INFO { club_no = club.club_no, is_approve = approve });
            }
            res.processed_applicant_cnt = chosen.Count;
            return res;
        }

        private static P_Club_Member_Detail_RES Detail(Account a_, P_Club_Member_Detail_REQ req_)
        {
            P_Club_Member_Detail_RES res = new P_Club_Member_Detail_RES { club_no = req_.club_no, member_user_no = req_.member_user_no, member_club_no = req_.member_club_no };
            Club club = MemberClub(req_.club_no, a_.user_no, out res.err_cd);
            ClubMember m = club?.Member(req_.member_user_no);
            if (null != club && null == m)
                res.err_cd = ErrorCode2.club_not_member;
            if (ErrorCode2.no_error != res.err_cd)
                return res;
            ClubMember me = club.Member(a_.user_no), upline = club.Member(m.upline_no);
            PokerPackets2.P_CLUB_USER_DATA up = null == upline ? new PokerPackets2.P_CLUB_USER_DATA() : ClubUser(upline);
            res.data = new ClubPackets._s_club_profile
            {
                admin_role = me.role, member = ClubUser(m), member_club_balance = ClubPermissions.IsMaster(m.role) ? club.balance : IsAgent(m) ? m.agent_balance : m.chip, member_club_chip = m.chip,
                member_upline_agent = new PokerPackets2.P_User_Data_A { user_id = up.user_id, nickname = up.user_name, country_code = up.country_code },
                agent_downline_members = club.members.Count(d => d.upline_no == m.user_no), agent_ty = Level(upline), overall_data = Statistics(club, m.user_no, 0, long.MaxValue),
                last_login = (s_world.ByUserNo(m.user_no)?.login_ms ?? 0) / 1000,
                alias = m.alias, note = m.note, is_restrict_menu_permission = 0 < m.menus_off.Count, is_chat_block = ChatBlocked(m),
                chat_block_expire_time = m.chat_block_until, time_zone_minute = club.time_zone_minute, club_name = club.name
            };
            return res;
        }

        // A member's figures at the club from from_s_ up to to_s_ (Unix seconds): the hands he played at its ring tables and
        // what he won or lost there, the chips its counter sent out to him and claimed back. The tables here take no rake.
        private static PokerPackets2._s_club_statistics Statistics(Club club_, long user_no_, long from_s_, long to_s_)
        {
            List<HandRecordPlayer> hands = s_world.hands.Where(h => h.club_no == club_.club_no && 0 == h.tour_no && h.start_time >= from_s_ && h.start_time < to_s_)
                .Select(h => h.players.Find(p => p.user_no == user_no_)).Where(p => null != p).ToList();
            List<ClubTrade> trades = club_.trades.Where(t => t.member_no == user_no_ && t.date_s >= from_s_ && t.date_s < to_s_).ToList();
            return new PokerPackets2._s_club_statistics
            {
                hands = hands.Count, winnings = hands.Sum(p => p.winnings),
                send_out = trades.Where(t => TransferAction2.send_out == t.type).Sum(t => t.chip),
                claim_back = trades.Where(t => TransferAction2.claim_back == t.type).Sum(t => t.chip)
            };
        }

        // A member's new role, given by one who outranks both the member and the role; the member hears of it.
        private static P_Club_Member_Role_Edit_RES RoleEdit(Account a_, P_Club_Member_Role_Edit_REQ req_)
        {
            Club club = MenuClub(req_.club_no, a_.user_no, ClubPermissions.PermissionCodes.ChangeMemberRole, req_.member_user_no, out ClubMember m, out ErrorCode2 err);
            P_Club_Member_Role_Edit_RES res = new P_Club_Member_Role_Edit_RES { club_no = req_.club_no, member_user_no = req_.member_user_no, role = req_.role };
            if (null != club && (Rank(req_.role) >= Ranks.Length || Rank(req_.role) <= Rank(club.Member(a_.user_no).role)))
                err = ErrorCode2.club_counter_no_power;
            res.err_cd = err;
            if (0 != err)
                return res;
            m.role = req_.role;
            if (!ClubPermissions.IsManager(m.role))
                m.menus_off.Clear();
            Unlink(club, m);
            Console.WriteLine("LS club " + club.club_id + ": member " + m.user_no + " is now " + m.role);
            Push(m.user_no, new P_Club_Member_Role_Change_INFO { club_no = club.club_no, member_user_no = m.user_no, role = m.role });
            return res;
        }
    }
}
