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

    /// <summary>
    /// A tournament's total prize text for the in-game views: as FormatAwardText, but a list of
    /// mixed currencies is shown as each prize joined with "+".
    /// </summary>
    public static string GetCurrencyText(TournamentFeature2 awardType, long amount, string name, bool isSameAll, List<PokerPackets.P_MTT_Multi_Pirze> prizes, bool withSymbol)
    {
        if (awardType != TournamentFeature2.pub_multiple_currency)
            return FormatAwardText(awardType, amount, name, isSameAll, null, withSymbol);
        if (prizes == null || prizes.Count == 0)
            return string.Empty;
        if (isSameAll || prizes.Count == 1)
            return FormatCurrencyText(prizes[0].Type, amount, name, withSymbol);
        List<string> texts = new List<string>();
        foreach (PokerPackets.P_MTT_Multi_Pirze prize in prizes)
            texts.Add(FormatCurrencyText(prize.Type, prize.amount, string.Empty, withSymbol));
        return string.Join(" <color=#EBEBEB>+</color> ", texts);
    }

    public static string GetCurrencyText(PrizeEntry prize, long clubNo, bool withSymbol)
    {
        return FormatAmount(prize.Type, clubNo, prize.Name, prize.Amount, withSymbol);
    }

    /// <summary>
    /// Venue (live) events get the venue style; a missing tournament counts as normal.
    /// </summary>
    public static bool IsNormalTournament(ClubPackets._s_open_tour_info info)
    {
        return info == null || !info.venue_event_yn;
    }

    // The tournament list's state line: a heading (targetName, from the localization key attrKey)
    // and the time or player count beside it.

    public static void GetTimeStringRegStart(long regStart, ref string targetName, ref string timeString, ref string attrKey, bool dateOnly)
    {
        SetCountdown(TimeHelpers.IsMoreThanADayAway(regStart) ? "label_mtt_reg_open" : "label_mtt_reg_open_in", regStart, dateOnly, ref targetName, ref timeString, ref attrKey);
    }

    public static void GetTimeString(long lateRegEnd, ref string targetName, ref string timeString, ref string attrKey, bool dateOnly)
    {
        SetCountdown("label_mtt_info_status_lr_time", lateRegEnd, dateOnly, ref targetName, ref timeString, ref attrKey);
    }

    public static void GetTimeFormatForStandBy(long standbyEnd, ref string targetName, ref string timeString, ref string attrKey, bool dateOnly)
    {
        SetCountdown("label_resume_in", standbyEnd, dateOnly, ref targetName, ref timeString, ref attrKey);
    }

    /// <summary>
    /// Running with no timer: remaining over registered players, e.g. "37/120".
    /// </summary>
    public static void GetRemainPlayersString(int remainPlayers, int regPlayers, ref string targetName, ref string timeString, ref string attrKey)
    {
        attrKey = string.Empty;
        targetName = string.Empty;
        timeString = remainPlayers + "/" + regPlayers;
    }

    /// <summary>
    /// Registering: a sit-and-go shows registered over maximum players, others the countdown to
    /// the start.
    /// </summary>
    public static void GetTimeStringRemainPlayer(TableTypeId siteNo, long start, int regPlayers, int maxPlayers, ref string targetName, ref string timeString, ref string attrKey, bool dateOnly)
    {
        if (PokerGameExtensions.IsSngTable(siteNo))
        {
            GetRemainPlayersString(regPlayers, maxPlayers, ref targetName, ref timeString, ref attrKey);
            return;
        }
        SetCountdown(TimeHelpers.IsMoreThanADayAway(start) ? "label_mtt_start_at" : "label_mtt_info_status_registering_time", start, dateOnly, ref targetName, ref timeString, ref attrKey);
    }

    public static void GetTimeStringEnd(long end, ref string targetName, ref string timeString, ref string attrKey, bool dateOnly)
    {
        attrKey = "label_mtt_ended_at";
        targetName = Singleton2<LocalizationManager>.Instance.Translate(attrKey);
        timeString = dateOnly ? TimeHelpers.FormatUnixFullMonthDayYear(end) : TimeHelpers.FormatUnixFullMonthDayTime(end);
    }

    /// <summary>
    /// A venue event's end as its day and hour, e.g. "Mar 05, 18:00".
    /// </summary>
    public static void GetTimeStringDaysHours(long end, ref string targetName, ref string timeString, ref string attrKey)
    {
        attrKey = "label_mtt_ended_at";
        targetName = Singleton2<LocalizationManager>.Instance.Translate(attrKey);
        timeString = TimeHelpers.FormatUnixShortMonthDay(end) + ", " + TimeHelpers.FormatUnixClockTime(end);
    }

    private static void SetCountdown(string key, long target, bool dateOnly, ref string targetName, ref string timeString, ref string attrKey)
    {
        attrKey = key;
        targetName = Singleton2<LocalizationManager>.Instance.Translate(key);
        timeString = TimeHelpers.FormatCountdown(target, dateOnly);
    }
}
