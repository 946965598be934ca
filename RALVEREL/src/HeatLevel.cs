/// <summary>
/// Heat levels from very_cold (1) to very_hot (5), with 0 for none.
/// </summary>
public enum HeatLevel
{
    none = 0,
    very_cold = 1,
    cold = 2,
    normal = 3,
    hot = 4,
    very_hot = 5
}
