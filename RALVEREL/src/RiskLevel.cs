/// <summary>
/// Risk levels where safe is highest at 3 and alert lowest at 1.
/// </summary>
public enum RiskLevel
{
    none = 0,
    alert = 1,
    warning = 2,
    safe = 3
}
