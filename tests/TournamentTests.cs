using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using RALVEREL;
using Server;
using tortenia;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.StandIn;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The tournament jobs: the satellite slide's list and a tournament's info, registration, re-entry,
    /// entering the table, results and payouts, from the game's popups as the start's tables make them, through the
    /// lobby link to the server stand-in, which keeps the tournaments of its data file.
    /// </summary>
    [Collection("Game")]
    public class TournamentTests : IDisposable
    {
        private static bool s_scene;
        private readonly Account _account;

        public TournamentTests()
        {
            GameRequestTests.StartServers();
            _account = GameRequestTests.s_world.AddAccount("tour" + Account.NewKey().Substring(0, 8) + "@example.com", "secret");
            if (!s_scene)
            {
                // The start's prefab tables, and the popups' holder as the Intro scene gives it.
                AlraNo.Program.RegisterTables();
                if (null == UnityEngine.Object.FindObjectOfType<PopupViewHolder>())
                {
                    Player.RegisterScene("TournamentTests", typeof(PopupViewHolder));
                    SceneManager.LoadScene("TournamentTests", LoadSceneMode.Additive);
                }
                var container = ContextHelper.GetServiceContainer();
                container.GetOrCreate<SessionController>();
                container.GetOrCreate<ClubService>();
                container.GetOrCreate<TourRegistry>();
                s_scene = true;
            }
            GameRequestTests.Connect();
            _account.access_token = Account.NewKey();
            var login = new LoginRequest(LoginKind.login, LoginProvider2.email, _account.email, _account.access_token, false);
            Assert.True(GameRequestTests.Run(login.HandleAsync(new RequestMessage())).Succeeded);
        }

        // Closes the popups and leaves the lobby link down.
        public void Dispose()
        {
            foreach (PopupType2 popup in new[] { PopupType2.TourInfo, PopupType2.Satellite_Registration_Popup, PopupType2.Satellite_ReEntry_Popup,
                PopupType2.TopMessgeBox, PopupType2.MessageBox, PopupType2.Tournament_PayOut_MTT })
                Singleton2<PopupManager3>.Instance.ClosePopup(popup, false);
            Frames.PlayUntil(() => null == Popup(PopupType2.TourInfo));
            Frames.Disconnect();
        }

        // An open popup of the type, as PopupManager3 keeps it.
        private static Transform Popup(PopupType2 type) => Singleton2<PopupManager3>.Instance.GetPopup(type)?.transform;

        private static bool Shows(PopupType2 type) => Frames.PlayUntil(() => null != Popup(type));

        private static string Text(PopupType2 type, string path) => Popup(type)?.Find(path)?.GetComponent<Text>().text;

        // A button of a popup, as the console's click presses it; then the answers come back.
        private static void Click(PopupType2 type, string path)
        {
            Popup(type).Find(path).GetComponent<Button>().onClick.Invoke();
            Frames.PlayUntil(() => false, 500);
        }

        private static bool BottomButton(int state) => Popup(PopupType2.TourInfo).Find("_bottomButtons[" + state + "]").gameObject.activeSelf;

        // As a satellite row's OnClickEnter opens a public tournament's info.
        private static void OpenInfo(Tournament t)
        {
            Singleton2<PopupManager3>.Instance.ClosePopup(PopupType2.TourInfo, false);
            Assert.True(Frames.PlayUntil(() => null == Popup(PopupType2.TourInfo)));
            Singleton2<PopupManager3>.Instance.ShowTournamentInfo(-1, t.tour_no, t.name, t.time_start, t.site, "", t.buyin_txt, t.group, t.stage, false);
            Assert.True(Shows(PopupType2.TourInfo));
        }

        // The info's register button, then the registration popup's.
        private static void Register(Tournament t)
        {
            OpenInfo(t);
            Click(PopupType2.TourInfo, "_bottomButtons[1]");
            Click(PopupType2.Satellite_Registration_Popup, "_confirmButton");
        }

        private static void Operator(string line) => Commands.Execute(GameRequestTests.s_world, GameRequestTests.s_ls, line);

        [Fact]
        public void SatelliteSlideListsTheTournamentsAndOpensOnesInfoWithItsTabs()
        {
            string dir = Path.Combine(Path.GetTempPath(), "tour-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            World world = World.Load(Path.Combine(dir, "state.json"));
            world.AddAccount("player@example.com", "secret");
            ApiServer api = Server.Program.StartServers(world, 0, 0, out LobbyServer ls);
            const string Slide = "PageController/_main_lobby/_scroll/m_Content/satellite(Clone)";
            const string Info = "PopupViewHolder/_middleLayer/popup_instantiate_fullscreen_TourInfo_W(Clone)";
            try
            {
                using (StartTests.Lobby lobby = new StartTests.Lobby(api.Host, dir))
                {
                    Assert.True(lobby.WaitFor(l => l == "scene: PBP_Login"));
                    lobby.Send("type LoginPanel/_idInputArea/_inputField player@example.com");
                    lobby.Send("type LoginPanel/_passwordArea/_inputField secret");
                    lobby.Send("click LoginPanel/_login_button");
                    Assert.True(lobby.WaitFor(l => l == "scene: PBP_Main"));
                    lobby.Send("toggle PageController/_main_lobby/_bottomUIController/_toggles[2]");
                    Assert.True(lobby.Show(l => l == "text   " + Slide + "/_scroll/Content/SatelliteItem(Clone)/_normal/_tour_title_text = \"Daily Satellite Stage 1\""));

                    lobby.Send("call " + Slide + "/_scroll/Content/SatelliteItem(Clone)/_normal OnClickEnter");
                    Assert.True(lobby.Show(l => l.StartsWith("text   " + Info) && l.EndsWith("/_mainView/_statusText = \"label_mtt_info_status_registering\"")));
                    lobby.Send("click " + Info + "/_panelScroll/_panelViews[2]/_tab/button");
                    Assert.True(lobby.Show(l => l.StartsWith("text   " + Info) && l.EndsWith("/TourInfoBlindItem(Clone)/_blindText = \"50/100\"")));
                    Assert.True(lobby.Show(l => l == "button " + Info + "/_bottomButtons[1]"));
                }
            }
            finally
            {
                api.Stop();
                ls.Stop();
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void StartedTournamentsTableOpensInItsOwnProcessWithItsPlayersChipsAndBlindsAndEndsWithTheResult()
        {
            string dir = Path.Combine(Path.GetTempPath(), "tour-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            World world = World.Load(Path.Combine(dir, "state.json"));
            Tournament t = world.Tour(101);
            // The final table's popup holds the first hand while the table is looked at.
            TournamentPlay.FinalSeconds = 120;
            foreach (Account a in new[] { world.AddAccount("player@example.com", "secret"), world.AddAccount("bob@example.com", "secret") })
                t.entries.Add(new TourEntry { user_no = a.user_no, nickname = a.nickname, stack = t.start_chip });
            ApiServer api = Server.Program.StartServers(world, 0, 0, out LobbyServer ls);
            const string Box = "PopupViewHolder/_middleLayer/popup_instantiate_layer_Top_Message_Box_W(Clone)";
            try
            {
                using (StartTests.Lobby lobby = new StartTests.Lobby(api.Host, dir))
                {
                    Assert.True(lobby.WaitFor(l => l == "scene: PBP_Login"));
                    lobby.Send("type LoginPanel/_idInputArea/_inputField player@example.com");
                    lobby.Send("type LoginPanel/_passwordArea/_inputField secret");
                    lobby.Send("click LoginPanel/_login_button");
                    Assert.True(lobby.WaitFor(l => l == "scene: PBP_Main"));

                    // The start calls the player to the table; going there starts AlraNo.exe with the tournament's numbers.
                    Commands.Execute(world, ls, "tour start 101");
                    Assert.True(lobby.Show(l => l == "text   " + Box + "/_yes_text = \"btn_go_to_table\""));
                    lobby.Send("call " + Box + " OnClickYES");
                    GameTable table = world.Table(t.Entry(world.Find("player@example.com").user_no).table_no);
                    Assert.True(SpinWait.SpinUntil(() => 1 == table.clients.Count, 90000));
                    Match started = lobby.Lines().Select(l => Regex.Match(l, "AlraNo.exe, 100, (\\d+), 0, 0, \\d+, 0, 201, 1, 101, " + table.table_no + ", 9, 0, 0, -screen-width, 850, -screen-height, 631, -popupwindow$")).FirstOrDefault(m => m.Success);
                    Assert.NotNull(started);

                    // The game server's table: the tournament and its blinds in the title, both players with their chips.
                    string pid = lobby.Lines().Select(l => Regex.Match(l, "^\\[table (\\d+)\\] console: ")).First(m => m.Success).Groups[1].Value;
                    Assert.True(TableOpenTests.Show(lobby, pid, l => l == "text   AppLifeCycle/PCFrame(Clone)/_pcMenu/_titleText = \"Daily Satellite Stage 1 - 50/100\""));
                    Assert.True(TableOpenTests.Show(lobby, pid, l => l.EndsWith("/PlayerSeat(Clone)/_goPlayState/_playerStatusPanel/_textName = \"bob\"")));
                    Assert.True(TableOpenTests.Show(lobby, pid, l => l.EndsWith("/PlayerSeat(Clone)/_goPlayState/_playerStatusPanel/_textChips = \"10,000\"")));
                    Assert.True(TableOpenTests.Show(lobby, pid, l => l.EndsWith("/_gameStatusTournament/_shrunk/Content[4] = \"<color=#6DD73C>1</color> / 2\"")));

                    // At the end the table's result popup, as the table's end packet opens it, lists the places (93/5121 through the lobby).
                    Commands.Execute(world, ls, "tour end 101");
                    // First the place and its ticket (31/1091, naming the tournament the ticket enters); the result waits behind it. Its
                    // close button disposes the finished public table first (OnClickClose), so the popup is closed alone.
                    const string Prize = "PageController/_gameTableMonoFactory/_holderSingle/_parent/HoldemGameTable(Clone)/_tablePopupController/_top_most_obj/popup_instantiate_layer_TournamentPrize(Clone)";
                    Assert.True(TableOpenTests.Show(lobby, pid, l => l.StartsWith("text   " + Prize) && l.EndsWith("/_ticketText = \"label_ticket\"")));
                    File.AppendAllText(TableOpenTests.ConsoleOf(lobby, pid), "call PopupManager3 ShowTournamentGameResult " + started.Groups[1].Value
                        + " 0 false 101 1100 0 false 0 0 0 HO_MTT \"Daily Satellite Stage 1\" stage_1 \"\" 1 0 none false\ncall " + Prize + " ClosePopup false\n");
                    Assert.True(TableOpenTests.Show(lobby, pid, l => l.Contains("/_tourPanel/_scroll/Content/GameResultItem(Clone)") && l.EndsWith("/_nicknameText = \"bob\"")));
                    // The reward asked for no identity check (kyc_proof_of_identity_popup false): the lobby opens no KYC popup.
                    int seen = lobby.Lines().Count;
                    Assert.True(lobby.Show(l => l == "scene PBP_Main"));
                    Assert.DoesNotContain(lobby.Lines().Skip(seen), l => l.Contains("W_KYCVerifyYourIdentity"));
                }
            }
            finally
            {
                api.Stop();
                ls.Stop();
                try
                {
                    // The table's process, left by its lobby, writes its player data there a while longer.
                    Directory.Delete(dir, true);
                }
                catch (IOException)
                {
                }
            }
        }

        [Fact]
        public void RegisteringWantsTheBuyInAndUnregisteringGivesItBack()
        {
            Tournament t = GameRequestTests.s_world.Tour(101);
            OpenInfo(t);
            Assert.True(Frames.PlayUntil(() => BottomButton(1)));
            Click(PopupType2.TourInfo, "_bottomButtons[1]");
            Assert.True(Shows(PopupType2.Satellite_Registration_Popup));

            // No T-dollars: the server refuses and the popup's toast says so.
            Click(PopupType2.Satellite_Registration_Popup, "_confirmButton");
            Assert.Equal("msg_common_err", Text(PopupType2.ToastPopup, "_messageText"));
            Assert.Null(t.Entry(_account.user_no));

            _account.AddBalance(ItemKind.tdollar, 5000);
            Click(PopupType2.Satellite_Registration_Popup, "_confirmButton");
            Assert.Equal(PlayerStatus.registed, t.Entry(_account.user_no).state);
            Assert.Equal(3900, _account.Balance(ItemKind.tdollar));
            Assert.True(Frames.PlayUntil(() => BottomButton(2)));

            Click(PopupType2.TourInfo, "_bottomButtons[2]");
            ((MessageBoxPopup)Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.MessageBox)).OnClickYES();
            // The server pays back before it drops the entry, both under its lock: wait for the later.
            Assert.True(Frames.PlayUntil(() => null == t.Entry(_account.user_no)));
            Assert.Equal(5000, _account.Balance(ItemKind.tdollar));
            Assert.True(Frames.PlayUntil(() => BottomButton(1)));
        }

        [Fact]
        public void BustedPlayerReEntersWithATicketThenIsFinishedAndEntersNoMore()
        {
            Tournament t = GameRequestTests.s_world.Tour(102);
            _account.AddBalance(ItemKind.stage_2_ticket, 2);
            Register(t);
            Assert.Equal(ItemKind.stage_2_ticket, t.Entry(_account.user_no).paid);

            // The start calls the player to the table; entering asks for it and opens the table the server gives.
            Operator("tour start 102");
            Assert.True(Shows(PopupType2.TopMessgeBox));
            HoldemTableCreateData opened = null;
            Singleton2<TableManager>.Instance.onAddTable.AddListener(d => opened = (HoldemTableCreateData)d);
            Click(PopupType2.TourInfo, "_bottomButtons[3]");
            Assert.True(Frames.PlayUntil(() => null != opened));
            Assert.Equal(new[] { 102, t.Entry(_account.user_no).table_no }, new[] { opened.TourNo, opened.TableNo });
            Singleton2<TableManager>.Instance.onAddTable.RemoveAllListeners();

            // Out with late registration open, in the one prize seat: its ticket is paid. Register again is a re-entry, paid with
            // the second ticket, that plays for a place again: the prize goes back.
            Operator("tour bust 102 " + _account.email);
            Assert.Equal(1, _account.Balance(ItemKind.stage_final_ticket));
            OpenInfo(t);
            Assert.True(Frames.PlayUntil(() => BottomButton(1)));
            Click(PopupType2.TourInfo, "_bottomButtons[1]");
            Assert.True(Shows(PopupType2.Satellite_ReEntry_Popup));
            Assert.Equal("<color=#08a555>1</color>/1", Text(PopupType2.Satellite_ReEntry_Popup, "_reentry_info_text"));
            ((Satellite_ReEntry_Popup)Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.Satellite_ReEntry_Popup)).OnClickRegister();
            // Read under the server's lock: its answer writes the re-entry's number before it takes the ticket and the prize back.
            Assert.True(Frames.PlayUntil(() => { lock (GameRequestTests.s_world) return 2 == t.Entry(_account.user_no).entry_no; }));
            Assert.Equal(new long[] { 0, 0 }, new[] { _account.Balance(ItemKind.stage_2_ticket), _account.Balance(ItemKind.stage_final_ticket) });

            // Out again with the one re-entry used: the tournament is finished for the player.
            Operator("tour bust 102 " + _account.email);
            OpenInfo(t);
            Assert.True(Frames.PlayUntil(() => BottomButton(4)));
            Assert.False(BottomButton(1));
        }

        [Fact]
        public void EndedTournamentShowsRanksAndPrizes()
        {
            Tournament t = GameRequestTests.s_world.Tour(103);
            _account.AddBalance(ItemKind.tdollar, 22000);
            Register(t);
            Operator("tour start 103");
            Operator("tour end 103");
            Assert.Equal(100000, _account.Balance(ItemKind.tdollar));

            OpenInfo(t);
            Click(PopupType2.TourInfo, "_panelScroll/_panelViews[1]/_tab/button");
            string Row(string part) => Text(PopupType2.TourInfo, "_panelScroll/_scroll/Content/_panelViews[1](Clone)/_playerPanel/_scroll/Content/TourInfoPlayerItem(Clone)/" + part);
            Assert.True(Frames.PlayUntil(() => "1" == Row("_rankText")));
            Assert.Equal(_account.nickname, Row("_playerText"));
        }

        [Fact]
        public void PrizeTabsPayoutButtonListsThePayoutStructureOfTheTournamentsType()
        {
            // The prize tab learns the tournament's payout type (91/2191); its button opens that type's structure.
            OpenInfo(GameRequestTests.s_world.Tour(103));
            Click(PopupType2.TourInfo, "_panelScroll/_panelViews[3]/_tab/button");
            Click(PopupType2.TourInfo, "_panelScroll/_scroll/Content/_panelViews[3](Clone)/_value/_payoutButton");
            Assert.True(Frames.PlayUntil(() => "100.00%" == Text(PopupType2.Tournament_PayOut_MTT, "_prize_panel/_view/Content/_goItem/_prize_text")));
            Assert.Equal("2~6", Text(PopupType2.Tournament_PayOut_MTT, "_place_paid_panel/_view/Content/_goItem/_entries_text"));
            // Every band shows, and a band's row lists each of its places (type 15's 7~19 pays two).
            Transform bands = Popup(PopupType2.Tournament_PayOut_MTT).Find("_place_paid_panel/_view/Content");
            Assert.Equal("7~19", bands.GetChild(1).Find("_entries_text").GetComponent<Text>().text);
            bands.GetChild(1).GetComponent<MttPayOutPopup_Place_Paid_Item>().OnClickBtn();
            Transform places = Popup(PopupType2.Tournament_PayOut_MTT).Find("_prize_panel/_view/Content");
            Assert.True(Frames.PlayUntil(() => "65.00% 35.00%" == string.Join(" ", places.Cast<Transform>().Where(row => row.gameObject.activeSelf)
                .Select(row => row.Find("_prize_text").GetComponent<Text>().text))));
        }
    }

    /// <summary>
    /// A tournament's table: the game-server stand-in plays the started tournament 104 (rebuys, add-on, a
    /// knockout bounty) with the player's window, through tortenia's relay frames, and bob, whom it plays itself.
    /// </summary>
    [Collection("Game")]
    public class TournamentTableTests : IDisposable
    {
        private const long Key = 78;
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "tourplay-" + Guid.NewGuid().ToString("N"));
        private readonly World _world;
        private readonly ApiServer _api;
        private readonly LobbyServer _ls;
        private readonly Account _player;
        private readonly Tournament _t;
        private readonly GameTable _table;

        public TournamentTableTests()
        {
            GameHand.Pause = GameHand.BotPause = 20;
            // The next hand doesn't wait the windows' time to show their cards.
            GameHand.EndWait = 500;
            TournamentPlay.FinalSeconds = 0;
            Directory.CreateDirectory(_dir);
            _world = World.Load(Path.Combine(_dir, "state.json"));
            _player = _world.AddAccount("player@example.com", "secret");
            _player.AddBalance(ItemKind.tdollar, 5000);
            _t = _world.Tour(104);
            foreach (Account a in new[] { _player, _world.AddAccount("bob@example.com", "secret") })
                _t.entries.Add(new TourEntry { user_no = a.user_no, nickname = a.nickname, stack = _t.start_chip });
            _api = Server.Program.StartServers(_world, 0, 0, out _ls);
            Commands.Execute(_world, _ls, "tour start 104");
            _table = _world.Table(_t.Entry(_player.user_no).table_no);
        }

        public void Dispose()
        {
            lock (_world)
            {
                _world.Path = null;
                _t.entries.ForEach(e => e.timer?.Dispose());
            }
            _api.Stop();
            _ls.Stop();
            Directory.Delete(_dir, true);
            GameHand.EndWait = 10000;
        }

        private static void Send(TestClient client_, pk_encoder packet_)
        {
            Assert.Equal(_e_error.no_error, client_.Net.session_send(Key, ClubAnswers.Blank(packet_)));
        }

        // The player's window at the tournament's table: logged in to the lobby server, its relay session joined to the table.
        private TestClient OpenTable()
        {
            TestClient client = new TestClient();
            client.Connect(_api.LsPort);
            _player.access_token = Account.NewKey();
            client.Net.ls_send(ClubAnswers.Blank(new ProfileMessages.P_CONN_Login_V2_REQ { login_ty = LoginKind.login, login_pw = _player.access_token }));
            Assert.True(client.WaitFor(() => "" != _player.session_key));
            Assert.Equal(_e_error.no_error, client.Net.session_create(Key, "127.0.0.1", _api.LsPort));
            Assert.Equal(_e_error.no_error, client.Net.session_connect(Key, 0));
            Assert.True(client.WaitFor(() => client.Events.Contains("relay connected " + Key)));
            Send(client, new PacketTypes.P_Connect_REQ { si_no = TableTypeId.HO_MTT, tour_no = 104, tableNo = (int)_table.table_no, userNo = _player.user_no,
                otp_login_session_key = _player.session_key });
            Assert.Equal(ErrorCode.no_error, client.Next<ClubPackets2.P_Table_Enter_Complete_INFO>().err_cd);
            return client;
        }

        // The player acts with flag_ on each turn, ends a river's squeeze and each result, until done_.
        private void Play(TestClient client_, CoButtonFlags flag_, Func<bool> done_)
        {
            Assert.True(client_.WaitFor(() =>
            {
                lock (_world)
                {
                    if (done_())
                        return true;
                }
                if (null != client_.Take<PokerPackets3.P_Select_CMD>())
                    Send(client_, new PokerPackets3.P_Select_REQ { btnFlags = (uint)flag_ });
                if (null != client_.Take<PokerPackets3.P_Card_Squeeze_Start_CMD>())
                    Send(client_, new PokerPackets3.P_Card_Squeeze_End_CMD());
                if (null != client_.Take<PokerPackets3.P_Result_INFO>())
                    Send(client_, new ClubPackets2.P_Stage_End_Complete_REQ { stageNo = _table.stage_no });
                return false;
            }, 30000));
        }

        [Fact]
        public void TheTableIsTheFinalTableAndItsBlindsRiseWithTheTournamentsLevel()
        {
            using (TestClient client = OpenTable())
            {
                Assert.Equal(new[] { "player", "bob" }.OrderBy(n => n), client.Next<TournamentPackets.P_TGM_Enter_Final_Table_INFO>().datas.Select(d => d.user_nickname).OrderBy(n => n));
                Assert.Equal(1, client.Next<TournamentPackets.P_TGM_Level_NOTI>().curLevel);
                Play(client, CoButtonFlags.CO_BTN_FOLD, () => 1 == _world.hands.Count);

                // The next level's time: the next hand tells it and posts its blinds (blind set 4: 150/300, ante 40).
                _t.time_start -= 3 * 60;
                Play(client, CoButtonFlags.CO_BTN_FOLD, () => 2 <= _table.stage_no);
                TournamentPackets.P_TGM_Level_NOTI level = client.Next<TournamentPackets.P_TGM_Level_NOTI>();
                Assert.Equal(new long[] { 2, 150, 300, 40 }, new long[] { level.curLevel, level.curSB, level.curBB, level.curAnte });
                Assert.True(client.WaitFor(() => 300 == client.Take<PokerPackets3.P_Blind_INFO>()?.rBlind.betChip, 10000));

                // A window that left its table (a re-entry) joins again with table 0: it gets the table its player sits at.
                Send(client, new PacketTypes.P_Connect_REQ { si_no = TableTypeId.HO_MTT, tour_no = 104, userNo = _player.user_no, otp_login_session_key = _player.session_key });
                client.Next<ClubPackets2.P_Table_Enter_Start_INFO>();
                Assert.Equal(_table.table_no, client.Next<ClubPackets2.P_Table_Enter_Start_INFO>().table_no);
            }
        }

        [Fact]
        public void AnAllInPutsTheLoserOutWithItsPlaceAndEndsTheTournamentWithThePrizeAndBounty()
        {
            _t.rebuys = 0;
            using (TestClient client = OpenTable())
            {
                Play(client, CoButtonFlags.CO_BTN_ALLIN, () => TableSessionEvent.end == _t.state);
                TourEntry mine = _t.Entry(_player.user_no), loser = _t.entries.Single(e => 2 == e.rank);
                TournamentPackets.P_TGM_Bounty_Result_INFO bounty = client.Next<TournamentPackets.P_TGM_Bounty_Result_INFO>();
                Assert.Equal(new[] { (sbyte)loser.seat }, bounty.bust_out_list);
                Assert.Equal(200, bounty.datas.Single().bounty_prize);

                // The player's place and prize: the pool of both buy-ins to the first, with the loser's bounty.
                TournamentPackets.P_TGM_Reward_NOTI reward = client.Next<TournamentPackets.P_TGM_Reward_NOTI>();
                Assert.Equal(mine.rank, reward.rank);
                Assert.Equal(1 == mine.rank ? new long[] { 1000, 200, 6200 } : new long[] { 0, 0, 5000 }, new[] { reward.prize_amount, reward.bounty_prize, _player.Balance(ItemKind.tdollar) });
                TournamentPackets.P_TGM_Realtime_Result_Final_CMD final = client.Next<TournamentPackets.P_TGM_Realtime_Result_Final_CMD>();
                Assert.Equal(new long[] { 104, 1000, 1000 }, new[] { final.tour_no, final.prize_pool, final.first_prize_amount });
                Assert.Empty(_table.seats);
            }
        }

        [Fact]
        public void AClubTournamentsPlacesArePaidInTheClubsChips()
        {
            Club club = new Club { club_no = 1, club_id = "100001", name = "Aces High" };
            club.members.Add(new ClubMember { user_no = _player.user_no, chip = 500 });
            lock (_world)
            {
                _world.clubs.Add(club);
                _t.club_no = 1;
                _t.Entry(_player.user_no).stack = 6000;
            }
            Commands.Execute(_world, _ls, "tour end 104");
            Assert.Equal(new long[] { 1, 1500, 5000 }, new long[] { _t.Entry(_player.user_no).rank, club.members[0].chip, _player.Balance(ItemKind.tdollar) });
        }

        [Fact]
        public void APlayerOutWhileRebuysLastMayRebuyWhenOffered()
        {
            TableSeat bob = _table.seats.Single(s => s.user_no != _player.user_no);
            bob.chips = _t.Entry(bob.user_no).stack = 1000000000;
            using (TestClient client = OpenTable())
            {
                TournamentPackets.P_TGM_Rebuy_CMD offer = null;
                Play(client, CoButtonFlags.CO_BTN_ALLIN, () => null != (offer = client.Take<TournamentPackets.P_TGM_Rebuy_CMD>()));
                Assert.Equal(new long[] { 550, 5000 }, new[] { offer.require_gold, offer.add_chips });
                Send(client, new TournamentPackets.P_TGM_Rebuy_REQ { type = RebuyAction.play_rebuy_single });
                TournamentPackets.P_TGM_Rebuy_RES res = client.Next<TournamentPackets.P_TGM_Rebuy_RES>();
                Assert.Equal(ErrorCode.no_error, res.err_cd);
                Assert.Equal(5000, client.Next<TournamentPackets.P_TGM_Rebuy_INFO>().user_chip);
                Assert.Equal(4450, _player.Balance(ItemKind.tdollar));

                // A rebuy with chips on the seat is refused.
                Send(client, new TournamentPackets.P_TGM_Rebuy_REQ { type = RebuyAction.play_rebuy_single });
                Assert.Equal(ErrorCode.rebuy_type, client.Next<TournamentPackets.P_TGM_Rebuy_RES>().err_cd);
                Assert.Equal(1, _t.Entry(_player.user_no).rebuys);
            }
        }

        [Fact]
        public void TheAddOnOfferedAtTheRebuyPeriodsEndAddsItsChipsOnce()
        {
            _t.rebuy_minutes = 0;
            using (TestClient client = OpenTable())
            {
                Assert.Equal(AddonType.s_addon, client.Next<TournamentPackets.P_TGM_Addon_CMD>().type);
                Send(client, new TournamentPackets.P_TGM_AddonCheck_REQ { type = AddonType.s_addon });
                TournamentPackets.P_TGM_AddonCheck_RES check = client.Next<TournamentPackets.P_TGM_AddonCheck_RES>();
                Assert.Equal(new long[] { 550, 5000 }, new long[] { check.require_gold, check.add_chips });
                Send(client, new TournamentPackets.P_TGM_Addon_REQ { type = AddonType.s_addon });
                Assert.Equal(ErrorCode.no_error, client.Next<TournamentPackets.P_TGM_Addon_RES>().err_cd);

                // Taken during the hand, the chips land at its end.
                TournamentPackets.P_TGM_Addon_INFO info = null;
                Play(client, CoButtonFlags.CO_BTN_FOLD, () => null != (info = client.Take<TournamentPackets.P_TGM_Addon_INFO>()));
                Assert.Equal(5000, info.change_chip);
                Assert.Equal(_table.seats.Single(s => s.user_no == _player.user_no).chips, info.user_chip);
                Send(client, new TournamentPackets.P_TGM_Addon_REQ { type = AddonType.s_addon });
                Assert.Equal(ErrorCode.addon_type, client.Next<TournamentPackets.P_TGM_Addon_RES>().err_cd);
                Assert.Equal(4450, _player.Balance(ItemKind.tdollar));
            }
        }
    }
}
