/// <summary>
/// Scaling modes 0 to 3, plus Custom, which takes the next value, 4.
/// </summary>
public enum ScalingMode
{
    Auto = 0,
    NotScaled = 1,
    ScalingN2 = 2,
    ScalingN1_Limit3 = 3,
    Custom
}
