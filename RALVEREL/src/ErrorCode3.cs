/// <summary>
/// Error codes numbered 0 to 19 without gaps, grouped by name prefix: API request, Ls connection,
/// login, then further prefixed groups, with a generic Exception last at 19.
/// </summary>
public enum ErrorCode3
{
    None = 0,
    Api_FailedRequest = 1,
    Api_ResultHasError = 2,
    Ls_ConnectionFailed = 3,
    Ls_Disconnected = 4,
    Ls_ErrorOnVersionCertify = 5,
    Ls_EmptyPk = 6,
    Ls_Timeout = 7,
    Ls_NeedForcedUpdate = 8,
    Login_InvalidAccountType = 9,
    Login_MultiLogin = 10,
    Login_CommonFailed = 11,
    GGPass_Integration = 12,
    GGPass_SignUpProfile = 13,
    GGPass_ResetNickname = 14,
    GGPass_ShowResetPassword = 15,
    GGPass_Unknown = 16,
    Relogin_Blocked = 17,
    Relogin_CommonFailed = 18,
    Exception = 19
}
