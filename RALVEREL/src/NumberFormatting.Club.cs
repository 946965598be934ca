using System;

/// <summary>
/// The NumberFormatting members for club screens: leaderboards, inbox, table restrictions and
/// live-event brands.
/// </summary>
public static partial class NumberFormatting
{
    /// <summary>
    /// The clubs a union leaderboard covers: all clubs, or the first selected club's name with the
    /// count when more than one is selected.
    /// </summary>
    public static string ClubFilterLabel(bool allClubs, string firstClubName, int clubCount)
    {
        if (allClubs)
            return Singleton2<LocalizationManager>.Instance.Translate("label_club_filter_all_club");
        return AppendCountSuffix(firstClubName ?? string.Empty, clubCount);
    }

    /// <summary>
    /// The heading over a leaderboard's time: when it starts, ends or ended.
    /// </summary>
    public static string GetMttEndLabel(EventStatus state, long start, long end)
    {
        switch (state)
        {
            case EventStatus.announced:
                return Singleton2<LocalizationManager>.Instance.Translate("label_mtt_start_at");
            case EventStatus.in_progress:
                return Singleton2<LocalizationManager>.Instance.Translate("label_end_time");
            default:
                return Singleton2<LocalizationManager>.Instance.Translate("label_mtt_ended_at");
        }
    }

    /// <summary>
    /// The countdown to the start (announced) or to the end (in progress); an ended leaderboard
    /// shows its end date.
    /// </summary>
    public static string FormatMttTimeRemaining(EventStatus state, long start, long end)
    {
        switch (state)
        {
            case EventStatus.announced:
                return TimeHelpers.FormatCountdown(start, false);
            case EventStatus.in_progress:
                return TimeHelpers.FormatCountdown(end, false);
            default:
                return TimeHelpers.FormatUnixFullMonthDayTime(end);
        }
    }

    /// <summary>
    /// An inbox notice's title and text from its string code, the text filled with its five
    /// parameters; false when the code has no text.
    /// </summary>
    public static bool TryGetInboxText(ClubPackets.P_Inbox_Club_info info, out string title, out string message)
    {
        title = string.Empty;
        message = string.Empty;
        if (info == null)
            return false;
        LocalizationManager loc = Singleton2<LocalizationManager>.Instance;
        string titleKey = "inbox_title_" + info.string_code;
        string messageKey = "inbox_msg_" + info.string_code;
        if (!loc.HasKey(messageKey))
            return false;
        title = loc.HasKey(titleKey) ? loc.Translate(titleKey) : info.name;
        message = string.Format(loc.Translate(messageKey), info.Param1, info.Param2, info.Param3, info.Param4, info.Param5);
        return true;
    }

    /// <summary>
    /// The table's access restrictions: "GPS&IP", "GPS", "IP", or empty.
    /// </summary>
    public static string ClubRestrictionsText(HoldemTableViewModel table)
    {
        if (table?.ClubDataInfo == null)
            return string.Empty;
        if (table.ClubDataInfo.restrict_gps && table.ClubDataInfo.restrict_ip)
            return "GPS&IP";
        if (table.ClubDataInfo.restrict_gps)
            return "GPS";
        return table.ClubDataInfo.restrict_ip ? "IP" : string.Empty;
    }

    // Live-event brands travel as the PaymentProvider names.
    public static bool IsRalverelBrand(string brand) => IsBrand(brand, PaymentProvider.ralverel);

    public static bool IsAmazonBrand(string brand) => IsBrand(brand, PaymentProvider.amazon);

    public static bool IsLuxonBrand(string brand) => IsBrand(brand, PaymentProvider.luxon);

    private static bool IsBrand(string brand, PaymentProvider provider)
    {
        return string.Equals(brand, provider.ToString(), StringComparison.OrdinalIgnoreCase);
    }
}
