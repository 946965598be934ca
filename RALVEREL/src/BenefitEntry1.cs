/// <summary>
/// Adds no members, so it behaves exactly as ItemSizeProvider does.
/// </summary>
public class BenefitEntry1 : ItemSizeProvider
{
}
