// Stand-in for the game's servers: the one account they keep, stored in a JSON file between runs.
using System;
using System.IO;
using Newtonsoft.Json;

namespace Server
{
    public class Account
    {
        public string email = "";
        public string password = "";
        public long user_no = 1;
        public string nickname = "";
        public long jewel;

        // When the nickname was last changed (Unix ms); one change a week.
        public long nickname_changed_ms;

        // Issued by the API login; the lobby server takes it once as the login password.
        public string access_token = "";

        // Issued by the lobby-server login; an auto-login on a later start sends it back.
        public string auto_login_pw = "";
        public string session_key = "";

        [JsonIgnore]
        public string Path;

        public static Account Load(string path_, string email_, string password_)
        {
            Account a = File.Exists(path_) ? JsonConvert.DeserializeObject<Account>(File.ReadAllText(path_)) : new Account();
            a.Path = path_;
            if (!string.IsNullOrEmpty(email_))
            {
                a.email = email_;
            }
            if (!string.IsNullOrEmpty(password_))
            {
                a.password = password_;
            }
            if (string.IsNullOrEmpty(a.nickname))
            {
                a.nickname = a.email.Split('@')[0];
            }
            a.Save();
            return a;
        }

        public static string NewKey()
        {
            return Guid.NewGuid().ToString("N");
        }

        public void Save()
        {
            lock (this)
            {
                File.WriteAllText(Path, JsonConvert.SerializeObject(this, Formatting.Indented));
            }
        }
    }
}
