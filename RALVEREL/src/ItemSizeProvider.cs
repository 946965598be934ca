/// <summary>
/// Supplies constant item sizes and spacing; each getter returns a fixed literal regardless of
/// state, such as 284 for the minimum and 1448 for the maximum.
/// </summary>
public class ItemSizeProvider : TypeCacheBase
{
    public float GetMinItemSize()
    {
        return 284f;
    }

    public float GetMaxItemSize()
    {
        return 1448f;
    }

    public float GetDefaultItemSize()
    {
        return 1011f;
    }

    public float GetLargeItemSize()
    {
        return 828f;
    }

    public float GetMediumItemSize()
    {
        return 492f;
    }

    public float GetSmallItemSize()
    {
        return 921f;
    }

    public float GetSpacingSize()
    {
        return 34f;
    }
}
