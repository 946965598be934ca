// Stand-in for the game's servers: the shop and casino answers (products, purchases that are never paid, free casino
// chips and redeem, the casino lobby and its games, the web shop and wallet pages), in the game's own packets and JSON.
using System;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json.Linq;
using tortenia;

namespace Server
{
    /// <summary>
    /// Binds HTTP paths, each with a sub-key, and lobby-server packet handlers to the shop and
    /// casino answers, all of which read their catalogues from the world's "shop" and "casino" data
    /// and treat a missing section as empty. A lobby handler first reads its request packet and
    /// returns without any reply if the read fails or the connection has no account; otherwise it
    /// echoes the request_uid in its answer. Changes that move diamonds, chips, T-dollars, wallets
    /// or purchase keys are made inside lock (world_) and then saved with world_.Save().
    /// MembershipOf counts a membership only while its expiry is still ahead, and that result
    /// decides casino launch links, the free-chip tier and the is_membership flag. HTTP answers are
    /// either JSON objects carrying a result code or small HTML pages built by Page.
    /// </summary>
    public static class ShopAnswers
    {
        // The casino's refusal whose code names the message the client shows (ErrorCode2.private_api_ggpass).
        public const int CasinoRefused = -400099;

        public static void Register(LobbyServer ls_, ApiServer api_, World world_)
        {
            api_.On("/conf", "1", req => ClientInfo(api_.Answer(req), world_));
            api_.On("/conf", "10", req => CasinoMaintenance(world_));
            api_.On("/slotcasino", "1", req => GameList(req, world_));
            api_.On("/slotcasino", "2", req => LaunchUrl(req, api_, world_));
            api_.On("/casino", "", req => GamePage(req, world_));
            foreach (string p in new[] { "", "1", "3" })
            {
                api_.On("/braintree", p, req => CheckoutPage("/braintree_res", req, world_));
                api_.On("/xsolla", p, req => CheckoutPage("/xsolla_res", req, world_));
            }
            api_.On("/braintree_res", "", req => Page("No payment taken", "The purchase was not paid; nothing was added."));
            api_.On("/xsolla_res", "", req => Page("No payment taken", "The purchase was not paid; nothing was added."));
            api_.On("/nft", "", req => WalletPage(req));
            api_.On("/nft_res", "", req => WalletConnected(req, ls_, world_));

            ls_.On(95, 1001, (c, po, key) => SubscriptionBefore(c, po, world_));
            ls_.On(95, 1003, (c, po, key) => SubscriptionStep1(c, po, world_));
            ls_.On(95, 1005, (c, po, key) => SubscriptionStepReset(c, po, world_));
            ls_.On(95, 1011, (c, po, key) => PurchaseBefore(c, po, world_));
            api_.On("/conf", "7", req => new JObject { ["result"] = 0, ["list"] = Shop(world_)["club_memberships"] ?? new JArray() });
            ls_.On(95, 3001, (c, po, key) => ClubMembershipInfo(c, po, world_));
            ls_.On(95, 3011, (c, po, key) => ClubMembershipStep1(c, po, world_));
            ls_.On(95, 3021, (c, po, key) => ClubMembershipPurchase(c, po, world_));
            ls_.On(95, 4001, (c, po, key) => FreeChipInfo(c, po, world_));
            ls_.On(95, 4003, (c, po, key) => FreeChipSet(c, po, world_));
            ls_.On(95, 4005, (c, po, key) => Redeem(c, po, world_));
            ls_.On(95, 4011, (c, po, key) => CasinoChipBefore(c, po, world_));
            ls_.On(90, 2201, (c, po, key) => ChipView(c, po, new ProfileMessages.P_Casino_Chip_View_Start_REQ(), true));
            ls_.On(90, 2203, (c, po, key) => ChipView(c, po, new ProfileMessages.P_Casino_Chip_View_End_INFO(), false));
        }

        private static JObject Shop(World world_) => world_.Data["shop"] as JObject ?? new JObject();

        private static JObject Casino(World world_) => world_.Data["casino"] as JObject ?? new JObject();

        private static long NowMs => DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();

        /// <summary>
        /// The membership the account holds now: none once it has run out.
        /// </summary>
        public static byte MembershipOf(Account account_)
        {
            return account_.membership_expire_ms > NowMs ? account_.membership : (byte)0;
        }

        /// <summary>
        /// What the lobby-server login tells of the account for the shop and casino: the id its pages name it by, its
        /// membership (a given one: nothing here sells one) and its balances.
        /// </summary>
        public static void LoginState(ProfileMessages.P_CONN_Login_V2_RES res_, Account account_)
        {
            byte membership = MembershipOf(account_);
            res_.UserData.user_id = account_.email;
            res_.membership_ty = 0 == membership ? ProductKind2.none : ProductKind2.gift;
            res_.membership = (TicketTier)membership;
            res_.membership_expire = 0 == membership ? 0 : account_.membership_expire_ms / 1000;
            foreach (ItemKind kind in new[] { ItemKind.tdollar, ItemKind.jewel, ItemKind.casino_chip, ItemKind.stage_1_ticket, ItemKind.stage_2_ticket,
                ItemKind.stage_final_ticket, ItemKind.live_ticket })
                res_.balances.Add(account_.BalanceOf(kind));
        }

        // The client config with the shop's product lists and whether the casino is open.
        private static JObject ClientInfo(JObject info_, World world_)
        {
            JObject shop = Shop(world_);
            info_["list"] = shop["diamonds"] ?? new JArray();
            info_["list2"] = shop["memberships"] ?? new JArray();
            info_["list3"] = shop["casino_chips"] ?? new JArray();
            info_["casinobtn_yn"] = (bool?)Casino(world_)["open"] ?? false;
            return info_;
        }

        private static JObject CasinoMaintenance(World world_)
        {
            JObject m = Casino(world_)["maintenance"] as JObject ?? new JObject();
            return new JObject { ["result"] = 0, ["m_casino_start"] = (string)m["start"] ?? "", ["m_casino_end"] = (string)m["end"] ?? "" };
        }

        private static JObject GameList(ApiRequest req_, World world_)
        {
            if (null == world_.BySession(req_.Fields))
                return new JObject { ["result"] = ApiServer.WrongPassword, ["code"] = "" };
            JObject casino = Casino(world_);
            return new JObject { ["result"] = 0, ["code"] = "", ["slotGames"] = casino["slot_games"] ?? new JArray(), ["casinoGames"] = casino["casino_games"] ?? new JArray() };
        }

        private static JToken Game(World world_, int game_id_)
        {
            JObject casino = Casino(world_);
            return new[] { "slot_games", "casino_games" }.SelectMany(k => casino[k] as JArray ?? new JArray()).FirstOrDefault(g => (int?)g["gameid"] == game_id_);
        }

        // A game's launch link: only for a member, and for a game that is there.
        private static JObject LaunchUrl(ApiRequest req_, ApiServer api_, World world_)
        {
            Account account = world_.BySession(req_.Fields);
            int.TryParse(req_.Field("gameid"), out int game_id);
            JToken game = Game(world_, game_id);
            if (null == account || null == game)
                return new JObject { ["result"] = ApiServer.WrongPassword, ["code"] = "" };
            if (0 == MembershipOf(account))
                return new JObject { ["result"] = CasinoRefused, ["code"] = "msg_get_membership_casino" };
            return new JObject { ["result"] = 0, ["code"] = "", ["launchurl"] = api_.Host + "/casino?gameid=" + game_id + "&user_no=" + account.user_no };
        }

        // The game a launch link opens: the game itself can't be had here, so a page that names it and the chips to play.
        private static string GamePage(ApiRequest req_, World world_)
        {
            int.TryParse(req_.Field("gameid"), out int game_id);
            long.TryParse(req_.Field("user_no"), out long user_no);
            JToken game = Game(world_, game_id);
            Account account = world_.ByUserNo(user_no);
            if (null == game || null == account)
                return Page("Game not found", "No such game.");
            return Page((string)game["name"], "Casino chips: " + account.Balance(ItemKind.casino_chip));
        }

        // A checkout page names what would be bought and takes no payment: its form only leads to the result page.
        private static string CheckoutPage(string result_path_, ApiRequest req_, World world_)
        {
            string what = string.Join(", ", req_.Fields.Where(f => "login_session_key" != f.Key && "value" != f.Key).Select(f => f.Key + "=" + f.Value));
            return Page("Checkout", "Payment is not available here: nothing is charged. (" + WebUtility.HtmlEncode(what) + ")"
                + "<form action=\"" + result_path_ + "\"><button>Close</button></form>");
        }

        private static string WalletPage(ApiRequest req_)
        {
            return Page("Connect a wallet", "<form action=\"/nft_res\"><input type=\"hidden\" name=\"value\" value=\"" + WebUtility.HtmlEncode(req_.Field("value")) + "\">"
                + "<input name=\"wallet\"><button>Connect</button></form>");
        }

        // The wallet page's form: the account named by the page's value gets the wallet, and its lobby is told (90/1233).
        private static string WalletConnected(ApiRequest req_, LobbyServer ls_, World world_)
        {
            string uid = "";
            try
            {
                uid = (string)JObject.Parse(Encoding.UTF8.GetString(Convert.FromBase64String(req_.Field("value") ?? "")))["uid"] ?? "";
            }
            catch (FormatException)
            {
            }
            catch (Newtonsoft.Json.JsonException)
            {
            }
            string wallet = req_.Field("wallet") ?? "";
            Account account = world_.Find(uid);
            if (null == account || 0 == wallet.Length)
                return Page("Wallet not connected", "Unknown user or no wallet address.");
            lock (world_)
            {
                account.wallet_address = wallet;
                world_.Save();
            }
            foreach (LobbyConnection c in ls_.ConnectionsOf(account.user_no))
                c.Send(new ProfileMessages.P_Profile_Avatar_Nft_Connect_INFO { err_cd = ErrorCode2.no_error, cyverel_code = "", wallet_address = wallet });
            return Page("Wallet connected", WebUtility.HtmlEncode(wallet));
        }

        private static string Page(string title_, string body_)
        {
            return "<!DOCTYPE html><html><head><title>" + title_ + "</title></head><body><h1>" + title_ + "</h1><p>" + body_ + "</p></body></html>";
        }

        private static void SubscriptionBefore(LobbyConnection c_, PacketObject po_, World world_)
        {
            PurchasePackets.P_Purchase_Subscription_Before_REQ req = new PurchasePackets.P_Purchase_Subscription_Before_REQ();
            Account account = c_.Account;
            if (!req.read(po_) || null == account)
                return;
            JObject shop = Shop(world_);
            byte membership = MembershipOf(account);
            c_.Send(new PurchasePackets.P_Purchase_Subscription_Before_RES
            {
                request_uid = req.request_uid, err_cd = ErrorCode2.no_error, membership = (TicketTier)membership,
                product_id = 0 == membership ? "" : (string)(shop["memberships"] as JArray ?? new JArray()).FirstOrDefault(m => (byte?)m["grade"] == membership)?["id"] ?? "",
                membership_expire = 0 == membership ? 0 : account.membership_expire_ms / 1000, sbsc_purchased_token = "",
                is_braintree_of_psp = (bool?)shop["braintree"] ?? false, is_xsolla_of_sbsc = !((bool?)shop["braintree"] ?? false),
            });
        }

        // A store purchase starts with a key for a product the shop sells; the store never completes it here.
        private static void SubscriptionStep1(LobbyConnection c_, PacketObject po_, World world_)
        {
            PurchasePackets.P_Purchase_Subscription_Step1_REQ req = new PurchasePackets.P_Purchase_Subscription_Step1_REQ();
            Account account = c_.Account;
            if (!req.read(po_) || null == account)
                return;
            bool sold = (Shop(world_)["memberships"] as JArray ?? new JArray()).Any(m => (string)m["id"] == req.product_id);
            lock (world_)
            {
                account.sbsc_purchase_key = sold ? Account.NewKey() : "";
                world_.Save();
            }
            c_.Send(new PurchasePackets.P_Purchase_Subscription_Step1_RES
            {
                request_uid = req.request_uid, err_cd = sold ? ErrorCode2.no_error : ErrorCode2.db_sbsc_not_match_product_id,
                platform = req.platform, product_id = req.product_id ?? "", buy_ty = req.buy_ty, sbsc_purchase_key = account.sbsc_purchase_key,
            });
        }

        private static void SubscriptionStepReset(LobbyConnection c_, PacketObject po_, World world_)
        {
            PurchasePackets.P_Purchase_Subscription_StepReset_REQ req = new PurchasePackets.P_Purchase_Subscription_StepReset_REQ();
            Account account = c_.Account;
            if (!req.read(po_) || null == account)
                return;
            lock (world_)
            {
                account.sbsc_purchase_key = "";
                world_.Save();
            }
            c_.Send(new PurchasePackets.P_Purchase_Subscription_StepReset_RES { request_uid = req.request_uid, err_cd = ErrorCode2.no_error });
        }

        private static void PurchaseBefore(LobbyConnection c_, PacketObject po_, World world_)
        {
            PurchasePackets.P_Purchase_Before_REQ req = new PurchasePackets.P_Purchase_Before_REQ();
            if (req.read(po_) && null != c_.Account)
                c_.Send(new PurchasePackets.P_Purchase_Before_RES { request_uid = req.request_uid, err_cd = ErrorCode2.no_error, is_braintree_of_psp = (bool?)Shop(world_)["braintree"] ?? false });
        }

        // A club's membership as kept, none until one is bought.
        private static ClubMembership ClubMembershipOf(World world_, int club_no_)
        {
            ClubMembership m = world_.club_memberships.Find(c => c.club_no == club_no_);
            if (null == m)
                world_.club_memberships.Add(m = new ClubMembership { club_no = club_no_ });
            return m;
        }

        // A club membership level the shop sells (data.json shop.club_memberships: lv, jewel, member, day).
        private static JToken ClubLevel(World world_, byte level_)
        {
            return (Shop(world_)["club_memberships"] as JArray ?? new JArray()).FirstOrDefault(l => (int?)l["lv"] == level_);
        }

        private static void ClubMembershipInfo(LobbyConnection c_, PacketObject po_, World world_)
        {
            PurchasePackets.P_Club_Membership_Info_REQ req = new PurchasePackets.P_Club_Membership_Info_REQ();
            if (!req.read(po_) || null == c_.Account)
                return;
            lock (world_)
            {
                ClubMembership m = ClubMembershipOf(world_, req.club_no);
                c_.Send(new PurchasePackets.P_Club_Membership_Info_RES
                {
                    request_uid = req.request_uid, err_cd = ErrorCode2.no_error, club_no = req.club_no, jewel = c_.Account.jewel,
                    membership_level = m.level, membership_expire_time = m.expire_ms / 1000,
                });
            }
        }

        // What a level costs and adds, as the shop sells it: refused for a level or price it doesn't sell.
        private static void ClubMembershipStep1(LobbyConnection c_, PacketObject po_, World world_)
        {
            PurchasePackets.P_Club_Membership_Purchase_Step1_REQ req = new PurchasePackets.P_Club_Membership_Purchase_Step1_REQ();
            if (!req.read(po_) || null == c_.Account)
                return;
            JToken level = ClubLevel(world_, req.membership_level);
            PurchasePackets.P_Club_Membership_Purchase_Step1_RES res = new PurchasePackets.P_Club_Membership_Purchase_Step1_RES
            {
                request_uid = req.request_uid, err_cd = null != level && (int)level["jewel"] == req.relay_new_price ? ErrorCode2.no_error : ErrorCode2.end_of_sale,
                club_no = req.club_no, membership_level = req.membership_level, relay_cur_member_limit = req.relay_cur_member_limit,
                relay_new_price = req.relay_new_price, relay_new_member_limit = req.relay_new_member_limit, relay_new_day = req.relay_new_day,
            };
            lock (world_)
            {
                ClubMembership m = ClubMembershipOf(world_, req.club_no);
                res.curr_membership_level = m.level;
                res.remain_days = (int)Math.Max(0, (m.expire_ms - NowMs) / 86400000);
                res.add_days = (int?)level?["day"] ?? 0;
            }
            c_.Send(res);
        }

        // A club membership is bought with diamonds: the days add to what is left, the level's member limit applies.
        private static void ClubMembershipPurchase(LobbyConnection c_, PacketObject po_, World world_)
        {
            PurchasePackets.P_Club_Membership_Purchase_REQ req = new PurchasePackets.P_Club_Membership_Purchase_REQ();
            Account account = c_.Account;
            if (!req.read(po_) || null == account)
                return;
            JToken level = ClubLevel(world_, req.membership_level);
            PurchasePackets.P_Club_Membership_Purchase_RES res = new PurchasePackets.P_Club_Membership_Purchase_RES
            {
                request_uid = req.request_uid, club_no = req.club_no, membership_level = req.membership_level, days = req.days,
                relay_new_member_limit = req.relay_new_member_limit,
            };
            lock (world_)
            {
                ClubMembership m = ClubMembershipOf(world_, req.club_no);
                res.err_cd = null == level ? ErrorCode2.end_of_sale : account.jewel < (int)level["jewel"] ? ErrorCode2.out_of_jewel : ErrorCode2.no_error;
                if (ErrorCode2.no_error == res.err_cd)
                {
                    account.jewel -= (int)level["jewel"];
                    m.level = req.membership_level;
                    m.member_limit = (int)level["member"];
                    m.expire_ms = Math.Max(NowMs, m.expire_ms) + 86400000L * (int)level["day"];
                    world_.Save();
                }
                res.membership_expire_time = m.expire_ms / 1000;
            }
            c_.Send(res);
        }

        private static void CasinoChipBefore(LobbyConnection c_, PacketObject po_, World world_)
        {
            PurchasePackets.P_Purchase_CasinoChip_Before_REQ req = new PurchasePackets.P_Purchase_CasinoChip_Before_REQ();
            if (req.read(po_) && null != c_.Account)
                c_.Send(new PurchasePackets.P_Purchase_CasinoChip_Before_RES
                {
                    request_uid = req.request_uid, err_cd = ErrorCode2.no_error, is_braintree_of_psp = (bool?)Shop(world_)["braintree"] ?? false,
                    is_membership = 0 != MembershipOf(c_.Account),
                });
        }

        /// <summary>
        /// The free chips of the account's membership level (data.json casino.free_chips): claims a refill allows,
        /// chips a claim gives (also the most a player may hold to claim), and the refill's wait in seconds.
        /// </summary>
        private static JToken FreeChips(World world_, byte membership_)
        {
            return (Casino(world_)["free_chips"] as JArray ?? new JArray()).FirstOrDefault(f => (byte?)f["membership"] == membership_);
        }

        private static PurchasePackets.P_CasinoChip_Free_Info_RES FreeChipState(Account account_, World world_)
        {
            byte membership = MembershipOf(account_);
            JToken free = FreeChips(world_, membership);
            if (0 != account_.free_chip_next_ms && account_.free_chip_next_ms <= NowMs)
            {
                // The wait is over: the claims are there again.
                account_.free_chip_claims = 0;
                account_.free_chip_next_ms = 0;
            }
            int count = (int?)free?["count"] ?? 0;
            return new PurchasePackets.P_CasinoChip_Free_Info_RES
            {
                err_cd = ErrorCode2.no_error, membership_level = membership, free_cnt_remain = (byte)Math.Max(0, count - account_.free_chip_claims),
                free_charge_remain_time = (int)Math.Max(0, (account_.free_chip_next_ms - NowMs + 999) / 1000),
                free_charge_chip = (int?)free?["chips"] ?? 0, ldollar_trans_rate = (int?)Casino(world_)["ldollar_trans_rate"] ?? 0,
            };
        }

        private static void FreeChipInfo(LobbyConnection c_, PacketObject po_, World world_)
        {
            PurchasePackets.P_CasinoChip_Free_Info_REQ req = new PurchasePackets.P_CasinoChip_Free_Info_REQ();
            if (!req.read(po_) || null == c_.Account)
                return;
            PurchasePackets.P_CasinoChip_Free_Info_RES res;
            lock (world_)
            {
                res = FreeChipState(c_.Account, world_);
            }
            res.request_uid = req.request_uid;
            c_.Send(res);
        }

        /// <summary>
        /// A claim: refused without free chips for the membership (the client offers a membership), with chips at or
        /// above a claim's amount, and while the refill runs; else the chips are added and the last claim starts the wait.
        /// </summary>
        private static void FreeChipSet(LobbyConnection c_, PacketObject po_, World world_)
        {
            PurchasePackets.P_CasinoChip_Free_Set_REQ req = new PurchasePackets.P_CasinoChip_Free_Set_REQ();
            Account account = c_.Account;
            if (!req.read(po_) || null == account)
                return;
            PurchasePackets.P_CasinoChip_Free_Set_RES res = new PurchasePackets.P_CasinoChip_Free_Set_RES { request_uid = req.request_uid };
            lock (world_)
            {
                PurchasePackets.P_CasinoChip_Free_Info_RES state = FreeChipState(account, world_);
                JToken free = FreeChips(world_, state.membership_level);
                res.err_cd = null == free || 0 == (int?)free["count"] ? ErrorCode2.no_error_value_1
                    : account.Balance(ItemKind.casino_chip) >= state.free_charge_chip || 0 == state.free_cnt_remain ? ErrorCode2.err_casino_chip_free_limit
                    : ErrorCode2.no_error;
                if (ErrorCode2.no_error == res.err_cd)
                {
                    account.AddBalance(ItemKind.casino_chip, state.free_charge_chip);
                    res.free_charge_chip = state.free_charge_chip;
                    if (++account.free_chip_claims >= (int)free["count"])
                        account.free_chip_next_ms = NowMs + 1000L * ((int?)free["refill_seconds"] ?? 0);
                    world_.Save();
                }
                res.casinochip_after = account.Balance(ItemKind.casino_chip);
            }
            c_.Send(res);
        }

        // T-dollars (cents) into casino chips at the casino's rate, as far as the account holds them.
        private static void Redeem(LobbyConnection c_, PacketObject po_, World world_)
        {
            PurchasePackets.P_CasinoChip_Redeem_REQ req = new PurchasePackets.P_CasinoChip_Redeem_REQ();
            Account account = c_.Account;
            if (!req.read(po_) || null == account)
                return;
            PurchasePackets.P_CasinoChip_Redeem_RES res = new PurchasePackets.P_CasinoChip_Redeem_RES { request_uid = req.request_uid };
            lock (world_)
            {
                res.err_cd = req.redeem_ldollar <= 0 || req.redeem_ldollar > account.Balance(ItemKind.tdollar) ? ErrorCode2.lack_gold_tournaments : ErrorCode2.no_error;
                if (ErrorCode2.no_error == res.err_cd)
                {
                    res.redeem_charge_chip = req.redeem_ldollar / 100 * ((long?)Casino(world_)["ldollar_trans_rate"] ?? 0);
                    account.AddBalance(ItemKind.tdollar, -req.redeem_ldollar);
                    account.AddBalance(ItemKind.casino_chip, res.redeem_charge_chip);
                    world_.Save();
                }
                res.casinochip_after = account.Balance(ItemKind.casino_chip);
            }
            c_.Send(res);
        }

        private static void ChipView(LobbyConnection c_, PacketObject po_, pk_encoder req_, bool on_)
        {
            if (!req_.read(po_) || null == c_.Account)
                return;
            c_.Account.casino_chip_view = on_;
            Console.WriteLine("LS casino chip view " + (on_ ? "starts" : "ends"));
            if (on_)
                c_.Send(new ProfileMessages.P_Casino_Chip_View_Start_RES { request_uid = req_.request_uid, err_cd = ErrorCode2.no_error });
        }
    }
}
