/// <summary>
/// Holds grid layout settings as untyped object fields, with no behavior.
/// </summary>
public class GridLayoutParams
{
    public object mItemSize;
    public object mPadding;
    public object mItemPadding;
    public object mGridFixedType;
    public object mFixedRowOrColumnCount;
}
