/*
 * Asks the server for the password policy and describes the rules it returns. The two
 * RequestPasswordRule overloads build a RulePasswordRequest either from a user number with an OTP
 * session key or from a user key and a token, and pass it with the "PostAsync" label to
 * PostFormAsync. The constructor used fixes the protocol number and which values are set.
 * CreateForm then adds the optional fields only when they are not blank.
 */
using Cysharp.Threading.Tasks;

public static partial class ApiClient
{
    public static partial class AccountApi
    {
        public static class PasswordRuleApi
        {
            /// <summary>
            /// Number-and-session path: always produces protocol 6 with the user number and OTP
            /// session key.
            /// </summary>
            public static UniTask<ApiResult<RulePasswordResponse>> RequestPasswordRule(long userNumber, string otpLoginSessionKey, bool handleError = true)
            {
                return PostFormAsync<RulePasswordRequest, RulePasswordResponse>(new RulePasswordRequest(userNumber, otpLoginSessionKey), handleError, "PostAsync");
            }

            /// <summary>
            /// Key-or-token path: protocol 5 for a non-blank userKey, else 27 for a non-blank
            /// token, else 0 with neither value set.
            /// </summary>
            public static UniTask<ApiResult<RulePasswordResponse>> RequestPasswordRule(string userKey, string token, bool handleError = true)
            {
                return PostFormAsync<RulePasswordRequest, RulePasswordResponse>(new RulePasswordRequest(userKey, token), handleError, "PostAsync");
            }

            /// <summary>
            /// 비밀번호 정책 확인하기 요청
            /// </summary>
            private class RulePasswordRequest : ApiRequest
            {
                public override ApiDomain DomainType => ApiDomain.Api;
                public override PathKind PathType => PathKind.GGPass;
                public override CertKind CertType => CertKind.None;

                public override string ApiName => "RulePassword";
                /// <summary>
                /// Readonly values filled by whichever constructor runs; those belonging to the
                /// other constructor keep their defaults, 0 for userNo and protocolId and null for
                /// the strings.
                /// </summary>
                private readonly int protocolId;
                private readonly long userNo;
                private readonly string otpSessionKey;
                private readonly string preVdbUserKeyValue;

                public RulePasswordRequest(string userKey, string token)
                {
                    // userKey is checked first, so userKey "k" with token "t" yields protocol 5,
                    // and the token is dropped rather than stored.
                    if (!string.IsNullOrWhiteSpace(userKey))
                    {
                        preVdbUserKeyValue = userKey;
                        protocolId = 5;
                    }
                    else
                    {
                        // When both arguments are blank, nothing is assigned and protocolId stays
                        // 0.
                        if (!string.IsNullOrWhiteSpace(token))
                        {
                            accessToken = token;
                            protocolId = 27;
                        }
                    }
                }

                /// <summary>
                /// Leaves pre_vdb_user_key and accessToken null, so CreateForm skips both.
                /// </summary>
                public RulePasswordRequest(long userNumber, string otpLoginSessionKey)
                {
                    userNo = userNumber;
                    otpSessionKey = otpLoginSessionKey;
                    protocolId = 6;
                }

                public int ProtocolId => protocolId;
                public long user_no => userNo;
                /// <summary>
                /// Get-only auto-property, assignable only inside a constructor, and set only on
                /// the token path.
                /// </summary>
                public string accessToken { get; }
                public string otp_login_session_key => otpSessionKey;
                public string pre_vdb_user_key => preVdbUserKeyValue;

                public override UnityEngine.WWWForm CreateForm()
                {
                    UnityEngine.WWWForm form = base.CreateForm();

                    form.AddField("p", ProtocolId);
                    // user_no is added on every path; on the key-or-token path it is never
                    // assigned, so "0" is sent.
                    form.AddField("user_no", user_no.ToString());

                    // Each of the three optional fields is added only when non-blank; for example,
                    // the number-and-session path with an empty OTP key sends just p and user_no.
                    if (!string.IsNullOrWhiteSpace(otp_login_session_key))
                    {
                        form.AddField("otp_login_session_key", otp_login_session_key);
                    }

                    if (!string.IsNullOrWhiteSpace(pre_vdb_user_key))
                    {
                        form.AddField("pre_vdb_user_key", pre_vdb_user_key);
                    }

                    if (!string.IsNullOrWhiteSpace(accessToken))
                    {
                        form.AddField("accessToken", accessToken);
                    }

                    return form;
                }
            }

            /// <summary>
            /// 비밀번호 정책 확인하기 응답
            /// </summary>
            public class RulePasswordResponse : ApiResponse2
            {
                /// <summary>
                /// Each rule property just stores and returns what it is given, with no check that
                /// passwordMinLength stays at or below passwordMaxLength.
                /// </summary>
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
                /// Unlike the other rule flags, this one is an auto-property without a separate
                /// backing field.
                /// </summary>
                public bool passwordIncludeAlphabet { get; set; }
                
                public bool passwordIncludeBothUpperLowerCase
                {
                    get
                    {
                        return bothCaseValue;
                    }
                    set
                    {
                        bothCaseValue = value;
                    }
                }
                
                public bool passwordIncludeNumber
                {
                    get
                    {
                        return includeNumberValue;
                    }
                    set
                    {
                        includeNumberValue = value;
                    }
                }
                
                public bool passwordIncludeSpecialCharacter
                {
                    get
                    {
                        return includeSpecialValue;
                    }
                    set
                    {
                        includeSpecialValue = value;
                    }
                }
                
                public bool passwordAllowedUsername
                {
                    get
                    {
                        return allowedUsernameValue;
                    }
                    set
                    {
                        allowedUsernameValue = value;
                    }
                }
                
                public int passwordMinLength
                {
                    get
                    {
                        return minLengthValue;
                    }
                    set
                    {
                        minLengthValue = value;
                    }
                }
                
                public int passwordMaxLength
                {
                    get
                    {
                        return maxLengthValue;
                    }
                    set
                    {
                        maxLengthValue = value;
                    }
                }
                
                /// <summary>
                /// Backing fields for the rule properties above; code's starts as an empty string,
                /// while the flags start false and the lengths 0 until set.
                /// </summary>
                private string codeValue = string.Empty;
                private int minLengthValue;
                private int maxLengthValue;
                private bool bothCaseValue;
                private bool includeNumberValue;
                private bool includeSpecialValue;
                private bool allowedUsernameValue;
            }
        }
    }
}
