/*
 * Turns a Unix timestamp held as a long into a date-and-minute string for data binding. Zero and
 * any non-long input become an empty string, and converting back is not supported.
 */
using Loxodon.Framework.Binding.Converters;
using Newtonsoft.Json;

public class LongToStringConverter
    : IConverter<long, string>
    , IConverter
{
    /// <summary>
    /// Each boxed entry point (ConvertBoxed, ConvertBoxedValue, Convert(object)) unboxes a long and
    /// delegates to Convert(long). Anything else, including null, yields an empty string.
    /// </summary>
    public object ConvertBoxed(object value)
    {
        if (value is long time)
        {
            return Convert(time);
        }

        return string.Empty;
    }

    public string Convert(long time)
    {
        // Zero yields an empty label instead of a formatted epoch date.
        if (time == 0)
        {
            return string.Empty;
        }

        return TimeHelpers.FormatUnixDateMinute(time);
    }

    public string ConvertToText(long value)
    {
        if (value == 0)
        {
            return string.Empty;
        }
        return TimeHelpers.FormatUnixDateMinute(value);
    }

    public string ConvertToLabel(long value)
    {
        if (value == 0)
        {
            return string.Empty;
        }
        return TimeHelpers.FormatUnixDateMinute(value);
    }


    /// <summary>
    /// Both ConvertBack overloads throw NotSupportedException, so binding is one-way.
    /// </summary>
    public object ConvertBack(object value)
    {
        throw new System.NotSupportedException();
    }

    public long ConvertBack(string value)
    {
        throw new System.NotSupportedException();
    }

    public object ConvertBoxedValue(object value)
    {
        if (value is long time)
        {
            return Convert(time);
        }

        return string.Empty;
    }

    public object Convert(object value)
    {
        if (value is long time)
        {
            return Convert(time);
        }

        return string.Empty;
    }
}
