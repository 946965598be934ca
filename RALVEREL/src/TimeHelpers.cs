/*
 * Converts Unix-second timestamps to local DateTime values and formats dates, clock times,
 * durations and countdowns as display strings. Most Unix formatters go through UnixToLocalDate,
 * which adds the seconds to the UTC epoch, optionally subtracts the shared settable SVLatency, and
 * converts to local time; ToUnixSeconds goes the other way and adds SVLatency back. Month and
 * weekday names come from Translate calls on Singleton2<LocalizationManager>.Instance, so those
 * formatters depend on that instance being available. The Until, Since and Between helpers read
 * DateTime.Now on every call and return zero once the target is no longer ahead.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

public static class TimeHelpers {
    /// <summary>
    /// The zzz specifier appends the local UTC offset with sign and colon. No format provider is
    /// passed, so the current thread culture applies to the culture-sensitive parts.
    /// </summary>
    public static string FormatNowIso() {
        return DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss.fffzzz");
    }

    public static string FormatUnixDateMinute(long unixTime) {
        // ToMinuteString always writes ":00" for seconds, so the seconds of the timestamp are
        // dropped rather than rounded.
        return UnixToLocalDate(unixTime, false).ToMinuteString();
    }

    public static string FormatUnixLongDateTime(long unixTime) {
        return UnixToLocalDate(unixTime, false).ToLongDateTimeString();
    }

    /// <summary>
    /// Two output shapes: when the target is at least a full day ahead, it shows the target's local
    /// month name and day, plus hour and minute unless dateOnly is set; otherwise it shows the time
    /// left. The day test uses the target without latency, while the short branch recomputes with
    /// latency.
    /// </summary>
    public static string FormatCountdown(long unixTime, bool dateOnly, bool fullMonthName = true) {

        int diff = SecondsBetween(DateTime.Now, unixTime.UnixToLocalDate(false));
        int hour = diff / 3600;
        int min = (diff % 3600) / 60;
        int sec;
        // IsMoreThanADayAway computes its own difference from DateTime.Now. That is a separate
        // clock read from the one used below, so a target right at the one-day boundary can fall
        // on either side.
        if (IsMoreThanADayAway(unixTime)) {
            DateTime svTime = unixTime.UnixToLocalDate(false);
            if (!dateOnly) {
                return string.Format("{0} {1}, {2}:{3}",
                    fullMonthName ? GetFullMonthName(svTime.Month) : GetShortMonthName(svTime.Month),
                    svTime.Day.ToString("D2"), svTime.Hour.ToString("D2"), svTime.Minute.ToString("D2"));
            } else {
                return string.Format("{0} {1}",
                    fullMonthName ? GetFullMonthName(svTime.Month) : GetShortMonthName(svTime.Month),
                    svTime.Day.ToString("D2"));
            }
        } else {
            // With latency applied, the target moves SVLatency seconds earlier, so the remaining
            // time shrinks by that amount. Example: 3725 seconds left gives hour 1, rest 125, min
            // 2, sec 5, which formats as "01h 02m"; 725 seconds left gives "12:05".
            diff = SecondsBetween(DateTime.Now, unixTime.UnixToLocalDate(true));
            hour = diff / 3600;
            int rest = diff % 3600;
            min = rest / 60;
            sec = rest % 60 % 60;

            // Under an hour the seconds are shown; from one hour up they are dropped and only
            // hours and minutes remain.
            if (hour == 0) {
                return string.Format("{0}:{1}", min.ToString("D2"), sec.ToString("D2"));
            } else {
                return string.Format("{0}h {1}m", hour.ToString("D2"), min.ToString("D2"));
            }
        }
    }

    /// <summary>
    /// The epoch is built with Kind Utc so that ToLocalTime converts from UTC rather than treating
    /// the value as already local. Example: unixTime 100 with SVLatency 3 and applyLatency true
    /// lands 97 seconds after the epoch, then shifts by the local offset. The returned value has
    /// Kind Local.
    /// </summary>
    public static DateTime UnixToLocalDate(this long unixTime, bool applyLatency) {
        DateTime dateTime = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
        dateTime = dateTime.AddSeconds(unixTime - (applyLatency ? SVLatency : 0));
        return dateTime.ToLocalTime();
    }
    /// <summary>
    /// The year is written without padding, and the weekday comes from the translated labels in
    /// GetDayName.
    /// </summary>
    public static string ToDateWithWeekdayString(this DateTime dateTime) {
        string day = GetDayName(dateTime.DayOfWeek);
        return string.Format("{0}-{1}-{2} {3} {4}:{5}", dateTime.Year.ToString(), dateTime.Month.ToString("D2"), dateTime.Day.ToString("D2"), day, dateTime.Hour.ToString("D2"), dateTime.Minute.ToString("D2"));
    }

    public static string ToDottedDateTimeString(this DateTime dateTime) {
        return string.Format("{0}.{1}.{2} {3}:{4}", dateTime.Year, dateTime.Month.ToString("D2"), dateTime.Day.ToString("D2"), dateTime.Hour.ToString("D2"), dateTime.Minute.ToString("D2"));
    }

    public static string FormatUnixHourMinuteSecond(long unixTime) {
        DateTime dateTime = UnixToLocalDate(unixTime, false);
        string hour = dateTime.Hour.ToString("D2");
        string minute = dateTime.Minute.ToString("D2");
        string second = dateTime.Second.ToString("D2");
        return string.Format("{0}:{1}:{2}", hour, minute, second);
    }

    /// <summary>
    /// The year is appended as a plain int, so only month and day get two-digit padding.
    /// </summary>
    public static string ToIsoDateString(DateTime dateTime) {
        var builder = new System.Text.StringBuilder();
        builder.Append(dateTime.Year);
        builder.Append("-");

        builder.Append(dateTime.Month.ToString("D2"));
        builder.Append("-");

        builder.Append(dateTime.Day.ToString("D2"));
        return builder.ToString();
    }

    /// <summary>
    /// Any month outside 1 to 12 yields an empty string instead of throwing. Every case looks up
    /// the singleton instance afresh.
    /// </summary>
    public static string GetFullMonthName(int month) {
        switch (month) {
            case 1: return Singleton2<LocalizationManager>.Instance.Translate("label_month_jan");
            case 2: return Singleton2<LocalizationManager>.Instance.Translate("label_month_feb");
            case 3: return Singleton2<LocalizationManager>.Instance.Translate("label_month_mar");
            case 4: return Singleton2<LocalizationManager>.Instance.Translate("label_month_apr");
            case 5: return Singleton2<LocalizationManager>.Instance.Translate("label_month_may");
            case 6: return Singleton2<LocalizationManager>.Instance.Translate("label_month_jun");
            case 7: return Singleton2<LocalizationManager>.Instance.Translate("label_month_jul");
            case 8: return Singleton2<LocalizationManager>.Instance.Translate("label_month_aug");
            case 9: return Singleton2<LocalizationManager>.Instance.Translate("label_month_sep");
            case 10: return Singleton2<LocalizationManager>.Instance.Translate("label_month_oct");
            case 11: return Singleton2<LocalizationManager>.Instance.Translate("label_month_nov");
            case 12: return Singleton2<LocalizationManager>.Instance.Translate("label_month_dec");
            default: return "";
        }
    }

    /// <summary>
    /// DateTime comparison and subtraction use tick values regardless of Kind, so both arguments
    /// must be on the same time basis. The cast truncates fractional seconds: 2.9 seconds ahead
    /// returns 2. A from that is equal to or later than to returns 0.
    /// </summary>
    public static int SecondsBetween(DateTime from, DateTime to) {

        if (from >= to) return 0;

        return (int)(to - from).TotalSeconds;

    }

    /// <summary>
    /// Rounds up to whole minutes. With 61 seconds left, the division gives 1 and the nonzero
    /// remainder bumps it to 2. Exactly 120.0 seconds stays at 2, while 120.5 becomes 3 because the
    /// fractional remainder also counts.
    /// </summary>
    public static int MinutesUntil(this DateTime target) {
        DateTime now = DateTime.Now;
        if (now >= target) {
            return 0;
        }

        TimeSpan diff = target - now;
        int minutes = (int)(diff.TotalSeconds / 60);

        if (0 != diff.TotalSeconds % 60) {
            minutes++;
        }

        return minutes;
    }
    public static string ToShortMonthDateTime(this DateTime dateTime) {
        return string.Format("{0} {1}, {2}:{3}",
            GetShortMonthName(dateTime.Month), dateTime.Day.ToString("D2"), dateTime.Hour.ToString("D2"), dateTime.Minute.ToString("D2"));
    }
    public static string FormatUnixHourMinute(long unixTime) {
        DateTime svTime = UnixToLocalDate(unixTime, false);
        return string.Format("{0}:{1}", svTime.Hour.ToString("D2"), svTime.Minute.ToString("D2"));
    }

    public static string FormatUnixFullDate(long unixTime) {
        return UnixToLocalDate(unixTime, false).ToFullDateString();
    }

    public static string FormatUnixShortMonthDateTime(long unixTime) {
        DateTime svTime = UnixToLocalDate(unixTime, false);
        return string.Format("{0} {1}, {2}:{3}", GetShortMonthName(svTime.Month), svTime.Day.ToString("D2"), svTime.Hour.ToString("D2"), svTime.Minute.ToString("D2"));
    }

    /// <summary>
    /// GetUtcOffset at the current instant includes daylight saving, unlike GetUtcOffsetMinutes,
    /// which reads the base offset. The int cast truncates toward zero, so a +5:30 zone gives 5 and
    /// a -3:30 zone gives -3.
    /// </summary>
    public static int GetUtcOffsetHours() {
        TimeZone localZone = TimeZone.CurrentTimeZone;
        DateTime now = DateTime.Now;

        var offset = (int)localZone.GetUtcOffset(now).TotalHours;
        return offset;
    }

    public static string ToDateHourMinuteString(this DateTime dateTime) {
        return string.Format("{0}-{1}-{2} {3}:{4}", dateTime.Year, dateTime.Month.ToString("D2"), dateTime.Day.ToString("D2"), dateTime.Hour.ToString("D2"), dateTime.Minute.ToString("D2"));
    }

    public static string FormatUnixFullMonthDateTime(long unixTime) {
        return UnixToLocalDate(unixTime, false).ToFullMonthDateTime();
    }

    public static string ToShortMonthDateYear(this DateTime dateTime) {
        return string.Format("{0} {1}, {2}", GetShortMonthName(dateTime.Month), dateTime.Day.ToString("D2"), dateTime.Year);
    }

    /// <summary>
    /// Every DayOfWeek value has a branch, so the empty default only remains for values outside the
    /// enum.
    /// </summary>
    public static string GetDayName(DayOfWeek dayOfWeek) {
        string ret = string.Empty;
        if (dayOfWeek == DayOfWeek.Sunday) {
            ret = Singleton2<LocalizationManager>.Instance.Translate("label_day_sun");
        } else if (dayOfWeek == DayOfWeek.Monday) {
            ret = Singleton2<LocalizationManager>.Instance.Translate("label_day_mon");
        } else if (dayOfWeek == DayOfWeek.Tuesday) {
            ret = Singleton2<LocalizationManager>.Instance.Translate("label_day_tue");
        } else if (dayOfWeek == DayOfWeek.Wednesday) {
            ret = Singleton2<LocalizationManager>.Instance.Translate("label_day_wed");
        } else if (dayOfWeek == DayOfWeek.Thursday) {
            ret = Singleton2<LocalizationManager>.Instance.Translate("label_day_thu");
        } else if (dayOfWeek == DayOfWeek.Friday) {
            ret = Singleton2<LocalizationManager>.Instance.Translate("label_day_fri");
        } else if (dayOfWeek == DayOfWeek.Saturday) {
            ret = Singleton2<LocalizationManager>.Instance.Translate("label_day_sat");
        }

        return ret;
    }

    public static string FormatUnixTime12Hour(long unixTime) {
        // The hh specifier gives a 12-hour value from 01 to 12. The AM/PM designator for tt comes
        // from the CultureInfo that LocalizationManager exposes, not from a translation key.
        return unixTime.UnixToLocalDate(false).ToString("hh:mm tt", Singleton2<LocalizationManager>.Instance.CultureInfo);
    }

    /// <summary>
    /// Truncates rather than rounds, so a target 0.9 seconds away already returns 0.
    /// </summary>
    public static int WholeSecondsUntil(this DateTime target) {
        DateTime now = DateTime.Now;
        if (now >= target) {
            return 0;
        }
        return (int)(target - now).TotalSeconds;
    }

    /// <summary>
    /// Rounds partial seconds up, unlike SecondsBetween. For example, 0.1 seconds ahead returns 1.
    /// </summary>
    public static int CeilingSecondsBetween(DateTime from, System.DateTime to) {
        if (from >= to) return 0;
        return (int)Math.Ceiling((to - from).TotalSeconds);
    }

    /// <summary>
    /// The switch point is exactly one hour. For example, 3599 gives "59:59" and 3600 gives
    /// "01:00:00". Negative input is below 3600 and so returns "00:00" from
    /// FormatClockMinutesSeconds.
    /// </summary>
    public static string FormatElapsed(long seconds) {
        if (seconds < 3600) {
            return FormatClockMinutesSeconds(seconds);
        } else {
            return FormatHoursMinutesSeconds(seconds);
        }
    }

    public static string ToDateTimeSecondsString(this DateTime dateTime) {
        return string.Format("{0}-{1}-{2} {3}:{4}:{5}", dateTime.Year, dateTime.Month.ToString("D2"), dateTime.Day.ToString("D2"), dateTime.Hour.ToString("D2"), dateTime.Minute.ToString("D2"), dateTime.Second.ToString("D2"));
    }

    /// <summary>
    /// There are 27 offsets in minutes, from -720 to 840 in whole-hour steps of 60. Each value
    /// therefore produces a whole-hour label in ToUtcOffsetLabel, and each one fits the short
    /// offsets taken by UnixToDateTimeWithOffset and ToDateStringWithOffset.
    /// </summary>
    public static IReadOnlyList<short> TimezoneMinutes = new short[] { -720, -660, -600, -540, -480, -420, -360, -300, -240, -180, -120, -60, 0, 60, 120, 180, 240, 300, 360, 420, 480, 540, 600, 660, 720, 780, 840 };

    /// <summary>
    /// No ToLocalTime is done here. The fixed minute offset is added to the UTC value, so the
    /// result holds wall-clock time at that offset while its Kind stays Utc. Example: unixTime 0,
    /// offset 540 and no latency give 09:00. Unlike UnixToLocalDate, latency defaults to on.
    /// </summary>
    public static DateTime UnixToDateTimeWithOffset(this long unixTime, short offsetMinutes, bool applyLatency = true) {
        DateTime dateTime = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
        dateTime = dateTime.AddSeconds(unixTime - (applyLatency ? SVLatency : 0));
        return dateTime.AddMinutes(offsetMinutes);
    }
    public static string FormatUnixMonthDay(long unixTime) {
        return UnixToLocalDate(unixTime, false).ToFullMonthDayString();
    }

    public static string WithUtcOffsetLabel(this string text, short offsetMinutes) {
        // The comparison uses the device's base offset without daylight saving. For example,
        // offset 60 on a device whose base offset is 0 gives text + " (UTC +1)", while a matching
        // offset leaves the text unchanged.
        if (offsetMinutes == GetUtcOffsetMinutes()) {
            return text;
        } else {
            return text + " (" + offsetMinutes.ToUtcOffsetLabel() + ")";
        }
    }

    public static string FormatUnixFullMonthDayTimeWithSeconds(long unixTime) {
        DateTime svTime = UnixToLocalDate(unixTime, false);
        return string.Format("{0} {1}, {2}:{3}:{4}", GetFullMonthName(svTime.Month), svTime.Day.ToString("D2"), svTime.Hour.ToString("D2"), svTime.Minute.ToString("D2"), svTime.Second.ToString("D2"));
    }

    /// <summary>
    /// The mirror of WholeSecondsUntil: it returns 0 when since is now or later and truncates
    /// fractional seconds.
    /// </summary>
    public static int SecondsSince(DateTime since) {
        DateTime now = DateTime.Now;
        if (now <= since) {
            return 0;
        }
        return (int)(now - since).TotalSeconds;
    }

    /// <summary>
    /// Hours are not capped at 24, so 90000 gives "25:00:00"; 3725 gives "01:02:05". The cast to
    /// int happens before the division.
    /// </summary>
    public static string FormatHoursMinutesSeconds(long seconds) {
        if (seconds < 0) {
            return "00:00:00";
        }
        var hour = (int)seconds / 3600;
        var rest = (int)(seconds % 3600);
        var minute = rest / 60;
        var second = (rest % 60) % 60;
        return string.Format("{0}:{1}:{2}", hour.ToString("D2"), minute.ToString("D2"), second.ToString("D2"));
    }

    /// <summary>
    /// Negative input returns the literal "00:00:00". Otherwise only whole minutes are returned,
    /// truncated and unpadded, so 125 gives "2".
    /// </summary>
    public static string FormatMinutesOnly(int seconds) {
        if (seconds < 0) {
            return "00:00:00";
        }
        var minute = seconds / 60;
        return string.Format("{0}", minute);
    }
    public static string FormatUnixShortMonthDay(long unixTime) {
        DateTime svTime = UnixToLocalDate(unixTime, false);
        return string.Format("{0} {1}", GetShortMonthName(svTime.Month), svTime.Day.ToString("D2"));
    }

    public static string ToFullMonthDayString(this DateTime dateTime) {
        return string.Format("{0} {1}", GetFullMonthName(dateTime.Month), dateTime.Day.ToString("D2"));
    }

    /// <summary>
    /// Same output shapes as the Unix overload, but it starts from a count of seconds. At 24 hours
    /// or more (86400 and up) it shows the calendar date of now plus seconds; 86399 stays in the
    /// short branch and gives "23h 59m".
    /// </summary>
    public static string FormatCountdown(int seconds, bool dateOnly, bool fullMonthName = true) {
        int hour = seconds / 3600;
        int min = (seconds % 3600) / 60;
        int sec;
        if (hour >= 24) {
            DateTime serverTs = DateTime.Now.AddSeconds(seconds);
            if (!dateOnly) {
                return string.Format("{0} {1}, {2}:{3}",
                    fullMonthName ? GetFullMonthName(serverTs.Month) : GetShortMonthName(serverTs.Month),
                    serverTs.Day.ToString("D2"), serverTs.Hour.ToString("D2"), serverTs.Minute.ToString("D2"));
            } else {
                return string.Format("{0} {1}",
                    fullMonthName ? GetFullMonthName(serverTs.Month) : GetShortMonthName(serverTs.Month),
                    serverTs.Day.ToString("D2"));
            }
        } else {
            hour = seconds / 3600;
            int rest = seconds % 3600;
            min = rest / 60;
            sec = rest % 60 % 60;

            if (hour == 0) {
                return string.Format("{0}:{1}", min.ToString("D2"), sec.ToString("D2"));
            } else {
                return string.Format("{0}h {1}m", hour.ToString("D2"), min.ToString("D2"));
            }
        }
    }

    /// <summary>
    /// The translated label is used as a composite format, with {0} as the whole minutes and {1} as
    /// two-digit seconds. For example, 125 passes "2" and "05". Zero or negative input passes "0"
    /// and "00".
    /// </summary>
    public static string FormatMinutesSecondsLabel(int seconds) {
        if (seconds > 0) {
            return string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_time_m_s"), (seconds / 60).ToString(), (seconds % 60).ToString("D2"));
        } else {
            return string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_time_m_s"), "0", "00");
        }
    }

    /// <summary>
    /// Minutes are not capped at 59, so 3725 gives "62:05". With unpaddedMinutes, 65 gives "1:05"
    /// instead of "01:05", while seconds stay two digits either way.
    /// </summary>
    public static string FormatMinutesColonSeconds(int seconds, bool unpaddedMinutes = false) {
        if (seconds < 0) {
            return "00:00";
        }
        var minute = seconds / 60;
        var second = seconds % 60;

        if (!unpaddedMinutes) {
            return string.Format("{0}:{1}", minute.ToString("D2"), second.ToString("D2"));
        } else {
            return string.Format("{0}:{1}", minute.ToString(), second.ToString("D2"));
        }
    }

    /// <summary>
    /// Rounds up to whole days, the same way MinutesUntil rounds minutes: a target 1 second away
    /// counts as 1 day, and exactly 86400.0 seconds counts as 1.
    /// </summary>
    public static int DaysUntil(this DateTime target) {
        DateTime now = DateTime.Now;
        if (now >= target) {
            return 0;
        }

        TimeSpan diff = target - now;
        int day = (int)(diff.TotalSeconds / 86400);

        if (0 != diff.TotalSeconds % 86400) {
            day++;
        }

        return day;
    }

    public static string FormatUnixFullMonthDayTime(long unixTime) {
        DateTime svTime = UnixToLocalDate(unixTime, false);
        return string.Format("{0} {1}, {2}:{3}", GetFullMonthName(svTime.Month), svTime.Day.ToString("D2"), svTime.Hour.ToString("D2"), svTime.Minute.ToString("D2"));
    }

    public static string FormatUnixFullMonthDayYear(long unixTime) {
        DateTime svTime = UnixToLocalDate(unixTime, false);
        return string.Format("{0} {1}, {2}", GetFullMonthName(svTime.Month), svTime.Day.ToString("D2"), svTime.Year);
    }

    public static string ToDateString(this DateTime dateTime) {
        return string.Format("{0}-{1}-{2}", dateTime.Year, dateTime.Month.ToString("D2"), dateTime.Day.ToString("D2"));
    }

    /// <summary>
    /// Integer division makes this true only when at least 86400 seconds remain. For example, 86399
    /// seconds gives 23 hours, then 0 days, so false. Past targets give a difference of 0 and so
    /// false. No latency is applied.
    /// </summary>
    public static bool IsMoreThanADayAway(long unixTime) {

        var diff = SecondsBetween(DateTime.Now, unixTime.UnixToLocalDate(false));
        var day = diff / 3600 / 24;
        if (day != 0) {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Only arguments that are exactly zero are filled; any other value, negative included, is left
    /// alone. Each default rounds the minute up to the next multiple of 5 and keeps the seconds.
    /// For example, minute 42 gives 42 % 5 = 2, adds 5 - 2 = 3, and lands on minute 45, while
    /// minute 40 stays put.
    /// </summary>
    public static void EnsureDefaultTimes(ref long endTime, ref long startTime) {
        if (0 == endTime) {
            // The variable holds local time despite its name; ToUnixSeconds converts to UTC, so
            // the stored value is plain Unix seconds with no latency added.
            DateTime utc = DateTime.Now;
            utc = utc.AddHours(1);
            int min = utc.Minute % 5;
            if (0 != min) {
                min = 5 - min;
            }
            // The end default is one hour ahead of its own DateTime.Now read, rounded up the same
            // way as the start default below.
            endTime = utc.AddMinutes(min).ToUnixSeconds(false);
        }

        if (0 == startTime) {
            DateTime now = DateTime.Now;
            int min = now.Minute % 5;
            if (0 != min) {
                min = 5 - min;
            }
            startTime = now.AddMinutes(min).ToUnixSeconds(false);
        }
    }

    public static string ToDateTimeString(DateTime dateTime, bool includeSeconds = false) {
        var builder = new System.Text.StringBuilder();
        builder.Append(dateTime.Year);
        builder.Append("-");

        builder.Append(dateTime.Month.ToString("D2"));
        builder.Append("-");

        builder.Append(dateTime.Day.ToString("D2"));
        builder.Append(" ");

        builder.Append(dateTime.Hour.ToString("D2"));
        builder.Append(":");

        builder.Append(dateTime.Minute.ToString("D2"));
        // Seconds are appended only when asked for, so the default output stops at minutes.
        builder.Append(includeSeconds ? $":{dateTime.Second.ToString("D2")}" : "");
        return builder.ToString();
    }

    public static string FormatUnixFullDateTime(long unixTime) {
        DateTime svTime = UnixToLocalDate(unixTime, false);
        return string.Format("{0} {1}, {2} {3}:{4}", GetFullMonthName(svTime.Month), svTime.Day.ToString("D2"), svTime.Year, svTime.Hour.ToString("D2"), svTime.Minute.ToString("D2"));
    }
    
    /// <summary>
    /// A shared static offset in seconds used by every method that applies latency. UnixToLocalDate
    /// subtracts it and ToUnixSeconds adds it. Until it is set it is 0, and then the latency and
    /// no-latency paths give the same results.
    /// </summary>
    public static int SVLatency { get; set; }
    
    /// <summary>
    /// BaseUtcOffset is the standard offset without daylight saving, so a +05:30 zone returns 330
    /// all year. The offset label helpers compare against this value.
    /// </summary>
    public static short GetUtcOffsetMinutes() => (short)TimeZoneInfo.Local.BaseUtcOffset.TotalMinutes;
    public static string ToShortMonthDayTime(this DateTime dateTime) {
        return string.Format("{0} {1}, {2}:{3}", GetShortMonthName(dateTime.Month), dateTime.Day.ToString("D2"), dateTime.Hour.ToString("D2"), dateTime.Minute.ToString("D2"));
    }

    public static string ToLongDateTimeString(this DateTime dateTime) {
        return string.Format("{0} {1}, {2} {3}:{4}", GetFullMonthName(dateTime.Month), dateTime.Day.ToString("D2"), dateTime.Year, dateTime.Hour.ToString("D2"), dateTime.Minute.ToString("D2"));
    }

    /// <summary>
    /// C# integer division and % truncate toward zero, so for negative input every part carries the
    /// sign. Only the leading part shows it; the second part is negated before D2 padding. Once
    /// hours are nonzero, seconds are dropped.
    /// </summary>
    public static string FormatSignedDuration(int seconds) {
        int hour, min, sec;
        // Example: -3725 gives hour -1, rest -125, min -2, sec -5, so "-1h 02m". An input of -125
        // gives "-2m 05s", -5 gives "-5s", and -3600 gives "-1h".
        if (seconds < 0) {
            hour = seconds / 3600;
            int rest = seconds % 3600;
            min = rest / 60;
            sec = (rest % 60) % 60;
            if (hour == 0) {
                if (min == 0) {
                    return string.Format("{0}s", sec.ToString());
                } else {
                    return string.Format("{0}m {1}s", min.ToString(), (-sec).ToString("D2"));
                }
            } else {
                if (min == 0) {
                    return string.Format("{0}h", hour.ToString());
                } else {
                    return string.Format("{0}h {1}m", hour.ToString(), (-min).ToString("D2"));
                }
            }

        } else {
            // Example: 3725 gives "1h 02m", 125 gives "2m 05s", 7200 gives "2h", and 0 gives "0s".
            hour = seconds / 3600;
            int rest = seconds % 3600;
            min = rest / 60;
            sec = (rest % 60) % 60;
            if (hour == 0) {
                if (min == 0) {
                    return string.Format("{0}s", sec.ToString());
                } else {
                    return string.Format("{0}m {1}s", min.ToString(), sec.ToString("D2"));
                }
            } else {
                if (min == 0) {
                    return string.Format("{0}h", hour.ToString());
                } else {
                    return string.Format("{0}h {1}m", hour.ToString(), min.ToString("D2"));
                }
            }
        }
    }

    /// <summary>
    /// Minutes are not wrapped into hours, so 3725 gives "62:05". Negative input returns "00:00".
    /// </summary>
    public static string FormatClockMinutesSeconds(long seconds) {
        if (seconds < 0) {
            return "00:00";
        }
        var minute = seconds / 60;
        var remainder = seconds % 60;

        return $"{minute:D2}:{remainder:D2}";
    }

    public static string GetShortMonthName(int month) {
        switch (month) {
            case 1: return Singleton2<LocalizationManager>.Instance.Translate("label_month_short_jan");
            case 2: return Singleton2<LocalizationManager>.Instance.Translate("label_month_short_feb");
            case 3: return Singleton2<LocalizationManager>.Instance.Translate("label_month_short_mar");
            case 4: return Singleton2<LocalizationManager>.Instance.Translate("label_month_short_apr");
            case 5: return Singleton2<LocalizationManager>.Instance.Translate("label_month_short_may");
            case 6: return Singleton2<LocalizationManager>.Instance.Translate("label_month_short_jun");
            case 7: return Singleton2<LocalizationManager>.Instance.Translate("label_month_short_jul");
            case 8: return Singleton2<LocalizationManager>.Instance.Translate("label_month_short_aug");
            case 9: return Singleton2<LocalizationManager>.Instance.Translate("label_month_short_sep");
            case 10: return Singleton2<LocalizationManager>.Instance.Translate("label_month_short_oct");
            case 11: return Singleton2<LocalizationManager>.Instance.Translate("label_month_short_nov");
            case 12: return Singleton2<LocalizationManager>.Instance.Translate("label_month_short_dec");
            default: return "";
        }
    }

    public static string FormatUnixMonthDayYearTime(long unixTime) {
        DateTime svTime = UnixToLocalDate(unixTime, false);
        return string.Format("{0} {1}, {2} {3}:{4}", GetFullMonthName(svTime.Month), svTime.Day.ToString("D2"), svTime.Year, svTime.Hour.ToString("D2"), svTime.Minute.ToString("D2"));
    }

    public static string FormatUnixDottedDateTime(long unixTime) {
        return UnixToLocalDate(unixTime, false).ToDottedDateTimeString();
    }

    /// <summary>
    /// Picks one of three translated formats depending on which leading unit is nonzero. For
    /// example, 3725 passes "1", "02" and "05" to label_time_h_m_s, 65 passes "1" and "05" to
    /// label_time_m_s, and 5 passes "5" to label_time_s.
    /// </summary>
    public static string FormatDurationLabel(int seconds) {
        var hour = seconds / 3600;
        var rest = seconds % 3600;
        var minute = rest / 60;
        var second = (rest % 60) % 60;

        if (hour == 0) {
            if (minute == 0) {
                return string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_time_s"), second.ToString());
            } else {
                return string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_time_m_s"), minute.ToString(), second.ToString("D2"));
            }
        } else {
            return string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_time_h_m_s"), hour.ToString(), minute.ToString("D2"), second.ToString("D2"));
        }
    }

    /// <summary>
    /// Rounds up to whole hours in the same way as MinutesUntil and DaysUntil.
    /// </summary>
    public static int HoursUntil(this DateTime target) {
        DateTime now = DateTime.Now;
        if (now >= target) {
            return 0;
        }

        TimeSpan diff = target - now;
        int hour = (int)(diff.TotalSeconds / 3600);

        if (0 != diff.TotalSeconds % 3600) {
            hour++;
        }

        return hour;
    }

    public static string ToMonthYearString(this DateTime dateTime) {
        return string.Format("{0} {1}", GetFullMonthName(dateTime.Month), dateTime.Year);
    }

    /// <summary>
    /// The default format needs exactly 8 digits in month, day, four-digit-year order, with no
    /// separators, parsed with the invariant culture. Only format and culture errors are caught and
    /// turned into false with a default result. A null text or format raises ArgumentNullException
    /// out of this method. A parsed result has Kind Unspecified.
    /// </summary>
    public static bool TryParseDate(string text, out DateTime result, string format = "MMddyyyy") {
        try {
            DateTime dateTime = DateTime.ParseExact(text, format, System.Globalization.CultureInfo.InvariantCulture);
            result = dateTime;
            return true;
        } catch (FormatException) {
        }
        catch (System.Globalization.CultureNotFoundException) {
        }
        result = default(DateTime);
        return false;
    }

    /// <summary>
    /// Measures from the latency-adjusted timestamp up to now. Future timestamps give 0 and so
    /// "00:00:00". Hours are not capped, so 3725 seconds elapsed gives "01:02:05".
    /// </summary>
    public static string FormatTimeSince(long unixTime) {
        var diff = SecondsBetween(unixTime.UnixToLocalDate(true), DateTime.Now);
        int hour = diff / 3600;
        int rest = diff % 3600;
        var minute = rest / 60;
        var second = (rest % 60) % 60;
        return string.Format("{0}:{1}:{2}", hour.ToString("D2"), minute.ToString("D2"), second.ToString("D2"));
    }

    public static string ToDashedDateString(this DateTime dateTime) {
        return string.Format("{0}-{1}-{2}", dateTime.Year, dateTime.Month.ToString("D2"), dateTime.Day.ToString("D2"));
    }

    /// <summary>
    /// Both timestamps are shifted by the same latency and converted to local time before they are
    /// compared. Only month and day are checked, so the year plays no part in the result.
    /// </summary>
    public static bool IsSameDay(long first, long second) {
        DateTime beeSvTimeInUTC = first.UnixToLocalDate(true);
        DateTime localThisSvTimeInUTC = second.UnixToLocalDate(true);

        if (beeSvTimeInUTC.Month != localThisSvTimeInUTC.Month || beeSvTimeInUTC.Day != localThisSvTimeInUTC.Day) {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Shows the minute and second fields of the clock time, not a duration.
    /// </summary>
    public static string FormatUnixMinutesSeconds(long unixTime) {
        DateTime svTime = UnixToLocalDate(unixTime, false);
        return string.Format("{0}:{1}", svTime.Minute.ToString("D2"), svTime.Second.ToString("D2"));
    }

    /// <summary>
    /// Goes through UnixToDateTimeWithOffset with its default applyLatency of true. The offset
    /// label is appended only when offsetMinutes differs from the device's base offset.
    /// </summary>
    public static string ToDateStringWithOffset(this long unixTime, short offsetMinutes) {
        string result = ToIsoDateString(UnixToDateTimeWithOffset(unixTime, offsetMinutes));
        if (offsetMinutes != GetUtcOffsetMinutes()) {
            result = result + " (" + offsetMinutes.ToUtcOffsetLabel() + ")";
        }
        return result;
    }

    public static string FormatUnixLongDateTimeCulture(long unixTime) {
        var serverTs = unixTime.UnixToLocalDate(false);
        // Here the month name comes from the selected language's CultureInfo through the MMMM
        // specifier, not from the label_month translation keys used elsewhere.
        return serverTs.ToString("MMMM dd, yyyy - HH:mm", LanguageExtensions.ToCultureInfo(Singleton2<LocalizationManager>.Instance.GetSelectedLanguage()));
    }

    /// <summary>
    /// Returns the smaller of the whole seconds left until the latency-adjusted sv_time_end and
    /// remain_secs. A null timer gives 0. Example: end 100 seconds away with remain_secs 80 gives
    /// 80; with remain_secs 120 it gives 100.
    /// </summary>
    public static int GetRemainingSeconds(PokerPackets._s_timer timer) {
        if (timer == null) {
            return 0;
        }
        int remain = WholeSecondsUntil(UnixToLocalDate(timer.sv_time_end, true));
        if (remain < 0) {
            remain = 0;
        }
        if (remain <= timer.remain_secs) {
            return remain;
        }
        return timer.remain_secs;
    }

    public static string ToFullDateString(this DateTime dateTime) {
        return string.Format("{0} {1}, {2}", GetFullMonthName(dateTime.Month), dateTime.Day.ToString("D2"), dateTime.Year);
    }

    public static string ToShortDateTimeString(DateTime dateTime) {
        return string.Format("{0} {1}, {2}:{3}", GetShortMonthName(dateTime.Month), dateTime.Day.ToString("D2"), dateTime.Hour.ToString("D2"), dateTime.Minute.ToString("D2"));
    }

    public static string ToDateTimeWithNewline(this DateTime dateTime) {
        return string.Format("{0}-{1}-{2}\n{3}:{4}:{5}", dateTime.Year, dateTime.Month.ToString("D2"), dateTime.Day.ToString("D2"), dateTime.Hour.ToString("D2"), dateTime.Minute.ToString("D2"), dateTime.Second.ToString("D2"));
    }

    /// <summary>
    /// Returns the fraction of durationSeconds still remaining: 1 at the start and falling to 0 at
    /// endTime. The remaining time is capped at the duration, so the result never exceeds 1.
    /// Example: 30 seconds left of 60 gives 0.5. A past endTime gives 0. With durationSeconds 0 and
    /// a future end, the division is 0/0 in float, which yields NaN.
    /// </summary>
    public static float GetCountdownProgress(DateTime endTime, int durationSeconds) {
        DateTime now = DateTime.Now;
        if (now >= endTime) {
            return 0f;
        }
        TimeSpan diff = endTime - now;
        double remaining = diff.TotalMilliseconds;
        if (remaining > durationSeconds * 1000) {
            remaining = durationSeconds * 1000;
        }
        return (float)remaining / (durationSeconds * 1000);
    }

    public static string FormatUnixFullDateYear(long unixTime) {
        return UnixToLocalDate(unixTime, false).ToFullDateYearString();
    }

    /// <summary>
    /// The parsed wall-clock fields are read as UTC by building a zero-offset DateTimeOffset;
    /// milliseconds are not carried over. The result is converted to Unix seconds and back through
    /// UnixToLocalDate, so it comes out in local time, minus latency if asked. Text that cannot be
    /// parsed returns DateTime.MinValue.
    /// </summary>
    public static DateTime ParseDateTimeString(this string text, bool applyLatency) {
        DateTime parsed;
        if (DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out parsed)) {
            var asUtc = new DateTimeOffset(parsed.Year, parsed.Month, parsed.Day, parsed.Hour, parsed.Minute, parsed.Second, TimeSpan.Zero);
            var epoch = new DateTimeOffset(1970, 1, 1, 0, 0, 0, 0, TimeSpan.Zero);
            return UnixToLocalDate((long)Math.Floor((asUtc - epoch).TotalSeconds), applyLatency);
        }
        return DateTime.MinValue;
    }

    public static string ToMinuteString(this DateTime dateTime) {
        return string.Format("{0}-{1}-{2} {3}:{4}:00", dateTime.Year, dateTime.Month.ToString("D2"), dateTime.Day.ToString("D2"), dateTime.Hour.ToString("D2"), dateTime.Minute.ToString("D2"));
    }

    /// <summary>
    /// Unlike ToFullDateString, the day here is not padded to two digits.
    /// </summary>
    public static string ToFullDateYearString(this DateTime dateTime) {
        return string.Format("{0} {1}, {2}", GetFullMonthName(dateTime.Month), dateTime.Day, dateTime.Year);
    }

    public static string FormatUnixDateHourMinute(long unixTime) {
        return UnixToLocalDate(unixTime, false).ToDateHourMinuteString();
    }

    /// <summary>
    /// Zero gives "UTC 0" with no sign. Otherwise the sign is taken from the input and the absolute
    /// value is split into hours and minutes, with minutes shown only when nonzero. For example,
    /// 330 gives "UTC +5:30", -570 gives "UTC -9:30", and -60 gives "UTC -1".
    /// </summary>
    public static string ToUtcOffsetLabel(this short offsetMinutes) {
        if (offsetMinutes == 0) {
            return "UTC 0";
        }
        var z = offsetMinutes < 0;
        offsetMinutes = Math.Abs(offsetMinutes);

        var i = offsetMinutes / 60;
        var m = offsetMinutes % 60;
        if (m > 0) {
            return z ? string.Format("UTC -{0}:{1}", i, m) : string.Format("UTC +{0}:{1}", i, m);
        } else {
            return z ? string.Format("UTC -{0}", i) : string.Format("UTC +{0}", i);
        }
    }
    /// <summary>
    /// Reads fixed character positions: month at 5, day at 8, hour at 11 and minute at 14, each two
    /// characters long, as in a "yyyy-MM-dd HH:mm" layout; the year is ignored. A shorter string
    /// makes Substring throw, and non-digits make int.Parse throw. The offset is only labelled, not
    /// applied, so -3 adds "(UTC-3)" and 0 adds "(UTC+0)".
    /// </summary>
    public static string FormatTimestampWithOffset(string timestamp, int utcOffsetHours) {
        var month = int.Parse(timestamp.Substring(5, 2));
        var day = int.Parse(timestamp.Substring(8, 2));
        var hour = int.Parse(timestamp.Substring(11, 2));
        var minute = int.Parse(timestamp.Substring(14, 2));
        return string.Format("{0} {1}, {2}:{3} (UTC{4}{5})",
            GetFullMonthName(month), day.ToString("D2"), hour.ToString("D2"), minute.ToString("D2"), (utcOffsetHours >= 0 ? "+" : "-"), Math.Abs(utcOffsetHours));
    }

    /// <summary>
    /// A zero timestamp counts as expired. Otherwise the result is true only when now is strictly
    /// later than the latency-adjusted time.
    /// </summary>
    public static bool IsExpired(long unixTime) {
        if (0 == unixTime) {
            return true;
        }
        DateTime tagetNetsvTime = unixTime.UnixToLocalDate(true);
        return DateTime.Now > tagetNetsvTime;
    }

    /// <summary>
    /// Returns whichever is earlier: the latency-adjusted sv_time_end, or now plus remain_secs.
    /// This matches the choice made in GetRemainingSeconds. A null timer yields now. The comparison
    /// truncates to whole seconds, so an end less than one second past remain_secs keeps the end
    /// time.
    /// </summary>
    public static DateTime GetTimerEndTime(PokerPackets._s_timer timer) {
        if (timer == null) {
            return DateTime.Now;
        }
        DateTime endTime = UnixToLocalDate(timer.sv_time_end, true);
        if ((int)(endTime - DateTime.Now).TotalSeconds > timer.remain_secs) {
            return DateTime.Now.AddSeconds(timer.remain_secs);
        }
        return endTime;
    }

    public static string ToFullMonthDateTime(this DateTime dateTime) {
        return string.Format("{0} {1}, {2}:{3}", GetFullMonthName(dateTime.Month), dateTime.Day.ToString("D2"), dateTime.Hour.ToString("D2"), dateTime.Minute.ToString("D2"));
    }

    public static string FormatUnixClockTime(long unixTime) {
        DateTime svTime = UnixToLocalDate(unixTime, false);
        return string.Format("{0}:{1}", svTime.Hour.ToString("D2"), svTime.Minute.ToString("D2"));
    }

    /// <summary>
    /// The inverse of UnixToLocalDate. Latency is added here where UnixToLocalDate subtracts it, so
    /// a whole-second round trip with the same flag returns the input. A DateTime with Kind
    /// Unspecified is treated as local by ToUniversalTime. Math.Floor rounds times before the epoch
    /// toward more negative values.
    /// </summary>
    public static long ToUnixSeconds(this DateTime dateTime, bool applyLatency) {
        return (long)Math.Floor((dateTime.ToUniversalTime() - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds + (applyLatency ? SVLatency : 0));
    }

    public static string FormatUnixLongWeekdayTime(long unixTime) {
        // Converted through UnixToLocalDate like the other local formatters, without latency.
        DateTime svTime = UnixToLocalDate(unixTime, false);
        string dayName = GetDayName(svTime.DayOfWeek);
        string monthName = GetShortMonthName(svTime.Month);
        // The suffix from NumberFormatting is attached directly to the unpadded day number.
        string suffix = NumberFormatting.GetOrdinalSuffixForInt(svTime.Day);
        // Maps the 24-hour clock to 1 through 12. For example, hour 0 gives (0 + 11) % 12 + 1 =
        // 12, hour 13 gives 1, and hour 12 gives 12.
        int hour12 = (svTime.Hour + 11) % 12 + 1;
        // The AM/PM marker is fixed English text chosen by whether the hour is below 12, not taken
        // from the culture.
        return string.Format("{0}, {1} {2}{3} {4}:{5} {6}", dayName, monthName, svTime.Day, suffix, hour12, svTime.Minute.ToString("D2"), (12 > svTime.Hour ? "AM" : "PM"));
    }
}
