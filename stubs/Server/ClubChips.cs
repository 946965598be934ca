// Stand-in for the game's lobby server (LS): a club's chips: its counter sends them out and claims them back, members ask for them, the trade record.
using System;
using System.Collections.Generic;
using System.Linq;
using tortenia;
using static ClubPackets3;

namespace Server
{
    public partial class Club
    {
        public List<ClubTrade> trades = new List<ClubTrade>();
        public List<ClubChipRequest> chip_requests = new List<ClubChipRequest>();
        public int next_chip_request_idx = 1;
        public bool chip_request_auto_reject;
    }

    // Chips the counter (a manager: manager_no) sent a member or claimed back from him.
    public class ClubTrade
    {
        public long manager_no;
        public long member_no;
        public TransferAction2 type;
        public long chip;
        public long date_s;
    }

    // Chips a member asked the club for.
    public class ClubChipRequest
    {
        public int idx;
        public long user_no;
        public PaymentType type;
        public long chip;
        public long date_s;
    }

    public static partial class ClubAnswers
    {
        private static void RegisterChips(LobbyServer ls_)
        {
            // The members chosen, with the chips they hold, for the send-out and claim-back popups.
            On<P_Club_Send_Out_Pretest_REQ>(ls_, 3001, (a, req) =>
            {
                Club club = MenuClub(req.club_no, a.user_no, ClubPermissions.PermissionCodes.SendOutChipsAndCredits, 0, out _, out ErrorCode2 err);
                P_Club_Send_Out_Pretest_RES res = new P_Club_Send_Out_Pretest_RES { err_cd = err, club_no = req.club_no, split_info = new ClubPackets.P_Split_v2() };
                Chosen(club, req.user_no_list, res.split_info, res.split_datas, ref res.err_cd);
                return res;
            });
            On<P_Club_Claim_Back_Pretest_REQ>(ls_, 3011, (a, req) =>
            {
                Club club = MenuClub(req.club_no, a.user_no, ClubPermissions.PermissionCodes.ClaimBackChipsAndCredits, 0, out _, out ErrorCode2 err);
                P_Club_Claim_Back_Pretest_RES res = new P_Club_Claim_Back_Pretest_RES { err_cd = err, club_no = req.club_no, split_info = new ClubPackets.P_Split_v2() };
                Chosen(club, req.user_no_list, res.split_info, res.split_datas, ref res.err_cd);
                return res;
            });
            On<P_Club_Send_Out_REQ>(ls_, 3003, (a, req) => new P_Club_Send_Out_RES { err_cd = Trade(a, req.data, TransferAction2.send_out), club_no = req.data.club_no });
            On<P_Club_Claim_Back_REQ>(ls_, 3013, (a, req) => new P_Club_Claim_Back_RES { err_cd = Trade(a, req.data, TransferAction2.claim_back), club_no = req.data.club_no });
            On<P_Club_Trade_Record_REQ>(ls_, 3101, TradeRecord);
            On<P_Club_Chip_Request_REQ>(ls_, 3121, (a, req) =>
            {
                Club club = MemberClub(req.club_no, a.user_no, out ErrorCode2 err);
                if (null != club && req.req_balance <= 0)
                    err = ErrorCode2.private_api_invalid_parameter;
                if (0 == err && !club.chip_request_auto_reject)
                {
                    club.chip_requests.Add(new ClubChipRequest { idx = club.next_chip_request_idx++, user_no = a.user_no, type = req.req_ty, chip = req.req_balance, date_s = NowMs / 1000 });
                    Console.WriteLine("LS club " + club.club_id + ": " + a.email + " asks for " + req.req_balance + " chips");
                    foreach (ClubMember m in club.members.Where(m => MayUse(m, ClubPermissions.PermissionCodes.SendOutChipsAndCredits)))
                        Push(m.user_no, new P_Club_Chip_Request_Noti_INFO { club_no = club.club_no, req_ty = req.req_ty });
                }
                return new P_Club_Chip_Request_RES { err_cd = err, club_no = req.club_no, req_ty = req.req_ty, req_balance = req.req_balance };
            });
            On<P_Club_Chip_Request_List_REQ>(ls_, 3111, (a, req) =>
            {
                Club club = MenuClub(req.club_no, a.user_no, ClubPermissions.PermissionCodes.SendOutChipsAndCredits, 0, out _, out ErrorCode2 err);
                P_Club_Chip_Request_List_RES res = new P_Club_Chip_Request_List_RES { err_cd = err, club_no = req.club_no, s_idx = req.s_idx, page_size = req.page_size };
                if (null == club)
                    return res;
                res.total_cnt = club.chip_requests.Count;
                res.club_balance = club.balance;
                res.total_request_balance = club.chip_requests.Sum(r => r.chip);
                res.last_chip_request_idx = club.chip_requests.Count > 0 ? club.chip_requests.Max(r => r.idx) : 0;
                res.time_zone_minute = club.time_zone_minute;
                res.is_auto_rejected = club.chip_request_auto_reject;
                foreach (ClubChipRequest r in club.chip_requests.Skip(Math.Max(req.s_idx, 0)).Take(Math.Max(req.page_size, 0)))
                {
                    ClubMember m = club.Member(r.user_no);
                    res.data_list.Add(new ClubPackets._s_club_chip_request_data
                    {
                        chip_request_idx = r.idx, member = null == m ? new PokerPackets2.P_CLUB_USER_DATA() : ClubUser(m), date = r.date_s, req_ty = r.type, req_balance = r.chip
                    });
                }
                return res;
            });
            // One request, or all up to chip_request_idx, granted (the counter sends the chips out) or refused.
            On<P_Club_Chip_Request_Approve_REQ>(ls_, 3131, (a, req) =>
            {
                Club club = MenuClub(req.club_no, a.user_no, ClubPermissions.PermissionCodes.SendOutChipsAndCredits, 0, out _, out ErrorCode2 err);
                P_Club_Chip_Request_Approve_RES res = new P_Club_Chip_Request_Approve_RES { err_cd = err, club_no = req.club_no, is_apply_all = req.is_apply_all, chip_request_idx = req.chip_request_idx, approve_ty = req.approve_ty };
                if (null == club)
                    return res;
                List<ClubChipRequest> chosen = club.chip_requests.FindAll(r => req.is_apply_all ? r.idx <= req.chip_request_idx : r.idx == req.chip_request_idx);
                if (0 == chosen.Count)
                    res.err_cd = ErrorCode2.club_none;
                foreach (ClubChipRequest r in chosen)
                {
                    club.chip_requests.Remove(r);
                    if (ReviewDecision.approve == req.approve_ty && null != club.Member(r.user_no))
                        Move(club, a.user_no, club.Member(r.user_no), TransferAction2.send_out, r.chip);
                    Push(r.user_no, new P_Club_Chip_Request_Approve_INFO { club_no = club.club_no, req_ty = r.type, req_balance = r.chip, approve_ty = req.approve_ty });
                }
                return res;
            });
            On<P_Club_Chip_Request_Set_Auto_Reject_REQ>(ls_, 3141, (a, req) =>
            {
                Club club = MenuClub(req.club_no, a.user_no, ClubPermissions.PermissionCodes.SendOutChipsAndCredits, 0, out _, out ErrorCode2 err);
                if (null != club)
                    club.chip_request_auto_reject = req.is_auto_reject;
                return new P_Club_Chip_Request_Set_Auto_Reject_RES { err_cd = err, club_no = req.club_no, is_auto_reject = req.is_auto_reject, is_exist_be_rejected_item = null != club && club.chip_requests.Count > 0 };
            });
            // The chips the asking user holds in each club named (all of his clubs for none).
            On<P_Club_Get_Balance_REQ>(ls_, 8001, (a, req) =>
            {
                P_Club_Get_Balance_RES res = new P_Club_Get_Balance_RES { relay_gc_key = req.relay_gc_key };
                foreach (Club club in s_world.ClubsOf(a.user_no).Where(c => null == req.club_no_list || 0 == req.club_no_list.Count || req.club_no_list.Contains(c.club_no)))
                    res.datas.Add(new ClubPackets.P_Club_Balance { club_no = club.club_no, club_chip = club.Member(a.user_no).chip, club_balance = club.balance });
                return res;
            });
        }

        private static bool ChipRequestNotice(Club club_, ClubMember m_)
        {
            return MayUse(m_, ClubPermissions.PermissionCodes.SendOutChipsAndCredits) && club_.chip_requests.Count > 0;
        }

        private static void Chosen(Club club_, List<long> user_nos_, ClubPackets.P_Split_v2 split_, List<ClubPackets._s_club_member_sel> datas_, ref ErrorCode2 err_)
        {
            if (null == club_)
                return;
            List<ClubMember> chosen = (user_nos_ ?? new List<long>()).Select(club_.Member).Where(m => null != m).ToList();
            if (0 == chosen.Count)
                err_ = ErrorCode2.club_not_member;
            split_.total_cnt = (uint)chosen.Count;
            foreach (ClubMember m in chosen)
                datas_.Add(new ClubPackets._s_club_member_sel { UserData = ClubUser(m), club_chip = m.chip });
        }

        // The counter sends chips out to each member chosen, or claims them back (all he holds for 0); each member hears of it.
        private static ErrorCode2 Trade(Account a_, ClubPackets._s_club_sendout_claimback_data data_, TransferAction2 type_)
        {
            bool out_ = TransferAction2.send_out == type_;
            Club club = MenuClub(data_.club_no, a_.user_no, out_ ? ClubPermissions.PermissionCodes.SendOutChipsAndCredits : ClubPermissions.PermissionCodes.ClaimBackChipsAndCredits, 0, out _, out ErrorCode2 err);
            if (null == club)
                return err;
            List<ClubMember> chosen = (data_.user_no_list ?? new List<long>()).Select(club.Member).Where(m => null != m).ToList();
            if (0 == chosen.Count)
                return ErrorCode2.club_not_member;
            if (data_.chip < 0 || (out_ && 0 == data_.chip))
                return ErrorCode2.private_api_invalid_parameter;
            if (out_ ? club.balance < data_.chip * chosen.Count : chosen.Any(m => m.chip < data_.chip))
                return ErrorCode2.club_chip_lack;
            foreach (ClubMember m in chosen)
            {
                Move(club, a_.user_no, m, type_, out_ || 0 != data_.chip ? data_.chip : m.chip);
                Push(m.user_no, new P_Club_SendOut_ClaimBack_INFO { type = out_ ? TicketAction.send_out : TicketAction.claim_back, club_no = club.club_no });
            }
            return ErrorCode2.no_error;
        }

        private static void Move(Club club_, long manager_no_, ClubMember m_, TransferAction2 type_, long chip_)
        {
            bool out_ = TransferAction2.send_out == type_;
            m_.chip += out_ ? chip_ : -chip_;
            club_.balance += out_ ? -chip_ : chip_;
            club_.trades.Add(new ClubTrade { manager_no = manager_no_, member_no = m_.user_no, type = type_, chip = chip_, date_s = NowMs / 1000 });
            Console.WriteLine("LS club " + club_.club_id + ": " + chip_ + " chips " + (out_ ? "sent out to " : "claimed back from ") + m_.user_no);
        }

        // A member's club chips move: his lobbies hear of it as of a send-out, and ask for his chips again.
        public static void MoveChips(World world_, int club_no_, ClubMember m_, long chip_)
        {
            m_.chip += chip_;
            if (null != world_.tour_ls)
                TournamentAnswers.Push(world_.tour_ls, m_.user_no, new P_Club_SendOut_ClaimBack_INFO { club_no = club_no_ });
        }

        private static P_Club_Trade_Record_RES TradeRecord(Account a_, P_Club_Trade_Record_REQ req_)
        {
            P_Club_Trade_Record_RES res = new P_Club_Trade_Record_RES
            {
                club_no = req_.club_no, start_time = req_.start_time, end_time = req_.end_time, trade_ty = req_.trade_ty, order = req_.order,
                s_idx = req_.s_idx, page_size = req_.page_size, search = req_.search
            };
            Club club = MemberClub(req_.club_no, a_.user_no, out res.err_cd);
            if (null == club)
                return res;
            ClubMember me = club.Member(a_.user_no);
            res.time_zone_minute = club.time_zone_minute;
            res.club_chip = me.chip;
            res.is_chip_request_noti = ChipRequestNotice(club, me);
            // A player sees his own trades, chips sent out to him as a plus (1); the counter's managers see all, from the club's side (2: a minus).
            bool club_side = ClubPermissions.IsManagerOrMaster(me.role);
            string search = (req_.search ?? "").Trim();
            List<ClubTrade> shown = club.trades.Where(t => (club_side || t.member_no == a_.user_no)
                && (TransferAction.all == req_.trade_ty || TransferAction.none == req_.trade_ty || (byte)t.type == (byte)req_.trade_ty)
                && (0 == req_.start_time || t.date_s >= req_.start_time) && (0 == req_.end_time || t.date_s < req_.end_time)
                && (0 == search.Length || ViewUser(club, t.member_no).user_name.IndexOf(search, StringComparison.OrdinalIgnoreCase) >= 0 || ViewUser(club, t.member_no).user_id == search)).ToList();
            // Order 2: the newest first.
            if (2 == req_.order)
                shown.Reverse();
            res.total_cnt = shown.Count;
            foreach (ClubTrade t in shown.Skip(Math.Max(req_.s_idx, 0)).Take(Math.Max(req_.page_size, 0)))
            {
                res.data_list.Add(new ClubPackets._s_club_trade_data
                {
                    manager = ViewUser(club, t.manager_no), manager_club_name = club.name, member = ViewUser(club, t.member_no), member_club_name = club.name, date = t.date_s,
                    trade_ty = t.type, change_balance = t.chip, plus_or_minus = (byte)(TransferAction2.send_out == t.type == club_side ? 2 : 1)
                });
            }
            return res;
        }

        private static PokerPackets2.P_CLUB_VIEW_USER_DATA ViewUser(Club club_, long user_no_)
        {
            Account a = s_world.ByUserNo(user_no_);
            return new PokerPackets2.P_CLUB_VIEW_USER_DATA { user_id = UserId(a), user_name = a?.nickname ?? "", role = club_.Member(user_no_)?.role ?? "", country_code = "US" };
        }
    }
}
