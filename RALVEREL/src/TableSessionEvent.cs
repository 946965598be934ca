/// <summary>
/// Byte-sized table session events 0 to 8, with max at 8 closing the range.
/// </summary>
public enum TableSessionEvent : byte
{
    none = 0,
    view = 1,
    Registration = 2,
    Playing = 3,
    end = 4,
    crash = 5,
    unjoin = 6,
    stop = 7,
    max = 8
}
