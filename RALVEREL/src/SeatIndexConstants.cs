/// <summary>
/// Sbyte seat sentinels -1 and -2, both below any zero-based seat index.
/// </summary>
internal static class SeatIndexConstants
{
    public const sbyte SEAT_INDEX_NONE = -1;
    public const sbyte SEAT_INDEX_ANY = -2;
}
