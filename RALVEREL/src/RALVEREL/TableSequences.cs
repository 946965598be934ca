namespace RALVEREL
{
    /// <summary>
    /// The animation sequences of one table: the main one that deals, moves chips and shows
    /// results, the rabbit hunt's own, and one showdown sequence for each seat.
    /// </summary>
    public class TableSequences
    {
        public readonly SequenceHolder Main = new SequenceHolder();
        public readonly SequenceHolder RabbitHunt = new SequenceHolder();
        public readonly SequenceHolder.SequenceGroup Showdowns;

        public TableSequences(HoldemTableViewModel tableInfo)
        {
            Showdowns = new SequenceHolder.SequenceGroup(tableInfo.SeatRingViewModel.Max);
        }
    }
}
