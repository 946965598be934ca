/// <summary>
/// Read-only record of an in-game MTT rank change, bundled with the table state, timer, bounty,
/// multi-day stage, club number and big blind.
/// </summary>
public class RankChangeItem : ObservableModel
{
    public readonly ClubPackets.P_MTT_InGame_Rank_Change rank;
    public readonly TableSessionEvent state;
    public readonly TimerState lrState;
    public readonly CountryGroup bounty;
    public readonly int clubNo;
    public readonly long bb;
    public readonly DayStage multiDayStep;

    public RankChangeItem(TableSessionEvent state, TimerState lrState, CountryGroup bounty, DayStage multiDayStep, int clubNo, long bb, ClubPackets.P_MTT_InGame_Rank_Change rank)
    {
        this.lrState = lrState;
        this.bounty = bounty;
        this.state = state;
        this.clubNo = clubNo;
        this.bb = bb;
        this.multiDayStep = multiDayStep;
        this.rank = rank;
    }

    /// <summary>
    /// Leaves every field at its default value.
    /// </summary>
    public RankChangeItem()
    {
    }
}
