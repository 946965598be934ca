/*
 * Five report tabs with explicit values; warnings for missing XML doc comments are disabled.
 */
#pragma warning disable CS1591

public enum ReportTab
{
    Data = 0,
    MemberBalance = 1,
    TradeRecord = 2,
    DiamondStatement = 3,
    Leaderboard = 4,
}
