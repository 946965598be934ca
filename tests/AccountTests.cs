using System;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;
using Cysharp.Threading.Tasks;
using Loxodon.Framework.Services;
using RALVEREL;
using Server;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The account jobs: the login's MFA code and the steps a server asks of an account at login, from the
    /// game's view models through ApiClient and the lobby link to the server stand-in.
    /// </summary>
    [Collection("Game")]
    public class AccountTests : IDisposable
    {
        /// <summary>
        /// The account's password for the login and MFA calls; the password-reset test compares the
        /// stored password against it to show that a refused change left it alone.
        /// </summary>
        private const string Password = "secret123";
        private readonly Account _account;

        /// <summary>
        /// The order matters: StartServers must run first so s_world exists, the account is added
        /// before the lobby link connects, and LoginManager is pointed at its e-mail last.
        /// </summary>
        public AccountTests()
        {
            GameRequestTests.StartServers();
            // The first eight characters of Account.NewKey() go into the address, so each test
            // gets an account of its own in the world the whole run shares.
            _account = GameRequestTests.s_world.AddAccount("acc" + Account.NewKey().Substring(0, 8) + "@example.com", Password);
            GameRequestTests.Connect();
            Singleton2<LoginManager>.Instance.WithAccount(LoginProvider2.email, _account.email);
        }

        // Each test leaves the lobby link down and no relogin pending.
        public void Dispose()
        {
            // Reconnecting is stopped before the wait; otherwise a pending relogin could keep the
            // state at Processing. The wait gives up after 30 s, and its result is ignored.
            Singleton2<LoginManager>.Instance.StopReconnect();
            Frames.PlayUntil(() => ConnectionState.Processing != Singleton2<LoginManager>.Instance.CurState, 30000);
            Frames.Disconnect();
        }

        /// <summary>
        /// A login counts as done once the server has stored a non-empty auto_login_pw. A false
        /// result costs the full 15 s wait.
        /// </summary>
        private bool LoggedIn() => Frames.PlayUntil(() => !string.IsNullOrEmpty(_account.auto_login_pw), 15000);

        /// <summary>
        /// Runs a lobby-server login step on a fresh RequestMessage, playing frames until it ends,
        /// so the returned message's ErrorCode shows which branch the server chose.
        /// </summary>
        private static RequestMessage LsLogin(LoginKind kind, string id, string key) =>
            GameRequestTests.Run(new LoginRequest(kind, LoginProvider2.email, id, key, false).HandleAsync(new RequestMessage()));

        [Fact]
        public void MfaCodeSentAtLoginIsTheOnlyOneTaken()
        {
            // The code goes by e-mail to the account's own address.
            _account.mfa_method = "EMAIL";
            _account.mfa_value = _account.email;
            ApiClient.AccountApi.LoginApi.LoginResponse asked = null;
            // The callback keeps the login response that asks for MFA. The awaiter is polled while
            // frames play, because the work only moves on frames.
            var asking = Singleton2<LoginManager>.Instance.VerifyMfaAsync(Password, r => asked = r).GetAwaiter();
            Assert.True(Frames.PlayUntil(() => asking.IsCompleted, 15000));
            Assert.Equal("EMAIL", asked.methodType);
            // Read only after the ask completes, since the server sets the code at that point.
            string code = _account.mfa_code;

            var mfa = new TwoFactorAuthViewModel(ContextHelper.GetServiceContainer(), TwoFactorAuthViewModel.TwoFactorMethod.EMAIL, asked.methodValue, Password, true);
            // This always differs from the real code: if the code is 000000 the wrong one is
            // 111111, otherwise it is 000000.
            string wrong = "000000" == code ? "111111" : "000000";
            // The panel takes the code as six one-character cells, filled left to right from the
            // string.
            for (int i = 0; i < 6; i++)
                mfa.Code[i].Value = wrong.Substring(i, 1);
            mfa.ConfirmCommand.Execute(null);
            Assert.False(LoggedIn());
            // The wrong entry leaves the stored code unchanged, so the right code still works on
            // the next try.
            Assert.Equal(code, _account.mfa_code);

            for (int i = 0; i < 6; i++)
                mfa.Code[i].Value = code.Substring(i, 1);
            mfa.ConfirmCommand.Execute(null);
            Assert.True(LoggedIn());
            // After a successful login the server clears the code to "", so it can't be used
            // twice.
            Assert.Equal("", _account.mfa_code);
        }

        [Fact]
        public void NicknameResetTakesAValidFreeNameThenLogsIn()
        {
            // popup2 = 2 makes the lobby login answer GGPass_ResetNickname, as the last test in
            // this class checks.
            _account.popup2 = 2;
            var reset = new NicknameChangeView(ContextHelper.GetServiceContainer(), _account.user_no.ToString());
            reset.ChangeNickName.Value = "ab"; // too short for the code's rules: nothing is sent
            reset.ConfirmCommand.Execute(null);
            // Plays frames for one second to give any request time to reach the server; the
            // predicate is never true.
            Frames.PlayUntil(() => false, 1000);
            // popup2 is still 2, so no reset reached the server.
            Assert.Equal(2, _account.popup2);

            string name = "Nick" + Account.NewKey().Substring(0, 6);
            reset.ChangeNickName.Value = name;
            reset.ConfirmCommand.Execute(null);
            Assert.True(LoggedIn());
            Assert.Equal(name, _account.nickname);
            // A finished step clears popup2 to 0, so the next login asks for nothing.
            Assert.Equal(0, _account.popup2);
        }

        [Fact]
        public void PasswordResetAtLoginNeedsTheSamePasswordTwice()
        {
            // popup2 = 3 selects the step this test resets the password through.
            _account.popup2 = 3;
            var reset = new LoginPasswordChangeViewModel(ContextHelper.GetServiceContainer(), "", _account.user_no.ToString(), "");
            reset.NewPassword.Value = "newsecret1";
            // The repeat differs from the new password in its last character.
            reset.RepeatPassword.Value = "newsecret2";
            reset.ConfirmCommand.Execute(null);
            Frames.PlayUntil(() => false, 1000);
            // The stored password is still the original one, so the mismatch sent nothing.
            Assert.Equal(Password, _account.password);

            reset.RepeatPassword.Value = "newsecret1";
            reset.ConfirmCommand.Execute(null);
            Assert.True(LoggedIn());
            Assert.Equal("newsecret1", _account.password);
            Assert.Equal(0, _account.popup2);
        }

        [Fact]
        public void IntegrationWelcomeEndsTheStepAndLogsIn()
        {
            // popup1 = 1 selects the integration branch, as the lobby-login test checks; the
            // response given below carries the same value, so the panel opens on Welcome.
            _account.popup1 = 1;
            var integration = new IntegrationViewModel(ContextHelper.GetServiceContainer(), new ProfileMessages.P_CONN_Login_V2_RES
            {
                err_cd = ErrorCode2.no_error_value_1, UserData = new PokerPackets2.P_User_Data(), pre_vdb_user_key = _account.user_no.ToString(), popup1 = 1
            });
            Assert.Equal(IntegrationViewModel.IntegrationPanel.Welcome, integration.Panel.Value);
            integration.ContinueWelcomeCommand.Execute(null);
            Assert.True(LoggedIn());
            Assert.Equal(0, _account.popup1);
        }

        // A name typed on the change panel and left by its back button goes with no nickname chosen after it.
        [Fact]
        public void IntegrationChoiceAfterLeavingTheChangePanelKeepsTheChosenName()
        {
            // popup2 = 12 is the nickname-choice step; integration_nicknames lists the names
            // offered, separated by commas.
            _account.popup2 = 12;
            _account.integration_nicknames = "Oldtimer,Newcomer";
            var integration = new IntegrationViewModel(ContextHelper.GetServiceContainer(), new ProfileMessages.P_CONN_Login_V2_RES
            {
                err_cd = ErrorCode2.no_error_value_1, UserData = new PokerPackets2.P_User_Data(), pre_vdb_user_key = _account.user_no.ToString(), popup2 = 12,
                selectable_nicknames_json = "[{\"nm\":\"Oldtimer\",\"opt\":1,\"nm_mig\":\"Oldtimer\"},{\"nm\":\"Newcomer\",\"opt\":0,\"nm_mig\":\"Newcomer\"}]"
            });
            // The first item has opt 1 and leads to the ChangeNick panel; the second has opt 0 and
            // leads straight to Confirm.
            integration.ChooseVM.Items[0].ClickCommand.Execute(null);
            integration.ChooseVM.ContinueChooseCommand.Execute(null);
            Assert.Equal(IntegrationViewModel.IntegrationPanel.ChangeNick, integration.Panel.Value);
            integration.ChangeNickName.Value = "Discarded";
            // Going back from ChangeNick leaves "Discarded" typed but unsent; the final assert
            // shows it is not used.
            integration.BackPanelCommand.Execute(null);
            integration.ChooseVM.Items[1].ClickCommand.Execute(null);
            integration.ChooseVM.ContinueChooseCommand.Execute(null);
            Assert.Equal(IntegrationViewModel.IntegrationPanel.Confirm, integration.Panel.Value);
            integration.ContinueConfirmCommand.Execute(null);
            Assert.True(LoggedIn());
            Assert.Equal("Newcomer", _account.nickname);
        }

        [Fact]
        public void LogOutEndsTheSessionAndTheNextAutoLogin()
        {
            // The Init scene's model that a logout resets.
            ServiceContainerExtensions.GetOrCreate<EventLobbyModel>(ContextHelper.GetServiceContainer());
            // A new token is stored on the server side and then resumed with. The task is dropped
            // with Forget, and its progress is watched through LoggedIn.
            _account.access_token = Account.NewKey();
            Singleton2<LoginManager>.Instance.ResumeLoginWithToken(_account.access_token, false).Forget();
            Assert.True(LoggedIn());
            // Both sides must agree on the session key before the logout, so that the cleared key
            // that follows is the logout's doing.
            Assert.True(Frames.PlayUntil(() => _account.session_key == Singleton2<LoginManager>.Instance.SessionKey, 15000));

            NetworkHub.Sender.Logout();
            // The logout empties the client's session key and the server's auto_login_pw, so no
            // later auto-login can reuse them.
            Assert.True(Frames.PlayUntil(() => "" == Singleton2<LoginManager>.Instance.SessionKey, 15000));
            Assert.Equal("", _account.auto_login_pw);
        }

        // The in-app question goes as the popup sends it (a multipart form with the log attached); the desk wants an e-mail.
        [Fact]
        public void ContactUsTakesAQuestionWithAnEmailToAnswer()
        {
            // An address with no @ gets a non-zero result. The three empty strings fill the
            // attachment array.
            var refused = GameRequestTests.Run(Singleton2<MembershipService>.Instance.SendInquiry("", "no-address", "The table froze.", new[] { "", "", "" }));
            Assert.NotEqual(0, refused.Resp.result);
            var sent = GameRequestTests.Run(Singleton2<MembershipService>.Instance.SendInquiry("", _account.email, "The table froze.", new[] { "", "", "" }));
            Assert.True(sent.IsSucceeded);
            Assert.Equal(0, sent.Resp.result);
        }

        // What the lobby server reports of the account decides the login's branch; a refused version stops it first.
        [Fact]
        public void LobbyLoginRoutesTheAccountsStates()
        {
            // A new access token is made for each login, and the server's answer names the branch
            // the account's state picks.
            _account.access_token = Account.NewKey();
            _account.popup2 = 2;
            Assert.Equal(ErrorCode3.GGPass_ResetNickname, LsLogin(LoginKind.login, _account.email, _account.access_token).ErrorCode);
            _account.access_token = Account.NewKey();
            _account.popup1 = 1;
            Assert.Equal(ErrorCode3.GGPass_Integration, LsLogin(LoginKind.login, _account.email, _account.access_token).ErrorCode);

            // With the popups cleared, only the blocked flag can turn the relogin away.
            _account.popup1 = _account.popup2 = 0;
            _account.blocked = true;
            _account.session_key = Account.NewKey();
            Singleton2<LoginManager>.Instance.WithAccount(LoginProvider2.email, _account.email);
            var relogin = new LoginRequest(LoginKind.relogin, LoginProvider2.email, _account.email, _account.session_key, false);
            // The relogin names the session key and the user number, so both are set before it is
            // sent.
            Singleton2<UserAccount>.Instance.SetUserNo(_account.user_no);
            Assert.Equal(ErrorCode3.Relogin_Blocked, GameRequestTests.Run(relogin.HandleAsync(new RequestMessage())).ErrorCode);

            // s_world is static and shared by the whole run, so the finally block puts the version
            // back to "" and later logins are not refused.
            GameRequestTests.s_world.min_protocol_version = "9.0";
            try
            {
                Assert.Equal(ErrorCode3.Ls_ErrorOnVersionCertify, GameRequestTests.Run(new VersionCertifyCommand().HandleAsync(new RequestMessage())).ErrorCode);
            }
            finally
            {
                GameRequestTests.s_world.min_protocol_version = "";
            }
        }
    }

    /// <summary>
    /// The account jobs that start from the lobby's start: AlraNo.exe against the server stand-in, through its console.
    /// </summary>
    public class AccountStartTests : StartedServers
    {

        // The sign-up page in the popup's web view: passwords that differ make nothing; then the account is made and the
        // page's link back logs it in, where its first login asks its profile.
        [Fact]
        public void SignUpPageMakesAnAccountWhoseFirstLoginAsksItsProfile()
        {
            // The path of the sign-up popup's web view. SubmitForm and FollowLink are
            // WebViewPrefab methods, called through the console.
            const string Page = "PopupViewHolder/_middleLayer/popup_instantiate_fullscreen_GGPass_SignUp(Clone)/WebVuplex(Clone)/_webView";
            using (StartTests.Lobby lobby = new StartTests.Lobby(_api.Host, _dir))
            {
                Assert.True(lobby.WaitFor(l => l == "scene: PBP_Login"));
                lobby.Send("click LoginPanel/_signUpButton");
                // The web view logs the page it opens; a /signup URL with a c_key shows the
                // sign-up page came up.
                Assert.True(lobby.WaitFor(l => l.StartsWith("web view ") && l.Contains("/signup?c_key=")));
                lobby.Send("call " + Page + " SubmitForm email=new@example.com&password=abc12345&repeat=abc12346");
                // The page's text is logged whole, so the line ends with the form's labels after
                // the error.
                Assert.True(lobby.WaitFor(l => l.EndsWith("The passwords differ. email [email] password [password] repeat [repeat] Sign up")));
                // The failed form made no account.
                Assert.Null(_world.Find("new@example.com"));

                lobby.Send("call " + Page + " SubmitForm email=new@example.com&password=abc12345&repeat=abc12345");
                // The success page offers a link with the app's own scheme, and result=0 means the
                // account was made.
                Assert.True(lobby.WaitFor(l => l.Contains("Back to the app <alrano://signup?result=0&")));
                // The link text is quoted because it contains spaces.
                lobby.Send("call " + Page + " FollowLink \"Back to the app\"");
                Assert.True(lobby.Show(l => l.EndsWith("popup_instantiate_fullscreen_GGPass_SignUpProfile(Clone)/_view/_confirm")));
                Assert.Equal("abc12345", _world.Find("new@example.com").password);
            }
        }

        internal static void LogIn(StartTests.Lobby lobby_)
        {
            Assert.True(lobby_.WaitFor(l => l == "scene: PBP_Login"));
            lobby_.Send("type LoginPanel/_idInputArea/_inputField player@example.com");
            lobby_.Send("type LoginPanel/_passwordArea/_inputField secret");
            lobby_.Send("click LoginPanel/_login_button");
        }

        // Choosing a nickname at the integration: the lobby-server login offers the account's names, the chosen one is
        // confirmed on the confirm tab (p12) and the login goes on.
        [Fact]
        public void IntegrationChoiceIsConfirmedAndKept()
        {
            const string P = "PopupViewHolder/_middleLayer/popup_instantiate_fullscreen_GGPass_Integration(Clone)/";
            Account account = _world.AddAccount("player@example.com", "secret");
            account.popup2 = 12;
            account.integration_nicknames = "Oldtimer";
            using (StartTests.Lobby lobby = new StartTests.Lobby(_api.Host, _dir))
            {
                LogIn(lobby);
                // The choose list shows the account's single offered name before it is picked.
                Assert.True(lobby.Show(l => l.EndsWith(P + "IntegrationChooseNick(Clone)/_scroll/Content/IntegrationChooseItem(Clone)/_nickNameText = \"Oldtimer\"")));
                lobby.Send("click " + P + "IntegrationChooseNick(Clone)/_scroll/Content/IntegrationChooseItem(Clone)/_button");
                lobby.Send("click " + P + "IntegrationChooseNick(Clone)/_continueButton");
                Assert.True(lobby.Show(l => l.EndsWith(P + "IntegrationConfirm(Clone)/_nickNameText = \"Oldtimer\"")));
                lobby.Send("click " + P + "IntegrationConfirm(Clone)/_continueButton");
                // Confirming ends the step and the login carries on to the main lobby scene.
                Assert.True(lobby.WaitFor(l => l == "scene: PBP_Main"));
                Assert.Equal("Oldtimer", account.nickname);
                Assert.Equal(0, account.popup2);
            }
        }

        // Linking a social account: its sign-in page, opened by the logged-in lobby, links it; the app then asks a
        // password, and the profile lists the link.
        [Fact]
        public void SocialAccountLinkedFromTheLobbyIsListedInTheProfile()
        {
            const string P = "PopupViewHolder/_middleLayer/";
            // Path prefix of the set-password popup, which the linking opens.
            const string S = P + "popup_instantiate_fullscreen_GGPass_SetPassword(Clone)/";
            Account account = _world.AddAccount("player@example.com", "secret");
            using (StartTests.Lobby lobby = new StartTests.Lobby(_api.Host, _dir))
            {
                LogIn(lobby);
                Assert.True(lobby.WaitFor(l => l == "scene: PBP_Main"));
                lobby.Send("call PopupManager3 ShowGgpassLinkage google");
                Assert.True(lobby.Show(l => l.EndsWith(P + "popup_instantiate_bottom_GGPass_Linkage(Clone)/_panel/_linkageButton")));
                lobby.Send("click " + P + "popup_instantiate_bottom_GGPass_Linkage(Clone)/_panel/_linkageButton");
                // The game prints the URL it would open in a browser. The test plays the browser's
                // part below.
                Assert.True(lobby.WaitFor(l => l.StartsWith("Application.OpenURL: ")));
                string page;
                using (WebClient web = new WebClient())
                {
                    web.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
                    // Substring(21) drops the 21-character "Application.OpenURL: " prefix. The
                    // form posts what a Google sign-in would return.
                    page = web.UploadString(lobby.Lines().Find(l => l.StartsWith("Application.OpenURL: ")).Substring(21), "email=gamer@gmail.com&tokenSubject=OAUTH_GOOGLE");
                }
                lobby.Send("open " + WebUtility.HtmlDecode(Regex.Match(page, "alrano://[^\"]*").Value));
                Assert.True(lobby.Show(l => l.EndsWith(S + "SetPasswordForm(Clone)/_confirmButton")));
                lobby.Send("type " + S + "SetPasswordForm(Clone)/_passwordInput linked123");
                lobby.Send("type " + S + "SetPasswordForm(Clone)/_repeatInput linked123");
                lobby.Send("click " + S + "SetPasswordForm(Clone)/_confirmButton");
                // SpinWait is enough here because the game runs in its own process and the server
                // changes this in-process account directly.
                Assert.True(SpinWait.SpinUntil(() => "linked123" == account.password, 15000));
                lobby.Send("call PageController/_main_lobby/_scroll/m_Content/me(Clone) OnClickEditProfile");
                // Item [2] of the linked list shows the new Google link.
                Assert.True(lobby.Show(l => l.EndsWith("/_socialItemParent/LinkedSocialAccount(Clone)[2]/_emailLabel = \"gamer@gmail.com\"")));
            }
        }

        [Fact]
        public void MaintenanceStopsTheStartWithItsWindowAndMessage()
        {
            // m_yn = 1 turns maintenance on. The window and message are what the popup shows.
            _world.m_yn = 1;
            _world.m_start = "2026-12-20 01:00:00";
            _world.m_end = "2026-12-20 03:00:00";
            _world.m_msg = "Scheduled maintenance";
            using (StartTests.Lobby lobby = new StartTests.Lobby(_api.Host, _dir))
            {
                Assert.True(lobby.Show(l => l.EndsWith("/popup_instantiate_layer_W_Maintenance(Clone)/_description_text = \"Scheduled maintenance\"")));
                // The start stops at the popup and never reaches the login scene.
                Assert.DoesNotContain("scene: PBP_Login", lobby.Lines());
            }
        }
    }
}
