/// <summary>
/// Timers are grouped in tens: 1x start, 2x turn, 3x lock, 4x showdown, 5x end, 9x buy-in.
/// </summary>
public enum ActionTimerType : byte
{
    None2 = 0,
    startWaitTime = 11,
    turnWaitTime = 21,
    turnWaitTimeAll = 22,
    rit_wait_time = 23,
    aii_wait_time = 24,
    call_time = 25,
    turn_time_bank = 26,
    straddle_raise_wait_time = 27,
    turnLockWaitTime = 31,
    showdownWaitTime = 41,
    endWaitTime = 51,
    buyin_time = 91,
    buyin_time_wait_list = 92,
    /// <summary>
    /// The handlers name these timers, but no file shows their numbers. Until the server's numbers are
    /// known they stand at the top of the byte range, from 255 down, so no real timer matches one.
    /// </summary>
    turnTimeBankExtra = 255,
    turn_time = 254,
    turn_time_opponent = 253,
}
