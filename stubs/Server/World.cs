// Stand-in for the game's servers: what they keep (accounts, and what each area adds in its own file to this
// partial class), stored in one JSON file between runs, and the data a real server holds (data.json, read-only).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Server
{
    public partial class World
    {
        public List<Account> accounts = new List<Account>();
        public long next_user_no = 1;

        [JsonIgnore]
        public string Path;

        /// <summary>
        /// The data a real server holds (events, products, messages...), from data.json beside the server.
        /// </summary>
        [JsonIgnore]
        public JObject Data = new JObject();

        public static World Load(string path_)
        {
            World w = File.Exists(path_) ? JsonConvert.DeserializeObject<World>(File.ReadAllText(path_)) : new World();
            w.Path = path_;
            string data = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.json");
            if (File.Exists(data))
            {
                w.Data = JObject.Parse(File.ReadAllText(data));
            }
            return w;
        }

        /// <summary>
        /// The account of email_, made with password_ if there is none (a kept account keeps its own password).
        /// </summary>
        public Account AddAccount(string email_, string password_)
        {
            lock (this)
            {
                Account a = Find(email_);
                if (null == a)
                {
                    a = new Account { email = email_, password = password_ ?? "", user_no = next_user_no++, nickname = email_.Split('@')[0] };
                    accounts.Add(a);
                }
                Save();
                return a;
            }
        }

        public Account Find(string email_)
        {
            lock (this)
            {
                return accounts.FirstOrDefault(a => string.Equals(a.email, email_, StringComparison.OrdinalIgnoreCase));
            }
        }

        public Account ByUserNo(long user_no_)
        {
            lock (this)
            {
                return accounts.FirstOrDefault(a => a.user_no == user_no_);
            }
        }

        /// <summary>
        /// The account whose number and session key the API request carries (user_no, otp_login_session_key).
        /// </summary>
        public Account BySession(Dictionary<string, string> fields_)
        {
            fields_.TryGetValue("user_no", out string user_no);
            fields_.TryGetValue("otp_login_session_key", out string key);
            lock (this)
            {
                return accounts.FirstOrDefault(a => a.user_no.ToString() == user_no && !string.IsNullOrEmpty(key) && key == a.session_key);
            }
        }

        public void Save()
        {
            lock (this)
            {
                if (null != Path)
                {
                    File.WriteAllText(Path, JsonConvert.SerializeObject(this, Formatting.Indented));
                }
            }
        }
    }
}
