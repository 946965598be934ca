/*
 * Drives the club and tournament screens end to end over a real socket. A class-wide fixture
 * starts a LobbyServer with handlers for two club requests, creates the services the screens
 * resolve and connects NetworkHub to it before any test runs. Tests either send the game's own
 * requests or publish packets straight to the messenger, play frames until the answers land in
 * ClubLobbyManager, ClubService view models or the tournament panel, and then compare what those
 * expose. Blank fills null strings so nested packets can be written, and the fixture's Dispose
 * takes the link down and stops the server.
 */
using System;
using System.Reflection;
using Loxodon.Framework.Contexts;
using Loxodon.Framework.Services;
using Server;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Club and tournament screens: the lobby server stand-in answers the game's own
    /// requests, NetworkHub routes the answers to the game's handlers, and the screens' view models
    /// read them back.
    /// </summary>
    [Collection("Game")]
    public class ClubTests : IClassFixture<ClubTests.Lobby>
    {
        /// <summary>
        /// xUnit builds this once for the class and hands it to the constructor, so the handlers
        /// installed here answer their requests for every test in the class, and later tests reuse
        /// the same club 11 data.
        /// </summary>
        public class Lobby : IDisposable
        {
            public readonly LobbyServer Server = new LobbyServer();
            /// <summary>
            /// The application-wide container, so the services created below are the same instances
            /// the game's packet handlers resolve.
            /// </summary>
            public readonly IServiceContainer Container = Context.GetApplicationContext().GetContainer();

            public Lobby()
            {
                // Main lobby start: echoes the request's uid and flag back, then lists two clubs.
                // Club 11 has role R and a membership ending three days from now; club 22 has role
                // M, union 5 and a membership that ended a day ago, which gives the expiry checks
                // one case each way.
                Server.On(93, 1013, (c, po, key) =>
                {
                    var req = new ClubPackets3.P_Club_Main_Lobby_Start_REQ();
                    Assert.True(req.read(po));
                    var res = new ClubPackets3.P_Club_Main_Lobby_Start_RES { request_uid = req.request_uid, is_requset_club_list = req.is_requset_club_list };
                    res.list.Add(new ClubPackets._s_club_lobby_data { club_no = 11, club_name = "Aces", role = "R", club_chip = 123456, membership_level = 2, membership_expire_time = DateTimeOffset.UtcNow.AddDays(3).ToUnixTimeSeconds() });
                    res.list.Add(new ClubPackets._s_club_lobby_data { club_no = 22, club_name = "Kings", role = "M", union_no = 5, membership_expire_time = DateTimeOffset.UtcNow.AddDays(-1).ToUnixTimeSeconds(), club_cover_img_prev = "kings.png" });
                    c.Send(res);
                });
                // Club lobby view: answers for whichever club and union the request names, with a
                // balance of 50000 and 123456 chips. Blank runs first on club_data and user_data
                // so every string the lines below leave unset is written as "".
                Server.On(93, 1303, (c, po, key) =>
                {
                    var req = new ClubPackets3.P_Club_Lobby_View_Start_REQ();
                    Assert.True(req.read(po));
                    var res = new ClubPackets3.P_Club_Lobby_View_Start_RES { request_uid = req.request_uid, use_jackpot = true };
                    Blank(res.club_data).club_no = req.club_no;
                    res.club_data.club_name = "Aces";
                    res.club_data.union_no = req.union_no;
                    Blank(res.user_data).role = "R";
                    res.user_data.club_balance = 50000;
                    res.user_data.club_chip = 123456;
                    c.Send(res);
                });
                // Port 0 lets the server pick a free port; the port it returns is the one
                // NetworkHub is pointed at below.
                int port = Server.Start(0);

                // As InitScene registers the services, and the lobby-server info points NetworkHub at the server.
                Container.GetOrCreate<SessionController>();
                Container.GetOrCreate<ClubService>();
                Container.GetOrCreate<TourRegistry>();
                NetworkHub.Domains.ConnectWithDomains("127.0.0.1", "", port, false);
                var connect = NetworkHub.ConnectAsync().GetAwaiter();
                // The connect task completes only as frames play, so frames are played until it is
                // done, with 15000 as the limit, and the task's result must then be true.
                Assert.True(Frames.PlayUntil(() => connect.IsCompleted, 15000));
                Assert.True(connect.GetResult());
            }

            // Leaves NetworkHub's lobby link down for the next test class, as a logout does.
            public void Dispose()
            {
                Frames.Disconnect();
                Server.Stop();
            }
        }

        private readonly Lobby _lobby;

        public ClubTests(Lobby lobby)
        {
            _lobby = lobby;
        }

        // Packet strings start null; the wire needs them written.
        private static T Blank<T>(T packet)
        {
            // Only the public fields of T are visited, and a string is replaced only while it is
            // null, so values a caller already set survive. Nested objects are not walked into,
            // which is why the tests call Blank on each nested part separately.
            foreach (FieldInfo f in typeof(T).GetFields())
            {
                if (f.FieldType == typeof(string) && f.GetValue(packet) == null)
                    f.SetValue(packet, "");
            }
            return packet;
        }

        [Fact]
        public void ClubLobbyFillsFromItsPacketsAndTheClubScreensReadIt()
        {
            // The handler applies the list, then refreshes the main lobby's page, which the Main scene
            // would give it (no scene here: that refresh fails and is logged).
            ClubLobbyManager clubs = Singleton2<ClubLobbyManager>.Instance;
            // Sends the real request; the fixture's handler answers it over the socket.
            NetworkHub.Sender.StartMainLobby();
            // Club 22's cover image is set only on that entry, so reading it back means the list
            // has reached the manager.
            Assert.True(Frames.PlayUntil(() => clubs.GetClubLobbyData(22)?.club_cover_img_prev == "kings.png"));
            Assert.Equal(2, clubs.GetClubLobbyDataCount());
            Assert.Equal("Kings", clubs.GetClubName(22));
            Assert.Equal(5, clubs.GetUnionNo(22));
            // Role M together with union 5 counts as a union member, while role R with no union
            // counts as Club.
            Assert.Equal(MembershipRole.UnionMember, clubs.GetMembershipType(22));
            Assert.Equal(MembershipRole.Club, clubs.GetMembershipType(11));
            // Club 11 expires three days ahead and is not expired, club 22 ended a day ago and is,
            // and club 99, absent from the list, is not reported as expired.
            Assert.False(clubs.IsClubMembershipExpired(11));
            Assert.True(clubs.IsClubMembershipExpired(22));
            Assert.False(clubs.IsClubMembershipExpired(99));

            // Opening club 11's lobby fills its lobby model and the club's chip view models.
            ClubViewModel club = _lobby.Container.Resolve<ClubService>().GetClubModel(11);
            // The view model is fetched before the request, and the wait below watches that same
            // object until the answer's 123456 chips reach it.
            NetworkHub.Sender.StartClubLobbyView(11, 0);
            Assert.True(Frames.PlayUntil(() => club.ClubChip.ClubChip.Value == 123456L));
            Assert.True(clubs.HasClubDetail(11));
            Assert.Equal("Aces", clubs.GetLobbyData(11).CurrentClubInfo.club_data.club_name);
            // The club_balance of 50000 shows as "500": balances are held in hundredths, and 50000
            // / 100 = 500.
            Assert.Equal("500", club.ClubChip.Balance.Display);
        }

        [Fact]
        public void ClubChipsShowAsTheirClubsRulesSay()
        {
            // The main lobby list as the handler hands it to the club service.
            var lobbyStart = new ClubPackets3.P_Club_Main_Lobby_Start_RES();
            lobbyStart.list.Add(new ClubPackets._s_club_lobby_data { club_no = 31, role = "R", club_chip = 2500050 });
            lobbyStart.list.Add(new ClubPackets._s_club_lobby_data { club_no = 32, role = "S", club_chip = 700 });
            lobbyStart.list.Add(new ClubPackets._s_club_lobby_data { club_no = 33, role = "S", club_chip = 700, union_no = 7 });
            lobbyStart.list.Add(new ClubPackets._s_club_lobby_data { club_no = 34, role = "S", club_chip = 700, union_no = 7, is_union_master = true });
            // Publishing on the messenger skips the socket: the club service receives the list as
            // though the handler had read it, and no frames are played before the asserts.
            NetworkHub.Messenger.Publish(lobbyStart);
            ClubService service = _lobby.Container.Resolve<ClubService>();
            // Each call builds a fresh chip view model over the club's model, passing false, and
            // returns its chip display text.
            string Shown(int clubNo) => new ClubChipViewModel2(service.GetClubModel(clubNo), false).Chip.Display;

            // A player sees the club chips, in hundredths; a master's are unlimited, outside a union or as its master.
            Assert.Equal("25,000.5", Shown(31));
            Assert.Equal("label_club_chip_unlimited", Shown(32));
            // Role S inside union 7 without being its master shows "0", not the "7" that 700
            // hundredths would give.
            Assert.Equal("0", Shown(33));
            Assert.Equal("label_club_chip_unlimited", Shown(34));
            // The union number alone is enough to give club 33 the UnionMember state.
            Assert.Equal(MembershipRole.UnionMember, service.GetClubModel(33).ClubState.Value);
        }

        [Fact]
        public void ATicketRecipientRowShowsForAMemberAndHidesWithoutOne()
        {
            UnityEngine.Resources.RegisterPrefab("ClubTests/SendTicketConfirmItem", typeof(UnityEngine.RectTransform), typeof(RALVEREL.SendTicketConfirmItemView));
            var row = UnityEngine.Object.Instantiate(UnityEngine.Resources.Load<RALVEREL.SendTicketConfirmItemView>("ClubTests/SendTicketConfirmItem"));
            // A member item for club 11 makes the row active; assigning null deactivates it.
            row.AssignItemWithToggle(new ClubMemberItem(11, _lobby.Container));
            Assert.True(row.gameObject.activeSelf);
            row.AssignItemWithToggle(null);
            Assert.False(row.gameObject.activeSelf);
            // AssignItemForView with a member is followed at once by null, and only the hidden end
            // state is checked.
            row.AssignItemForView(new ClubMemberItem(11, _lobby.Container));
            row.AssignItemForView(null);
            Assert.False(row.gameObject.activeSelf);
        }

        [Fact]
        public void AWaitingPlayersLabelShowsItsColourBar()
        {
            // The colour table holds no label colours here; the test's one stands for the table's.
            var colours = UnityEngine.Resources.Load<RALVEREL.ColorTableObject>("ScriptableObject/ColorTable");
            // The table's own tags are kept and put back right after binding, so later tests see
            // the table unchanged; the bar's colour is applied during the bind, so the asserts
            // below still see red.
            var tags = colours._labelTags;
            colours._labelTags = new System.Collections.Generic.List<RALVEREL.ColorTableObject.LabelTag> { new RALVEREL.ColorTableObject.LabelTag { _tag = UnityEngine.Color.red } };
            var row = UnityEngine.Object.Instantiate(UnityEngine.Resources.Load<RALVEREL.Waiting_Player>("ClubTests/WaitingPlayer"));
            // Label number 3 is what selects a colour bar for this player.
            row.BindUserDataLabel104(false, 11, new ClubPackets._s_table_view_user_data { name = "bob", country_code = "US", label_num = 3 });
            colours._labelTags = tags;
            // The child is looked up by its name as spelled in the prefab.
            UnityEngine.UI.Image bar = row.transform.Find("_lable_color_line").GetComponent<UnityEngine.UI.Image>();
            Assert.True(bar.gameObject.activeSelf);
            Assert.Equal(UnityEngine.Color.red, bar.color);
        }

        [Fact]
        public void TournamentDetailFollowsItsPackets()
        {
            // Holds the connection the detail request arrived on, so the test can later push
            // change notices to the client over it.
            LobbyConnection client = null;
            // Added to the class's shared server. The answer echoes tour, club and view uid, with
            // buyin 10000, fee 1000, start chips 20000, registration open and 12 entrants.
            _lobby.Server.On(91, 1031, (c, po, key) =>
            {
                var req = new LiveTourPackets.P_MTT_Detail_Info_Start_REQ();
                Assert.True(req.read(po));
                var res = new LiveTourPackets.P_MTT_Detail_Info_Start_RES { request_uid = req.request_uid, tour_no = req.tour_no, club_no = req.club_no, view_uid = req.view_uid };
                res.baseData.tour_no = req.tour_no;
                res.baseData.buyin = 10000;
                res.baseData.fee = 1000;
                res.baseData.start_chip = 20000;
                res.updateData.state = TableSessionEvent.Registration;
                res.updateData.join_user_cnt = 12;
                Blank(res.updateData.next_rank_prize);
                client = c;
                c.Send(res);
            });
            var tour = new TournamentInfo2(_lobby.Container, 11, 77, TableTypeId.HO_MTT, "Sunday", "", LevelStage.none, TableGroup.none, DayStage.none, 0, false);
            var detail = new TournamentDetailPanel(_lobby.Container, tour, -1);
            // Counts the panel's resize requests; each packet the panel applies raises one, which
            // is how the test knows an answer or change has been handled.
            int laidOut = 0;
            detail.ResizeRequest.Raised += (sender, e) => laidOut++;
            detail.BindCommands();
            // Showing the panel is what sends the detail request for tour 77.
            detail.ShowPanelCommand.Execute(null);

            // After the first answer, Registration maps to Register. The fee and buy-in are in
            // hundredths, so 10000 + 1000 shows as "100 + 10" and their sum 11000 as "110".
            Assert.True(Frames.PlayUntil(() => laidOut == 1));
            Assert.Equal(TournamentDetailPanel.TournamentStatus.Register, detail.Status.Value);
            Assert.Equal("100 + 10", detail.SubField[(int)ShareField.BuyIn].Text);
            Assert.Equal("110", detail.MainField[(int)PrizeInfoFlags.BuyIn].Text);
            Assert.Equal("12", detail.MainField[(int)PrizeInfoFlags.Entry].Text);
            // The play section stays hidden while the tournament is only registering.
            Assert.False(detail.PlayModel.IsShow.Value);

            // Every detail view model hears every tournament's changes; another's end leaves this one as it was.
            var other = new LiveTourPackets.P_MTT_Detail_Change_INFO { tour_no = 78, club_no = 11 };
            other.detailChange.state = TableSessionEvent.end;
            Blank(other.detailChange.next_rank_prize);
            // Sent on the same connection before tour 77's change, so it is read first; the
            // asserts after the second resize show it left this panel's status and fields as they
            // were.
            client.Send(other);

            // Play starts with late registration open: the detail follows the change.
            var change = new LiveTourPackets.P_MTT_Detail_Change_INFO { tour_no = 77, club_no = 11 };
            change.detailChange.state = TableSessionEvent.Playing;
            change.detailChange.lr_state = TimerState.time;
            change.detailChange.curr_blind_sb = 100;
            change.detailChange.curr_blind_bb = 200;
            change.detailChange.join_user_cnt = 12;
            change.detailChange.remain_user_cnt = 9;
            Blank(change.detailChange.next_rank_prize);
            client.Send(change);
            Assert.True(Frames.PlayUntil(() => laidOut == 2));
            // Playing with lr_state time maps to LateReg. The blinds 100 and 200 show as "100 /
            // 200", the remaining-player field turns on and the buy-in field turns off.
            Assert.Equal(TournamentDetailPanel.TournamentStatus.LateReg, detail.Status.Value);
            Assert.True(detail.PlayModel.IsShow.Value);
            Assert.Equal("100 / 200", detail.PlayModel.CurrentBlind.Value);
            Assert.True(detail.MainField[(int)PrizeInfoFlags.LeftPlayer].Active);
            Assert.False(detail.MainField[(int)PrizeInfoFlags.BuyIn].Active);
            // The panel is disposed at the end of the test.
            detail.Dispose();
        }
    }
}
