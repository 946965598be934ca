/*
 * Runs the client's shop and casino code frame by frame against servers started by
 * GameRequestTests on a shared static world. The static constructor registers tables and a scene.
 * Each instance finds a popup holder kept across scenes, writes shop and casino data into the
 * world, logs a new account in with its token and fetches the client config; Dispose resets the
 * popups and drops the connection. Tests trigger a sender call or a popup button, play frames
 * until a popup or balance appears, then check both the screen and the server-side account. The
 * "Game" collection makes xUnit run these classes one at a time, which they need because they
 * share the world, singletons and s_layers.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;
using Loxodon.Framework.Messaging;
using Loxodon.Framework.Services;
using Newtonsoft.Json.Linq;
using RALVEREL;
using RALVEREL.SlotCasino;
using RALVEREL.WebView;
using RALVEREL.WebView.CoinBase;
using Server;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.StandIn;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Shop and casino: the game's own requests and popups (the start's tables) to the server stand-ins,
    /// whose answers come from the test's shop data and a new account logged in by the lobby's login; nothing is
    /// ever paid.
    /// </summary>
    [Collection("Game")]
    public class ShopTests : IDisposable
    {
        private readonly IServiceContainer _container = ContextHelper.GetServiceContainer();
        private readonly Account _account;
        /// <summary>
        /// Static, so the layers found once serve every later test; Unity's bool test on an Object
        /// is false once it is destroyed, which makes the constructor search again.
        /// </summary>
        private static PopupViewHolder s_layers;

        static ShopTests()
        {
            AlraNo.Program.RegisterTables();
            // The ShopTests scene holds one object carrying both a PopupViewHolder and an
            // FSDontDestroyObject.
            Player.RegisterScene("ShopTests", new[] { new[] { typeof(PopupViewHolder), typeof(FSDontDestroyObject) } });
        }

        public ShopTests()
        {
            // The popups' layers, kept across scenes as the Intro scene keeps them (another test's scene may have taken over).
            if (!s_layers)
            {
                // Loaded additively so the current scene stays; one frame lets its objects exist
                // before the search, and First throws if none carries FSDontDestroyObject.
                SceneManager.LoadScene("ShopTests", LoadSceneMode.Additive);
                Player.PlayFrame();
                s_layers = UnityEngine.Object.FindObjectsOfType<PopupViewHolder>().First(h => h.GetComponent<FSDontDestroyObject>());
            }
            // Set for every test, since another test may have put its own holder in use.
            Singleton2<PopupManager3>.Instance.SetViewHolder(s_layers);
            GameRequestTests.StartServers();
            World world = GameRequestTests.s_world;
            // Prices are in cents: 199 shows as "$1.99" and 499 as "$4.99" in the tests below.
            world.Data["shop"] = JObject.Parse(@"{ 'braintree': false, 'diamonds': [ { 'id': 'd100', 'quantity': 100, 'price': 199 } ],
                'memberships': [ { 'id': 'm1', 'grade': 1, 'price': 999 } ], 'casino_chips': [ { 'id': 'c1', 'quantity': 10000, 'price': 499 } ] }");
            // Grade 0 gets one claim of 500 free chips and grade 1 none; with rate 100, the redeem
            // test turns 30 T$ into 3000 chips.
            world.Data["casino"] = JObject.Parse(@"{ 'open': true, 'ldollar_trans_rate': 100, 'maintenance': { 'start': '', 'end': '' },
                'free_chips': [ { 'membership': 0, 'count': 1, 'chips': 500, 'refill_seconds': 60 }, { 'membership': 1, 'count': 0 } ],
                'slot_games': [ { 'gameid': 101, 'name': 'Lucky Sevens', 'maintenances': [] } ],
                'casino_games': [ { 'gameid': 201, 'name': 'Blackjack', 'maintenances': [] } ] }");
            // A new account per test, its address made unique with eight characters of a new key,
            // so tests don't share balances or claims.
            _account = world.AddAccount("shop" + Account.NewKey().Substring(0, 8) + "@example.com", "secret");
            _account.access_token = Account.NewKey();
            GameRequestTests.Connect();
            // The shop and the casino are used from the lobby (another test may have left the login scene current).
            SceneRouter.SetCurrentScene(AppScene.Main);
            // Logs in through the client's login manager with the token rather than the password,
            // playing frames up to 15000 until the login task completes.
            var login = Singleton2<LoginManager>.Instance.WithAccount(LoginProvider2.email, _account.email).LoginWithToken(_account.access_token).GetAwaiter();
            Assert.True(Frames.PlayUntil(() => login.IsCompleted, 15000));
            Assert.True(Singleton2<LoginManager>.Instance.IsLogined);
            // Creates the lobby model that the casino tests resolve later.
            _container.GetOrCreate<EventLobbyModel>();
            // The client config as the start fetches it: the shop's web address, its products, the casino open.
            Assert.True(GameRequestTests.Run(Singleton2<MembershipService>.Instance.FetchClientConfig()).IsSucceeded);
        }

        // Each test leaves its popups closed and the lobby link down, as a logout does.
        public void Dispose()
        {
            // Resets popups, stops reconnect attempts and disconnects, so the next test's login
            // starts from a dropped link.
            Singleton2<PopupManager3>.Instance.RestartSystem();
            Singleton2<LoginManager>.Instance.StopReconnect();
            Frames.Disconnect();
        }

        private static T Popup<T>(PopupType2 type) where T : BasePopupMonoBehaviour
        {
            // Plays frames until the manager holds a popup of this type that is the expected
            // class; the test fails if it never appears.
            Assert.True(Frames.PlayUntil(() => Singleton2<PopupManager3>.Instance.GetPopup(type) is T));
            return (T)Singleton2<PopupManager3>.Instance.GetPopup(type);
        }

        // The text of the message box the code shows last.
        private static string Message() => Popup<MessageBoxPopup>(PopupType2.MessageBox).transform.Find("_msg_text").GetComponent<Text>().text;

        private void GiveMembership(byte tier)
        {
            _account.membership = tier;
            // Expiry 30 days ahead, in Unix milliseconds.
            _account.membership_expire_ms = DateTimeOffset.UtcNow.AddDays(30).ToUnixTimeMilliseconds();
        }

        [Fact]
        public void DiamondShopShowsTheServersProductsAndAPurchaseEndsUnpaid()
        {
            // Triggers the diamond shop; the test only waits for its popup to appear.
            NetworkHub.Sender.PurchaseBefore();
            Lobby_Shop_Purchase_Item item = Popup<Lobby_Shop_Popup>(PopupType2.Diamond_Shop).GetComponentInChildren<Lobby_Shop_Purchase_Item>();
            Assert.Equal("$1.99", item.transform.Find("_purchase_money_arr_text").GetComponent<Text>().text);

            item.OnClickPurchase();
            // Finishing the checkout step with nothing paid makes the client report failure, and
            // the account gets no diamonds.
            Popup<PurchaseProgress_PC_Popup>(PopupType2.PurchaseProgressPCPopup).OnClickLoginComplete();
            Assert.Equal("info_purchase_fail", Message());
            Assert.Equal(0, _account.jewel);
        }

        [Fact]
        public void MembershipPurchaseEndsUnpaid()
        {
            NetworkHub.Sender.StartPurchaseSubscriptionBefore();
            Popup<GetMemberShipBuyPopup>(PopupType2.GetMemberShipBuyPopup).OnClickConfirm();
            Popup<PurchaseProgress_PC_Popup>(PopupType2.PurchaseProgressPCPopup).OnClickLoginComplete();
            Assert.Equal("info_purchase_fail_membership", Message());
            Assert.Equal(0, ShopAnswers.MembershipOf(_account));
        }

        [Fact]
        public void CasinoLobbyListsTheServersGamesAndOnlyAMembersGameGetsItsLaunchLink()
        {
            EventLobbyModel lobby = _container.Resolve<EventLobbyModel>();
            ApiClient.CasinoApi.LobbyApi.LobbyResponse list = null;
            // Captures the game list the lobby publishes; the subscription is disposed afterwards
            // so later loads don't overwrite list.
            ISubscription<GameListContainer.GameListContext> subscription = lobby.Messenger.Subscribe<GameListContainer.GameListContext>(c => list = c.GameList);
            lobby.Model.Lobby.StartLoadAll();
            Assert.True(Frames.PlayUntil(() => null != list));
            Assert.Equal("Lucky Sevens", Assert.Single(list.slotGames).name);
            Assert.Equal(201, Assert.Single(list.casinoGames).gameid);
            subscription.Dispose();

            // The grid shows the lobby's games as its recent games: the list is not empty.
            var grid = new SlotCasinoListPresenter(_container);
            grid.RefreshRecentGamesInverted();
            Assert.False(grid.IsEmpty.Value);
            grid.Dispose();

            // The grid's row of a game: the same entry again is no change, its maintenance begun is one.
            ApiClient.SlotCasinoLobbyItemInfo lucky = list.slotGames[0];
            var row = new SlotCasinoLobbyGameItem(_container, SlotCasinoListPresenter.ItemKind.SlotGame, SlotCasinoKind.Slot, lucky);
            // A row built from an entry reports no change against that same entry.
            Assert.False(row.IsChangedFromLobbyItem(lucky));
            // A maintenance period from one hour ago to one hour ahead covers now, which the row
            // counts as a change.
            lucky.maintenances = new[] { new ApiClient.SlotCasinoGameMaintenanceInfo { period = new ApiClient.SlotCasinoGameMaintenancePeriod
                { start = DateTime.UtcNow.AddHours(-1).ToString("o"), end = DateTime.UtcNow.AddHours(1).ToString("o") } } };
            Assert.True(row.IsChangedFromLobbyItem(lucky));

            // A game asks for its launch link, which opens its table (the table window is another job's).
            TableManager tables = Singleton2<TableManager>.Instance;
            var refused = new SlotCasinoTableCreateData(SlotCasinoKind.Slot, 101, "Lucky Sevens", string.Empty);
            // The account has no membership yet, so the server refuses this launch and LaunchUrl
            // stays empty.
            tables.CreateSlotCasinoTable(refused);
            // Without a membership the server refuses; the message it names is not in the sheet, so the code's general one shows.
            Assert.Equal("msg_failed_connection", Message());
            Assert.Equal(string.Empty, refused.LaunchUrl);

            // With a grade 2 membership the same request yields a launch link, and its page,
            // fetched over HTTP, names the game.
            GiveMembership(2);
            var launched = new SlotCasinoTableCreateData(SlotCasinoKind.Slot, 101, "Lucky Sevens", string.Empty);
            tables.CreateSlotCasinoTable(launched);
            Assert.True(Frames.PlayUntil(() => !string.IsNullOrEmpty(launched.LaunchUrl)));
            using (WebClient web = new WebClient())
                Assert.Contains("Lucky Sevens", web.DownloadString(launched.LaunchUrl));
        }

        [Fact]
        public void AGamesWebViewHiddenAgainGoesAsFarOffScreenAsWhileItsPageLoads()
        {
            // Registers a prefab with a RectTransform and the panel, so Resources.Load can create
            // it.
            Resources.RegisterPrefab("ShopTests/WebViewPanel", typeof(RectTransform), typeof(SlotCasinoWVPanel));
            var panel = UnityEngine.Object.Instantiate(Resources.Load<SlotCasinoWVPanel>("ShopTests/WebViewPanel"));
            Player.PlayFrame();
            // The offset the panel takes while its page loads, read after one frame.
            Vector2 loading = panel.rectTransform.offsetMin;
            panel.PageFinished = true;
            panel.Draw = true;
            Assert.Equal(Vector2.zero, panel.rectTransform.offsetMin);
            panel.SetDraw(false);
            // Hidden again, the panel returns to exactly the loading offset.
            Assert.Equal(loading, panel.rectTransform.offsetMin);
        }

        [Fact]
        public void ChipShopOpensFromTheSlideAndFreeChipsAreClaimedOnce()
        {
            GameObject slide = UnityEngine.Object.Instantiate(Resources.Load<GameObject>("Lobby/slotcasino"));
            try
            {
                // A condition that never holds just plays frames for 200, letting the slide set
                // itself up; the false result is ignored.
                Frames.PlayUntil(() => false, 200);
                slide.GetComponent<SlotCasinoChips>().OnClickShop();
                SlotCasinoShopPopup shop = Popup<SlotCasinoShopPopup>(PopupType2.SlotCasinoShop);
                Assert.True(Frames.PlayUntil(() => null != shop.GetComponentInChildren<SlotCasinoShopFreeChipsItem>()));
                Button claim = shop.GetComponentInChildren<SlotCasinoShopFreeChipsItem>().transform.Find("availableFreeChipButton").GetComponent<Button>();
                claim.onClick.Invoke();
                // The single grade 0 claim grants 500 chips, and both the client balance and the
                // server account show it.
                Assert.True(Frames.PlayUntil(() => 500 == Singleton2<UserAccount>.Instance.GetCasinoChipBalance()));
                Assert.Equal(500, _account.Balance(ItemKind.casino_chip));
                Assert.True(Frames.PlayUntil(() => !claim.gameObject.activeSelf));
            }
            finally
            {
                // Destroyed in finally, so a failed assertion doesn't leave the slide behind for
                // the next test.
                UnityEngine.Object.Destroy(slide);
            }
        }

        [Fact]
        public void AChipPackPurchaseEndsUnpaid()
        {
            // A member's pack (the code offers a membership to others), the membership as the login gives it.
            GiveMembership(1);
            // Sets the client's subscription as the login would, with the expiry converted from
            // milliseconds to seconds.
            Singleton2<UserAccount>.Instance.UpdateSubscription(ProductKind2.gift, TicketTier.standard, _account.membership_expire_ms / 1000);
            NetworkHub.Sender.GetCasinoChipFreeInfo();
            SlotCasinoShopPopup shop = Popup<SlotCasinoShopPopup>(PopupType2.SlotCasinoShop);
            Assert.True(Frames.PlayUntil(() => null != shop.GetComponentInChildren<AlraNo.ChipPackRow>()));
            Transform pack = shop.GetComponentInChildren<AlraNo.ChipPackRow>().transform;
            Assert.Equal("$4.99", pack.Find("priceText").GetComponent<Text>().text);

            // 95/4011, then the browser's checkout, which takes no payment.
            pack.Find("purchaseButton").GetComponent<Button>().onClick.Invoke();
            Popup<PurchaseProgress_PC_Popup>(PopupType2.PurchaseProgressPCPopup).OnClickLoginComplete();
            // The checkout takes no payment, so the client reports the chip purchase failed and
            // the balance stays 0.
            Assert.Equal("info_purchase_fail_casinochip", Message());
            Assert.Equal(0, _account.Balance(ItemKind.casino_chip));
        }

        [Fact]
        public void WalletPageConnectsTheAccountsWalletAndTheLobbyIsTold()
        {
            Singleton2<PopupManager3>.Instance.ShowCoinBasePopup();
            // The web panel's URL; the page it serves must refer to /nft_res.
            string url = Popup<CoinBaseWebPopup>(PopupType2.User_Nft_Coinbase_WebView).GetComponentInChildren<ExternalPanel>().Url;
            using (WebClient web = new WebClient())
            {
                Assert.Contains("/nft_res", web.DownloadString(url));
                // Calls the result page with a wallet parameter; the server stores it on the
                // account and the popup then closes.
                web.DownloadString(url.Replace("/nft?", "/nft_res?wallet=0xabc&"));
            }
            Assert.True(Frames.PlayUntil(() => null == Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.User_Nft_Coinbase_WebView)));
            Assert.Equal("0xabc", _account.wallet_address);
        }

        [Fact]
        public void ChipViewStartsOnTheFirstOpeningAndEndsOnTheLastClosing()
        {
            // The view flag is counted: it is set on the first acquire and cleared only when the
            // last acquire is released.
            var chips = new CasinoChipViewController(new Messenger(), _container);
            chips.AcquireWhenDoneFirst();
            Assert.True(Frames.PlayUntil(() => _account.casino_chip_view));
            chips.AcquireWhenDoneFirst();
            chips.ReleaseLastWhenDone();
            // Plays frames for 500 before checking that the flag is still set with one acquire
            // outstanding.
            Frames.PlayUntil(() => false, 500);
            Assert.True(_account.casino_chip_view);
            chips.ReleaseLastWhenDone();
            Assert.True(Frames.PlayUntil(() => !_account.casino_chip_view));
        }

        [Fact]
        public void FreeChipsAreRefusedWithoutAnAllowanceAndWhenAClaimIsHeldAlready()
        {
            // The standard membership has no free chips here: the code offers a membership.
            GiveMembership(1);
            // Grade 1's free_chips count is 0, so the claim is refused and the membership popup
            // opens instead.
            NetworkHub.Sender.GetCasinoChipFreeInfo();
            Popup<SlotCasinoShopPopup>(PopupType2.SlotCasinoShop);
            NetworkHub.Sender.SetCasinoChipFree();
            Popup<SlotCasinoMembershipPopup>(PopupType2.SlotCasinoMembership);
            Assert.Equal(0, _account.Balance(ItemKind.casino_chip));

            // Without a membership a claim gives 500, but not to a player who holds that many.
            GiveMembership(0);
            // Already holding 500, the grade 0 claim is refused: the balance stays 500 and no
            // claim is counted.
            _account.AddBalance(ItemKind.casino_chip, 500);
            NetworkHub.Sender.SetCasinoChipFree();
            // A refusal shows nothing to wait for, so frames are simply played for 1000.
            Frames.PlayUntil(() => false, 1000);
            Assert.Equal(500, _account.Balance(ItemKind.casino_chip));
            Assert.Equal(0, _account.free_chip_claims);
        }

        [Fact]
        public void RedeemTurnsTDollarsIntoChipsAtTheRateAndNoMoreThanHeld()
        {
            _account.balances["tdollar"] = 5000; // 50.00 T$
            // Redeems 30 T$ for 3000 chips; 5000 − 3000 = 2000 hundredths, or 20.00 T$, are left.
            var redeem = new RedeemPopup(_container, 30, 3000);
            redeem.RedeemCommand.Execute(null);
            Popup<SlotCasinoRedeemCompletePopup>(PopupType2.SlotCasinoRedeemComplete);
            Assert.Equal(3000, Singleton2<UserAccount>.Instance.GetCasinoChipBalance());
            Assert.Equal(2000, _account.Balance(ItemKind.tdollar));

            redeem.RedeemCommand.Execute(null); // 30 T$ more than the 20 left
            Frames.PlayUntil(() => false, 1000);
            // The refused redeem leaves both balances unchanged.
            Assert.Equal(2000, _account.Balance(ItemKind.tdollar));
            Assert.Equal(3000, _account.Balance(ItemKind.casino_chip));
        }

        [Fact]
        public void CasinoUnderFullMaintenanceShowsNoGames()
        {
            // A casino-wide maintenance window from an hour ago to an hour ahead, so it covers
            // now.
            GameRequestTests.s_world.Data["casino"]["maintenance"] = new JObject
            {
                ["start"] = DateTime.UtcNow.AddHours(-1).ToString("o"), ["end"] = DateTime.UtcNow.AddHours(1).ToString("o")
            };
            CasinoLobbyManager casino = _container.Resolve<EventLobbyModel>().Model.Lobby;
            casino.StartLoadAll();
            Assert.True(Frames.PlayUntil(() => casino.UnderFullMaintenance.Value));
            // Under full maintenance no recent game list is set, but the end time is known.
            Assert.Null(casino.RecentGameList);
            Assert.NotNull(casino.MaintenanceEndTime.Value);
        }
    }

    /// <summary>
    /// A slot or casino game in its own window: the lobby, AlraNo.exe as the launcher starts it, opens a
    /// member's game as an AlraNo.exe of its own with the 200-tag line, whose web view loads the game's launch link.
    /// </summary>
    public class ShopGameWindowTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "games-" + Guid.NewGuid().ToString("N"));
        private readonly ApiServer _api;
        private readonly LobbyServer _ls;

        public ShopGameWindowTests()
        {
            Directory.CreateDirectory(_dir);
            World world = World.Load(Path.Combine(_dir, "state.json"));
            Account player = world.AddAccount("player@example.com", "secret");
            // Grade 1 membership, valid for 30 days, so launching a game is allowed.
            player.membership = 1;
            player.membership_expire_ms = DateTimeOffset.UtcNow.AddDays(30).ToUnixTimeMilliseconds();
            _api = Server.Program.StartServers(world, 0, 0, out _ls);
        }

        public void Dispose()
        {
            _api.Stop();
            _ls.Stop();
            try
            {
                Directory.Delete(_dir, true);
            }
            catch (IOException)
            {
            }
        }

        [Fact]
        public void AGameOpensItsLaunchLinkInAWindowOfItsOwnThatEndsOnLeaving()
        {
            const string frame = "AppLifeCycle/PCFrame(Clone)/_pcMenu/";
            // Starts the lobby as its own process pointed at _api.Host; WaitFor and Show read its
            // output lines, and Send drives it with console commands.
            using (StartTests.Lobby lobby = new StartTests.Lobby(_api.Host, _dir))
            {
                Assert.True(lobby.WaitFor(l => l == "scene: PBP_Login"));
                lobby.Send("type LoginPanel/_idInputArea/_inputField player@example.com");
                lobby.Send("type LoginPanel/_passwordArea/_inputField secret");
                lobby.Send("click LoginPanel/_login_button");
                Assert.True(lobby.WaitFor(l => l == "scene: PBP_Main"));
                // The bottom toggle at index 5 opens the game list.
                lobby.Send("toggle PageController/_main_lobby/_bottomUIController/_toggles[5]");
                string game = null;
                // Groups[1].Value is empty until a line matches, so Show waits for a slot game's
                // button path and stores it in game.
                Assert.True(lobby.Show(l => (game = Regex.Match(l, "^button (\\S+/LobbySlotGame\\(Clone\\)/_button)$").Groups[1].Value) != ""));

                // The game's launch link (/slotcasino p2) in a process of its own: 200, ..., kind 1 (slot), game 101, name, link.
                lobby.Send("click " + game);
                // The launched process's command line: the launch URL carries gameid 101 and
                // user_no 1, and screen size and popup-window flags follow it.
                Assert.True(lobby.WaitFor(l => Regex.IsMatch(l, "^\\[table \\d+\\] .*AlraNo.exe, 200, \\d+, 0, 0, \\d+, 1, 101, Lucky Sevens, http://127.0.0.1:\\d+/casino\\?gameid=101&user_no=1, -screen-width, [\\d.]+, -screen-height, \\d+, -popupwindow$")));
                Assert.True(lobby.WaitFor(l => Regex.IsMatch(l, "^\\[table \\d+\\] console: ")));
                // The window's process id is read from the first "[table pid] console:" line of
                // the lobby's output.
                string pid = lobby.Lines().Select(l => Regex.Match(l, "^\\[table (\\d+)\\] console: ")).First(m => m.Success).Groups[1].Value;
                Assert.True(lobby.WaitFor(l => l.StartsWith("[table " + pid + "] web view http://") && l.Contains("Lucky Sevens")));
                // The window's title text shows the game's name.
                Assert.True(TableOpenTests.Show(lobby, pid, l => l == "text   " + frame + "_titleText = \"Lucky Sevens\""));

                // Leaving ends the game's process.
                File.AppendAllText(TableOpenTests.ConsoleOf(lobby, pid), "click " + frame + "_buttonClose\n");
                // Polls for up to 30000 until no process with that id is left running.
                Assert.True(SpinWait.SpinUntil(() => !Process.GetProcesses().Any(p => p.Id == int.Parse(pid)), 30000));
            }
        }
    }
}
