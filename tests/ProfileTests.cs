/*
 * Drives the profile and settings popups against running servers. Each test opens a popup through
 * PopupManager3, types into InputFields, invokes buttons found by transform path, then plays
 * frames until the server's Account record or a client singleton shows the result. The constructor
 * loads tables and a popup scene once per process, starts the shared servers and adds a fresh
 * account. It then logs in through LoginRequest and copies the account into UserAccount and
 * LoginManager by hand. Dispose closes every popup and drops the connection. The Game collection
 * makes xUnit run these tests one at a time over the same singletons.
 */
using System;
using System.IO;
using System.Linq;
using Loxodon.Framework.Services;
using RALVEREL;
using RALVEREL.CyveRel.Avatar;
using Server;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.StandIn;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The profile and settings jobs of the Me slide: their popups built from the start's tables, their
    /// requests through NetworkHub and ApiClient to the server stand-in, and what the answers put on screen or keep.
    /// </summary>
    [Collection("Game")]
    public class ProfileTests : IDisposable
    {
        private const string Password = "secret123";
        /// <summary>
        /// xUnit builds a new instance for every fact, but this static survives, so the tables and
        /// the additive popup scene are set up only by the first constructor.
        /// </summary>
        private static bool s_tables;
        /// <summary>
        /// A new account per test, so a nickname, password, language or deletion state set by one
        /// test is not seen by the next.
        /// </summary>
        private readonly Account _account;
        private readonly IServiceContainer _container = ContextHelper.GetServiceContainer();

        public ProfileTests()
        {
            if (!s_tables)
            {
                // The start's prefab rows, and the popup layers the Intro scene gives the game.
                AlraNo.Program.RegisterTables();
                Player.RegisterScene("ProfileTests_Popups", typeof(PopupViewHolder));
                SceneManager.LoadScene("ProfileTests_Popups", LoadSceneMode.Additive);
                Player.PlayFrame();
                s_tables = true;
            }
            // The services InitScene registers.
            _container.GetOrCreate<LogoutController>();
            _container.GetOrCreate<EventLobbyModel>();
            GameRequestTests.StartServers();
            // Eight characters of a new key make the e-mail unique, so AddAccount never meets an
            // address from an earlier test.
            _account = GameRequestTests.s_world.AddAccount("me" + Account.NewKey().Substring(0, 8) + "@example.com", Password);
            // LogIn needs both the running servers and the new account, so it comes last.
            LogIn();
        }

        // Each test leaves no popup open and the lobby link down.
        public void Dispose()
        {
            // RestartSystem closes the popups, and one frame lets their destruction finish before
            // the connection is dropped.
            Singleton2<PopupManager3>.Instance.RestartSystem();
            Player.PlayFrame();
            Frames.Disconnect();
        }

        // The lobby-server login with the token an API login gave, and the account as the client keeps it after login.
        private void LogIn()
        {
            GameRequestTests.Connect();
            Singleton2<LoginManager>.Instance.WithAccount(LoginProvider2.email, _account.email);
            // The token is put on the server's account first, so the login request below carries
            // exactly the value the server holds.
            _account.access_token = Account.NewKey();
            // The request must succeed before anything is copied to the client, or the copies
            // would not match a logged-in session.
            Assert.True(GameRequestTests.Run(new LoginRequest(LoginKind.login, LoginProvider2.email, _account.email, _account.access_token, false)
                .HandleAsync(new RequestMessage())).Succeeded);
            // Nothing from the login's answer is applied here, so number, session key, nickname
            // and country are copied into UserAccount to match the server's record. The hub test
            // reads its country text from this copy.
            Singleton2<UserAccount>.Instance.SetUserNo(_account.user_no);
            Singleton2<UserAccount>.Instance.SetOtpLoginSessionKey(_account.session_key);
            Singleton2<UserAccount>.Instance.UpdateNickname(_account.nickname);
            Singleton2<UserAccount>.Instance.SetCountryCode(_account.country);
            // The key the login's answer gives LoginManager (its setter is the login's own).
            typeof(LoginManager).GetProperty("SessionKey").SetValue(Singleton2<LoginManager>.Instance, _account.session_key);
        }

        private static BasePopupMonoBehaviour Popup(PopupType2 type)
        {
            BasePopupMonoBehaviour popup = null;
            // Popups appear one or more frames after they are asked for. The assignment inside the
            // condition keeps the instance that ended the wait, and the assertion fails if none
            // appears before PlayUntil gives up.
            Assert.True(Frames.PlayUntil(() => null != (popup = Singleton2<PopupManager3>.Instance.GetPopup(type))));
            return popup;
        }

        private static T Part<T>(Component popup, string path) where T : Component
        {
            // A missing path fails the test with the path as its message; a transform without the
            // component returns null instead.
            Transform part = popup.transform.Find(path);
            Assert.True(null != part, path);
            return part.GetComponent<T>();
        }

        private static void Type(Component popup, string path, string text)
        {
            Part<InputField>(popup, path).text = text;
        }

        /// <summary>
        /// Returns the first Text of the open toast that starts with msg_, so tests compare the
        /// message key as shown; it is null when no toast is open.
        /// </summary>
        private static string Toast() => Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.ToastPopup) is BasePopupMonoBehaviour toast
            ? toast.GetComponentsInChildren<Text>().Select(t => t.text).FirstOrDefault(t => t.StartsWith("msg_")) : null;

        [Fact]
        public void ProfileHubShowsWhatTheServerKeepsOfTheAccount()
        {
            // The e-mail text fills only after the server's answer arrives, so only the first
            // check waits and the others read the same load.
            Singleton2<PopupManager3>.Instance.ShowProfileSetting();
            var hub = Popup(PopupType2.User_NickName_Avatar);
            Assert.True(Frames.PlayUntil(() => _account.email == Part<Text>(hub, "_email_text").text));
            Assert.Equal(_account.email, Part<Text>(hub, "_socialItemParent/LinkedSocialAccount(Clone)/_emailLabel").text);
            // The country code copied at login shows as its full name.
            Assert.Equal("United States", Part<Text>(hub, "_citizenNameText").text);
            // A new account has KYC state 0, and the button to start verification is enabled.
            Assert.True(Part<Button>(hub, "_kyc_btn").interactable);
        }

        [Fact]
        public void NicknamePanelSendsOnlyANameTheRulesTake()
        {
            Singleton2<PopupManager3>.Instance.ShowChangeNicknamePopup(new NicknameChangeViewModel(_container));
            var popup = Popup(PopupType2.GGPassChangeNickName);
            // Two letters break the nickname rules. The toast is checked right after the click
            // without playing frames, so the popup refuses before any request is sent.
            Type(popup, "_panel/_nickNameInput", "ab");
            Part<Button>(popup, "_panel/_changeButton").onClick.Invoke();
            Assert.Equal("msg_nickname_rules_01", Toast());

            // A random suffix makes this name differ from any name an earlier run left on the
            // server.
            string name = "Nick" + Account.NewKey().Substring(0, 6);
            Type(popup, "_panel/_nickNameInput", name);
            Part<Button>(popup, "_panel/_changeButton").onClick.Invoke();
            // Success needs both the server's record to change and the popup to close; the
            // client's copy is compared afterwards.
            Assert.True(Frames.PlayUntil(() => name == _account.nickname && null == Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.GGPassChangeNickName)));
            Assert.Equal(name, Singleton2<UserAccount>.Instance.GetNickname());
        }

        [Fact]
        public void AvatarChooserSetsAnAvatarOfTheServersCatalogue()
        {
            Singleton2<PopupManager3>.Instance.ShowGGPassChooseAvatar(new AvatarSelectPopupViewModel(_container, new AvatarUpdateData { avatarUrl = "", avatarType = AvatarKind.def }));
            var popup = Popup(PopupType2.GGPassChooseAvatar);
            Transform avatar = null;
            // The wait ends once the catalogue has loaded the Ace item from the server's list.
            Assert.True(Frames.PlayUntil(() => popup.GetComponentsInChildren<AvatarDefaultItemView>().Any(v => "Ace" == v.name)));
            // The LUCKY_CHARM tag's tab shows its avatars in the place of the first tag's.
            Part<Button>(popup, "_tagTab[3]/button").onClick.Invoke();
            // Exactly one item named Clover must show once the tab is switched; SingleOrDefault
            // also fails on duplicates.
            Assert.True(Frames.PlayUntil(() => null != (avatar = popup.GetComponentsInChildren<AvatarDefaultItemView>().SingleOrDefault(v => "Clover" == v.name)?.transform)));
            // Selecting the item and then the custom button sends the change. The server records
            // id 201 with its path, and a success toast follows.
            Part<Button>(avatar, "_button").onClick.Invoke();
            Part<Button>(popup, "AvatarDefaultPanel(Clone)/_customButton").onClick.Invoke();
            Assert.True(Frames.PlayUntil(() => 201 == _account.avatar_id));
            Assert.Equal("^/default/lucky_charm_01.png", _account.avatar_url);
            Assert.True(Frames.PlayUntil(() => "msg_avatar_change_success" == Toast()));
        }

        // The linked wallet's token: its picture, at the address the server gives, is fetched, cropped and uploaded (p=21).
        [Fact]
        public void NftOfTheLinkedWalletBecomesTheAvatar()
        {
            // The wallet is set on both the server's account and the client's copy, because the
            // server takes an NFT picture only with a wallet. Success means the server's avatar
            // kind is nft and its URL equals the one the client then holds.
            _account.nft_wallet = "0xWALLET";
            Singleton2<UserAccount>.Instance.SetNftWalletAddress("0xWALLET");
            var nft = new NftAvatarViewModel(_container) { ContactAddress = "0xCONTRACT", TokenId = "7" };
            nft.SearchCommand.Execute(null);
            Assert.True(Frames.PlayUntil(() => (byte)AvatarKind.nft == _account.avatar_ty && _account.avatar_url == Singleton2<UserAccount>.Instance.GetAvatarUrl()));
        }

        [Fact]
        public void PasswordChangeNeedsTheNewPasswordTwice()
        {
            Singleton2<PopupManager3>.Instance.ShowGgpassChangePassword(new ChangePasswordViewModel(_container, _account.nickname, _account.user_no, _account.session_key));
            var popup = Popup(PopupType2.GGPassChangePassword);
            Type(popup, "_panel/_oldInput", Password);
            Type(popup, "_panel/_newInput", "Better123");
            // The repeat differs in its last character, so confirm shows the mismatch notice at
            // once.
            Type(popup, "_panel/_repeatInput", "Better12");
            Part<Button>(popup, "_panel/_confirmButton").onClick.Invoke();
            Assert.True(Part<Transform>(popup, "_panel/_notMatchPolicy").gameObject.activeSelf);
            // Half a second of frames with a condition that never holds gives any request time to
            // reach the server before the password is checked unchanged.
            Frames.PlayUntil(() => false, 500);
            Assert.Equal(Password, _account.password);

            Type(popup, "_panel/_repeatInput", "Better123");
            Part<Button>(popup, "_panel/_confirmButton").onClick.Invoke();
            Assert.True(Frames.PlayUntil(() => "Better123" == _account.password));
            // A successful change is followed by the log-out message box.
            Assert.Equal("title_log_out_popup", Part<Text>(Popup(PopupType2.MessageBox), "_title_text").text);
        }

        [Fact]
        public void CitizenshipListOffersTheServersCountriesAndKeepsTheChoice()
        {
            Singleton2<PopupManager3>.Instance.ShowGGPassCitizenship(new CitizenshipChangeViewModel(_container, _account.user_no, _account.session_key, "US"));
            var popup = Popup(PopupType2.GGPassCitizenship);
            Text second = null;
            Transform rows = popup.transform.Find("_panel/_scroll/Content");
            // Waits for at least two rows and for the second to read Canada, keeping its Text so
            // that row's button can be pressed. The row order is the server's.
            Assert.True(Frames.PlayUntil(() => 1 < rows.childCount && "Canada" == (second = rows.GetChild(1).Find("_nameText").GetComponent<Text>()).text));
            // Selecting the row and confirming sends the code; both the client's copy and the
            // server's record must become CA.
            Part<Button>(second.transform.parent, "_button").onClick.Invoke();
            Part<Button>(popup, "_panel/_confirmButton").onClick.Invoke();
            Assert.True(Frames.PlayUntil(() => "CA" == Singleton2<UserAccount>.Instance.GetCountryCode()));
            Assert.Equal("CA", _account.country);
        }

        [Fact]
        public void DeletionIsCheckedWithTheAccountsPassword()
        {
            var delete = new DeleteAccountViewModel(_container);
            // Confirming with an empty password shows the error toast at once, with no request.
            delete.ConfirmCommand.Execute(null);
            Assert.Equal("msg_change_password_error1", Toast());

            delete.Password.Value = "wrong";
            delete.ConfirmCommand.Execute(null);
            // After a second of frames with a wrong password, no message box has opened.
            Frames.PlayUntil(() => false, 1000);
            Assert.Null(Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.MessageBox));

            delete.Password.Value = Password;
            delete.ConfirmCommand.Execute(null);
            // The right password only opens the confirmation box, so the server's request time is
            // still 0.
            Assert.Equal("title_delete_account", Part<Text>(Popup(PopupType2.MessageBox), "_title_text").text);
            Assert.Equal(0, _account.delete_requested_ms);
        }

        [Fact]
        public void PendingDeletionIsAskedAtLoginAndCancelled()
        {
            // The deletion is requested directly through ApiClient, so the server's account gets a
            // non-zero request time.
            var requested = ApiClient.AccountApi.AccountDelete.PostAccountDeleteAsync(_account.user_no, _account.session_key, false);
            Assert.Equal(0, GameRequestTests.Run(requested).Resp.result);
            Assert.NotEqual(0, _account.delete_requested_ms);

            Frames.Disconnect();
            // The lobby's entries are wiped before logging in again, so the notice found next can
            // only come from this login.
            Singleton2<LobbyController>.Instance.MainLobby.WipeEntries();
            LogIn();
            Assert.True(Frames.PlayUntil(() => Singleton2<LobbyController>.Instance.MainLobby.ContainsKey(PopupNoticeType.cancel_account_deletion)));

            // Confirming the notice cancels the request, and the server's time returns to 0.
            new ConfirmPopupViewModel(_container).ClickConfirmCommand.Execute(null);
            Assert.True(Frames.PlayUntil(() => 0 == _account.delete_requested_ms));
        }

        // The KYC button asks the details the popup it opens shows: the reasons of a rejection.
        [Fact]
        public void RejectedKycShowsTheServersReasons()
        {
            // The rejection and its items and reason are set on the server's account before the
            // hub loads them.
            _account.kyc_state = (byte)ReviewStatus.reject;
            _account.kyc_reject_items = new System.Collections.Generic.List<string> { "passport", "address" };
            _account.kyc_reject_reason = "The photo is blurred";
            Singleton2<PopupManager3>.Instance.ShowProfileSetting();
            var hub = (Lobby_Profile_Edit_User_Info_Popup)Popup(PopupType2.User_NickName_Avatar);
            // The fourth state text shows once the hub has loaded the rejected state.
            Assert.True(Frames.PlayUntil(() => Part<Transform>(hub, "_kyc_state_texts[3]").gameObject.activeSelf));
            hub.OnClickKyc();
            var reasons = Popup(PopupType2.KYCReasonForRejection);
            Assert.True(Frames.PlayUntil(() => "The photo is blurred" == Part<Text>(reasons, "_reason_text").text));
            // The rejected items are joined with a comma and a space.
            Assert.Equal("passport, address", Part<Text>(reasons, "_items_text").text);
        }

        [Fact]
        public void KycDocumentsGoForReviewAndAnEmptyUploadStopsFirst()
        {
            var proof = new KycUploadViewModel2(_container);
            // With no file chosen, the next step shows the upload error toast and opens no check
            // popup.
            proof.ClickNextCommand.Execute(null);
            Assert.Equal("msg_kyc_upload_error1", Toast());
            Assert.Null(Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.KYCCheckInformation));

            // The two temporary files hold 3 and 2 bytes, so the server's kept copies can be told
            // apart by size.
            string document = Path.GetTempFileName();
            File.WriteAllBytes(document, new byte[] { 1, 2, 3 });
            string back = Path.GetTempFileName();
            File.WriteAllBytes(back, new byte[] { 4, 5 });
            // The form lives on LogoutController's model and is shared by the KYC view models, so
            // the fields set here are the ones the upload sends.
            KycProfileViewModel kyc = _container.Resolve<LogoutController>().Model.KycModel;
            kyc.FullName.Value = "Pat Player";
            kyc.CountryCode.Value = "US";
            kyc.Address1.Value = "1 Main Street";
            // The birth date from its keypad, MMDDYYYY: a month before October starts with 0.
            new FullscreenPopupArgs(false, _container).ClickBirthDayCommand.Execute(null);
            var keypad = Popup(PopupType2.KeyPadNumber);
            // One frame lets the keypad build its buttons. Each digit's button is then pressed in
            // order, and the model gets the date with slashes.
            Player.PlayFrame();
            foreach (char digit in "07041985")
                Part<Button>(keypad, "_keyPad/_number_buttons[" + digit + "]").onClick.Invoke();
            Assert.Equal("07/04/1985", kyc.BirthDate.Value);
            // Both sides of an identity card: two documents of one type, both kept.
            kyc.UploadFiles.Add(new FilePreviewItem(document));
            kyc.UploadFiles.Add(new FilePreviewItem(back));
            new KycUploadViewModel(_container).ClickConfirmCommand.Execute(null);
            Assert.True(Frames.PlayUntil(() => (byte)ReviewStatus.review == _account.kyc_state));
            // The server stores the birth date year first, with dashes.
            Assert.Equal("1985-07-04", _account.kyc_birth);
            // The server keeps the files in a kyc folder beside its state file. The sizes 3 and 2
            // show that both sides were kept, in order.
            string[] kept = _account.kyc_files.Select(f => Path.Combine(Path.GetDirectoryName(GameRequestTests.s_world.Path), "kyc", f)).ToArray();
            Assert.Equal(new[] { 3, 2 }, kept.Select(f => File.ReadAllBytes(f).Length));
            Assert.NotNull(Popup(PopupType2.KYCReviewingDocuments));
            // Verified, the account sends again from the form the details' answer (90/1193) fills: its date is sent and kept.
            Commands.Execute(GameRequestTests.s_world, null, "kyc " + _account.email + " verify");
            // The form is emptied first, so the name and date seen next can only come from the
            // server's details.
            kyc.ReleaseResources();
            NetworkHub.Sender.GetProfileKyc();
            Assert.True(Frames.PlayUntil(() => "Pat Player" == kyc.FullName.Value));
            Assert.Equal("07/04/1985", kyc.BirthDate.Value);
            // A second upload from the refilled form sends the date again, and the server keeps
            // the same value.
            kyc.UploadFiles.Add(new FilePreviewItem(document));
            new KycUploadViewModel(_container).ClickConfirmCommand.Execute(null);
            Assert.True(Frames.PlayUntil(() => (byte)ReviewStatus.review == _account.kyc_state));
            Assert.Equal("1985-07-04", _account.kyc_birth);
            kept = kept.Concat(_account.kyc_files.Select(f => Path.Combine(Path.GetDirectoryName(GameRequestTests.s_world.Path), "kyc", f))).ToArray();
            kyc.ReleaseResources();
            // Every copy the server kept and both temporary files are deleted.
            foreach (string f in kept.Concat(new[] { document, back }))
                File.Delete(f);
        }

        [Fact]
        public void LanguageChangeIsKeptByTheServer()
        {
            // The code keeps the language while a table is open: none is here.
            Singleton2<TableManager>.Instance.ClearTables();
            try
            {
                Singleton2<PopupManager3>.Instance.OpenChangeLanguagePopup();
                var popup = (Lobby_Profile_Language_Popup)Popup(PopupType2.LanguagePopup);
                // The item with SettingIndex 1 is the one the server then records as Korean.
                popup.GetComponentsInChildren<Lobby_Profile_Language_Item>().Single(i => 1 == i.SettingIndex).OnClickSelf();
                popup.OnClickChange();
                Assert.True(Frames.PlayUntil(() => (byte)LanguageCode.korean == _account.lang));
                Assert.Equal(LanguageCode.korean, Singleton2<LocalizationManager>.Instance.GetSelectedLanguage());
            }
            finally
            {
                // The finally puts the saved setting back to index 0, so later tests start from
                // the first language.
                Singleton2<LocalizationManager>.Instance.SaveSettingIndex(0);
            }
        }

        [Fact]
        public void GameSettingKeepsASwitchedSound()
        {
            GameSettings setting = Singleton2<OptionsManager>.Instance.Setting;
            bool before = setting.SoundEffect;
            Singleton2<PopupManager3>.Instance.ShowTableSetting(0L);
            var popup = Popup(PopupType2.InGameTableSetting);
            // The pointer-down handler flips the toggle, and confirm writes it into the shared
            // GameSettings at once, without waiting for frames.
            Part<ToggleEffect2>(popup, "_soundToggle").OnPointerDown();
            Part<Button>(popup, "_confirmButton").onClick.Invoke();
            Assert.Equal(!before, setting.SoundEffect);
            // SaveSoundSetting stores the value as it now stands.
            setting.SaveSoundSetting();
        }

        [Fact]
        public void HelpOpensTheSheetsLinks()
        {
            Singleton2<PopupManager3>.Instance.ShowHelpPopup();
            var help = (Lobby_Profile_Help_Popup)Popup(PopupType2.Help);
            // Opening a link prints a line to the console, so Console.Out is swapped for a
            // StringWriter around the clicks. The finally puts it back even if a click throws.
            TextWriter console = Console.Out;
            StringWriter opened = new StringWriter();
            Console.SetOut(opened);
            try
            {
                help.OnClickTerms();
                help.OnClickPrivacy();
            }
            finally
            {
                Console.SetOut(console);
            }
            // The links are named by their sheet keys.
            Assert.Contains("Application.OpenURL: link_terms", opened.ToString());
            Assert.Contains("Application.OpenURL: link_privacy", opened.ToString());
        }

        // The server takes only what it keeps: the account's old password and its rule, its countries, its avatars, a
        // picture for an NFT only with a wallet, KYC documents only with a file; an operator reviews only sent documents.
        [Fact]
        public void ServerRefusesWhatItDoesNotKeep()
        {
            // Each call goes straight through ApiClient with the logged-in session, so no popup
            // checks the input first. Every call must get a non-zero result.
            long user = _account.user_no;
            string key = _account.session_key;
            // The cases are a wrong old password, a new one that is too short, and one with
            // letters only.
            Assert.NotEqual(0, GameRequestTests.Run(ApiClient.AccountApi.PasswordChangeApi.SendChangePassword(user, "wrong", "Better123", key, false)).Resp.result);
            Assert.NotEqual(0, GameRequestTests.Run(ApiClient.AccountApi.PasswordChangeApi.SendChangePassword(user, Password, "short1", key, false)).Resp.result);
            Assert.NotEqual(0, GameRequestTests.Run(ApiClient.AccountApi.PasswordChangeApi.SendChangePassword(user, Password, "lettersonly", key, false)).Resp.result);
            Assert.Equal(Password, _account.password);
            // The cases are an unknown country, an avatar id outside the catalogue, an NFT picture
            // while no wallet is set, and KYC details with no file.
            Assert.NotEqual(0, GameRequestTests.Run(ApiClient.AccountApi.ChangeCitizenship.ChangeCitizenshipAsync(user, key, "ZZ", false)).Resp.result);
            Assert.NotEqual(0, GameRequestTests.Run(ApiClient.AccountApi.ChangeAvatarDefaultApi.PostAsync(user, key, (byte)AvatarKind.def, 999, "^/none.png", false)).Resp.result);
            Assert.NotEqual(0, GameRequestTests.Run(ApiClient.AccountApi.AvatarChangeApi.PostAsync(user, key, "0xCONTRACT", "7", new ApiClient.BinaryPayload("file", new byte[] { 1 }, "a.jpg", "image/jpeg"), false)).Resp.result);
            Assert.NotEqual(0, GameRequestTests.Run(Singleton2<MembershipService>.Instance.SubmitUserInfo("Pat", "US", "1 Main", "", "1990-12-25", null, null)).Resp.result);
            // None of the refused requests changed the account.
            Assert.Equal("US", _account.country);
            Assert.Equal(0, _account.avatar_id);
            Assert.Equal(0, _account.kyc_state);

            // With no documents sent, verify leaves the state at 0.
            Commands.Execute(GameRequestTests.s_world, null, "kyc " + _account.email + " verify");
            Assert.Equal(0, _account.kyc_state);
            _account.kyc_state = (byte)ReviewStatus.review;
            // Once the state is set as sent, reject takes the next word as the item and the rest
            // of the line as the reason.
            Commands.Execute(GameRequestTests.s_world, null, "kyc " + _account.email + " reject passport Blurred photo");
            Assert.Equal((byte)ReviewStatus.reject, _account.kyc_state);
            Assert.Equal("Blurred photo", _account.kyc_reject_reason);
        }
    }
}
