using System.Collections.Generic;

/// <summary>
/// Prize and currency texts beside their icon: T-dollars as an amount in cents, count-type prizes
/// (tickets, membership, merchandise) as "x" and the count, or their name when asked for.
/// </summary>
public static class CurrencyFactory
{
    /// <summary>
    /// withSymbol puts "$" before T-dollars and shows a count-type prize by its name when it has one.
    /// </summary>
    public static string FormatCurrencyText(ItemKind kind, long amount, string name, bool withSymbol)
    {
        switch (kind)
        {
            case ItemKind.tdollar:
                return NumberFormatting.FormatSignedChips(amount, withSymbol, ScalingMode.NotScaled);
            case ItemKind.club_chip:
                return NumberFormatting.FormatChipText(amount, ScalingMode.Auto);
            case ItemKind.target_ticket:
            case ItemKind.generic_ticket:
            case ItemKind.satellite_ticket:
            case ItemKind.live_ticket:
            case ItemKind.membership:
            case ItemKind.merchandise:
            case ItemKind.auto_tour_register:
                return withSymbol && !string.IsNullOrEmpty(name) ? name : "x" + NumberFormatting.FormatGroupedLong(amount);
            default:
                return NumberFormatting.FormatGroupedLong(amount);
        }
    }

    /// <summary>
    /// Club chips use the club's chip format; other kinds as FormatCurrencyText.
    /// </summary>
    public static string FormatAmount(ItemKind kind, long clubNo, string name, long amount, bool withSymbol)
    {
        return kind == ItemKind.club_chip ? NumberFormatting.FormatClubChip(clubNo, amount, ScalingMode.Auto) : FormatCurrencyText(kind, amount, name, withSymbol);
    }

    /// <summary>
    /// The text of a tournament's award by its award type; multiple currencies go through
    /// FormatMultiPrizeText.
    /// </summary>
    public static string FormatAwardText(TournamentFeature2 awardType, long amount, string name, bool isSameAll, List<PokerPackets2.P_MTT_Multi_Pirze> prizes, bool withSymbol)
    {
        switch (awardType)
        {
            case TournamentFeature2.guaranteed_auto:
                return FormatCurrencyText(ItemKind.tdollar, amount, name, withSymbol);
            case TournamentFeature2.pub_multiple_currency:
                return FormatMultiPrizeText(amount, name, isSameAll, prizes, withSymbol);
            case TournamentFeature2.pub_membership:
                return FormatCurrencyText(ItemKind.membership, amount, name, withSymbol);
            case TournamentFeature2.pub_generic_ticket:
                return FormatCurrencyText(ItemKind.generic_ticket, amount, name, withSymbol);
            case TournamentFeature2.pub_target_ticket:
                return FormatCurrencyText(ItemKind.target_ticket, amount, name, withSymbol);
            case TournamentFeature2.pub_satellite_ticket:
                return FormatCurrencyText(ItemKind.satellite_ticket, amount, name, withSymbol);
            case TournamentFeature2.pub_live_ticket:
                return FormatCurrencyText(ItemKind.live_ticket, amount, name, withSymbol);
            default:
                return NumberFormatting.FormatGroupedLong(amount);
        }
    }

    /// <summary>
    /// One text for a list of prizes that all share the first prize's kind (or a single prize);
    /// mixed lists are shown item by item by GGMultiCurrency3, so they give an empty text here.
    /// </summary>
    public static string FormatMultiPrizeText(long totalAmount, string totalName, bool isSameAll, List<PokerPackets2.P_MTT_Multi_Pirze> prizes, bool withSymbol)
    {
        if (prizes == null || prizes.Count == 0 || !(isSameAll || prizes.Count == 1))
            return string.Empty;
        return FormatCurrencyText(prizes[0].PrizeType, totalAmount, totalName, withSymbol);
    }
}
