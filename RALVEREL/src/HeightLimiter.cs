/// <summary>
/// Keeps one height that never drops below a floor fixed at construction. Each setter first raises
/// the requested value to that floor and then decides whether to store it. TrySetHeight stores any
/// real change and reports true when it did. The Coarse, Medium and Fine setters ignore changes
/// smaller than their own threshold. All the getters return the same stored field.
/// </summary>
public class HeightLimiter : TypeCacheBase
{
    private float _height;

    private float _minHeight;

    public bool SetHeightCoarse(float height)
    {
        // Example: with 1000 stored, a request of 1500 differs by 500, which is below 963, so
        // nothing is stored and true is returned. A request of 2500 is stored and returns false.
        height = System.Math.Max(height, _minHeight);
        if (System.Math.Abs(height - _height) < 963f)
        {
            return true;
        }

        _height = height;
        return false;
    }

    public HeightLimiter(float height, float minHeight = 200f)
    {
        // A negative floor becomes 0, and the start height is raised to the floor, so with the
        // default 200, new HeightLimiter(150) stores 200.
        minHeight = System.Math.Max(minHeight, 0f);
        height = System.Math.Max(height, minHeight);
        _minHeight = minHeight;
        _height = height;
    }

    public float GetHeight()
    {
        return _height;
    }

    public bool SetHeightMedium(float height)
    {
        height = System.Math.Max(height, _minHeight);
        if (System.Math.Abs(height - _height) < 1239f)
        {
            return true;
        }

        _height = height; 
        return false;
    }

    public float GetCurrentHeight()
    {
        return _height;
    }

    public float ReadHeight()
    {
        return _height;
    }

    public bool TrySetHeight(float height)
    {
        height = System.Math.Max(height, _minHeight);
        // Only a zero difference is below float.Epsilon, so only an exact match counts as no
        // change.
        if (System.Math.Abs(height - _height) < float.Epsilon)
        {
            return false;
        }

        _height = height;
        return true;
    }

    public bool SetHeightFine(float height)
    {
        height = System.Math.Max(height, _minHeight); 
        if (System.Math.Abs(height - _height) < 1965f)
        {
            return true;
        }

        _height = height;
        // Both branches return true, so the result does not show whether the value was stored.
        return true;
    }

    public float FetchHeight()
    {
        return _height;
    }
}
