// Stand-in for the game's lobby server (LS): the histories of T-dollars, tickets and live tickets the accounts keep, and
// coupons (data.json "coupons") that add to them, in the game's own packets.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using tortenia;

namespace Server
{
    public static class WalletAnswers
    {
        public static void Register(LobbyServer ls_, ApiServer api_, World world_)
        {
            ls_.On(90, 1311, (c, po, key) => TDollarHistory(c, po, world_));
            ls_.On(90, 1331, (c, po, key) => TicketHistory(c, po, world_));
            ls_.On(90, 1341, (c, po, key) => LiveTicketHistory(c, po, world_));
            ls_.On(90, 1301, (c, po, key) => Coupon(c, po, world_));
            // give EMAIL KIND AMOUNT [TICKET_NO]: an award to an account (T-dollars, or tickets of data.json "tickets"),
            // as a tournament's prize gives it; a negative amount takes it back.
            Commands.On("give", (w, ls, words) => Console.WriteLine(Give(w, words)));
        }

        private static string Give(World world_, string[] words_)
        {
            Account a = world_.Find(words_.ElementAtOrDefault(1) ?? "");
            if (null == a || words_.Length < 4 || !Enum.TryParse(words_[2], out ItemKind kind) || !long.TryParse(words_[3], out long amount))
                return "give EMAIL KIND AMOUNT [TICKET_NO]";
            int ticket_no = 4 < words_.Length ? int.Parse(words_[4]) : 0;
            lock (world_)
            {
                if (!a.Change(kind, ticket_no, amount, "award", ""))
                    return "give: " + a.email + " holds only " + a.Balance(kind) + " " + kind;
                world_.Save();
                return a.email + ": " + a.Balance(kind) + " " + kind;
            }
        }

        // One page of a history (a page size of 0: all from the start index).
        private static List<WalletLog> Page(List<WalletLog> all_, int s_idx_, int page_size_)
        {
            return all_.Skip(Math.Max(0, s_idx_)).Take(0 < page_size_ ? page_size_ : all_.Count).ToList();
        }

        private static void TDollarHistory(LobbyConnection c_, PacketObject po_, World world_)
        {
            ProfileMessages.P_ME_TDollar_History_REQ req = new ProfileMessages.P_ME_TDollar_History_REQ();
            if (!req.read(po_) || null == c_.Account)
                return;
            ProfileMessages.P_ME_TDollar_History_RES res = new ProfileMessages.P_ME_TDollar_History_RES
            {
                request_uid = req.request_uid, view_uid = req.view_uid, ft_history_ty = req.ft_history_ty, s_idx = req.s_idx, page_size = req.page_size,
                db_start_idx = req.db_start_idx, kyc_state = (ReviewStatus)c_.Account.kyc_state
            };
            lock (world_)
            {
                List<WalletLog> all = c_.Account.History(ItemKind.tdollar, 0, (int)req.ft_history_ty);
                res.total_cnt = all.Count;
                res.datas = Page(all, req.s_idx, req.page_size).Select(l => new ClubPackets.P_TDollar_History
                {
                    log_time = l.time, title_multi_lang_code = l.title, content = l.content, tdollar_amount = l.amount
                }).ToList();
            }
            Console.WriteLine("LS T-dollar history (" + req.ft_history_ty + "): " + res.total_cnt);
            c_.Send(res);
        }

        private static void TicketHistory(LobbyConnection c_, PacketObject po_, World world_)
        {
            ProfileMessages.P_ME_Ticket_History_REQ req = new ProfileMessages.P_ME_Ticket_History_REQ();
            if (!req.read(po_) || null == c_.Account)
                return;
            ProfileMessages.P_ME_Ticket_History_RES res = new ProfileMessages.P_ME_Ticket_History_RES
            {
                request_uid = req.request_uid, view_uid = req.view_uid, ticket_no = req.ticket_no, ft_history_ty = req.ft_history_ty, s_idx = req.s_idx,
                page_size = req.page_size, db_start_idx = req.db_start_idx, is_request_ticket_list = req.is_request_ticket_list
            };
            lock (world_)
            {
                Account a = c_.Account;
                // Asked for no ticket in particular, the history is that of the list's first ticket, which the popup shows first.
                res.ticket_no = 0 != req.ticket_no ? req.ticket_no : a.tickets.FirstOrDefault(t => ItemKind.live_ticket != t.kind)?.ticket_no ?? 0;
                List<WalletLog> all = a.wallet_log.Where(l => ItemKind.tdollar != l.kind && ItemKind.live_ticket != l.kind && (0 == res.ticket_no || l.ticket_no == res.ticket_no)
                    && (ClaimFilter.used == req.ft_history_ty ? l.amount < 0 : ClaimFilter.earned == req.ft_history_ty ? 0 < l.amount : true)).Reverse().ToList();
                res.total_cnt = all.Count;
                res.datas = Page(all, req.s_idx, req.page_size).Select(l => new ClubPackets.P_Ticket_History
                {
                    log_time = l.time, title_multi_lang_code = l.title, content = l.content, ticket_amount = l.amount
                }).ToList();
                if (req.is_request_ticket_list)
                    res.ticket_list = a.tickets.Where(t => ItemKind.live_ticket != t.kind).Select(t => new ClubPackets.P_Ticket
                    {
                        ticket_no = t.ticket_no, ticket_cnt = t.count, ticket_img = (string)LobbyEventAnswers.Ticket(world_, t.ticket_no)?["img"] ?? ""
                    }).ToList();
            }
            c_.Send(res);
        }

        private static void LiveTicketHistory(LobbyConnection c_, PacketObject po_, World world_)
        {
            ProfileMessages.P_ME_Live_Ticket_History_REQ req = new ProfileMessages.P_ME_Live_Ticket_History_REQ();
            if (!req.read(po_) || null == c_.Account)
                return;
            ProfileMessages.P_ME_Live_Ticket_History_RES res = new ProfileMessages.P_ME_Live_Ticket_History_RES
            {
                request_uid = req.request_uid, view_uid = req.view_uid, live_ticket_no = req.live_ticket_no, ft_history_ty = req.ft_history_ty, s_idx = req.s_idx,
                page_size = req.page_size, db_start_idx = req.db_start_idx, is_request_ticket_list = req.is_request_ticket_list
            };
            lock (world_)
            {
                Account a = c_.Account;
                res.live_ticket_no = 0 != req.live_ticket_no ? req.live_ticket_no : a.tickets.FirstOrDefault(t => ItemKind.live_ticket == t.kind)?.ticket_no ?? 0;
                List<WalletLog> all = a.History(ItemKind.live_ticket, res.live_ticket_no, (int)req.ft_history_ty);
                res.total_cnt = all.Count;
                res.datas = Page(all, req.s_idx, req.page_size).Select(l => new ClubPackets.P_Live_Ticket_History
                {
                    log_time = l.time, title_multi_lang_code = l.title, content = l.content, ticket_amount = l.amount
                }).ToList();
                if (req.is_request_ticket_list)
                    res.ticket_list = a.tickets.Where(t => ItemKind.live_ticket == t.kind).Select(t =>
                    {
                        JObject about = LobbyEventAnswers.Ticket(world_, t.ticket_no) ?? new JObject();
                        return new ClubPackets.P_Live_Ticket { live_ticket_no = t.ticket_no, ticket_cnt = t.count, brand_2 = (string)about["brand_2"] ?? "", ticket_value = (int?)about["value"] ?? 0 };
                    }).ToList();
            }
            c_.Send(res);
        }

        /// <summary>
        /// A coupon of data.json, once an account, within its dates and its limit of uses: its rewards (T-dollars, diamonds,
        /// tickets) go to the account and its history. Each refusal has the code the coupon popup shows.
        /// </summary>
        private static void Coupon(LobbyConnection c_, PacketObject po_, World world_)
        {
            ProfileMessages.P_ME_Coupon_Reward_REQ req = new ProfileMessages.P_ME_Coupon_Reward_REQ();
            if (!req.read(po_) || null == c_.Account)
                return;
            ProfileMessages.P_ME_Coupon_Reward_RES res = new ProfileMessages.P_ME_Coupon_Reward_RES { request_uid = req.request_uid, coupon_code = req.coupon_code };
            string code = (req.coupon_code ?? "").Trim().ToUpperInvariant();
            JObject coupon = world_.DataList("coupons").OfType<JObject>().FirstOrDefault(k => code == ((string)k["code"]).ToUpperInvariant());
            long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            Account a = c_.Account;
            lock (world_)
            {
                world_.coupon_uses.TryGetValue(code, out int uses);
                if (null == coupon)
                    res.err_cd = ErrorCode2.coupon_invalid;
                else if (now < ((long?)coupon["start"] ?? 0))
                    res.err_cd = ErrorCode2.coupon_not_started;
                else if (null != coupon["end"] && (long)coupon["end"] < now)
                    res.err_cd = ErrorCode2.coupon_expired;
                else if (a.used_coupons.Contains(code))
                    res.err_cd = ErrorCode2.coupon_already_used;
                else if (null != coupon["limit"] && (int)coupon["limit"] <= uses)
                    res.err_cd = ErrorCode2.coupon_limit_over;
                else
                {
                    a.used_coupons.Add(code);
                    world_.coupon_uses[code] = uses + 1;
                    foreach (JObject reward in (coupon["rewards"] as JArray ?? new JArray()).OfType<JObject>())
                    {
                        ClubPackets.P_Coupon_Reward given = reward.ToObject<ClubPackets.P_Coupon_Reward>();
                        if (ItemKind.jewel == given.reward_ty)
                            a.jewel += given.reward_amount;
                        else
                            a.Change(given.reward_ty, (int?)reward["ticket_no"] ?? 0, given.reward_amount, "coupon", code);
                        res.reward_list.Add(given);
                    }
                    world_.Save();
                }
            }
            Console.WriteLine("LS coupon " + code + ": " + (ErrorCode2.no_error == res.err_cd ? res.reward_list.Count + " rewards" : res.err_cd.ToString()));
            c_.Send(res);
        }
    }
}
