/*
 * Converts a Unix epoch value into display text for a binding. The value is shifted to _timeZone,
 * with an optional latency adjustment, then formatted by the supplied func, and a UTC offset label
 * is appended. Key exposes the time zone, and SetTimeZone changes it for later conversions only.
 */
using System;
using Loxodon.Framework.Binding.Converters;

/// <summary>
/// 넘어오는 숫자를 dateTime화 시킨후 format새로 작성
/// </summary>
public class TimeZoneDateTimeConverter : IKeyedResource<short>, IDisposable, IConverter<long, string>
{
    Func<DateTime, string> _func;
    
    short _timeZone;
    bool _useLatency;
    
    public short Key { get => _timeZone; }
    
    public void SetTimeZone(short timeZone)
    {
        _timeZone = timeZone;
    }

    public void Dispose()
    {
    }

    public TimeZoneDateTimeConverter(short timeZone, Func<DateTime, string> func, bool useLatency)
    {
        _func = func;
        _timeZone = timeZone;
        _useLatency = useLatency;
    }

    public object Convert(object value)
    {
        // Only a boxed long matches here; a boxed int or any other type returns null.
        if (value is long epochValue)
        {
            return Convert(epochValue);
        }

        return null;
    }

    public string Convert(long value)
    {
        // Zero means no time and gives an empty string instead of a formatted 1970 date.
        if (value == 0)
        {
            return string.Empty;
        }
        
        //해당 _timeZone 표준시로 변경
        return TimeHelpers.WithUtcOffsetLabel(_func(TimeHelpers.UnixToDateTimeWithOffset(value, _timeZone, _useLatency)),_timeZone); 
    }

    /// <summary>
    /// The conversion is one way: ConvertBack always gives null, and the typed overload always
    /// gives 0.
    /// </summary>
    public object ConvertBack(object value)
    {
        return null;
    }

    public long ConvertBack(string value)
    {
        return 0;
    }
}
