/*
 * Wraps one club rank packet so a list item can bind to its data.
 */
using static PokerPackets2;
using Newtonsoft.Json;

public class ClubRankItemViewModel : ItemViewModelBase
{
    public P_Club_TLB_Rank _data;

    public ClubRankItemViewModel(P_Club_TLB_Rank param)
    {
        _data = param;
    }
}
