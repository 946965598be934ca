/*
 * Sends a password change for a user identified by number and OTP login session key, and describes
 * the reply. SendChangePassword wraps its arguments in a ChangePasswordRequest and hands it, with
 * handleError and the "PostAsync" label, to PostFormAsync, typed to read back a
 * ChangePasswordResponse. The request then turns itself into a form of protocol 17 carrying the
 * user number, the old and new passwords and the session key.
 */
using Cysharp.Threading.Tasks;

public static partial class ApiClient
{
    public static partial class AccountApi
    {
        public static class PasswordChangeApi
        {
            /// <summary>
            /// Returns the UniTask from PostFormAsync without awaiting it; handleError defaults to
            /// true and is passed through unchanged.
            /// </summary>
            public static UniTask<ApiResult<ChangePasswordResponse>> SendChangePassword(long userNumber, string oldPassword, string newPassword, string otpLoginSessionKey, bool handleError = true)
            {
                return PostFormAsync<ChangePasswordRequest, ChangePasswordResponse>(new ChangePasswordRequest(userNumber, oldPassword, newPassword, otpLoginSessionKey), handleError, "PostAsync");
            }

            /// <summary>
            /// 비밀번호 변경하기 요청
            /// </summary>
            private class ChangePasswordRequest : ApiRequest
            {
                public override ApiDomain DomainType => ApiDomain.Api;
                public override PathKind PathType => PathKind.GGPass;
                public override CertKind CertType => CertKind.None;

                public override string ApiName => "ChangePassword";
                /// <summary>
                /// Readonly copies of the constructor arguments, set once and exposed through the
                /// getters below.
                /// </summary>
                private readonly long userNo;
                private readonly string oldPasswordValue;
                private readonly string newPasswordValue;
                private readonly string otpSessionKey;

                public ChangePasswordRequest(long userNumber, string oldPassword, string newPassword, string otpLoginSessionKey)
                {
                    userNo = userNumber;
                    oldPasswordValue = oldPassword;
                    newPasswordValue = newPassword;
                    otpSessionKey = otpLoginSessionKey;
                }

                public int ProtocolId => 17;
                public long user_no => userNo;
                public string oldPassword => oldPasswordValue;
                public string newPassword => newPasswordValue;
                public string otp_login_session_key => otpSessionKey;

                /// <summary>
                /// Every field is added unconditionally, unlike in the rule request; user_no is
                /// sent as its decimal string, so user number 42 becomes "42".
                /// </summary>
                public override UnityEngine.WWWForm CreateForm()
                {
                    UnityEngine.WWWForm form = base.CreateForm();

                    form.AddField("p", ProtocolId);
                    form.AddField("user_no", user_no.ToString());
                    form.AddField("oldPassword", oldPassword);
                    form.AddField("newPassword", newPassword);
                    form.AddField("otp_login_session_key", otp_login_session_key);

                    return form;
                }
            }

            /// <summary>
            /// 비밀번호 변경하기 응답
            /// </summary>
            public class ChangePasswordResponse : ApiResponse2
            {
                public string code
                {
                    get
                    {
                        return codeValue;
                    }
                    set
                    {
                        codeValue = value;
                    }
                }
                /// <summary>
                /// Backing value for code, starting as an empty string rather than null.
                /// </summary>
                private string codeValue = string.Empty;
            }
        }
    }
}
