/// <summary>
/// Stake bits; all = 31 ORs 1 to 16, and all_exclude_freeroll = 30 drops freeroll's 1.
/// </summary>
public enum StakesLevel
{
    none = 0,
    freeroll = 1,
    micro = 2,
    low = 4,
    medium = 8,
    high = 16,
    all = 31,
    all_exclude_freeroll = 30
}
