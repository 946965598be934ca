/// <summary>
/// Four corners numbered top row first, then bottom row, left before right.
/// </summary>
public enum CornerPosition
{
    LT = 0,
    TopRight = 1,
    BottomLeft = 2,
    BottomRight = 3
}
