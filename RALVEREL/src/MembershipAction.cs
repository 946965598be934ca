/// <summary>
/// Membership actions: buy, upgrade, downgrade or renew; 0 is none.
/// </summary>
public enum MembershipAction
{
    none = 0,
    buy = 1,
    upgrade = 2,
    downgrade = 3,
    renew = 4
}
