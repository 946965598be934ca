/*
 * Drives the lobby's club jobs end to end: creating, finding and joining clubs, tables and
 * templates, chips, agents, memberships, tournaments, jackpots, tickets and leaderboards. The
 * first constructor run builds a World saved in a temp JSON file, starts a LobbyServer on a free
 * port, registers its answers and tables and loads the scene. Every run then clears clubs and
 * tables, reconnects and logs the owner in with a fresh token. Tests either press through popups
 * or call NetworkHub.Sender directly, then poll with Frames.PlayUntil. A refusal is checked by
 * playing frames for 500 ms with a condition that is never true, then asserting the world is
 * unchanged. Dispose closes popups and the club lobby and disconnects.
 */
using System;
using System.IO;
using System.Linq;
using Cysharp.Threading.Tasks;
using RALVEREL;
using Server;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.StandIn;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The club jobs as the lobby runs them: the start's tables give the Main scene's PageController its
    /// club slide, club lobby and popups; the lobby link goes to the server stand-in with its club answers, logged in
    /// as the owner; the tests press what a person would press and read the screen and the server's world.
    /// </summary>
    [Collection("Game")]
    public class ClubJobTests : IDisposable
    {
        /// <summary>
        /// This class keeps its own world, not the one GameRequestTests shares, and a null value
        /// here is what marks the first run.
        /// </summary>
        private static World s_world;
        private static Account s_owner;
        private static Account s_other;
        /// <summary>
        /// The port the server bound, which the client connects to here and a TestClient uses in
        /// one test.
        /// </summary>
        private static int s_lsPort;
        /// <summary>
        /// Kept so a test can replace one answer with On and put the club answers back afterwards.
        /// </summary>
        private static LobbyServer s_ls;
        /// <summary>
        /// The club slide panel of the loaded scene; when it has been destroyed, the scene is
        /// loaded again.
        /// </summary>
        private static Home_Club_Panel s_panel;

        public ClubJobTests()
        {
            if (null == s_world)
            {
                // A random key in the file name keeps each process on a file of its own.
                s_world = World.Load(Path.Combine(Path.GetTempPath(), "club-tests-" + Account.NewKey() + ".json"));
                // The world's file is deleted when the application domain unloads.
                AppDomain.CurrentDomain.DomainUnload += (o, e) => File.Delete(s_world.Path);
                s_owner = s_world.AddAccount("owner@example.com", "secret");
                s_other = s_world.AddAccount("other@example.com", "secret");
                s_ls = new LobbyServer();
                // Start(0) returns the port the server is listening on; that port is kept for
                // every connection after.
                s_lsPort = s_ls.Start(0);
                // The server's answers and its API server both read and write this one world.
                Server.Program.RegisterAnswers(s_ls, new ApiServer(s_world), s_world);
                AlraNo.Program.RegisterTables();
                // The services InitScene registers.
                var container = Loxodon.Framework.Contexts.Context.GetApplicationContext().GetContainer();
                container.GetOrCreate<PlaceholderState>();
                container.GetOrCreate<EventLobbyModel>();
                container.GetOrCreate<ClubService>();
                container.GetOrCreate<LogoutController>();
                container.GetOrCreate<SessionController>();
                container.GetOrCreate<TourRegistry>();
                Player.RegisterScene("ClubJobTests", typeof(PopupViewHolder), typeof(PageController));
            }
            // Only clubs and tables are cleared; accounts, tournaments and next_club_no carry
            // over, so club numbers keep growing from test to test.
            lock (s_world)
            {
                s_world.clubs.Clear();
                s_world.tables.Clear();
            }
            // Connects to the local server on the kept port before logging in.
            NetworkHub.Domains.ConnectWithDomains("127.0.0.1", "", s_lsPort, false);
            Assert.False(Run(new LsConnectCommand().HandleAsync(new RequestMessage())).IsDone);
            // A fresh token on the account object the world holds makes the login below match it.
            s_owner.access_token = Account.NewKey();
            var login = new LoginRequest.LoginRequestCloner(LoginKind.login, LoginProvider2.email, s_owner.email, s_owner.access_token, false);
            Assert.True(Run(login.CreateHandler().HandleAsync(new RequestMessage())).Succeeded);
            // The scene is loaded only when the panel is missing, so most tests reuse the one
            // scene.
            if (!UnityExtensions.IsValid(s_panel))
            {
                SceneManager.LoadScene("ClubJobTests", LoadSceneMode.Additive);
                Assert.True(Frames.PlayUntil(() => null != (s_panel = UnityEngine.Object.FindObjectOfType<Home_Club_Panel>())));
            }
        }

        // Each test leaves the lobby link down and no popup open.
        public void Dispose()
        {
            // Each open popup is closed with ClosePopup(true) before the connection drops.
            foreach (BasePopupMonoBehaviour popup in UnityEngine.Object.FindObjectsOfType<BasePopupMonoBehaviour>())
                popup.ClosePopup(true);
            // Some tests open a club lobby view; closing it here returns the page to the club
            // slide.
            Singleton2<GameViewRegistry>.Instance.GetPageController().CloseClubLobbyView();
            Frames.Disconnect();
        }

        /// <summary>
        /// Waits for a UniTask by playing frames until its awaiter completes, for at most 15000.
        /// </summary>
        private static T Run<T>(UniTask<T> task)
        {
            var awaiter = task.GetAwaiter();
            // The wait is asserted, so a task still running after the limit fails the test here.
            Assert.True(Frames.PlayUntil(() => awaiter.IsCompleted, 15000));
            // GetResult hands back the result and rethrows the task's exception, so a failing
            // handler fails the test here.
            return awaiter.GetResult();
        }

        /// <summary>
        /// Unlike the admin class's helper, the wait here isn't asserted: a popup that never shows
        /// gives null, so callers that need it assert NotNull themselves.
        /// </summary>
        private static T Popup<T>(PopupType2 type) where T : BasePopupMonoBehaviour
        {
            T popup = null;
            Frames.PlayUntil(() => null != (popup = Singleton2<PopupManager3>.Instance.GetPopup(type) as T));
            // Its behaviours' Start comes with the next frame.
            Player.PlayFrame();
            return popup;
        }

        private static T Part<T>(Component root, string path) where T : Component
        {
            // Paths may name indexed children, such as "_holder/_keypad/_number_buttons[2]".
            Transform part = root.transform.Find(path);
            Assert.True(null != part, root.name + " has no " + path);
            return part.GetComponent<T>();
        }

        // A club kept by the server, with its master and members.
        private static Club KeptClub(string name, Account master, params Account[] members)
        {
            lock (s_world)
            {
                // Number and id are taken inside the lock; number 40 gives club_id "100040".
                int no = s_world.next_club_no++;
                Club club = new Club { club_no = no, club_id = (100000 + no).ToString(), name = name };
                // Only the master is given a role; the other members keep the default.
                club.members.Add(new ClubMember { user_no = master.user_no, role = ClubPermissions.RoleCodes.Master });
                foreach (Account m in members)
                    club.members.Add(new ClubMember { user_no = m.user_no });
                s_world.clubs.Add(club);
                return club;
            }
        }

        // The create popup opened on its template tab, and the row of the template named so.
        private static Lobby_Create_Game_Templete_Item TemplateRow(Club club, string name, out Lobby_Create_Game_Popup create)
        {
            NetworkHub.Sender.CreateClubGameBefore(club.club_no, false);
            // The popup is copied to a local as well as the out parameter, because C# doesn't let
            // a lambda use an out parameter, and the wait below reads it.
            Lobby_Create_Game_Popup popup = create = Popup<Lobby_Create_Game_Popup>(PopupType2.ClubCreateGame);
            popup.OnClickTempleteTab();
            Lobby_Create_Game_Templete_Item item = null;
            // Template rows fill in after the tab switch, so the row is polled for by its title
            // text.
            Assert.True(Frames.PlayUntil(() => null != (item = popup.GetComponentsInChildren<Lobby_Create_Game_Templete_Item>().FirstOrDefault(i => name == Part<Text>(i, "_game_title_text").text))));
            return item;
        }

        [Fact]
        public void OwnerCreatesAClubAndSeesItsCardOnTheClubSlide()
        {
            // Opens the create popup from the club slide panel, as the panel's own button would.
            s_panel.OnClickCreateClub();
            var popup = Popup<Lobby_Create_Club_Popup>(PopupType2.ClubCreate);
            InputField name = Part<InputField>(popup, "_clubNameArea/_inputField");
            Button create = Part<Button>(popup, "_createButton");

            // The code's check: a name of fewer than four characters leaves the button off.
            name.text = "  ";
            // Two spaces are only two characters, so the button stays off.
            Assert.False(create.interactable);
            name.text = "Aces High";
            create.onClick.Invoke();

            var complete = Popup<Lobby_Create_Club_Complete_Popup>(PopupType2.ClubCreateComplete);
            // Clubs were cleared in the constructor, so the one club in the world is the one just
            // created.
            Club club = Assert.Single(s_world.clubs);
            Assert.Equal("Aces High", club.name);
            Assert.Equal(ClubPermissions.RoleCodes.Master, club.Member(s_owner.user_no).role);
            // The complete popup shows the new id in brackets, for example "(ID : 100003)".
            Assert.Equal("(ID : " + club.club_id + ")", Part<Text>(complete, "_club_id_text").text);
            // The club slide must also show a card with the new club's name.
            Assert.True(Frames.PlayUntil(() => UnityEngine.Object.FindObjectsOfType<Home_Club_Scroll_Item>().Any(i => "Aces High" == Part<Text>(i, "_club_name_text").text)));
        }

        [Fact]
        public void MemberSearchesAClubByItsIdAndApplies()
        {
            // The club's master is s_other, so the owner searches it as an outsider.
            Club club = KeptClub("Kings", s_other);
            s_panel.OnClickSearchClub();
            var search = Popup<Lobby_Search_Club_Popup>(PopupType2.ClubSearch);
            // Pressing one key per character types the whole six-digit id.
            foreach (char digit in club.club_id)
                Part<Button>(search, "_keyPad/_number_buttons[" + digit + "]").onClick.Invoke();
            Part<Button>(search, "_search_club_btn").onClick.Invoke();

            var join = Popup<Lobby_Join_Club_Popup>(PopupType2.ClubJoin);
            Assert.Equal("Kings", Part<Text>(join, "_club_name_text").text);
            Part<InputField>(join, "_informationArea/_inputField").text = "Hello";
            // The join is sent with the memo typed into the popup.
            join.OnClickJoinClub();

            // The popup switches to its waiting message once the application is accepted.
            Assert.True(Frames.PlayUntil(() => "msg_join_waiting1" == Part<Text>(join, "_auth_message_title_text").text));
            ClubApplicant applicant = Assert.Single(club.applicants);
            Assert.Equal(s_owner.user_no, applicant.user_no);
            // The server stores the memo typed in the popup with the application.
            Assert.Equal("Hello", applicant.memo);
        }

        [Fact]
        public void ClubCardOpensTheClubLobbyWithItsGameList()
        {
            Club club = KeptClub("Queens", s_owner);
            lock (s_world)
            {
                s_world.tables.Add(new GameTable { table_no = s_world.next_table_no++, club_no = club.club_no,
                    option = new ClubPackets._s_club_ringgame_option { name = "Friday Game", SeatNo = TableTypeId.HO_RING, SmallBlind = 10, BigBlind = 20, max_players = 6 } });
            }
            // The lobby is refreshed so the club and its table reach the client.
            NetworkHub.Sender.StartMainLobby();
            Home_Club_Scroll_Item card = null;
            Assert.True(Frames.PlayUntil(() => null != (card = UnityEngine.Object.FindObjectsOfType<Home_Club_Scroll_Item>().FirstOrDefault(i => "Queens" == Part<Text>(i, "_club_name_text").text))));
            // The card's enter button opens the club lobby with its game list.
            Part<Button>(card, "_buttonEnter").onClick.Invoke();

            Lobby_Club_Game_List_Item row = null;
            Assert.True(Frames.PlayUntil(() => null != (row = UnityEngine.Object.FindObjectOfType<Lobby_Club_Game_List_Item>())));
            Assert.Equal("Friday Game", Part<Text>(row, "_ring_child_obj/_game_title_text").text);
            // No seat is taken, so the row reads 0 players of 6.
            Assert.Equal("0/6", Part<Text>(row, "_ring_child_obj/_game_player_text").text);
        }

        [Fact]
        public void APrivateTableAsksForItsPasswordAndOpensToTheRightOneOnly()
        {
            // The owner is a plain member of s_other's club, facing a table with a password.
            Club club = KeptClub("Spades", s_other, s_owner);
            GameTable table = new GameTable { table_no = s_world.next_table_no++, club_no = club.club_no, option = new ClubPackets._s_club_ringgame_option
                { name = "Back Room", SeatNo = TableTypeId.HO_RING, SmallBlind = 10, BigBlind = 20, max_players = 6, private_pwd = "2468" } };
            lock (s_world)
                s_world.tables.Add(table);
            NetworkHub.Sender.StartMainLobby();
            // The club lobby view is opened only once the client holds the club's data.
            Assert.True(Frames.PlayUntil(() => null != Singleton2<ClubLobbyManager>.Instance.GetClubLobbyData(club.club_no)));
            Singleton2<GameViewRegistry>.Instance.GetPageController().ShowClubLobbyView(club.club_no, 0);
            Lobby_Club_Game_List_Item row = null;
            Assert.True(Frames.PlayUntil(() => null != (row = UnityEngine.Object.FindObjectsOfType<Lobby_Club_Game_List_Item>().FirstOrDefault(r => "Back Room" == Part<Text>(r, "_ring_child_obj/_game_title_text").text))));

            // The table asks for its password (90/1033 answers -8068); a wrong one is refused and the popup shows its error.
            row.OnClickEnter();
            var popup = Popup<Lobby_PrivateGame_Password_Popup>(PopupType2.PrivateGame_Password);
            InputField password = Part<InputField>(popup, "_password_inputfield");
            password.text = "1357";
            Part<Button>(popup, "_confirm_btn").onClick.Invoke();
            // A wrong password leaves the popup open with its error object shown.
            Assert.True(Frames.PlayUntil(() => Part<RectTransform>(popup, "_err2_obj").gameObject.activeSelf));
            // After the wrong try, the owner still has to give the password for this table.
            Assert.True(s_owner.MustGivePassword(0, table.table_no, table.option.private_pwd));

            // The right one closes the popup and opens the table to the member.
            password.text = "2468";
            Part<Button>(popup, "_confirm_btn").onClick.Invoke();
            // The right password closes the popup.
            Assert.True(Frames.PlayUntil(() => null == Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.PrivateGame_Password)));
            // The client also registers the table's key for table 0 and this table number, and the
            // owner no longer has to give the password.
            Assert.True(ClubPermissions.KeyRegistry.IsRegistered(0, (int)table.table_no));
            Assert.False(s_owner.MustGivePassword(0, table.table_no, table.option.private_pwd));
        }

        [Fact]
        public void OwnerCreatesARingTableFromATemplate()
        {
            Club club = KeptClub("Jacks", s_owner);
            lock (s_world)
            {
                // The template takes the club's next template number and holds 10/20 blinds, six
                // seats and buy-ins of 20 to 100 big blinds.
                club.ring_templates.Add(new RingTemplate { si_no = TableTypeId.HO_RING, temp = new ClubPackets._s_club_rg_templ
                    { template_no = club.next_template_no++, name = "Weekly NLH", sb = 10, bb = 20, max_players = 6, min_buyin_multiply = 20, max_buyin_multiply = 100 } });
            }
            NetworkHub.Sender.StartMainLobby();
            Assert.True(Frames.PlayUntil(() => null != Singleton2<ClubLobbyManager>.Instance.GetClubLobbyData(club.club_no)));
            Singleton2<GameViewRegistry>.Instance.GetPageController().ShowClubLobbyView(club.club_no, 0);
            // The info row counts 0 tables before the template is used.
            Assert.True(Frames.PlayUntil(() => UnityEngine.Object.FindObjectsOfType<Lobby_Club_Game_List_clubinfo_Item>().Any(i => "0" == Part<Text>(i, "_total_table_text").text)));
            Lobby_Create_Game_Templete_Item item = TemplateRow(club, "Weekly NLH", out Lobby_Create_Game_Popup create);
            // OnClickNLH on the row and then the template panel's create are the two presses the
            // test makes.
            item.OnClickNLH();
            create.get_templete_panel().OnClickCreateTempleteGame();

            Assert.True(Frames.PlayUntil(() => 1 == s_world.tables.Count));
            // Tables were cleared at the start, so the only table is the one made from the
            // template.
            GameTable table = s_world.tables[0];
            Assert.Equal(club.club_no, table.club_no);
            // The new table copies the template's name, big blind and game type.
            Assert.Equal("Weekly NLH", table.option.name);
            Assert.Equal(20, table.option.BigBlind);
            Assert.Equal(TableTypeId.HO_RING, table.option.SeatNo);
            Assert.True(Frames.PlayUntil(() => null == Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.ClubCreateGame)));
            // The club lobby beneath counts it in its info row.
            Assert.True(Frames.PlayUntil(() => UnityEngine.Object.FindObjectsOfType<Lobby_Club_Game_List_clubinfo_Item>().Any(i => "1" == Part<Text>(i, "_total_table_text").text)));
        }

        [Fact]
        public void EditingATemplateShowsItsBombPotAsSaved()
        {
            // The new-table panel loads its blinds from the API (/conf p32).
            GameRequestTests.StartServers();
            // Every template value below is what the panel has to show once it loads the template.
            Club club = KeptClub("Queens", s_owner);
            lock (s_world)
            {
                club.ring_templates.Add(new RingTemplate { si_no = TableTypeId.HO_RING, temp = new ClubPackets._s_club_rg_templ
                    { template_no = club.next_template_no++, name = "Bomb Night", sb = 10, bb = 20, max_players = 6, min_buyin_multiply = 20, max_buyin_multiply = 100,
                      bomb_pot_ty = BoardType.double_board, bomb_pot_ante_multiple_of_bb = 3, bomb_pot_invoke_ty_hand = true, bomb_pot_invoke_value = 20 } });
            }
            NetworkHub.Sender.StartMainLobby();
            Assert.True(Frames.PlayUntil(() => null != Singleton2<ClubLobbyManager>.Instance.GetClubLobbyData(club.club_no)));
            // The template's edit opens the new-table popup loaded with this template.
            TemplateRow(club, "Bomb Night", out _).OnClickTempleteEdit();

            var panel = Popup<Lobby_Create_Game_New_Table_Popup>(PopupType2.ClubCreateGameNewTable).GetComponentInChildren<Lobby_Create_Game_New_Table_NLH_Panel>();
            Assert.True(Frames.PlayUntil(() => "Bomb Night" == Part<InputField>(panel, "_table_name_input_field").text));
            // Every 20 hands (index 11 of the hand counts), an ante of 3 big blinds (index 2), on a double board.
            Assert.True(Part<Toggle>(panel, "_cycleToggles[0]").isOn);
            Assert.Equal("label_bp_hands", Part<Text>(panel, "_cycleText").text);
            Assert.Equal(11f, Part<Slider>(panel, "_cycleSlider").value);
            Assert.Equal(2f, Part<Slider>(panel, "_anteSlider").value);
            Assert.True(Part<ToggleEffect2>(panel, "_doubleBoardToggle").IsSelected());
            // The whole panel is drawn from it: no auto start saved shows off.
            Assert.Equal("label_off", Part<Text>(panel, "_auto_start_now_select_text").text);

            // Its bomb pot's type reads as saved, and its ante reset keeps the slider on the ante table (7 big blinds, index 6), so a slide after it reads the table.
            var bombPot = (RALVEREL.Club.CreateTable.BombPot)typeof(Lobby_Create_Game_New_Table_NLH_Panel).GetField("_bombPot", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(panel);
            // The private _bombPot field was read by reflection above; renaming it makes GetField
            // return null and this test fail at run time, not at compile time.
            Assert.Equal(BoardType.double_board, bombPot.ResolveType());
            bombPot.ResetAnteToDefault();
            // Sliding after the reset must read the ante table again, landing on the index the
            // comment above gives.
            panel.OnSlideBombPotAnte();
            Assert.Equal(6f, Part<Slider>(panel, "_anteSlider").value);
            Assert.Equal("label_bp_ante_value", Part<Text>(panel, "_anteText").text);
        }

        [Fact]
        public void ClubCardsFollowTheClubListByPosition()
        {
            // Club numbers far from the cards' positions: each card shows the club at its own position.
            s_world.next_club_no = 40;
            // With the counter at 40 the clubs get numbers 40 and 41, which differ from the card
            // positions 0 and 1.
            KeptClub("First", s_owner);
            KeptClub("Second", s_other, s_owner);
            NetworkHub.Sender.StartMainLobby();
            var scroll = UnityEngine.Object.FindObjectOfType<Home_Club_Scroll>();
            // The wait is for exactly two cards, one per club.
            Assert.True(Frames.PlayUntil(() => 2 == scroll.GetComponentsInChildren<Home_Club_Scroll_Item>().Length));
            // Card order follows the club list: First, then Second.
            Assert.Equal(new[] { "First", "Second" }, scroll.GetComponentsInChildren<Home_Club_Scroll_Item>().Select(i => Part<Text>(i, "_club_name_text").text));
        }

        [Fact]
        public void AClubWhoseMembershipHasNoEndMakesGamesAndAnEndedOneDoesNot()
        {
            Club club = KeptClub("Unlimited", s_owner);
            NetworkHub.Sender.StartMainLobby();
            Assert.True(Frames.PlayUntil(() => null != Singleton2<ClubLobbyManager>.Instance.GetClubLobbyData(club.club_no)));
            // An end time of 0 is the unlimited membership the membership panel shows.
            Assert.False(Singleton2<ClubLobbyManager>.Instance.IsClubMembershipExpired(club.club_no));
            NetworkHub.Sender.CreateClubGameBefore(club.club_no, false);
            // With no end, the create-game popup opens; it is closed again before the second try.
            Assert.NotNull(Popup<Lobby_Create_Game_Popup>(PopupType2.ClubCreateGame));
            Singleton2<PopupManager3>.Instance.ClosePopup(PopupType2.ClubCreateGame, true);

            // An end one day in the past, in seconds, with the value 1 in the second argument.
            Singleton2<ClubLobbyManager>.Instance.SetMembership(club.club_no, 1, DateTimeOffset.UtcNow.AddDays(-1).ToUnixTimeSeconds());
            // The expiry check now reports the membership as ended.
            Assert.True(Singleton2<ClubLobbyManager>.Instance.IsClubMembershipExpired(club.club_no));
            NetworkHub.Sender.CreateClubGameBefore(club.club_no, false);
            // With the membership ended, a message box shows and no create-game popup opens.
            Assert.NotNull(Popup<MessageBoxPopup>(PopupType2.MessageBox));
            Assert.Null(Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.ClubCreateGame));
        }

        [Fact]
        public void AClubThatMustTakeTheSecondStepIsCreatedByIt()
        {
            bool first_step = false;
            // The handler only records that the first step's request came in; if it arrives, the
            // test fails below.
            s_ls.On(93, 1021, (c, po, key) => first_step = true);
            try
            {
                // Passing true opens the create popup on its second step.
                Singleton2<PopupManager3>.Instance.ShowCreateClub(true, 0);
                var popup = Popup<Lobby_Create_Club_Popup>(PopupType2.ClubCreate);
                Part<InputField>(popup, "_clubNameArea/_inputField").text = "Second Step";
                Part<Button>(popup, "_createButton").onClick.Invoke();
                Assert.NotNull(Popup<Lobby_Create_Club_Complete_Popup>(PopupType2.ClubCreateComplete));
                Assert.Equal("Second Step", Assert.Single(s_world.clubs).name);
                // The club is made with no first-step request reaching the server.
                Assert.False(first_step);
            }
            finally
            {
                // The replaced handler is swapped back for the normal club answers even when an
                // assertion fails, so later tests get them.
                ClubAnswers.Register(s_ls, new ApiServer(s_world), s_world);
            }
        }

        [Fact]
        public void ASearchOrJoinTheServerRefusesShowsItsErrorAndChangesNothing()
        {
            Club club = KeptClub("Aces", s_other);
            // No club has this id: the search popup stays, with the code's error toast.
            NetworkHub.Sender.JoinClubSearch("999999", "");
            Assert.NotNull(Popup<Lobby_Search_Club_Popup>(PopupType2.ClubSearch));
            Assert.NotNull(Popup<ToastPopup>(PopupType2.ToastPopup));

            // A second application to the same club is refused; the first one stays alone.
            NetworkHub.Sender.JoinClubWithReferrer(club.club_no, "first", "");
            // The first application is stored, with its memo.
            Assert.True(Frames.PlayUntil(() => 1 == club.applicants.Count));
            NetworkHub.Sender.JoinClubWithReferrer(club.club_no, "again", "");
            // With a condition that is never true, this only plays frames for 500, long enough for
            // a refusal to arrive.
            Frames.PlayUntil(() => false, 500);
            // The second application is refused, and the one stored still has the first memo.
            Assert.Equal("first", Assert.Single(club.applicants).memo);

            // A member may not search his club.
            NetworkHub.Sender.JoinClubSearch(KeptClub("Kings", s_other, s_owner).club_id, "");
            Frames.PlayUntil(() => false, 500);
            Assert.Null(Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.ClubJoin));
        }

        [Fact]
        public void OwnerApprovesAnApplicantWhoThenStandsInTheMemberList()
        {
            Club club = KeptClub("Tens", s_owner);
            // The application goes into the world directly, with no network request.
            club.applicants.Add(new ClubApplicant { user_no = s_other.user_no, memo = "Let me in" });
            Singleton2<PopupManager3>.Instance.OpenClubMemberPopup(club.club_no);
            var popup = Popup<LobbyClubMemberListPopup>(PopupType2.ClubMember);
            LobbyClubMemberListApplicationItem applicant = null;
            Assert.True(Frames.PlayUntil(() => null != (applicant = popup.GetComponentsInChildren<LobbyClubMemberListApplicationItem>().FirstOrDefault(i => "Let me in" == Part<Text>(i, "_messageText").text))));
            // One more frame lets the found row run its Start before its button is pressed.
            Player.PlayFrame();
            Part<Button>(applicant, "_approveButton").onClick.Invoke();

            // Only items whose parent is named Content count as members: the owner and the
            // approved player make 2.
            Assert.True(Frames.PlayUntil(() => 2 == popup.GetComponentsInChildren<LobbyClubMemberListItem>().Count(i => i.transform.parent.name == "Content")));
            Assert.Empty(club.applicants);
            // The approved applicant becomes a member with the player role.
            Assert.Equal(ClubPermissions.RoleCodes.Player, club.Member(s_other.user_no).role);
        }

        [Fact]
        public void OwnerBansAMemberFromChatForAWeekFromHisDetail()
        {
            Club club = KeptClub("Nines", s_owner, s_other);
            NetworkHub.Sender.StartMainLobby();
            Assert.True(Frames.PlayUntil(() => null != Singleton2<ClubLobbyManager>.Instance.GetClubLobbyData(club.club_no)));
            Singleton2<PopupManager3>.Instance.OpenClubMemberPopup(club.club_no);
            var list = Popup<LobbyClubMemberListPopup>(PopupType2.ClubMember);
            LobbyClubMemberListItem row = null;
            // The member's row is found by the nickname in its avatar.
            Assert.True(Frames.PlayUntil(() => null != (row = list.GetComponentsInChildren<LobbyClubMemberListItem>().FirstOrDefault(i => s_other.nickname == Part<Text>(i, "_clubMemberBasic/_uiAvatar/_nickNameText").text))));
            // One more frame lets the found row run its Start before its detail button is pressed.
            Player.PlayFrame();
            Part<Button>(row, "_detailButton").onClick.Invoke();

            var detail = Popup<LobbyClubMemberDetailPopup>(PopupType2.ClubMemberDetail);
            // The detail is ready when it shows the member's club chips, 0 for a new member.
            Assert.True(Frames.PlayUntil(() => "0" == Part<Text>(detail, "_playerPanel/_holder/_playerClubChipText").text));
            Part<Button>(detail, "_playerPanel/_holder/_manageGroup/BanChat/Button").onClick.Invoke();
            var ban = Popup<LobbyClubMemberBanChatPopup>(PopupType2.ClubMemberBanChat);
            // The second item of the ban list is chosen, then confirmed.
            Part<Button>(ban, "_items[1]/_button").onClick.Invoke();
            Part<Button>(ban, "_buttonConfirm").onClick.Invoke();

            ClubMember member = club.Member(s_other.user_no);
            // Chat is blocked for the member in the world.
            Assert.True(Frames.PlayUntil(() => member.chat_block));
            // The end must lie between 7 × 86400 = 604800 seconds from now and one minute less.
            Assert.InRange(member.chat_block_until - DateTimeOffset.UtcNow.ToUnixTimeSeconds(), 7 * 86400 - 60, 7 * 86400);
        }

        [Fact]
        public void OwnerChangesTheClubNoticeOnTheClubsRow()
        {
            Club club = KeptClub("Eights", s_owner);
            NetworkHub.Sender.StartMainLobby();
            Assert.True(Frames.PlayUntil(() => null != Singleton2<ClubLobbyManager>.Instance.GetClubLobbyData(club.club_no)));
            Singleton2<GameViewRegistry>.Instance.GetPageController().ShowClubLobbyView(club.club_no, 0);
            Lobby_Club_Game_List_clubinfo_Item row = null;
            Assert.True(Frames.PlayUntil(() => null != (row = UnityEngine.Object.FindObjectsOfType<Lobby_Club_Game_List_clubinfo_Item>().FirstOrDefault(i => "Eights" == Part<Text>(i, "_club_name_text").text))));
            // The row takes edits once the club's lobby view (93/1303) has told the member's role.
            Assert.True(Frames.PlayUntil(() => null != Singleton2<ClubLobbyManager>.Instance.GetLobbyData(club.club_no).CurrentClubInfo.user_data));
            // One more frame lets the row apply that role before the field is used.
            Player.PlayFrame();
            InputField notice = Part<InputField>(row, "_club_message_input");
            // Selecting the field, setting its text and clearing the selection imitate a person
            // typing and leaving the field; the notice is sent after that.
            EventSystem.current.SetSelectedGameObject(notice.gameObject);
            notice.text = "Friday at eight";
            EventSystem.current.SetSelectedGameObject(null);

            Assert.True(Frames.PlayUntil(() => "Friday at eight" == club.notice));
        }

        [Fact]
        public void ChipsGoOutToMembersAndComeBackNoMoreThanTheyHold()
        {
            Club club = KeptClub("Sevens", s_owner, s_other);
            // The club holds 500 chips to send out.
            club.balance = 500;
            // More than the club holds is refused.
            var data = new ClubPackets._s_club_sendout_claimback_data { club_no = club.club_no, user_no_list = new System.Collections.Generic.List<long> { s_other.user_no }, chip = 501 };
            NetworkHub.Sender.SendOutClub(data);
            Frames.PlayUntil(() => false, 500);
            // Asking for 501 sends nothing.
            Assert.Equal(0, club.Member(s_other.user_no).chip);
            data.chip = 500;
            NetworkHub.Sender.SendOutClub(data);
            // Read under the server's lock: its answer writes what is waited for before the rest (a member's chips before the
            // club's balance, an entry's state before its chips, a start before the seats).
            Assert.True(Frames.PlayUntil(() => { lock (s_world) return 500 == club.Member(s_other.user_no).chip; }));
            // All 500 left the club.
            Assert.Equal(0, club.balance);

            // More than he holds is refused; 0 claims back all he holds.
            NetworkHub.Sender.ClaimBackClub(new ClubPackets._s_club_sendout_claimback_data { club_no = club.club_no, user_no_list = data.user_no_list, chip = 501 });
            Frames.PlayUntil(() => false, 500);
            // Asking for 501 back takes nothing.
            Assert.Equal(500, club.Member(s_other.user_no).chip);
            NetworkHub.Sender.ClaimBackClub(new ClubPackets._s_club_sendout_claimback_data { club_no = club.club_no, user_no_list = data.user_no_list, chip = 0 });
            Assert.True(Frames.PlayUntil(() => { lock (s_world) return 0 == club.Member(s_other.user_no).chip; }));
            // Claiming back everything puts the club back at 500.
            Assert.Equal(500, club.balance);
            // Only the two accepted moves are recorded as trades, in order; the refused ones left
            // no entry.
            Assert.Equal(new[] { TransferAction2.send_out, TransferAction2.claim_back }, club.trades.Select(t => t.type).ToArray());
        }

        [Fact]
        public void TheCashierSendsChipsToAMemberAndRecordsTheTrade()
        {
            // The counter waits a minute between its totals (an async void that xunit would wait for): on the player's loop, as in the lobby.
            System.Threading.SynchronizationContext.SetSynchronizationContext(new AlraNo.PlayerSynchronizationContext());
            Club club = KeptClub("Fours", s_owner, s_other);
            // 100000 stored chips.
            club.balance = 100000;
            NetworkHub.Sender.StartMainLobby();
            Assert.True(Frames.PlayUntil(() => null != Singleton2<ClubLobbyManager>.Instance.GetClubLobbyData(club.club_no)));
            Singleton2<PopupManager3>.Instance.ShowCounterTrade(club.club_no);
            var cashier = Popup<Popup.Counter.CounterPopup>(PopupType2.ClubCounter);
            CounterMemberItemView row = null;
            Assert.True(Frames.PlayUntil(() => null != (row = cashier.GetComponentsInChildren<CounterMemberItemView>().FirstOrDefault(i => s_other.nickname == Part<Text>(i, "_clubMemberBasic/_uiAvatar/_nickNameText").text))));
            // Setting the toggle selects the member for the panel's send.
            Part<Toggle>(row, "_selectToggle").isOn = true;
            // The send button lives on the trade panel that holds the row, found by going up from
            // the row.
            Part<Button>(row.GetComponentInParent<Popup.Counter.Trade.CounterTradePanel>(), "_sendButton").onClick.Invoke();

            var send = Popup<RALVEREL.Credit.CreditCounterSendOutPopup>(PopupType2.ClubCounterSendOut);
            // The keypad entry "250" is the amount to send.
            foreach (char digit in "250")
                Part<Button>(send, "_holder/_keypad/_number_buttons[" + digit + "]").onClick.Invoke();
            Part<Button>(send, "_holder/_keypad/_ok_button").onClick.Invoke();
            // 250 typed becomes 25000 stored chips for the member.
            Assert.True(Frames.PlayUntil(() => { lock (s_world) return 25000 == club.Member(s_other.user_no).chip; }));
            // 100000 less 25000 leaves 75000 in the club.
            Assert.Equal(75000, club.balance);

            // The record tab shows the trade from the club's side.
            Part<Button>(cashier, "_panelScroll/_panelViews[2]/_panelView/_tab/button").onClick.Invoke();
            // The record shows the club side's -250, the same scale as the typed amount.
            Assert.True(Frames.PlayUntil(() => cashier.GetComponentsInChildren<CounterRecodeItemView>().Any(i => "-250" == Part<Text>(i, "_recordChipsText").text)));
        }

        [Fact]
        public void OwnerLinksAPlayerToAnAgentAbove()
        {
            Club club = KeptClub("Threes", s_owner, s_other);
            // Accounts aren't cleared between tests, so this player is reused if an earlier run
            // already made him.
            Account player = s_world.accounts.FirstOrDefault(a => "player3@example.com" == a.email) ?? s_world.AddAccount("player3@example.com", "secret");
            // Added straight into the world: the player has no upline yet.
            club.members.Add(new ClubMember { user_no = player.user_no });
            // With this role, s_other is the one listed in the link popup below.
            club.Member(s_other.user_no).role = "A";
            NetworkHub.Sender.StartMainLobby();
            Assert.True(Frames.PlayUntil(() => null != Singleton2<ClubLobbyManager>.Instance.GetClubLobbyData(club.club_no)));
            Singleton2<PopupManager3>.Instance.OpenAgentLink(club.club_no, player.user_no);
            var link = Popup<LobbyClubMemberDetailAgentLinkPopup>(PopupType2.ClubMemberDetailAgentLink);
            LobbyClubMemberDetailAgentLinkItem agent = null;
            Assert.True(Frames.PlayUntil(() => null != (agent = link.GetComponentsInChildren<LobbyClubMemberDetailAgentLinkItem>().FirstOrDefault(i => s_other.nickname == Part<Text>(i, "_agentNameText").text))));
            // One more frame lets the found row run its Start before its toggle is set.
            Player.PlayFrame();
            Part<Toggle>(agent, "_selectToggle").isOn = true;
            Part<Button>(link, "_panel/_linkButton").onClick.Invoke();

            // The link sets the player's upline to s_other.
            Assert.True(Frames.PlayUntil(() => s_other.user_no == club.Member(player.user_no).upline_no));
        }

        [Fact]
        public void CreditGoesToAgentsOnlyAndNoMoreComesBackThanTheyHold()
        {
            Club club = KeptClub("Twos", s_owner, s_other);
            // The club holds 1000 to grant.
            club.balance = 1000;
            var data = new ClubPackets._s_club_agent_sendout_claimback_data { club_no = club.club_no, agent_user_no = s_other.user_no, club_chip = 400 };
            // A player is no agent: nothing is granted; an agent gets no more than the club holds.
            NetworkHub.Sender.SendClubAgentSendOut(data);
            Frames.PlayUntil(() => false, 500);
            // The first grant went to s_other while he was a plain member; after this role change
            // a grant of 1001 is tried, more than the club's 1000.
            club.Member(s_other.user_no).role = "X";
            NetworkHub.Sender.SendClubAgentSendOut(new ClubPackets._s_club_agent_sendout_claimback_data { club_no = club.club_no, agent_user_no = s_other.user_no, club_chip = 1001 });
            Frames.PlayUntil(() => false, 500);
            // Neither grant went through: the agent still holds nothing.
            Assert.Equal(0, club.Member(s_other.user_no).agent_balance);
            NetworkHub.Sender.SendClubAgentSendOut(data);
            Assert.True(Frames.PlayUntil(() => 400 == club.Member(s_other.user_no).agent_balance));
            // The grant of 400 leaves 1000 - 400 = 600.
            Assert.Equal(600, club.balance);

            // Claimed back: more than he holds is refused, 0 takes all.
            NetworkHub.Sender.ClaimBackClubAgent(new ClubPackets._s_club_agent_sendout_claimback_data { club_no = club.club_no, agent_user_no = s_other.user_no, club_chip = 401 });
            NetworkHub.Sender.ClaimBackClubAgent(new ClubPackets._s_club_agent_sendout_claimback_data { club_no = club.club_no, agent_user_no = s_other.user_no, club_chip = 0 });
            // The claim of 401 is refused and the claim of 0 takes all 400 back.
            Assert.True(Frames.PlayUntil(() => 0 == club.Member(s_other.user_no).agent_balance));
            Assert.Equal(1000, club.balance);
            // Only the accepted grant and the accepted claim are recorded, in order.
            Assert.Equal(new[] { true, false }, club.agent_grants.Select(g => g.send_out).ToArray());

            // An agent made a player again keeps no downlines.
            club.members.Add(new ClubMember { user_no = 99, upline_no = s_other.user_no });
            NetworkHub.Sender.EditClubMemberRole(club.club_no, s_other.user_no, ClubPermissions.RoleCodes.Player);
            // Making s_other a player again clears the downline's upline to 0.
            Assert.True(Frames.PlayUntil(() => 0 == club.Member(99).upline_no));
        }

        [Fact]
        public void OwnerGivesAMemberAMembershipForDiamonds()
        {
            Club club = KeptClub("Kings Row", s_owner, s_other);
            // The server refuses a gift the giver's diamonds don't pay, and a package it doesn't offer.
            s_owner.jewel = 1000;
            // The member starts with no membership.
            s_other.membership = 0;
            // Grade 2 for 7 days is refused even with 1000 diamonds.
            NetworkHub.Sender.SendClubMemberMembership(club.club_no, s_other.user_no, club.club_no, 2, 7);
            Frames.PlayUntil(() => false, 500);
            // 100 diamonds don't pay for grade 2 for 30 days.
            s_owner.jewel = 100;
            NetworkHub.Sender.SendClubMemberMembership(club.club_no, s_other.user_no, club.club_no, 2, 30);
            Frames.PlayUntil(() => false, 500);
            Assert.Equal(0, s_other.membership);
            s_owner.jewel = 1000;
            // The client's own diamond count is set as well, since the popup reads that one, not
            // the world's.
            Singleton2<UserAccount>.Instance.SetJewel(1000);
            // The packages the lobby takes at its start (/conf p9).
            DataManager.SendMembership.ClearRewards();
            // Each package in the world's data gives the client a reward with its grade, days,
            // diamonds and package number.
            foreach (var p in s_world.Data["send_memberships"]["list"])
                DataManager.SendMembership.AddReward((TicketTier)(byte)p["grade"], (int)p["day"], (int)p["jewel"], (int)p["gp_no"]);
            Singleton2<PopupManager3>.Instance.ShowSendMembership(club.club_no, club.club_no, s_other.nickname, s_other.user_no, "", new PokerPackets2.P_CLUB_USER_DATA { user_no = s_other.user_no },
                TicketTier.none, "US", "R", false);
            var gift = Popup<Lobby.UI.Club.LobbyClubMemberSendMembershipPopup>(PopupType2.ClubMemberSendMembership);
            // The second package costs 600 diamonds.
            Assert.Equal("600", Part<Text>(gift, "_membershipPurchaseDiamondList[1]").text);
            Part<Button>(gift, "_membershipButton[1]").onClick.Invoke();
            Part<Button>(gift, "_sendButton").onClick.Invoke();

            Assert.True(Frames.PlayUntil(() => 2 == s_other.membership));
            // 1000 less 600 leaves 400.
            Assert.Equal(400, s_owner.jewel);
            // The membership ends 30 days from now in milliseconds, 2592000000, give or take a
            // minute.
            Assert.InRange(s_other.membership_expire_ms - DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(), 30 * 86400000L - 60000, 30 * 86400000L);
        }

        [Fact]
        public void AMemberMayNotManageAndAMasterMayNotLeave()
        {
            // The owner is only a member of s_other's club here.
            Club club = KeptClub("Sixes", s_other, s_owner);
            // A player may not approve applicants nor remove a member.
            club.applicants.Add(new ClubApplicant { user_no = 99 });
            // Approving applicant 0 and removing the master are both sent as the plain member.
            NetworkHub.Sender.ApproveClubApplicant(club.club_no, 0, ReviewDecision.approve);
            NetworkHub.Sender.DeleteClubMember(club.club_no, s_other.user_no);
            Frames.PlayUntil(() => false, 500);
            Assert.Single(club.applicants);
            // Both requests were refused: one applicant and two members remain.
            Assert.Equal(2, club.members.Count);

            // The master leaves nothing: he disbands; a wrong id leaves the club as it is.
            Club own = KeptClub("Fives", s_owner);
            // As master of his own club, the owner's request to leave is refused.
            NetworkHub.Sender.LeaveClub(own.club_no, own.club_id);
            // "999999" is not this club's id, so the disband is refused.
            NetworkHub.Sender.DisbandClub(own.club_no, "999999");
            Frames.PlayUntil(() => false, 500);
            Assert.Contains(own, s_world.clubs);
            NetworkHub.Sender.DisbandClub(own.club_no, own.club_id);
            // The right id disbands the club.
            Assert.True(Frames.PlayUntil(() => !s_world.clubs.Contains(own)));
        }

        [Fact]
        public void OwnerCreatesASitAndGoWhoseRowEntersItForClubChips()
        {
            Club club = KeptClub("Tens", s_owner, s_other);
            // Both members hold 20000 club chips.
            club.Member(s_owner.user_no).chip = 20000;
            club.Member(s_other.user_no).chip = 20000;
            NetworkHub.Sender.StartMainLobby();
            Assert.True(Frames.PlayUntil(() => null != Singleton2<ClubLobbyManager>.Instance.GetClubLobbyData(club.club_no)));
            // The new-table popup is opened straight on its sit-and-go panel for hold'em.
            Singleton2<PopupManager3>.Instance.OpenCreateGameNewTable(club.club_no, false, Lobby_Create_Game_New_Table_Popup.PopupOpenType.new_sng_game, GameVariant2.Holdem,
                null, null, null, TableTypeId.HO_MTT);
            var sng = Part<Lobby_Create_Game_New_Table_SNG_Panel>(Popup<Lobby_Create_Game_New_Table_Popup>(PopupType2.ClubCreateGameNewTable), "_new_table_sng_panel");
            InputField name = Part<InputField>(sng, "_table_name_input_field");
            name.text = "Monday SNG";
            // Setting text doesn't raise onEndEdit, so the test raises it by hand, as leaving the
            // field would.
            name.onEndEdit.Invoke(name.text);
            sng.OnClickTotalBuyinInput();
            InputField buyin = Part<InputField>(sng, "_total_buy_in_inputfield");
            // A buy-in of 110 on screen is stored as 11000 for buy-in and fee together.
            buyin.text = "110";
            buyin.onEndEdit.Invoke(buyin.text);
            sng.OnClickCreateGame();

            Tournament tour = null;
            Assert.True(Frames.PlayUntil(() => null != (tour = s_world.tournaments.Find(t => t.club_no == club.club_no))));
            Assert.Equal("Monday SNG", tour.name);
            Assert.True(tour.site.IsSngTable());
            // 110 on screen is 11000 stored.
            Assert.Equal(11000, tour.buyin + tour.fee);

            // Its row in the club's game list opens the tournament's own info, whose registration takes the member's club chips.
            Singleton2<GameViewRegistry>.Instance.GetPageController().ShowClubLobbyView(club.club_no, 0);
            Lobby_Club_Game_List_Item row = null;
            Assert.True(Frames.PlayUntil(() => null != (row = UnityEngine.Object.FindObjectsOfType<Lobby_Club_Game_List_Item>().FirstOrDefault(r => "Monday SNG" == Part<Text>(r, "_tour_child_obj/_tour_title_text/_label").text))));
            row.OnClickEnter();
            // The second bottom button of the tournament info opens its registration popup.
            Part<Button>(Popup<BasePopupMonoBehaviour>(PopupType2.TourInfo), "_bottomButtons[1]").onClick.Invoke();
            var registration = Popup<BasePopupMonoBehaviour>(PopupType2.TournamentRegistration);
            // Its confirm waits for the server's answer of what registering takes, which shows the buy-in.
            Assert.True(Frames.PlayUntil(() => !string.IsNullOrEmpty(Part<Text>(registration, "_buyInPanel/_buyinText").text)));
            Part<Button>(registration, "_confirmButton").onClick.Invoke();
            Assert.True(Frames.PlayUntil(() => { lock (s_world) return PlayerStatus.registed == tour.Entry(s_owner.user_no)?.state; }));
            // 20000 less the 11000 entry leaves 9000.
            Assert.Equal(9000, club.Member(s_owner.user_no).chip);
            // His open club lobby hears of it and shows the chips left.
            Assert.True(Frames.PlayUntil(() => UnityEngine.Object.FindObjectsOfType<Lobby_Club_Game_List_clubinfo_Item>().Any(i => "90" == Part<Text>(i, "_my_club_chips_text").text)));
            // Another member registers from his own lobby: the row in the owner's counts him.
            using (TestClient other = new TestClient())
            {
                // A second client on the same server acts as the other member.
                other.Connect(s_lsPort);
                s_other.access_token = Account.NewKey();
                // The login carries the token just set on s_other's account.
                other.Net.ls_send(ClubAnswers.Blank(new ProfileMessages.P_CONN_Login_V2_REQ { login_ty = LoginKind.login, login_pw = s_other.access_token }));
                // The login is taken as done once any packet has come back.
                Assert.True(other.WaitFor(() => 0 < other.Packets.Count));
                other.Net.ls_send(new LiveTourPackets.P_MTT_Registration_REQ { club_no = club.club_no, tour_no = tour.tour_no, buyin_cnt = 1, relay_gc_index = -1 });
                // The owner's row counts two entries: his own and the other member's.
                Assert.True(Frames.PlayUntil(() => UnityEngine.Object.FindObjectsOfType<Lobby_Club_Game_List_Item>().Any(r => "2/" + tour.max_seat == Part<Text>(r, "_tour_child_obj/_tour_state_time_text").text)));
            }
        }

        [Fact]
        public void AHostApprovesABuyInThatWaitsForHisAuthorization()
        {
            Account third = s_world.AddAccount("third@example.com", "secret");
            // Three members; the tournament's buy-in and fee come to 1800 + 200 = 2000 chips.
            Club club = KeptClub("Nines", s_owner, s_other, third);
            club.Member(s_owner.user_no).chip = 5000;
            club.Member(s_other.user_no).chip = 2000;
            club.Member(third.user_no).chip = 2500;
            Tournament tour = new Tournament { tour_no = 9000 + club.club_no, club_no = club.club_no, name = "Hosted SNG", site = TableTypeId.HO_SNG, buyin = 1800, fee = 200,
                min_players = 9, max_players = 9, autho_buyin = true };
            // Another's ask waits too: the row counts no ask until it is approved.
            tour.entries.Add(new TourEntry { user_no = s_other.user_no, nickname = s_other.nickname, entry_no = 0, state = PlayerStatus.authorized_buyin });
            lock (s_world)
                s_world.tournaments.Add(tour);
            NetworkHub.Sender.StartMainLobby();
            Assert.True(Frames.PlayUntil(() => null != Singleton2<ClubLobbyManager>.Instance.GetClubLobbyData(club.club_no)));
            Singleton2<GameViewRegistry>.Instance.GetPageController().ShowClubLobbyView(club.club_no, 0);
            // The row counts 0 while the only entry waits for approval.
            Assert.True(Frames.PlayUntil(() => UnityEngine.Object.FindObjectsOfType<Lobby_Club_Game_List_Item>().Any(r => "0/" + tour.max_seat == Part<Text>(r, "_tour_child_obj/_tour_state_time_text").text)));
            // The owner asks to enter a tournament that needs approval, so his entry waits too.
            NetworkHub.Sender.RegisterMttAuthoBuyin(club.club_no, tour.tour_no, 0);
            Assert.True(Frames.PlayUntil(() => PlayerStatus.authorized_buyin == tour.Entry(s_owner.user_no)?.state));

            Singleton2<PopupManager3>.Instance.ShowBuyinAuthorization(club.club_no, tour.tour_no);
            var popup = Popup<InGameBuyInAuthorizationPopup>(PopupType2.AuthoBuyIn_Popup);
            InGameBuyInAuthorizationItem ask = null;
            Assert.True(Frames.PlayUntil(() => null != (ask = popup.GetComponentsInChildren<InGameBuyInAuthorizationItem>().FirstOrDefault(i => s_owner.nickname == Part<Text>(i, "_nicknameText").text))));
            // One more frame lets the found item run its Start before its button is pressed.
            Player.PlayFrame();
            Part<Button>(ask, "_acceptButton").onClick.Invoke();
            Assert.True(Frames.PlayUntil(() => { lock (s_world) return PlayerStatus.registed == tour.Entry(s_owner.user_no).state; }));
            // 5000 less 2000 leaves 3000.
            Assert.Equal(3000, club.Member(s_owner.user_no).chip);
            // The open club lobby counts the approved entry in the tournament's row.
            Assert.True(Frames.PlayUntil(() => UnityEngine.Object.FindObjectsOfType<Lobby_Club_Game_List_Item>().Any(r => "1/" + tour.max_seat == Part<Text>(r, "_tour_child_obj/_tour_state_time_text").text)));

            // A third member asks too; the panel's "approve all" (user 0) answers both waiting asks, each paid from his own club chips.
            lock (s_world)
                tour.entries.Add(new TourEntry { user_no = third.user_no, nickname = third.nickname, state = PlayerStatus.authorized_buyin });
            Singleton2<PopupManager3>.Instance.ShowBuyinAuthorization(club.club_no, tour.tour_no);
            popup = Popup<InGameBuyInAuthorizationPopup>(PopupType2.AuthoBuyIn_Popup);
            Button all = Part<Button>(popup, "_tourPanel/_approveAllButton");
            // The approve-all button has to be on and both waiting asks listed before it is
            // pressed.
            Assert.True(Frames.PlayUntil(() => all.interactable && 2 == popup.GetComponentsInChildren<InGameBuyInAuthorizationItem>().Count(i => new[] { s_other.nickname, third.nickname }.Contains(Part<Text>(i, "_nicknameText").text))));
            all.onClick.Invoke();
            Assert.True(Frames.PlayUntil(() => { lock (s_world) return tour.entries.All(e => PlayerStatus.registed == e.state); }));
            // Each pays 2000 from his own chips: 2000 - 2000 = 0 and 2500 - 2000 = 500, and the
            // owner stays at 3000.
            Assert.Equal(new long[] { 3000, 0, 500 }, new[] { s_owner, s_other, third }.Select(m => club.Member(m.user_no).chip));
            // All three entries are counted.
            Assert.True(Frames.PlayUntil(() => UnityEngine.Object.FindObjectsOfType<Lobby_Club_Game_List_Item>().Any(r => "3/" + tour.max_seat == Part<Text>(r, "_tour_child_obj/_tour_state_time_text").text)));
        }

        [Fact]
        public void AClubSitAndGoStartsByItselfWhenItsLastSeatIsTaken()
        {
            Club club = KeptClub("Fives", s_owner, s_other);
            club.Member(s_owner.user_no).chip = 5000;
            Tournament tour = new Tournament { tour_no = 9300 + club.club_no, club_no = club.club_no, name = "Heads-up SNG", site = TableTypeId.HO_SNG, buyin = 1800, fee = 200,
                start_chip = 1500, max_seat = 2, min_players = 2, max_players = 2 };
            // The other seat is already taken and paid with club chips.
            tour.entries.Add(new TourEntry { user_no = s_other.user_no, entry_no = 1, state = PlayerStatus.registed, paid = ItemKind.club_chip, stack = 1500 });
            lock (s_world)
                s_world.tournaments.Add(tour);
            NetworkHub.Sender.StartMainLobby();
            Assert.True(Frames.PlayUntil(() => null != Singleton2<ClubLobbyManager>.Instance.GetClubLobbyData(club.club_no)));
            // The owner takes the last of the two seats.
            NetworkHub.Sender.RegisterMtt(club.club_no, tour.tour_no, 1, false, -1);

            // The tournament starts by itself as soon as the owner's entry is in.
            Assert.True(Frames.PlayUntil(() => { lock (s_world) return TableSessionEvent.Playing == tour.state; }));
            // Every entry has been seated at a table.
            Assert.All(tour.entries, e => Assert.NotEqual(0, e.table_no));
        }

        [Fact]
        public void AManagerTopsUpTheClubJackpotFromTheClubsChips()
        {
            Club club = KeptClub("Eights", s_owner);
            club.balance = 50000;
            NetworkHub.Sender.StartMainLobby();
            Assert.True(Frames.PlayUntil(() => null != Singleton2<ClubLobbyManager>.Instance.GetClubLobbyData(club.club_no)));
            Singleton2<PopupManager3>.Instance.OpenBbjPopup(club.club_no);
            Part<Button>(Popup<BBJSettingPopup>(PopupType2.BBJSetting), "_menu/_topUpButton").onClick.Invoke();
            var topup = Popup<BBJSettingTopUpPopup>(PopupType2.BBJSettingTopUp);
            // Typing "200" on the top-up keypad.
            foreach (char digit in "200")
                Part<Button>(topup, "_keyPad/_number_buttons[" + digit + "]").onClick.Invoke();
            Part<Button>(topup, "_keyPad/_ok_button").onClick.Invoke();
            Part<Button>(Popup<BBJSettingTopUpConfirmPopup>(PopupType2.BBJSettingTopUpConfirm), "_confirmButton").onClick.Invoke();

            // 200 typed is 20000 stored in the jackpot pool.
            Assert.True(Frames.PlayUntil(() => 20000 == club.jackpot_pool));
            // 50000 less 20000 leaves 30000.
            Assert.Equal(30000, club.balance);
            // The client's jackpot model also shows the new pool.
            Assert.True(Frames.PlayUntil(() => 20000 == ContextHelper.GetServiceContainer().Resolve<ClubService>().GetClubModel(club.club_no).Jackpot.JackpotPool.Value));
        }

        [Fact]
        public void AManagerGivesAMemberATicketToAClubTournamentThatPaysHisEntry()
        {
            Club club = KeptClub("Sevens", s_owner, s_other);
            club.balance = 50000;
            Tournament tour = new Tournament { tour_no = 9100 + club.club_no, club_no = club.club_no, name = "Ticket SNG", site = TableTypeId.HO_SNG, buyin = 1800, fee = 200,
                min_players = 9, max_players = 9 };
            lock (s_world)
                s_world.tournaments.Add(tour);
            NetworkHub.Sender.StartMainLobby();
            Assert.True(Frames.PlayUntil(() => null != Singleton2<ClubLobbyManager>.Instance.GetClubLobbyData(club.club_no)));
            // The tournaments a ticket may be given to, as the cashier's ticket tab lists them; the members' list then sends it.
            Singleton2<PopupManager3>.Instance.ShowCandidateGame(club.club_no, 0, CandidateGamePopupModel.PanelKind.SendTicket);
            // The candidate list has to show the club's tournament before the ticket is sent.
            var candidates = Popup<CandidateGamePopup>(PopupType2.SendTicketCandidateGame);
            Assert.True(Frames.PlayUntil(() => candidates.GetComponentsInChildren<CandidateGameItemView>().Any(i => "Ticket SNG" == Part<Text>(i, "_item/_tour_child_obj/_tour_title_text/_label").text)));
            // The ticket is sent straight to the owner for this tournament.
            NetworkHub.Sender.SendClubTicket(club.club_no, new System.Collections.Generic.List<long> { s_owner.user_no }, tour.tour_no, 0, 0);

            Assert.True(Frames.PlayUntil(() => club.Member(s_owner.user_no).tickets.Contains(tour.tour_no)));
            // The ticket costs the club 1800 + 200 = 2000, leaving 48000.
            Assert.Equal(48000, club.balance);
            // The ticket, not the member's chips, pays his entry.
            NetworkHub.Sender.RegisterMtt(club.club_no, tour.tour_no, 1, false, -1);
            // The entry is paid by the ticket.
            Assert.True(Frames.PlayUntil(() => ItemKind.club_ticket == tour.Entry(s_owner.user_no)?.paid));
            Assert.Empty(club.Member(s_owner.user_no).tickets);
            // The owner never held chips, so entering without the ticket would have had nothing to
            // pay with.
            Assert.Equal(0, club.Member(s_owner.user_no).chip);
        }

        [Fact]
        public void AManagerCreatesALeaderboardThatRanksTheMembersByTheirTournamentPlaces()
        {
            Club club = KeptClub("Sixes", s_owner, s_other);
            NetworkHub.Sender.StartMainLobby();
            Assert.True(Frames.PlayUntil(() => null != Singleton2<ClubLobbyManager>.Instance.GetClubLobbyData(club.club_no)));
            Singleton2<PopupManager3>.Instance.ShowClubLeaderboard(club.club_no);
            var list = Popup<club_leaderboard_main_popup>(PopupType2.ClubLeaderBoardMain);
            Singleton2<PopupManager3>.Instance.OpenLeaderboardCreatePopup(club.club_no);
            var form = Popup<club_leaderboard_create_new_popup>(PopupType2.ClubLeaderBoardCreateNew).GetComponentInChildren<club_leaderboard_create_new_panel>();
            // No title: the form's own check refuses it.
            form.OnClickCreateGame();
            Part<InputField>(form, "_title_input_field").text = "Winter Race";
            // A prize of 500 at the end.
            form.GetComponentInChildren<club_leaderboard_create_new_reward_item>().OnChangeEndChipAmount("500");
            form.OnClickCreateGame();

            club_leaderboard_main_scroll_item row = null;
            Assert.True(Frames.PlayUntil(() => null != (row = list.GetComponentsInChildren<club_leaderboard_main_scroll_item>().FirstOrDefault(i => "Winter Race" == Part<Text>(i, "_title_text").text))));
            Leaderboard lb = Assert.Single(club.leaderboards);
            // The 500 entered is stored as 50000.
            Assert.Equal(50000, lb.data.reward_list[0].reward_amount);
            // Its row opens the managers' detail: the form's title, and its prizes a row a place while it is to come.
            row.OnClickShowDetail();
            var detail = Popup<club_leaderboard_main_detail_popup>(PopupType2.ClubLeaderBoardMainDetail);
            // The detail shows the leaderboard's title.
            Assert.True(Frames.PlayUntil(() => "Winter Race" == Part<Text>(detail, "_title_text").text));
            // While the leaderboard hasn't started, the detail lists prizes: place 1 shows 500.
            Assert.True(Frames.PlayUntil(() => detail.GetComponentsInChildren<club_leaderboard_main_detail_scroll_item_sub>().Any(i => "1" == Part<Text>(i, "_rank_text").text && "500" == Part<Text>(i, "_currency/_prize_texts[0]").text)));
            detail.ClosePopup(true);
            // A day on, a sit-and-go of the club has ended with the owner first of two: the member's list ranks him.
            long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            Tournament tour;
            lock (s_world)
            {
                // The leaderboard's start is moved back an hour, so the tournament's end a minute
                // ago falls inside it.
                lb.data.start_dt = now - 3600;
                // A tournament of the club that has ended, with no name and a buy-in of 50.
                tour = new Tournament { tour_no = 9200 + club.club_no, club_no = club.club_no, site = TableTypeId.HO_SNG, buyin = 50, state = TableSessionEvent.end, time_end = now - 60 };
                tour.entries.Add(new TourEntry { user_no = s_other.user_no, rank = 2 });
                tour.entries.Add(new TourEntry { user_no = s_owner.user_no, rank = 1 });
                s_world.tournaments.Add(tour);
            }
            Singleton2<PopupManager3>.Instance.ShowLeaderboardPopup(club.club_no);
            var board = Popup<club_leaderboard_player_main_popup>(PopupType2.ClubLeaderBoardPlayerMain);
            club_leaderboard_player_main_scroll_item mine = null;
            // The member's board shows the owner at place 1.
            Assert.True(Frames.PlayUntil(() => null != (mine = board.GetComponentsInChildren<club_leaderboard_player_main_scroll_item>().FirstOrDefault(i => "1" == Part<Text>(i, "_inprogress_my_rank_text").text))));
            // The row's detail ranks the players, the owner first.
            mine.OnClick();
            var ranking = Popup<club_leaderboard_player_main_detail_popup>(PopupType2.ClubLeaderBoardPlayerMainDetail);
            Assert.True(Frames.PlayUntil(() => ranking.GetComponentsInChildren<club_leaderboard_player_main_detail_scroll_item_sub>().Any(i => s_owner.nickname == Part<Text>(i, "_nickname_text").text)));
            // So does the managers' detail, now that it runs.
            row.OnClickShowDetail();
            detail = Popup<club_leaderboard_main_detail_popup>(PopupType2.ClubLeaderBoardMainDetail);
            // Accepts a row of either detail type, so one check serves both popups.
            bool FirstIs(Component list, Account first) => list.GetComponentsInChildren<Component>().Any(i => (i is club_leaderboard_main_detail_scroll_item_sub || i is club_leaderboard_player_main_detail_scroll_item_sub)
                && "1" == Part<Text>(i, "_rank_text").text && first.nickname == Part<Text>(i, "_nickname_text").text);
            Assert.True(Frames.PlayUntil(() => FirstIs(detail, s_owner)));
            // The places turn over: a new page of the ranking brings the change to the rows already listed.
            lock (s_world)
                tour.entries.ForEach(e => e.rank = 3 - e.rank);
            // Asking both lists for a new page brings the swapped ranks into rows already shown.
            ranking.GetComponentInChildren<club_leaderboard_player_main_detail_scroll>().SendUpdate(true);
            detail.GetComponentInChildren<club_leaderboard_main_detail_scroll>().SendUpdate(true);
            // Both lists now show s_other first.
            Assert.True(Frames.PlayUntil(() => FirstIs(ranking, s_other) && FirstIs(detail, s_other)));
        }

        [Fact]
        public void ARingFilterKeptForAClubIsWhatItsGameListAsks()
        {
            // The manager is a singleton, so the filter set here for club 77 stays for later
            // tests.
            ClubLobbyManager clubs = Singleton2<ClubLobbyManager>.Instance;
            // 77 is a club number that isn't in the cleared world; the filter lives only in the
            // client.
            Assert.Equal(TableVisibilityFilter.none, clubs.GFilterRingHideAll(77));
            clubs.SetGFilterRingHideAll(TableVisibilityFilter.hide_full_table, 77);
            Assert.Equal(TableVisibilityFilter.hide_full_table, clubs.GFilterRingHideAll(77));
            // The all-cards filter reads back the ring filter just set for this club.
            Assert.Equal(clubs.GFilterAllCards(77), clubs.GFilterRingHideAll(77));
        }
    }
}
