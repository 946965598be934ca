/// <summary>
/// How a layout size is set: a fixed value, target width or target height.
/// </summary>
public enum LayoutSizeMode
{
    None = 0,
    Value = 1,
    TargetWidth = 2,
    TargetHeight = 3
}
