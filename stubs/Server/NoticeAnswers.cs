// Stand-in for the game's servers: the notices and maintenance an operator sends to running lobbies (commands), the
// system notices and maintenance window the API gives, the QR login token, and the short links a share makes.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Newtonsoft.Json.Linq;
using tortenia;

namespace Server
{
    public partial class World
    {
        // The last wide message sent.
        public int wide_msg_no;

        // The long links of the short links made, by number.
        public List<string> short_links = new List<string>();
    }

    public static class NoticeAnswers
    {
        // The push of a maintenance start, waiting for the window to open.
        private static Timer s_maintenance;

        public static void Register(LobbyServer ls_, ApiServer api_, World world_)
        {
            // notice TEXT: a notice on the lobbies' notice board (90/9003).
            Commands.On("notice", (w, ls, words) => Push(w, ls, new ProfileMessages.P_Notice_Msg_INFO { msg = Text(words, 1) }));
            // wide TEXT: a message across the lobbies' screen (94/1001); wide-cancel NO takes it back (94/1002).
            Commands.On("wide", (w, ls, words) => Wide(w, ls, Text(words, 1)));
            Commands.On("wide-cancel", (w, ls, words) => Push(w, ls, new ProtocolMessages.P_SYS_WIDE_MSG_CANCEL_INFO { msg_no = int.Parse(words[1]) }));
            // sysnotice NO: the system notice NO of data.json "system_notices" pops up in the lobbies (94/3001, then API p5).
            Commands.On("sysnotice", (w, ls, words) => SystemNotice(w, ls, int.Parse(words[1])));
            // maintenance IN MINUTES [TEXT]: a window opening IN minutes from now and lasting MINUTES, as the client config
            // names it too (90/9031 now, 90/9034 when it opens); maintenance off: none (90/9034 again).
            Commands.On("maintenance", (w, ls, words) => Maintenance(w, ls, words));
            api_.On("/conf", "5", req => SystemNoticeDetail(world_, req));
            api_.On("/conf", "14", req => MaintenanceInfo(world_));
            api_.On("/register", "11", req => QrToken(world_, req));
            api_.On("/v1/shortLinks", "", req => ShortLink(world_, api_, req));
            api_.On("/l", "", req => LongLink(world_, req));
        }

        private static string Text(string[] words_, int from_)
        {
            return string.Join(" ", words_.Skip(from_));
        }

        /// <summary>
        /// Sends packet_ to every logged-in lobby; returns how many got it.
        /// </summary>
        public static int Push(World world_, LobbyServer ls_, pk_encoder packet_)
        {
            List<LobbyConnection> to;
            lock (world_)
            {
                to = world_.accounts.SelectMany(a => ls_.ConnectionsOf(a.user_no)).ToList();
            }
            int sent = to.Count(c => c.Send(packet_));
            Console.WriteLine(packet_.GetType().Name + " sent to " + sent + " lobbies");
            return sent;
        }

        private static void Wide(World world_, LobbyServer ls_, string text_)
        {
            int no;
            lock (world_)
            {
                no = ++world_.wide_msg_no;
                world_.Save();
            }
            Push(world_, ls_, new ProtocolMessages.P_SYS_WIDE_MSG_INFO { msg_no = no, repeat_cnt = 1, msg = text_ });
            Console.WriteLine("wide message " + no + " (wide-cancel " + no + " takes it back)");
        }

        private static JObject Notice(World world_, int no_)
        {
            return world_.DataList("system_notices").OfType<JObject>().FirstOrDefault(n => no_ == (int)n["no"]);
        }

        private static void SystemNotice(World world_, LobbyServer ls_, int no_)
        {
            if (null == Notice(world_, no_))
            {
                Console.WriteLine("sysnotice: no notice " + no_ + " in data.json");
                return;
            }
            ProtocolMessages.P_User_Config_List_INFO info = new ProtocolMessages.P_User_Config_List_INFO();
            info.datas.Add(new PokerPackets2.P_User_Config { conf_ty = PopupType.system_notice_popup, value = no_.ToString() });
            Push(world_, ls_, info);
        }

        private static JObject SystemNoticeDetail(World world_, ApiRequest req_)
        {
            JObject n = int.TryParse(req_.Field("no"), out int no) ? Notice(world_, no) : null;
            return null == n ? new JObject { ["result"] = (int)ErrorCode2.common_no_data }
                : new JObject { ["result"] = 0, ["title"] = n["title"], ["notice"] = n["notice"], ["img"] = n["img"] ?? "", ["img_h"] = n["img_h"] ?? 0 };
        }

        private static void Maintenance(World world_, LobbyServer ls_, string[] words_)
        {
            long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            bool off = "off" == words_.ElementAtOrDefault(1);
            if (!off && words_.Length < 3)
            {
                Console.WriteLine("maintenance IN MINUTES [TEXT] | maintenance off");
                return;
            }
            long start = off ? 0 : now + 60 * long.Parse(words_[1]);
            long end = off ? 0 : start + 60 * long.Parse(words_[2]);
            lock (world_)
            {
                world_.m_start = Time(start);
                world_.m_end = Time(end);
                world_.m_msg = off ? "" : Text(words_, 3);
                world_.Save();
            }
            s_maintenance?.Dispose();
            if (off)
            {
                // The lobbies ask for the window again, and find none.
                Push(world_, ls_, new ProfileMessages.P_Maintenance_Start_INFO());
                Console.WriteLine("maintenance: none");
                return;
            }
            ProfileMessages.P_Maintenance_Reserve_INFO reserve = new ProfileMessages.P_Maintenance_Reserve_INFO { create_game_fail = true, mtt_register_fail = true };
            reserve.maintenance_data.start_time = start;
            reserve.maintenance_data.end_time = end;
            Push(world_, ls_, reserve);
            s_maintenance = new Timer(_ => Push(world_, ls_, new ProfileMessages.P_Maintenance_Start_INFO()), null, TimeSpan.FromSeconds(start - now), Timeout.InfiniteTimeSpan);
            Console.WriteLine("maintenance from " + world_.m_start + " to " + world_.m_end + " (UTC)");
        }

        // The API's form of a time: UTC wall clock.
        private static string Time(long unix_)
        {
            return 0 == unix_ ? "" : DateTimeOffset.FromUnixTimeSeconds(unix_).UtcDateTime.ToString("yyyy-MM-dd HH:mm:ss");
        }

        // The maintenance window the client config names too (m_start, m_end, m_msg).
        private static JObject MaintenanceInfo(World world_)
        {
            lock (world_)
            {
                return new JObject { ["result"] = 0, ["m_start"] = world_.m_start, ["m_end"] = world_.m_end, ["m_msg"] = world_.m_msg };
            }
        }

        // The account of the request's user number and login session key.
        private static Account Session(World world_, ApiRequest req_)
        {
            string key = req_.Field("login_session_key");
            Account a = long.TryParse(req_.Field("user_no"), out long user_no) ? world_.ByUserNo(user_no) : null;
            return null != a && !string.IsNullOrEmpty(key) && key == a.session_key ? a : null;
        }

        // A token a day long, which the account's QR code carries.
        private static JObject QrToken(World world_, ApiRequest req_)
        {
            Account a = Session(world_, req_);
            if (null == a)
                return new JObject { ["result"] = ApiServer.WrongPassword };
            lock (world_)
            {
                a.qr_token = Account.NewKey();
                world_.Save();
            }
            return new JObject { ["result"] = 0, ["token"] = a.qr_token, ["exp_dt"] = Time(DateTimeOffset.UtcNow.ToUnixTimeSeconds() + 24 * 3600) };
        }

        // A short link on this server for the long link a share makes.
        private static JObject ShortLink(World world_, ApiServer api_, ApiRequest req_)
        {
            string link = req_.Field("longDynamicLink");
            if (string.IsNullOrEmpty(link))
                return null;
            int no;
            lock (world_)
            {
                world_.short_links.Add(link);
                no = world_.short_links.Count;
                world_.Save();
            }
            return new JObject { ["shortLink"] = api_.Host + "/l?id=" + no };
        }

        private static object LongLink(World world_, ApiRequest req_)
        {
            string link = null;
            lock (world_)
            {
                if (int.TryParse(req_.Field("id"), out int no) && 0 < no && no <= world_.short_links.Count)
                    link = world_.short_links[no - 1];
            }
            return null == link ? null : "<html><body><a href=\"" + System.Net.WebUtility.HtmlEncode(link) + "\">" + System.Net.WebUtility.HtmlEncode(link) + "</a></body></html>";
        }
    }
}
