/*
 * Posts an MFA confirmation code and access token as a form request. SendConfirmMfa builds a new
 * ConfirmMfaRequest on every call and passes it, with the caller's handleError flag, to
 * PostFormAsync. The request's constructor copies the device, server-address and country details
 * at that moment. CreateForm starts from the base form and appends protocol 9, the two credentials
 * and those copied details.
 */
using Cysharp.Threading.Tasks;

public static partial class ApiClient
{
    public static partial class AccountApi
    {
        public static partial class MfaConfirmApi
        {
            public static UniTask<ApiResult<ConfirmMfaResponse>> SendConfirmMfa(string code, string token, bool handleError = true)
            {
                // Because a fresh request is built per call, each call reads AppEnvironment and
                // the UserAccount country code again rather than reusing earlier values.
                return PostFormAsync<ConfirmMfaRequest, ConfirmMfaResponse>(new ConfirmMfaRequest(code, token), handleError, "PostAsync");
            }

            /// <summary>
            /// confirmMFA 요청
            /// </summary>
            private class ConfirmMfaRequest : ApiRequest
            {
                public override ApiDomain DomainType => ApiDomain.Api;
                public override PathKind PathType => PathKind.GGPass;
                public override CertKind CertType => CertKind.None;

                public override string ApiName => "ConfirmMFA";
                private readonly string mfaCodeValue;
                private readonly string accessTokenValue;
                private readonly string osType;
                private readonly string osVersion;
                private readonly string clientIp;

                /// <summary>
                /// The device details, server address and country code are read once here. A
                /// request built before those values change will send the old ones.
                /// </summary>
                public ConfirmMfaRequest(string code, string token)
                {
                    mfaCodeValue = code;
                    accessTokenValue = token;

                    // The device id and type go into get-only auto-properties, while the OS
                    // details use readonly backing fields. Either way, none of these values can
                    // change after construction.
                    client_device_id_new = AppEnvironment.DeviceCID;
                    osType = AppEnvironment.ClientOSType;
                    osVersion = AppEnvironment.OSVersion;
                    client_device_type = AppEnvironment.ClientDeviceType;
                    // client_ip is taken from AppEnvironment.ServerAddress, not from the device
                    // itself.
                    clientIp = AppEnvironment.ServerAddress.Value;
                    // This requires the UserAccount singleton to be reachable when the request is
                    // built.
                    client_location = Singleton2<UserAccount>.Instance.GetApiCountryCode();
                }

                /// <summary>
                /// This is fixed at 9 for every MFA confirmation and is written first in the form
                /// as field "p".
                /// </summary>
                public int ProtocolId => 9;
                public string mfaCode => mfaCodeValue;
                public string accessToken => accessTokenValue;
                public string client_device_id_new { get; }
                public string client_os_type => osType;
                public string client_os_version => osVersion;
                public string client_device_type { get; }
                public string client_ip => clientIp;
                public string client_location { get; }

                public override UnityEngine.WWWForm CreateForm()
                {
                    // Fields are appended to whatever the base form already holds, so anything
                    // ApiRequest adds comes before these.
                    UnityEngine.WWWForm form = base.CreateForm();

                    // The fields are added in a fixed order: protocol id, the two credentials,
                    // then the six device and location values.
                    form.AddField("p", ProtocolId);
                    form.AddField("mfaCode", mfaCode);
                    // All nine fields are added unconditionally, blank values included.
                    form.AddField("accessToken", accessToken);
                    form.AddField("client_device_id_new", client_device_id_new);
                    form.AddField("client_os_type", client_os_type);
                    form.AddField("client_os_version", client_os_version);
                    form.AddField("client_device_type", client_device_type);
                    form.AddField("client_ip", client_ip);
                    form.AddField("client_location", client_location);

                    return form;
                }
            }
        }
    }
}
