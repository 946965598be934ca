/// <summary>
/// Scope of affiliation: none, all, or limited to union or club.
/// </summary>
public enum AffiliationScope
{
    none = 0,
    all = 1,
    _e_union = 2,
    _e_club = 3
}
