using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Loxodon.Framework.Messaging;
using tortenia;
using UnityEngine;
using UnityEngine.StandIn;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Tables: a table view model follows its game server's packets as the packet router
    /// hands them on, and the buy-in popup checks a buy-in's range.
    /// </summary>
    [Collection("Game")]
    public class TableTests
    {
        private class SeatPacket
        {
            public int Seat;
        }

        private const long MyUserNo = 501;
        private static long s_gcKey = 9100;
        private static readonly GamePacketHandler s_router = new GamePacketHandler(NetworkHub.Command, NetworkHub.Relay);

        // A table as the page controller opens one: the factory builds the view model and the table manager holds it.
        private static HoldemTableViewModel OpenTable()
        {
            Singleton2<UserAccount>.Instance.SetUserNo(MyUserNo);
            long gcKey = ++s_gcKey;
            var table = (HoldemTableViewModel)TableFactory.CreateTable(gcKey, (int)(gcKey % 1000), 0, new HoldemTableCreateData(12, TableTypeId.RING, 1, 0, 77, 6, false, CountryGroup.None2));
            Singleton2<TableManager>.Instance.AddTable(table);
            NetworkHub.Command.SetTableId(gcKey);
            return table;
        }

        // A packet of the table's game server as the relay hands it on: tortenia's relay frame, routed by group and id, run on the next frame.
        private static void Deliver(HoldemTableViewModel table, pk_encoder packet)
        {
            ArrayList buffer = new ArrayList();
            Assert.True(packet.relay_write(table.GCKey, buffer));
            PacketObject po = new PacketObject(_e_pk_event.recv_packet);
            po.SetBytes((byte[])buffer.ToArray(typeof(byte)), buffer.Count);
            s_router.DispatchChannel(table.GCKey, packet.high, packet.low, po);
            Player.PlayFrame();
        }

        private static PokerPackets3.P_Table_Data_INFO.SEAT_DATA Seat(sbyte seatIdx, long userNo, long chips)
        {
            var seat = new PokerPackets3.P_Table_Data_INFO.SEAT_DATA { seatIdx = seatIdx };
            seat.userData.user_no = userNo;
            seat.userData.nickname = "player" + userNo;
            seat.userData.user_chip = chips;
            return seat;
        }

        private static PokerPackets3.P_Table_Data_INFO TableData(params PokerPackets3.P_Table_Data_INFO.SEAT_DATA[] seats)
        {
            var data = new PokerPackets3.P_Table_Data_INFO { stageNo = 1, dealerSeatIdx = 3 };
            data.seatDataList.AddRange(seats);
            return data;
        }

        private static PokerMessages.P_PCard Cards(params ushort[] cards)
        {
            return new PokerMessages.P_PCard { cards = cards.ToList() };
        }

        // The buy-in popup as a table opens it: PopupManager3.OpenBuyIn on the table's popup controller, from the buy-in prefab (a popup's root is laid out by a RectTransform).
        private static RALVEREL.BuyInPopup OpenBuyIn(HoldemTableViewModel table, out RALVEREL.TablePopupController controller)
        {
            Resources.RegisterPrefab("UI/Popup/popup_instantiate_layer_BuyIn", typeof(RectTransform), typeof(RALVEREL.BuyInPopup));
            controller = UnityEngine.Object.Instantiate(Resources.Load<RALVEREL.TablePopupController>("TableTests/TablePopupController"));
            Assert.True(Singleton2<PopupManager3>.Instance.OpenBuyIn(controller, ClubWaitKind.none, table.GCKey));
            for (int i = 0; i < 5; i++)
            {
                Player.PlayFrame();
                System.Threading.Thread.Sleep(5);
            }
            return (RALVEREL.BuyInPopup)controller.GetPopup(PopupType2.BuyIn);
        }

        // The prefab's parts are the popup's children, named after its fields.
        private static T Part<T>(Component popup, string field) where T : Component
        {
            return popup.transform.Find(field).GetComponent<T>();
        }

        // The popup's range as shown, min and max, and the amount it would send.
        private static string[] Shown(RALVEREL.BuyInPopup popup)
        {
            return new[] { "_textMinBuyIn", "_textMaxBuyIn", "_textAmountValue" }.Select(f => Part<Text>(popup, f).text).ToArray();
        }

        private static string Chips(long value)
        {
            return NumberFormatting.FormatClubChip(12, value, ScalingMode.Auto);
        }

        // A table with its limits (blinds 50/100, buy-in 2000..10000), the player seated with chips or not, then the server's buy-in command.
        private static HoldemTableViewModel BuyInTable(long seatedChips, bool firstBuyin, long account, long ratholing = 0)
        {
            HoldemTableViewModel table = OpenTable();
            Deliver(table, new PokerPackets3.P_Option_INFO { SBlindChip = 50, BBlindChip = 100, buyinMinChip = 2000, buyinMaxChip = 10000 });
            if (seatedChips > 0)
                Deliver(table, TableData(Seat(0, MyUserNo, seatedChips)));
            var cmd = new ClubPackets2.P_Buyin_CMD { isFirstBuyin = firstBuyin, account = account, min = 2000, max = 10000, ratholingChip = ratholing };
            cmd.timer.remain_secs = 30;
            cmd.timer.sv_time_end = DateTimeOffset.UtcNow.ToUnixTimeSeconds() + 30;
            Deliver(table, cmd);
            return table;
        }

        [Fact]
        public void TablePacketsReachOnlyTheirTableAndStopWhenItsModelIsGone()
        {
            var messenger = new Messenger();
            bool tableOneValid = true;
            var tableOne = new List<int>();
            var tableTwo = new List<int>();
            var subscriberOne = new MessageSubscriber(messenger)
                .WithCondition(() => tableOneValid)
                .SubscribeGcWithKey<SeatPacket>(1L, p => tableOne.Add(p.Seat));
            new MessageSubscriber(messenger).SubscribeGcWithKey<SeatPacket>(2L, p => tableTwo.Add(p.Seat));

            messenger.PublishGc(1L, new SeatPacket { Seat = 3 });
            messenger.PublishGc(2L, new SeatPacket { Seat = 5 });
            tableOneValid = false;
            messenger.PublishGc(1L, new SeatPacket { Seat = 4 });
            tableOneValid = true;
            subscriberOne.Dispose();
            messenger.PublishGc(1L, new SeatPacket { Seat = 6 });

            Assert.Equal(new[] { 3 }, tableOne);
            Assert.Equal(new[] { 5 }, tableTwo);
        }

        [Fact]
        public void TableViewModelFollowsTheTablePacketsOfOneHand()
        {
            HoldemTableViewModel table = OpenTable();
            HoldemTableViewModel other = OpenTable();

            Deliver(table, TableData(Seat(0, MyUserNo, 10000), Seat(3, 502, 8000)));
            Assert.Equal(new long[] { MyUserNo, 502 }, table.SeatRingViewModel.Infos.Select(s => s.UserInfo.No));
            Assert.Equal(0, table.GetMySeat().RealSeatIndex);
            Assert.Equal(3, table.DealerSeat);
            Assert.Empty(other.SeatRingViewModel.Infos);

            var bigBlind = new PokerPackets3.P_Blind_INFO { seatIdx = 0, userChip = 9900 };
            bigBlind.rBlind.raiseChip = 100;
            Deliver(table, bigBlind);
            var smallBlind = new PokerPackets3.P_Blind_INFO { seatIdx = 3, userChip = 7950 };
            smallBlind.rBlind.raiseChip = 50;
            Deliver(table, smallBlind);
            Assert.Equal(new long[] { 100 }, table.GetSeat(0).CurBetChips);
            Assert.Equal(7950, table.GetSeat(3).UserInfo.Chip);
            Assert.Equal(150, table.GetTotalPotWithBets());

            // Hole cards: the player's own face up (ace of clubs, ace of diamonds), the other's backs.
            Deliver(table, new PokerPackets3.P_Self_PCard_INFO { rPCards = Cards(0, 13) });
            var pcards = new PokerPackets3.P_PCard_INFO();
            pcards.seatPCardList.Add(new PokerPackets3.P_PCard_INFO.SEAT_PCARD { seatIdx = 3, rPCards = Cards(53, 53) });
            Deliver(table, pcards);
            Assert.Equal(new[] { "_A Clover", "_A Dia" }, table.GetMySeat().HoleCards.Select(c => c.Number + " " + c.Suit));
            Assert.True(table.GetSeat(3).HoleCards.All(c => c.IsBackCard()));

            // The flop: king of spades, ten of hearts, two of clubs.
            var flop = new PokerPackets3.P_BCard_INFO { handCnt = 1 };
            flop.boardList.Add(new PokerMessages.P_BCard { handIdx = 0, cardValList = new List<ushort> { 51, 35, 1 } });
            Deliver(table, flop);
            Assert.Equal(new[] { "_K Spade", "Ten Heart", "_2 Clover" }, table.CommunityCards[0].Select(c => c.Number + " " + c.Suit));
            Assert.Equal(1, table.BoardCount);

            var result = new PokerPackets3.P_Result_INFO();
            result.resultList.Add(new PokerMessages.P_ResultSeatInfo { seatIdx = 0, returnHiChip = 250, userChip = 10150 });
            result.resultList.Add(new PokerMessages.P_ResultSeatInfo { seatIdx = 3, userChip = 7850, isFold = true });
            Deliver(table, result);
            Assert.Equal(10150, table.GetMySeat().UserInfo.Chip);
            Assert.Equal(7850, table.GetSeat(3).UserInfo.Chip);
            Assert.Equal(250, table.ResultInfo.Single(r => r.seatIdx == 0).returnHiChip);
            Assert.Empty(other.SeatRingViewModel.Infos);
        }

        [Fact]
        public void BuyInTakesTheServersRangeLessTheSeatedChipsCappedByTheBalance()
        {
            // A first buy-in: the rathole amount raises the minimum, the balance caps the maximum; confirm sends and closes.
            RALVEREL.BuyInPopup first = OpenBuyIn(BuyInTable(0, true, 6000, 3000), out RALVEREL.TablePopupController controller);
            Assert.Equal(new[] { Chips(3000), Chips(6000), Chips(3000) }, Shown(first));
            first.OnClickMaximumButton();
            Assert.Equal(Chips(6000), Shown(first)[2]);
            Part<Button>(first, "_confirmButton").onClick.Invoke();
            Assert.Null(controller.GetPopup(PopupType2.BuyIn));

            // A rebuy: the table's range less the chips already on the seat.
            RALVEREL.BuyInPopup rebuy = OpenBuyIn(BuyInTable(1500, false, 20000), out controller);
            Assert.Equal(new[] { Chips(500), Chips(8500), Chips(500) }, Shown(rebuy));

            // Seated chips that leave a minimum off the big blind: near the low end the amount rounds down to whole big blinds, but not below the minimum.
            RALVEREL.BuyInPopup offBlind = OpenBuyIn(BuyInTable(1550, false, 20000), out controller);
            Part<Slider>(offBlind, "_sliderBuyIn").value = 0.001f;
            Assert.Equal(Chips(450), Shown(offBlind)[2]);

            // A balance below the minimum leaves nothing to choose: the slider and its buttons are off and confirm sends nothing.
            HoldemTableViewModel poorTable = BuyInTable(0, true, 1000);
            RALVEREL.BuyInPopup poor = OpenBuyIn(poorTable, out controller);
            Assert.Equal(Chips(1000), Shown(poor)[1]);
            Assert.False(Part<Slider>(poor, "_sliderBuyIn").enabled);
            Assert.False(Part<Button>(poor, "_max_btn").interactable);
            Part<Button>(poor, "_confirmButton").onClick.Invoke();
            Assert.Same(poor, controller.GetPopup(PopupType2.BuyIn));

            // The table's shortfall popup (no waiting list) shows the balance and minimum of the table's buy-in command.
            Resources.RegisterPrefab("UI/Popup/popup_instantiate_layer_InsufficientBalance", typeof(RectTransform), typeof(RALVEREL.InsufficientBalancePopup));
            Assert.True(Singleton2<PopupManager3>.Instance.ShowInsufficientBalance(controller, poorTable.GCKey));
            Player.PlayFrame();
            var shortfall = (RALVEREL.InsufficientBalancePopup)controller.GetPopup(PopupType2.InGameInsufficientBalance);
            Assert.Equal(new[] { Chips(1000), Chips(2000) }, new[] { "_textAvailableBalance", "_textMinBuyIn" }.Select(f => Part<Text>(shortfall, f).text));
        }

        [Fact]
        public void ASeatsBubbleShowsTheStraddleOrTheAllInItIsRefreshedFor()
        {
            var bubble = UnityEngine.Object.Instantiate(Resources.Load<RALVEREL.PlayerSeat_StraddleBubble>("TableTests/StraddleBubble"));
            bool[] Shown() => new[] { "_straddleGo", "_allinGo" }.Select(f => bubble.transform.Find(f).gameObject.activeSelf).ToArray();
            bubble.RefreshBubbleAuto(StraddleOption.straddle, 40, 12, 20);
            Assert.Equal(new[] { true, false }, Shown());
            bubble.RefreshBubbleAuto(StraddleOption.no_look_allin, 400, 12, 20);
            Assert.Equal(new[] { false, true }, Shown());
            bubble.RefreshBubbleChips(StraddleOption.straddle, 40, 12, 20);
            bubble.RefreshBubbleChips(StraddleOption.no_look_allin, 400, 12, 20);
            Assert.Equal(new[] { false, true }, Shown());
            // The refresh hid the bubble; making it visible shows it.
            bubble.SetAllInBubbleVisible(true);
            Assert.True(bubble.gameObject.activeSelf);
        }

        [Fact]
        public void ARunItBoardCardShowsWhiteWhenHighlightedAndGreyOtherwise()
        {
            var card = UnityEngine.Object.Instantiate(Resources.Load<RALVEREL.RITCommunityCard>("TableTests/RunItCard"));
            Image image = Part<Image>(card, "_image");
            card.AnimateHighlightIfActive(true, false);
            Assert.Equal(Color.white, image.color);
            card.AnimateHighlightIfActive(false, false);
            Assert.Equal(ColorPalette.Colors.Grey, image.color);
        }

        [Fact]
        public void AYesToRunningItTwiceEndsTheCountdownWhoseEndWouldDecline()
        {
            var panel = UnityEngine.Object.Instantiate(Resources.Load<RALVEREL.RunItMultiTimePopup_ConfirmPanel>("TableTests/RunItConfirm"));
            Player.PlayFrame();
            MPUIKIT.MPImage bar = Part<MPUIKIT.MPImage>(panel, "_time_slider");
            long gcKey = OpenTable().GCKey;
            panel.SetData(gcKey, new PokerPackets._s_timer { remain_secs = 2, sv_time_end = DateTimeOffset.UtcNow.ToUnixTimeSeconds() + 3 }, "bob", 2);
            Part<Button>(panel, "_yes_button").onClick.Invoke();
            Frames.PlayUntil(() => false, 2500);
            Assert.True(bar.fillAmount > 0.5f);

            // Asked again, the panel counts down anew.
            panel.SetData(gcKey, new PokerPackets._s_timer { remain_secs = 2, sv_time_end = DateTimeOffset.UtcNow.ToUnixTimeSeconds() + 3 }, "bob", 2);
            Assert.True(Frames.PlayUntil(() => bar.fillAmount < 0.9f));
        }
    }
}
