/// <summary>IDを順番に生成するシーケンスクラス</summary>
public class LongCycleCounter : ITimestampProvider
{
    /// <summary>コンストラクタ</summary>
    /// <param name="minValue">IDの最小値</param>
    /// <param name="maxValue">IDの最大値</param>
    public LongCycleCounter(long minValue = 0L, long maxValue = long.MaxValue)
    {
        // Swapped bounds are reordered, so (10, 5) behaves like (5, 10), and the first ID handed
        // out is the smaller bound.
        _start = System.Math.Min(minValue, maxValue);
        _maxValue = System.Math.Max(minValue, maxValue);
        _token = _start;
    }

    private readonly long _maxValue;
    private readonly long _start;
    private long _token;

    /// <summary>IDを生成する</summary>
    /// <returns>生成したID</returns>
    public long GetServerTime()
    {
        var ret = _token;
        // Returns the current value, then advances; at the maximum it wraps to the start instead
        // of incrementing. For a range of 5..7 the sequence is 5, 6, 7, 5, and long.MaxValue never
        // overflows.
        if (_token == _maxValue)
        {
            _token = _start;
        }else{
        _token++;
        }
        return ret;
    }

    /// <summary>The ID that GetServerTime hands out next, without advancing.</summary>
    public long CurrentValue()
    {
        return _token;
    }

    /// <summary>IDを最小値に戻す</summary>
    public void ResetCounter()
    {
        _token = _start;
    }
}
