/*
 * Runs the login step of a login sequence. It checks that the message is still open, the network
 * is connected and the account provider is supported, then sends a login packet and awaits the
 * response. A relogin rejected for an expired session key is retried once as an auto login. The
 * response is stored on the message, a forced update aborts the flow, and otherwise the server
 * error code is mapped to a resolve or to a specific rejection code. LoginRequestCloner keeps the
 * same arguments so new LoginRequest instances can be built on demand.
 */
using System;
using Cysharp.Threading.Tasks;


public class LoginRequest : AsyncNetworkRequest
{
    private LoginKind _loginType;
    private LoginProvider2 _account;
    private string _id;
    private string _accessToken;
    private bool _terminatePreConnection;

    public override async UniTask<RequestMessage> HandleAsync(RequestMessage resultData)
    {
        // A message may already be finished, including while an await is pending. That is why this
        // check repeats after each send, returning the message untouched.
        if (resultData.IsDone == true)
            return resultData;

        if (NetworkHub.IsConnected() == false)
            return resultData.Reject(Type, ErrorCode3.Ls_Disconnected);

        // Only email, apple, google, facebook and guest proceed; any other provider is rejected
        // with its name in the message.
        switch (_account)
        {
            case LoginProvider2.email:
            case LoginProvider2.apple:
            case LoginProvider2.google:
            case LoginProvider2.facebook:
            case LoginProvider2.guest:
                break;

            default:
                return resultData.Reject(Type, ErrorCode3.Login_InvalidAccountType, "Invalid AccountType " + _account.ToString());
        }

        NetworkHub.Sender.LoginV2(_loginType, _account, _id, _accessToken, _terminatePreConnection);
        ProfileMessages.P_CONN_Login_V2_RES result = await SendRequestAsync<ProfileMessages.P_CONN_Login_V2_RES>(resultData);
        if (resultData.IsDone == true)
            return resultData;

        // The retry applies only to relogin failing with an expired session key. It resends once
        // as auto_login with the same credentials, and its response replaces the first.
        if (_loginType == LoginKind.relogin && result != null && result.err_cd == ErrorCode2.db_login_ss_key_expired)
        {
            NetworkHub.Sender.LoginV2(LoginKind.auto_login, _account, _id, _accessToken, _terminatePreConnection);
            result = await SendRequestAsync<ProfileMessages.P_CONN_Login_V2_RES>(resultData);
        }
        if (resultData.IsDone == true)
            return resultData;

        // The packet is stored before any error handling, so it stays attached to the message
        // whether it resolves or is rejected.
        resultData.SetPacket(result);
        // When the app version comparison succeeds and yields 0 or more, the network bridge is
        // cancelled and the start scene hidden. The step is rejected before the error code is
        // examined.
        if (VersionParser.TryCompareWithAppVersion(result.forced_update_app_version, out int forcedVersion) == true && forcedVersion >= 0)
        {
            NetworkBridge.Cancel();
            SceneRouter.Hide(AppScene.Start);
            return resultData.Reject(Type, ErrorCode3.Ls_NeedForcedUpdate);
        }

        // Only no_error resolves; every other code falls through to a rejection.
        switch (result.err_cd)
        {
            case ErrorCode2.no_error:
                return resultData.Resolve();
        }

        // Relogin failures are split only into blocked and common. The common case carries err_cd,
        // popup flags, code and login_ty as diagnostic text.
        if (_loginType == LoginKind.relogin)
        {
            if (result.err_cd == ErrorCode2.db_login_login_block)
                return resultData.Reject(Type, ErrorCode3.Relogin_Blocked);
            else
                return resultData.Reject(Type, ErrorCode3.Relogin_CommonFailed, $"err_cd: {result.err_cd} popup1:{result.popup1}  popup2:{result.popup2} code:{result.code} login_ty:{result.login_ty}");
        }
        else
        {
            if (result.err_cd == ErrorCode2.login_multi_login_info)
            {
                return resultData.Reject(Type, ErrorCode3.Login_MultiLogin);
            }
            else if (result.err_cd == ErrorCode2.no_error_value_1)
            {
                // popup1 is checked first, so popup1 1 means integration regardless of popup2.
                // Otherwise popup2 1, 2 and 3 map to sign-up, nickname reset and password reset.
                // For example, popup1 0 with popup2 2 gives GGPass_ResetNickname, and unlisted
                // combinations give GGPass_Unknown.
                if (result.popup1 == 1 || result.popup2 == 12 || result.popup2 == 13)
                    return resultData.Reject(Type, ErrorCode3.GGPass_Integration);
                else if (result.popup2 == 1)
                    return resultData.Reject(Type, ErrorCode3.GGPass_SignUpProfile);
                else if (result.popup2 == 2)
                    return resultData.Reject(Type, ErrorCode3.GGPass_ResetNickname);
                else if (result.popup2 == 3)
                    return resultData.Reject(Type, ErrorCode3.GGPass_ShowResetPassword);
                else
                    return resultData.Reject(Type, ErrorCode3.GGPass_Unknown, $"err_cd: {result.err_cd} popup1:{result.popup1}  popup2:{result.popup2} code:{result.code} login_ty:{result.login_ty}");
            }
            else
            {
                // Any other non-relogin error becomes the generic login failure with the same
                // diagnostic text.
                return resultData.Reject(Type, ErrorCode3.Login_CommonFailed, $"err_cd: {result.err_cd} popup1:{result.popup1}  popup2:{result.popup2} code:{result.code} login_ty:{result.login_ty}");
            }
        }
    }
    public LoginRequest(LoginKind loginType, LoginProvider2 account, string id, string accessToken, bool terminatePreConnection)
    {
        _loginType = loginType;
        _account = account;
        _id = id;
        _accessToken = accessToken;
        _terminatePreConnection = terminatePreConnection;
    }
    /// <summary>
    /// Every Reject in HandleAsync passes this value so the failure is tagged with the login step.
    /// </summary>
    public override LoginStep Type { get { return LoginStep.LsLogin; } }
    
    public class LoginRequestCloner : IHandlerProvider
    {
        private LoginKind _loginType;
        private LoginProvider2 _account;
        private string _id;
        private string _accessToken;
        private bool _terminatePreConnection;

        /// <summary>
        /// Each call creates a new LoginRequest from the stored arguments, so handlers are never
        /// shared between runs.
        /// </summary>
        public IRequestHandler2 CreateHandler() => new LoginRequest(_loginType, _account, _id, _accessToken, _terminatePreConnection);

        public LoginRequestCloner(LoginKind loginType, LoginProvider2 account, string id, string accessToken, bool terminatePreConnection)
        {
            _loginType = loginType;
            _account = account;
            _id = id;
            _accessToken = accessToken;
            _terminatePreConnection = terminatePreConnection;
        }
    }

}
