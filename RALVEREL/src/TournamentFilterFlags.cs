/*
 * Tournament filter bits in three bands, 1 to 4, 256 to 1024 and 65536 to 131072, combined with
 * OR.
 */
using System;

[Flags]
public enum TournamentFilterFlags
{
    None = 0,
    LargestStack = 1,
    SmallStack = 2,
    AverageStack = 4,
    TotalBuyIn = 256,
    BuyIn = 512,
    ReEntry = 1024,
    MultiDayFinal = 65536,
    BreakTime = 131072
}
