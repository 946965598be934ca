/*
 * Integration tests that start the real lobby and API servers on a throwaway world and drive them
 * as clients would. They cover table chat, the waiting list, host options, kick and disband,
 * throwables, sit-out echoes, the real-time result, buy-in approval and per-account labels. Each
 * test builds its world in the constructor, then opens links with Open. Open logs an account in
 * and, when asked, enters table 1 through a relay session keyed by Gc. Recv then waits for the one
 * packet a step expects and takes it off that link's list. Tests also change the world's objects
 * directly between requests to set up each case.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Server;
using tortenia;
using Xunit;

namespace Tests
{
    /// <summary>
    /// A table's talk and company: the game-server stand-in answers, through tortenia's relay frames, chat, the
    /// waiting list, the host's options and kick, the real-time result; the lobby server keeps labels and notes per account;
    /// a seated member's own Smart HUD box in his table's window.
    /// </summary>
    public class TableSocialTests : IDisposable
    {
        /// <summary>
        /// A fresh directory per instance; xUnit builds a new instance for every test, so each test
        /// gets its own world file and servers.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "social-" + Guid.NewGuid().ToString("N"));
        private readonly World _world;
        private readonly ApiServer _api;
        private readonly LobbyServer _ls;
        private readonly int _port;
        private readonly Account _owner;
        private readonly Account _bob;
        private readonly GameTable _table;
        private readonly List<TestClient> _clients = new List<TestClient>();

        /// <summary>
        /// Builds one club with the owner as Master and bob as a plain member. It has one table
        /// holding bob at seat 1 with 2500 chips. The blinds are 10/20 and min_buyin_multiply is
        /// 50, so the minimum buy-in the waiting test expects is 50 × 20 = 1000. game_length_minute
        /// 60 makes the expected expire time created_ms / 1000 + 3600.
        /// </summary>
        public TableSocialTests()
        {
            Directory.CreateDirectory(_dir);
            _world = World.Load(Path.Combine(_dir, "state.json"));
            _owner = _world.AddAccount("player@example.com", "secret");
            _bob = _world.AddAccount("bob@example.com", "secret");
            Club club = new Club { club_no = 1, club_id = "100001", name = "Aces High" };
            club.members.Add(new ClubMember { user_no = _owner.user_no, role = ClubPermissions.RoleCodes.Master });
            club.members.Add(new ClubMember { user_no = _bob.user_no });
            _world.clubs.Add(club);
            _table = new GameTable { table_no = 1, club_no = 1, created_ms = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() };
            // max_players is 2 with one seat taken, so tests that need a full or an open table
            // change it before opening a link.
            _table.option = new ClubPackets._s_club_ringgame_option { club_no = 1, SeatNo = TableTypeId.HO_RING, name = "Friday Game",
                SmallBlind = 10, BigBlind = 20, min_buyin_multiply = 50, max_buyin_multiply = 200, max_players = 2, game_length_minute = 60, auto_extention_cnt = 2 };
            _table.seats.Add(new TableSeat { seat_idx = 1, user_no = _bob.user_no, chips = 2500, state = 0x90 });
            _world.tables.Add(_table);
            // Both ports are passed as 0, and the lobby port the links use is read back from the
            // started server.
            _api = Server.Program.StartServers(_world, 0, 0, out _ls);
            _port = _api.LsPort;
        }

        /// <summary>
        /// Links are closed before the servers stop. A failed directory delete that throws
        /// IOException is swallowed, so teardown alone never fails a test.
        /// </summary>
        public void Dispose()
        {
            _clients.ForEach(c => c.Dispose());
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

        /// <summary>
        /// The relay session key is the same for every link. It also goes as gc_key in lobby
        /// requests and appears in the "relay connected 7" event Open waits for.
        /// </summary>
        private const long Gc = 7;

        // A lobby link logged in as the account (its auto-login password), with the table open through the relay when asked.
        private TestClient Open(Account account_, bool table_ = true)
        {
            // Registered before connecting so Dispose closes the link even when a later assert
            // throws.
            TestClient client = new TestClient();
            _clients.Add(client);
            client.Connect(_port);
            // A new auto-login key is set on the account object before the login request carries
            // it. This lets the same account be opened more than once in a test.
            account_.auto_login_pw = Account.NewKey();
            client.Net.ls_send(new ProfileMessages.P_CONN_Login_V2_REQ { login_ty = LoginKind.auto_login, login_pw = account_.auto_login_pw });
            Recv<ProfileMessages.P_CONN_Login_V2_RES>(client, 90, 21012);
            if (!table_)
                return client;
            client.Net.session_create(Gc, "127.0.0.1", 7000);
            client.Net.session_connect(Gc, 0);
            Assert.True(client.WaitFor(() => client.Events.Contains("relay connected " + Gc)));
            client.Net.session_send(Gc, new PacketTypes.P_Connect_REQ { tableNo = 1, userNo = account_.user_no, otp_login_session_key = account_.session_key });
            Recv<ClubPackets2.P_Table_Enter_Complete_INFO>(client, 12, 1102);
            return client;
        }

        // The next packet of that id the link got (relayed or not), taken off its list.
        private static T Recv<T>(TestClient client_, ushort high_, ushort low_) where T : pk_encoder, new()
        {
            PacketObject po = null;
            // Polls the link's list through a snapshot array until a packet carries high_ at byte
            // 2 and low_ at byte 4. The failure message names the pair. The first match in the
            // snapshot is taken, so two sends with the same id are read oldest first.
            Assert.True(client_.WaitFor(() => null != (po = client_.Packets.ToArray().FirstOrDefault(p =>
                BitConverter.ToUInt16(p.GetBytes(), 2) == high_ && BitConverter.ToUInt16(p.GetBytes(), 4) == low_))), high_ + "/" + low_);
            // Removing the packet lets the next Recv for the same id find the following one rather
            // than this one again.
            client_.Packets.Remove(po);
            T packet = new T();
            // Byte 8 equal to 1 marks a relayed frame, read with read_relay; any other value uses
            // the plain read.
            Assert.True(1 == po.GetBytes()[8] ? packet.read_relay(po) : packet.read(po));
            return packet;
        }

        [Fact]
        public void ChatGoesToEveryoneAtTheTableAndIsKeptForWhoComesLater()
        {
            // The owner is not seated at this point, so his chat line carries seat_idx -1. Bob
            // sits at seat 1, so his carries 1.
            TestClient owner = Open(_owner);
            TestClient bob = Open(_bob);
            owner.Net.session_send(Gc, new ClubPackets2.P_Chat_REQ { type = ChatItemKind.chat_bubble, msg = "good luck" });
            Assert.Equal(ErrorCode.no_error, Recv<ClubPackets2.P_Chat_RES>(owner, 12, 2102).err_cd);
            Assert.Equal("good luck", Recv<ClubPackets2.P_Chat_INFO>(owner, 12, 2103).data.msg);
            PokerMessages.P_Chat_Data line = Recv<ClubPackets2.P_Chat_INFO>(bob, 12, 2103).data;
            Assert.Equal(new object[] { "good luck", _owner.user_no, "player", (sbyte)-1 }, new object[] { line.msg, line.user_no, line.nickname, line.seat_idx });
            bob.Net.session_send(Gc, new ClubPackets2.P_Chat_REQ { type = ChatItemKind.Emoji, msg = "3" });
            Assert.Equal((sbyte)1, Recv<ClubPackets2.P_Chat_INFO>(owner, 12, 2103).data.seat_idx);

            // A third account entering after two lines gets both lines in one 12/2104 packet, in
            // the order they were sent.
            TestClient later = Open(_world.AddAccount("carol@example.com", "secret"));
            Assert.Equal(new[] { "good luck", "3" }, Recv<ClubPackets2.P_Chat_Enter_INFO>(later, 12, 2104).datas.Select(d => d.msg));
        }

        [Fact]
        public void ChatRefusesBlankLinesAndTextWhereTheHostRestrictsChat()
        {
            // With restrict_chat_yn set, the same owner gets no_permission for a chat bubble. An
            // emoji still goes through, and only a blank one is refused as an invalid parameter.
            _table.option.restrict_chat_yn = true;
            TestClient owner = Open(_owner);
            owner.Net.session_send(Gc, new ClubPackets2.P_Chat_REQ { type = ChatItemKind.chat_bubble, msg = "hi" });
            Assert.Equal(ErrorCode.no_permission, Recv<ClubPackets2.P_Chat_RES>(owner, 12, 2102).err_cd);
            owner.Net.session_send(Gc, new ClubPackets2.P_Chat_REQ { type = ChatItemKind.Emoji, msg = " " });
            Assert.Equal(ErrorCode.common_invalid_parameter, Recv<ClubPackets2.P_Chat_RES>(owner, 12, 2102).err_cd);
            owner.Net.session_send(Gc, new ClubPackets2.P_Chat_REQ { type = ChatItemKind.Emoji, msg = "2" });
            Assert.Equal(ErrorCode.no_error, Recv<ClubPackets2.P_Chat_RES>(owner, 12, 2102).err_cd);
            // Only the accepted emoji is kept in the table's chat list.
            Assert.Single(_table.chats);
        }

        [Fact]
        public void LabelsAndNotesAreTheAccountsOwn()
        {
            // Opened without the table: labels and notes are lobby requests and need no relay
            // session.
            TestClient owner = Open(_owner, false);
            owner.Net.ls_send(new ProfileMessages.P_Profile_Game_Player_Label_Edit_REQ { gc_key = Gc, opponent_user_no = _bob.user_no, label_num = 3 });
            Assert.Equal(ErrorCode2.no_error, Recv<ProfileMessages.P_Profile_Game_Player_Label_Edit_RES>(owner, 90, 1272).err_cd);
            owner.Net.ls_send(new ProfileMessages.P_Profile_Game_Player_Note_Edit_REQ { opponent_user_no = _bob.user_no, note = "calls light" });
            Assert.True(Recv<ProfileMessages.P_Profile_Game_Player_Note_Edit_RES>(owner, 90, 1274).exist_note_yn);
            // Label 3 was accepted above, and 11 is refused as an invalid parameter.
            owner.Net.ls_send(new ProfileMessages.P_Profile_Game_Player_Label_Edit_REQ { gc_key = Gc, opponent_user_no = _bob.user_no, label_num = 11 });
            Assert.Equal(ErrorCode2.common_invalid_parameter, Recv<ProfileMessages.P_Profile_Game_Player_Label_Edit_RES>(owner, 90, 1272).err_cd);
            owner.Net.ls_send(new ProfileMessages.P_Profile_Save_Labels_REQ { data_list = new List<ClubPackets.P_Profile_Label> { new ClubPackets.P_Profile_Label { label_num = 3, label_name = "fish" } } });
            // Label number 3 comes back at index 2, so the saved list is ordered by label number
            // starting from 1.
            Assert.Equal("fish", Recv<ProfileMessages.P_Profile_Save_Labels_RES>(owner, 90, 1254).lists[2].label_name);

            owner.Net.ls_send(new ProfileMessages.P_Profile_Player_Label_REQ { gc_key = Gc, user_list = new List<long> { _bob.user_no } });
            // The owner's view of bob shows label 3 and a note present.
            ClubPackets.P_Profile_Player_Label mine = Recv<ProfileMessages.P_Profile_Player_Label_RES>(owner, 90, 1262).data_list.Single();
            Assert.Equal(new object[] { (byte)3, true }, new object[] { mine.label_num, mine.is_exist_note });
            // Bob's own label names are all empty, and his label for himself is 0. The owner's
            // labels and names stay with the owner's account.
            TestClient bob = Open(_bob, false);
            bob.Net.ls_send(new ProfileMessages.P_Profile_Load_Labels_REQ());
            Assert.All(Recv<ProfileMessages.P_Profile_Load_Labels_RES>(bob, 90, 1252).data_list, l => Assert.Equal("", l.label_name));
            bob.Net.ls_send(new ProfileMessages.P_Profile_Player_Label_REQ { gc_key = Gc, user_list = new List<long> { _bob.user_no } });
            Assert.Equal(0, Recv<ProfileMessages.P_Profile_Player_Label_RES>(bob, 90, 1262).data_list.Single().label_num);
        }

        [Fact]
        public void WaitingTakesAFullTableAndAClubBalanceForTheMinimumBuyIn()
        {
            // With three places and only bob seated the table is not full, so joining the waiting
            // list is refused.
            _table.option.max_players = 3;
            TestClient owner = Open(_owner);
            owner.Net.session_send(Gc, new ClubPackets2.P_Wait_List_Add_Wait_REQ());
            Assert.Equal(ErrorCode.ls_gs_cant_set_wait_list, Recv<ClubPackets2.P_Wait_List_Add_Wait_RES>(owner, 12, 2422).err_cd);
            // Now one place is taken by bob, so the table is full. The owner's club chip starts at
            // 0, so the refusal reports balance 0 against the 1000 minimum.
            _table.option.max_players = 1;
            owner.Net.session_send(Gc, new ClubPackets2.P_Wait_List_Add_Wait_REQ());
            ClubPackets2.P_Wait_List_Add_Wait_RES poor = Recv<ClubPackets2.P_Wait_List_Add_Wait_RES>(owner, 12, 2422);
            Assert.Equal(new object[] { ErrorCode.ls_gs_buyin_insufficient_chip, 0L, 1000L }, new object[] { poor.err_cd, poor.balance, poor.min_buyin });

            // The member at index 0 is the owner, added first in the constructor. The list is
            // cleared so the next Recv cannot match a packet left from the refused tries.
            _world.clubs[0].members[0].chip = 1000;
            owner.Packets.Clear();
            owner.Net.session_send(Gc, new ClubPackets2.P_Wait_List_Add_Wait_REQ());
            Assert.Equal(ErrorCode.no_error, Recv<ClubPackets2.P_Wait_List_Add_Wait_RES>(owner, 12, 2422).err_cd);
            // After joining, one player is waiting and the owner is registered at place 1.
            ClubPackets2.P_Wait_List_Update_Wait_INFO place = Recv<ClubPackets2.P_Wait_List_Update_Wait_INFO>(owner, 12, 2429);
            Assert.Equal(new object[] { true, 1, true, 1 }, new object[] { place.wait_list_on, place.wait_user_cnt, place.is_reg, place.reg_order_num });
            // A second join is refused as a duplicate. Cancelling twice likewise fails the second
            // time, with not-exist.
            owner.Net.session_send(Gc, new ClubPackets2.P_Wait_List_Add_Wait_REQ());
            Assert.Equal(ErrorCode.ls_gs_already_exist_wait_list, Recv<ClubPackets2.P_Wait_List_Add_Wait_RES>(owner, 12, 2422).err_cd);
            owner.Net.session_send(Gc, new ClubPackets2.P_Wait_List_Cancel_Wait_REQ());
            Assert.Equal(ErrorCode.no_error, Recv<ClubPackets2.P_Wait_List_Cancel_Wait_RES>(owner, 12, 2426).err_cd);
            owner.Net.session_send(Gc, new ClubPackets2.P_Wait_List_Cancel_Wait_REQ());
            Assert.Equal(ErrorCode.ls_gs_not_exist_wait_list, Recv<ClubPackets2.P_Wait_List_Cancel_Wait_RES>(owner, 12, 2426).err_cd);
        }

        [Fact]
        public void HostOptionsStartKickAndDisbandAreTheClubOwnersAloneAndPayTheSeatsBack()
        {
            TestClient owner = Open(_owner);
            TestClient bob = Open(_bob);
            // The expire time sent on entry is created_ms in seconds plus game_length_minute 60 ×
            // 60 = 3600.
            Assert.Equal(_table.created_ms / 1000 + 3600, Recv<ClubPackets2.P_Club_Data_INFO>(owner, 12, 3011).expire_time);
            // Bob is a plain club member, so he is refused both the option read and a kick.
            bob.Net.session_send(Gc, new ClubPackets2.P_Club_Option_REQ());
            Assert.Equal(ErrorCode.not_club_manager, Recv<ClubPackets2.P_Club_Option_RES>(bob, 12, 3014).err_cd);
            bob.Net.session_send(Gc, new ClubPackets2.P_Profile_Kick_Out_REQ { user_no = _owner.user_no, menu_name = "p9" });
            Assert.Equal(ErrorCode.no_permission, Recv<ClubPackets2.P_Profile_Kick_Out_RES>(bob, 12, 2022).err_cd);

            owner.Net.session_send(Gc, new ClubPackets2.P_Club_Option_REQ());
            // The remaining extension count matches the auto_extention_cnt of 2 set in the
            // constructor. Asking for 3 extensions is refused.
            Assert.Equal((byte)2, Recv<ClubPackets2.P_Club_Option_RES>(owner, 12, 3014).auto_extension_remain_cnt);
            owner.Net.session_send(Gc, new ClubPackets2.P_Club_Option_Change_REQ { auto_extension_update = true, auto_extension_cnt = 3 });
            Assert.Equal(ErrorCode.invalid_table_option, Recv<ClubPackets2.P_Club_Option_Change_RES>(owner, 12, 3032).err_cd);
            // Adding 30 minutes moves the expire time from +3600 to 3600 + 1800 = 5400 seconds
            // past creation. Bob, not the owner, is checked for the broadcast.
            owner.Net.session_send(Gc, new ClubPackets2.P_Club_Option_Change_REQ { authorized_buyin_update = true, authorized_buyin = true, extend_duration_add_minute = 30 });
            ClubPackets2.P_Club_Option_Change_INFO changed = Recv<ClubPackets2.P_Club_Option_Change_INFO>(bob, 12, 3033);
            Assert.Equal(new object[] { true, _table.created_ms / 1000 + 5400 }, new object[] { changed.authorized_buyin, changed.expire_time });
            owner.Net.session_send(Gc, new ClubPackets2.P_Club_Game_Start_REQ());
            // The start notice's expire time is checked only as a lower bound: at least started_ms
            // in seconds plus 5400.
            Assert.True(Recv<ClubPackets2.P_Club_Game_Start_INFO>(bob, 12, 3003).expireTime >= _table.started_ms / 1000 + 5400);

            // Kicking bob empties the seats. His 2500 table chips go back to his club balance,
            // which started at 0.
            owner.Net.session_send(Gc, new ClubPackets2.P_Profile_Kick_Out_REQ { user_no = _bob.user_no, menu_name = "p9" });
            Assert.Equal(ErrorCode.no_error, Recv<ClubPackets2.P_Profile_Kick_Out_RES>(owner, 12, 2022).err_cd);
            Assert.Equal(TableNoticeType.notice_kick_out, Recv<ClubPackets2.P_NOTICE_INFO>(bob, 12, 2201).noticeTy);
            Assert.Empty(_table.seats);
            Assert.Equal(2500, _world.Club(1).Member(_bob.user_no).chip);

            // Disbanding stands the seated players up, their chips back in the club's.
            _table.seats.Add(new TableSeat { seat_idx = 0, user_no = _owner.user_no, chips = 1200, state = 0x90 });
            // The owner appears in two hands (winnings 60 and 140) and bob in one (-60). Per
            // player, winnings sort as owner 200, bob -60. total_cnt 2 counts the players, not the
            // three entries. s_idx 1 skips the first row, so the one row returned is bob's, with
            // buy-in 2500 and -60.
            _world.hands.Add(new HandRecord { table_no = 1, players = { new HandRecordPlayer { user_no = _owner.user_no, buyin = 1000, winnings = 60 }, new HandRecordPlayer { user_no = _bob.user_no, buyin = 2500, winnings = -60 } } });
            _world.hands.Add(new HandRecord { table_no = 1, players = { new HandRecordPlayer { user_no = _owner.user_no, winnings = 140 } } });
            owner.Packets.Clear();
            owner.Net.session_send(Gc, new ClubPackets2.P_Club_Option_Change_REQ { table_disband = true });
            Assert.True(Recv<ClubPackets2.P_Club_Option_Change_RES>(owner, 12, 3032).table_disband);
            Assert.Equal(new object[] { 1200L, false }, new object[] { _world.Club(1).Member(_owner.user_no).chip, _world.tables.Contains(_table) });
            // Its result popup asks the game's rows a page at a time, the biggest winnings first; an unknown game is refused.
            int game = Recv<ClubPackets2.P_Realtime_Result_Final_CMD>(owner, 12, 2417).game_option_no;
            owner.Net.ls_send(new ClubPackets3.P_Club_Game_Result_Detail_RG_REQ { gc_key = Gc, game_option_no = game, s_idx = 1, page_size = 5 });
            ClubPackets3.P_Club_Game_Result_Detail_RG_RES result = Recv<ClubPackets3.P_Club_Game_Result_Detail_RG_RES>(owner, 93, 5112);
            ClubPackets.P_Game_Result_Ring row = result.data_list.Single();
            Assert.Equal(new object[] { 2, "bob", 2500L, -60L }, new object[] { result.total_cnt, row.User.nickname, row.buyin_total, row.winnings });
            // Game number 99 matches nothing and is refused as an invalid table.
            owner.Net.ls_send(new ClubPackets3.P_Club_Game_Result_Detail_RG_REQ { gc_key = Gc, game_option_no = 99, page_size = 5 });
            Assert.Equal(ErrorCode2.invalid_table, Recv<ClubPackets3.P_Club_Game_Result_Detail_RG_RES>(owner, 93, 5112).err_cd);
            // The window then leaves the disbanded table as any table.
            owner.Net.session_send(Gc, new PacketTypes.P_Close_REQ());
            Assert.Equal(ErrorCode.no_error, Recv<PacketTypes.P_Close_RES>(owner, 11, 1122).err_cd);
        }

        [Fact]
        public void ThrowablesTakeASeatedMemberAndReachTheOtherSeats()
        {
            // Only the owner gets a membership, valid for one more minute. Bob has none, so his
            // throw is refused.
            _owner.membership = 1;
            _owner.membership_expire_ms = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() + 60000;
            TestClient owner = Open(_owner);
            TestClient bob = Open(_bob);
            bob.Net.session_send(Gc, new ClubPackets2.P_Splash_Item_Use_REQ { item_ty = ItemType.egg });
            Assert.Equal(ErrorCode.invalid_user_membership, Recv<ClubPackets2.P_Splash_Item_Use_RES>(bob, 12, 2446).err_cd);

            // The member enters, then sits down: his window, which now knows its seat, gets the ticket again.
            Assert.True(Recv<ClubPackets2.P_Splash_Ticket_Update_INFO>(owner, 12, 2441).is_on);
            owner.Net.session_send(Gc, new ClubPackets2.P_Seat_REQ { isAdd = true, seatIdx = 0, actSeatState = (uint)SitDownState.SD_SITDOWN });
            Assert.True(Recv<ClubPackets2.P_Splash_Ticket_Update_INFO>(owner, 12, 2441).is_on);
            // Thrown from seat 0, the egg targets the only other occupied seat, bob's 1. Bob
            // receives the notice with the source and target seats.
            owner.Net.session_send(Gc, new ClubPackets2.P_Splash_Item_Use_REQ { item_ty = ItemType.egg });
            Assert.Equal(new sbyte[] { 1 }, Recv<ClubPackets2.P_Splash_Item_Use_RES>(owner, 12, 2446).targ_seats);
            ClubPackets2.P_Splash_Item_Use_INFO hit = Recv<ClubPackets2.P_Splash_Item_Use_INFO>(bob, 12, 2447);
            Assert.Equal(new object[] { ItemType.egg, (sbyte)0, (sbyte)1 }, new object[] { hit.item_ty, hit.sour_seat, hit.targ_seats.Single() });
        }

        [Fact]
        public void ASitOutIsEchoedToThePlayersOwnWindowAlone()
        {
            // The owner is seated at 0 before entering, so his option change is echoed with seat
            // 0.
            _table.seats.Add(new TableSeat { seat_idx = 0, user_no = _owner.user_no, chips = 2500, state = 0x90 });
            TestClient owner = Open(_owner);
            TestClient bob = Open(_bob);
            owner.Net.session_send(Gc, new ClubPackets2.P_Change_User_Option_REQ { changeTy = SeatFlag.sitout_next_turn, flag = true });
            Assert.Equal(0, Recv<ClubPackets2.P_Change_User_Option_Data_INFO>(owner, 12, 1711).seat);
            // The game takes a sit-out echo as its own seat's: bob's window, his next packet in, has none.
            bob.Net.session_send(Gc, new ClubPackets2.P_Chat_REQ { type = ChatItemKind.Emoji, msg = "1" });
            Recv<ClubPackets2.P_Chat_INFO>(bob, 12, 2103);
            Assert.DoesNotContain(bob.Packets.ToArray(), p => 12 == BitConverter.ToUInt16(p.GetBytes(), 2) && 1711 == BitConverter.ToUInt16(p.GetBytes(), 4));
        }

        [Fact]
        public void ASeatedMembersOwnSmartHudBoxShowsHisSessionStatsWithNoSitOutTimeLeft()
        {
            // The table is made ten minutes old (600000 ms), so the session time shown should be
            // about 10 minutes plus the run's own seconds. The owner is seated and given a
            // membership for one hour.
            _table.created_ms -= 600000;
            _table.seats.Add(new TableSeat { seat_idx = 0, user_no = _owner.user_no, chips = 2500, state = 0x90 });
            _owner.membership = 1;
            _owner.membership_expire_ms = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() + 3600000;
            // This test drives the lobby client through text commands. It logs in, enters the
            // club, then enters the table named "Friday Game".
            using (StartTests.Lobby lobby = new StartTests.Lobby(_api.Host, _dir))
            {
                AccountStartTests.LogIn(lobby);
                Assert.True(lobby.Show(l => l.EndsWith("/club_item(Clone)/_buttonEnter")));
                lobby.Send("click PageController/_main_lobby/_scroll/m_Content/club(Clone)/_home_club_scroll/_scroll/m_Content/club_item(Clone)/_buttonEnter");
                Assert.True(lobby.Show(l => l.EndsWith("/club_lobby_game(Clone)/_ring_child_obj/_game_title_text = \"Friday Game\"")));
                lobby.Send("call PageController/_clubLobbyParent/club_lobby(Clone)/_scroll/Content/club_lobby_game(Clone) OnClickEnter");
                string pid = null, seat = null;
                // The table's process id is read from the first console line that matches. The
                // wait's limit is 90000, longer than the other steps because the table window has
                // to start.
                Assert.True(lobby.WaitFor(l => "" != (pid = Regex.Match(l, "^\\[table (\\d+)\\] console: ").Groups[1].Value), 90000));

                // The own seat's click opens the own box (12/2033); its stats tab asks the session's figures (12/2035).
                Assert.True(TableOpenTests.Show(lobby, pid, l => "" != (seat = Regex.Match(l, "^text   (\\S+/PlayerSeat\\(Clone\\))/_goPlayState/_playerStatusPanel/_textName = \"player\"$").Groups[1].Value)));
                const string box = "PageController/_gameTableMonoFactory/_holderSingle/_parent/HoldemGameTable(Clone)/_smartHUDMyBoxView/_panelScroll/";
                File.AppendAllText(TableOpenTests.ConsoleOf(lobby, pid), "call " + seat + " OnClickPlayerSeat\nclick " + box + "_panelViews[2]/_tab/button\n");
                string stats = "text   " + box + "_scroll/Content/_panelViews[2](Clone)/_scroll/Content/StatsBody(Clone)/";
                Assert.True(TableOpenTests.Show(lobby, pid, l => l == stats + "_potsWonAtShowdown = \"0 / 0\""));
                // The session time is the table's age (ten minutes and the run's seconds), counted once.
                Match time = null;
                // Minutes and seconds are read from the display. For example, 10m 4s gives 604
                // seconds.
                Assert.True(TableOpenTests.Show(lobby, pid, l => (time = Regex.Match(l, "^" + Regex.Escape(stats) + "_sessionTime = \"(\\d+)m (\\d+)s\"$")).Success));
                // age is taken after the display was read, so the shown value may trail it by up
                // to 10 seconds and exceed it by at most 1 second of rounding.
                long age = (DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() - _table.created_ms) / 1000;
                Assert.InRange(long.Parse(time.Groups[1].Value) * 60 + long.Parse(time.Groups[2].Value), age - 10, age + 1);
                // No sit-out time left shows none.
                Assert.True(TableOpenTests.Show(lobby, pid, l => l == stats + "_remainSitout = \"-\""));

                // Closed, a hand played, and reopened straight onto the stats tab, the box asks again.
                File.AppendAllText(TableOpenTests.ConsoleOf(lobby, pid), "click PageController/_gameTableMonoFactory/_holderSingle/_parent/HoldemGameTable(Clone)/_smartHUDMyBoxView/_buttonClose\n");
                // The box is closed, a hand is added, and the box is opened again. It reopens on
                // the stats tab and must ask again, so the hand count now reads 1.
                _world.hands.Add(new HandRecord { table_no = 1, hand_idx = 1, players = { new HandRecordPlayer { user_no = _owner.user_no } } });
                File.AppendAllText(TableOpenTests.ConsoleOf(lobby, pid), "call " + seat + " OnClickPlayerSeat\n");
                Assert.True(TableOpenTests.Show(lobby, pid, l => l == stats + "_hands = \"1\""));
            }
        }

        [Fact]
        public void RealtimeResultNamesWhoWatchesAndListsTheHandsNewestFirstAndHandHistoryHasNoHandBeforeOneIsPlayed()
        {
            // The owner is not seated, so he is the one watcher named in the result. With no hands
            // recorded, the hand list is empty and asking for stage 0 is refused with a total of
            // 0.
            TestClient owner = Open(_owner);
            owner.Net.session_send(Gc, new ClubPackets2.P_Realtime_Result_REQ());
            Assert.Equal(new[] { "player" }, Recv<ClubPackets2.P_Realtime_Result_Spc_INFO>(owner, 12, 2415).users.Select(u => u.nickname));
            Assert.Empty(Recv<ClubPackets2.P_Realtime_Result_Hnd_INFO>(owner, 12, 2414).data_list);
            owner.Net.session_send(Gc, new ClubPackets2.P_Hnd_Hst_Info_V2_REQ { stage_idx = 0 });
            ClubPackets2.P_Hnd_Hst_Info_V2_RES history = Recv<ClubPackets2.P_Hnd_Hst_Info_V2_RES>(owner, 12, 2302);
            Assert.Equal(new object[] { ErrorCode.common_invalid_parameter, 0 }, new object[] { history.err, history.total_stage_cnt });

            // Hands 1 and 2 are added in that order, and the result lists them as 2 then 1.
            _world.hands.Add(new HandRecord { table_no = 1, hand_idx = 1 });
            _world.hands.Add(new HandRecord { table_no = 1, hand_idx = 2 });
            owner.Net.session_send(Gc, new ClubPackets2.P_Realtime_Result_REQ());
            Assert.Equal(new long[] { 2, 1 }, Recv<ClubPackets2.P_Realtime_Result_Hnd_INFO>(owner, 12, 2414).data_list.Select(h => h.stage_no));
        }

        [Fact]
        public void ASeatAtATableWhoseHostAuthorizesBuyInsWaitsForHisApproval()
        {
            // The table is emptied and set to need approval. Bob is given 3000 club chips, the
            // amount his later buy-in ask reports.
            _table.seats.Clear();
            _table.authorized_buyin = true;
            _world.Club(1).Member(_bob.user_no).chip = 3000;
            TestClient owner = Open(_owner);
            TestClient bob = Open(_bob);
            // Bob's sit is refused until approved, and the request is announced to the owner as
            // host.
            bob.Net.session_send(Gc, new ClubPackets2.P_Seat_REQ { isAdd = true, seatIdx = 1, actSeatState = (uint)SitDownState.SD_SITDOWN });
            Assert.Equal(ErrorCode.must_authorized_buyin, Recv<ClubPackets2.P_Seat_RES>(bob, 12, 1202).err_cd);
            Assert.True(Recv<ClubPackets2.P_Club_Auth_Buyin_Register_INFO>(owner, 12, 3041).is_exist);

            // Only a host answers; he sees the ask and approves it, and the player hears it with the seat asked for.
            bob.Net.session_send(Gc, new ClubPackets2.P_Club_Auth_Buyin_Process_REQ { user_no = _bob.user_no, is_approve = true });
            Assert.Equal(ErrorCode.not_club_manager, Recv<ClubPackets2.P_Club_Auth_Buyin_Process_RES>(bob, 12, 3046).err_cd);
            owner.Net.session_send(Gc, new ClubPackets2.P_Club_Auth_Buyin_List_REQ());
            Assert.Equal("bob", Recv<ClubPackets2.P_Club_Auth_Buyin_List_RES>(owner, 12, 3044).user_list.Single().user.nickname);
            // Approving the only request leaves no applicant. Bob is told, along with seat 1, the
            // seat he asked for.
            owner.Net.session_send(Gc, new ClubPackets2.P_Club_Auth_Buyin_Process_REQ { user_no = _bob.user_no, is_approve = true });
            ClubPackets2.P_Club_Auth_Buyin_Process_RES res = Recv<ClubPackets2.P_Club_Auth_Buyin_Process_RES>(owner, 12, 3046);
            Assert.Equal(new object[] { ErrorCode.no_error, false }, new object[] { res.err_cd, res.is_remain_applicant });
            ClubPackets2.P_Club_Auth_Buyin_Process_INFO told = Recv<ClubPackets2.P_Club_Auth_Buyin_Process_INFO>(bob, 12, 3047);
            Assert.Equal(new object[] { true, (sbyte)1 }, new object[] { told.is_approve, told.reserve_seat });

            // The approved player sits and is asked for his buy-in; no ask is left to answer.
            bob.Net.session_send(Gc, new ClubPackets2.P_Seat_REQ { isAdd = true, seatIdx = 1, actSeatState = (uint)SitDownState.SD_SITDOWN });
            Assert.Equal(ErrorCode.no_error, Recv<ClubPackets2.P_Seat_RES>(bob, 12, 1202).err_cd);
            Assert.Equal(3000, Recv<ClubPackets2.P_Buyin_CMD>(bob, 12, 1301).account);
            // No request remains, and user 0 matches no player, so this answer is refused with
            // cant_find_player.
            owner.Net.session_send(Gc, new ClubPackets2.P_Club_Auth_Buyin_Process_REQ { user_no = 0, is_approve = false });
            Assert.Equal(ErrorCode.cant_find_player, Recv<ClubPackets2.P_Club_Auth_Buyin_Process_RES>(owner, 12, 3046).err_cd);
        }
    }
}
