/// <summary>
/// Holds a chip amount with its tournament flag and club number, and turns it into text through
/// NumberFormatting.FormatChipsForMode, placing a minus sign before the formatted magnitude when
/// negative or an optional plus sign otherwise.
/// </summary>
public class ChipsDisplayInfo : ITextFormatter
{
    public static TextValueResolver Empty = new TextValueResolver();

    private bool isTour = false;
    public bool IsTour { get => isTour; set => isTour = value; }

    private int clubNo;
    public int ClubNo { get => clubNo; set => clubNo = value; }

    private long chips;
    public long Chips { get => chips; set => chips = value; }

    public ChipsDisplayInfo()
    {
    }

    public ChipsDisplayInfo(bool isTour, int clubNo, long amount)
    {
        IsTour = isTour;
        ClubNo = clubNo;
        Chips = amount;
    }

    public string FormatText(UnityEngine.UI.Text txt, bool updateTxt, bool bAddSign = false)
    {
        // Negative amounts are formatted by magnitude and then prefixed, so -1500 is formatted as
        // 1500 and gets "-", and bAddSign has no effect here.
        if(Chips < 0)
            return "-"+ NumberFormatting.FormatChipsForMode(isTour, ClubNo, -Chips);
        // Zero and positive amounts get "+" only when bAddSign is true.
        if (bAddSign) return "+" + NumberFormatting.FormatChipsForMode(isTour, ClubNo, Chips);
        return NumberFormatting.FormatChipsForMode(isTour, ClubNo, Chips);
    }
}
