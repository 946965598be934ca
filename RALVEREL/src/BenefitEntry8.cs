/// <summary>
/// Adds no members; inherits everything from ItemSizeProvider unchanged.
/// </summary>
public class BenefitEntry8 : ItemSizeProvider
{
}
