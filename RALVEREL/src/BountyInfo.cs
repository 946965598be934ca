/// <summary>
/// Plain data holder pairing a start and a last bounty value with a beShot flag.
/// </summary>
public class BountyInfo
{
    public long StartBounty;
    public long LastBounty;
    public bool beShot;
}
