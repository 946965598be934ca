/// <summary>
/// The NumberFormatting members that read game types and services.
/// </summary>
public static partial class NumberFormatting
{
    /// <summary>
    /// "SB/BB", with " (ante)" when there is an ante; six-plus hold'em shows the small blind alone.
    /// </summary>
    public static string FormatBlindAnte(bool isTour, long clubNo, long sb, long bb, long ante, TableTypeId seriesNo)
    {
        string text = FormatChipsForMode(isTour, clubNo, sb);
        if (PokerGameExtensions.GetVariant(seriesNo) != GameVariant2.SixPlusHo)
            text += "/" + FormatChipsForMode(isTour, clubNo, bb);
        return ante > 0 ? text + " (" + FormatChipsForMode(isTour, clubNo, ante) + ")" : text;
    }

    /// <summary>
    /// A card id as rank and suit letters, e.g. "AS".
    /// </summary>
    public static string CardToString(ushort card) => new RALVEREL.Card(card).ToString();
}
