/// <summary>
/// Membership change types; downgrade codes sit at 11 and 12, upgrade at 21.
/// </summary>
public enum MembershipChangeType : byte
{
    none = 0,
    downgrade_reserve = 11,
    downgrade_cancel = 12,
    upgrade = 21
}
