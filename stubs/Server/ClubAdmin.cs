// Stand-in for the game's lobby server (LS): a club's administration: its figures, game history and data from the hands
// played at its tables, the data export (mailed: kept as a file in start/bin/exports), the popup notice, the time zone,
// name and logo (with the logo and cover uploads).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;
using tortenia;
using static ClubPackets3;

namespace Server
{
    public partial class Club
    {
        // The popup notice members see on entering the club between its start and end (Unix seconds), and its version.
        public string popup_title = "";
        public string popup_body = "";
        public long popup_start;
        public long popup_end;
        public int popup_ver;
        // The data exports mailed, and the e-mail the last one went to.
        public List<ClubExport> exports = new List<ClubExport>();
        public string export_email = "";
    }

    public class ClubExport
    {
        public int export_no;
        public long user_no;
        public string email = "";
        public string period = "";
        public string[] reports = new string[0];
        public long diamonds;
        public long request_time;
        public long last_send_time;
        public string file = "";
    }

    public partial class ClubMember
    {
        // The popup notice version the member closed.
        public int popup_seen_ver;
    }

    public static partial class ClubAnswers
    {
        private static void RegisterAdmin(LobbyServer ls_, ApiServer api_)
        {
            On<P_Club_Admin_Main_REQ>(ls_, 5001, AdminMain);
            On<P_Club_Admin_Main_Member_REQ>(ls_, 5003, AdminMainMember);
            On<P_Club_Admin_Game_History_REQ>(ls_, 5101, GameHistory);
            On<P_Club_Game_Result_Detail_RG_REQ>(ls_, 5111, GameResultRing);
            On<P_Club_Data_List_REQ>(ls_, 4001, DataList);
            On<P_Club_Data_Export_EMail_REQ>(ls_, 4031, (a, req) =>
            {
                Club club = ManagedClub(req.club_no, a.user_no, out ErrorCode2 err);
                return new P_Club_Data_Export_EMail_RES { err_cd = err, club_no = req.club_no, email = club?.export_email ?? "" };
            });
            On<P_Club_Data_Export_REQ>(ls_, 4033, Export);
            On<P_Club_Data_Export_History_REQ>(ls_, 4041, (a, req) =>
            {
                Club club = ManagedClub(req.club_no, a.user_no, out ErrorCode2 err);
                return new P_Club_Data_Export_History_RES
                {
                    err_cd = err, club_no = req.club_no, resendable_minute = (int?)s_world.Data["data_export"]?["resendable_minute"] ?? 0,
                    data_list = (club?.exports ?? new List<ClubExport>()).AsEnumerable().Reverse().Select(x => ExportHistory(x)).ToList()
                };
            });
            // Mailed again, to the address given.
            On<P_Club_Data_Export_History_Resend_REQ>(ls_, 4043, (a, req) =>
            {
                Club club = ManagedClub(req.club_no, a.user_no, out ErrorCode2 err);
                ClubExport x = club?.exports.Find(e => e.export_no == req.export_no);
                if (null != club && null == x)
                    err = ErrorCode2.private_api_invalid_parameter;
                else if (null != club && !NumberFormatting.IsValidEmail(req.email ?? ""))
                    err = ErrorCode2.enter_email;
                else if (null != club)
                {
                    x.email = req.email;
                    x.last_send_time = NowMs / 1000;
                    // Nothing is sent in this stub, unlike the server it imitates, which mails the
                    // export again: a resend writes no new file, changes only the record's address
                    // and send time, and logs the path of the file written at the first export.
                    Console.WriteLine("LS club " + club.club_id + ": data export " + x.export_no + " mailed again to " + x.email + ": " + x.file);
                }
                return new P_Club_Data_Export_History_Resend_RES { err_cd = err, club_no = req.club_no, export_no = req.export_no };
            });
            On<P_Club_Admin_Time_Zone_Edit_REQ>(ls_, 5141, (a, req) =>
            {
                Club club = MasterClub(req.club_no, a.user_no, out ErrorCode2 err);
                if (null != club && !TimeHelpers.TimezoneMinutes.Contains(req.time_zone_minute))
                    err = ErrorCode2.private_api_invalid_parameter;
                else if (null != club)
                {
                    club.time_zone_minute = req.time_zone_minute;
                    Console.WriteLine("LS club " + club.club_id + ": time zone UTC " + (req.time_zone_minute / 60.0).ToString("+0.##;-0.##;0"));
                }
                return new P_Club_Admin_Time_Zone_Edit_RES { err_cd = err, club_no = req.club_no, time_zone_minute = club?.time_zone_minute ?? 0 };
            });
            On<P_Club_Popup_Notice_Load_REQ>(ls_, 5011, (a, req) =>
            {
                Club club = ManagedClub(req.club_no, a.user_no, out ErrorCode2 err);
                return new P_Club_Popup_Notice_Load_RES
                {
                    err_cd = err, club_no = req.club_no, title = club?.popup_title, body = club?.popup_body, start_time = club?.popup_start ?? 0, end_time = club?.popup_end ?? 0
                };
            });
            On<P_Club_Popup_Notice_Edit_REQ>(ls_, 5013, (a, req) =>
            {
                Club club = ManagedClub(req.club_no, a.user_no, out ErrorCode2 err);
                if (null != club && (string.IsNullOrWhiteSpace(req.title) || string.IsNullOrWhiteSpace(req.body) || req.end_time < req.start_time))
                    err = ErrorCode2.private_api_invalid_parameter;
                else if (null != club)
                {
                    club.popup_title = req.title;
                    club.popup_body = req.body;
                    club.popup_start = req.start_time;
                    club.popup_end = req.end_time;
                    club.popup_ver++;
                    Console.WriteLine("LS club " + club.club_id + ": popup notice " + club.popup_ver + " \"" + req.title + "\"");
                }
                return new P_Club_Popup_Notice_Edit_RES { err_cd = err, club_no = req.club_no };
            });
            // On entering the club: the notice, while it runs and until the member closed this version.
            On<P_Club_Popup_Notice_Get_REQ>(ls_, 5015, (a, req) =>
            {
                Club club = MemberClub(req.club_no, a.user_no, out ErrorCode2 err);
                long now = NowMs / 1000;
                bool shown = null != club && "" != club.popup_title && club.popup_start <= now && now <= club.popup_end && club.Member(a.user_no).popup_seen_ver < club.popup_ver;
                return new P_Club_Popup_Notice_Get_RES
                {
                    err_cd = err, club_no = req.club_no, is_exist_popup_notice = shown, title = shown ? club.popup_title : "", body = shown ? club.popup_body : "",
                    notice_ver = shown ? club.popup_ver : 0
                };
            });
            // A member closes the notice (94/3003 with the club's popup type and the version): it is not shown again.
            ls_.On(94, 3003, Bound((c, po, key) =>
            {
                ProtocolMessages.P_User_Config_Set_REQ req = new ProtocolMessages.P_User_Config_Set_REQ();
                if (!req.read(po) || null == c.Account || PopupType.club_notice_popup != req.user_conf.conf_ty)
                    return;
                lock (s_world)
                {
                    ClubMember m = s_world.Club(req.club_no)?.Member(c.Account.user_no);
                    if (null != m && int.TryParse(req.user_conf.value, out int ver))
                        m.popup_seen_ver = ver;
                    s_world.Save();
                }
            }));
            // The name and the logo (empty: unchanged), by the master.
            On<P_Club_Name_Edit_REQ>(ls_, 1111, (a, req) =>
            {
                Club club = MasterClub(req.club_no, a.user_no, out ErrorCode2 err);
                string name = (req.club_name ?? "").Trim();
                if (null != club && "" != name && (name.Length < NameMin || name.Length > NameMax))
                    err = ErrorCode2.invalid_club_name_length;
                else if (null != club && "" != name && s_world.clubs.Exists(c => c != club && string.Equals(c.name, name, StringComparison.OrdinalIgnoreCase)))
                    err = ErrorCode2.club_Already_used;
                else if (null != club)
                {
                    club.name = "" == name ? club.name : name;
                    club.img = string.IsNullOrEmpty(req.club_img) ? club.img : req.club_img;
                    Console.WriteLine("LS club " + club.club_id + " is now \"" + club.name + "\", logo " + club.img);
                }
                return new P_Club_Name_Edit_RES { err_cd = err, club_no = req.club_no, club_name = club?.name, club_img = club?.img, club_img_prev = club?.img };
            });
            On<P_Club_Logo_Edit_REQ>(ls_, 1121, (a, req) =>
            {
                Club club = MasterClub(req.club_no, a.user_no, out ErrorCode2 err);
                if (null != club)
                {
                    club.img = string.IsNullOrEmpty(req.img) ? club.img : req.img;
                    club.cover_img = string.IsNullOrEmpty(req.cover_img) ? club.cover_img : req.cover_img;
                    Console.WriteLine("LS club " + club.club_id + ": logo " + club.img + ", cover " + club.cover_img);
                }
                return new P_Club_Logo_Edit_RES { err_cd = err, club_no = req.club_no, img = club?.img, cover_img = club?.cover_img, img_prev = club?.img, cover_img_prev = club?.cover_img };
            });
            // The logo (p=1) and cover (p=2) uploads (/image): the file kept beside the state, its name answered.
            World world = s_world;
            api_.On("/image", "1", req => Upload(world, req, "logo"));
            api_.On("/image", "2", req => Upload(world, req, "cover"));
        }

        // The export of the reports chosen over the days chosen (from_date up to to_date, not included, at most max_days),
        // each a day's price in diamonds (data_export in data.json; a union club's data is the union's), mailed: kept as a file.
        private static P_Club_Data_Export_RES Export(Account a_, P_Club_Data_Export_REQ req_)
        {
            P_Club_Data_Export_RES res = new P_Club_Data_Export_RES { club_no = req_.club_no };
            Club club = ManagedClub(req_.club_no, a_.user_no, out res.err_cd);
            JToken conf = s_world.Data["data_export"];
            if (null == club)
                return res;
            bool dates = DateTime.TryParse(req_.from_date, out DateTime from) & DateTime.TryParse(req_.to_date, out DateTime to);
            if (!NumberFormatting.IsValidEmail(req_.email ?? ""))
                res.err_cd = ErrorCode2.enter_email;
            else if (!dates || to <= from || (to - from).TotalDays > ((int?)conf?["max_days"] ?? 0))
                res.err_cd = ErrorCode2.private_api_invalid_parameter;
            if (ErrorCode2.no_error != res.err_cd)
                return res;
            Union union = s_world.UnionOf(club.club_no);
            JToken prices = conf?["price_per_day"];
            Dictionary<string, bool> chosen = new Dictionary<string, bool>
            {
                ["club_data"] = !req_.sel_union_data, ["union_data"] = req_.sel_union_data, ["club_member_balance"] = req_.sel_club_member_balance,
                ["union_member_balance"] = req_.sel_union_member_balance, ["trade_record"] = req_.sel_trade_record,
                ["diamond_statement"] = req_.sel_diamond_statement, ["leaderboard_result"] = req_.sel_leaderboard_result
            };
            string[] reports = chosen.Where(r => r.Value).Select(r => r.Key).ToArray();
            int days = (int)Math.Ceiling((to - from).TotalDays);
            long diamonds = days * reports.Sum(r => (long?)prices?[r] ?? 0);
            if (a_.jewel < diamonds)
            {
                res.err_cd = ErrorCode2.club_data_export_no_jewel;
                return res;
            }
            a_.jewel -= diamonds;
            long now = NowMs / 1000;
            ClubExport x = new ClubExport
            {
                export_no = club.exports.Count + 1, user_no = a_.user_no, email = req_.email, period = from.ToString("yyyy-MM-dd") + " ~ " + to.AddDays(-1).ToString("yyyy-MM-dd"),
                reports = reports, diamonds = diamonds, request_time = now, last_send_time = now
            };
            x.file = ExportFile(club, union, x, from, to);
            club.exports.Add(x);
            club.export_email = req_.email;
            Console.WriteLine("LS club " + club.club_id + ": data export " + x.export_no + " (" + x.period + ": " + string.Join(", ", reports) + ", " + diamonds
                + " diamonds) mailed to " + x.email + ": " + x.file);
            return res;
        }

        // The export's file, a section a report: the games a table and day with their hands and the players' winnings, the
        // members' chips, the chips sent and claimed back, the diamonds paid for exports, the leaderboards that ran.
        private static string ExportFile(Club club_, Union union_, ClubExport x_, DateTime from_, DateTime to_)
        {
            Func<long, DateTime> local = t => DateTimeOffset.FromUnixTimeSeconds(t).UtcDateTime.AddMinutes(club_.time_zone_minute);
            Func<long, bool> within = t => local(t) >= from_ && local(t) < to_;
            List<Club> clubs = null == union_ ? new List<Club> { club_ } : union_.clubs.Select(n => s_world.Club(n)).Where(c => null != c).ToList();
            Func<IEnumerable<Club>, IEnumerable<string>> games = cs => cs.SelectMany(c => Hands(c, GameCategory2.All2).Where(h => within(h.start_time))
                .GroupBy(h => new { day = local(h.start_time).Date, h.table_no }).Select(g => c.name + "," + g.Key.day.ToString("yyyy-MM-dd") + "," + g.First().game_name
                + "," + g.First().sb + "/" + g.First().bb + "," + g.Count() + "," + g.Sum(h => h.players.Where(p => p.winnings > 0).Sum(p => p.winnings))));
            Func<IEnumerable<Club>, IEnumerable<string>> balances = cs => cs.SelectMany(c => c.members.Select(m => c.name + "," + s_world.ByUserNo(m.user_no)?.nickname + "," + m.chip));
            Dictionary<string, string[]> sections = new Dictionary<string, string[]>
            {
                ["club_data"] = new[] { "club,date,table,blinds,hands,players' winnings" }.Concat(games(new[] { club_ })).ToArray(),
                ["union_data"] = new[] { "club,date,table,blinds,hands,players' winnings" }.Concat(games(clubs)).ToArray(),
                ["club_member_balance"] = new[] { "club,member,chips" }.Concat(balances(new[] { club_ })).ToArray(),
                ["union_member_balance"] = new[] { "club,member,chips" }.Concat(balances(clubs)).ToArray(),
                ["trade_record"] = new[] { "date,manager,member,chips" }.Concat(club_.trades.Where(t => within(t.date_s)).Select(t => local(t.date_s).ToString("yyyy-MM-dd HH:mm")
                    + "," + s_world.ByUserNo(t.manager_no)?.nickname + "," + s_world.ByUserNo(t.member_no)?.nickname + "," + t.chip)).ToArray(),
                ["diamond_statement"] = new[] { "date,export,diamonds" }.Concat(club_.exports.Concat(new[] { x_ }).Where(e => within(e.request_time))
                    .Select(e => local(e.request_time).ToString("yyyy-MM-dd HH:mm") + "," + e.export_no + "," + e.diamonds)).ToArray(),
                ["leaderboard_result"] = new[] { "leaderboard,start,end" }.Concat(club_.leaderboards.Where(l => !l.deleted && within(l.data.start_dt))
                    .Select(l => l.data.title + "," + local(l.data.start_dt).ToString("yyyy-MM-dd HH:mm") + "," + local(l.data.end_dt).ToString("yyyy-MM-dd HH:mm"))).ToArray(),
            };
            string folder = Path.Combine(Path.GetDirectoryName(s_world.Path ?? Path.GetFullPath("x")), "exports");
            Directory.CreateDirectory(folder);
            string file = Path.Combine(folder, "club_" + club_.club_id + "_export_" + x_.export_no + ".csv");
            File.WriteAllLines(file, new[] { club_.name + " (" + club_.club_id + "), " + x_.period + ", UTC " + (club_.time_zone_minute / 60.0).ToString("+0.##;-0.##;0") }
                .Concat(x_.reports.SelectMany(r => new[] { "", r }.Concat(sections[r]))));
            return file;
        }

        private static ClubPackets.P_Export_History ExportHistory(ClubExport x_)
        {
            Account a = s_world.ByUserNo(x_.user_no);
            return new ClubPackets.P_Export_History
            {
                export_no = x_.export_no, request_user_id = UserId(a), request_nickname = a?.nickname ?? "", email = x_.email, request_time = x_.request_time,
                last_send_time = x_.last_send_time, search_period = x_.period, sel_club_data = x_.reports.Contains("club_data"),
                sel_union_data = x_.reports.Contains("union_data"), sel_club_member_balance = x_.reports.Contains("club_member_balance"),
                sel_union_member_balance = x_.reports.Contains("union_member_balance"), sel_trade_record = x_.reports.Contains("trade_record"),
                sel_diamond_statement = x_.reports.Contains("diamond_statement"), sel_leaderboard_result = x_.reports.Contains("leaderboard_result")
            };
        }

        private static JObject Upload(World world_, ApiRequest req_, string kind_)
        {
            Account a = world_.ByUserNo(long.TryParse(req_.Field("user_no"), out long no) ? no : 0);
            byte[] image = req_.File("file");
            if (null == a || null == image || 0 == image.Length)
                return new JObject { ["result"] = (int)ErrorCode2.private_api_invalid_parameter, ["code"] = "" };
            string name = "club_" + kind_ + "_" + a.user_no + "_" + NowMs + ".jpg";
            string folder = Path.Combine(Path.GetDirectoryName(world_.Path ?? Path.GetFullPath("x")), "clubs");
            Directory.CreateDirectory(folder);
            File.WriteAllBytes(Path.Combine(folder, name), image);
            Console.WriteLine("API club " + kind_ + " " + name + " (" + image.Length + " bytes) from " + a.email);
            return new JObject { ["result"] = 0, ["code"] = "", ["filenm"] = name };
        }

        private static Club MasterClub(int club_no_, long user_no_, out ErrorCode2 err_)
        {
            Club club = MemberClub(club_no_, user_no_, out err_);
            if (null != club && !ClubPermissions.IsMaster(club.Member(user_no_).role))
            {
                err_ = ErrorCode2.club_not_master;
                return null;
            }
            return club;
        }

        // The game type a hand counts under in the admin's tabs.
        private static GameCategory2 Category(HandRecord h_)
        {
            return 0 != h_.tour_no ? (h_.si_no.IsSngTable() ? GameCategory2.SitAndGo : GameCategory2.Tournament2)
                : TableTypeId.HO_RING == h_.si_no ? GameCategory2.NoLimitHoldem : TableTypeId.SHO_RING == h_.si_no ? GameCategory2.ShortDeck : GameCategory2.PotLimitOmaha;
        }

        private static List<HandRecord> Hands(Club club_, GameCategory2 type_)
        {
            return s_world.hands.Where(h => h.club_no == club_.club_no && (GameCategory2.All2 == type_ || Category(h) == type_)).ToList();
        }

        // The club's figures for a game type, from the date the viewer made the club (its master) or joined it.
        private static P_Club_Admin_Main_RES AdminMain(Account a_, P_Club_Admin_Main_REQ req_)
        {
            P_Club_Admin_Main_RES res = new P_Club_Admin_Main_RES { club_no = req_.club_no, game_ty = req_.game_ty };
            Club club = MemberClub(req_.club_no, a_.user_no, out res.err_cd);
            if (null == club)
                return res;
            ClubMember m = club.Member(a_.user_no);
            List<HandRecord> hands = Hands(club, req_.game_ty);
            res.time_zone_minute = club.time_zone_minute;
            res.time = (ClubPermissions.IsMaster(m.role) ? club.created_ms : m.joined_ms) / 1000;
            res.game_cnt = hands.Select(h => h.table_no).Distinct().Count();
            res.hand_cnt = hands.Count;
            return res;
        }

        // A member's own figures: the date he joined, and a row a game type he played at the club's tables (its games and hands).
        private static P_Club_Admin_Main_Member_RES AdminMainMember(Account a_, P_Club_Admin_Main_Member_REQ req_)
        {
            P_Club_Admin_Main_Member_RES res = new P_Club_Admin_Main_Member_RES { club_no = req_.club_no };
            Club club = MemberClub(req_.club_no, a_.user_no, out res.err_cd);
            if (null == club)
                return res;
            res.time_zone_minute = club.time_zone_minute;
            res.join_time = club.Member(a_.user_no).joined_ms / 1000;
            foreach (IGrouping<GameCategory2, HandRecord> g in Hands(club, GameCategory2.All2).Where(h => h.players.Any(p => p.user_no == a_.user_no)).GroupBy(Category))
            {
                res.datas.Add(new ClubPackets.P_Admin_Member_Statistics
                {
                    game_type = s_codes[g.Key], play_game_cnt = g.Select(h => 0 != h.tour_no ? h.tour_no : h.table_no).Distinct().Count(), play_hand_cnt = g.Count()
                });
            }
            return res;
        }

        // The game types of the member's figures.
        private static readonly Dictionary<GameCategory2, GameCategoryCode> s_codes = new Dictionary<GameCategory2, GameCategoryCode>
        {
            [GameCategory2.NoLimitHoldem] = GameCategoryCode.ring_nlh, [GameCategory2.PotLimitOmaha] = GameCategoryCode.ring_plo,
            [GameCategory2.ShortDeck] = GameCategoryCode.ring_sho, [GameCategory2.Tournament2] = GameCategoryCode.mtt, [GameCategory2.SitAndGo] = GameCategoryCode.sng
        };

        // One row a table the club played at, the newest first: still open (1, from its first hand) or closed (2, to its last).
        private static P_Club_Admin_Game_History_RES GameHistory(Account a_, P_Club_Admin_Game_History_REQ req_)
        {
            P_Club_Admin_Game_History_RES res = new P_Club_Admin_Game_History_RES { club_no = req_.club_no, game_ty = req_.game_ty, s_idx = req_.s_idx, page_size = req_.page_size };
            Club club = ManagedClub(req_.club_no, a_.user_no, out res.err_cd);
            if (null == club)
                return res;
            res.time_zone_minute = club.time_zone_minute;
            List<ClubPackets.P_Admin_Game_Info> games = Hands(club, req_.game_ty).GroupBy(h => h.table_no).Select(g =>
            {
                HandRecord last = g.Last();
                bool open = s_world.tables.Exists(t => t.table_no == g.Key);
                return new ClubPackets.P_Admin_Game_Info
                {
                    SeriesNo = last.si_no, name = last.game_name, game_option_no = (int)g.Key, SmallBlind = last.sb, BigBlind = last.bb, ante = last.ante,
                    state = (byte)(open ? 1 : 2), start_time = g.First().start_time, end_time = last.end_time, satellite_top_name = ""
                };
            }).OrderByDescending(x => x.start_time).ToList();
            res.total_cnt = games.Count;
            res.datas.AddRange(games.Skip(Math.Max(0, req_.s_idx)).Take(Math.Max(0, req_.page_size)));
            return res;
        }

        // 93/5111: a ring game's result (its game result popup, a row of the club's game history): a row a player of the
        // table's hands, the biggest winnings first, one page, with what each bought in and won.
        private static P_Club_Game_Result_Detail_RG_RES GameResultRing(Account a_, P_Club_Game_Result_Detail_RG_REQ req_)
        {
            List<HandRecord> hands = s_world.hands.Where(h => h.table_no == req_.game_option_no && 0 == h.tour_no).ToList();
            List<ClubPackets.P_Game_Result_Ring> rows = hands.SelectMany(h => h.players.Select(p => new { h.club_name, p })).GroupBy(x => x.p.user_no).Select(g =>
            {
                Account a = s_world.ByUserNo(g.Key);
                return new ClubPackets.P_Game_Result_Ring
                {
                    User = new PokerPackets2.P_User_Data_A { user_id = UserId(a), nickname = a?.nickname ?? "", country_code = a?.country ?? "", user_membership = (TicketTier)(null == a ? 0 : ShopAnswers.MembershipOf(a)),
                        avatar_ty = (AvatarKind)(a?.avatar_ty ?? 0), avatar_id = a?.avatar_id ?? 0, avatar_url = a?.avatar_url ?? "" },
                    club_name = g.Last().club_name, buyin_total = g.Sum(x => x.p.buyin), winnings = g.Sum(x => x.p.winnings)
                };
            }).OrderByDescending(r => r.winnings).ToList();
            return new P_Club_Game_Result_Detail_RG_RES
            {
                err_cd = 0 == hands.Count && null == s_world.Table(req_.game_option_no) ? ErrorCode2.invalid_table : ErrorCode2.no_error, gc_key = req_.gc_key, game_option_no = req_.game_option_no,
                s_idx = req_.s_idx, page_size = req_.page_size, total_cnt = rows.Count, data_list = rows.Skip(Math.Max(0, req_.s_idx)).Take(Math.Max(0, req_.page_size)).ToList()
            };
        }

        // A row a table and day (the club's time zone) from from_date up to to_date (not included): its hands, the
        // players' winnings.
        private static P_Club_Data_List_RES DataList(Account a_, P_Club_Data_List_REQ req_)
        {
            P_Club_Data_List_RES res = new P_Club_Data_List_RES { club_no = req_.club_no, s_idx = req_.s_idx, page_size = req_.page_size };
            Club club = ManagedClub(req_.club_no, a_.user_no, out res.err_cd);
            if (null == club)
                return res;
            if (!DateTime.TryParse(req_.from_date, out DateTime from) || !DateTime.TryParse(req_.to_date, out DateTime to))
            {
                res.err_cd = ErrorCode2.private_api_invalid_parameter;
                return res;
            }
            res.time_zone_minute = club.time_zone_minute;
            Func<long, DateTime> local = t => DateTimeOffset.FromUnixTimeSeconds(t).UtcDateTime.AddMinutes(club.time_zone_minute);
            List<HandRecord> hands = Hands(club, GameCategory2.All2).Where(h => local(h.start_time) >= from && local(h.start_time) < to).ToList();
            List<ClubPackets.P_Data_Game> rows = hands.GroupBy(h => new { day = local(h.start_time).Date, h.table_no }).Select(g => new ClubPackets.P_Data_Game
            {
                date = g.Key.day.ToString("yyyy-MM-dd"), time = local(g.First().start_time).ToString("HH:mm"), game_cnt = g.Count(), SeatNumber = g.First().si_no,
                game_option_no = (int)g.Key.table_no, state = (byte)(s_world.tables.Exists(t => t.table_no == g.Key.table_no) ? 1 : 2), name = g.First().game_name, SmallBlind = g.First().sb, BigBlind = g.First().bb, ante = g.First().ante
            }).OrderByDescending(r => r.date).ThenByDescending(r => r.time).ToList();
            res.total_cnt = rows.Count;
            res.player_winnings = hands.Sum(h => h.players.Where(p => p.winnings > 0).Sum(p => p.winnings));
            res.data_list.AddRange(rows.Skip(Math.Max(0, req_.s_idx)).Take(Math.Max(0, req_.page_size)));
            return res;
        }
    }
}
