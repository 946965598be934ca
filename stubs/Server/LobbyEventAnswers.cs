// Stand-in for the game's lobby server (LS): banners, live events and the passport (registration, redeeming T-dollars
// with the partners, my tickets), from the events data.json holds and what the accounts keep, in the game's own packets.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using tortenia;

namespace Server
{
    public static class LobbyEventAnswers
    {
        public static void Register(LobbyServer ls_, ApiServer api_, World world_)
        {
            ls_.On(94, 1011, (c, po, key) => Banners(c, po, world_));
            ls_.On(94, 1021, (c, po, key) => BannerTour(c, po, world_));
            ls_.On(91, 2183, (c, po, key) => LiveTourList(c, po, world_));
            ls_.On(91, 2186, (c, po, key) => { });
            ls_.On(91, 2187, (c, po, key) => LiveTourDetail(c, po, world_));
            ls_.On(91, 2155, (c, po, key) => LiveTourRegister(c, po, world_));
            ls_.On(91, 2157, (c, po, key) => LiveTourCancel(c, po, world_));
            ls_.On(91, 2189, (c, po, key) => RedeemBefore(c, po, world_));
            ls_.On(91, 2159, (c, po, key) => Redeem(c, po, world_, new LiveTourPackets.P_Live_Tour_Register_RALVEREL_REQ()));
            ls_.On(91, 2151, (c, po, key) => Redeem(c, po, world_, new LiveTourPackets.P_Live_Tour_Redeem_Luxonpay_REQ()));
            ls_.On(91, 2149, (c, po, key) => Redeem(c, po, world_, new LiveTourPackets.P_Live_Tour_Redeem_Amazon_REQ()));
            ls_.On(90, 1321, (c, po, key) => Redeem(c, po, world_, new ProfileMessages.P_ME_TDollar_Redeem_REQ()));
            ls_.On(91, 2161, (c, po, key) => MyTickets(c, po, world_));
        }

        // The error a redeem or a buy-in gets when the account holds too few T-dollars or tickets.
        public const ErrorCode2 NotEnough = ErrorCode2.mtt_not_enough_point;

        private static void Banners(LobbyConnection c_, PacketObject po_, World world_)
        {
            ProtocolMessages.P_Banner_List_REQ req = new ProtocolMessages.P_Banner_List_REQ();
            if (!req.read(po_))
                return;
            ProtocolMessages.P_Banner_List_RES res = new ProtocolMessages.P_Banner_List_RES { request_uid = req.request_uid };
            res.list = world_.DataList("banners").Select(b => b.ToObject<ClubPackets.P_Banner>()).ToList();
            Console.WriteLine("LS banners: " + res.list.Count);
            c_.Send(res);
        }

        // The tournament a banner or a link names, of those the tournaments' answers keep.
        private static void BannerTour(LobbyConnection c_, PacketObject po_, World world_)
        {
            ProtocolMessages.P_Banner_Get_Tour_REQ req = new ProtocolMessages.P_Banner_Get_Tour_REQ();
            if (!req.read(po_))
                return;
            Tournament tour = world_.Tour(req.link_no);
            ProtocolMessages.P_Banner_Get_Tour_RES res = new ProtocolMessages.P_Banner_Get_Tour_RES
            {
                request_uid = req.request_uid, err_cd = null == tour ? ErrorCode2.db_mtt_not_exist_tour : ErrorCode2.no_error, banner_ty = req.banner_ty,
                link_no = req.link_no, link_stage = req.link_stage
            };
            if (null != tour)
            {
                lock (world_)
                {
                    res.find_tour.Add(TournamentAnswers.Base(tour));
                }
            }
            Console.WriteLine("LS banner tour " + req.link_no + ": " + (null == tour ? "no such tournament" : tour.name));
            c_.Send(res);
        }

        private static JObject LiveTour(World world_, int live_tour_no_)
        {
            return world_.DataList("live_tours").OfType<JObject>().FirstOrDefault(t => live_tour_no_ == (int)t["live_tour_no"]);
        }

        private static bool Open(JObject tour_)
        {
            return (bool)tour_["enable_register"] && DateTimeOffset.UtcNow.ToUnixTimeSeconds() < (long)tour_["start_time"];
        }

        /// <summary>
        /// The answer to the list request, with the brands and the tours registered when asked, then the page of tours of
        /// the brand asked ("" for all; a page size of 0 for all from the start index), registered ones only when asked.
        /// </summary>
        private static void LiveTourList(LobbyConnection c_, PacketObject po_, World world_)
        {
            LiveTourPackets.P_Live_Tour_List_Start_REQ req = new LiveTourPackets.P_Live_Tour_List_Start_REQ();
            if (!req.read(po_) || null == c_.Account)
                return;
            LiveTourPackets.P_Live_Tour_List_Start_RES res = new LiveTourPackets.P_Live_Tour_List_Start_RES
            {
                request_uid = req.request_uid, view_uid = req.view_uid, s_idx = req.s_idx, page_size = req.page_size, brand_2 = req.brand_2,
                is_reg_view_list = req.is_reg_view_list, is_req_filter_brand_list = req.is_req_filter_brand_list,
                is_req_register_tour_list = req.is_req_register_tour_list, only_register_tour = req.only_register_tour
            };
            List<int> registered;
            lock (world_)
            {
                registered = c_.Account.live_tours.Select(e => e.live_tour_no).ToList();
            }
            if (req.is_req_filter_brand_list)
                res.ft_brand_list = world_.DataList("live_brands").Select(b => b.ToObject<ClubPackets.P_Live_Brand>()).ToList();
            if (req.is_req_register_tour_list)
                res.register_tour_list = registered;
            c_.Send(res);
            List<JObject> tours = world_.DataList("live_tours").OfType<JObject>().Where(t =>
                (string.IsNullOrEmpty(req.brand_2) || req.brand_2 == (string)t["brand_2"]) && (!req.only_register_tour || registered.Contains((int)t["live_tour_no"]))).ToList();
            LiveTourPackets.P_Live_Tour_List_Update_INFO page = new LiveTourPackets.P_Live_Tour_List_Update_INFO
            {
                view_uid = req.view_uid, s_idx = req.s_idx, page_size = req.page_size, brand_2 = req.brand_2, is_reg_view_list = req.is_reg_view_list,
                only_register_tour = req.only_register_tour, total_cnt = tours.Count
            };
            page.datas = tours.Skip(Math.Max(0, req.s_idx)).Take(0 < req.page_size ? req.page_size : tours.Count).Select(t => new ClubPackets.P_Live_Tour_Item
            {
                live_tour_no = (int)t["live_tour_no"], name = (string)t["name"], SecondaryBrand = (string)t["brand_2"], buyin = (long)t["buyin"],
                start_time = (long)t["start_time"], venue = (string)t["venue"], enable_register = Open(t)
            }).ToList();
            Console.WriteLine("LS live tours " + (string.IsNullOrEmpty(req.brand_2) ? "(all brands)" : req.brand_2) + ": " + page.datas.Count);
            c_.Send(page);
        }

        private static void LiveTourDetail(LobbyConnection c_, PacketObject po_, World world_)
        {
            LiveTourPackets.P_Live_Tour_List_Detail_REQ req = new LiveTourPackets.P_Live_Tour_List_Detail_REQ();
            if (!req.read(po_) || null == c_.Account)
                return;
            JObject tour = LiveTour(world_, req.live_tour_no);
            LiveTourPackets.P_Live_Tour_List_Detail_RES res = null == tour ? new LiveTourPackets.P_Live_Tour_List_Detail_RES { err_cd = ErrorCode2.db_mtt_not_exist_tour }
                : tour.ToObject<LiveTourPackets.P_Live_Tour_List_Detail_RES>();
            res.request_uid = req.request_uid;
            res.live_tour_no = req.live_tour_no;
            if (null != tour)
            {
                Account a = c_.Account;
                lock (world_)
                {
                    LiveEntry entry = a.live_tours.Find(e => e.live_tour_no == req.live_tour_no);
                    res.registered = null != entry;
                    res.kyc_state = (ReviewStatus)a.kyc_state;
                    res.tdollar = a.Balance(ItemKind.tdollar);
                    HeldTicket ticket = LiveTicketFor(world_, a, (string)tour["brand_2"]);
                    res.created_live_ticket = null != ticket;
                    res.live_ticket = null == ticket ? 0 : ticket.count;
                }
                res.enable_register = Open(tour);
            }
            c_.Send(res);
        }

        // A live ticket the account holds for the tour's brand.
        private static HeldTicket LiveTicketFor(World world_, Account a_, string brand_2_)
        {
            return a_.tickets.Find(t => ItemKind.live_ticket == t.kind && 0 < t.count && brand_2_ == (string)Ticket(world_, t.ticket_no)?["brand_2"]);
        }

        /// <summary>
        /// The ticket data.json describes under ticket_no_ (null when there is none).
        /// </summary>
        public static JObject Ticket(World world_, int ticket_no_)
        {
            return world_.DataList("tickets").OfType<JObject>().FirstOrDefault(t => ticket_no_ == (int)t["ticket_no"]);
        }

        // The kind of the ticket data.json describes under ticket_no_ (a stage 1 ticket when it names none).
        public static ItemKind TicketKind(World world_, int ticket_no_)
        {
            return Ticket(world_, ticket_no_)?["kind"]?.ToObject<ItemKind>() ?? ItemKind.stage_1_ticket;
        }

        /// <summary>
        /// Registration takes the buy-in in T-dollars, or one live ticket of the tour's brand; a tour that doesn't exist,
        /// is closed (value 3) or already registered is refused.
        /// </summary>
        private static void LiveTourRegister(LobbyConnection c_, PacketObject po_, World world_)
        {
            LiveTourPackets.P_Live_Tour_Register_REQ req = new LiveTourPackets.P_Live_Tour_Register_REQ();
            if (!req.read(po_) || null == c_.Account)
                return;
            LiveTourPackets.P_Live_Tour_Register_RES res = new LiveTourPackets.P_Live_Tour_Register_RES
            {
                request_uid = req.request_uid, live_tour_no = req.live_tour_no, buyin_ticket = req.buyin_ticket, code = ""
            };
            JObject tour = LiveTour(world_, req.live_tour_no);
            Account a = c_.Account;
            lock (world_)
            {
                HeldTicket ticket = null == tour ? null : LiveTicketFor(world_, a, (string)tour["brand_2"]);
                if (null == tour)
                    res.err_cd = ErrorCode2.db_mtt_not_exist_tour;
                else if (!Open(tour))
                    res.err_cd = ErrorCode2.no_error_value_3;
                else if (a.live_tours.Exists(e => e.live_tour_no == req.live_tour_no))
                    res.err_cd = ErrorCode2.db_mtt_already_registered;
                else if (req.buyin_ticket ? null == ticket || !a.Change(ItemKind.live_ticket, ticket.ticket_no, -1, "live_tour_register", (string)tour["name"])
                    : !a.Change(ItemKind.tdollar, 0, -(long)tour["buyin"], "live_tour_register", (string)tour["name"]))
                    res.err_cd = NotEnough;
                else
                {
                    a.live_tours.Add(new LiveEntry { live_tour_no = req.live_tour_no, by_ticket = req.buyin_ticket });
                    world_.Save();
                    res.name = (string)tour["name"];
                    res.brand = (string)tour["brand"];
                    res.reg_dt = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
                    res.email = a.email;
                    res.enable_cancel = true;
                }
            }
            Console.WriteLine("LS live tour " + req.live_tour_no + " register: " + res.err_cd);
            c_.Send(res);
        }

        // A cancelled registration gives back what paid for it.
        private static void LiveTourCancel(LobbyConnection c_, PacketObject po_, World world_)
        {
            LiveTourPackets.P_Live_Tour_Cancel_REQ req = new LiveTourPackets.P_Live_Tour_Cancel_REQ();
            if (!req.read(po_) || null == c_.Account)
                return;
            LiveTourPackets.P_Live_Tour_Cancel_RES res = new LiveTourPackets.P_Live_Tour_Cancel_RES { request_uid = req.request_uid, live_tour_no = req.live_tour_no };
            JObject tour = LiveTour(world_, req.live_tour_no);
            Account a = c_.Account;
            lock (world_)
            {
                LiveEntry entry = a.live_tours.Find(e => e.live_tour_no == req.live_tour_no);
                if (null == tour || null == entry)
                {
                    res.err_cd = ErrorCode2.db_mtt_not_exist_tour;
                }
                else
                {
                    a.live_tours.Remove(entry);
                    int ticket_no = world_.DataList("tickets").OfType<JObject>().Where(t => "live_ticket" == (string)t["kind"] && (string)tour["brand_2"] == (string)t["brand_2"])
                        .Select(t => (int)t["ticket_no"]).FirstOrDefault();
                    if (entry.by_ticket)
                        a.Change(ItemKind.live_ticket, ticket_no, 1, "live_tour_cancel", (string)tour["name"]);
                    else
                        a.Change(ItemKind.tdollar, 0, (long)tour["buyin"], "live_tour_cancel", (string)tour["name"]);
                    world_.Save();
                    res.name = (string)tour["name"];
                    res.brand = (string)tour["brand"];
                    res.cancel_ticket_yn = entry.by_ticket;
                }
            }
            c_.Send(res);
        }

        /// <summary>
        /// Asked before a redeem with a partner (the provider echoed): the T-dollars held and the identity check's state.
        /// </summary>
        private static void RedeemBefore(LobbyConnection c_, PacketObject po_, World world_)
        {
            LiveTourPackets.P_Live_Tour_Redeem_Before_REQ req = new LiveTourPackets.P_Live_Tour_Redeem_Before_REQ();
            if (!req.read(po_) || null == c_.Account)
                return;
            LiveTourPackets.P_Live_Tour_Redeem_Before_RES res = new LiveTourPackets.P_Live_Tour_Redeem_Before_RES
            {
                request_uid = req.request_uid, relay_client_val = req.relay_client_val, kyc_state = (ReviewStatus)c_.Account.kyc_state, luxonpay_state = RequestState.none
            };
            lock (world_)
            {
                res.tdollar = c_.Account.Balance(ItemKind.tdollar);
            }
            Console.WriteLine("LS redeem before (" + (PaymentProvider)req.relay_client_val + "): " + res.tdollar + " T$");
            c_.Send(res);
        }

        /// <summary>
        /// A redeem of T-dollars (to a partner, or the profile's own): a positive amount the account holds, and for the
        /// partners that need one a nickname or an e-mail; the answer carries the T-dollars left and where it went.
        /// </summary>
        private static void Redeem(LobbyConnection c_, PacketObject po_, World world_, pk_encoder req_)
        {
            if (!req_.read(po_) || null == c_.Account)
                return;
            long amount;
            string to = c_.Account.email;
            switch (req_)
            {
                case LiveTourPackets.P_Live_Tour_Register_RALVEREL_REQ q: amount = q.tdollar_amount; to = q.ralverel_nickname; break;
                case LiveTourPackets.P_Live_Tour_Redeem_Amazon_REQ q: amount = q.tdollar_amount; to = q.email; break;
                case LiveTourPackets.P_Live_Tour_Redeem_Luxonpay_REQ q: amount = q.tdollar_amount; break;
                default: amount = ((ProfileMessages.P_ME_TDollar_Redeem_REQ)req_).tdollar_amount; break;
            }
            Account a = c_.Account;
            ErrorCode2 err;
            long left;
            lock (world_)
            {
                err = amount <= 0 || string.IsNullOrWhiteSpace(to) ? ErrorCode2.common_invalid_parameter
                    : a.Change(ItemKind.tdollar, 0, -amount, "tdollar_redeem", req_.GetType().Name.Replace("_REQ", "").Replace("P_", "") + " " + to) ? ErrorCode2.no_error : NotEnough;
                left = a.Balance(ItemKind.tdollar);
                world_.Save();
            }
            Console.WriteLine("LS redeem " + amount + " T$ to " + to + ": " + err);
            pk_encoder res;
            switch (req_)
            {
                case LiveTourPackets.P_Live_Tour_Register_RALVEREL_REQ q:
                    res = new LiveTourPackets.P_Live_Tour_Register_RALVEREL_RES { err_cd = err, ralverel_nickname = q.ralverel_nickname, tdollar_amount = amount, tdollar = left, email = a.email };
                    break;
                case LiveTourPackets.P_Live_Tour_Redeem_Amazon_REQ q:
                    res = new LiveTourPackets.P_Live_Tour_Redeem_Amazon_RES { err_cd = err, email = q.email, tdollar_amount = amount, tdollar = left };
                    break;
                case LiveTourPackets.P_Live_Tour_Redeem_Luxonpay_REQ _:
                    res = new LiveTourPackets.P_Live_Tour_Redeem_Luxonpay_RES { err_cd = err, tdollar_amount = amount, tdollar = left, email = a.email };
                    break;
                default:
                    res = new ProfileMessages.P_ME_TDollar_Redeem_RES { err_cd = err, tdollar_amount = amount, tdollar = left, email = a.email };
                    break;
            }
            res.request_uid = req_.request_uid;
            c_.Send(res);
        }

        // The satellite tickets held, with their names and pictures from data.json.
        private static void MyTickets(LobbyConnection c_, PacketObject po_, World world_)
        {
            LiveTourPackets.P_My_Ticket_List_REQ req = new LiveTourPackets.P_My_Ticket_List_REQ();
            if (!req.read(po_) || null == c_.Account)
                return;
            List<ClubPackets.P_My_Ticket> tickets;
            lock (world_)
            {
                tickets = c_.Account.tickets.Where(t => 0 < t.count && ItemKind.live_ticket != t.kind).Select(t =>
                {
                    JObject about = Ticket(world_, t.ticket_no) ?? new JObject();
                    return new ClubPackets.P_My_Ticket
                    {
                        name = (string)about["name"] ?? "", ticket_cnt = t.count, ticket_img = (string)about["img"] ?? "", expire = (long?)about["expire"] ?? 0,
                        satl_stage = about["stage"]?.ToObject<LevelStage>() ?? LevelStage.none, is_generic_ticket = ItemKind.generic_ticket == t.kind
                    };
                }).ToList();
            }
            LiveTourPackets.P_My_Ticket_List_RES res = new LiveTourPackets.P_My_Ticket_List_RES
            {
                request_uid = req.request_uid, s_idx = req.s_idx, page_size = req.page_size, total_cnt = tickets.Count,
                tickets = tickets.Skip(Math.Max(0, req.s_idx)).Take(0 < req.page_size ? req.page_size : tickets.Count).ToList()
            };
            c_.Send(res);
        }
    }
}
