/// <summary>
/// Time bank modes; VipRequired is 0 and so the default, CallTime is 1.
/// </summary>
public enum TimeBankMode
{
    VipRequired = 0,
    CallTime = 1
}
