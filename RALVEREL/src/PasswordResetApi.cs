/*
 * Sends a password reset and describes the reply, which may carry an access token. The request
 * picks its protocol number in the constructor from which credential is present, and CreateForm
 * later sends the matching credential field. Both steps test userKey before token, so the protocol
 * number and the credential field always agree.
 */
using Cysharp.Threading.Tasks;

public static partial class ApiClient
{
    public static partial class AccountApi
    {
        public static class PasswordResetApi
        {
            /// <summary>
            /// handleError is passed straight to PostFormAsync, and useFirstProtocol matters only
            /// when userKey is blank and token is not.
            /// </summary>
            public static UniTask<ApiResult<ResetPasswordResponse>> SendResetPassword(string password, string userKey, string token, bool useFirstProtocol, bool handleError = true)
            {
                // Passes the reset request to PostFormAsync with the "PostAsync" label and returns
                // its UniTask without awaiting it.
                return PostFormAsync<ResetPasswordRequest, ResetPasswordResponse>(new ResetPasswordRequest(password, userKey, token, useFirstProtocol), handleError, "PostAsync");
            }

            /// <summary>
            /// 비밀번호 재설정하기 요청
            /// </summary>
            private class ResetPasswordRequest : ApiRequest
            {
                public override ApiDomain DomainType => ApiDomain.Api;
                public override PathKind PathType => PathKind.GGPass;
                public override CertKind CertType => CertKind.None;
                public override string ApiName => "ResetPassword";

                private readonly string accessTokenValue;

                public ResetPasswordRequest(string password, string userKey, string token, bool useFirstProtocol)
                {
                    newPassword = password;
                    pre_vdb_user_key = userKey;
                    accessTokenValue = token;

                    // A non-blank userKey wins: userKey "u1" gives protocol 10 whatever token and
                    // useFirstProtocol are.
                    if (!string.IsNullOrWhiteSpace(userKey))
                    {
                        ProtocolId = 10;
                    }
                    else
                    {
                        // Reached only when userKey is null, empty or whitespace; with token "t"
                        // the flag picks 24 when true and 25 when false, and if token is blank
                        // too, ProtocolId keeps its default of 0.
                        if (!string.IsNullOrWhiteSpace(token))
                        {
                            ProtocolId = useFirstProtocol ? 24 : 25;
                        }
                    }
                }

                /// <summary>
                /// A public writable field, unlike the read-only values beside it, so it can be
                /// changed after construction and before CreateForm reads it.
                /// </summary>
                public int ProtocolId;
                public string newPassword { get; }
                public string pre_vdb_user_key { get; }
                public string accessToken => accessTokenValue;

                public override UnityEngine.WWWForm CreateForm()
                {
                    UnityEngine.WWWForm form = base.CreateForm();

                    form.AddField("p", ProtocolId);
                    form.AddField("newPassword", newPassword);

                    // At most one credential is sent, tested in the same order as in the
                    // constructor, so the key present matches the protocol number chosen there;
                    // with both blank only p and newPassword go out.
                    if (!string.IsNullOrWhiteSpace(pre_vdb_user_key))
                    {
                        form.AddField("pre_vdb_user_key", pre_vdb_user_key);
                    }
                    else if (!string.IsNullOrWhiteSpace(accessToken))
                    {
                        form.AddField("accessToken", accessToken);
                    }

                    return form;
                }
            }

            /// <summary>
            /// 비밀번호 재설정하기 응답
            /// </summary>
            public class ResetPasswordResponse : ApiResponse2
            {
                public string accessToken { get; set; }
                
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
                /// Backing value for code, an empty string rather than null until set.
                /// </summary>
                private string codeValue = string.Empty;
            }
        }
    }
}
