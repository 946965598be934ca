/// <summary>
/// Which blind end-of-day line applies; zero means none.
/// </summary>
public enum BlindEndOfDayLine
{
    None = 0,
    TourInfoBlindEndOfDayLine1 = 1,
    TourInfoBlindEndOfDayLine2 = 2
}
