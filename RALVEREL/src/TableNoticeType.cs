/// <summary>
/// Table notices 1 to 5 in sequence, with enter_all_allin and hello at 1001 and 1011.
/// </summary>
public enum TableNoticeType
{
    none = 0,
    notice_kick_out = 1,
    sitout_timeout = 2,
    rebuy_start = 3,
    rebuy_end = 4,
    stand_up = 5,
    enter_all_allin = 1001,
    hello = 1011
}
