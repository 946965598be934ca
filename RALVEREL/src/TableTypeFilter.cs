/// <summary>
/// Table type bits; plo_group 1904 is 16+32+64+256+512+1024, all six PLO bits.
/// </summary>
public enum TableTypeFilter
{
    none = 0,
    all = 1,
    nlh = 2,
    sho = 4,
    plo4 = 16,
    plo5 = 32,
    plo6 = 64,
    plo4_hl = 256,
    plo5_hl = 512,
    plo6_hl = 1024,
    plo_group = 1904,
    mtt = 4096,
    sng = 8192
}
