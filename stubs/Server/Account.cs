// Stand-in for the game's servers: one account they keep (each area adds its own fields in its own file to this partial class).
using System;

namespace Server
{
    public partial class Account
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

        public static string NewKey()
        {
            return Guid.NewGuid().ToString("N");
        }
    }
}
