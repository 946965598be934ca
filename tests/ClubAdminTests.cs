/*
 * Drives the lobby's club-administration popups against a server world shared with
 * GameRequestTests, as a person would use them. The constructor does its one-time work only while
 * s_owner is still null: two accounts, the tables, the container services and a scene
 * registration. On every test it reconnects, logs the owner in with a fresh token and reloads the
 * scene if the page controller has changed. Each test writes clubs, hands, tables or unions
 * straight into the World under its lock, opens a popup, presses buttons through onClick.Invoke,
 * and polls with Frames.PlayUntil until the screen or the world shows the result.
 */
using System;
using System.Linq;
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
    /// Club administration as the lobby runs it: the start's tables give the popups, the lobby link goes to
    /// the server stand-in logged in as a club's owner; the tests press what a person would press and read the screen
    /// and the server's world.
    /// </summary>
    [Collection("Game")]
    public class ClubAdminTests : IDisposable
    {
        /// <summary>
        /// Static, so the accounts made on the first run serve every later test in the process; a
        /// null value here is what marks that first run.
        /// </summary>
        private static Account s_owner;
        private static Account s_other;
        /// <summary>
        /// Kept across tests so the scene is loaded once and only loaded again when this controller
        /// is destroyed or is no longer the registry's.
        /// </summary>
        private static PageController s_page;
        /// <summary>
        /// The same World object the server answers from, so test writes to it go under
        /// lock(_world), as the helpers below do.
        /// </summary>
        private readonly World _world;

        public ClubAdminTests()
        {
            // Runs for every test; the null check below keeps account creation and the
            // registrations to the first test only.
            GameRequestTests.StartServers();
            _world = GameRequestTests.s_world;
            if (null == s_owner)
            {
                s_owner = _world.AddAccount("admin-owner@example.com", "secret");
                s_other = _world.AddAccount("admin-other@example.com", "secret");
                // Tables and container services are set up before the scene is loaded, so the
                // popups and views can resolve them when they start.
                AlraNo.Program.RegisterTables();
                var container = Loxodon.Framework.Contexts.Context.GetApplicationContext().GetContainer();
                container.GetOrCreate<PlaceholderState>();
                container.GetOrCreate<EventLobbyModel>();
                container.GetOrCreate<ClubService>();
                container.GetOrCreate<LogoutController>();
                container.GetOrCreate<SessionController>();
                container.GetOrCreate<TourRegistry>();
                // Only registers the scene's name with its two behaviour types;
                // SceneManager.LoadScene below is what builds it.
                Player.RegisterScene("ClubAdminTests", typeof(PopupViewHolder), typeof(PageController));
            }
            // Dispose drops the connection after each test, so every test connects again here
            // before logging in.
            GameRequestTests.Connect();
            // The new token is written on the account object the world holds, so the login request
            // built from it below carries the token the server expects.
            s_owner.access_token = Account.NewKey();
            var login = new LoginRequest.LoginRequestCloner(LoginKind.login, LoginProvider2.email, s_owner.email, s_owner.access_token, false);
            // Run drives the login handler to completion; a failed login stops the test here,
            // before any scene work.
            Assert.True(GameRequestTests.Run(login.CreateHandler().HandleAsync(new RequestMessage())).Succeeded);
            GameViewRegistry views = Singleton2<GameViewRegistry>.Instance;
            // The scene is reloaded when the kept controller has been destroyed or the registry
            // now points at another one.
            if (!UnityExtensions.IsValid(s_page) || s_page != views.GetPageController())
            {
                SceneManager.LoadScene("ClubAdminTests", LoadSceneMode.Additive);
                // The wait requires a controller different from the kept one, so a stale
                // controller from the old scene isn't taken as the new one.
                Assert.True(Frames.PlayUntil(() => UnityExtensions.IsValid(views.GetPageController()) && s_page != views.GetPageController()));
                s_page = views.GetPageController();
            }
        }

        // Each test leaves the lobby link down and no popup open.
        public void Dispose()
        {
            // FindObjectsOfType returns only active objects, and each one found is closed with
            // ClosePopup(true).
            foreach (BasePopupMonoBehaviour popup in UnityEngine.Object.FindObjectsOfType<BasePopupMonoBehaviour>())
                popup.ClosePopup(true);
            Frames.Disconnect();
        }

        /// <summary>
        /// Polls until PopupManager3 returns a popup of this type that is also a T; the assertion
        /// fails the test if it never shows.
        /// </summary>
        private static T Popup<T>(PopupType2 type) where T : BasePopupMonoBehaviour
        {
            T popup = null;
            // The cast with as turns a popup of the wrong class into null, so the wait goes on
            // instead of returning it.
            Assert.True(Frames.PlayUntil(() => null != (popup = Singleton2<PopupManager3>.Instance.GetPopup(type) as T)));
            // Its behaviours' Start comes with the next frame.
            Player.PlayFrame();
            return popup;
        }

        /// <summary>
        /// Finds a child by its transform path, such as "_masterPanel/_holder/_handDataText", and
        /// returns its T component.
        /// </summary>
        private static T Part<T>(Component root, string path) where T : Component
        {
            Transform part = root.transform.Find(path);
            // The message names both the root and the path, so a renamed child in the prefab shows
            // which lookup broke.
            Assert.True(null != part, root.name + " has no " + path);
            // A child that exists but lacks a T gives null here, not an assertion failure.
            return part.GetComponent<T>();
        }

        /// <summary>
        /// Types a number on a numeric key pad by pressing one digit button per character and then
        /// OK.
        /// </summary>
        private static void Type(UISimpleKeyPad_Number keypad, string digits)
        {
            // Each character picks its button by name: the digit '7' presses the child
            // "_number_buttons[7]".
            foreach (char digit in digits)
                Part<Button>(keypad, "_number_buttons[" + digit + "]").onClick.Invoke();
            // The key pad takes its length of digits, no more, no fewer.
            Button ok = Part<Button>(keypad, "_ok_button");
            // Union keypads here take four-digit union ids and the removal keypad six-digit club
            // ids, so a wrong length fails here, before OK is pressed.
            Assert.True(ok.interactable);
            ok.onClick.Invoke();
        }

        // A club the server keeps, owned by master, with its other members; the lobby has it in its club list.
        private Club KeptClub(string name, Account master, params Account[] members)
        {
            Club club;
            // The server answers read this world on its own, so the number, the id and the member
            // list are all written under the lock.
            lock (_world)
            {
                // The world's counter gives each club its own number, and the increment happens
                // inside the lock so two writers can't take the same one.
                int no = _world.next_club_no++;
                // The visible id is the number plus 100000: club number 7 gets club_id "100007".
                club = new Club { club_no = no, club_id = (100000 + no).ToString(), name = name, created_ms = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() };
                // Only the master gets a role here; the other members keep ClubMember's default
                // role.
                club.members.Add(new ClubMember { user_no = master.user_no, role = ClubPermissions.RoleCodes.Master });
                foreach (Account m in members)
                    club.members.Add(new ClubMember { user_no = m.user_no });
                _world.clubs.Add(club);
            }
            // Asking for the main lobby again makes the client load the club list, and the wait
            // below holds until this club's lobby data is there.
            NetworkHub.Sender.StartMainLobby();
            Assert.True(Frames.PlayUntil(() => null != Singleton2<ClubLobbyManager>.Instance.GetClubLobbyData(club.club_no)));
            return club;
        }

        /// <summary>
        /// Adds count hand records on one table of the club, each hold'em ring with 10/20 blinds
        /// and the owner winning 30.
        /// </summary>
        private void Hands(Club club, long table_no, string game, int count)
        {
            lock (_world)
            {
                for (int i = 0; i < count; i++)
                {
                    // Start and end share one timestamp in seconds, so each hand counts as played
                    // today.
                    _world.hands.Add(new HandRecord { table_no = table_no, club_no = club.club_no, game_name = game, si_no = TableTypeId.HO_RING, sb = 10, bb = 20,
                        start_time = DateTimeOffset.UtcNow.ToUnixTimeSeconds(), end_time = DateTimeOffset.UtcNow.ToUnixTimeSeconds(),
                        players = { new HandRecordPlayer { user_no = s_owner.user_no, winnings = 30 } } });
                }
            }
        }

        [Fact]
        public void TheOwnersAdminShowsTheClubsFiguresAndGameHistoryFromItsHands()
        {
            Club club = KeptClub("Admins", s_owner);
            // Two hands on one table under one game name: the master panel is expected to read 2
            // hands and 1 game.
            Hands(club, 9001, "Friday Game", 2);
            Singleton2<PopupManager3>.Instance.ShowAdminClubAdmin(club.club_no);
            // The owner is this club's master, so the admin popup is expected to show the master
            // panel.
            var admin = Popup<LobbyClubAdminPopup>(PopupType2.ClubAdmin);

            // Only the viewer's panel shows: the master's.
            Assert.True(Frames.PlayUntil(() => "2" == Part<Text>(admin, "_masterPanel/_holder/_handDataText").text));
            Assert.Equal("1", Part<Text>(admin, "_masterPanel/_holder/_gameDataText").text);
            // activeSelf is checked rather than activeInHierarchy, so the player panel's own flag
            // must be off, not only its parent.
            Assert.False(Part<Transform>(admin, "_playerPanel").gameObject.activeSelf);
            Part<Button>(admin, "_masterPanel/_holder/_gameDataButton").onClick.Invoke();
            var history = Popup<LobbyClubAdminGameDataPopup>(PopupType2.ClubData_History);
            // The history list fills in after the popup opens, so the test waits until one item
            // carries the game's title.
            Assert.True(Frames.PlayUntil(() => history.GetComponentsInChildren<LobbyClubAdminGameDataItem>().Any(i => "Friday Game" == Part<UITextResize>(i, "_gameTitleText").text)));
        }

        [Fact]
        public void AMembersAdminShowsTheDayHeJoinedAndTheHandsHePlayed()
        {
            // Here s_other is master and the owner only a member, so the admin popup is expected
            // to show the member panel.
            Club club = KeptClub("Joined", s_other, s_owner);
            // The join time is written as UTC milliseconds, and the panel's date text must show
            // that UTC day.
            lock (_world)
                club.Member(s_owner.user_no).joined_ms = new DateTimeOffset(2025, 3, 4, 12, 0, 0, TimeSpan.Zero).ToUnixTimeMilliseconds();
            Hands(club, 9010, "Member Game", 2);
            Singleton2<PopupManager3>.Instance.ShowAdminClubAdmin(club.club_no);
            var admin = Popup<LobbyClubAdminPopup>(PopupType2.ClubAdmin);

            // A member's panel asks for his own figures (93/5003): the day he joined, his hold'em games and hands.
            Assert.True(Frames.PlayUntil(() => "2025-03-04" == Part<Text>(admin, "_playerPanel/_holder/_dateText").text));
            Assert.Equal("label_club_join_date", Part<Text>(admin, "_playerPanel/_holder/_dateMainText").text);
            // Index 1 of the hold'em figures reads the two hands added below the join time for
            // this member.
            Assert.Equal("2", Part<Text>(admin, "_playerPanel/_nlhDataTexts[1]").text);
        }

        [Fact]
        public void ClubDataListsTheDaysGamesAndThePlayersWinnings()
        {
            Club club = KeptClub("Data", s_owner);
            // Three hands of 30 winnings each, 90 in all, which the popup is expected to show as
            // +0.9.
            Hands(club, 9002, "Late Game", 3);
            Singleton2<PopupManager3>.Instance.ShowClubData(club.club_no);
            var data = Popup<LobbyClubDataPopup>(PopupType2.ClubData);

            // Waiting for a listed game first means the winnings text is read only once the data
            // has arrived.
            Assert.True(Frames.PlayUntil(() => data.GetComponentsInChildren<LobbyClubDataItem>().Any(i => "Late Game" == Part<UITextResize>(i, "_gameTitleText").text)));
            Assert.Contains("+0.9", Part<Text>(data, "_panel/_playerWinningsText").text);
        }

        [Fact]
        public void TheClubsDataIsExportedForItsDiamondsAndListedInTheHistory()
        {
            Club club = KeptClub("Exports", s_owner);
            Hands(club, 9009, "Export Game", 1);
            // Both values are written under the world's lock, like every other write the server
            // may read.
            lock (_world)
            {
                // One short of the export price that the comment below gives.
                s_owner.jewel = 79;
                club.export_email = "old@example.com";
            }
            Singleton2<PopupManager3>.Instance.ShowClubData(club.club_no);
            Part<Button>(Popup<LobbyClubDataPopup>(PopupType2.ClubData), "_exportButton").onClick.Invoke();
            var export = Popup<LobbyClubDataExportPopup>(PopupType2.ClubData_Export);
            // The form has the address last exported to.
            Assert.True(Frames.PlayUntil(() => "old@example.com" == Part<InputField>(export, "_dataPanel/_eMailInput").text));
            // Writing the field's text directly, with no typing events, is enough for the export
            // button to send the new address.
            Part<InputField>(export, "_dataPanel/_eMailInput").text = "books@example.com";

            // The day's club data costs 80 diamonds: with 79 nothing is sent.
            Part<Button>(export, "_dataPanel/_exportButton").onClick.Invoke();
            // The popup closes even when the export is refused, so its closing alone doesn't mean
            // the export went through.
            Assert.True(Frames.PlayUntil(() => null == Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.ClubData_Export)));
            // No export entry is recorded with 79 diamonds.
            Assert.Empty(club.exports);
            lock (_world)
                s_owner.jewel = 100;
            // The export popup is opened again from the data popup, which stays open under it.
            Part<Button>(Popup<LobbyClubDataPopup>(PopupType2.ClubData), "_exportButton").onClick.Invoke();
            export = Popup<LobbyClubDataExportPopup>(PopupType2.ClubData_Export);
            Assert.True(Frames.PlayUntil(() => "old@example.com" == Part<InputField>(export, "_dataPanel/_eMailInput").text));
            Part<InputField>(export, "_dataPanel/_eMailInput").text = "books@example.com";
            Part<Button>(export, "_dataPanel/_exportButton").onClick.Invoke();
            Assert.True(Frames.PlayUntil(() => 1 == club.exports.Count && null == Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.ClubData_Export)));
            // 100 diamonds less the price of 80 leaves 20.
            Assert.Equal(20, s_owner.jewel);
            // The export entry names a file on disk, and its text must hold the exported game's
            // title.
            Assert.Contains("Export Game", System.IO.File.ReadAllText(club.exports[0].file));
            Part<Button>(Popup<LobbyClubDataPopup>(PopupType2.ClubData), "_exportButton").onClick.Invoke();
            export = Popup<LobbyClubDataExportPopup>(PopupType2.ClubData_Export);
            // The third opening of the export popup lists the earlier export, keyed by the new
            // address rather than the old one.
            Assert.True(Frames.PlayUntil(() => export.GetComponentsInChildren<LobbyClubDataExportHistoryItem>().Any(i => "books@example.com" == Part<InputField>(i, "_emailInput").text)));
        }

        [Fact]
        public void TheClubLobbyShowsItsJackpotsPoolAndOpensItsInformation()
        {
            Club club = KeptClub("Jackpots", s_owner);
            lock (_world)
            {
                club.use_jackpot = true;
                // The pool is what the client should show as its jackpot once it asks.
                club.jackpot_pool = 12345;
            }
            // The second argument, 0, is passed as-is to the page controller.
            s_page.ShowClubLobbyView(club.club_no, 0);

            // With its jackpot on, the club lobby asks for its pool (93/1341), which the server pushes (93/1343).
            var model = ContextHelper.GetServiceContainer().Resolve<ClubService>().GetClubModel(club.club_no);
            // The value is read from the ClubService's club model, not the screen, so this checks
            // the data before the banner.
            Assert.True(Frames.PlayUntil(() => 12345 == model.Jackpot.JackpotPool.Value));
            BBJBanner banner = null;
            // The banner is looked up under each club info item and must be active in the
            // hierarchy, switched on and carry the pool as its currency.
            Assert.True(Frames.PlayUntil(() => null != (banner = UnityEngine.Object.FindObjectsOfType<Lobby_Club_Game_List_clubinfo_Item>()
                .Select(i => Part<BBJBanner>(i, "_bbjBanner")).FirstOrDefault(b => b.gameObject.activeInHierarchy && b.IsOn && 12345 == b.Currency))));
            // Pressing the banner's button must open the jackpot information popup; the test only
            // waits for it to show.
            Part<Button>(banner, "_button").onClick.Invoke();
            Popup<BBJInformationBottomPopup>(PopupType2.BBJInformation);

            // In a union the lobby asks for the union (union_no set, club_no 0), answered with the pool of its club there.
            lock (_world)
            {
                club.jackpot_pool = 3500;
                // The union takes the next union number and has this club as its only member.
                _world.unions.Add(new Union { union_no = _world.next_union_no++, union_id = "1998", name = "Pool Union", clubs = { club.club_no } });
            }
            // Asking for the main lobby again makes the client ask for the pool once more, now as
            // a union member, and the model is expected to move to 3500.
            NetworkHub.Sender.StartMainLobby();
            Assert.True(Frames.PlayUntil(() => 3500 == model.Jackpot.JackpotPool.Value));
        }

        [Fact]
        public void APopupNoticeShowsOnEnteringTheClubUntilItIsClosed()
        {
            Club club = KeptClub("Notices", s_owner);
            // The edit popup is opened for the club straight through PopupManager3, with no club
            // lobby open.
            Singleton2<PopupManager3>.Instance.OpenEditPopupNotice(club.club_no);
            var edit = Popup<LobbyClubEditPopupNoticePopup>(PopupType2.EditPopupNotice);
            Button post = Part<Button>(edit, "_postBtn");
            // The code's check: a title of one character leaves the post button off.
            Part<InputField>(edit, "_noticeTitleText").text = "F";
            // The content is filled in too, so the button stays off only because of the short
            // title.
            Part<InputField>(edit, "_noticeContentText").text = "Eight o'clock";
            Assert.False(post.interactable);
            Part<InputField>(edit, "_noticeTitleText").text = "Friday game";
            // The posted notice is expected in the world's club as its popup_title, with the edit
            // popup closed.
            post.onClick.Invoke();
            Assert.True(Frames.PlayUntil(() => "Friday game" == club.popup_title && null == Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.EditPopupNotice)));

            // Entering the club asks for it; the lobby's life cycle shows what the club's queue holds (LobbyController.SetProgress).
            s_page.ShowClubLobbyView(club.club_no, 0);
            KeyedAction show = null;
            // The short-circuit stops polling once an action is taken, so a second call can't take
            // another one from the club's queue.
            Assert.True(Frames.PlayUntil(() => null != show || Singleton2<LobbyController>.Instance.GetClubById(club.club_no).TryTakeFirst(out show)));
            // Running the taken action is what shows the notice popup, as the lobby would do when
            // it runs the queue.
            show.Execute();
            var notice = Popup<LobbyClubPopupNoticePopup>(PopupType2.ClubPopupNotice);
            Assert.Equal("Eight o'clock", Part<Text>(notice, "_contentText").text);
            Part<Button>(notice, "_cancelButton").onClick.Invoke();
            // Closing the notice has to tell the server that the owner saw this version, and the
            // test waits for the two version numbers to match.
            Assert.True(Frames.PlayUntil(() => club.popup_ver == club.Member(s_owner.user_no).popup_seen_ver));
            // The club lobby view is closed so the next test starts from the main page.
            s_page.CloseClubLobbyView();
        }

        [Fact]
        public void TheTimeZoneChosenInTheAdminIsTheClubs()
        {
            Club club = KeptClub("Zones", s_owner);
            Singleton2<PopupManager3>.Instance.ShowAdminClubAdmin(club.club_no);
            var admin = Popup<LobbyClubAdminPopup>(PopupType2.ClubAdmin);
            // A new club starts at UTC 0 in the master panel.
            Assert.True(Frames.PlayUntil(() => "UTC 0" == Part<Text>(admin, "_masterPanel/_textTimeZone").text));
            Part<Button>(admin, "_masterPanel/_holder/_timeZoneButton").onClick.Invoke();
            var zones = Popup<LobbyTimeZonePopup>(PopupType2.ClubTimeZone);
            LobbyTimeZoneListItem nine = null;
            // The zone list fills in over frames; the item is found by its first UTC text.
            Assert.True(Frames.PlayUntil(() => null != (nine = zones.GetComponentsInChildren<LobbyTimeZoneListItem>().FirstOrDefault(i => "UTC +9" == Part<Text>(i, "_utcTexts[0]").text))));
            Part<Button>(nine, "_button").onClick.Invoke();
            Part<Button>(zones, "_buttonConfirm").onClick.Invoke();

            // The admin popup under the zone list updates its label after the confirm.
            Assert.True(Frames.PlayUntil(() => "UTC +9" == Part<Text>(admin, "_masterPanel/_textTimeZone").text));
            // UTC +9 is stored as 9 × 60 = 540 minutes.
            Assert.Equal(540, club.time_zone_minute);
        }

        [Fact]
        public void TheTimeZonePopupsCloseHandlerClosesItWithNoRequestPending()
        {
            // The zone popup is opened straight for a new club, without going through the admin
            // popup.
            Singleton2<PopupManager3>.Instance.ShowTimeZoneSelect(KeptClub("Zones Shut", s_owner).club_no, 0);
            // OnClickClose2 is called directly on the popup's component; the test checks only that
            // the popup is gone afterwards.
            Popup<LobbyTimeZonePopup>(PopupType2.ClubTimeZone).OnClickClose2();
            Assert.True(Frames.PlayUntil(() => null == Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.ClubTimeZone)));
        }

        [Fact]
        public void TheOwnerRenamesTheClubAndPicksALogo()
        {
            // The club's picture is set below, so the name-and-logo popup opens with an image
            // already in place.
            Club club = KeptClub("Names", s_owner);
            // The club has a picture of its own, uploaded before: the popup opens on it with nothing changed.
            lock (_world)
                club.img = "club_cover_" + club.club_no + "_1.jpg";
            // The lobby is refreshed so the client holds the new picture before the popup opens.
            NetworkHub.Sender.StartMainLobby();
            // For club number 5 the image name is "club_cover_5_1.jpg", and the lobby's logo URL
            // must equal it.
            Assert.True(Frames.PlayUntil(() => club.img == Singleton2<ClubLobbyManager>.Instance.GetClubLogoImgURL(club.club_no)));
            // The empty strings and the club's current name and id are passed as the popup's
            // starting values.
            Singleton2<PopupManager3>.Instance.ShowClubChangeNameLogoCover(club.club_no, "", "", club.name, club.club_id, "", "");
            var popup = Popup<Lobby_Club_Change_Logo_Name_Popup>(PopupType2.ChangeClub);
            InputField name = Part<InputField>(popup, "_club_name_input_field");
            Button change = Part<Button>(popup, "_change_btn");
            // The popup opens with nothing changed, so the change button starts off.
            Assert.False(change.interactable);
            // The code's check: a new name of fewer than four characters leaves the button off.
            name.text = "Abc";
            Assert.False(change.interactable);
            name.text = "Names Full";
            // Choosing index 2 of the logo list must be saved as the club's img.
            popup.OnClickLogo(2);
            change.onClick.Invoke();

            Assert.True(Frames.PlayUntil(() => "Names Full" == club.name && null == Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.ChangeClub)));
            // The club's img must equal entry 2 of the client's logo list.
            Assert.Equal(Singleton2<ClubLobbyManager>.Instance.GetClubLogoList()[2], club.img);

            // A new name with a picture of its own: the upload's image edit, and the name with it.
            Singleton2<PopupManager3>.Instance.ShowClubChangeNameLogoCover(club.club_no, "", "", club.name, club.club_id, "", "");
            popup = Popup<Lobby_Club_Change_Logo_Name_Popup>(PopupType2.ChangeClub);
            Part<InputField>(popup, "_club_name_input_field").text = "Names Pictured";
            // A random key in the file name keeps concurrent runs from writing the same temp file.
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "logo-" + Account.NewKey() + ".png");
            // A new 160×160 texture encoded as PNG gives the upload a real image file.
            System.IO.File.WriteAllBytes(file, new Texture2D(160, 160).EncodeToPNG());
            // The file browser is given the path up front, so opening the gallery picks this file
            // with no dialog.
            Crosstales.FB.FileBrowser.Picked = file;
            // The upload names its user as the API login keeps him.
            Singleton2<UserAccount>.Instance.SetUserNo(s_owner.user_no);
            // The gallery pick carries the new name along with the upload.
            popup.OnClickGallerySelect();
            Assert.True(Frames.PlayUntil(() => "Names Pictured" == club.name));
            // After the upload the image is expected to carry the club_cover_ prefix.
            Assert.StartsWith("club_cover_", club.img);
            System.IO.File.Delete(file);
        }

        [Fact]
        public void AClubWithNoUnionCreatesOne()
        {
            Club club = KeptClub("Founders", s_owner);
            // For a club with no union, asking for the union main page opens the union description
            // popup.
            NetworkHub.Sender.LoadClubUnionMainBefore(club.club_no);
            Popup<Lobby_Club_Union_Description_Popup>(PopupType2.Union_Description).OnClickCreateUnion();
            var create = Popup<Lobby_Club_Union_Create_Popup>(PopupType2.Union_Create);
            Part<InputField>(create, "_create_union_name_input_field").text = "North Union";
            Part<Button>(create, "_ok_btn").onClick.Invoke();

            var complete = Popup<Lobby_Club_Union_Create_Complete_Popup>(PopupType2.Union_Create_Complete);
            Assert.Equal("North Union", Part<Text>(complete, "_create_union_name_text").text);
            // The world's union for the club must carry the name typed in the popup.
            Assert.Equal("North Union", _world.UnionOf(club.club_no).name);
        }

        [Fact]
        public void AClubAsksToJoinAUnionByItsId()
        {
            // The owner is a plain member of theirs and master of mine, so mine is the club that
            // applies.
            Club theirs = KeptClub("Hosts", s_other, s_owner);
            Club mine = KeptClub("Guests", s_owner);
            lock (_world)
                _world.unions.Add(new Union { union_no = _world.next_union_no++, union_id = "1998", name = "East Union", clubs = { theirs.club_no } });
            Singleton2<PopupManager3>.Instance.ShowAdminJoinUnion(mine.club_no);
            Type(Part<UISimpleKeyPad_Number>(Popup<Lobby_Club_Union_Join1_Popup>(PopupType2.Union_Join1), "_keypad"), "1998");
            var join = Popup<Lobby_Club_Union_Join2_Popup>(PopupType2.Union_Join2);
            // The second join popup shows the union found by that id before the club applies.
            Assert.Equal("East Union", Part<Text>(join, "_union_name_text").text);
            join.OnClickJoin();

            // The union added above is the last one in the world, and it must list mine as an
            // applicant.
            Assert.True(Frames.PlayUntil(() => _world.unions.Last().applicants.Contains(mine.club_no)));
        }

        [Fact]
        public void TheUnionsMasterClubRemovesAClubOnlyByItsId()
        {
            Club mine = KeptClub("Masters", s_owner);
            // Mine is listed first in the union below; the detail popup is opened from mine's
            // side, naming theirs as the club to act on.
            Club theirs = KeptClub("Members", s_other, s_owner);
            lock (_world)
                _world.unions.Add(new Union { union_no = _world.next_union_no++, union_id = "1999", name = "South Union", clubs = { mine.club_no, theirs.club_no } });
            Singleton2<PopupManager3>.Instance.ShowClubListDetailUnion(mine.club_no, theirs.club_no);
            var detail = Popup<LobbyClubUnionClubListDetailPopup>(PopupType2.Union_Club_List_Detail);
            // The detail popup is ready once it shows the other club's name.
            Assert.True(Frames.PlayUntil(() => "Members" == Part<Text>(detail, "_panel/_clubNameText").text));
            Part<Button>(detail, "_panel/_removalButton").onClick.Invoke();
            var removal = Popup<Lobby_Club_Union_Removal_Club_Popup>(PopupType2.Union_Removal_Club);

            // Another club's id removes nothing.
            Type(Part<UISimpleKeyPad_Number>(removal, "_keypad"), mine.club_id);
            // Typing mine's id instead of theirs must raise a toast and leave the union unchanged.
            Assert.True(Frames.PlayUntil(() => null != UnityEngine.Object.FindObjectsOfType<ToastPopup>().FirstOrDefault()));
            Assert.Contains(theirs.club_no, _world.UnionOf(mine.club_no).clubs);
            // Clear empties the keypad so the next six digits start from nothing.
            Part<Button>(removal, "_keypad/_clear_button").onClick.Invoke();
            Type(Part<UISimpleKeyPad_Number>(removal, "_keypad"), theirs.club_id);
            // Theirs is expected to have no union left and the removal popup to have closed.
            Assert.True(Frames.PlayUntil(() => null == _world.UnionOf(theirs.club_no) && null == Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.Union_Removal_Club)));
        }

        [Fact]
        public void AMemberClubLeavesItsUnionByTheUnionsId()
        {
            Club theirs = KeptClub("Hosts", s_other, s_owner);
            Club mine = KeptClub("Leavers", s_owner);
            lock (_world)
                _world.unions.Add(new Union { union_no = _world.next_union_no++, union_id = "1997", name = "West Union", clubs = { theirs.club_no, mine.club_no } });
            Singleton2<PopupManager3>.Instance.ShowUnionLeave(mine.club_no);
            // Leaving asks for the union's own id, not the club's.
            Type(Part<UISimpleKeyPad_Number>(Popup<Lobby_Club_Union_Leave_Popup>(PopupType2.Union_Leave), "_keypad"), "1997");

            Assert.True(Frames.PlayUntil(() => null == _world.UnionOf(mine.club_no)));
            // Only theirs stays in the union.
            Assert.Equal(new[] { theirs.club_no }, _world.UnionOf(theirs.club_no).clubs);
        }

        [Fact]
        public void ATracedMemberShowsTheClubsTablesHeSitsAt()
        {
            Club club = KeptClub("Tracers", s_owner, s_other);
            lock (_world)
            {
                GameTable table = new GameTable { table_no = _world.next_table_no++, club_no = club.club_no,
                    option = new ClubPackets._s_club_ringgame_option { name = "Deep Stack", SeatNo = TableTypeId.HO_RING, SmallBlind = 10, BigBlind = 20, max_players = 6 } };
                // One seat of six is taken, which the game list row is expected to show as 1/6.
                table.seats.Add(new TableSeat { seat_idx = 2, user_no = s_other.user_no, chips = 2000 });
                _world.tables.Add(table);
            }
            // The club number is passed twice: once as the club shown and once in the last
            // argument.
            Singleton2<PopupManager3>.Instance.ShowTracePlayer(club.club_no, s_other.user_no, club.club_no);
            var trace = Popup<LobbyClubMemberDetailTracePlayerPopup>(PopupType2.ClubMemberDetailTracePlayer);

            // The table's row must appear in the trace popup with its name and player count.
            Assert.True(Frames.PlayUntil(() => trace.GetComponentsInChildren<Lobby_Club_Game_List_Item>().Any(i => "Deep Stack" == Part<Text>(i, "_ring_child_obj/_game_title_text").text
                && "1/6" == Part<Text>(i, "_ring_child_obj/_game_player_text").text)));
        }

        [Fact]
        public void ThePloTabListsOnlyTheChosenPloKinds()
        {
            Club club = KeptClub("Omahas", s_owner);
            lock (_world)
            {
                // Two Omaha kinds and one hold'em table, so the tab has something to leave out.
                foreach (var t in new[] { Tuple.Create("Four Cards", TableTypeId.OM4_RING), Tuple.Create("Five Cards", TableTypeId.OM5_RING), Tuple.Create("Holdem", TableTypeId.HO_RING) })
                    _world.tables.Add(new GameTable { table_no = _world.next_table_no++, club_no = club.club_no,
                        option = new ClubPackets._s_club_ringgame_option { name = t.Item1, SeatNo = t.Item2, SmallBlind = 10, BigBlind = 20, max_players = 6 } });
            }
            // Only the plo5 flag is set on the client for this club before the club lobby opens.
            Singleton2<ClubLobbyManager>.Instance.SetlobbyUserFilterFlag(TableTypeFilter.plo5, true, club.club_no);
            s_page.ShowClubLobbyView(club.club_no, 0);
            // Waiting for the hold'em row first means the whole list has arrived before switching
            // tabs.
            Assert.True(Frames.PlayUntil(() => UnityEngine.Object.FindObjectsOfType<Lobby_Club_Game_List_Item>().Any(i => "Holdem" == Part<Text>(i, "_ring_child_obj/_game_title_text").text)));
            UnityEngine.Object.FindObjectOfType<Lobby_Club_View>().OnClickGameTypeTab(2);

            // Only active rows count, so rows hidden by the tab drop out of the list.
            Func<string[]> titles = () => UnityEngine.Object.FindObjectsOfType<Lobby_Club_Game_List_Item>().Where(i => i.gameObject.activeInHierarchy).Select(i => Part<Text>(i, "_ring_child_obj/_game_title_text").text).ToArray();
            // With the plo5 flag set, tab 2 is expected to show the five-card table and nothing
            // else.
            Assert.True(Frames.PlayUntil(() => titles().SequenceEqual(new[] { "Five Cards" })));
            // The club lobby view is closed so the next test starts from the main page.
            s_page.CloseClubLobbyView();
        }
    }
}
