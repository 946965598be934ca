// Stand-in for the game's HTTP API on 127.0.0.1: answers by path and field p, from the request and the kept accounts.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Server
{
    /// <summary>
    /// A request as the answers see it: its path, its field p, its form or JSON fields and the caller's address.
    /// </summary>
    public class ApiRequest
    {
        public string Path;
        public string P;
        public string ClientIp;
        public Dictionary<string, string> Fields;

        // The files of a multipart form, each part's name and bytes in the order sent (a name may come more than once).
        public List<KeyValuePair<string, byte[]>> Files = new List<KeyValuePair<string, byte[]>>();

        public string Field(string name_)
        {
            return Fields.TryGetValue(name_, out string v) ? v : null;
        }

        // The first file sent under name_, or null.
        public byte[] File(string name_)
        {
            return Files.Find(f => name_ == f.Key).Value;
        }
    }

    public class ApiServer
    {
        // The error the client shows for a refused API login (ErrorCode2.private_api_invalid_parameter).
        public const int WrongPassword = -400004;

        private readonly World _world;
        private readonly HttpListener _listener = new HttpListener();
        private readonly Dictionary<string, Func<ApiRequest, object>> _answers = new Dictionary<string, Func<ApiRequest, object>>();
        private int _ls_port;

        public ApiServer(World world_)
        {
            _world = world_;
        }

        /// <summary>
        /// Registers (or replaces) the answer to path_ with field p_ ("" for a path without one): a JObject is
        /// sent as JSON, a string as an HTML page, null as 404.
        /// </summary>
        public void On(string path_, string p_, Func<ApiRequest, object> answer_)
        {
            lock (_answers)
            {
                _answers[path_ + "?" + p_] = answer_;
            }
        }

        public int Port { get; private set; }

        public int LsPort => _ls_port;

        public string Host => "http://127.0.0.1:" + Port;

        /// <summary>
        /// Listens on 127.0.0.1:port_ (0 = a free port) and returns the port; ls_port_ is the lobby
        /// server the client config names.
        /// </summary>
        public int Start(int port_, int ls_port_)
        {
            _ls_port = ls_port_;
            if (0 == port_)
            {
                TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port_ = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }
            Port = port_;
            _listener.Prefixes.Add(Host + "/");
            _listener.Start();
            new Thread(Loop) { IsBackground = true }.Start();
            return Port;
        }

        public void Stop()
        {
            _listener.Close();
        }

        private void Loop()
        {
            try
            {
                while (_listener.IsListening)
                {
                    HttpListenerContext ctx = _listener.GetContext();
                    ThreadPool.QueueUserWorkItem(_ => Serve(ctx));
                }
            }
            catch (Exception)
            {
            }
        }

        private void Serve(HttpListenerContext ctx_)
        {
            string path = ctx_.Request.Url.AbsolutePath.TrimEnd('/');
            object answer;
            try
            {
                List<KeyValuePair<string, byte[]>> files = new List<KeyValuePair<string, byte[]>>();
                Dictionary<string, string> fields = ReadFields(ctx_.Request, files);
                fields.TryGetValue("p", out string p);
                ApiRequest request = new ApiRequest { Path = path, P = p ?? "", Fields = fields, Files = files, ClientIp = ctx_.Request.RemoteEndPoint.Address.ToString() };
                Func<ApiRequest, object> registered;
                lock (_answers)
                {
                    _answers.TryGetValue(path + "?" + request.P, out registered);
                }
                answer = null != registered ? registered(request) : (object)Answer(path, request.P, fields, request.ClientIp) ?? Picture(path);
                Console.WriteLine("API " + path + " p=" + p + (null == answer ? " -> 404" : answer is JObject json ? " -> result " + json["result"] : answer is byte[] ? " -> picture" : " -> page"));
            }
            catch (Exception ex)
            {
                Console.WriteLine("API " + path + ": " + ex.Message);
                answer = null;
            }
            byte[] body = answer as byte[] ?? Encoding.UTF8.GetBytes(answer is JObject j ? j.ToString(Formatting.None) : answer as string ?? "");
            ctx_.Response.StatusCode = null == answer ? 404 : 200;
            ctx_.Response.ContentType = answer is string ? "text/html; charset=utf-8" : answer is byte[] ? (path.EndsWith(".jpg") ? "image/jpeg" : "image/png") : "application/json";
            ctx_.Response.ContentLength64 = body.Length;
            ctx_.Response.OutputStream.Write(body, 0, body.Length);
            ctx_.Response.Close();
        }

        // Form fields (a multipart form's files apart) or the keys of a JSON body.
        private static Dictionary<string, string> ReadFields(HttpListenerRequest request_, List<KeyValuePair<string, byte[]>> files_)
        {
            Dictionary<string, string> fields = new Dictionary<string, string>();
            string body;
            Encoding latin1 = Encoding.GetEncoding(28591);
            using (StreamReader reader = new StreamReader(request_.InputStream, latin1))
            {
                body = reader.ReadToEnd();
            }
            int boundary = (request_.ContentType ?? "").IndexOf("boundary=", StringComparison.Ordinal);
            if (0 <= boundary)
            {
                foreach (string part in body.Split(new[] { "--" + request_.ContentType.Substring(boundary + 9).Trim('"') }, StringSplitOptions.None))
                {
                    int head = part.IndexOf("\r\n\r\n", StringComparison.Ordinal);
                    int name = part.IndexOf("name=\"", StringComparison.Ordinal);
                    if (0 > head || 0 > name || name > head)
                        continue;
                    string key = part.Substring(name + 6, part.IndexOf('"', name + 6) - name - 6);
                    byte[] value = latin1.GetBytes(part.Substring(head + 4, Math.Max(0, part.Length - head - 6)));
                    if (part.LastIndexOf("filename=", head, StringComparison.Ordinal) > 0)
                        files_.Add(new KeyValuePair<string, byte[]>(key, value));
                    else
                        fields[key] = Encoding.UTF8.GetString(value);
                }
                body = "";
            }
            body = Encoding.UTF8.GetString(latin1.GetBytes(body));
            if (body.TrimStart().StartsWith("{"))
            {
                foreach (KeyValuePair<string, JToken> it in JObject.Parse(body))
                {
                    fields[it.Key] = it.Value.ToString();
                }
            }
            else
            {
                foreach (string pair in body.Split('&'))
                {
                    int eq = pair.IndexOf('=');
                    if (0 < eq)
                    {
                        fields[WebUtility.UrlDecode(pair.Substring(0, eq))] = WebUtility.UrlDecode(pair.Substring(eq + 1));
                    }
                }
            }
            foreach (string key in request_.QueryString.AllKeys)
            {
                if (null != key && !fields.ContainsKey(key))
                {
                    fields[key] = request_.QueryString[key];
                }
            }
            return fields;
        }

        /// <summary>
        /// The server's own answer to the request, for an area's answer that adds to it.
        /// </summary>
        public JObject Answer(ApiRequest request_)
        {
            return Answer(request_.Path, request_.P, request_.Fields, request_.ClientIp);
        }

        private JObject Answer(string path_, string p_, Dictionary<string, string> fields_, string client_ip_)
        {
            switch (path_ + "?" + p_)
            {
                case "/conf?1": // ClientInfo
                    return new JObject
                    {
                        ["result"] = 0, ["m_yn"] = _world.m_yn, ["m_start"] = _world.m_start, ["m_end"] = _world.m_end, ["m_msg"] = _world.m_msg,
                        ["v_force"] = _world.v_force, ["v_recommand"] = _world.v_recommand, ["v_check"] = "",
                        ["ls_ip"] = "127.0.0.1", ["ls_ip2"] = "127.0.0.1", ["ls_port"] = _ls_port, ["ls_dns_yn"] = false,
                        ["web_url"] = Host, ["web_url2"] = Host, ["ggpassavatar_url"] = Host + "/avatar",
                        ["client_ip"] = client_ip_, ["alive_send_ms"] = 6000, ["alive_expire_ms"] = 25000,
                        ["rum_yn"] = false, ["cdn_ssl_yn"] = false, ["v_brand"] = 0, ["v_send_membership"] = _world.Data["send_memberships"]?["version"] ?? 0,
                        ["list"] = new JArray(), ["list2"] = new JArray(), ["list3"] = new JArray(),
                        // The T-dollar redeem and PokerCraft buttons, PokerCraft's page on this server.
                        ["redeem_yn"] = true, ["pokercraftbtn_yn"] = true, ["pokercraft_url"] = Host + "/pokercraft"
                    };
                case "/conf?11": // LSInfo
                    return new JObject
                    {
                        ["result"] = 0, ["ls_ip"] = "127.0.0.1", ["ls_ip2"] = "127.0.0.1", ["ls_port"] = _ls_port,
                        ["ls_dns_yn"] = false, ["client_ip"] = client_ip_
                    };
                case "/conf?32": // RingGameInfo: no blind presets
                    return new JObject { ["result"] = 0, ["blind1"] = new JArray(), ["blind2"] = new JArray(), ["bbj_trigger"] = new JArray(), ["bbj_payout"] = new JArray() };
                case "/conf?7": // ClubMembershipInfoList
                case "/conf?8": // BrandInfoList: no bundles to download
                    return new JObject { ["result"] = 0, ["list"] = new JArray() };
                case "/cyverel?8": // AvatarList before signup, by the key the login gave
                case "/cyverel?18": // AvatarList of the logged-in user, by its session
                    return AvatarList(fields_);
                case "/bi?": // analytics events: taken, not kept
                case "/app-rum-kinesis-prod?": // the client's own log batches: taken, not kept
                case "/conf?9": // SendMembershipInfo
                case "/conf?13": // ReferAFriendRewardInfo
                case "/conf?31": // LeaderboardCreateInfo
                case "/clientip?7": // SaveIp
                case "/cyverel?30": // LoginSuccess
                    return new JObject { ["result"] = 0 };
                case "/clientip?8": // LocationInfo
                    return new JObject
                    {
                        ["result"] = 0, ["clientip"] = client_ip_, ["country"] = "US", ["country_nm"] = "United States",
                        ["state"] = "", ["subdivision"] = "", ["subdivision_cd"] = "", ["latitude"] = "0", ["longitude"] = "0"
                    };
                case "/cyverel?4": // CheckNickName
                    return CheckNickName(fields_);
            }
            return null;
        }

        // A blank 128x128 picture.
        private static readonly byte[] BlankPicture = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAIAAAACACAYAAADDPmHLAAAAVklEQVR42u3BMQEAAADCoPVPbQwfoAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAOBvAI8AAYr5gj4AAAAASUVORK5CYII=");

        // The pictures the server names: an uploaded avatar as it came; for what data.json names (the catalogue's avatars
        // under the avatar address, "^", the NFTs', the banners' in the image folder "banner") a blank picture.
        private byte[] Picture(string path_)
        {
            string uploaded = Path.Combine(ProfileSettingsAnswers.AvatarFolder(_world), Path.GetFileName(path_));
            if (path_ == "/avatar/" + Path.GetFileName(path_) && File.Exists(uploaded))
                return File.ReadAllBytes(uploaded);
            bool named = (_world.Data["avatars"] as JArray ?? new JArray()).Any(a => ((string)a["url"]).Replace("^", "/avatar") == path_)
                || (_world.Data["nfts"] as JArray ?? new JArray()).Any(n => (string)n["img_url"] == path_)
                || (_world.Data["banners"] as JArray ?? new JArray()).Any(b => "/banner/" + (string)b["img"] == path_);
            return named ? BlankPicture : null;
        }

        private JObject AvatarList(Dictionary<string, string> fields_)
        {
            fields_.TryGetValue("pre_vdb_user_key", out string key);
            bool known = null != _world.BySession(fields_) || (long.TryParse(key, out long user_no) && null != _world.ByUserNo(user_no));
            return known ? new JObject { ["result"] = 0, ["code"] = "", ["list1"] = new JArray(), ["list2"] = new JArray() }
                : new JObject { ["result"] = WrongPassword, ["code"] = "" };
        }

        // Asked before a nickname change: the name must be free, the session key the account's.
        private JObject CheckNickName(Dictionary<string, string> fields_)
        {
            Account account = _world.BySession(fields_);
            fields_.TryGetValue("nickname", out string name);
            bool taken = null != name && _world.accounts.Exists(a => a != account && string.Equals(a.nickname, name, StringComparison.OrdinalIgnoreCase));
            return new JObject { ["result"] = null != account && !taken ? 0 : WrongPassword, ["code"] = "" };
        }
    }
}
