/*
 * Checks whether maintenance periods, given as start and end strings, contain the current UTC
 * time. Both strings are parsed with the invariant culture, converted to UTC, and compared
 * inclusively at both ends. Blank strings, null periods or a parse error all yield false, and a
 * parse error also logs the exception.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Runtime.Serialization;
using UnityEngine;

public static class MaintenanceTimeUtil
{
    public static readonly DateTimeFormat MaintenanceTimeFormat = new DateTimeFormat("yyyy-MM-ddTHH:mm:ssZ", CultureInfo.InvariantCulture);

    public static bool HasActiveMaintenance(this ApiClient.SlotCasinoGameMaintenanceInfo[] infos)
    {
        if (infos != null)
        {
            // Entries with a null period are skipped; a single active entry is enough to return
            // true.
            return infos.Any(x => x.period != null && IsPeriodActive(x.period));
        }
        return false;
    }

    public static bool IsWithinPeriod(string start, string end)
    {
        if (string.IsNullOrWhiteSpace(start) || string.IsNullOrWhiteSpace(end))
        {
            return false;
        }

        try
        {
            DateTime now = DateTime.UtcNow;
            DateTime startUtc = ParseToUtc(start).ToUniversalTime();
            DateTime endUtc = ParseToUtc(end).ToUniversalTime();
            return startUtc <= now && endUtc >= now;
        }
        catch (Exception e)
        {
            Debug.LogError(e.ToString());
            return false;
        }
    }

    public static DateTime ParseToUtc(string value)
    {
        return DateTime.Parse(value, MaintenanceTimeFormat.FormatProvider).ToUniversalTime();
    }

    public static bool IsPeriodActive(this ApiClient.SlotCasinoGameMaintenancePeriod period)
    {
        if (period == null)
        {
            return false;
        }
        return IsWithinPeriod(period.start, period.end);
    }
}
