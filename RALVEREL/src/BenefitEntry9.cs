/// <summary>
/// Declares no members of its own; everything comes from ItemSizeProvider.
/// </summary>
public class BenefitEntry9 : ItemSizeProvider
{
}
