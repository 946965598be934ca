/// <summary>
/// Benefit row 7 of the membership list; sized as ItemSizeProvider.
/// </summary>
public class BenefitEntry7 : ItemSizeProvider
{
}
