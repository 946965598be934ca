/// <summary>
/// Left or right side; Left is 0 and so the default.
/// </summary>
public enum HandSide
{
    Left = 0,
    Right = 1
}
