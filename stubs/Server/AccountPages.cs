// Stand-in for the game's servers: the web pages the account jobs open (sign up, forgot password, the social sign-in),
// plain forms with no script, whose last page links back to the app (alrano://...?result=0&...), and the states the
// client polls for by the key it opened the page with (signupState, forgotPwState).
using System;
using System.Linq;
using System.Net;
using Newtonsoft.Json.Linq;

namespace Server
{
    public static class AccountPages
    {
        // The page's flow is not done yet (PopupAction.Wait); 0 is done.
        private const int Wait = 1;

        public static void Register(LobbyServer ls_, ApiServer api_, World world_)
        {
            api_.On("/signup", "", req => SignUp(req, world_));
            api_.On("/pw", "", req => "forgotPwState" == req.Field("iam") ? (object)State(world_, req.Field("c_key")) : ForgotForm(req.Field("c_key"), ""));
            api_.On("/forgotpw", "4", req => SendCode(req, world_));
            api_.On("/forgotpw", "5", req => ChangePassword(req, world_));
            // The social sign-in (every provider's SSO host is this server): the root page.
            api_.On("", "", req => SocialSignIn(req, world_, ls_));
        }

        private static string Html(string text_)
        {
            return WebUtility.HtmlEncode(text_ ?? "");
        }

        private static string Page(string title_, string message_, string body_)
        {
            return "<html><body><h1>" + Html(title_) + "</h1><p>" + Html(message_) + "</p>" + body_ + "</body></html>";
        }

        // A form of these hidden fields ("name", value pairs) and these typed ones ("name" or "name:password").
        private static string Form(string action_, string[] hidden_, string[] typed_, string submit_)
        {
            string form = "<form action=\"" + action_ + "\" method=\"post\">";
            for (int i = 0; i + 1 < hidden_.Length; i += 2)
                form += "<input type=\"hidden\" name=\"" + Html(hidden_[i]) + "\" value=\"" + Html(hidden_[i + 1]) + "\">";
            foreach (string field in typed_)
                form += "<p>" + field.Split(':')[0] + " <input name=\"" + field.Split(':')[0] + "\" type=\"" + (field.EndsWith(":password") ? "password" : "text") + "\"></p>";
            return form + "<button type=\"submit\">" + Html(submit_) + "</button></form>";
        }

        // The link back to the app, with the result its page gives.
        private static string AppLink(string scheme_, string path_, JObject result_)
        {
            string query = "";
            foreach (JProperty it in result_.Properties())
                query += (query.Length == 0 ? "?" : "&") + it.Name + "=" + Uri.EscapeDataString(it.Value.ToString());
            return "<p><a href=\"" + Html(scheme_ + "://" + path_ + query) + "\">Back to the app</a></p>";
        }

        // What the client polls: done with the account's token, or still waiting.
        private static JObject State(World world_, string c_key_)
        {
            lock (world_)
            {
                Account account = null != c_key_ && world_.web_done.TryGetValue(c_key_, out string email) ? world_.Find(email) : null;
                if (null == account)
                    return AccountAnswers.Result(Wait);
                JObject done = AccountAnswers.Result(0);
                done["email"] = account.email;
                done["accessToken"] = account.access_token;
                return done;
            }
        }

        private static string SignUpForm(string c_key_, string message_)
        {
            return Page("Sign up", message_, Form("/signup", new[] { "c_key", c_key_ }, new[] { "email", "password:password", "repeat:password" }, "Sign up"));
        }

        // A new account with a password by the rules; its profile (nickname, avatar) is asked at its first login.
        private static object SignUp(ApiRequest req_, World world_)
        {
            string c_key = req_.Field("c_key") ?? "";
            if ("signupState" == req_.Field("iam"))
                return State(world_, c_key);
            string email = req_.Field("email")?.Trim();
            if (null == email)
                return SignUpForm(c_key, "");
            string pwd = req_.Field("password") ?? "";
            lock (world_)
            {
                string refused = !email.Contains("@") ? "Enter your e-mail address."
                    : null != world_.Find(email) ? "That e-mail has an account already."
                    : !AccountAnswers.FollowsPasswordRules(pwd) ? "The password takes " + AccountAnswers.PasswordMinLength + "-" + AccountAnswers.PasswordMaxLength + " characters, letters and digits."
                    : pwd != req_.Field("repeat") ? "The passwords differ." : null;
                if (null != refused)
                    return SignUpForm(c_key, refused);
                Account account = world_.AddAccount(email, pwd);
                account.popup2 = 1;
                world_.web_done[c_key] = email;
                JObject result = AccountAnswers.Token(world_, account);
                result["email"] = email;
                Console.WriteLine("signed up " + email);
                return Page("Welcome", "Your account " + email + " is made.", AppLink("alrano", "signup", result));
            }
        }

        private static string ForgotForm(string c_key_, string message_)
        {
            return Page("Forgot password", message_, Form("/forgotpw", new[] { "p", "4", "key", c_key_ }, new[] { "email" }, "Send the code"));
        }

        private static string CodeForm(string email_, string message_)
        {
            return Page("New password", message_, Form("/forgotpw", new[] { "p", "5", "email", email_ }, new[] { "key", "pwd:password" }, "Change the password"));
        }

        // p4: a code sent to the account's e-mail (this server prints it), for the page opened with key (its c_key).
        private static string SendCode(ApiRequest req_, World world_)
        {
            lock (world_)
            {
                Account account = world_.Find(req_.Field("email"));
                if (null == account)
                    return ForgotForm(req_.Field("key"), "No account has that e-mail.");
                account.pw_c_key = req_.Field("key") ?? "";
                account.pw_code = new Random().Next(0, 1000000).ToString("D6");
                world_.Save();
                Console.WriteLine("password code for " + account.email + ": " + account.pw_code);
                return CodeForm(account.email, "We sent a code to " + account.email + ".");
            }
        }

        // p5: the code (key) and a new password by the rules; the page's flow is then done.
        private static string ChangePassword(ApiRequest req_, World world_)
        {
            lock (world_)
            {
                Account account = world_.Find(req_.Field("email"));
                if (null == account || "" == account.pw_code || req_.Field("key") != account.pw_code)
                    return CodeForm(req_.Field("email"), "Wrong code.");
                if (!AccountAnswers.FollowsPasswordRules(req_.Field("pwd") ?? ""))
                    return CodeForm(account.email, "The password takes " + AccountAnswers.PasswordMinLength + "-" + AccountAnswers.PasswordMaxLength + " characters, letters and digits.");
                account.password = req_.Field("pwd");
                account.pw_code = "";
                world_.web_done[account.pw_c_key] = account.email;
                world_.Save();
                Console.WriteLine("password changed for " + account.email);
                return Page("Password changed", "Log in with your new password.", AppLink("alrano", "pw", AccountAnswers.Result(0)));
            }
        }

        // The provider's sign-in: the account linked to that social account, else the account of that e-mail, or a new
        // one whose profile its first login asks; an account with MFA gets a code first, which the app confirms with the
        // token given (p9). Opened on a device where an account is logged in in the lobby, the page links the social
        // account to that account instead (one a provider), unless it signs in to another account.
        private static string SocialSignIn(ApiRequest req_, World world_, LobbyServer ls_)
        {
            string email = req_.Field("email")?.Trim();
            string subject = req_.Field("tokenSubject") ?? "";
            string scheme = req_.Field("schemeUrl") ?? "alrano";
            string device = req_.Field("clientDeviceIdNew") ?? "";
            string[] form = { "schemeUrl", scheme, "clientDeviceIdNew", device };
            if (null == email || !email.Contains("@") || !new[] { "OAUTH_GOOGLE", "OAUTH_APPLE", "OAUTH_FACEBOOK" }.Contains(subject))
                return Page("Sign in", null == email ? "" : "Enter your e-mail address and OAUTH_GOOGLE, OAUTH_APPLE or OAUTH_FACEBOOK.",
                    Form("/", form, new[] { "email", "tokenSubject" }, "Sign in"));
            string provider = subject.Substring("OAUTH_".Length).ToLowerInvariant();
            lock (world_)
            {
                Account account = world_.accounts.Find(a => a.sns_links.TryGetValue(provider, out string linked) && email == linked) ?? world_.Find(email);
                Account linking = "" == device ? null : world_.accounts.Find(a => device == a.login_device && 0 < ls_.ConnectionsOf(a.user_no).Count);
                if (null != linking && null != account && linking != account)
                    return Page("Sign in", "That " + provider + " account signs in to another account.", Form("/", form, new[] { "email", "tokenSubject" }, "Sign in"));
                if (null != linking)
                {
                    account = linking;
                    account.sns_links[provider] = email;
                    Console.WriteLine("social link " + account.email + ": " + provider + " " + email);
                }
                else if (null == account)
                {
                    account = world_.AddAccount(email, Account.NewKey());
                    account.popup2 = 1;
                }
                JObject result = AccountAnswers.Token(world_, account);
                result["email"] = account.email;
                result["oauthUserId"] = account.user_no.ToString();
                result["tokenSubject"] = subject;
                if ("" != account.mfa_method && null == linking)
                {
                    result["tokenSubject"] = subject + "_MFA";
                    result["methodType"] = account.mfa_method;
                    result["methodValue"] = account.mfa_value;
                    AccountAnswers.NewMfaCode(account);
                    world_.Save();
                }
                Console.WriteLine("social sign-in " + account.email + " (" + subject + ")");
                return Page(null != linking ? "Linked" : "Signed in", (null != linking ? provider + " " + email + " is linked to " : "Signed in as ") + account.email + ".",
                    AppLink(scheme, "sns", result));
            }
        }
    }
}
