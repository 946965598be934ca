/// <summary>
/// Records a bet's hi and lo chip returns by index; the constructor marks IsHigh or IsLow only when
/// that return exceeds zero.
/// </summary>
public struct HiLoBetResult
{
    public int Index;
    public bool IsHigh;
    public bool IsLow;
    public long ReturnHiChip;
    public long ReturnLoChip;

    public HiLoBetResult(int index, long returnHiChip, long returnLoChip)
    {
        Index        = index;
        IsHigh       = returnHiChip > 0L;
        IsLow        = returnLoChip > 0L;
        ReturnHiChip = returnHiChip;
        ReturnLoChip = returnLoChip;
    }
}
