// Stand-in for the game's servers: the account states a real server reports at the start and the login (set by the operator commands of AccountAnswers.cs, or in server-state.json while the server is stopped).
using System.Collections.Generic;

namespace Server
{
    public partial class Account
    {
        // A login asks a code sent by this method ("EMAIL", "MOBILE" or "GOOGLE"; "" for none) to mfa_value; mfa_code is the code last sent.
        public string mfa_method = "";
        public string mfa_value = "";
        public string mfa_code = "";

        // What the login asks of the account first: popup1 1 = account integration; popup2 1 = sign-up profile,
        // 2 = a new nickname, 3 = a new password, 12/13 = integration choosing or changing the nickname.
        public int popup1;
        public int popup2;

        // A blocked account is refused at every login.
        public bool blocked;

        // The nicknames of the game accounts integrated into this one (comma-separated), which the lobby-server login
        // offers to choose from (popup2 12); one that another account has must be changed.
        public string integration_nicknames = "";

        // The social accounts linked to this one, by provider (LoginProvider2: "google", "apple", "facebook"): the
        // e-mail each signs in with. A sign-in page opened on the device (login_device) where the account is logged in
        // in the lobby links the social account it signs in with.
        public Dictionary<string, string> sns_links = new Dictionary<string, string>();
        public string login_device = "";
        // When the account last logged in to the lobby server (Unix ms).
        public long login_ms;

        // The forgot-password page's code sent to the e-mail, and the key (c_key) the page was opened with.
        public string pw_code = "";
        public string pw_c_key = "";
    }

    public partial class World
    {
        // Maintenance: m_yn 1 with its window (text as the client shows it) and message.
        public int m_yn;
        public string m_start = "";
        public string m_end = "";
        public string m_msg = "";

        // App versions the client config names: a forced update and a recommended one ("" for none);
        // forced_update_app_version is what the lobby-server login names.
        public string v_force = "";
        public string v_recommand = "";
        public string forced_update_app_version = "";

        // The web pages' flows done (sign up, forgot password), by the key the client opened them with: the account's e-mail.
        public Dictionary<string, string> web_done = new Dictionary<string, string>();

        // The lowest protocol version the lobby server certifies ("" for any).
        public string min_protocol_version = "";
    }
}
