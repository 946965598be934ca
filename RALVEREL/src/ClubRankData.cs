/// <summary>
/// Wraps a club tournament-leaderboard rank packet so it can be stored as a TypeCacheBase2 entry.
/// </summary>
public class ClubRankData : TypeCacheBase2
{
    /// <summary>
    /// Holds the packet reference as passed in; no copy is made here.
    /// </summary>
    public PokerPackets2.P_Club_TLB_Rank _data;

    public ClubRankData(PokerPackets2.P_Club_TLB_Rank rankData)
    {
        _data = rankData;
    }
}
