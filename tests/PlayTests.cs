/*
 * Drives one poker table end to end over the network, and tests the hand-rank, pot and equity
 * rules directly. The constructor builds a fresh world in a per-test temp folder. The world holds
 * a club, a six-seat ring table with 10/20 blinds, the player as club master with 5000 chips, and
 * _bob already seated at seat 3 with 2000; the constructor then starts the servers on it. Dispose
 * stops the servers and removes the folder. OpenTable logs a client in and joins its relay session
 * to table 1; SitDown and PlayOut drive the seat and its turns. Tests assert on the packets the
 * client receives and on the shared _world, taking lock (_world) where they touch a hand in
 * progress.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Server;
using tortenia;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Play at a table: a window's seat, buy-in and hand through tortenia's relay frames to the game-server
    /// stand-in, and the rules a hand is paid by.
    /// </summary>
    public class PlayTests : IDisposable
    {
        /// <summary>
        /// Relay session id passed to session_create, session_connect and every Send, so all of a
        /// table window's traffic goes over one session.
        /// </summary>
        private const long Key = 77;
        /// <summary>
        /// xUnit creates one class instance per test, so each test gets its own GUID-named folder
        /// and its state.json files don't collide.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "play-" + Guid.NewGuid().ToString("N"));
        private readonly World _world;
        private readonly ApiServer _api;
        private readonly LobbyServer _ls;
        private readonly Account _player;
        private readonly Account _bob;

        public PlayTests()
        {
            // Both pauses are static, so this setting holds for every hand of every test that runs
            // after this constructor; the big-blind test saves and restores Pause for that reason.
            GameHand.Pause = GameHand.BotPause = 20;
            Directory.CreateDirectory(_dir);
            _world = World.Load(Path.Combine(_dir, "state.json"));
            _player = _world.AddAccount("player@example.com", "secret");
            _bob = _world.AddAccount("bob@example.com", "secret");
            Club club = new Club { club_no = 1, club_id = "100001", name = "Aces High" };
            // Buy-ins are taken from these 5000 club chips, which is why 5000 is the account
            // figure the buy-in offer reports.
            club.members.Add(new ClubMember { user_no = _player.user_no, role = ClubPermissions.RoleCodes.Master, chip = 5000 });
            _world.clubs.Add(club);
            GameTable table = new GameTable { table_no = 1, club_no = 1 };
            // With BigBlind 20, the buy-in multiples give a range of 50 × 20 = 1000 to 200 × 20 =
            // 4000 chips, the min and max the first test expects.
            table.option = new ClubPackets._s_club_ringgame_option { club_no = 1, SeatNo = TableTypeId.HO_RING, name = "Friday Game", SmallBlind = 10, BigBlind = 20,
                min_buyin_multiply = 50, max_buyin_multiply = 200, max_players = 6, action_time = 30 };
            // _bob sits with 2000 chips and no test client answers his turns; once the player buys
            // in for 1000, the table holds 1000 + 2000 = 3000.
            table.seats.Add(new TableSeat { seat_idx = 3, user_no = _bob.user_no, chips = 2000 });
            _world.tables.Add(table);
            // Both ports are passed as 0; the tests read the listening port back from _api.LsPort,
            // so nothing depends on a fixed port.
            _api = Server.Program.StartServers(_world, 0, 0, out _ls);
        }

        public void Dispose()
        {
            // Both servers are stopped before the folder is deleted; an IOException from a file
            // still held is swallowed so cleanup doesn't fail the test.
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

        private static void Send(TestClient client_, pk_encoder packet_)
        {
            // Wraps the packet with ClubAnswers.Blank and sends it on session Key; only the send's
            // return code is checked here, and any answer is read later by the caller.
            Assert.Equal(_e_error.no_error, client_.Net.session_send(Key, ClubAnswers.Blank(packet_)));
        }

        // A table window of the player's: logged in to the lobby server, its relay session joined to the table.
        private TestClient OpenTable()
        {
            TestClient client = new TestClient();
            client.Connect(_api.LsPort);
            // A fresh access token per window; the login carries it as login_pw, and the wait
            // below polls until the login has given the account a session key.
            _player.access_token = Account.NewKey();
            client.Net.ls_send(ClubAnswers.Blank(new ProfileMessages.P_CONN_Login_V2_REQ { login_ty = LoginKind.login, login_pw = _player.access_token }));
            Assert.True(client.WaitFor(() => "" != _player.session_key));
            // The relay session goes to the same local port the login used; after connecting, the
            // client waits for its "relay connected 77" event before sending any table packet.
            Assert.Equal(_e_error.no_error, client.Net.session_create(Key, "127.0.0.1", _api.LsPort));
            Assert.Equal(_e_error.no_error, client.Net.session_connect(Key, 0));
            Assert.True(client.WaitFor(() => client.Events.Contains("relay connected " + Key)));
            // Joins table 1 of club 1 as the player, proving identity with the session key from
            // the login; the enter-complete answer must carry no_error.
            Send(client, new PacketTypes.P_Connect_REQ { si_no = TableTypeId.HO_RING, tableNo = 1, userNo = _player.user_no, my_club_no = 1, otp_login_session_key = _player.session_key });
            Assert.Equal(ErrorCode.no_error, client.Next<ClubPackets2.P_Table_Enter_Complete_INFO>().err_cd);
            return client;
        }

        [Fact]
        public void APlayerSitsBuysInWithinTheRangeAndPlaysAHandToItsResult()
        {
            using (TestClient client = OpenTable())
            {
                // Sitting at seat 0 is answered by a seat result and then a buy-in offer: account
                // 5000 club chips, min 50 × 20 = 1000, max 200 × 20 = 4000.
                Send(client, new ClubPackets2.P_Seat_REQ { isAdd = true, seatIdx = 0, actSeatState = (uint)SitDownState.SD_SITDOWN });
                Assert.Equal(ErrorCode.no_error, client.Next<ClubPackets2.P_Seat_RES>().err_cd);
                ClubPackets2.P_Buyin_CMD ask = client.Next<ClubPackets2.P_Buyin_CMD>();
                Assert.Equal(new long[] { 5000, 1000, 4000 }, new[] { ask.account, ask.min, ask.max });

                // One below the table's minimum is refused and moves no chips; the minimum is taken from the club's chips.
                Send(client, new ClubPackets2.P_Buyin_REQ { buyinTy = ChipTransactionKind.buyin, buyinCurrency = 999 });
                // 999 is one chip under the 1000 minimum, so it is refused with
                // buyin_overflow_chip.
                Assert.Equal(ErrorCode.buyin_overflow_chip, client.Next<ClubPackets2.P_Buyin_RES>().err_cd);
                Send(client, new ClubPackets2.P_Buyin_REQ { buyinTy = ChipTransactionKind.buyin, buyinCurrency = 1000 });
                Assert.Equal(1000, client.Next<ClubPackets2.P_Buyin_RES>().userChip);
                // 5000 − 1000 = 4000 left in the club.
                Assert.Equal(4000, _world.Club(1).Member(_player.user_no).chip);
                // His lobby links hear of it as of a send-out (93/3021), so an open club lobby asks for his chips again.
                Assert.True(client.WaitFor(() => client.Packets.ToArray().Any(p => 93 == BitConverter.ToUInt16(p.GetBytes(), 2) && 3021 == BitConverter.ToUInt16(p.GetBytes(), 4))));

                // The hand: blinds, own cards, each turn the choices; the player calls or checks, bob (no window) too.
                Assert.Equal(2, client.Next<PokerPackets3.P_Self_PCard_INFO>().rPCards.cards.Count);
                // The first offer is answered with a bare check, which the server refuses with
                // invalid_btn_flag; the turn is then offered again as a new P_Select_CMD.
                PokerPackets3.P_Select_CMD turn = client.Next<PokerPackets3.P_Select_CMD>();
                Send(client, new PokerPackets3.P_Select_REQ { btnFlags = (uint)CoButtonFlags.CO_BTN_CHECK });
                Assert.Equal(ErrorCode.invalid_btn_flag, client.Next<PokerPackets3.P_Select_RES>().err_cd);
                turn = client.Next<PokerPackets3.P_Select_CMD>();
                while (null != turn)
                {
                    // Calls when the offer includes the call button and otherwise checks, so the
                    // player never folds or raises and the hand goes to showdown.
                    bool call = 0 != (turn.rSelect.btnFlags & CoButtonFlags.CO_BTN_CALL);
                    Send(client, new PokerPackets3.P_Select_REQ { btnFlags = (uint)(call ? CoButtonFlags.CO_BTN_CALL : CoButtonFlags.CO_BTN_CHECK) });
                    Assert.Equal(ErrorCode.no_error, client.Next<PokerPackets3.P_Select_RES>().err_cd);
                    turn = null;
                    // turn is cleared first so the loop ends once a hand record appears in _world;
                    // the || stops any further turn from being taken after that, and a wait that
                    // runs past 10000 fails the test.
                    Assert.True(client.WaitFor(() => _world.hands.Any() || null != (turn = client.Take<PokerPackets3.P_Select_CMD>()), 10000));
                }
                PokerPackets3.P_Result_INFO result = client.Next<PokerPackets3.P_Result_INFO>();
                // Both players called or checked through, so each one's showdown flag is set.
                Assert.All(_world.hands[0].players, p => Assert.True(p.showdown));
                // Chips only move between the two stacks: 1000 + 2000 = 3000, whoever wins.
                Assert.Equal(3000, result.resultList.Sum(r => r.userChip));
                // Nobody raised, so the pot is the two big-blind amounts: 20 + 20 = 40.
                Assert.Equal(40, result.handList[0].totalPotChip);
                // The first round's end moves both bets to the pot, which the windows count in it.
                Assert.Equal(new long[] { 20, 20 }, client.Next<PokerPackets3.P_ChipTable_INFO>().Pot.playerBetChipList.SelectMany(b => b.table_chip_list));
                // The server's seats agree with the result packet on the 3000 total.
                Assert.Equal(3000, _world.tables[0].seats.Sum(s => s.chips));
                Assert.Single(_world.hands);

                // The table's hand history reads the hand's log as its window does: one board, of the five cards dealt.
                Send(client, new ClubPackets2.P_Hnd_Hst_Info_V2_REQ { stage_idx = 0 });
                // Parses the returned history with the client-side loader, as hold'em, the way a
                // table window would.
                HandHistoryLoader history = new HandHistoryLoader();
                history.ApplyHandHistory(GameVariant2.Holdem, client.Next<ClubPackets2.P_Hnd_Hst_Info_V2_RES>().data);
                Assert.Equal(1, history.Board.Count);
                Assert.Equal(5, history.Board.Cards[0].ParseCardIndices().Count);

                // Acknowledges the end of stage 1, which the server answers with no_error.
                Send(client, new ClubPackets2.P_Stage_End_Complete_REQ { stageNo = 1 });
                Assert.Equal(ErrorCode.no_error, client.Next<ClubPackets2.P_Stage_End_Complete_RES>().err_cd);
            }
        }

        /// <summary>
        /// Parses space-separated two-letter cards, rank then suit, into suit × 13 + rank, with
        /// ranks ordered A, 2 … K and suits c, d, h, s: "Ac" is 0, "Kd" is 1 × 13 + 12 = 25, "Qs"
        /// is 3 × 13 + 11 = 50.
        /// </summary>
        private static List<ushort> Cards(string cards_)
        {
            return cards_.Split(' ').Select(c => (ushort)("cdhs".IndexOf(c[1]) * 13 + ("A23456789TJQK".IndexOf(c[0])))).ToList();
        }

        /// <summary>
        /// Builds a pot participant with a blank TableSeat, its parsed hole cards, the chips it put
        /// in and its fold and all-in flags, so Pay, Pots and Equity can be called without a
        /// running table.
        /// </summary>
        private static HandSeat Seat(string hole_, long put_, bool folded_ = false, bool allin_ = false)
        {
            return new HandSeat { seat = new TableSeat(), hole = Cards(hole_), put = put_, folded = folded_, allin = allin_ };
        }

        [Fact]
        public void HandsRankByClassThenByTheCardsThatBreakTies()
        {
            // Hole cards and board, weakest first: high card, pair, two pair, trips, straight, flush, full house, four, straight flush.
            List<ushort> board = Cards("2c 7d 9h Jc Qs");
            // Each entry is hole cards, then board; the entries are listed so that each should
            // rank above the one before.
            string[][] ascending =
            {
                new[] { "3d 4h", "2c 7d 9h Jc Qs" }, new[] { "2d 5h", "2c 7d 9h Jc Qs" }, new[] { "9d 2h", "2c 7d 9h Jc Qs" }, new[] { "7s 7h", "2c 7d 9h Jc Qs" },
                new[] { "Td 8h", "2c 7d 9h Jc Qs" }, new[] { "Ac 5c", "2c 7d 9c Jc Qs" }, new[] { "7s 7h", "2c 7d 9h Jc Jd" }, new[] { "7s 7h", "7c 7d 9h Jc Qs" },
                new[] { "Tc 8c", "2h 9c Jc Qc 4d" },
            };
            List<RankedHand> hands = ascending.Select(h => HandRanking.Best(Cards(h[0]), Cards(h[1]))).ToList();
            // The scores must already come out in ascending order, so each listed hand outscores
            // the one before it.
            Assert.Equal(hands.Select(h => h.score).OrderBy(s => s), hands.Select(h => h.score));
            Assert.Equal(new[] { HandRank.CX_PKHAND_NONE, HandRank.CX_PKHAND_ONEPAIR, HandRank.CX_PKHAND_TWOPAIR, HandRank.CX_PKHAND_THREECARD, HandRank.CX_PKHAND_STRAIGHT,
                HandRank.CX_PKHAND_FLUSH, HandRank.CX_PKHAND_FULLHOUSE, HandRank.CX_PKHAND_FOURCARD, HandRank.CX_PKHAND_STRAIGHTFLUSH }, hands.Select(h => h.rank).ToArray());
            // The wheel is the lowest straight; a straight flush to the ace is the royal flush.
            Assert.True(HandRanking.Best(Cards("Ac 2d"), Cards("3h 4s 5c Kd Kh")).score < HandRanking.Best(Cards("6c 2d"), Cards("3h 4s 5c Kd Kh")).score);
            // Hearts A, K, Q, J, T made from the two hole cards and the first three board cards.
            RankedHand royal = HandRanking.Best(Cards("Ah Kh"), Cards("Qh Jh Th 2c 3d"));
            Assert.Equal(HandRank.CX_PKHAND_ROYALFLUSH, royal.rank);
            Assert.Equal(new byte[] { 0, 1, 2, 3, 4 }, royal.positions);
            // Kickers: the pair of jacks with the ace beats it with the king.
            Assert.True(HandRanking.Best(Cards("Jd Ad"), board).score > HandRanking.Best(Cards("Jh Kd"), board).score);
        }

        [Fact]
        public void PotsGoToTheBestHandsSplitOnATieWithSidePotsForAllIns()
        {
            // A tie: the board plays for both, the odd chip to the first after the dealer; the folded seat's chips go in.
            List<ushort> board = Cards("Ac Kd Qh Js Tc");
            // c folded after putting in 51, so the pot is 100 + 100 + 51 = 251.
            HandSeat a = Seat("2c 3d", 100), b = Seat("4h 5s", 100), c = Seat("9h 9s", 51, true);
            Dictionary<HandSeat, long> won = GameHand.Pay(new List<HandSeat> { a, b, c }, board);
            // Both play the broadway board, so 251 splits 125 each with one odd chip left over: a
            // gets 126, b 125 and the folded c nothing.
            Assert.Equal(new long[] { 126, 125, 0 }, new[] { won[a], won[b], won[c] });

            // The short all-in wins the main pot it matched; the side pot above it goes to the best of the others.
            board = Cards("2c 7d 9h Jc 4s");
            HandSeat shortStack = Seat("Ah As", 100, allin_: true), big = Seat("Kh Ks", 300), mid = Seat("Qh Qs", 300);
            List<HandSeat> players = new List<HandSeat> { shortStack, big, mid };
            // The all-in's 100 caps the main pot at 3 × 100 = 300; the other two's extra 200 each
            // form a side pot of 2 × 200 = 400.
            Assert.Equal(new long[] { 300, 400 }, GameHand.Pots(players).Select(p => p.chips));
            won = GameHand.Pay(players, board);
            // Aces take the 300 main pot, kings beat queens for the 400 side pot, and mid gets
            // nothing.
            Assert.Equal(new long[] { 300, 400, 0 }, new[] { won[shortStack], won[big], won[mid] });
        }

        [Fact]
        public void AnAllInsChancesCountEachCardToComeThatWinsOrTies()
        {
            // Kings set against the nut flush draw on the turn: seven clubs of the 44 unseen win it (the 9 and king of clubs fill
            // the set up); with the river out, the better hand has it all; hands that split share.
            HandSeat set = Seat("Kh Ks", 100), draw = Seat("Ac Qc", 100);
            // Equity is in units where 10000 is a certain win; 44 unseen cards = 52 − 4 hole cards
            // − 4 board cards.
            Dictionary<HandSeat, int> eq = GameHand.Equity(new List<HandSeat> { set, draw }, Cards("2c 7c 9h Kd"));
            // Integer division: 370000 / 44 = 8409 and 70000 / 44 = 1590, so these two shares sum
            // to 9999, not 10000.
            Assert.Equal(new[] { 37 * 10000 / 44, 7 * 10000 / 44 }, new[] { eq[set], eq[draw] });
            // With the 3c river the board is complete: the draw holds a club flush against trips,
            // so the flush gets all 10000.
            eq = GameHand.Equity(new List<HandSeat> { set, draw }, Cards("2c 7c 9h Kd 3c"));
            Assert.Equal(new[] { 0, 10000 }, new[] { eq[set], eq[draw] });
            HandSeat a = Seat("2d 3d", 100), b = Seat("2h 3h", 100);
            eq = GameHand.Equity(new List<HandSeat> { a, b }, Cards("Ac Kc Qs Js"));
            // The hands have the same ranks in suits that can't make a flush on this board, so
            // every river splits and the equities match.
            Assert.Equal(eq[a], eq[b]);
        }

        [Fact]
        public void TheTablesHandHistoryShowsTheHandsPlayedWithTheViewersOwnCardsOnly()
        {
            // A hand at table 1, plus a table-2 hand added below that must not be listed.
            HandRecord hand = new HandRecord { table_no = 1, hand_idx = 7 };
            // won 40 is what the player took from the pot and winnings 20 is the net, which shows
            // up as net.
            hand.players.Add(new HandRecordPlayer { user_no = _player.user_no, buyin = 1000, won = 40, winnings = 20, vpip = true });
            hand.players.Add(new HandRecordPlayer { user_no = _bob.user_no, winnings = -20 });
            foreach (Account a in new[] { _player, _bob })
            {
                // The player's lines are tagged seat_1 and _bob's seat_4, so the viewer's own deal
                // line can be told from the other.
                GameEventCode seat = _player == a ? GameEventCode.seat_1 : GameEventCode.seat_4;
                hand.lines.Add(new ClubPackets.P_Hnd_Hst_Game_Data { logCode = PokerMessageType.stage_start_gamer_info, SubCode1 = seat, Text1 = a.nickname, Text3 = a.user_no.ToString() });
                hand.lines.Add(new ClubPackets.P_Hnd_Hst_Game_Data { logCode = PokerMessageType.deal_pocket_info, SubCode1 = seat, Text1 = "[Ac Kd]" });
            }
            _world.hands.Add(hand);
            _world.hands.Add(new HandRecord { table_no = 2, hand_idx = 8 });

            // Hands filters by table_no, so only the table-1 hand comes back, its hand_idx 7 shown
            // as stage_no.
            PlayedHand played = Assert.Single(TableSocialAnswers.Hands(_world, _world.tables[0], _player.user_no));
            Assert.Equal(7, played.stage_no);
            // Of the two deal_pocket_info lines, only the player's own seat_1 line is left for the
            // player.
            Assert.Equal(GameEventCode.seat_1, Assert.Single(played.log.data_list, l => PokerMessageType.deal_pocket_info == l.logCode).SubCode1);
            Assert.Equal(40, Assert.Single(played.winners).win_pot_chip);
            Assert.Equal(new long[] { 1000, 20 }, new[] { played.players[0].buyin, played.players[0].net });
            // A window that watches sees no hole cards.
            Assert.DoesNotContain(TableSocialAnswers.Hands(_world, _world.tables[0])[0].log.data_list, l => PokerMessageType.deal_pocket_info == l.logCode);
        }

        // The player sits at seat 0 and buys in for the table's minimum.
        private void SitDown(TestClient client_)
        {
            Send(client_, new ClubPackets2.P_Seat_REQ { isAdd = true, seatIdx = 0, actSeatState = (uint)SitDownState.SD_SITDOWN });
            Send(client_, new ClubPackets2.P_Buyin_REQ { buyinTy = ChipTransactionKind.buyin, buyinCurrency = 1000 });
            Assert.Equal(ErrorCode.no_error, client_.Next<ClubPackets2.P_Buyin_RES>().err_cd);
        }

        [Fact]
        public void TheTimeBankChosenOnTheTurnStartsWhenTheTurnsTimeIsUp()
        {
            // Gives each seat a 20-second time bank before the window opens.
            _world.tables[0].option.time_bank_time = 20;
            using (TestClient client = OpenTable())
            {
                SitDown(client);
                PokerPackets3.P_Select_CMD turn = client.Next<PokerPackets3.P_Select_CMD>();
                // The first turn shows the time bank at once, with all 20 seconds left.
                Assert.Equal(new[] { 1, 20 }, new[] { turn.time_bank_show_now ? 1 : 0, (int)turn.time_bank_remain_time });
                Send(client, new PokerPackets3.P_Time_Bank_Select_REQ());
                Assert.Equal(ErrorCode.no_error, client.Next<PokerPackets3.P_Time_Bank_Select_RES>().err_cd);
                // Chosen once a turn; the turn's time up (the window's 12/1411) starts it for all its seconds.
                Send(client, new PokerPackets3.P_Time_Bank_Select_REQ());
                // A second choice on the same turn is refused with invalid_time.
                Assert.Equal(ErrorCode.invalid_time, client.Next<PokerPackets3.P_Time_Bank_Select_RES>().err_cd);
                // Reports the turn's time as up, which starts the chosen bank for seat 0 with 20
                // seconds in total.
                Send(client, new ClubPackets2.P_Timeout_REQ());
                PokerPackets3.P_Time_Bank_Start_INFO bank = client.Next<PokerPackets3.P_Time_Bank_Start_INFO>();
                Assert.Equal(new[] { 0, 20 }, new[] { (int)bank.seat, (int)bank.timer.total_secs });
                // Starting the bank uses up the seat's whole store, leaving 0.
                Assert.Equal(0, _world.tables[0].seats.Find(t => t.user_no == _player.user_no).time_bank);
            }
        }

        // Checks or calls each turn until the hand's result.
        private void PlayOut(TestClient client_)
        {
            PokerPackets3.P_Result_INFO result = null;
            while (null == result)
            {
                PokerPackets3.P_Select_CMD turn = null;
                // The || means that once a result is taken, no turn is taken in the same poll; a
                // turn found is answered with a call or check and the loop polls again, each poll
                // failing the test past 10000.
                Assert.True(client_.WaitFor(() => null != (result = client_.Take<PokerPackets3.P_Result_INFO>()) || null != (turn = client_.Take<PokerPackets3.P_Select_CMD>()), 10000));
                if (null != turn)
                    Send(client_, new PokerPackets3.P_Select_REQ { btnFlags = (uint)(0 != (turn.rSelect.btnFlags & CoButtonFlags.CO_BTN_CALL) ? CoButtonFlags.CO_BTN_CALL : CoButtonFlags.CO_BTN_CHECK) });
            }
        }

        [Fact]
        public void AMissedInsurancesPremiumIsPaidOutOfThePotByAPlayerWithNothingBehind()
        {
            // Insurance is switched on before the window opens.
            _world.tables[0].option.insurance_yn = true;
            using (TestClient client = OpenTable())
            {
                SitDown(client);
                client.Next<PokerPackets3.P_Self_PCard_INFO>();
                // The player's aces ahead of bob's queens on the flop; the turn misses bob's two queens, the river brings one.
                lock (_world)
                {
                    GameHand hand = _world.tables[0].game;
                    // The player gets Ah Kd and _bob Qc Qd, replacing whatever was dealt.
                    hand.players.ForEach(p => p.hole = Cards(p.seat.user_no == _player.user_no ? "Ah Kd" : "Qc Qd"));
                    // Sets the private _deck field by reflection to five fixed cards, which makes
                    // the board known; renaming that field breaks this test at run time.
                    typeof(GameHand).GetField("_deck", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(hand, Cards("Ac 7h 2s 8c Qh"));
                }
                client.Next<PokerPackets3.P_Select_CMD>();
                Send(client, new PokerPackets3.P_Select_REQ { btnFlags = (uint)CoButtonFlags.CO_BTN_ALLIN });
                // The offer's losing outs for the player are the two queens not in _bob's hand: Qh
                // = 37 and Qs = 50 by Cards, compared sorted.
                Assert.Equal(Cards("Qh Qs"), client.Next<PokerPackets3.P_AII_Propose_CMD>().insurDataList[0].outsLoseCardValList.OrderBy(c => c));
                Send(client, new PokerPackets3.P_AII_Propose_REQ { buy_ty = PurchaseState.buy, premium = 78 });
                Assert.Equal(ErrorCode.no_error, client.Next<PokerPackets3.P_AII_Propose_RES>().err_cd);
                client.Next<PokerPackets3.P_Card_Squeeze_Start_CMD>();
                // Ends the card squeeze the server started, letting the hand finish.
                Send(client, new PokerPackets3.P_Card_Squeeze_End_CMD());
                // The premium left the table: bob wins the pot less it, and the winnings are what the chips moved.
                Assert.Equal(2922, client.Next<PokerPackets3.P_Result_INFO>().resultList.Sum(r => r.userChip));
                List<HandRecordPlayer> parts = _world.hands[0].players;
                // The player lost the whole 1000 stack and _bob gained 922, so the winnings sum to
                // −1000 + 922 = −78, exactly the chips that left.
                Assert.Equal(new long[] { -1000, -78 }, new[] { parts.Single(p => p.user_no == _player.user_no).winnings, parts.Sum(p => p.winnings) });
            }
        }

        [Fact]
        public void ASeatThatWinsTheTriggerIsOnCallTimeAndCantStandUpUntilItsHandsArePlayed()
        {
            ClubPackets._s_club_ringgame_option o = _world.tables[0].option;
            // Call time is on and released by hands: with BigBlind 20, the profit trigger of 10
            // means 200 chips over the buy-ins, and the seat is released after 1 hand.
            o.call_time_yn = o.call_time_release_trigger_ty_hand = true;
            o.call_time_profit_trigger = 10;
            o.call_time_release_trigger_value = 1;
            using (TestClient client = OpenTable())
            {
                SitDown(client);
                TableSeat seat = _world.tables[0].seats.Find(t => t.user_no == _player.user_no);
                // A hand checked down moves 20 at most: up 150 over the buy-ins is under the 10 big blinds, up 300 over.
                seat.buyins = 850;
                PlayOut(client);
                // The hand's end (call time included) is done under the world's lock.
                lock (_world)
                {
                    Assert.False(seat.InCallTime);
                    // A stack of 980 to 1020 against 700 is up 280 to 320, over 200, so the second
                    // hand's end puts the seat on call time.
                    seat.buyins = 700;
                }
                Send(client, new ClubPackets2.P_Stage_End_Complete_REQ { stageNo = 1 });
                PlayOut(client);
                PokerPackets3.P_Call_Time_Data_INFO.SeatData data = Assert.Single(client.Next<PokerPackets3.P_Call_Time_Data_INFO>().seat_datas);
                // Seat 0, state start, one hand still to play before release.
                Assert.Equal(new[] { 0, (int)TournamentPhase2.start, 1 }, new[] { data.seat, (int)data.state, data.remain_release_trigger_value });
                Send(client, new ClubPackets2.P_Change_User_Option_REQ { changeTy = SeatFlag.StandUp_NextHand, flag = true });
                // While on call time, standing up at the next hand is refused with cant_leave.
                Assert.Equal(ErrorCode.cant_leave, client.Next<ClubPackets2.P_Change_User_Option_RES>().err_cd);
                // The next hand played releases it.
                Send(client, new ClubPackets2.P_Stage_End_Complete_REQ { stageNo = 2 });
                PlayOut(client);
                Assert.Equal(TournamentPhase2.end, Assert.Single(client.Next<PokerPackets3.P_Call_Time_Data_INFO>().seat_datas).state);
                Assert.False(seat.InCallTime);
            }
        }

        [Fact]
        public void ASeatThatWaitsForTheBigBlindIsDealtInWhenTheBigBlindComesToIt()
        {
            Account carol = _world.AddAccount("carol@example.com", "secret");
            // Carol at seat 1 with 2000 makes three seated players, so a hand can still be played
            // while the player waits.
            _world.tables[0].seats.Add(new TableSeat { seat_idx = 1, user_no = carol.user_no, chips = 2000 });
            int pause = GameHand.Pause;
            // A longer pause between hands for this test only; Pause is static and shared, so
            // finally restores it.
            GameHand.Pause = 300;
            try
            {
                using (TestClient client = OpenTable())
                {
                    SitDown(client);
                    // Right after sitting, the wait-for-big-blind button is shown; the option is
                    // then set and echoed back.
                    Assert.True(client.Next<PokerPackets3.P_Wait_for_BB_INFO>().btn_show);
                    Send(client, new ClubPackets2.P_Change_User_Option_REQ { changeTy = SeatFlag.WaitForBB, flag = true });
                    Assert.True(client.Next<PokerPackets3.P_Wait_for_BB_INFO>().wait_for_bb);
                    // The button at the player's seat: the others play; the next hand the player is the big blind and plays.
                    Assert.Equal(0, client.Next<PokerPackets3.P_Dealer_Seat_INFO>().dealerSeatIdx);
                    // The first hand ends without the player having received hole cards.
                    client.Next<PokerPackets3.P_Result_INFO>();
                    Assert.Null(client.Take<PokerPackets3.P_Self_PCard_INFO>());
                    Send(client, new ClubPackets2.P_Stage_End_Complete_REQ { stageNo = 1 });
                    // On the next stage the button is gone and the player is dealt in.
                    Assert.False(client.Next<PokerPackets3.P_Wait_for_BB_INFO>().btn_show);
                    client.Next<PokerPackets3.P_Self_PCard_INFO>();
                    List<int> bigs = new List<int>();
                    // Drains every queued blind-seat packet and keeps the big blinds' seats: 1 in
                    // the first hand, then 0, the player, in the second.
                    for (PokerPackets3.P_Blind_Seat_INFO b; null != (b = client.Take<PokerPackets3.P_Blind_Seat_INFO>());)
                        if (BlindType2.BIG == b.blindType)
                            bigs.Add(b.seatIdx);
                    Assert.Equal(new[] { 1, 0 }, bigs);
                }
            }
            finally
            {
                GameHand.Pause = pause;
            }
        }

        [Fact]
        public void APreActionIsOfferedWhileAnotherSeatIsToAct()
        {
            using (TestClient client = OpenTable())
            {
                SitDown(client);
                // The small blind calls; while bob, the big blind, acts, the player may check/fold ahead.
                client.Next<PokerPackets3.P_Select_CMD>();
                Send(client, new PokerPackets3.P_Select_REQ { btnFlags = (uint)CoButtonFlags.CO_BTN_CALL });
                PokerPackets3.P_Select_Reserve_INFO offer = client.Next<PokerPackets3.P_Select_Reserve_INFO>();
                // The pre-action offer is shown (1), with check_fold as the reserved choice.
                Assert.Equal(new[] { 1, (int)FoldType.check_fold }, new[] { offer.isShow ? 1 : 0, (int)offer.revBtnFlags });
            }
        }

        [Fact]
        public void ATopUpDuringAHandLandsAtItsEndAndAnAutoTopUpFillsAStackUnderItsMark()
        {
            // Auto top-up is on, with marks of 100 and 150 big blinds: with BigBlind 20, a stack
            // under 2000 is filled to 3000.
            _player.setting_json = "{\"atu_use\":1,\"atu_set1\":100,\"atu_set2\":150}";
            using (TestClient client = OpenTable())
            {
                SitDown(client);
                client.Next<PokerPackets3.P_Self_PCard_INFO>();
                // A 500 top-up asked for mid-hand is accepted, but the buy-in info still shows the
                // stack at 1000 until the hand ends.
                Send(client, new ClubPackets2.P_Buyin_REQ { buyinTy = ChipTransactionKind.top_up_req, buyinCurrency = 500 });
                Assert.Equal(ErrorCode.no_error, client.Next<ClubPackets2.P_Buyin_RES>().err_cd);
                Assert.Equal(1000, client.Next<ClubPackets2.P_Buyin_INFO>().userChip);
                PlayOut(client);
                // The top-up, then the stack, under 100 big blinds, filled to 150 (3000) from the club's chips.
                ClubPackets2.P_Buyin_INFO topUp = client.Next<ClubPackets2.P_Buyin_INFO>(), auto = client.Next<ClubPackets2.P_Buyin_INFO>();
                Assert.Equal(500, topUp.changeChip);
                // The auto top-up adds 3000 minus the stack after the top-up; for example, a stack
                // of 1520 gets 1480.
                Assert.Equal(new long[] { 3000, 3000 - topUp.userChip }, new[] { auto.userChip, auto.changeChip });
                // Club chips: 5000 − 1000 buy-in − 500 top-up = 3500, less whatever the auto
                // top-up took.
                Assert.Equal(3500 - auto.changeChip, _world.Club(1).Member(_player.user_no).chip);
            }
        }
    }
}
