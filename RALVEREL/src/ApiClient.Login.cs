/*
 * Builds the form requests and response models for account calls: sending an email code, changing
 * a password, logging in, linking accounts, and listing avatars. Each static async method creates
 * a private request object and passes it, with a silent flag and the string "PostAsync", to
 * PostFormAsync, whose type arguments name the response class for the ApiResult. Request classes
 * override DomainType, PathType, ApiName and CertType and fill a WWWForm in CreateForm, starting
 * from base.CreateForm() and then adding a numeric "p" field and the call's own fields. Device, OS
 * and version values are read from AppEnvironment, Application.version or the UserAccount
 * singleton when the request is constructed, so later changes do not reach a request that already
 * exists. Response classes extend ApiResponse2 and expose settable lowercase properties backed by
 * private fields.
 */
using Loxodon.Framework.Messaging;
using Newtonsoft.Json;
using System;
using UnityEngine;
using UnityEngine.Networking;

public static partial class ApiClient
{
    public static partial class EmailLookup
    {
        public static partial class EmailLookupApi
        {
            private partial class EmailLookupRequest : ApiRequest
            {
                //application version 자동 추가
                private string emailCache = Application.version;

                /// <summary>
                /// Only email and key come from the caller; the app version was already set from
                /// Application.version by the field initializer before this body runs.
                /// </summary>
                public EmailLookupRequest(string email, string key) { this.email = email; this.key = key; }
                public override ApiDomain DomainType => ApiDomain.Api;

                /// <summary>
                /// SetVersion and the app_version setter write the same field, so whichever runs
                /// last before CreateForm decides the value that is sent.
                /// </summary>
                public void SetVersion(string value) { emailCache = value; }

                public string app_version { get => emailCache; set => emailCache = value; }

                /// <summary>
                /// Keeps whatever base.CreateForm() adds, then appends p, email, key and
                /// app_version in that order; a form for this request carries p="4".
                /// </summary>
                public override WWWForm CreateForm()
                {
                    WWWForm form = base.CreateForm();

                    // The int overload of AddField sends TypeCode (4) as text; GetTypeCode()
                    // returns 1 and is not read here.
                    form.AddField("p", TypeCode);
                    form.AddField("email", email);
                    form.AddField("key", key);
                    form.AddField("app_version", app_version);

                    return form;
                }

                /// <summary>
                /// Shares the ForgotPw path with ChangePasswordRequest; the two are told apart by
                /// ApiName ("SendCodeToEmail" against "ChangePassword") and by p (4 against 5).
                /// </summary>
                public override PathKind PathType => PathKind.ForgotPw;
                public string key { get; }
                public override string ApiName => "SendCodeToEmail";
                public string GetVersion() { return emailCache; }
                public override CertKind CertType => CertKind.PassWithPublicKey;
                public int TypeCode => 4;
                public int GetTypeCode() { return 1; }
            }

            /// <summary>
            /// One string, "type", starts as string.Empty, not null; the property and all four
            /// methods read or write that single field.
            /// </summary>
            public class RequestType : ApiResponse2
            {
                private string typeValue = string.Empty;
                public string type
                {
                    get { return typeValue; }
                    set { typeValue = value; }
                }

                /// <summary>
                /// The new modifier hides object.GetType only when called through a RequestType
                /// reference, where it returns the string; through an object reference it still
                /// returns System.Type.
                /// </summary>
                public new string GetType() { return typeValue; }
                public void SetType(string value) { typeValue = value; }
                public string GetTypeValue() { return typeValue; }
                public string GetTypeValueAlt() { return typeValue; }
            }
        }
        public static class PasswordChange
        {
            /// <summary>
            /// Passes email, key and the new password straight into the request; silent defaults to
            /// false here, while the avatar list calls default it to true.
            /// </summary>
            public static Cysharp.Threading.Tasks.UniTask<ApiResult<ChangePasswordResponse>> ChangePasswordAsync(
                string email, string key, string pwd, 
                bool silent = false)
            {
                ChangePasswordRequest param = new ChangePasswordRequest(email, key, pwd);
                return PostFormAsync<ChangePasswordRequest, ChangePasswordResponse>(param, silent, "PostAsync");
            }

            /// <summary>
            /// The email, key and password fields are readonly and fixed by the constructor; only
            /// app_version can change after construction.
            /// </summary>
            private class ChangePasswordRequest : ApiRequest
            {
                private readonly string emailValue;
                private readonly string keyValue;
                private readonly string pwdValue;

                public override ApiDomain DomainType => ApiDomain.Api;

                //application version 자동 추가
                private string version = Application.version;
                public string app_version { get => version; set => version = value; }

                public ChangePasswordRequest(string email, string key, string pwd) { emailValue = email; keyValue = key; pwdValue = pwd; }

                public void SetVersion(string value) { version = value; }
                public string GetVersion() { return version; }

                /// <summary>
                /// Sends p="5" with email, key, pwd and app_version on top of the base form fields.
                /// </summary>
                public override WWWForm CreateForm()
                {
                    WWWForm form = base.CreateForm();
                    form.AddField("p", TypeCode);
                    form.AddField("email", email);
                    form.AddField("key", key);
                    // JsonIgnore on pwd affects only Newtonsoft.Json serialization; the password
                    // is still added to this form as plain field "pwd".
                    form.AddField("pwd", pwd);
                    form.AddField("app_version", app_version);

                    return form;
                }

                public override PathKind PathType => PathKind.ForgotPw;
                public string key => keyValue;
                public override string ApiName => "ChangePassword";
                [JsonIgnore]
                public string pwd => pwdValue;
                public override CertKind CertType => CertKind.PassWithPublicKey;
                public int TypeCode => 5;
                public int GetTypeCode() { return 6; }
                public string email => emailValue;
            }

            /// <summary>
            /// Adds no members, so a caller gets only what ApiResponse2 carries.
            /// </summary>
            public class ChangePasswordResponse : ApiResponse2 {/*No Value*/}
        }
    }

    public static partial class AccountApi
    {
        /// <summary>
        /// Each property except remainingTime is backed by a private field that the Get/Set methods
        /// also use, so SetOauthType and the oauthType setter are interchangeable, and
        /// GetFinishedAt and GetFinishedAtValue return the same value.
        /// </summary>
        [Serializable]
        public class Description
        {
            public string remainingTime { get; set; }
            private string oauthTypeValue;
            public string oauthType { get => oauthTypeValue; set => oauthTypeValue = value; }
            private string startedAtValue;
            public string startedAt { get => startedAtValue; set => startedAtValue = value; }
            private string finishedAtValue;
            public string finishedAt { get => finishedAtValue; set => finishedAtValue = value; }

            public string GetFinishedAt() { return finishedAtValue; }
            public void SetOauthType(string value) { oauthTypeValue = value; }
            public string GetOauthType() { return oauthTypeValue; }
            public string GetFinishedAtValue() { return finishedAtValue; }
            public void SetStartedAt(string value) { startedAtValue = value; }
        }

        public static class LoginApi
        {
            /// <summary>
            /// The device id comes from AppEnvironment.DeviceCID at call time, not from the caller;
            /// mfacode is passed through unchanged.
            /// </summary>
            public static Cysharp.Threading.Tasks.UniTask<ApiResult<LoginResponse>> LoginAsync(string email, string pwd, string mfacode, bool silent = false)
            {
                LoginRequest param = new LoginRequest(email, pwd, AppEnvironment.DeviceCID, mfacode);
                return PostFormAsync<LoginRequest, LoginResponse>(param, silent, "PostAsync");
            }

            private class LoginRequest : ApiRequest
            {
                /// <summary>
                /// Readonly copies of device and OS data, filled once by the constructor from
                /// AppEnvironment.
                /// </summary>
                private readonly string clientDeviceId;
                private readonly string clientDeviceType;
                private readonly string clientOsType;
                private readonly string clientOsVersion;

                public override CertKind CertType => CertKind.PassWithPublicKey;

                public string client_device_id_new => clientDeviceId;
                public string client_device_type => clientDeviceType;
                public string client_os_version => clientOsVersion;
                /// <summary>
                /// client_ip and client_location are get-only auto-properties, so the constructor
                /// is the only place they are set.
                /// </summary>
                public string client_ip { get; }
                public string client_location { get; }

                public override ApiDomain DomainType => ApiDomain.Api;

                public LoginRequest(string email, string pwd, string deviceId, string mfaCode)
                {
                    this.email = email;
                    Password = pwd;
                    clientDeviceId = deviceId;
                    mfacode = mfaCode;
                    clientDeviceType = AppEnvironment.ClientDeviceType;
                    clientOsType = AppEnvironment.ClientOSType;
                    clientOsVersion = AppEnvironment.OSVersion;
                    client_ip = AppEnvironment.ServerAddress.Value;
                    // The country code comes from the UserAccount singleton, so it reflects that
                    // account's state at the moment the request is built.
                    client_location = Singleton2<UserAccount>.Instance.GetApiCountryCode();
                }

                public override PathKind PathType => PathKind.GGPass;
                public string email { get; }

                [JsonIgnore]
                public string Password { get; }
                public string mfacode { get; }

                /// <summary>
                /// Adds all ten fields every time, with p="1", and no empty-value checks, unlike
                /// IntegrationRequest.CreateForm.
                /// </summary>
                public override WWWForm CreateForm()
                {
                    WWWForm form = base.CreateForm();

                    form.AddField("p", TypeCode);
                    form.AddField("email", email);
                    form.AddField("pwd", Password);
                    form.AddField("client_device_id_new", client_device_id_new);
                    form.AddField("client_device_type", client_device_type);
                    // client_os_type is declared lower in the class; member order has no effect in
                    // C#.
                    form.AddField("client_os_type", client_os_type);
                    form.AddField("client_os_version", client_os_version);
                    form.AddField("client_ip", client_ip);
                    form.AddField("client_location", client_location);
                    form.AddField("mfacode", mfacode);

                    return form;
                }


                public override string ApiName => "Login";
                public string client_os_type => clientOsType;
                public int TypeCode => 1;
                public int GetTypeCode() { return 1; }
            }
            /// <summary>
            /// Every string property starts as string.Empty, so a field never assigned reads as ""
            /// rather than null; description starts null and popup1 and popup2 start at 0.
            /// </summary>
            public class LoginResponse : ApiResponse2
            {
                private string code2 = string.Empty;
                public string code { get => code2; set => code2 = value; }
                private string accessTokenValue = string.Empty;
                public string accessToken { get => accessTokenValue; set => accessTokenValue = value; }
                private string preVdbUserKey = string.Empty;
                public string pre_vdb_user_key { get => preVdbUserKey; set => preVdbUserKey = value; }

                private string methodType2 = string.Empty;
                public string methodType { get => methodType2; set => methodType2 = value; }

                private string methodValue2 = string.Empty;
                public string methodValue { get => methodValue2; set => methodValue2 = value; }

                private int popupType;
                public int popup1 { get => popupType; set => popupType = value; }
                private Description sessionDescription;
                public Description description { get => sessionDescription; set => sessionDescription = value; }

                public int popup2 { get; set; }
            }
        }

        public static class IntegrationApi
        {
            /// <summary>
            /// The step chooses the p value; the user key and both nicknames are sent only when not
            /// blank.
            /// </summary>
            public static Cysharp.Threading.Tasks.UniTask<ApiResult<IntegrationResponse>> IntegrateAsync(IntegrationStep step, string userKey, string nickname, string changedNickname, bool silent = false)
            {
                IntegrationRequest param = new IntegrationRequest(step, userKey, nickname, changedNickname);
                return PostFormAsync<IntegrationRequest, IntegrationResponse>(param, silent, "PostAsync");
            }

            private class IntegrationRequest : ApiRequest
            {
                public override ApiDomain DomainType => ApiDomain.Api;

                /// <summary>
                /// The step is stored as an int, so p carries the enum's numeric value, for example
                /// CheckNickName gives p=3.
                /// </summary>
                private readonly int stepType;
                private readonly string cid2;
                public string cid => cid2;
                private readonly int platformCode;
                public int platform => platformCode;

                public override CertKind CertType => CertKind.PassWithPublicKey;

                public IntegrationRequest(IntegrationStep step, string userKey, string nickname, string changedNickname)
                {
                    this.stepType = (int)step;
                    // cid and platform come from AppEnvironment when the request is built, and the
                    // platform enum is cast to int.
                    cid2 = AppEnvironment.DeviceCID;
                    platformCode = (int)AppEnvironment.Platform;
                    preVdbUserKey = userKey;
                    nicknameValue = nickname;
                    nicknameChange = changedNickname;
                }

                public override PathKind PathType => PathKind.GGPass;
                public override string ApiName => "Integration";
                private readonly string preVdbUserKey;
                public string pre_vdb_user_key => preVdbUserKey;
                private readonly string nicknameValue;
                public string nickname => nicknameValue;
                private readonly string nicknameChange;
                public string nickname_change => nicknameChange;

                public int p => stepType;
                /// <summary>
                /// p, cid and platform are always sent; the other three are skipped when null,
                /// empty or whitespace. For example, Reset with a null user key and "" nicknames
                /// sends only p=15, cid and platform.
                /// </summary>
                public override WWWForm CreateForm()
                {
                    WWWForm form = base.CreateForm();

                    form.AddField("p", p);
                    form.AddField("cid", cid);
                    form.AddField("platform", platform);
                    if (!string.IsNullOrWhiteSpace(pre_vdb_user_key))
                        form.AddField("pre_vdb_user_key", pre_vdb_user_key);
                    if (!string.IsNullOrWhiteSpace(nickname))
                        form.AddField("nickname", nickname);
                    if (!string.IsNullOrWhiteSpace(nickname_change))
                        form.AddField("nickname_change", nickname_change);
                    
                    return form;
                }
            }

            public class IntegrationResponse : ApiResponse2
            {
                private string code3 = string.Empty;
                public string code
                {
                    get { return code3; }
                    set { code3 = value; }

                }

                private string accessToken2 = string.Empty;
                public string accessToken
                {
                    get { return accessToken2; }
                    set { accessToken2 = value; }
                }
            }

            /// <summary>
            /// These explicit, non-contiguous numbers are the values sent as p, so renumbering a
            /// member changes what the request sends.
            /// </summary>
            public enum IntegrationStep
            {
                CheckNickName = 3,              //  닉네임 체크
                IntegrationEnd = 11,            //  계정연동 종료
                IntegrationChoose = 12,           //  계정연동 선택(게임연동)
                IntegrationChooseChange = 13,   //  게임연동 > 계정교체
                IntegrationChange = 14,         //  계정교체
                Reset = 15,                      //  연동정보 초기화
            }
        }

        public static partial class AvatarListApi
        {
            /// <summary>
            /// Looks up by numeric user id and nickname; silent defaults to true for both
            /// overloads.
            /// </summary>
            public static Cysharp.Threading.Tasks.UniTask<ApiResult<AvatarListResponse>> RequestAvatarListAsync(long userId, string nickname, bool silent = true)
            {
                AvatarListRequest param = new AvatarListRequest(userId, nickname);
                return PostFormAsync<AvatarListRequest, AvatarListResponse>(param, silent, "PostAsync");
            }

            /// <summary>
            /// Looks up by user key alone, through a different AvatarListRequest constructor.
            /// </summary>
            public static Cysharp.Threading.Tasks.UniTask<ApiResult<AvatarListResponse>> RequestAvatarListAsync(string userKey, bool silent = true)
            {
                AvatarListRequest param = new AvatarListRequest(userKey);
                return PostFormAsync<AvatarListRequest, AvatarListResponse>(param, silent, "PostAsync");
            }

            private partial class AvatarListRequest : ApiRequest
            {
                /// <summary>
                /// These fields are readonly, so an AvatarListRequest's id, nickname and key cannot
                /// change after it is constructed.
                /// </summary>
                private readonly long userId;
                private readonly string nickname2;
                private readonly string preVdbUserKey;

                public long GetUserId() { return userId; }
            }
        }
    }
}
