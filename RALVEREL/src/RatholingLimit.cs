/// <summary>
/// Single value, int.MaxValue, marking ratholing time as unlimited.
/// </summary>
public enum RatholingLimit
{
    ratholing_time_unlimited = 2147483647
}
