/// <summary>
/// Adds nothing to ItemSizeProvider; its constructor only calls the base constructor.
/// </summary>
public class BenefitEntry3 : ItemSizeProvider
{
    public BenefitEntry3() : base() { }
}
