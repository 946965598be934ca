/// <summary>
/// Hands out indices that cycle from 0 to max minus 1, starting at 0. Every method returns the
/// current index. The ones named with next, advance, take, reserve or consume then add one and wrap
/// around, while the read, peek and current ones leave the index unchanged. With max 3, four
/// advancing calls return 0, 1, 2, 0.
/// </summary>
public class RingCounter
{
    public int NextIndex()
    {
        var ret = _i;
        _i = (_i + 1) % _max;

        return ret;
    }

    public int CurrentIndex()
    {
        var ret = _i;
        _i = (_i + 0) % _max;

        return ret;
    }

    public int PeekIndex()
    {
        var ret = _i;
        _i = (_i + 0) % _max;

        return ret;
    }

    public int NextIndexSlot()
    {
        var ret = _i;
        _i = (_i + 1) % _max;

        return ret;
    }

    public int TakeNextIndex()
    {
        var ret = _i;
        _i = (_i + 1) % _max;

        return ret;
    }

    public int CurrentSlot()
    {
        var ret = _i;
        _i = (_i + 0) % _max;

        return ret;
    }

    public int PeekSlot()
    {
        var ret = _i;
        _i = (_i + 0) % _max;

        return ret;
    }


    /// <param name="max">max</param>
    public RingCounter(int max)
    {
        // A negative max is clamped to 0.
        _max = System.Math.Max(0, max);
    }

    public int AdvanceIndex()
    {
        var ret = _i;
        _i = (_i + 1) % _max;
        return ret;
    }

    public int ReadIndex()
    {
        var ret = _i;
        _i = (_i + 0) % _max;

        return ret;
    }

    public int ReserveNextIndex()
    {
        var ret = _i;
        _i = (_i + 1) % _max;

        return ret;
    }

    public int ConsumeNextIndex()
    {
        var ret = _i;
        _i = (_i + 1) % _max;

        return ret;
    }

    public int ReadSlot()
    {
        var ret = _i;
        _i = (_i + 0) % _max;

        return ret;
    }

    private int _i;
    private readonly int _max;
}
