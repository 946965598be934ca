using System;
using System.Globalization;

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

    // The full amount, never shortened: the create-game panels put it in their input fields.
    public static string FormatClubChip(ItemKind kind, CurrencyCode code, long value) => FormatChipValue(value, kind, code, ScalingMode.NotScaled);

    public static string FormatChipValue(long value, ItemKind kind, CurrencyCode code, ScalingMode mode)
    {
        string text = FormatChipText(value, mode);
        return code.ToCurrencySymbol() + text;
    }

    public static string FormatSendOutDelta(long clubNo, TransferAction2 action, long value)
    {
        return FormatSignedChipsByType(clubNo, action == TransferAction2.claim_back, value);
    }

    public static long GetChipScale(ItemKind kind, CurrencyCode code) => kind == ItemKind.club_chip ? code.GetAmountOrDefault(ChipScale) : 1L;

    /// <summary>
    /// Parses typed chips ("1,234.5") into hundredths (123450); empty or bad text gives 0.
    /// </summary>
    public static long ParseChipAmount(string text, ItemKind kind, CurrencyCode code)
    {
        decimal value;
        if (string.IsNullOrEmpty(text) || !decimal.TryParse(text.Replace(",", "").Trim(), NumberStyles.Number, Invariant, out value))
            return 0L;
        return (long)Math.Round(value * GetChipScale(kind, code), MidpointRounding.AwayFromZero);
    }

    /// <summary>
    /// A leaderboard's period: "start ~ end".
    /// </summary>
    public static string FormatTimeRange(long start, long end) => TimeHelpers.FormatUnixDottedDateTime(start) + " ~ " + TimeHelpers.FormatUnixDottedDateTime(end);

    /// <summary>
    /// Whether the dark skin is on screen: table windows and the club lobby are dark, the main
    /// lobby is light (the "_W" prefabs).
    /// </summary>
    public static bool ShouldBlockClubLobby()
    {
        if (AppEnvironment.IsGameProcess())
            return true;
        RALVEREL.PageController page = Singleton2<GameViewRegistry>.Instance.GetPageController();
        return page != null && UnityExtensions.IsValid(page.GetClubLobbyView());
    }
}
