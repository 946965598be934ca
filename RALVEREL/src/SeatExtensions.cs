/// <summary>
/// Maps one-based seat labels to zero-based seat indices 0 to 8: the strings "1" to "9", or
/// GameEventCode.seat_1 to seat_9. For example, "4" gives 3. Anything else, including null, "10" or
/// any other event code, yields -1.
/// </summary>
public static class SeatExtensions
{
    public static int ToSeatIndex(this string num)
    {
        return num switch
        {
            "1" => 0,
            "2" => 1,
            "3" => 2,
            "4" => 3,
            "5" => 4,
            "6" => 5,
            "7" => 6,
            "8" => 7,
            "9" => 8,
            _ => -1
        };
    }


    public static sbyte ToSeatIndex(this GameEventCode num)
    {
        return num switch
        {
            GameEventCode.seat_1 => 0,
            GameEventCode.seat_2 => 1,
            GameEventCode.seat_3 => 2,
            GameEventCode.seat_4 => 3,
            GameEventCode.seat_5 => 4,
            GameEventCode.seat_6 => 5,
            GameEventCode.seat_7 => 6,
            GameEventCode.seat_8 => 7,
            GameEventCode.seat_9 => 8,
            _ => -1
        };
    }
}
