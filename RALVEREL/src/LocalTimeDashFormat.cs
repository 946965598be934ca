/*
 * One-way binding converter that turns a Unix timestamp into a local date-time string with
 * seconds. FormatTime and FormatTimeText simply delegate to Convert, and every ConvertBack variant
 * throws NotSupportedException.
 */
using System;
using Loxodon.Framework.Binding.Converters;

public class LocalTimeDashFormat : IConverter<long, string>, IConverter
{
    public string FormatTime(long value)
    {
        return Convert(value);
    }

    public string FormatTimeText(long value)
    {
        return Convert(value);
    }

    public string Convert(long value)
    {
        // Zero is treated as "no time" and shown as an empty string rather than the epoch.
        if (value == 0)
            return string.Empty;
        return TimeHelpers.ToDateTimeSecondsString(TimeHelpers.UnixToLocalDate(value, false));
    }

    public object Convert(object value)
    {
        // Any value that is not a boxed long, including null, becomes an empty string instead of
        // throwing.
        if (value is long time)
            return Convert(time);
        return string.Empty;
    }

    public long ConvertBack(string value)
    {
        throw new NotSupportedException();
    }

    public object ConvertBack(object value)
    {
        throw new NotSupportedException();
    }

    public object ConvertBackNotSupported(object value)
    {
        throw new NotSupportedException();
    }
}
