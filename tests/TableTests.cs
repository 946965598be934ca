using System.Collections.Generic;
using Loxodon.Framework.Messaging;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Table packets reach a table view model through the messenger, keyed by its gc key and gated
    /// by its model, the way HoldemTableViewModel subscribes to them.
    /// </summary>
    public class TableTests
    {
        private class SeatPacket
        {
            public int Seat;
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
    }
}
