/// <summary>
/// KYC verification states; NONE is 0 and so the default.
/// </summary>
public enum KycStatus
{
    NONE = 0,
    VERIFIED = 1,
    PENDING = 2,
    REJECTED = 3,
    SELECT = 4
}
