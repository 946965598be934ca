// Stand-in for the game's lobby server (LS): the Me tab's inbox, notifications, refer-a-friend and lucky draw (from
// data.json), career and hand history (from the hands kept of its tables) and the PokerCraft login, in the game's own packets.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using tortenia;

namespace Server
{
    public partial class Account
    {
        // Messages clubs sent the account, and tickets they gave it, for the inbox's club tabs.
        public List<ClubMail> club_mail = new List<ClubMail>();
        public List<ClubTicketMail> club_tickets = new List<ClubTicketMail>();
    }

    public class ClubMail
    {
        public int club_no;
        public ClubPackets.P_Inbox_Club_info info = new ClubPackets.P_Inbox_Club_info();
    }

    public class ClubTicketMail
    {
        public int club_no;
        public ClubPackets.P_Inbox_Club_Ticket_Info info = new ClubPackets.P_Inbox_Club_Ticket_Info();
    }

    public static class MeAnswers
    {
        public static void Register(LobbyServer ls_, ApiServer api_, World world_)
        {
            ls_.On(90, 1081, (c, po, key) => Notification(c, po, world_));
            ls_.On(90, 1073, (c, po, key) => InboxList(c, po, world_));
            ls_.On(90, 1075, (c, po, key) => InboxDetail(c, po, world_));
            ls_.On(90, 1077, (c, po, key) => ClubInbox(c, po, world_));
            ls_.On(90, 1079, (c, po, key) => ClubTicketInbox(c, po, world_));
            ls_.On(94, 1041, (c, po, key) => ReferFriendEvent(c, po, world_));
            ls_.On(94, 1043, (c, po, key) => ReferrerReward(c, po, world_));
            ls_.On(94, 1045, (c, po, key) => RefereeReward(c, po, world_));
            ls_.On(94, 1047, (c, po, key) => InviteEvent(c, po, world_));
            ls_.On(94, 1032, (c, po, key) => LuckyDrawApply(c, po, world_));
            ls_.On(90, 1501, (c, po, key) => CareerClubs(c, po, world_));
            ls_.On(90, 1511, (c, po, key) => CareerMain(c, po, world_));
            ls_.On(90, 1513, (c, po, key) => CareerGames(c, po, world_));
            ls_.On(90, 1401, (c, po, key) => HandHistoryGames(c, po, world_));
            ls_.On(90, 1403, (c, po, key) => HandHistoryDetail(c, po, world_));
            ls_.On(90, 1411, (c, po, key) => TournamentSummary(c, po, world_));
            ls_.On(90, 1413, (c, po, key) => TournamentGames(c, po, world_));
            ls_.On(90, 2070, (c, po, key) => PokerCraftLogin(c, po, world_));
            api_.On("/pokercraft", "", req => PokerCraftPage(world_, req));
            Program.LoggedIn += c => AtLogin(c, world_);
            // luckydraw: the lucky draw of data.json that runs now goes to the lobbies (94/1031).
            Commands.On("luckydraw", (w, ls, words) =>
            {
                JObject draw = LuckyDraw(w);
                if (null == draw)
                    Console.WriteLine("luckydraw: no draw runs now (data.json lucky_draw)");
                else
                    NoticeAnswers.Push(w, ls, draw.ToObject<ProtocolMessages.P_BRAVONOR_Draw_Event_CMD>());
            });
        }

        /// <summary>
        /// What a login brings of the events: the invite event that runs (its icon's period and brand, 94/3001), and the
        /// lucky draw that runs when the account hasn't entered it (94/1031).
        /// </summary>
        private static void AtLogin(LobbyConnection c_, World world_)
        {
            // The login's event comes from every server of the process: this world's accounts only.
            lock (world_)
            {
                if (!world_.accounts.Contains(c_.Account))
                    return;
            }
            JObject invite = world_.Data["invite_event"] as JObject;
            long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            if (null != invite && (long)invite["start"] <= now && now < (long)invite["end"])
            {
                ProtocolMessages.P_User_Config_List_INFO info = new ProtocolMessages.P_User_Config_List_INFO();
                info.datas.Add(new PokerPackets2.P_User_Config { conf_ty = PopupType.bravonor_event_bahama_icon, value = invite.ToString(Newtonsoft.Json.Formatting.None) });
                c_.Send(info);
            }
            JObject draw = LuckyDraw(world_);
            if (null != draw && c_.Account.lucky_draw_applied != (long)draw["event_draw_dt"])
                c_.Send(draw.ToObject<ProtocolMessages.P_BRAVONOR_Draw_Event_CMD>());
        }

        private static List<T> Page<T>(List<T> all_, int s_idx_, int page_size_)
        {
            return all_.Skip(Math.Max(0, s_idx_)).Take(0 < page_size_ ? page_size_ : all_.Count).ToList();
        }

        // The system messages of data.json "inbox" (inbox_seq, time, title, body), oldest first.
        private static List<JObject> Inbox(World world_)
        {
            return world_.DataList("inbox").OfType<JObject>().OrderBy(m => (int)m["inbox_seq"]).ToList();
        }

        /// <summary>
        /// What is new for the account: system messages past the last one it listed, club messages and tickets, a
        /// refer-a-friend reward to claim, and whether the invite event (data.json "invite_event") runs.
        /// </summary>
        private static void Notification(LobbyConnection c_, PacketObject po_, World world_)
        {
            ProfileMessages.P_Notification_REQ req = new ProfileMessages.P_Notification_REQ();
            if (!req.read(po_) || null == c_.Account)
                return;
            Account a = c_.Account;
            ProfileMessages.P_Notification_RES res = new ProfileMessages.P_Notification_RES
            {
                request_uid = req.request_uid, err_cd = ErrorCode2.no_error, club_no = req.club_no, only_refresh_bravonor_event_bahama = req.only_refresh_bravonor_event_bahama
            };
            JObject invite = world_.Data["invite_event"] as JObject;
            long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            lock (world_)
            {
                res.inbox_sys_new_yn = Inbox(world_).Exists(m => a.inbox_seen < (int)m["inbox_seq"]);
                res.inbox_club_new_yn = a.club_mail.Exists(m => 0 == req.club_no || m.club_no == req.club_no);
                res.inbox_club_ticket_new_yn = a.club_tickets.Exists(m => 0 == req.club_no || m.club_no == req.club_no);
                res.is_enable_refer_friend_referrer_reward = ReferTiers(world_, a).Exists(t => ClaimState.enable_claim == t.event_state);
                res.is_bravonor_event_bahama = null != invite && (long)invite["start"] <= now && now < (long)invite["end"];
            }
            c_.Send(res);
        }

        private static void InboxList(LobbyConnection c_, PacketObject po_, World world_)
        {
            ProfileMessages.P_Inbox_System_List_REQ req = new ProfileMessages.P_Inbox_System_List_REQ();
            if (!req.read(po_) || null == c_.Account)
                return;
            List<JObject> inbox = Inbox(world_);
            ProfileMessages.P_Inbox_System_List_RES res = new ProfileMessages.P_Inbox_System_List_RES { request_uid = req.request_uid, err_cd = ErrorCode2.no_error };
            res.datas = inbox.AsEnumerable().Reverse().Select(m => new ClubPackets.P_Inbox_Sys_Info { inbox_seq = (int)m["inbox_seq"], title = (string)m["title"], time = (long)m["time"] }).ToList();
            lock (world_)
            {
                c_.Account.inbox_seen = Math.Max(c_.Account.inbox_seen, inbox.Select(m => (int)m["inbox_seq"]).DefaultIfEmpty(0).Max());
                world_.Save();
            }
            Console.WriteLine("LS inbox: " + res.datas.Count + " messages");
            c_.Send(res);
        }

        private static void InboxDetail(LobbyConnection c_, PacketObject po_, World world_)
        {
            ProfileMessages.P_Inbox_System_Detail_REQ req = new ProfileMessages.P_Inbox_System_Detail_REQ();
            if (!req.read(po_) || null == c_.Account)
                return;
            JObject m = Inbox(world_).Find(x => req.inbox_seq == (int)x["inbox_seq"]);
            ProfileMessages.P_Inbox_System_Detail_RES res = new ProfileMessages.P_Inbox_System_Detail_RES
            {
                request_uid = req.request_uid, inbox_seq = req.inbox_seq, err_cd = null == m ? ErrorCode2.common_no_data : ErrorCode2.no_error,
                time = null == m ? 0 : (long)m["time"], title = (string)m?["title"] ?? "", body = (string)m?["body"] ?? ""
            };
            c_.Send(res);
        }

        private static void ClubInbox(LobbyConnection c_, PacketObject po_, World world_)
        {
            ProfileMessages.P_Inbox_Club_List_REQ req = new ProfileMessages.P_Inbox_Club_List_REQ();
            if (!req.read(po_) || null == c_.Account)
                return;
            ProfileMessages.P_Inbox_Club_List_RES res = new ProfileMessages.P_Inbox_Club_List_RES
            {
                request_uid = req.request_uid, err_cd = ErrorCode2.no_error, club_no = req.club_no, s_idx = req.s_idx, page_size = req.page_size
            };
            lock (world_)
            {
                List<ClubPackets.P_Inbox_Club_info> all = c_.Account.club_mail.Where(m => 0 == req.club_no || m.club_no == req.club_no).Select(m => m.info).Reverse().ToList();
                res.total_cnt = all.Count;
                res.datas = Page(all, req.s_idx, req.page_size);
            }
            c_.Send(res);
        }

        private static void ClubTicketInbox(LobbyConnection c_, PacketObject po_, World world_)
        {
            ProfileMessages.P_Inbox_Club_Tickets_REQ req = new ProfileMessages.P_Inbox_Club_Tickets_REQ();
            if (!req.read(po_) || null == c_.Account)
                return;
            ProfileMessages.P_Inbox_Club_Tickets_RES res = new ProfileMessages.P_Inbox_Club_Tickets_RES
            {
                request_uid = req.request_uid, err_cd = ErrorCode2.no_error, club_no = req.club_no, s_idx = req.s_idx, page_size = req.page_size
            };
            lock (world_)
            {
                List<ClubPackets.P_Inbox_Club_Ticket_Info> all = c_.Account.club_tickets.Where(m => 0 == req.club_no || m.club_no == req.club_no).Select(m => m.info).Reverse().ToList();
                res.total_cnt = all.Count;
                res.datas = Page(all, req.s_idx, req.page_size);
            }
            c_.Send(res);
        }

        /// <summary>
        /// The tiers of data.json "refer_friend_event" (friend_cnt, reward_ticket_cnt): claimed, claimable once as many
        /// accounts as the tier asks name this one as their referrer, or not yet.
        /// </summary>
        private static List<ClubPackets.P_Refer_Friend_Event_Data> ReferTiers(World world_, Account a_)
        {
            int invited = world_.accounts.Count(x => x.referrer_user_no == a_.user_no);
            return ((world_.Data["refer_friend_event"] as JObject)?["tiers"] as JArray ?? new JArray()).OfType<JObject>().Select(t =>
            {
                ClubPackets.P_Refer_Friend_Event_Data tier = t.ToObject<ClubPackets.P_Refer_Friend_Event_Data>();
                tier.event_state = a_.refer_rewards.Contains(tier.friend_cnt) ? ClaimState.claimed : tier.friend_cnt <= invited ? ClaimState.enable_claim : ClaimState.None2;
                return tier;
            }).ToList();
        }

        private static void ReferFriendEvent(LobbyConnection c_, PacketObject po_, World world_)
        {
            ProtocolMessages.P_Refer_Friend_Event_Get_REQ req = new ProtocolMessages.P_Refer_Friend_Event_Get_REQ();
            if (!req.read(po_) || null == c_.Account)
                return;
            ProtocolMessages.P_Refer_Friend_Event_Get_RES res = new ProtocolMessages.P_Refer_Friend_Event_Get_RES { request_uid = req.request_uid, err_cd = ErrorCode2.no_error };
            lock (world_)
            {
                res.invited_friend_cnt = world_.accounts.Count(x => x.referrer_user_no == c_.Account.user_no);
                res.event_data_list = ReferTiers(world_, c_.Account);
            }
            Console.WriteLine("LS refer a friend: " + res.invited_friend_cnt + " invited");
            c_.Send(res);
        }

        // Gives the tickets of a claimable tier, once.
        private static void ReferrerReward(LobbyConnection c_, PacketObject po_, World world_)
        {
            ProtocolMessages.P_Refer_Friend_Event_Referrer_Reward_REQ req = new ProtocolMessages.P_Refer_Friend_Event_Referrer_Reward_REQ();
            if (!req.read(po_) || null == c_.Account)
                return;
            ProtocolMessages.P_Refer_Friend_Event_Referrer_Reward_RES res = new ProtocolMessages.P_Refer_Friend_Event_Referrer_Reward_RES
            {
                request_uid = req.request_uid, friend_cnt = req.friend_cnt, email = req.email
            };
            JObject tier = ((world_.Data["refer_friend_event"] as JObject)?["tiers"] as JArray ?? new JArray()).OfType<JObject>().FirstOrDefault(t => req.friend_cnt == (int)t["friend_cnt"]);
            lock (world_)
            {
                Account a = c_.Account;
                if (null == tier || ClaimState.enable_claim != ReferTiers(world_, a).Find(t => t.friend_cnt == req.friend_cnt).event_state)
                {
                    res.err_cd = ErrorCode2.common_invalid_parameter;
                }
                else
                {
                    a.refer_rewards.Add(req.friend_cnt);
                    a.Change(LobbyEventAnswers.TicketKind(world_, (int?)tier["ticket_no"] ?? 0), (int?)tier["ticket_no"] ?? 0, (int)tier["reward_ticket_cnt"], "refer_friend_reward", req.friend_cnt.ToString());
                    world_.Save();
                }
            }
            c_.Send(res);
        }

        // An account that names a referrer gets data.json "refer_friend_event" "referee" tickets, once.
        private static void RefereeReward(LobbyConnection c_, PacketObject po_, World world_)
        {
            ProtocolMessages.P_Refer_Friend_Event_Referee_Reward_REQ req = new ProtocolMessages.P_Refer_Friend_Event_Referee_Reward_REQ();
            if (!req.read(po_) || null == c_.Account)
                return;
            ProtocolMessages.P_Refer_Friend_Event_Referee_Reward_RES res = new ProtocolMessages.P_Refer_Friend_Event_Referee_Reward_RES { request_uid = req.request_uid, email = req.email };
            JObject reward = (world_.Data["refer_friend_event"] as JObject)?["referee"] as JObject;
            lock (world_)
            {
                Account a = c_.Account;
                if (null == reward || 0 == a.referrer_user_no || a.referee_rewarded)
                {
                    res.err_cd = ErrorCode2.common_invalid_parameter;
                }
                else
                {
                    a.referee_rewarded = true;
                    a.Change(LobbyEventAnswers.TicketKind(world_, (int?)reward["ticket_no"] ?? 0), (int?)reward["ticket_no"] ?? 0, (int)reward["reward_ticket_cnt"], "refer_friend_reward", "");
                    world_.Save();
                }
            }
            c_.Send(res);
        }

        /// <summary>
        /// The invite event of data.json "invite_event" (its period, starting_chips): the friends the account invited (all
        /// of them count), and registration open until the event ends.
        /// </summary>
        private static void InviteEvent(LobbyConnection c_, PacketObject po_, World world_)
        {
            ProtocolMessages.P_Refer_Friend_Event_Bahama_Get_REQ req = new ProtocolMessages.P_Refer_Friend_Event_Bahama_Get_REQ();
            if (!req.read(po_) || null == c_.Account)
                return;
            JObject invite = world_.Data["invite_event"] as JObject;
            long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            ProtocolMessages.P_Refer_Friend_Event_Bahama_Get_RES res = new ProtocolMessages.P_Refer_Friend_Event_Bahama_Get_RES { request_uid = req.request_uid };
            if (null == invite || now < (long)invite["start"] || (long)invite["end"] <= now)
            {
                res.err_cd = ErrorCode2.common_no_data;
            }
            else
            {
                lock (world_)
                {
                    res.invited_friend_cnt = world_.accounts.Count(x => x.referrer_user_no == c_.Account.user_no);
                }
                res.invited_friend_cnt_of_criteria = res.invited_friend_cnt;
                res.starting_chips = (int?)invite["starting_chips"] ?? 0;
                res.auto_reg_end_time = (long)invite["end"];
            }
            Console.WriteLine("LS invite event: " + (ErrorCode2.no_error == res.err_cd ? res.invited_friend_cnt + " invited" : res.err_cd.ToString()));
            c_.Send(res);
        }

        /// <summary>
        /// The draw of data.json "lucky_draw" (event_start_dt, event_end_dt, event_draw_dt, prize) that runs now, or null.
        /// </summary>
        public static JObject LuckyDraw(World world_)
        {
            JObject draw = world_.Data["lucky_draw"] as JObject;
            long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            return null != draw && (long)draw["event_start_dt"] <= now && now < (long)draw["event_end_dt"] ? draw : null;
        }

        // One entry an account for the draw that runs; outside it, or a second time, the entry is refused.
        private static void LuckyDrawApply(LobbyConnection c_, PacketObject po_, World world_)
        {
            ProtocolMessages.P_BRAVONOR_Draw_Event_Apply_REQ req = new ProtocolMessages.P_BRAVONOR_Draw_Event_Apply_REQ();
            if (!req.read(po_) || null == c_.Account)
                return;
            ProtocolMessages.P_BRAVONOR_Draw_Event_Apply_RES res = new ProtocolMessages.P_BRAVONOR_Draw_Event_Apply_RES { request_uid = req.request_uid };
            JObject draw = LuckyDraw(world_);
            lock (world_)
            {
                if (null == draw || c_.Account.lucky_draw_applied == (long)draw["event_draw_dt"])
                {
                    res.err_cd = ErrorCode2.common_invalid_parameter;
                }
                else
                {
                    c_.Account.lucky_draw_applied = (long)draw["event_draw_dt"];
                    world_.Save();
                }
            }
            Console.WriteLine("LS lucky draw entry: " + res.err_cd);
            c_.Send(res);
        }

        // The account's hands, of one club (0: all) and one kind of game (All2: all).
        private static List<HandRecord> Hands(World world_, long user_no_, int club_no_, GameCategory2 game_ty_)
        {
            return world_.hands.Where(h => h.players.Exists(p => p.user_no == user_no_) && (0 == club_no_ || h.club_no == club_no_)
                && (GameCategory2.All2 == game_ty_ || GameCategory2.None2 == game_ty_ || h.game_ty == game_ty_)).ToList();
        }

        private static ushort Percent(int part_, int whole_)
        {
            return (ushort)(0 == whole_ ? 0 : 100 * part_ / whole_);
        }

        private static void CareerClubs(LobbyConnection c_, PacketObject po_, World world_)
        {
            ProfileMessages.P_Career_Select_Box_Club_REQ req = new ProfileMessages.P_Career_Select_Box_Club_REQ();
            if (!req.read(po_) || null == c_.Account)
                return;
            ProfileMessages.P_Career_Select_Box_Club_RES res = new ProfileMessages.P_Career_Select_Box_Club_RES { request_uid = req.request_uid, err_cd = ErrorCode2.no_error };
            lock (world_)
            {
                res.datas = Hands(world_, c_.Account.user_no, 0, GameCategory2.All2).Where(h => 0 != h.club_no).GroupBy(h => h.club_no)
                    .Select(g => new ClubPackets.P_Select_Box_Club { club_no = g.Key, club_name = g.Last().club_name }).ToList();
            }
            c_.Send(res);
        }

        /// <summary>
        /// The account's figures over its hands: games (tables) and hands played, the share of hands won, put money in
        /// voluntarily, raised before the flop, bet on the flop as the raiser, re-raised, went to showdown, and of those won.
        /// </summary>
        private static void CareerMain(LobbyConnection c_, PacketObject po_, World world_)
        {
            ProfileMessages.P_Career_Main_REQ req = new ProfileMessages.P_Career_Main_REQ();
            if (!req.read(po_) || null == c_.Account)
                return;
            ProfileMessages.P_Career_Main_RES res = new ProfileMessages.P_Career_Main_RES
            {
                request_uid = req.request_uid, err_cd = ErrorCode2.no_error, search_club_no = req.search_club_no, game_ty = req.game_ty
            };
            long me = c_.Account.user_no;
            lock (world_)
            {
                List<HandRecord> hands = Hands(world_, me, req.search_club_no, req.game_ty);
                List<HandRecordPlayer> mine = hands.Select(h => h.players.Find(p => p.user_no == me)).ToList();
                res.total_game_cnt = hands.Select(h => h.table_no).Distinct().Count();
                res.total_hand_cnt = hands.Count;
                res.win_per = Percent(mine.Count(p => 0 < p.winnings), mine.Count);
                res.vpip_per = Percent(mine.Count(p => p.vpip), mine.Count);
                res.per_per = Percent(mine.Count(p => p.pfr), mine.Count);
                res.cbet_per = Percent(mine.Count(p => p.cbet), mine.Count(p => p.pfr));
                res.n3bet_per = Percent(mine.Count(p => p.three_bet), mine.Count);
                res.wtsd_per = Percent(mine.Count(p => p.showdown), mine.Count);
                res.wssd_per = Percent(mine.Count(p => p.won_showdown), mine.Count(p => p.showdown));
            }
            Console.WriteLine("LS career: " + res.total_game_cnt + " games, " + res.total_hand_cnt + " hands");
            c_.Send(res);
        }

        // One row a table the account played at, newest first: its hands, the time played and what it won there.
        private static void CareerGames(LobbyConnection c_, PacketObject po_, World world_)
        {
            ProfileMessages.P_Career_Game_History_REQ req = new ProfileMessages.P_Career_Game_History_REQ();
            if (!req.read(po_) || null == c_.Account)
                return;
            ProfileMessages.P_Career_Game_History_RES res = new ProfileMessages.P_Career_Game_History_RES
            {
                request_uid = req.request_uid, err_cd = ErrorCode2.no_error, search_club_no = req.search_club_no, game_ty = req.game_ty, s_idx = req.s_idx, page_size = req.page_size
            };
            long me = c_.Account.user_no;
            lock (world_)
            {
                List<ClubPackets.P_Career_Game> all = Hands(world_, me, req.search_club_no, req.game_ty).GroupBy(h => h.table_no).Reverse().Select(g => new ClubPackets.P_Career_Game
                {
                    club_no = g.First().club_no, club_name = g.First().club_name, SiteNo = g.First().si_no, game_name = g.First().game_name, SmallBlind = g.First().sb,
                    BigBlind = g.First().bb, ante = g.First().ante, hand_cnt = g.Count(), play_time = (int)(g.Max(h => h.end_time) - g.Min(h => h.start_time)),
                    winnings = g.Sum(h => h.players.Find(p => p.user_no == me).winnings), game_end_time = g.Max(h => h.end_time)
                }).ToList();
                res.total_cnt = all.Count;
                res.datas = Page(all, req.s_idx, req.page_size);
            }
            c_.Send(res);
        }

        // The games (tables) of the account's hand history, newest first.
        private static void HandHistoryGames(LobbyConnection c_, PacketObject po_, World world_)
        {
            ProfileMessages.P_Hnd_Hst_Main_REQ req = new ProfileMessages.P_Hnd_Hst_Main_REQ();
            if (!req.read(po_) || null == c_.Account)
                return;
            ProfileMessages.P_Hnd_Hst_Main_RES res = new ProfileMessages.P_Hnd_Hst_Main_RES
            {
                request_uid = req.request_uid, err_cd = ErrorCode2.no_error, club_no = req.club_no, game_ty = req.game_ty, s_idx = req.s_idx, page_size = req.page_size
            };
            long me = c_.Account.user_no;
            lock (world_)
            {
                List<ClubPackets.P_Hnd_Hst_Game> all = Hands(world_, me, req.club_no, req.game_ty).GroupBy(h => h.table_no).Reverse().Select(g => new ClubPackets.P_Hnd_Hst_Game
                {
                    SiteNo = g.First().si_no, game_option_no = (int)g.Key, game_name = g.First().game_name, SmallBlind = g.First().sb, BigBlind = g.First().bb,
                    ante = g.First().ante, hand_cnt = g.Count(), winnings = g.Sum(h => h.players.Find(p => p.user_no == me).winnings),
                    end_time = g.Max(h => h.end_time), max_seat = g.First().max_seat
                }).ToList();
                res.total_cnt = all.Count;
                res.datas = Page(all, req.s_idx, req.page_size);
            }
            Console.WriteLine("LS hand history: " + res.total_cnt + " games");
            c_.Send(res);
        }

        /// <summary>
        /// One hand of a game (game_option_no: its table) the account played: its log lines (a page of them), and the
        /// hands of that game to move between (stage_no: the hand's number).
        /// </summary>
        private static void HandHistoryDetail(LobbyConnection c_, PacketObject po_, World world_)
        {
            ProfileMessages.P_Hnd_Hst_Detail_REQ req = new ProfileMessages.P_Hnd_Hst_Detail_REQ();
            if (!req.read(po_) || null == c_.Account)
                return;
            ProfileMessages.P_Hnd_Hst_Detail_RES res = new ProfileMessages.P_Hnd_Hst_Detail_RES
            {
                request_uid = req.request_uid, SeatNumber = req.SeatNumber, game_option_no = req.game_option_no, hand_idx = req.hand_idx, s_idx = req.s_idx,
                page_size = req.page_size, relay_gc_key = req.relay_gc_key, stage_no = req.stage_no, session_key = req.session_key
            };
            lock (world_)
            {
                List<HandRecord> game = Hands(world_, c_.Account.user_no, 0, GameCategory2.All2).Where(h => h.table_no == req.game_option_no).ToList();
                HandRecord hand = game.Find(h => h.hand_idx == (0 != req.stage_no ? req.stage_no : req.hand_idx)) ?? game.LastOrDefault();
                res.err_cd = null == hand ? ErrorCode2.common_no_data : ErrorCode2.no_error;
                if (null != hand)
                {
                    res.stage_no = hand.hand_idx;
                    res.datas = Page(hand.lines, req.s_idx, req.page_size);
                    res.split_data.sent_total_cnt = (ushort)hand.lines.Count;
                    res.split_data.is_list_end = Math.Max(0, req.s_idx) + res.datas.Count >= hand.lines.Count;
                    res.stage_info_list = game.Select(h => new ClubPackets.P_Hnd_Hst_Stage_Info { stage_no = h.hand_idx }).ToList();
                }
            }
            c_.Send(res);
        }

        // The account's tournaments: those it played hands in, and of them those it won (place 1) or took a prize in.
        private static void TournamentSummary(LobbyConnection c_, PacketObject po_, World world_)
        {
            ProfileMessages.P_Pub_Hnd_Hst_Main_REQ req = new ProfileMessages.P_Pub_Hnd_Hst_Main_REQ();
            if (!req.read(po_) || null == c_.Account)
                return;
            ProfileMessages.P_Pub_Hnd_Hst_Main_RES res = new ProfileMessages.P_Pub_Hnd_Hst_Main_RES { request_uid = req.request_uid, err_cd = ErrorCode2.no_error };
            long me = c_.Account.user_no;
            lock (world_)
            {
                List<HandRecord> hands = Hands(world_, me, 0, GameCategory2.All2).Where(h => 0 != h.tour_no).ToList();
                List<HandRecordPlayer> finals = hands.GroupBy(h => h.tour_no).Select(g => g.Last().players.Find(p => p.user_no == me)).ToList();
                List<HandRecordPlayer> mine = hands.Select(h => h.players.Find(p => p.user_no == me)).ToList();
                res.played_cnt = finals.Count;
                res.win_cnt = finals.Count(p => 1 == p.rank);
                res.itm_cnt = finals.Count(p => !string.IsNullOrEmpty(p.prize));
                res.VpipPercent = Percent(mine.Count(p => p.vpip), mine.Count);
                res.PfrPercent = Percent(mine.Count(p => p.pfr), mine.Count);
                res.cbet_per = Percent(mine.Count(p => p.cbet), mine.Count(p => p.pfr));
                res.ThreeBetPercent = Percent(mine.Count(p => p.three_bet), mine.Count);
                res.WentToShowdownPercent = Percent(mine.Count(p => p.showdown), mine.Count);
                res.WonAtShowdownPercent = Percent(mine.Count(p => p.won_showdown), mine.Count(p => p.showdown));
            }
            c_.Send(res);
        }

        private static void TournamentGames(LobbyConnection c_, PacketObject po_, World world_)
        {
            ProfileMessages.P_Pub_Hnd_Hst_List_REQ req = new ProfileMessages.P_Pub_Hnd_Hst_List_REQ();
            if (!req.read(po_) || null == c_.Account)
                return;
            ProfileMessages.P_Pub_Hnd_Hst_List_RES res = new ProfileMessages.P_Pub_Hnd_Hst_List_RES
            {
                request_uid = req.request_uid, err_cd = ErrorCode2.no_error, itm_only = req.itm_only, s_idx = req.s_idx, page_size = req.page_size
            };
            long me = c_.Account.user_no;
            lock (world_)
            {
                List<ClubPackets.P_Pub_Hnd_Hst_Game> all = Hands(world_, me, 0, GameCategory2.All2).Where(h => 0 != h.tour_no).GroupBy(h => h.tour_no).Reverse().Select(g =>
                {
                    HandRecordPlayer last = g.Last().players.Find(p => p.user_no == me);
                    return new ClubPackets.P_Pub_Hnd_Hst_Game
                    {
                        si_no = g.First().si_no, tour_no = g.Key, name = g.First().game_name, end_time = g.Max(h => h.end_time), hand_cnt = g.Count(),
                        rank = last.rank, my_prize = last.prize, max_seat = g.First().max_seat
                    };
                }).Where(t => !req.itm_only || !string.IsNullOrEmpty(t.my_prize)).ToList();
                res.total_cnt = all.Count;
                res.datas = Page(all, req.s_idx, req.page_size);
            }
            c_.Send(res);
        }

        // A key for the PokerCraft page (the client config's pokercraft_url), which shows that account's figures.
        private static void PokerCraftLogin(LobbyConnection c_, PacketObject po_, World world_)
        {
            ProfileMessages.P_PokerCraft_Login_REQ req = new ProfileMessages.P_PokerCraft_Login_REQ();
            if (!req.read(po_) || null == c_.Account)
                return;
            lock (world_)
            {
                c_.Account.pokercraft_key = Account.NewKey();
                world_.Save();
            }
            c_.Send(new ProfileMessages.P_PokerCraft_Login_RES { request_uid = req.request_uid, err_cd = ErrorCode2.no_error, pokercraft_session_key = c_.Account.pokercraft_key });
        }

        private static object PokerCraftPage(World world_, ApiRequest req_)
        {
            string token = req_.Field("token");
            Account a;
            List<HandRecord> hands;
            lock (world_)
            {
                a = string.IsNullOrEmpty(token) ? null : world_.accounts.Find(x => token == x.pokercraft_key);
                hands = null == a ? null : Hands(world_, a.user_no, int.TryParse(req_.Field("club"), out int club) ? club : 0, GameCategory2.All2);
            }
            if (null == a)
                return "<html><body><p>PokerCraft: the link has expired; open it again from the lobby.</p></body></html>";
            return "<html><body><h1>PokerCraft: " + System.Net.WebUtility.HtmlEncode(a.nickname) + "</h1><p>" + hands.Select(h => h.table_no).Distinct().Count() + " games, "
                + hands.Count + " hands, won " + hands.Sum(h => h.players.Find(p => p.user_no == a.user_no).winnings) + "</p></body></html>";
        }
    }
}
