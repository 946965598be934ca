/// <summary>
/// Authorization outcome; Revoked is 0, so a default value reads as revoked.
/// </summary>
public enum AuthorizationStatus
{
    Revoked = 0,
    Authorized = 1,
    NotFound = 2
}
