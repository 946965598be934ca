// Stand-in for the game's servers: the account answers (login with its MFA code and pending steps, nickname reset,
// integration, password rules and reset, sign-up profile, contact us, log out) and the operator commands that set
// the states a real server reports.
using System;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json.Linq;
using tortenia;

namespace Server
{
    public static class AccountAnswers
    {
        // The password rules the client checks before a reset, and this server after it.
        public const int PasswordMinLength = 8;
        public const int PasswordMaxLength = 20;

        public static void Register(LobbyServer ls_, ApiServer api_, World world_)
        {
            api_.On("/cyverel", "1", req => Login(req, world_));
            api_.On("/cyverel", "7", req => ResendMfa(req, world_));
            api_.On("/cyverel", "9", req => ConfirmMfa(req, world_));
            api_.On("/cyverel", "3", req => Integrate(req, world_, false));
            foreach (string p in new[] { "11", "12", "13", "14", "15" })
                api_.On("/cyverel", p, req => Integrate(req, world_, true));
            foreach (string p in new[] { "5", "6", "27" })
                api_.On("/cyverel", p, req => PasswordRule(req, world_));
            foreach (string p in new[] { "10", "24", "25" })
                api_.On("/cyverel", p, req => ResetPassword(req, world_));
            api_.On("/cyverel", "16", req => SignupUpdateAccount(req, world_));
            // The avatars a new account picks from, by the key its login gave.
            api_.On("/cyverel", "8", req => null == ByKey(world_, req) ? Result(ApiServer.WrongPassword)
                : new JObject { ["result"] = 0, ["code"] = "", ["list1"] = world_.Data["avatars"] ?? new JArray(), ["list2"] = new JArray() });
            api_.On("/contactus", "", req => ContactUs(req, world_));
            ls_.On(90, 21031, (c, po, key) => Logout(c, po, world_));
            // set EMAIL|server FIELD VALUE: sets a field the account (or the server) keeps, e.g. "set player@example.com mfa_method EMAIL".
            Commands.On("set", (w, ls, words) => Set(w, words));
            // block EMAIL: blocks the account and drops its lobby connections (their relogin is refused).
            Commands.On("block", (w, ls, words) =>
            {
                Account a = Set(w, new[] { "set", words[1], "blocked", "true" });
                ls.ConnectionsOf(a.user_no).ForEach(c => c.Close());
            });
        }

        private static Account Set(World world_, string[] words_)
        {
            if (words_.Length < 3)
                throw new ArgumentException("usage: set EMAIL|server FIELD [VALUE]");
            lock (world_)
            {
                Account account = "server" == words_[1] ? null : world_.Find(words_[1]) ?? throw new ArgumentException("no account " + words_[1]);
                object target = (object)account ?? world_;
                FieldInfo field = target.GetType().GetField(words_[2]) ?? throw new ArgumentException("no field " + words_[2]);
                string value = string.Join(" ", words_, 3, words_.Length - 3);
                field.SetValue(target, "" == value && field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : Convert.ChangeType(value, field.FieldType));
                world_.Save();
                Console.WriteLine("set " + words_[1] + " " + words_[2] + " = " + value);
                return account;
            }
        }

        internal static JObject Result(int result_, string code_ = "")
        {
            return new JObject { ["result"] = result_, ["code"] = code_ };
        }

        // A new access token, which the lobby-server login then takes.
        internal static JObject Token(World world_, Account account_)
        {
            account_.access_token = Account.NewKey();
            world_.Save();
            JObject ok = Result(0);
            ok["accessToken"] = account_.access_token;
            return ok;
        }

        private static Account ByKey(World world_, ApiRequest req_)
        {
            string key = req_.Field("pre_vdb_user_key");
            string token = req_.Field("accessToken");
            return long.TryParse(key, out long user_no) ? world_.ByUserNo(user_no)
                : !string.IsNullOrEmpty(token) ? world_.accounts.Find(a => token == a.access_token)
                : world_.BySession(req_.Fields);
        }

        internal static string NewMfaCode(Account account_)
        {
            account_.mfa_code = new Random().Next(0, 1000000).ToString("D6");
            Console.WriteLine("MFA code for " + account_.email + " (" + account_.mfa_method + " " + account_.mfa_value + "): " + account_.mfa_code);
            return account_.mfa_code;
        }

        // The password first; then the MFA code (an empty one asks for a new code, result 1); then the steps
        // the login must take first (result 2); else a token for the lobby-server login.
        private static JObject Login(ApiRequest req_, World world_)
        {
            Account account = world_.Find(req_.Field("email"));
            if (null == account || req_.Field("pwd") != account.password)
                return Result(ApiServer.WrongPassword);
            lock (world_)
            {
                if (!string.IsNullOrEmpty(account.mfa_method))
                {
                    string code = req_.Field("mfacode");
                    if (string.IsNullOrEmpty(code))
                    {
                        NewMfaCode(account);
                        world_.Save();
                        JObject mfa = Result(1);
                        mfa["methodType"] = account.mfa_method;
                        mfa["methodValue"] = account.mfa_value;
                        return mfa;
                    }
                    if (code != account.mfa_code)
                        return Result(ApiServer.WrongPassword);
                    account.mfa_code = "";
                }
                // Choosing a nickname (popup2 12) is the lobby-server login's step, which gives the names to choose from.
                if ((1 == account.popup1 || Array.IndexOf(new[] { 2, 3, 11, 13 }, account.popup2) >= 0) && 12 != account.popup2)
                {
                    JObject steps = Result(2);
                    steps["pre_vdb_user_key"] = account.user_no.ToString();
                    steps["popup1"] = account.popup1;
                    steps["popup2"] = account.popup2;
                    return steps;
                }
                JObject ok = Token(world_, account);
                ok["pre_vdb_user_key"] = account.user_no.ToString();
                ok["popup1"] = 0;
                ok["popup2"] = 0;
                return ok;
            }
        }

        // A social sign-in's token waiting for its MFA code: a new code, or the code confirmed for a new token.
        private static JObject ResendMfa(ApiRequest req_, World world_)
        {
            lock (world_)
            {
                Account account = ByKey(world_, req_);
                if (null == account || string.IsNullOrEmpty(account.mfa_method))
                    return Result(ApiServer.WrongPassword);
                NewMfaCode(account);
                world_.Save();
                return Result(0);
            }
        }

        private static JObject ConfirmMfa(ApiRequest req_, World world_)
        {
            lock (world_)
            {
                Account account = ByKey(world_, req_);
                if (null == account || string.IsNullOrEmpty(account.mfa_code) || req_.Field("mfaCode") != account.mfa_code)
                    return Result(ApiServer.WrongPassword);
                account.mfa_code = "";
                return Token(world_, account);
            }
        }

        private static bool NicknameTaken(World world_, Account account_, string name_)
        {
            return string.IsNullOrWhiteSpace(name_) || world_.accounts.Exists(a => a != account_ && string.Equals(a.nickname, name_, StringComparison.OrdinalIgnoreCase));
        }

        private static string[] IntegrationNicknames(Account account_)
        {
            return account_.integration_nicknames.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(n => n.Trim()).ToArray();
        }

        // The names an account choosing its nickname (popup2 12) is offered, as the lobby-server login sends them.
        internal static string SelectableNicknames(World world_, Account account_)
        {
            return 12 != account_.popup2 ? "" : new JArray(IntegrationNicknames(account_).Select(n =>
                new JObject { ["nm"] = n, ["opt"] = NicknameTaken(world_, account_, n) ? 1 : 0, ["nm_mig"] = n })).ToString(Newtonsoft.Json.Formatting.None);
        }

        // Integration steps and the nickname reset, by the key the login gave: p3 checks a nickname; p11 ends the
        // integration, p12 keeps a chosen nickname, p13 one chosen under a new name, p14/p15 take a new one; each ends
        // its step with a token.
        private static JObject Integrate(ApiRequest req_, World world_, bool finish_)
        {
            lock (world_)
            {
                Account account = ByKey(world_, req_);
                if (null == account)
                    return Result(ApiServer.WrongPassword);
                string name = req_.Field("nickname_change") ?? req_.Field("nickname");
                if ("11" == req_.P)
                    account.popup1 = 0;
                else if (("12" == req_.P || "13" == req_.P) && !IntegrationNicknames(account).Contains(req_.Field("nickname")))
                    return Result(ApiServer.WrongPassword);
                else if (NicknameTaken(world_, account, name))
                    return Result(ApiServer.WrongPassword);
                else if (!finish_)
                    return Result(0);
                else
                {
                    account.nickname = name;
                    account.popup1 = account.popup2 = 0;
                }
                return Token(world_, account);
            }
        }

        // The rules p5/p6/p27 give: a length in bounds, with letters and digits.
        internal static bool FollowsPasswordRules(string pwd_)
        {
            return pwd_.Length >= PasswordMinLength && pwd_.Length <= PasswordMaxLength && pwd_.Any(char.IsLetter) && pwd_.Any(char.IsDigit);
        }

        private static JObject PasswordRule(ApiRequest req_, World world_)
        {
            if (null == ByKey(world_, req_))
                return Result(ApiServer.WrongPassword);
            JObject rule = Result(0);
            rule["passwordMinLength"] = PasswordMinLength;
            rule["passwordMaxLength"] = PasswordMaxLength;
            rule["passwordIncludeAlphabet"] = true;
            rule["passwordIncludeNumber"] = true;
            rule["passwordIncludeBothUpperLowerCase"] = false;
            rule["passwordIncludeSpecialCharacter"] = false;
            rule["passwordAllowedUsername"] = false;
            return rule;
        }

        // The new password, checked by the same rules, replaces the kept one.
        private static JObject ResetPassword(ApiRequest req_, World world_)
        {
            lock (world_)
            {
                Account account = ByKey(world_, req_);
                string pwd = req_.Field("newPassword") ?? "";
                if (null == account)
                    return Result(ApiServer.WrongPassword, "Unauthorized");
                if (!FollowsPasswordRules(pwd))
                    return Result(ApiServer.WrongPassword);
                account.password = pwd;
                if (3 == account.popup2)
                    account.popup2 = 0;
                return Token(world_, account);
            }
        }

        // The profile a new account completes at its first login: nickname (free), avatar, referral.
        private static JObject SignupUpdateAccount(ApiRequest req_, World world_)
        {
            lock (world_)
            {
                Account account = ByKey(world_, req_);
                string name = req_.Field("nickname");
                if (null == account || NicknameTaken(world_, account, name))
                    return Result(ApiServer.WrongPassword);
                account.nickname = name;
                if (1 == account.popup2)
                    account.popup2 = 0;
                return Token(world_, account);
            }
        }

        // A question to the support desk: kept in the server's log, as a desk would receive it.
        private static JObject ContactUs(ApiRequest req_, World world_)
        {
            string email = req_.Field("email") ?? "";
            if (string.IsNullOrWhiteSpace(req_.Field("content")) || !email.Contains("@"))
                return Result(ApiServer.WrongPassword);
            Console.WriteLine("contact us from " + email + ": " + req_.Field("content"));
            return Result(0);
        }

        // The session ends: its auto-login password too.
        private static void Logout(LobbyConnection c_, PacketObject po_, World world_)
        {
            ProfileMessages.P_CONN_Logout_REQ req = new ProfileMessages.P_CONN_Logout_REQ();
            if (!req.read(po_))
                return;
            lock (world_)
            {
                if (null != c_.Account)
                {
                    Console.WriteLine("LS logout " + c_.Account.email);
                    c_.Account.auto_login_pw = "";
                    c_.Account.session_key = "";
                    world_.Save();
                }
                c_.Account = null;
            }
            c_.Send(new ProfileMessages.P_CONN_Logout_RES { request_uid = req.request_uid, err_cd = ErrorCode2.no_error });
        }
    }
}
