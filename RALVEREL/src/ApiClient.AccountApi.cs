/*
 * Builds the form requests and typed responses for account avatar calls: listing avatars,
 * completing signup with a nickname and avatar, and setting a default or custom avatar. Each
 * public PostAsync wraps its arguments in a private ApiRequest subclass and hands it, with the
 * handleErrors flag, to PostFormAsync, which yields a UniTask of ApiResult for the matching
 * response type. The request classes that build forms start from base.CreateForm, add the protocol
 * number under the key "p", then add their own fields under keys that match their snake_case
 * property names. Response classes are mutable property bags deriving from ApiResponse2, and each
 * one's Code starts as an empty string rather than null.
 */
using Cysharp.Threading.Tasks;
using UnityEngine;

public static partial class ApiClient
{
    public static partial class AccountApi
    {
        public static partial class AvatarListApi
        {
            private partial class AvatarListRequest : ApiRequest
            {
                /// <summary>
                /// Sets protocol 8 and keeps only the pre-VDB key; this variant is told apart from
                /// the other constructor by the protocol number it sends.
                /// </summary>
                public AvatarListRequest(string vdbUserKey)
                {
                    ProtocolVersion = 8;
                    preVdbUserKey = vdbUserKey;
                }

                /// <summary>
                /// Sets protocol 18 and keeps the user number and session key, the pair the two
                /// avatar-change calls below also send.
                /// </summary>
                public AvatarListRequest(long userNo, string sessionKey)
                {
                    ProtocolVersion = 18;
                    userId = userNo;
                    nickname2 = sessionKey;
                }

                /// <summary>
                /// Get-only, so it is fixed by whichever constructor ran and cannot change before
                /// CreateForm reads it.
                /// </summary>
                public int ProtocolVersion { get; }

                /// <summary>
                /// The getters below expose the constructor-stored values under the names of the
                /// form keys CreateForm writes.
                /// </summary>
                public long user_no
                {
                    get { return userId; }
                }

                public string otp_login_session_key
                {
                    get { return nickname2; }
                }

                public string pre_vdb_user_key
                {
                    get { return preVdbUserKey; }
                }

                /// <summary>
                /// Routes the call as AvatarList on the GGPass path of the Api domain, certified
                /// with PassWithPublicKey, the same routing the signup and default-avatar requests
                /// use.
                /// </summary>
                public override string ApiName
                {
                    get { return "AvatarList"; }
                }

                public override PathKind PathType
                {
                    get { return PathKind.GGPass; }
                }

                public override ApiDomain DomainType
                {
                    get { return ApiDomain.Api; }
                }

                public override CertKind CertType
                {
                    get { return CertKind.PassWithPublicKey; }
                }

                /// <summary>
                /// Only fields that carry a value are sent. For example, new AvatarListRequest(42,
                /// "abc") yields p=18, user_no="42" and otp_login_session_key="abc", and
                /// pre_vdb_user_key is added only if its value is not blank.
                /// </summary>
                public override WWWForm CreateForm()
                {
                    WWWForm form = base.CreateForm();
                    form.AddField("p", ProtocolVersion);
                    // A user number of 0 counts as absent, so no user_no key is written at all.
                    if (user_no != 0L)
                    {
                        form.AddField("user_no", user_no.ToString());
                    }
                    // IsNullOrWhiteSpace skips null, empty and space-only keys alike, so a session
                    // key of "  " is never sent.
                    if (!string.IsNullOrWhiteSpace(otp_login_session_key))
                    {
                        form.AddField("otp_login_session_key", otp_login_session_key);
                    }
                    if (!string.IsNullOrWhiteSpace(pre_vdb_user_key))
                    {
                        form.AddField("pre_vdb_user_key", pre_vdb_user_key);
                    }
                    return form;
                }
            }

            /// <summary>
            /// Both arrays stay null until the response is filled, so callers must check them
            /// before iterating; Code is empty rather than null from the start.
            /// </summary>
            public class AvatarListResponse : ApiResponse2
            {
                private string codeField = string.Empty;
                private AvatarEntry[] list1Field;
                private AvatarEntry[] list2Field;

                public AvatarListResponse()
                {
                }

                public string Code
                {
                    get { return codeField; }
                    set { codeField = value; }
                }

                public AvatarEntry[] list1
                {
                    get { return list1Field; }
                    set { list1Field = value; }
                }

                public AvatarEntry[] list2
                {
                    get { return list2Field; }
                    set { list2Field = value; }
                }
            }
        }

        public static class SignupUpdateAccountApi
        {
            /// <summary>
            /// Builds the request from the arguments and forwards it. The literal "PostAsync" is
            /// passed as the third argument, and handleErrors defaults to true.
            /// </summary>
            public static UniTask<ApiResult<SignupUpdateAccountResponse>> PostAsync(string preVdbUserKey, string referralCode, string nickname, byte avatarType, int avatarNo, bool handleErrors = true)
            {
                return PostFormAsync<SignupUpdateAccountRequest, SignupUpdateAccountResponse>(new SignupUpdateAccountRequest(preVdbUserKey, referralCode, nickname, avatarType, avatarNo), handleErrors, "PostAsync");
            }

            private class SignupUpdateAccountRequest : ApiRequest
            {
                private readonly string preVdbUserKeyField;
                private readonly string referralCodeField;
                private readonly string nicknameField;
                private readonly byte avatarTypeField;
                private readonly int avatarNoField;
                private readonly string cidField;
                private readonly byte platformField;

                /// <summary>
                /// The device CID and platform are read from AppEnvironment here, when the request
                /// is built, not when the form is created, so the form sends the values current at
                /// construction.
                /// </summary>
                public SignupUpdateAccountRequest(string preVdbUserKey, string referralCode, string nickname, byte avatarType, int avatarNo)
                {
                    preVdbUserKeyField = preVdbUserKey;
                    referralCodeField = referralCode;
                    nicknameField = nickname;
                    avatarTypeField = avatarType;
                    avatarNoField = avatarNo;
                    cidField = AppEnvironment.DeviceCID;
                    // The platform value is narrowed to a byte and is later sent as that byte's
                    // decimal text.
                    platformField = (byte)AppEnvironment.Platform;
                }

                /// <summary>
                /// Constant protocol 16, sent as "p".
                /// </summary>
                public int ProtocolVersion
                {
                    get { return 16; }
                }

                public string pre_vdb_user_key
                {
                    get { return preVdbUserKeyField; }
                }

                public string referral_code
                {
                    get { return referralCodeField; }
                }

                public string nickname
                {
                    get { return nicknameField; }
                }

                public byte avatar_ty
                {
                    get { return avatarTypeField; }
                }

                public int avatar_no
                {
                    get { return avatarNoField; }
                }

                public string Cid
                {
                    get { return cidField; }
                }

                public byte platform
                {
                    get { return platformField; }
                }

                public override string ApiName
                {
                    get { return "SignupUpdateAccount"; }
                }

                public override ApiDomain DomainType
                {
                    get { return ApiDomain.Api; }
                }

                public override PathKind PathType
                {
                    get { return PathKind.GGPass; }
                }

                public override CertKind CertType
                {
                    get { return CertKind.PassWithPublicKey; }
                }

                /// <summary>
                /// Unlike the avatar-list form, every field is added without checks. Numeric fields
                /// become decimal strings, for example avatar_ty 3 and avatar_no 120 are sent as
                /// "3" and "120", and the CID field goes under the lowercase key "cid".
                /// </summary>
                public override WWWForm CreateForm()
                {
                    WWWForm form = base.CreateForm();
                    form.AddField("p", ProtocolVersion);
                    form.AddField("pre_vdb_user_key", pre_vdb_user_key);
                    form.AddField("referral_code", referral_code);
                    form.AddField("nickname", nickname);
                    form.AddField("avatar_ty", avatar_ty.ToString());
                    form.AddField("avatar_no", avatar_no.ToString());
                    form.AddField("cid", Cid);
                    form.AddField("platform", platform.ToString());
                    return form;
                }
            }

            /// <summary>
            /// Besides Code, the signup response carries the accessToken the server returns.
            /// </summary>
            public class SignupUpdateAccountResponse : ApiResponse2
            {
                private string codeField = string.Empty;
                private string accessTokenField;

                public SignupUpdateAccountResponse()
                {
                }

                public string Code
                {
                    get { return codeField; }
                    set { codeField = value; }
                }

                public string accessToken
                {
                    get { return accessTokenField; }
                    set { accessTokenField = value; }
                }
            }
        }

        public static class ChangeAvatarDefaultApi
        {
            /// <summary>
            /// Sends the user number and session key together with the chosen avatar type, id and
            /// URL, and returns a response shaped like the signup one, with Code and accessToken.
            /// </summary>
            public static UniTask<ApiResult<ChangeAvatarDefaultResponse>> PostAsync(long userNo, string sessionKey, byte avatarType, int avatarId, string avatarUrl, bool handleErrors = true)
            {
                return PostFormAsync<ChangeAvatarDefaultRequest, ChangeAvatarDefaultResponse>(new ChangeAvatarDefaultRequest(userNo, sessionKey, avatarType, avatarId, avatarUrl), handleErrors, "PostAsync");
            }

            private class ChangeAvatarDefaultRequest : ApiRequest
            {
                private readonly int avatarIdField;

                /// <summary>
                /// The avatar id is kept in an explicit readonly field while the other values use
                /// get-only auto properties; both are fixed once construction ends.
                /// </summary>
                public ChangeAvatarDefaultRequest(long userNo, string sessionKey, byte avatarType, int avatarId, string avatarUrl)
                {
                    user_no = userNo;
                    otp_login_session_key = sessionKey;
                    avatar_ty = avatarType;
                    avatarIdField = avatarId;
                    avatar_url = avatarUrl;
                }

                /// <summary>
                /// Constant protocol 19.
                /// </summary>
                public int ProtocolVersion
                {
                    get { return 19; }
                }

                public long user_no { get; }

                public string otp_login_session_key { get; }

                public byte avatar_ty { get; }

                public int avatar_id
                {
                    get { return avatarIdField; }
                }

                public string avatar_url { get; }

                public override string ApiName
                {
                    get { return "ChangeAvatarDefault"; }
                }

                public override PathKind PathType
                {
                    get { return PathKind.GGPass; }
                }

                public override ApiDomain DomainType
                {
                    get { return ApiDomain.Api; }
                }

                public override CertKind CertType
                {
                    get { return CertKind.PassWithPublicKey; }
                }

                /// <summary>
                /// Every field is always written. The user number, avatar type and avatar id go out
                /// as decimal text, so user 42 with type 1 and id 7 gives "42", "1" and "7".
                /// </summary>
                public override WWWForm CreateForm()
                {
                    WWWForm form = base.CreateForm();
                    form.AddField("p", ProtocolVersion);
                    form.AddField("user_no", user_no.ToString());
                    form.AddField("otp_login_session_key", otp_login_session_key);
                    form.AddField("avatar_ty", avatar_ty.ToString());
                    form.AddField("avatar_id", avatar_id.ToString());
                    form.AddField("avatar_url", avatar_url);
                    return form;
                }
            }

            public class ChangeAvatarDefaultResponse : ApiResponse2
            {
                private string codeField = string.Empty;
                private string accessTokenField;

                public ChangeAvatarDefaultResponse()
                {
                }

                public string Code
                {
                    get { return codeField; }
                    set { codeField = value; }
                }

                public string accessToken
                {
                    get { return accessTokenField; }
                    set { accessTokenField = value; }
                }
            }
        }

        public static class ChangeAvatarCustomApi
        {
            /// <summary>
            /// Uploads a custom avatar as binary data with the user number and session key, and
            /// returns the stored avatar's type, id and URL.
            /// </summary>
            public static UniTask<ApiResult<ChangeAvatarCustomResponse>> PostAsync(long userNo, string sessionKey, BinaryPayload binaryData, bool handleErrors = true)
            {
                return PostFormAsync<ChangeAvatarCustomRequest, ChangeAvatarCustomResponse>(new ChangeAvatarCustomRequest(userNo, sessionKey, binaryData), handleErrors, "PostAsync");
            }

            /// <summary>
            /// Holds the upload arguments in readonly fields that the properties below expose
            /// unchanged.
            /// </summary>
            private class ChangeAvatarCustomRequest : ApiRequest
            {
                private readonly long userNoField;
                private readonly string otpLoginSessionKeyField;
                private readonly BinaryPayload binaryDataField;

                public ChangeAvatarCustomRequest(long userNo, string sessionKey, BinaryPayload binaryData)
                {
                    userNoField = userNo;
                    otpLoginSessionKeyField = sessionKey;
                    binaryDataField = binaryData;
                }

                /// <summary>
                /// Constant protocol 20.
                /// </summary>
                public int ProtocolVersion
                {
                    get { return 20; }
                }

                public long user_no
                {
                    get { return userNoField; }
                }

                public string otp_login_session_key
                {
                    get { return otpLoginSessionKeyField; }
                }

                public BinaryPayload binaryData
                {
                    get { return binaryDataField; }
                }

                public override string ApiName
                {
                    get { return "ChangeAvatarCustom"; }
                }

                /// <summary>
                /// This request uses the GGPassImage path and CertKind.None, while the other
                /// requests here use GGPass with PassWithPublicKey.
                /// </summary>
                public override PathKind PathType
                {
                    get { return PathKind.GGPassImage; }
                }

                public override ApiDomain DomainType
                {
                    get { return ApiDomain.Api; }
                }

                public override CertKind CertType
                {
                    get { return CertKind.None; }
                }

                /// <summary>
                /// The text fields come first, then FormHelper.AddBinaryPayload attaches the binary
                /// payload to the same form.
                /// </summary>
                public override WWWForm CreateForm()
                {
                    WWWForm form = base.CreateForm();
                    form.AddField("p", ProtocolVersion);
                    form.AddField("user_no", user_no.ToString());
                    form.AddField("otp_login_session_key", otp_login_session_key);
                    FormHelper.AddBinaryPayload(form, binaryData);
                    return form;
                }
            }

            /// <summary>
            /// The server's reply describing the stored avatar. avatar_ty arrives here as a string,
            /// while the requests send it as a byte.
            /// </summary>
            public class ChangeAvatarCustomResponse : ApiResponse2
            {
                private string codeField = string.Empty;
                private string avatarTypeField;
                private int avatarIdField;
                private string avatarUrlField;

                public ChangeAvatarCustomResponse()
                {
                }

                public string Code
                {
                    get { return codeField; }
                    set { codeField = value; }
                }

                public string avatar_ty
                {
                    get { return avatarTypeField; }
                    set { avatarTypeField = value; }
                }

                /// <summary>
                /// avatar_id defaults to 0 until the response is filled.
                /// </summary>
                public int avatar_id
                {
                    get { return avatarIdField; }
                    set { avatarIdField = value; }
                }

                public string avatar_url
                {
                    get { return avatarUrlField; }
                    set { avatarUrlField = value; }
                }
            }
        }

        public static partial class AvatarChangeApi
        {
            /// <summary>
            /// Combines the user number, session key, avatar URL, pre-VDB key and binary data into
            /// one AvatarChangeRequest and posts it, returning an AvatarResponse.
            /// </summary>
            public static UniTask<ApiResult<AvatarResponse>> PostAsync(long userNo, string sessionKey, string avatarUrl, string preVdbUserKey, BinaryPayload binaryData, bool handleErrors = true)
            {
                return PostFormAsync<AvatarChangeRequest, AvatarResponse>(new AvatarChangeRequest(userNo, sessionKey, avatarUrl, preVdbUserKey, binaryData), handleErrors, "PostAsync");
            }

            private partial class AvatarChangeRequest : ApiRequest
            {
                /// <summary>
                /// These readonly fields keep the arguments passed to AvatarChangeRequest for the
                /// form it sends.
                /// </summary>
                private readonly long userNo;
                private readonly string otpLoginSessionKeyField;
                private readonly string avatarUrlField;
                private readonly string preVdbUserKeyField;
                private readonly BinaryPayload binaryDataField;
            }
        }
    }
}
