/*
 * Runs the lobby's popups, panels and wallet flows against the servers GameRequestTests starts,
 * logged in as one account that is created the first time the class is built. Each construction
 * reloads data.json into the server's world, clears that account's balances, tickets, logs and
 * flags, and logs in again with a fresh token. If the registry's page controller is not the one
 * kept from before, it also loads the LobbyTests scene additively. Tests call the panels' and
 * popups' own click handlers or the lobby's senders, play frames until text, popups or world state
 * change, and then check both the screen and the world. Dispose closes popups and drops the link,
 * and the Screen fixture destroys the scene when the class is done.
 */
using System;
using Cysharp.Threading.Tasks;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using Newtonsoft.Json.Linq;
using RALVEREL;
using Server;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.StandIn;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The lobby, events and wallet jobs as the lobby runs them: the start's tables give the Main scene's
    /// PageController its slides and popups, the lobby link and API go to GameRequestTests' server stand-ins with this
    /// area's answers and the test's own events data, logged in as an account of the test's own; the tests press what a
    /// person would press and read the screen and the server's world.
    /// </summary>
    [Collection("Game")]
    public class LobbyTests : IDisposable, IClassFixture<LobbyTests.Screen>
    {
        /// <summary>
        /// The lobby's screen these tests load, gone when they are done, so that other tests find their own.
        /// </summary>
        public class Screen : IDisposable
        {
            /// <summary>
            /// Captured when the fixture is built, before any test loads the scene, so Dispose can
            /// give the registry back the controller and board that were there before.
            /// </summary>
            private readonly PageController _before = Singleton2<GameViewRegistry>.Instance.GetPageController();
            private readonly NoticeBoard _boardBefore = Singleton2<GameViewRegistry>.Instance.GetNoticeBoard();

            public void Dispose()
            {
                // Destroys every root of the scene the kept controller lives in, popups and notice
                // board included, but only while that controller still exists.
                if (UnityExtensions.IsValid(s_page))
                {
                    foreach (GameObject root in s_page.gameObject.scene.GetRootGameObjects())
                        UnityEngine.Object.DestroyImmediate(root);
                }
                // With s_page cleared, a later constructor loads the scene anew.
                s_page = null;
                Singleton2<GameViewRegistry>.Instance.SetPageController(_before);
                Singleton2<GameViewRegistry>.Instance.SetNoticeBoard(_boardBefore);
            }
        }

        /// <summary>
        /// Static, so the account is created once and reused by every instance xUnit builds for
        /// each test; each constructor resets it instead.
        /// </summary>
        private static Account s_me;
        /// <summary>
        /// The page controller of the scene these tests loaded, compared with the registry's on
        /// each construction.
        /// </summary>
        private static PageController s_page;
        private readonly World _world;

        public LobbyTests()
        {
            // The servers and their world come from GameRequestTests, so this class works on the
            // same world as those tests.
            GameRequestTests.StartServers();
            _world = GameRequestTests.s_world;
            // The account, the start's tables, the services and the test scene are set up only on
            // the first construction.
            if (null == s_me)
            {
                s_me = _world.AddAccount("lobby@example.com", "secret");
                AlraNo.Program.RegisterTables();
                var container = Loxodon.Framework.Contexts.Context.GetApplicationContext().GetContainer();
                container.GetOrCreate<PlaceholderState>();
                container.GetOrCreate<EventLobbyModel>();
                container.GetOrCreate<ClubService>();
                container.GetOrCreate<LogoutController>();
                container.GetOrCreate<SessionController>();
                container.GetOrCreate<TourRegistry>();
                // Registers a scene named LobbyTests holding a popup holder, a page controller and
                // a notice board, which is loaded below.
                Player.RegisterScene("LobbyTests", typeof(PopupViewHolder), typeof(PageController), typeof(NoticeBoard));
            }
            // Events data is read again before every test, so a test's edits to _world.Data, such
            // as its coupons or banners, do not reach the next one.
            _world.Data = JObject.Parse(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.json")));
            lock (_world)
            {
                // Friends that earlier tests pointed at this account lose their referrer, so
                // friend counts start from zero.
                foreach (Account a in _world.accounts.Where(a => a.referrer_user_no == s_me.user_no))
                    a.referrer_user_no = 0;
                s_me.balances.Clear();
                s_me.tickets.Clear();
                s_me.wallet_log.Clear();
                s_me.used_coupons.Clear();
                s_me.refer_rewards.Clear();
                s_me.lucky_draw_applied = 0;
                s_me.live_tours.Clear();
                s_me.inbox_seen = 0;
                s_me.membership = 0;
                s_me.kyc_state = 0;
                _world.coupon_uses.Clear();
                _world.hands.Clear();
            }
            // The login comes after the reset, so the lobby receives the cleared state.
            LogIn();
            // The lobby's screen: the scene's page controller, notice board and popups, unless another test's came since.
            GameViewRegistry views = Singleton2<GameViewRegistry>.Instance;
            // The wait requires a controller different from the old one, with a MePanel under it,
            // inactive ones included, before any panel is used.
            if (!UnityExtensions.IsValid(s_page) || s_page != views.GetPageController() || !UnityExtensions.IsValid(views.GetNoticeBoard()))
            {
                SceneManager.LoadScene("LobbyTests", LoadSceneMode.Additive);
                Assert.True(Frames.PlayUntil(() => UnityExtensions.IsValid(views.GetPageController()) && s_page != views.GetPageController()
                    && null != views.GetPageController().GetComponentInChildren<MePanel>(true)));
                s_page = views.GetPageController();
            }
        }

        private static void LogIn()
        {
            // Connect brings the lobby link up first, and the login then runs over it.
            GameRequestTests.Connect();
            // The lobby is at Main already: the login doesn't load it again.
            SceneRouter.SetCurrentScene(AppScene.Main);
            // Each login gets a new token; the login is made with the account's email and this
            // token, and the wait is limited to 15000.
            s_me.access_token = Account.NewKey();
            var login = Singleton2<LoginManager>.Instance.WithAccount(LoginProvider2.email, s_me.email).LoginWithToken(s_me.access_token).GetAwaiter();
            Assert.True(Frames.PlayUntil(() => login.IsCompleted, 15000));
        }

        // The account a member with its identity checked, as the next login tells the lobby.
        private static void BecomeVerifiedMember()
        {
            // The same world as _world, locked while its account data changes.
            lock (GameRequestTests.s_world)
            {
                // Membership 1 lasting thirty days, and a kyc_state of verify.
                s_me.membership = 1;
                s_me.membership_expire_ms = DateTimeOffset.UtcNow.AddDays(30).ToUnixTimeMilliseconds();
                s_me.kyc_state = (byte)ReviewStatus.verify;
            }
            // Dropping the link and logging in again is how the lobby receives these values; the
            // wait ends once the account reports a non-zero active membership.
            Frames.Disconnect();
            LogIn();
            Assert.True(Frames.PlayUntil(() => 0 != Singleton2<UserAccount>.Instance.GetActiveMembership()));
        }

        // Each test leaves no popup open and the lobby link down.
        public void Dispose()
        {
            // Every open popup is closed, passing true.
            foreach (BasePopupMonoBehaviour popup in UnityEngine.Object.FindObjectsOfType<BasePopupMonoBehaviour>())
                popup.ClosePopup(true);
            // Reconnecting is stopped before the disconnect, so the link stays down for the next
            // test.
            Singleton2<LoginManager>.Instance.StopReconnect();
            Frames.Disconnect();
        }

        /// <summary>
        /// Searches under the kept page controller, inactive objects included, so a panel can be
        /// found before it is shown.
        /// </summary>
        private static T Panel<T>() where T : Component
        {
            return s_page.GetComponentInChildren<T>(true);
        }

        private static T Popup<T>(PopupType2 type) where T : BasePopupMonoBehaviour
        {
            T popup = null;
            // Waits until the popup manager hands out a popup of that type that is also a T.
            Frames.PlayUntil(() => null != (popup = Singleton2<PopupManager3>.Instance.GetPopup(type) as T));
            // Its behaviours' Start comes with the next frame.
            Player.PlayFrame();
            return popup;
        }

        private static T Part<T>(Component root, string path) where T : Component
        {
            // Find takes a slash path under root, and a missing part fails the test with root's
            // name and the path.
            Transform part = root.transform.Find(path);
            Assert.True(null != part, root.name + " has no " + path);
            return part.GetComponent<T>();
        }

        // The texts shown under root, as the console's show lists them.
        private static List<string> Texts(Component root)
        {
            // Only text on objects active in the hierarchy, in hierarchy order.
            return root.GetComponentsInChildren<Text>().Where(t => t.gameObject.activeInHierarchy).Select(t => t.text).ToList();
        }

        private static bool Shows(Component root, string text)
        {
            // Plays frames until the text is among those shown, returning PlayUntil's result.
            return Frames.PlayUntil(() => Texts(root).Contains(text));
        }

        // The message box on top, once its text is msg.
        private static bool MessageBox(string msg)
        {
            // Any open message box whose _msg_text matches counts.
            return Frames.PlayUntil(() => UnityEngine.Object.FindObjectsOfType<MessageBoxPopup>().Any(box => msg == Part<Text>(box, "_msg_text").text));
        }

        [Fact]
        public void CouponRewardsOnceAndTheRefusalsShowTheirMessages()
        {
            // Opens the coupon popup through the Me panel's own handler.
            Panel<MePanel>().OnClickCoupon();
            var popup = Popup<CouponInputPopup>(PopupType2.CouponInputPopup);
            InputField code = Part<InputField>(popup, "_code_ip");
            Text error = Part<Text>(popup, "_error_text");

            code.text = "nosuchcode";
            // The code field upper-cases what is typed: "nosuchcode" reads back as "NOSUCHCODE".
            Assert.Equal("NOSUCHCODE", code.text);
            popup.OnClickConfirm();
            // An unknown code is refused with message 1.
            Assert.True(Frames.PlayUntil(() => "msg_error_coupon_1" == error.text));

            code.text = "welcome";
            popup.OnClickConfirm();
            // "welcome" is sent as WELCOME and accepted: the reward popup shows a free entry
            // ticket, and the account now holds one of ticket 4.
            var reward = Popup<CouponRewardPopup>(PopupType2.CouponRewardPopup);
            Assert.True(Shows(reward, "Free entry ticket"));
            Assert.Equal(1, s_me.tickets.Single(t => 4 == t.ticket_no).count);

            // Used, expired, not yet started, all used up: each code has the popup's own message.
            _world.Data["coupons"] = JArray.Parse(@"[ { ""code"": ""OLD"", ""start"": 0, ""end"": 1 }, { ""code"": ""SOON"", ""start"": 4102444800 },
                { ""code"": ""GONE"", ""limit"": 0 } ]");
            // The list now holds OLD, SOON and GONE, with WELCOME appended after them, so WELCOME
            // stays a known code and now counts as already used.
            _world.Data["coupons"].Last.AddAfterSelf(JObject.Parse(@"{ ""code"": ""WELCOME"" }"));
            // Each pair gives a code and its expected message number: a used WELCOME gives 3, OLD
            // with end 1 gives 2, SOON gives 4, and GONE with limit 0 gives 5.
            foreach (string[] refused in new[] { new[] { "WELCOME", "3" }, new[] { "OLD", "2" }, new[] { "SOON", "4" }, new[] { "GONE", "5" } })
            {
                code.text = refused[0];
                // Typing a new code clears the previous refusal, so the error is empty before each
                // confirm.
                Assert.Equal("", error.text);
                popup.OnClickConfirm();
                Assert.True(Frames.PlayUntil(() => "msg_error_coupon_" + refused[1] == error.text), refused[0]);
            }
        }

        [Fact]
        public void HistoriesListWhatTheAccountGainedAndSpent()
        {
            // Four wallet entries: +250000 and -50000 T-dollars, 2 of live_ticket 11, and one
            // stage-1 ticket from coupon WELCOME.
            lock (_world)
            {
                s_me.Change(ItemKind.tdollar, 0, 250000, "award", "Sunday final");
                s_me.Change(ItemKind.tdollar, 0, -50000, "tdollar_redeem", "Amazon");
                s_me.Change(ItemKind.live_ticket, 11, 2, "award", "");
                s_me.Change(ItemKind.stage_1_ticket, 1, 1, "coupon", "WELCOME");
            }
            MePanel me = Panel<MePanel>();
            // The Me slide's currency refresh shows the tickets held, as its first display does.
            NetworkHub.Sender.GetBalance(CurrencyFlags.tdollar | CurrencyFlags.stage_1_ticket | CurrencyFlags.stage_final_ticket);
            // The balance request covers T-dollars and both stage tickets; the wait ends when
            // ticket balance 0 reads 1.
            Assert.True(Frames.PlayUntil(() => 1 == Singleton2<UserAccount>.Instance.GetTicketBalance(0)));
            me.RefreshCurrencyTexts();
            // The stage-1 tickets show "1" and the final-stage tickets "0".
            Assert.Equal(new[] { "1", "0" }, new[] { "_currency_stage_1_tickets_text", "_currency_stage_final_tickets_text" }.Select(f => Part<Text>(me, f + "/_text").text));
            me.OnClickTDollarHistoryPopup();
            var tdollars = Popup<TDollarHistoryPopup>(PopupType2.TDollarHistoryPopup);
            Assert.True(Shows(tdollars, "Sunday final"));
            // Amounts are in hundredths: -50000 shows as "-$500" and 250000 as "$2,500".
            Assert.Contains("-$500", Texts(tdollars));
            Assert.Contains("$2,500", Texts(tdollars));
            // A row filled with automatic scaling keeps its amount and title beside its content and time.
            var row = tdollars.GetComponentInChildren<TDollarHistoryPopup_Info_Item>();
            // Fills one row directly with the +250000 award entry.
            row.SetEntryWithAutoScale(new HistoryState { list = new ClubPackets.P_TDollar_History { title_multi_lang_code = "award", content = "Sunday final", tdollar_amount = 250000 } });
            // _texts[0], [1] and [2] hold the amount, the title code and the content, in that
            // order.
            Assert.Equal(new[] { "$2,500", "award", "Sunday final" }, new[] { 0, 1, 2 }.Select(i => Part<Text>(row, "_texts[" + i + "]").text));
            tdollars.ClosePopup(true);

            me.OnClickLiveTicketHistoryPopup();
            var live = Popup<LiveTicketHistoryPopup>(PopupType2.LiveTicketHistoryPopup);
            // The live ticket history shows its entry as "$500.00".
            Assert.True(Shows(live, "$500.00"));
            // Each entry once: the ticket the answer is of is the one the popup's upper scroll selects, which asks no second time.
            Assert.False(Frames.PlayUntil(() => 1 < Texts(live).Count(t => "$500.00" == t), 1000));
            live.ClosePopup(true);

            me.OnClickTicketHistoryPopup(0);
            var tickets = Popup<TicketHistoryPopup>(PopupType2.TicketHistoryPopup);
            Assert.True(Shows(tickets, "WELCOME"));
            // The same single-row check for the coupon's ticket entry.
            Assert.False(Frames.PlayUntil(() => 1 < Texts(tickets).Count(t => "WELCOME" == t), 1000));
            tickets.ClosePopup(true);

            Singleton2<PopupManager3>.Instance.ShowMyTicketPopup();
            var mine = Popup<MyTicket_Popup>(PopupType2.My_Ticket_Popup);
            // The ticket list shows exactly one item.
            Assert.True(Frames.PlayUntil(() => 1 == mine.GetComponentsInChildren<MyTicket_List_Item>().Length));
        }

        [Fact]
        public void PassportRedeemChecksTheAmountThenAsksTheServerAndNeedsAMembership()
        {
            lock (_world)
            {
                // 250000 hundredths, which is 2,500 T-dollars.
                s_me.Change(ItemKind.tdollar, 0, 250000, "award", "");
            }
            NetworkHub.Sender.GetBalance(CurrencyFlags.tdollar);
            Assert.True(Frames.PlayUntil(() => 250000 == Singleton2<UserAccount>.Instance.GetTDollarBalance()));
            PassportPanel passport = Panel<PassportPanel>();
            passport.SetActivePanel(true);
            // The brands come with the live events; swiping to the T-dollar brand shows its redeem panel.
            var brands = Part<DanielLochner.Assets.SimpleScrollSnap.SimpleScrollSnap>(passport, "_scroll/_scroll");
            // Five brand panels come with the live events; panel 2 is the one whose brand reads
            // "ralverel".
            Assert.True(Frames.PlayUntil(() => 5 == brands.NumberOfPanels));
            brands.GoToPanel(2);
            Assert.True(Frames.PlayUntil(() => "ralverel" == passport.SelectedBrand));
            Component galleVan = Part<Component>(passport, "_galleVanPanel");
            Assert.True(galleVan.gameObject.activeSelf);
            // The redeem needs a nickname.
            Part<InputField>(galleVan, "_nickNameInputField").text = "Player1";

            Part<Button>(galleVan, "_keypadButton").onClick.Invoke();
            var keypad = Popup<gallevan_redeem_keypad_popup>(PopupType2.RALVERELRedeemKeypadPopup);
            // Under 100 T$ the keypad says so and keeps its confirm off.
            Part<Button>(keypad, "_keypad/_key_pad_buttons[5]").onClick.Invoke();
            // Key 5 alone makes 5, below the minimum of 100, so the error shows and confirm stays
            // off.
            Assert.Equal("guide_redeem_notice_1", Part<Text>(keypad, "_error_msg_text").text);
            Assert.False(Part<Button>(keypad, "_confirm_btn").interactable);
            // Two more zeros make 500, which confirm writes back into the panel as the redeem
            // amount.
            Part<Button>(keypad, "_keypad/_key_pad_buttons[0]").onClick.Invoke();
            Part<Button>(keypad, "_keypad/_key_pad_buttons[0]").onClick.Invoke();
            Part<Button>(keypad, "_confirm_btn").onClick.Invoke();
            Assert.Equal("500", Part<Text>(galleVan, "_redeemText").text);

            Button redeem = Part<Button>(galleVan, "_redeemButton");
            Assert.True(redeem.interactable);
            // The button is enabled, but the account has no membership, so a message box refuses
            // and the world's balance stays at 250000.
            redeem.onClick.Invoke();
            Assert.True(MessageBox("msg_no_memebership"));
            Assert.Equal(250000, s_me.Balance(ItemKind.tdollar));
        }

        [Fact]
        public void VerifiedMemberRedeemsWithThePartnersAndRegistersForALiveEvent()
        {
            lock (_world)
            {
                s_me.Change(ItemKind.tdollar, 0, 250000, "award", "");
            }
            // Membership comes first, so the login that follows carries it.
            BecomeVerifiedMember();
            PassportPanel passport = Panel<PassportPanel>();
            passport.SetActivePanel(true);
            var brands = Part<DanielLochner.Assets.SimpleScrollSnap.SimpleScrollSnap>(passport, "_scroll/_scroll");
            Assert.True(Frames.PlayUntil(() => 5 == brands.NumberOfPanels));
            brands.GoToPanel(2);
            Assert.True(Frames.PlayUntil(() => "ralverel" == passport.SelectedBrand));
            Component galleVan = Part<Component>(passport, "_galleVanPanel");
            Part<InputField>(galleVan, "_nickNameInputField").text = "Player1";
            Part<Button>(galleVan, "_keypadButton").onClick.Invoke();
            var keypad = Popup<gallevan_redeem_keypad_popup>(PopupType2.RALVERELRedeemKeypadPopup);
            // Keys 5, 0, 0 enter 500.
            foreach (int key in new[] { 5, 0, 0 })
                Part<Button>(keypad, "_keypad/_key_pad_buttons[" + key + "]").onClick.Invoke();
            Part<Button>(keypad, "_confirm_btn").onClick.Invoke();
            Part<Button>(galleVan, "_redeemButton").onClick.Invoke();

            // The redeem's confirm, then its complete panel with the address the server answers.
            var redeem = Popup<LiveEventRedeemPopup>(PopupType2.LiveEventRedeemPopup);
            // The confirm panel shows 500; confirming it sends the redeem, and the complete panel
            // shows the account's email. 500 T-dollars is 50000 hundredths, so 250000 - 50000 =
            // 200000.
            Assert.True(Shows(redeem, "500"));
            Part<Button>(redeem, "_confirmPanel/_confirmButton").onClick.Invoke();
            Assert.True(Frames.PlayUntil(() => Texts(redeem).Contains(s_me.email)));
            Assert.Equal(200000, s_me.Balance(ItemKind.tdollar));
            redeem.ClosePopup(true);

            // Registering takes the buy-in.
            PassportPanel_ListItem row = null;
            // Back on panel 0, the Main Event row opens its popup.
            brands.GoToPanel(0);
            Assert.True(Frames.PlayUntil(() => null != (row = passport.GetComponentsInChildren<PassportPanel_ListItem>().FirstOrDefault(i => Texts(i).Contains("Main Event")))));
            row.OnClickLiveTournamentPopup();
            var popup = Popup<AlraNo.Script.Scene.Lobby.View.Popup.LiveEvent.LiveEventPopup>(PopupType2.LiveEvent);
            Assert.True(Shows(popup, "Main Event"));
            Part<Button>(popup, "_detailPanel/_registerButton").onClick.Invoke();
            Assert.True(Frames.PlayUntil(() => Part<Transform>(popup, "_registerConfirmPanel").gameObject.activeInHierarchy));
            // The detail's register button opens the confirm panel, and that panel's register
            // button sends the request. Its buy-in takes 200000 down to 150000, and the popup then
            // shows the email.
            Part<Button>(popup, "_registerConfirmPanel/_registerButton").onClick.Invoke();
            Assert.True(Frames.PlayUntil(() => 1 == s_me.live_tours.Count));
            Assert.Equal(150000, s_me.Balance(ItemKind.tdollar));
            Assert.True(Shows(popup, s_me.email));
        }

        [Fact]
        public void LiveEventOpensFromThePassportListAndRegisteringNeedsAMembership()
        {
            PassportPanel passport = Panel<PassportPanel>();
            passport.SetActivePanel(true);
            PassportPanel_ListItem row = null;
            Assert.True(Frames.PlayUntil(() => null != (row = passport.GetComponentsInChildren<PassportPanel_ListItem>().FirstOrDefault(i => Texts(i).Contains("Main Event")))));
            // The row shows the event's venue beside its name.
            Assert.Contains("Example Hall", Texts(row));
            row.OnClickLiveTournamentPopup();

            var popup = Popup<AlraNo.Script.Scene.Lobby.View.Popup.LiveEvent.LiveEventPopup>(PopupType2.LiveEvent);
            Assert.True(Shows(popup, "Main Event"));
            // The detail shows "500" as its eligible amount.
            Assert.Equal("500", Part<Text>(popup, "_detailPanel/_eligibleText").text);
            // Without a membership the registration is refused, and no live tour is recorded.
            Part<Button>(popup, "_detailPanel/_registerButton").onClick.Invoke();
            Assert.True(MessageBox("msg_no_memebership"));
            Assert.Empty(s_me.live_tours);
        }

        [Fact]
        public void InboxListsTheServersMessagesAndShowsOne()
        {
            Panel<MePanel>().OnClickShowInbox();
            var inbox = Popup<RALVEREL.InBox.InBoxPopup>(PopupType2.InBox);
            InBoxSystemItemView[] rows = null;
            // Both of the server's messages are listed.
            Assert.True(Frames.PlayUntil(() => 2 == (rows = inbox.GetComponentsInChildren<InBoxSystemItemView>()).Length));
            // The newest first; listing them marks them seen.
            Assert.Equal(new[] { "Live events", "Welcome" }, rows.Select(r => Part<Text>(r, "_titleText").text));
            // Listing the messages marks both as seen, so inbox_seen is 2.
            Assert.Equal(2, s_me.inbox_seen);
            // rows[1] is "Welcome", and its detail text begins "Welcome to the lobby.".
            Part<Button>(rows[1], "_detailButton").onClick.Invoke();
            var detail = inbox.GetComponentInChildren<RALVEREL.InBox.SystemDetail.InBoxSystemDetailPanel>(true);
            Assert.True(Frames.PlayUntil(() => Texts(detail).Any(t => t.StartsWith("Welcome to the lobby."))));
        }

        [Fact]
        public void BannersOfTheServerFillTheClubSlide()
        {
            // Three banners, of types url, popup and satellite, the last one pointing at 101.
            _world.Data["banners"] = JArray.Parse(@"[ { ""banner_ty"": ""url"", ""link_txt"": ""/news"", ""img"": ""news"" },
                { ""banner_ty"": ""popup"", ""link_txt"": ""wsoppevent"", ""img"": ""invite"" }, { ""banner_ty"": ""satellite"", ""link_no"": 101, ""img"": ""satellite"" } ]");
            // Activating the club slide is what fills its banners.
            Home_Club_Panel club = Panel<Home_Club_Panel>();
            club.SetActivePanel(true);
            Home_Club_Banner_Scroll_Item[] banners = null;
            Assert.True(Frames.PlayUntil(() => 3 == (banners = club.GetComponentsInChildren<Home_Club_Banner_Scroll_Item>()).Length));
            // A link banner is no button; the others are.
            Assert.Equal(new[] { false, true, true }, banners.Select(b => b.GetComponent<Button>().interactable));
            // The satellite banner opens its tournament's info.
            banners[2].OnClickBanner();
            Assert.True(Frames.PlayUntil(() => null != Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.TourInfo)));
            // The tournament info popup is closed again.
            Singleton2<PopupManager3>.Instance.ClosePopup(PopupType2.TourInfo, false);
        }

        [Fact]
        public void ReferAFriendShowsTheTiersTheInvitedFriendsReachAndSharesAShortLink()
        {
            MePanel me = Panel<MePanel>();
            me.OnClickShowReferAFriendEvent();
            var popup = Popup<ReferAFriendEventPopup>(PopupType2.ReferAFriendEvent);
            // With no friends invited, the friend count shows "0".
            Assert.True(Shows(popup, "0"));
            ReferAFriendEventItem tier = null;
            Assert.True(Frames.PlayUntil(() => null != (tier = popup.GetComponentInChildren<ReferAFriendEventItem>())));
            // With no friend invited, a tier can't be claimed.
            Assert.False(Part<Button>(tier, "_claimButton").interactable);

            // Sharing makes a short link on the server and copies it.
            GUIUtility.systemCopyBuffer = "";
            // The clipboard is cleared first, so the wait below cannot match an earlier link.
            Part<Button>(popup, "_panel/_shareButton").onClick.Invoke();
            Assert.True(Frames.PlayUntil(() => GUIUtility.systemCopyBuffer.Contains("/l?id=")));
            using (WebClient web = new WebClient())
            {
                // Downloading the short link returns what it leads to, which holds type=uid
                // URL-encoded as type%3Duid.
                Assert.Contains("type%3Duid", web.DownloadString(GUIUtility.systemCopyBuffer));
            }
            popup.ClosePopup(true);

            // A friend pointing at this account is added, and the popup is reopened so it asks the
            // server again.
            Account friend = _world.AddAccount("friend@example.com", "secret");
            friend.referrer_user_no = s_me.user_no;
            me.OnClickShowReferAFriendEvent();
            popup = Popup<ReferAFriendEventPopup>(PopupType2.ReferAFriendEvent);
            Frames.PlayUntil(() => "1" == Part<Text>(popup, "_panel/_friendText").text);
            Assert.True(Frames.PlayUntil(() => "1" == Part<Text>(popup, "_panel/_friendText").text));
            // The first tier (one friend) can be claimed now.
            Assert.True(Frames.PlayUntil(() => null != (tier = popup.GetComponentsInChildren<ReferAFriendEventItem>().FirstOrDefault(t => "1" == Part<Text>(t, "_rankText").text))
                && Part<Button>(tier, "_claimButton").interactable));
            // Claiming tier 1 opens the reward popup; its confirm turns the claim button off,
            // records reward 1 and pays one stage-1 ticket.
            Part<Button>(tier, "_claimButton").onClick.Invoke();
            var reward = Popup<ReferAFriendRewardTicketPopup>(PopupType2.ReferAFriendRewardTicket);
            Part<Button>(reward, "_confirmButton").onClick.Invoke();
            Assert.True(Frames.PlayUntil(() => !Part<Button>(tier, "_claimButton").interactable));
            Assert.Equal(new[] { 1 }, s_me.refer_rewards);
            Assert.Equal(1, s_me.Balance(ItemKind.stage_1_ticket));
        }

        // A hand the game server kept: the test's account won it at a club's table.
        private HandRecord Hand(long table_no, int hand_idx, long winnings, bool vpip)
        {
            // A ring table of club 7 "Aces" with blinds 100/200. Times step by 60 per hand_idx,
            // and each hand lasts 50: hand_idx 2 starts at 1797000120 and ends at 1797000170.
            HandRecord hand = new HandRecord
            {
                table_no = table_no, club_no = 7, club_name = "Aces", game_name = "NLH 1/2", si_no = TableTypeId.RING, game_ty = GameCategory2.NoLimitHoldem,
                sb = 100, bb = 200, hand_idx = hand_idx, start_time = 1797000000 + hand_idx * 60, end_time = 1797000000 + hand_idx * 60 + 50
            };
            // The account is the only player, with the given winnings and vpip flag.
            hand.players.Add(new HandRecordPlayer { user_no = s_me.user_no, winnings = winnings, vpip = vpip });
            // Each hand carries one text line naming its index.
            hand.lines.Add(new ClubPackets.P_Hnd_Hst_Game_Data { Text1 = "hand " + hand_idx });
            lock (_world)
            {
                _world.hands.Add(hand);
            }
            return hand;
        }

        [Fact]
        public void CareerAndHandHistoryCountTheHandsPlayedAtTheTables()
        {
            // Four hands on tables 1 and 2, with vpip in two of them.
            Hand(1, 1, 500, true);
            Hand(1, 2, -200, true);
            Hand(2, 1, 0, false);
            Hand(2, 2, 300, false);

            Singleton2<PopupManager3>.Instance.OpenAdminCareer(0);
            var career = Popup<LobbyCareerPopup>(PopupType2.Profile_Career);
            LobbyCareerHeaderItem figures = null;
            // Four hands and two games, one per table; vpip in 2 of 4 hands shows as "50 %".
            Assert.True(Frames.PlayUntil(() => null != (figures = career.GetComponentInChildren<LobbyCareerHeaderItem>()) && "4" == Part<Text>(figures, "_total_hands_count_text").text));
            Assert.Equal("2", Part<Text>(figures, "_total_game_count_text").text);
            Assert.Equal("50 %", Part<Text>(figures, "_vpip_per_text").text);
            career.ClosePopup(true);

            Singleton2<PopupManager3>.Instance.ShowAdminHandHistory(0);
            var history = Popup<LobbyProfileHandHistoryPopup>(PopupType2.Profile_Hand_History);
            // The hand history expects two rows.
            Assert.True(Frames.PlayUntil(() => 2 == history.GetComponentsInChildren<LobbyProfileHandHistoryItem>().Length));
        }

        [Fact]
        public void QrCodeAsksTheServerForATokenOfTheSession()
        {
            Singleton2<PopupManager3>.Instance.ShowQRCode();
            Popup<MePanel_QRCode_Popup>(PopupType2.QR_Code_Popup);
            // The popup stores an expiry under a key ending in the user number; a non-empty value,
            // together with a token on the account, shows the request was answered.
            string expiry = "QR_Code_EXPIRE_DATE_" + s_me.user_no;
            Assert.True(Frames.PlayUntil(() => "" != PrefsStore.GetString(expiry, "")));
            Assert.NotEqual("", s_me.qr_token);

            // Another session's key gets no token.
            var other = GameRequestTests.Run(ApiClient.QrApi.QrTokenApi.RequestQrTokenAsync(s_me.user_no.ToString(), "not-the-session", true));
            // Calls the token API directly with a session key that is not the account's; any
            // non-zero result is the refusal.
            Assert.NotEqual(0, other.Resp.result);
        }

        [Fact]
        public void PokerCraftLoginOpensItsPageForTheAccount()
        {
            // The page address is built from the RALVEREL_API_HOST environment variable.
            FSMonoSingleton<DataManager>.Instance.PokerCraftUrl = Environment.GetEnvironmentVariable("RALVEREL_API_HOST") + "/pokercraft";
            Hand(3, 1, 700, true);
            // Opening a URL here writes an "Application.OpenURL: " line to the console, so the
            // console is captured to read the address. The finally restores the old writer even
            // when the wait fails.
            StringWriter opened = new StringWriter();
            TextWriter console = Console.Out;
            Console.SetOut(opened);
            try
            {
                // The Me slide's answer to the login, which a member's PokerCraft button asks for.
                Assert.NotNull(Panel<MePanel>());
                NetworkHub.Sender.LoginPokerCraft();
                Assert.True(Frames.PlayUntil(() => opened.ToString().Contains("?token=")));
            }
            finally
            {
                Console.SetOut(console);
            }
            // Takes the first captured line containing "?token=" and strips the prefix, leaving
            // the address.
            string url = opened.ToString().Split('\n').First(l => l.Contains("?token=")).Replace("Application.OpenURL: ", "").Trim();
            using (WebClient web = new WebClient())
            {
                // The page counts the single hand from table 3: one game, one hand, 700 won.
                Assert.Contains("1 games, 1 hands, won 700", web.DownloadString(url));
                // Cutting after the first '=' and putting "old" as the token gives a page that
                // reports it expired.
                Assert.Contains("expired", web.DownloadString(url.Substring(0, url.IndexOf('=') + 1) + "old"));
            }
        }

        [Fact]
        public void NoticesAndMaintenanceTheOperatorSendsReachTheLobby()
        {
            // Commands run against the world and the lobby server, as an operator would run them.
            LobbyServer ls = GameRequestTests.s_ls;
            Commands.Execute(_world, ls, "notice The final table starts soon");
            // The notice text reaches the notice board's text field.
            Assert.True(Frames.PlayUntil(() => "The final table starts soon" == Part<Text>(Singleton2<GameViewRegistry>.Instance.GetNoticeBoard(), "_textNoticeBoard").text));
            Commands.Execute(_world, ls, "wide Welcome");
            // The wide notice hangs off the scene's one root that has a PopupViewHolder.
            Wide_Message_Popup wide = s_page.gameObject.scene.GetRootGameObjects().Select(r => r.GetComponent<PopupViewHolder>()).Single(h => null != h).WideNotice;
            Assert.True(Frames.PlayUntil(() => wide.gameObject.activeSelf && "Welcome" == Part<Text>(wide, "_contentLabel").text));
            Commands.Execute(_world, ls, "sysnotice 1");
            // The notice waits for the main lobby's turn: the lobby's loop runs what waits there while the main lobby shows.
            Func<bool> noticeShown = () =>
            {
                // Each poll runs at most one waiting main-lobby action, then looks for the system
                // notice popup.
                if (Singleton2<LobbyController>.Instance.MainLobby.TryTakeFirst(out KeyedAction next))
                    next.Execute();
                return null != Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.System_Notice_Message_Popup);
            };
            Assert.True(Frames.PlayUntil(noticeShown));
            var notice = Popup<Notice_Message_Popup>(PopupType2.System_Notice_Message_Popup);
            Assert.True(Shows(notice, "Server maintenance"));
            notice.ClosePopup(true);
            // A notice whose kept picture no longer loads as one shows its text without it.
            _world.DataList("system_notices").Add(new JObject { ["no"] = 2, ["title"] = "Picture notice", ["notice"] = "", ["img"] = "cut.png", ["img_h"] = 400 });
            // Notice 2 names cut.png with a height of 400; the file is written with plain text
            // instead of picture data, so the title shows while the image object stays hidden.
            Directory.CreateDirectory(NumberFormatting.ResolveAppFilePath("notice"));
            File.WriteAllText(NumberFormatting.ResolveAppFilePathWithSuffix("notice", "cut.png"), "not a picture");
            Commands.Execute(_world, ls, "sysnotice 2");
            Assert.True(Frames.PlayUntil(noticeShown));
            notice = Popup<Notice_Message_Popup>(PopupType2.System_Notice_Message_Popup);
            Assert.True(Shows(notice, "Picture notice"));
            Assert.False(Part<Image>(notice, "_notice_image").gameObject.activeSelf);
            notice.ClosePopup(true);

            // The maintenance command brings two message boxes, for game creation and for
            // tournament registration, and the lobby's maintenance start and end come to equal the
            // world's m_start and m_end.
            Commands.Execute(_world, ls, "maintenance 0 30 Scheduled");
            try
            {
                Assert.True(MessageBox("mag_game_create_limit"));
                Assert.True(MessageBox("msg_mtt_register_limit"));
                // The window's start brings the window to the lobby, whose main view alerts within it (MainView's check).
                Assert.True(Frames.PlayUntil(() => _world.m_start == Singleton2<MembershipService>.Instance.MaintenanceStart));
                Assert.Equal(_world.m_end, Singleton2<MembershipService>.Instance.MaintenanceEnd);
            }
            finally
            {
                // No window any more; the lobby asks again (a main view in the window may have closed its link already).
                Commands.Execute(_world, ls, "maintenance off");
                // Forget starts the refresh without awaiting it; the wait then runs until the
                // start is empty.
                Singleton2<MembershipService>.Instance.ApplyMaintenanceInfo().Forget();
                Assert.True(Frames.PlayUntil(() => "" == Singleton2<MembershipService>.Instance.MaintenanceStart));
            }
        }

        [Fact]
        public void LinkHandedToTheProgramReachesTheDeepLinkServiceWhenTheLobbyGetsTheFocus()
        {
            // Coming to Main the lobby listens for links; the link is opened on this machine (the console's open).
            SceneRouter.Messenger.Publish(new RouteArgs.RouteCloseArgs(AppScene.Main));
            // No club entry is held before the link arrives.
            Assert.False(Singleton2<OptionsManager>.Instance.DLink.TryGetDataByType("club", out _));
            AlraNo.ConsoleScreen.Execute("open alrano://link?type=club&value=1000001");
            Assert.True(Singleton2<OptionsManager>.Instance.DLink.TryGetDataByType("club", out ICouponItem link));
            Assert.Equal("1000001", link.value);
            // Consume takes the entry away again.
            link.Consume();
        }

        [Fact]
        public void LuckyDrawTakesOneEntry()
        {
            // The command starts a lucky draw event, and the wait runs until the controller holds
            // one.
            Commands.Execute(_world, GameRequestTests.s_ls, "luckydraw");
            Assert.True(Frames.PlayUntil(() => !Singleton2<LuckyDrawController>.Instance.IsEventEmpty()));
            Singleton2<PopupManager3>.Instance.ShowLuckyDrawPopup();
            var draw = Popup<Event_LuckyDraw_Popup>(PopupType2.Event_Lucky_Draw);
            Assert.True(Shows(draw, "A seat at the Example Poker Tour Main Event"));
            // The draw date is shown through its month label key.
            Assert.Equal("label_month_jan 02", Part<Text>(draw, "_draw_date_text").text);
            draw.OnClickApply();
            Assert.True(Frames.PlayUntil(() => Part<Transform>(draw, "_event_panel_2_obj").gameObject.activeSelf));
            // Applying switches to the second panel and records the applied value on the account.
            Assert.Equal(1893542400, s_me.lucky_draw_applied);
        }
            // Rules and refusals of the server's answers, asked with the lobby's own senders; each ends with a request that is
        // taken, so that the refused ones before it have been answered.

        [Fact]
        public void LiveRegistrationTakesTheBuyInOrOneTicketOnceAndCancellingGivesItBack()
        {
            // 120000 is 1,200 T-dollars to start with.
            lock (_world)
            {
                s_me.Change(ItemKind.tdollar, 0, 120000, "award", "");
            }
            // Tour 2 is closed and refused, tour 1 with the ticket flag is refused because no
            // ticket is held, and the plain registration to tour 1 is taken.
            NetworkHub.Sender.RegisterLiveTour(2);
            NetworkHub.Sender.RegisterLiveTour(1, true);
            NetworkHub.Sender.RegisterLiveTour(1);
            Assert.True(Frames.PlayUntil(() => 1 == s_me.live_tours.Count));
            // Closed, no ticket of the brand: refused; the open tour took its buy-in once.
            Assert.Equal(1, s_me.live_tours.Single().live_tour_no);
            // The 50000 buy-in was taken once: 120000 - 50000 = 70000.
            Assert.Equal(70000, s_me.Balance(ItemKind.tdollar));
            // A second registration is refused, and cancelling returns the 50000, bringing the
            // balance back to 120000.
            NetworkHub.Sender.RegisterLiveTour(1);
            NetworkHub.Sender.CancelLiveTour(1);
            Assert.True(Frames.PlayUntil(() => 120000 == s_me.Balance(ItemKind.tdollar)));
            Assert.Empty(s_me.live_tours);

            lock (_world)
            {
                // One live_ticket 11 for the ticket path.
                s_me.Change(ItemKind.live_ticket, 11, 1, "award", "");
            }
            // With the ticket flag, the ticket is spent and the T-dollars stay at 120000;
            // cancelling returns the ticket.
            NetworkHub.Sender.RegisterLiveTour(1, true);
            Assert.True(Frames.PlayUntil(() => 1 == s_me.live_tours.Count));
            Assert.Equal(0, s_me.Balance(ItemKind.live_ticket));
            Assert.Equal(120000, s_me.Balance(ItemKind.tdollar));
            NetworkHub.Sender.CancelLiveTour(1);
            Assert.True(Frames.PlayUntil(() => 1 == s_me.Balance(ItemKind.live_ticket)));
        }

        [Fact]
        public void RedeemTakesOnlyWhatTheAccountHoldsAndNeedsSomeoneToGetIt()
        {
            lock (_world)
            {
                s_me.Change(ItemKind.tdollar, 0, 250000, "award", "");
            }
            // Zero, and 300000 (more than the 250000 held), are refused, as are both calls with an
            // empty nickname; only Player1's 50000 goes through, 250000 - 50000 = 200000.
            NetworkHub.Sender.RedeemProfileTDollar(0);
            NetworkHub.Sender.RedeemProfileTDollar(300000);
            NetworkHub.Sender.RegisterLiveTourRalverel("", 10000);
            NetworkHub.Sender.RedeemLiveTourAmazon("", 10000);
            NetworkHub.Sender.RegisterLiveTourRalverel("Player1", 50000);
            // The balance is read under the world's lock.
            Assert.True(Frames.PlayUntil(() => { lock (_world) return 200000 == s_me.Balance(ItemKind.tdollar); }));
            // Exactly one redeem entry reaches the wallet log.
            Assert.Equal(new[] { "Live_Tour_Register_RALVEREL Player1" }, s_me.wallet_log.Where(l => "tdollar_redeem" == l.title).Select(l => l.content));
        }

        [Fact]
        public void ReferralRewardsComeOnceAndOnlyWhenEarned()
        {
            // One friend pointing at this account.
            Account friend = _world.AddAccount("referred@example.com", "secret");
            friend.referrer_user_no = s_me.user_no;
            // One friend: the three friends' tier is refused, the one friend's taken; this account named no referrer.
            NetworkHub.Sender.SendReferFriendReferrerReward(3, s_me.email);
            NetworkHub.Sender.SendReferFriendRefereeReward(s_me.email);
            NetworkHub.Sender.SendReferFriendReferrerReward(1, s_me.email);
            Assert.True(Frames.PlayUntil(() => 1 == s_me.refer_rewards.Count));
            // A tier is claimed once; three friends reach the next.
            NetworkHub.Sender.SendReferFriendReferrerReward(1, s_me.email);
            // A second claim of tier 1 is refused. Two more friends make three, so tier 3 is taken
            // and pays two stage-2 tickets.
            foreach (string email in new[] { "referred2@example.com", "referred3@example.com" })
                _world.AddAccount(email, "secret").referrer_user_no = s_me.user_no;
            NetworkHub.Sender.SendReferFriendReferrerReward(3, s_me.email);
            Assert.True(Frames.PlayUntil(() => 2 == s_me.Balance(ItemKind.stage_2_ticket)));
            // Rewards 1 and 3 are recorded, no referee reward was given, and the one stage-1
            // ticket came from tier 1.
            Assert.Equal(new[] { 1, 3 }, s_me.refer_rewards);
            Assert.False(s_me.referee_rewarded);
            Assert.Equal(1, s_me.Balance(ItemKind.stage_1_ticket));
        }
    }
}
