// Stand-in for the game's game server and lobby server: a table's talk and company (chat, emoji and throwables, hand
// history and real-time results, profiles, stats and HUD, labels and notes, the waiting list, the host's options and
// kick), in the game's own packets.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using tortenia;

namespace Server
{
    public static class TableSocialAnswers
    {
        public const int LabelCount = 10;

        public static void Register(LobbyServer ls_, ApiServer api_, World world_)
        {
            Relay(ls_, world_, 12, 2101, Chat);
            Relay(ls_, world_, 12, 2105, ChatBefore);
            Relay(ls_, world_, 12, 2443, SplashPrepare);
            Relay(ls_, world_, 12, 2445, SplashUse);
            Relay(ls_, world_, 12, 2301, HandHistory);
            Relay(ls_, world_, 12, 2411, RealtimeResult);
            Relay(ls_, world_, 12, 2011, ProfileSelf);
            Relay(ls_, world_, 12, 2013, ProfilePlayer);
            Relay(ls_, world_, 12, 2031, NicknameHistory);
            Relay(ls_, world_, 12, 2033, SelfHud);
            Relay(ls_, world_, 12, 2035, SelfStats);
            Relay(ls_, world_, 12, 2041, OpponentBox);
            Relay(ls_, world_, 12, 2421, WaitAdd);
            Relay(ls_, world_, 12, 2425, WaitCancel);
            Relay(ls_, world_, 12, 3001, GameStart);
            Relay(ls_, world_, 12, 3013, ClubOption);
            Relay(ls_, world_, 12, 3031, ClubOptionChange);
            Relay(ls_, world_, 12, 3051, MenuPermission);
            Relay(ls_, world_, 12, 2021, KickOut);
            ls_.On(90, 1251, (c, po, key) => LoadLabels(c, po));
            ls_.On(90, 1253, (c, po, key) => SaveLabels(c, po, world_));
            ls_.On(90, 1261, (c, po, key) => PlayerLabels(c, po));
            ls_.On(90, 1271, (c, po, key) => EditLabel(c, po, world_));
            ls_.On(90, 1273, (c, po, key) => EditNote(c, po, world_));
        }

        /// <summary>
        /// The finished hands of a table, oldest first: the hand records of the table's play, with the hole cards dealt to
        /// viewer_ alone of those dealt (the others' as far as shown).
        /// </summary>
        public static List<PlayedHand> Hands(World world_, GameTable table_, long viewer_ = 0)
        {
            lock (world_)
            {
                return world_.hands.Where(h => h.table_no == table_.table_no).Select(h => new PlayedHand
                {
                    stage_no = h.hand_idx, is_showdown = h.players.Exists(p => p.showdown),
                    log = new PokerMessages.P_Hnd_Hst_Data { stage_no = h.hand_idx, data_list = h.lines.Where(l => PokerMessageType.deal_pocket_info != l.logCode
                        || h.lines.Exists(m => PokerMessageType.stage_start_gamer_info == m.logCode && m.SubCode1 == l.SubCode1 && m.Text3 == viewer_.ToString()))
                        .Select(l => new PokerMessages.P_Hnd_Hst_Data._s_data { logCode = l.logCode, SubCode1 = l.SubCode1, SubCode2 = l.SubCode2, Text1 = l.Text1, Text2 = l.Text2, Text3 = l.Text3, Text4 = l.Text4, Text5 = l.Text5 }).ToList() },
                    winners = h.players.Where(p => p.won > 0).Select(p => new PokerPackets.P_RealTime_Result_Winner { nickname = world_.ByUserNo(p.user_no)?.nickname ?? "", pcards = p.shown, is_win_hi = true, win_pot_chip = p.won }).ToList(),
                    players = h.players.Select(p => new HandPlayer { user_no = p.user_no, buyin = p.buyin, net = p.winnings, vpip = p.vpip, preflop_raise = p.pfr, showdown = p.showdown, won = p.won > 0 }).ToList(),
                }).ToList();
            }
        }

        internal delegate void TableHandler(World world_, GameTable table_, TableClient client_, PacketObject po_);

        // A packet relayed from a table window: answered for the table the session has open (a session with none is not answered).
        internal static void Relay(LobbyServer ls_, World world_, int high_, int low_, TableHandler handler_)
        {
            ls_.On(high_, low_, (c, po, key) =>
            {
                GameTable table = GameServer.TableOf(world_, c, key, out TableClient client);
                if (null != table)
                    handler_(world_, table, client, po);
            });
        }

        /// <summary>
        /// What a window entering the table gets besides its seats: the club's options, the chat of the day, the count of
        /// hands in its history, the waiting list and the throwables' ticket.
        /// </summary>
        public static void SendEnter(TableClient client_, GameTable table_, World world_)
        {
            client_.Send(ClubData(world_, table_));
            ClubPackets2.P_Chat_Enter_INFO chats = new ClubPackets2.P_Chat_Enter_INFO();
            List<PlayedHand> hands = Hands(world_, table_);
            lock (world_)
            {
                chats.datas.AddRange(table_.chats.Select(line => ChatData(world_, line)));
            }
            client_.Send(chats);
            client_.Send(new ClubPackets2.P_Hnd_Hst_Enter_INFO { total_hnd_hst_cnt = hands.Count, last_stage_no = hands.LastOrDefault()?.stage_no ?? 0 });
            client_.Send(WaitInfo(world_, table_, client_.user_no));
            client_.Send(Ticket(world_, client_.user_no));
        }

        // The throwables' ticket: on for a member, lasting the hands of data.json's splash_stage_cnt.
        public static ClubPackets2.P_Splash_Ticket_Update_INFO Ticket(World world_, long user_no_)
        {
            Account account = world_.ByUserNo(user_no_);
            return new ClubPackets2.P_Splash_Ticket_Update_INFO { is_on = HasMembership(account), remain_stage_cnt = HasMembership(account) ? Setting(world_, "splash_stage_cnt") : 0 };
        }

        private static int Setting(World world_, string name_)
        {
            return world_.Data["table_social"]?.Value<int>(name_) ?? 0;
        }

        private static long NowMs => DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();

        private static bool HasMembership(Account account_)
        {
            return null != account_ && 0 != account_.membership && account_.membership_expire_ms > NowMs;
        }

        private static TableSeat SeatOf(GameTable table_, long user_no_)
        {
            return table_.seats.Find(s => s.user_no == user_no_);
        }

        // The table's host: the owner or a manager of its club.
        internal static bool IsHost(World world_, GameTable table_, long user_no_)
        {
            ClubMember member = world_.Club((int)table_.club_no)?.Member(user_no_);
            return null != member && ClubPermissions.IsManagerOrMaster(member.role);
        }

        private static void SendAll(World world_, GameTable table_, pk_encoder packet_)
        {
            List<TableClient> clients;
            lock (world_)
            {
                clients = table_.clients.ToList();
            }
            foreach (TableClient c in clients)
                c.Send(packet_);
        }

        private static ClubPackets2.P_Club_Data_INFO ClubData(World world_, GameTable table_)
        {
            ClubPackets._s_club_ringgame_option o = table_.option;
            return new ClubPackets2.P_Club_Data_INFO
            {
                clubNo = (int)table_.club_no, my_club_no = (int)table_.club_no, expire_time = table_.ExpireSeconds,
                auto_start_player_cnt = o.auto_start_player_cnt, restrict_gps = o.restrict_gps_yn, restrict_ip = o.restrict_ip_yn, aii_yn = o.insurance_yn,
                authorized_buyin_on = table_.authorized_buyin, restrict_device = o.restrict_device_yn, restrict_chat = o.restrict_chat_yn,
                restrict_vpip_bps = o.restrict_vpip_bps, restrict_vpip_hand = o.restrict_vpip_hand, anonymouse = o.anonymous_yn,
                rit_yn = o.RunItTwice, game_length_minute = o.game_length_minute + table_.extended_minutes, straddle_yn = o.straddle_yn,
                double_board_yn = o.double_board_yn, bomb_pot_ty = o.bomb_pot_ty, bomb_pot_ante_multiple_of_bb = o.bomb_pot_ante_multiple_of_bb,
                bomb_pot_invoke_ty_hand = o.bomb_pot_invoke_ty_hand, bomb_pot_invoke_value = o.bomb_pot_invoke_value, jackpot_yn = o.jackpot_yn,
                call_time_yn = o.call_time_yn, call_time_profit_trigger = o.call_time_profit_trigger,
                call_time_release_trigger_ty_hand = o.call_time_release_trigger_ty_hand,
                // The table is made with the release in minutes; the table's window reads it in seconds.
                call_time_release_trigger_value = o.call_time_release_trigger_ty_hand ? o.call_time_release_trigger_value : o.call_time_release_trigger_value * 60,
            };
        }

        #region chat, emoji, throwables

        private static PokerMessages.P_Chat_Data ChatData(World world_, ChatLine line_)
        {
            Account a = world_.ByUserNo(line_.user_no);
            return new PokerMessages.P_Chat_Data
            {
                type = line_.type, seat_idx = line_.seat_idx, user_no = line_.user_no, nickname = a?.nickname ?? "",
                user_membership = (TicketTier)(a?.membership ?? 0), msg = line_.msg, msg_time = line_.time,
            };
        }

        // A line or an emoji to everyone at the table; text is refused where the host restricts chat.
        private static void Chat(World world_, GameTable table_, TableClient client_, PacketObject po_)
        {
            ClubPackets2.P_Chat_REQ req = new ClubPackets2.P_Chat_REQ();
            if (!req.read_relay(po_))
                return;
            ErrorCode err = string.IsNullOrWhiteSpace(req.msg) ? ErrorCode.common_invalid_parameter
                : ChatItemKind.chat_bubble == req.type && table_.option.restrict_chat_yn ? ErrorCode.no_permission
                : ErrorCode.no_error;
            client_.Send(new ClubPackets2.P_Chat_RES { request_uid = req.request_uid, err_cd = err, type = req.type, msg = req.msg ?? "" });
            if (ErrorCode.no_error != err)
                return;
            ChatLine line = new ChatLine { type = req.type, user_no = client_.user_no, msg = req.msg, time = NowMs / 1000 };
            lock (world_)
            {
                line.seat_idx = SeatOf(table_, client_.user_no)?.seat_idx ?? -1;
                table_.chats.Add(line);
                table_.chats.RemoveRange(0, Math.Max(0, table_.chats.Count - Math.Max(1, Setting(world_, "chat_keep"))));
                world_.Save();
            }
            Console.WriteLine("GS table " + table_.table_no + " chat " + line.type + " from " + world_.ByUserNo(line.user_no)?.email + ": " + line.msg);
            SendAll(world_, table_, new ClubPackets2.P_Chat_INFO { data = ChatData(world_, line) });
        }

        private static void ChatBefore(World world_, GameTable table_, TableClient client_, PacketObject po_)
        {
            ClubPackets2.P_Chat_Before_REQ req = new ClubPackets2.P_Chat_Before_REQ();
            if (req.read_relay(po_))
                client_.Send(new ClubPackets2.P_Chat_Before_RES { request_uid = req.request_uid, err_cd = ErrorCode.no_error });
        }

        // The seats a throwable can reach: every other seated player.
        private static List<sbyte> Targets(World world_, GameTable table_, long user_no_)
        {
            lock (world_)
            {
                return table_.seats.Where(s => s.user_no != user_no_).Select(s => s.seat_idx).ToList();
            }
        }

        // A throwable needs a seat and the membership that carries the ticket.
        private static ErrorCode SplashCheck(World world_, GameTable table_, TableClient client_)
        {
            return null == SeatOf(table_, client_.user_no) ? ErrorCode.not_sitdown
                : !HasMembership(world_.ByUserNo(client_.user_no)) ? ErrorCode.invalid_user_membership
                : ErrorCode.no_error;
        }

        private static void SplashPrepare(World world_, GameTable table_, TableClient client_, PacketObject po_)
        {
            ClubPackets2.P_Splash_Item_Prepare_REQ req = new ClubPackets2.P_Splash_Item_Prepare_REQ();
            if (req.read_relay(po_))
                client_.Send(new ClubPackets2.P_Splash_Item_Prepare_RES { request_uid = req.request_uid, err_cd = SplashCheck(world_, table_, client_), targ_seats = Targets(world_, table_, client_.user_no) });
        }

        private static void SplashUse(World world_, GameTable table_, TableClient client_, PacketObject po_)
        {
            ClubPackets2.P_Splash_Item_Use_REQ req = new ClubPackets2.P_Splash_Item_Use_REQ();
            if (!req.read_relay(po_))
                return;
            ErrorCode err = ItemType.none == req.item_ty ? ErrorCode.common_invalid_parameter : SplashCheck(world_, table_, client_);
            List<sbyte> targets = Targets(world_, table_, client_.user_no);
            client_.Send(new ClubPackets2.P_Splash_Item_Use_RES { request_uid = req.request_uid, err_cd = err, item_ty = req.item_ty, targ_seats = targets });
            if (ErrorCode.no_error != err)
                return;
            Console.WriteLine("GS table " + table_.table_no + " " + req.item_ty + " thrown by " + world_.ByUserNo(client_.user_no)?.email);
            ClubPackets2.P_Splash_Item_Use_INFO info = new ClubPackets2.P_Splash_Item_Use_INFO { item_ty = req.item_ty, sour_seat = SeatOf(table_, client_.user_no).seat_idx, targ_seats = targets };
            List<TableClient> others;
            lock (world_)
            {
                others = table_.clients.Where(c => c != client_).ToList();
            }
            foreach (TableClient c in others)
                c.Send(info);
        }

        #endregion

        #region hand history, real-time results, stats

        // The hand at stage_idx (0 the oldest), or the one of stage_no when it names one.
        private static void HandHistory(World world_, GameTable table_, TableClient client_, PacketObject po_)
        {
            ClubPackets2.P_Hnd_Hst_Info_V2_REQ req = new ClubPackets2.P_Hnd_Hst_Info_V2_REQ();
            if (!req.read_relay(po_))
                return;
            List<PlayedHand> hands = Hands(world_, table_, client_.user_no);
            int idx = 0 != req.stage_no ? hands.FindIndex(h => h.stage_no == req.stage_no) : req.stage_idx;
            PlayedHand hand = idx >= 0 && idx < hands.Count ? hands[idx] : null;
            ClubPackets2.P_Hnd_Hst_Info_V2_RES res = new ClubPackets2.P_Hnd_Hst_Info_V2_RES
            {
                request_uid = req.request_uid, err = null == hand ? ErrorCode.common_invalid_parameter : ErrorCode.no_error,
                req_stage_no = req.stage_no, req_stage_idx = req.stage_idx, total_stage_cnt = hands.Count,
            };
            if (null != hand)
            {
                res.stage_no = hand.stage_no;
                res.stage_idx = idx;
                res.data = hand.log;
                res.split_data.sent_total_cnt = (ushort)hand.log.data_list.Count;
                res.split_data.is_list_end = true;
            }
            client_.Send(res);
        }

        private static ushort Bps(int count_, int of_)
        {
            return (ushort)(0 == of_ ? 0 : count_ * 10000 / of_);
        }

        private static List<HandPlayer> PartsOf(World world_, GameTable table_, long user_no_)
        {
            return Hands(world_, table_).SelectMany(h => h.players).Where(p => p.user_no == user_no_).ToList();
        }

        // The player's own results, the hands' winners and who watches.
        private static void RealtimeResult(World world_, GameTable table_, TableClient client_, PacketObject po_)
        {
            ClubPackets2.P_Realtime_Result_REQ req = new ClubPackets2.P_Realtime_Result_REQ();
            if (!req.read_relay(po_))
                return;
            client_.Send(new ClubPackets2.P_Realtime_Result_RES { request_uid = req.request_uid, err = ErrorCode.no_error });
            List<HandPlayer> mine = PartsOf(world_, table_, client_.user_no);
            client_.Send(new ClubPackets2.P_Realtime_Result_Player_INFO
            {
                sum_buyin = mine.Sum(p => p.buyin), winnings = mine.Sum(p => p.net), cur_vpip_bps = Bps(mine.Count(p => p.vpip), mine.Count),
            });
            ClubPackets2.P_Realtime_Result_Hnd_INFO hands = new ClubPackets2.P_Realtime_Result_Hnd_INFO();
            // A row a hand, the newest first: the window's list shows the rows in the order they come.
            hands.data_list.AddRange(Hands(world_, table_).Select(h => new PokerMessages.P_RealTime_Result_Hnd { stage_no = h.stage_no, is_showdown = h.is_showdown, winners = h.winners }).Reverse());
            client_.Send(hands);
            ClubPackets2.P_Realtime_Result_Spc_INFO spectators = new ClubPackets2.P_Realtime_Result_Spc_INFO();
            lock (world_)
            {
                foreach (long user_no in table_.clients.Select(c => c.user_no).Distinct().Where(u => null == SeatOf(table_, u)))
                {
                    Account a = world_.ByUserNo(user_no);
                    if (null != a)
                        spectators.users.Add(new PokerMessages.P_Spectator { user_no = a.user_no, user_id = a.user_no.ToString(), nickname = a.nickname, user_membership = (TicketTier)a.membership });
                }
            }
            client_.Send(spectators);
        }

        private static PokerMessages.P_Profile_Self_Statistics SelfStatistics(List<HandPlayer> parts_)
        {
            int n = parts_.Count;
            return new PokerMessages.P_Profile_Self_Statistics
            {
                hand_cnt = n, vpip_bps = Bps(parts_.Count(p => p.vpip), n), per_bps = Bps(parts_.Count(p => p.preflop_raise), n),
                win_bps = Bps(parts_.Count(p => p.won), n), wtsd_bps = Bps(parts_.Count(p => p.showdown), n),
                wmsd_bps = Bps(parts_.Count(p => p.showdown && p.won), parts_.Count(p => p.showdown)),
            };
        }

        private static void ProfileSelf(World world_, GameTable table_, TableClient client_, PacketObject po_)
        {
            ClubPackets2.P_Profile_Self_Get_REQ req = new ClubPackets2.P_Profile_Self_Get_REQ();
            if (!req.read_relay(po_))
                return;
            List<HandPlayer> parts = PartsOf(world_, table_, client_.user_no);
            ClubPackets2.P_Profile_Self_Get_RES res = new ClubPackets2.P_Profile_Self_Get_RES
            {
                request_uid = req.request_uid, err_cd = ErrorCode.no_error, is_user_membership = req.is_user_membership, si_no = req.si_no,
                satellite_stage = req.satellite_stage, club_chip = world_.Club((int)table_.club_no)?.Member(client_.user_no)?.chip ?? 0,
            };
            res.overall_stat.Add(SelfStatistics(parts));
            res.session_stat.Add(SelfStatistics(parts));
            // The Smart HUD's panels read their own list.
            PokerMessages.P_Profile_Self_Statistics stat = res.session_stat[0];
            res.smartHud_stat.Add(new PokerMessages.P_Profile_Self_SmartHud_Stat { hand_cnt = stat.hand_cnt, VpipBps = stat.vpip_bps, PerBps = stat.per_bps,
                WtsdBps = stat.wtsd_bps, WmsdBps = stat.wmsd_bps });
            client_.Send(res);
        }

        private static void ProfilePlayer(World world_, GameTable table_, TableClient client_, PacketObject po_)
        {
            ClubPackets2.P_Profile_Player_Get_REQ req = new ClubPackets2.P_Profile_Player_Get_REQ();
            if (!req.read_relay(po_))
                return;
            Account me = world_.ByUserNo(client_.user_no);
            List<HandPlayer> parts = PartsOf(world_, table_, req.opponent_user_no);
            ClubPackets2.P_Profile_Player_Get_RES res = new ClubPackets2.P_Profile_Player_Get_RES
            {
                request_uid = req.request_uid, err_cd = null == world_.ByUserNo(req.opponent_user_no) ? ErrorCode.invalid_player : ErrorCode.no_error,
                is_user_membership = req.is_user_membership, opponent_user_no = req.opponent_user_no, si_no = req.si_no, satellite_stage = req.satellite_stage,
            };
            lock (world_)
            {
                res.note = me?.Note(req.opponent_user_no, false)?.note ?? "";
            }
            res.stat.Add(new PokerMessages.P_Profile_Player_Statistics
            {
                hand_cnt = parts.Count, vpip_bps = Bps(parts.Count(p => p.vpip), parts.Count), per_bps = Bps(parts.Count(p => p.preflop_raise), parts.Count),
                win_bps = Bps(parts.Count(p => p.won), parts.Count),
            });
            // The Smart HUD's popup reads its own list, of the same hands.
            res.smartHud_stat.Add(new PokerMessages.P_Profile_SmartHud_Stat { hand_cnt = res.stat[0].hand_cnt, VpipBps = res.stat[0].vpip_bps, PerBps = res.stat[0].per_bps });
            client_.Send(res);
        }

        // Nicknames the player went by: the one the server knows.
        private static void NicknameHistory(World world_, GameTable table_, TableClient client_, PacketObject po_)
        {
            ClubPackets2.P_Profile_SmartHud_Nickname_HST_REQ req = new ClubPackets2.P_Profile_SmartHud_Nickname_HST_REQ();
            if (!req.read_relay(po_))
                return;
            Account target = world_.ByUserNo(req.target_user_no);
            ClubPackets2.P_Profile_SmartHud_Nickname_HST_RES res = new ClubPackets2.P_Profile_SmartHud_Nickname_HST_RES
            {
                request_uid = req.request_uid, err_cd = null == target ? ErrorCode.invalid_player : ErrorCode.no_error, target_user_no = req.target_user_no,
                datas = new List<PokerMessages.P_SmartHud_Change_Nickname>(),
            };
            if (null != target)
                res.datas.Add(new PokerMessages.P_SmartHud_Change_Nickname { nickname = target.nickname, change_dt = target.nickname_changed_ms / 1000 });
            client_.Send(res);
        }

        private static void SelfHud(World world_, GameTable table_, TableClient client_, PacketObject po_)
        {
            ClubPackets2.P_Profile_SmartBox_Self_Hud_REQ req = new ClubPackets2.P_Profile_SmartBox_Self_Hud_REQ();
            if (!req.read_relay(po_))
                return;
            List<HandPlayer> parts = PartsOf(world_, table_, client_.user_no);
            client_.Send(new ClubPackets2.P_Profile_SmartBox_Self_Hud_RES
            {
                request_uid = req.request_uid, err_cd = HasMembership(world_.ByUserNo(client_.user_no)) ? ErrorCode.no_error : ErrorCode.invalid_user_membership,
                hand_cnt = parts.Count, vpip_bps = Bps(parts.Count(p => p.vpip), parts.Count), per_bps = Bps(parts.Count(p => p.preflop_raise), parts.Count),
            });
        }

        private static void SelfStats(World world_, GameTable table_, TableClient client_, PacketObject po_)
        {
            ClubPackets2.P_Profile_SmartBox_Self_Stats_REQ req = new ClubPackets2.P_Profile_SmartBox_Self_Stats_REQ();
            if (!req.read_relay(po_))
                return;
            List<HandPlayer> parts = PartsOf(world_, table_, client_.user_no);
            long start = 0 == table_.started_ms ? table_.created_ms : table_.started_ms;
            client_.Send(new ClubPackets2.P_Profile_SmartBox_Self_Stats_RES
            {
                request_uid = req.request_uid, err_cd = HasMembership(world_.ByUserNo(client_.user_no)) ? ErrorCode.no_error : ErrorCode.invalid_user_membership,
                session_start_dt = start / 1000, hand_cnt = parts.Count,
                showdown_cnt = parts.Count(p => p.showdown), won_cnt_of_showdown = parts.Count(p => p.showdown && p.won),
                won_cnt_of_noshowdown = parts.Count(p => !p.showdown && p.won), remain_time_bank_time = table_.option.time_bank_time,
            });
        }

        private static void OpponentBox(World world_, GameTable table_, TableClient client_, PacketObject po_)
        {
            ClubPackets2.P_Profile_SmartBox_Opponent_REQ req = new ClubPackets2.P_Profile_SmartBox_Opponent_REQ();
            if (!req.read_relay(po_))
                return;
            Account me = world_.ByUserNo(client_.user_no);
            List<HandPlayer> parts = PartsOf(world_, table_, req.opponent_user_no);
            ClubPackets2.P_Profile_SmartBox_Opponent_RES res = new ClubPackets2.P_Profile_SmartBox_Opponent_RES
            {
                request_uid = req.request_uid, opponent_user_no = req.opponent_user_no,
                err_cd = !HasMembership(me) ? ErrorCode.invalid_user_membership : null == world_.ByUserNo(req.opponent_user_no) ? ErrorCode.invalid_player : ErrorCode.no_error,
            };
            res.session_stat.hand_cnt = parts.Count;
            res.session_stat.VpipBps = Bps(parts.Count(p => p.vpip), parts.Count);
            res.session_stat.PerBps = Bps(parts.Count(p => p.preflop_raise), parts.Count);
            lock (world_)
            {
                res.note = me?.Note(req.opponent_user_no, false)?.note ?? "";
            }
            client_.Send(res);
        }

        #endregion

        #region labels and notes (lobby server, per account)

        private static List<ClubPackets.P_Profile_Label> Labels(Account account_)
        {
            List<ClubPackets.P_Profile_Label> labels = new List<ClubPackets.P_Profile_Label>();
            for (int i = 0; i < LabelCount; i++)
                labels.Add(new ClubPackets.P_Profile_Label { label_num = (byte)(i + 1), label_name = i < account_.label_names.Count ? account_.label_names[i] : "" });
            return labels;
        }

        private static void LoadLabels(LobbyConnection c_, PacketObject po_)
        {
            ProfileMessages.P_Profile_Load_Labels_REQ req = new ProfileMessages.P_Profile_Load_Labels_REQ();
            if (!req.read(po_) || null == c_.Account)
                return;
            lock (c_.Account)
            {
                c_.Send(new ProfileMessages.P_Profile_Load_Labels_RES { request_uid = req.request_uid, err_cd = ErrorCode2.no_error, data_list = Labels(c_.Account) });
            }
        }

        // New names for the labels (by number, 1-10); a number out of that range refuses the whole save.
        private static void SaveLabels(LobbyConnection c_, PacketObject po_, World world_)
        {
            ProfileMessages.P_Profile_Save_Labels_REQ req = new ProfileMessages.P_Profile_Save_Labels_REQ();
            if (!req.read(po_) || null == c_.Account)
                return;
            Account a = c_.Account;
            bool ok = req.data_list.All(l => l.label_num >= 1 && l.label_num <= LabelCount);
            lock (world_)
            {
                if (ok)
                {
                    while (a.label_names.Count < LabelCount)
                        a.label_names.Add("");
                    foreach (ClubPackets.P_Profile_Label l in req.data_list)
                        a.label_names[l.label_num - 1] = l.label_name ?? "";
                    world_.Save();
                    Console.WriteLine("LS " + a.email + " names labels: " + string.Join(", ", a.label_names));
                }
                c_.Send(new ProfileMessages.P_Profile_Save_Labels_RES { request_uid = req.request_uid, err_cd = ok ? ErrorCode2.no_error : ErrorCode2.common_invalid_parameter, gc_key_relay = req.gc_key_relay, lists = Labels(a) });
            }
        }

        private static void PlayerLabels(LobbyConnection c_, PacketObject po_)
        {
            ProfileMessages.P_Profile_Player_Label_REQ req = new ProfileMessages.P_Profile_Player_Label_REQ();
            if (!req.read(po_) || null == c_.Account)
                return;
            ProfileMessages.P_Profile_Player_Label_RES res = new ProfileMessages.P_Profile_Player_Label_RES { request_uid = req.request_uid, err_cd = ErrorCode2.no_error, gc_key = req.gc_key };
            lock (c_.Account)
            {
                foreach (long user_no in req.user_list)
                {
                    PlayerNote n = c_.Account.Note(user_no, false);
                    res.data_list.Add(new ClubPackets.P_Profile_Player_Label { user_no = user_no, label_num = n?.label_num ?? 0, is_exist_note = !string.IsNullOrEmpty(n?.note) });
                }
            }
            Console.WriteLine("LS labels of " + res.data_list.Count + " player(s) for " + c_.Account.email);
            c_.Send(res);
        }

        private static void EditLabel(LobbyConnection c_, PacketObject po_, World world_)
        {
            ProfileMessages.P_Profile_Game_Player_Label_Edit_REQ req = new ProfileMessages.P_Profile_Game_Player_Label_Edit_REQ();
            if (!req.read(po_) || null == c_.Account)
                return;
            ErrorCode2 err = req.label_num > LabelCount ? ErrorCode2.common_invalid_parameter
                : null == world_.ByUserNo(req.opponent_user_no) || req.opponent_user_no == c_.Account.user_no ? ErrorCode2.common_invalid_parameter : ErrorCode2.no_error;
            lock (world_)
            {
                if (ErrorCode2.no_error == err)
                {
                    c_.Account.Note(req.opponent_user_no, true).label_num = req.label_num;
                    world_.Save();
                    Console.WriteLine("LS " + c_.Account.email + " labels " + world_.ByUserNo(req.opponent_user_no).email + ": " + req.label_num);
                }
            }
            c_.Send(new ProfileMessages.P_Profile_Game_Player_Label_Edit_RES { request_uid = req.request_uid, err_cd = err, gc_key = req.gc_key, opponent_user_no = req.opponent_user_no, label_num = req.label_num });
        }

        private static void EditNote(LobbyConnection c_, PacketObject po_, World world_)
        {
            ProfileMessages.P_Profile_Game_Player_Note_Edit_REQ req = new ProfileMessages.P_Profile_Game_Player_Note_Edit_REQ();
            if (!req.read(po_) || null == c_.Account)
                return;
            ErrorCode2 err = null == world_.ByUserNo(req.opponent_user_no) || req.opponent_user_no == c_.Account.user_no ? ErrorCode2.common_invalid_parameter : ErrorCode2.no_error;
            lock (world_)
            {
                if (ErrorCode2.no_error == err)
                {
                    c_.Account.Note(req.opponent_user_no, true).note = req.note ?? "";
                    world_.Save();
                    Console.WriteLine("LS " + c_.Account.email + " notes on " + world_.ByUserNo(req.opponent_user_no).email + ": " + req.note);
                }
            }
            c_.Send(new ProfileMessages.P_Profile_Game_Player_Note_Edit_RES { request_uid = req.request_uid, err_cd = err, gc_key_relay = req.gc_key_relay, opponent_user_no = req.opponent_user_no, exist_note_yn = !string.IsNullOrEmpty(req.note) });
        }

        #endregion

        #region waiting list

        private static ClubPackets2.P_Wait_List_Update_Wait_INFO WaitInfo(World world_, GameTable table_, long user_no_)
        {
            lock (world_)
            {
                int order = table_.wait_list.IndexOf(user_no_);
                return new ClubPackets2.P_Wait_List_Update_Wait_INFO
                {
                    wait_list_on = table_.seats.Count >= table_.option.max_players, wait_user_cnt = table_.wait_list.Count, is_reg = order >= 0, reg_order_num = order + 1,
                };
            }
        }

        // Each window at the table hears the list's new length and its own place.
        private static void SendWaitAll(World world_, GameTable table_)
        {
            List<TableClient> clients;
            lock (world_)
            {
                clients = table_.clients.ToList();
            }
            foreach (TableClient c in clients)
                c.Send(WaitInfo(world_, table_, c.user_no));
        }

        // Waiting takes a full table, a player not seated there, and a club balance that covers the minimum buy-in.
        private static void WaitAdd(World world_, GameTable table_, TableClient client_, PacketObject po_)
        {
            ClubPackets2.P_Wait_List_Add_Wait_REQ req = new ClubPackets2.P_Wait_List_Add_Wait_REQ();
            if (!req.read_relay(po_))
                return;
            long min = (long)table_.option.BigBlind * table_.option.min_buyin_multiply;
            long balance = world_.Club((int)table_.club_no)?.Member(client_.user_no)?.chip ?? 0;
            ErrorCode err;
            lock (world_)
            {
                err = null != SeatOf(table_, client_.user_no) ? ErrorCode.ls_gs_already_sitdown
                    : table_.seats.Count < table_.option.max_players ? ErrorCode.ls_gs_cant_set_wait_list
                    : table_.wait_list.Contains(client_.user_no) ? ErrorCode.ls_gs_already_exist_wait_list
                    : balance < min ? ErrorCode.ls_gs_buyin_insufficient_chip
                    : ErrorCode.no_error;
                if (ErrorCode.no_error == err)
                {
                    table_.wait_list.Add(client_.user_no);
                    world_.Save();
                }
            }
            client_.Send(new ClubPackets2.P_Wait_List_Add_Wait_RES { request_uid = req.request_uid, err_cd = err, balance = balance, min_buyin = min });
            if (ErrorCode.no_error == err)
            {
                Console.WriteLine("GS table " + table_.table_no + ": " + world_.ByUserNo(client_.user_no)?.email + " waits (" + table_.wait_list.Count + ")");
                SendWaitAll(world_, table_);
            }
        }

        private static void WaitCancel(World world_, GameTable table_, TableClient client_, PacketObject po_)
        {
            ClubPackets2.P_Wait_List_Cancel_Wait_REQ req = new ClubPackets2.P_Wait_List_Cancel_Wait_REQ();
            if (!req.read_relay(po_))
                return;
            bool removed;
            lock (world_)
            {
                removed = table_.wait_list.Remove(client_.user_no);
                world_.Save();
            }
            client_.Send(new ClubPackets2.P_Wait_List_Cancel_Wait_RES { request_uid = req.request_uid, err_cd = removed ? ErrorCode.no_error : ErrorCode.ls_gs_not_exist_wait_list });
            if (removed)
            {
                Console.WriteLine("GS table " + table_.table_no + ": " + world_.ByUserNo(client_.user_no)?.email + " stops waiting");
                SendWaitAll(world_, table_);
            }
        }

        #endregion

        #region host: start, options, kick

        private static void GameStart(World world_, GameTable table_, TableClient client_, PacketObject po_)
        {
            ClubPackets2.P_Club_Game_Start_REQ req = new ClubPackets2.P_Club_Game_Start_REQ();
            if (!req.read_relay(po_))
                return;
            ErrorCode err = !IsHost(world_, table_, client_.user_no) ? ErrorCode.not_club_manager
                : 0 != table_.started_ms ? ErrorCode.invalid_table_state : ErrorCode.no_error;
            if (ErrorCode.no_error == err)
            {
                lock (world_)
                {
                    table_.started_ms = NowMs;
                    world_.Save();
                }
            }
            client_.Send(new ClubPackets2.P_Club_Game_Start_RES { request_uid = req.request_uid, err_cd = err });
            if (ErrorCode.no_error != err)
                return;
            Console.WriteLine("GS table " + table_.table_no + " started by " + world_.ByUserNo(client_.user_no)?.email + ", ends " + DateTimeOffset.FromUnixTimeSeconds(table_.ExpireSeconds).ToString("u"));
            SendAll(world_, table_, new ClubPackets2.P_Club_Game_Start_INFO { expireTime = table_.ExpireSeconds, isAutoStart = false, isAutoExtension = AutoExtensionRemain(table_) > 0 });
        }

        private static int AutoExtensionRemain(GameTable table_)
        {
            return table_.auto_extension_remain < 0 ? table_.option.auto_extention_cnt : table_.auto_extension_remain;
        }

        private static void ClubOption(World world_, GameTable table_, TableClient client_, PacketObject po_)
        {
            ClubPackets2.P_Club_Option_REQ req = new ClubPackets2.P_Club_Option_REQ();
            if (!req.read_relay(po_))
                return;
            client_.Send(new ClubPackets2.P_Club_Option_RES
            {
                request_uid = req.request_uid, err_cd = IsHost(world_, table_, client_.user_no) ? ErrorCode.no_error : ErrorCode.not_club_manager,
                authorized_buyin = table_.authorized_buyin, auto_extension_remain_cnt = (byte)AutoExtensionRemain(table_), auto_extension_max_cnt = table_.option.auto_extention_cnt,
            });
        }

        // The host ends the table, turns authorized buy-in on or off, sets the auto extensions left or adds minutes.
        private static void ClubOptionChange(World world_, GameTable table_, TableClient client_, PacketObject po_)
        {
            ClubPackets2.P_Club_Option_Change_REQ req = new ClubPackets2.P_Club_Option_Change_REQ();
            if (!req.read_relay(po_))
                return;
            ErrorCode err = !IsHost(world_, table_, client_.user_no) ? ErrorCode.not_club_manager
                : req.auto_extension_update && req.auto_extension_cnt > table_.option.auto_extention_cnt ? ErrorCode.invalid_table_option
                : ErrorCode.no_error;
            if (ErrorCode.no_error == err)
            {
                lock (world_)
                {
                    if (req.authorized_buyin_update)
                        table_.authorized_buyin = req.authorized_buyin;
                    if (req.auto_extension_update)
                        table_.auto_extension_remain = req.auto_extension_cnt;
                    table_.extended_minutes += req.extend_duration_add_minute;
                    if (req.table_disband)
                    {
                        // The seats stand up, those in a hand once it ends (its pot paid), as a window that leaves.
                        foreach (TableSeat seat in table_.seats.ToList())
                            GameSeats.StandUpAfterHand(world_, table_, seat);
                        world_.tables.Remove(table_);
                        world_.disbanded.Add(table_);
                        ClubAnswers.PushGameLists((int)table_.club_no);
                    }
                    world_.Save();
                }
            }
            client_.Send(new ClubPackets2.P_Club_Option_Change_RES
            {
                request_uid = req.request_uid, err_cd = err, table_disband = req.table_disband, authorized_buyin_update = req.authorized_buyin_update,
                authorized_buyin = req.authorized_buyin, auto_extension_update = req.auto_extension_update, auto_extension_cnt = req.auto_extension_cnt,
                extend_duration_add_minute = ErrorCode.no_error == err ? req.extend_duration_add_minute : (ushort)0,
            });
            if (ErrorCode.no_error != err)
                return;
            Console.WriteLine("GS table " + table_.table_no + (req.table_disband ? " disbanded" : " options: authorized buy-in " + table_.authorized_buyin
                + ", auto extensions " + AutoExtensionRemain(table_) + ", ends " + DateTimeOffset.FromUnixTimeSeconds(table_.ExpireSeconds).ToString("u")));
            SendAll(world_, table_, new ClubPackets2.P_Club_Option_Change_INFO { table_disband = req.table_disband, authorized_buyin = table_.authorized_buyin, expire_time = table_.ExpireSeconds });
            if (req.table_disband)
                SendAll(world_, table_, new ClubPackets2.P_Realtime_Result_Final_CMD { game_option_no = (int)table_.table_no, start_time = (0 == table_.started_ms ? table_.created_ms : table_.started_ms) / 1000, process_stage_yn = Hands(world_, table_).Count > 0 });
        }

        // Menus a host may open at the table: kick out (p9) needs the club's owner or a manager.
        private static void MenuPermission(World world_, GameTable table_, TableClient client_, PacketObject po_)
        {
            ClubPackets2.P_Club_MenuPermission_Check_REQ req = new ClubPackets2.P_Club_MenuPermission_Check_REQ();
            if (req.read_relay(po_))
                client_.Send(new ClubPackets2.P_Club_MenuPermission_Check_RES { request_uid = req.request_uid, menu_name = req.menu_name, err_cd = IsHost(world_, table_, client_.user_no) ? ErrorCode.no_error : ErrorCode.no_permission });
        }

        // The host sends a player away from the table: the seat empties and the player's windows are told.
        private static void KickOut(World world_, GameTable table_, TableClient client_, PacketObject po_)
        {
            ClubPackets2.P_Profile_Kick_Out_REQ req = new ClubPackets2.P_Profile_Kick_Out_REQ();
            if (!req.read_relay(po_))
                return;
            List<TableClient> kicked;
            ErrorCode err;
            lock (world_)
            {
                err = !IsHost(world_, table_, client_.user_no) ? ErrorCode.no_permission
                    : req.user_no == client_.user_no || IsHost(world_, table_, req.user_no) ? ErrorCode.invalid_player
                    : !table_.clients.Any(c => c.user_no == req.user_no) && null == SeatOf(table_, req.user_no) ? ErrorCode.invalid_player
                    : ErrorCode.no_error;
                kicked = ErrorCode.no_error == err ? table_.clients.FindAll(c => c.user_no == req.user_no) : new List<TableClient>();
                if (ErrorCode.no_error == err)
                {
                    // The seat stands up now; what a hand it is in pays it comes back once the hand ends.
                    foreach (TableSeat seat in table_.seats.FindAll(s => s.user_no == req.user_no))
                    {
                        seat.stand_up = true;
                        GameSeats.StandUp(world_, table_, seat);
                    }
                    table_.wait_list.Remove(req.user_no);
                    table_.clients.RemoveAll(c => c.user_no == req.user_no);
                    world_.Save();
                }
            }
            client_.Send(new ClubPackets2.P_Profile_Kick_Out_RES { request_uid = req.request_uid, err_cd = err, user_no = req.user_no });
            if (ErrorCode.no_error != err)
                return;
            Console.WriteLine("GS table " + table_.table_no + ": " + world_.ByUserNo(req.user_no)?.email + " kicked out by " + world_.ByUserNo(client_.user_no)?.email);
            foreach (TableClient c in kicked)
                c.Send(new ClubPackets2.P_NOTICE_INFO { noticeTy = TableNoticeType.notice_kick_out, param1 = 104 });
        }

        #endregion
    }
}
