/// <summary>
/// Login outcome fields: identity, token, error text and detection status.
/// </summary>
public struct LoginResult
{
    public string userId;
    public string email;
    public string displayName;
    public string idToken;
    public string error;
    public ReliabilityLevel userDetectionStatus;
}
