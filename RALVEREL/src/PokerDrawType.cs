/// <summary>
/// Poker draw kinds; each flush combination equals FlushDraw (4) plus its straight draw, e.g. 4 + 2
/// = 6.
/// </summary>
public enum PokerDrawType
{
    None = 0,
    GutshotDraw = 1,
    OpenEndedDraw = 2,
    DoubleGutshotDraw = 3,
    FlushDraw = 4,
    FlushAndGutshotDraw = 5,
    FlushAndOpenEndedDraw = 6,
    FlushAndDoubleGutshotDraw = 7,
    StraightFlushDraw = 8,
    RoyalFlushDraw = 9
}
