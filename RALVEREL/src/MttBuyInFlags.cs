/// <summary>
/// One bit per bracket, so values combine with bitwise OR.
/// </summary>
public enum MttBuyInFlags : byte
{
    none = 0x00,

    _e_MTT_buyin_free = 0x01,
    _e_MTT_buyin_1_500 = 0x02,
    _e_MTT_buyin_500_5000 = 0x04,
    _e_MTT_buyin_5000_ = 0x08,
}
