public static partial class ApiClient
{
    public static partial class AccountApi
    {
        public static partial class AvatarChangeApi
        {
            /// <summary>
            /// 일반아바타변경 요청
            /// </summary>
            private partial class AvatarChangeRequest : ApiRequest
            {
                /// <summary>
                /// These overrides pick the image path kind, PathKind.GGPassImage, rather than the
                /// plain GGPass path used by the password requests, and no certificate.
                /// </summary>
                public override ApiDomain DomainType => ApiDomain.Api;
                public override PathKind PathType => PathKind.GGPassImage;
                public override CertKind CertType => CertKind.None;
                public override string ApiName => "ChangeAvatarCustom";

                /// <summary>
                /// Only stores its arguments: contractAddr goes into avatarUrlField and tokenId
                /// into preVdbUserKeyField, which the snake_case getters below read back as
                /// contract_addr and token_id.
                /// </summary>
                public AvatarChangeRequest(long userNumber, string otpLoginSessionKey, string contractAddr, string tokenId, BinaryPayload payload)
                {
                    userNo = userNumber;
                    otpLoginSessionKeyField = otpLoginSessionKey;
                    avatarUrlField = contractAddr;
                    preVdbUserKeyField = tokenId;
                    binaryDataField = payload;
                }

                /// <summary>
                /// Fixed protocol number, sent as the "p" form field; the snake_case getters match
                /// the form keys used in CreateForm.
                /// </summary>
                public int ProtocolId => 21;
                public long user_no => userNo;
                public string otp_login_session_key => otpLoginSessionKeyField;
                public string contract_addr => avatarUrlField;
                public string token_id => preVdbUserKeyField;
                public BinaryPayload binaryData => binaryDataField;

                /// <summary>
                /// Starts from the base form, adds the protocol number and the four text fields,
                /// then attaches the binary payload last through FormHelper; user_no goes in as its
                /// decimal string.
                /// </summary>
                public override UnityEngine.WWWForm CreateForm()
                {
                    UnityEngine.WWWForm form = base.CreateForm();

                    form.AddField("p", ProtocolId);
                    form.AddField("user_no", user_no.ToString());
                    form.AddField("otp_login_session_key", otp_login_session_key);
                    form.AddField("contract_addr", contract_addr);
                    form.AddField("token_id", token_id);

                    FormHelper.AddBinaryPayload(form, binaryData);

                    return form;
                }
            }
        }
    }
}
