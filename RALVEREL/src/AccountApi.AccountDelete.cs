/*
 * Sends three account-deletion calls (delete, cancel delete, and check) through static async
 * methods. Each method wraps its arguments in a private request object and awaits PostFormAsync
 * with it, the showLoading flag (true by default) and the "PostAsync" label. The request classes
 * share domain Api, cert kind None and path GGPass. They differ only by ApiName and by the
 * protocol code written as form field "p": 28 for delete, 26 for cancel, 29 for check. CreateForm
 * starts from the base form, then appends the user number and OTP session key; the check call also
 * appends an email flag and a password. Each response carries a single code string that starts out
 * empty.
 */
using UnityEngine;
using Cysharp.Threading.Tasks;

public static partial class ApiClient
{
    public static partial class AccountApi
    {
        public static class AccountDelete
        {
#pragma warning disable CS0169
#pragma warning restore

            /// <summary>
            /// 계정 삭제 
            /// </summary>
            public async static UniTask<ApiResult<AccountDeleteResponse>> PostAccountDeleteAsync(
                long userNo, string otpLoginSessionKey, bool showLoading = true)
            {
                // A new request object is built for every call, and the generic arguments tie it
                // to the response type the result is typed as; the awaited ApiResult is handed
                // back unchanged.
                return await PostFormAsync<AccountDeleteRequest, AccountDeleteResponse>(new AccountDeleteRequest(userNo, otpLoginSessionKey), showLoading, "PostAsync");
            }

            /// <summary>
            /// 계정 삭제
            /// </summary>
            private class AccountDeleteRequest : ApiRequest
            {
                /// <summary>
                /// Backing value for user_no, fixed once the constructor runs.
                /// </summary>
                private readonly long userNumber;

                public override ApiDomain DomainType => ApiDomain.Api;
                public override CertKind CertType => CertKind.None;
                public override PathKind PathType => PathKind.GGPass;
                public override string ApiName => "AccountDelete";
                public override UnityEngine.WWWForm CreateForm()
                {
                    var c = base.CreateForm();
                    // WWWForm.AddField has an int overload, so the protocol code goes in as a
                    // number without conversion; for this request the "p" field is 28.
                    c.AddField("p", ProtocolCode);
                    // The form field names come from nameof, so renaming user_no or
                    // otp_login_session_key changes the name the server receives. WWWForm has no
                    // long overload, so the user number is sent as its decimal text, e.g. 12345
                    // becomes "12345".
                    c.AddField(nameof(user_no), user_no.ToString());
                    c.AddField(nameof(otp_login_session_key), otp_login_session_key);

                    return c;
                }

                public AccountDeleteRequest(long userNo, string otpLoginSessionKey)
                {
                    userNumber = userNo;
                    // otp_login_session_key is a get-only auto property, so this constructor is
                    // the only place it can be set, and whatever string is passed, null included,
                    // is stored as is.
                    otp_login_session_key = otpLoginSessionKey;
                }

                /// <summary>
                /// The protocol code picks the operation on the shared CyveRel path: 28 here, 26
                /// for cancel, 29 for check, all going to the same domain with CertKind.None.
                /// </summary>
                public int ProtocolCode => 28;
                /// <summary>
                /// 유저 번호
                /// </summary>
                public long user_no => userNumber;
                /// <summary>
                /// OTP 인증 세션키(로그인 세션키 포함)
                /// </summary>
                public string otp_login_session_key { get; }
            }

            public class AccountDeleteResponse : ApiResponse2
            {
                /// <summary>
                /// Starts as an empty string, so code reads as empty rather than null until
                /// something assigns it; the public setter accepts any string.
                /// </summary>
                private string codeValue = string.Empty;

                public string code
                {
                    get => codeValue;
                    set => codeValue = value;
                }
            }
        }
        public static class AccountDeleteCancel
        {
#pragma warning disable CS0169
#pragma warning restore

            /// <summary>
            /// 계정 삭제 취소 
            /// </summary>
            public async static UniTask<ApiResult<AccountDeleteCancelResponse>> PostAccountDeleteCancelAsync(
                long userNo, string otpLoginSessionKey, bool showLoading = true)
            {
                // Same call shape as the delete call; only the request and response types differ,
                // and with them the ApiName and the protocol code.
                return await PostFormAsync<AccountDeleteCancelRequest, AccountDeleteCancelResponse>(new AccountDeleteCancelRequest(userNo, otpLoginSessionKey), showLoading, "PostAsync");
            }

            /// <summary>
            /// 계정 삭제 취소
            /// </summary>
            private class AccountDeleteCancelRequest : ApiRequest
            {
                private readonly long userNumber;
                /// <summary>
                /// Here the session key sits in a readonly field behind an expression-bodied
                /// property, where the delete request uses a get-only auto property; the form it
                /// produces has the same field names.
                /// </summary>
                private readonly string sessionKeyValue;

                public override ApiDomain DomainType => ApiDomain.Api;
                public override CertKind CertType => CertKind.None;
                public override PathKind PathType => PathKind.GGPass;
                public override string ApiName => "AccountDeleteCancel";
                public override UnityEngine.WWWForm CreateForm()
                {
                    var c = base.CreateForm();
                    c.AddField("p", ProtocolCode);
                    c.AddField(nameof(user_no), user_no.ToString());
                    c.AddField(nameof(otp_login_session_key), otp_login_session_key);

                    return c;
                }

                public AccountDeleteCancelRequest(long userNo, string otpLoginSessionKey)
                {
                    userNumber = userNo;
                    sessionKeyValue = otpLoginSessionKey;
                }

                /// <summary>
                /// Domain, cert kind and path are identical to the delete request, so this value
                /// (26) and ApiName are all that separate a cancel from a delete (28).
                /// </summary>
                public int ProtocolCode => 26;
                /// <summary>
                /// 유저 번호
                /// </summary>
                public long user_no => userNumber;
                /// <summary>
                /// OTP 인증 세션키(로그인 세션키 포함)
                /// </summary>
                public string otp_login_session_key => sessionKeyValue;
            }

            public class AccountDeleteCancelResponse : ApiResponse2
            {
                private string codeValue = string.Empty;

                public string code
                {
                    get => codeValue;
                    set => codeValue = value;
                }
            }
        }
        public static class AccountDeleteCheck
        {
#pragma warning disable CS0169
#pragma warning restore

            public async static UniTask<ApiResult<AccountDeleteCheckResponse>> PostAccountDeleteCheckAsync(
                long userNo, string otpLoginSessionKey, string password, int emailYn, bool showLoading = true)
            {
                // The wrapper takes password before emailYn, but the constructor takes emailYn
                // before password. Because one is an int and the other a string, swapping them
                // fails to compile instead of sending values under the wrong field names.
                return await PostFormAsync<AccountDeleteCheckRequest, AccountDeleteCheckResponse>(new AccountDeleteCheckRequest(userNo, otpLoginSessionKey, emailYn, password), showLoading, "PostAsync");
            }

            private class AccountDeleteCheckRequest : ApiRequest
            {
                private readonly string sessionKeyValue;
                private readonly int emailFlagValue;
                private readonly string passwordValue;

                public override string ApiName => "AccountDeleteCheck";
                public override ApiDomain DomainType => ApiDomain.Api;
                public override CertKind CertType => CertKind.None;
                public override PathKind PathType => PathKind.GGPass;
                public override UnityEngine.WWWForm CreateForm()
                {
                    var c = base.CreateForm();
                    c.AddField("p", ProtocolCode);
                    c.AddField(nameof(user_no), user_no.ToString());
                    c.AddField(nameof(otp_login_session_key), otp_login_session_key);
                    // email_yn is an int sent as its decimal text, so 1 goes out as "1"; the form
                    // ends with email_yn and then password, after the same three fields the other
                    // two requests send.
                    c.AddField(nameof(email_yn), email_yn.ToString());
                    c.AddField(nameof(password), password);

                    return c;
                }

                public AccountDeleteCheckRequest(long userNo, string otpLoginSessionKey, int emailYn, string password)
                {
                    // In this request user_no is a get-only auto property assigned here, not a
                    // property reading a separate backing field.
                    user_no = userNo;
                    sessionKeyValue = otpLoginSessionKey;
                    emailFlagValue = emailYn;
                    passwordValue = password;
                }

                public int ProtocolCode => 29;
                /// <summary>
                /// 유저 번호
                /// </summary>
                public long user_no { get; }
                /// <summary>
                /// OTP 인증 세션키(로그인 세션키 포함)
                /// </summary>
                public string otp_login_session_key => sessionKeyValue;
                /// <summary>
                /// 이메일 인증 여부
                /// </summary>
                public int email_yn => emailFlagValue;
                public string password => passwordValue;
            }

            public class AccountDeleteCheckResponse : ApiResponse2
            {
                /// <summary>
                /// Empty until assigned, the same as the other two responses' code.
                /// </summary>
                private string codeValue = string.Empty;

                public string code
                {
                    get => codeValue;
                    set => codeValue = value;
                }
            }
        }
    }
}
