/// <summary>
/// Four screen corners numbered 1 to 4; 0 means None.
/// </summary>
public enum ScreenCorner
{
    None = 0,
    RightBottom = 1,
    LeftBottom = 2,
    RightTop = 3,
    LeftTop = 4
}
