/*
 * Builds multipart form posts for three image uploads (club cover, avatar, screenshot), a KYC
 * submission and a QR login token request. Each public Async method wraps its arguments in a
 * private ApiRequest subclass. It passes that request, the caller's silent flag and the method
 * name "PostAsync" to PostFormAsync, which returns a UniTask of ApiResult typed to the matching
 * ApiResponse2 subclass. Each request's CreateForm starts from the base form and appends its own
 * fields in a fixed order. The CertType, PathType, DomainType and ApiName overrides give the
 * settings for each endpoint.
 */
using Cysharp.Threading.Tasks;

public static partial class ApiClient
{
    public static partial class ImageUploadApi
    {
        public static partial class ClubCoverUpload
        {
            private partial class ClubCoverUploadRequest : ApiRequest
            {
                /// <summary>
                /// Exposes the userNoValue backing field under the wire name user_no; the setter is
                /// private, so only code inside this class can assign it.
                /// </summary>
                public string user_no { get => userNoValue; private set => userNoValue = value; }
                /// <summary>
                /// Captured from UnityEngine.Application.version when the request object is
                /// created.
                /// </summary>
                private string appVersionValue = UnityEngine.Application.version;
                /// <summary>
                /// Stores the caller's values on the request; CreateForm reads them back later when
                /// the form is built.
                /// </summary>
                public ClubCoverUploadRequest(string userNo, string loginSessionKey, BinaryPayload payload)
                {
                    user_no = userNo;
                    login_session_key = loginSessionKey;
                    binaryData = payload;
                }
                public override UnityEngine.WWWForm CreateForm()
                {
                    var form = base.CreateForm();
                    // ProtocolCode fills the p field, which the avatar, screenshot and QR requests
                    // set to a fixed integer instead.
                    form.AddField("p", ProtocolCode);
                    form.AddField("user_no", user_no);
                    form.AddField("login_session_key", login_session_key);
                    // FormHelper.AddBinaryPayload decides how the payload is attached; this class
                    // only fixes its position between the session key and the app version.
                    FormHelper.AddBinaryPayload(form, binaryData);
                    form.AddField("app_version", app_version);
                    return form;
                }
                /// <summary>
                /// PassWithPublicKey and PathKind.Image are the same values the avatar and
                /// screenshot requests return.
                /// </summary>
                public override CertKind CertType => CertKind.PassWithPublicKey;
                public override PathKind PathType => PathKind.Image;
            }

            /// <summary>
            /// Result type for the club cover upload; filenm starts as an empty string rather than
            /// null.
            /// </summary>
            public class FileNameResponse : ApiResponse2
            {
                public string filenm { get; set; } = string.Empty;
            }
        }
        public static class AvatarImageUpload
        {
            /// <summary>
            /// silent is passed straight to PostFormAsync together with the method name
            /// "PostAsync"; this method adds no behaviour of its own.
            /// </summary>
            public static UniTask<ApiResult<AvatarUploadResponse>> UploadAvatarAsync(string userNo,string loginSessionKey,int imageType ,BinaryPayload payload, bool silent= false )
            {
                // The generic arguments tie the request type to the response type PostFormAsync
                // produces; the request is built inline and not kept, so each call creates a new
                // request object.
                return PostFormAsync<AvatarImageUploadRequest, AvatarUploadResponse>(
                            new AvatarImageUploadRequest(
                                userNo,loginSessionKey
                                ,imageType
                                ,payload),silent, "PostAsync" );
            }

            /// <summary>
            /// Being private, only code inside AvatarImageUpload can create it, which makes
            /// UploadAvatarAsync the way in.
            /// </summary>
            private class AvatarImageUploadRequest : ApiRequest
            {
                /// <summary>ユーザーNO</summary>
                public string user_no { get; private set; }
                /// <summary>ログインセッションキー</summary>
                public string login_session_key { get; private set; }
                /// <summary>バイナリデータ</summary>
                public BinaryPayload binaryData { get; private set; }
                /// <summary>アプリバージョン</summary>
                public string app_version { get; set; } = UnityEngine.Application.version;
                /// <summary>画像種類</summary>
                public int img_ty { get; private set; }
                /// <summary>
                /// Fixed value sent as the p form field; the screenshot request uses 5 and the QR
                /// token request 11 in the same position.
                /// </summary>
                public int p => 4;

                /// <summary>
                /// Same layout as the club cover form, with img_ty inserted after the binary
                /// payload and before app_version.
                /// </summary>
                public override UnityEngine.WWWForm CreateForm()
                {
                    var form = base.CreateForm();
                    form.AddField("p", p);
                    form.AddField("user_no", user_no);
                    form.AddField("login_session_key", login_session_key);
                    FormHelper.AddBinaryPayload(form, binaryData);
                    // The integer imageType from UploadAvatarAsync is passed through unchanged; no
                    // range check is made here.
                    form.AddField("img_ty", img_ty);
                    form.AddField("app_version", app_version);
                    return form;
                }

                /// <param name="userNo">ユーザーNO</param>
                /// <param name="loginSessionKey">ログインセッションキー</param>
                /// <param name="imageType">画像種類</param>
                public AvatarImageUploadRequest(string userNo, string loginSessionKey, int imageType, BinaryPayload payload)
                {
                    // Assigns the four private-setter properties, so only code in this class can
                    // change them after construction.
                    user_no = userNo;
                    login_session_key = loginSessionKey;
                    binaryData = payload;
                    img_ty = imageType;
                }

                public override CertKind CertType => CertKind.PassWithPublicKey;
                public override PathKind PathType => PathKind.Image;
                public override string ApiName => "AvatarImageUpload";
                public override ApiDomain DomainType => ApiDomain.Api;
            }

            /// <summary>
            /// Same shape as FileNameResponse: a single filenm that starts empty.
            /// </summary>
            public class AvatarUploadResponse : ApiResponse2
            {
                public string filenm { get; set; } = string.Empty;
            }
        }

        public static class ScreenshotImageUpload
        {
            /// <summary>
            /// スクリーンショットの送信
            /// </summary>
            public static UniTask<ApiResult<ScreenshotImageUploadResponse>> UploadScreenshotAsync(string userNo, string loginSessionKey, string fileName, BinaryPayload payload, bool silent = false)
            {
                // Passes fileName through as filenm; unlike the avatar upload, there is no image
                // type argument.
                return PostFormAsync<ScreenshotImageUploadRequest, ScreenshotImageUploadResponse>(
                            new ScreenshotImageUploadRequest(
                                userNo, loginSessionKey, fileName
                                , payload), silent, "PostAsync");
            }

            /// <summary>
            /// 撮影したスクリーンショットを送信
            /// </summary>
            private class ScreenshotImageUploadRequest : ApiRequest
            {
                /// <summary>ユーザーNO</summary>
                public string user_no { get; private set; }
                public string login_session_key { get; private set; }
                /// <summary>
                /// The empty default is always replaced by the constructor's fileName argument,
                /// which is not checked for null.
                /// </summary>
                public string filenm { get; private set; } = string.Empty;
                public BinaryPayload binaryData { get; private set; }
                public string app_version { get; set; } = UnityEngine.Application.version;

                /// <summary>
                /// Form order matches the avatar request, with filenm taking the place of img_ty
                /// between the binary payload and app_version.
                /// </summary>
                public override UnityEngine.WWWForm CreateForm()
                {
                    var form = base.CreateForm();
                    form.AddField("p", p);
                    form.AddField("user_no", user_no);
                    form.AddField("login_session_key", login_session_key);
                    FormHelper.AddBinaryPayload(form, binaryData);
                    form.AddField("filenm", filenm);
                    form.AddField("app_version", app_version);
                    return form;
                }

                /// <param name="userNo">ユーザーNO</param>
                /// <param name="loginSessionKey">ログインセッションキー</param>
                public ScreenshotImageUploadRequest(string userNo, string loginSessionKey, string fileName, BinaryPayload payload)
                {
                    user_no = userNo;
                    login_session_key = loginSessionKey;
                    filenm = fileName;
                    binaryData = payload;
                }

                public override ApiDomain DomainType => ApiDomain.Api;
                public override CertKind CertType => CertKind.PassWithPublicKey;
                public override PathKind PathType => PathKind.Image;
                public override string ApiName => "ScreenshotImageUpload";
                /// <summary>
                /// Written as a getter block rather than an expression body, but like the avatar
                /// request it always returns a constant, here 5.
                /// </summary>
                public int p { get => 5; }
            }

            /// <summary>
            /// Declares no fields of its own, so only members inherited from ApiResponse2 are
            /// filled.
            /// </summary>
            public class ScreenshotImageUploadResponse : ApiResponse2 { }
        }
    }
    public static class KycApi
    {
        public static class KycSubmission
        {
            /// <summary>
            /// Takes an array of payloads, so all binary attachments go out in one form together
            /// with the text fields.
            /// </summary>
            public static UniTask<ApiResult<KycSubmissionResponse>> UploadKycAsync(string userNo,string loginSessionKey,string name,string country,string address1,string address2,string birth, BinaryPayload[] payloads , bool silent= false )
            {
                return PostFormAsync<KycSubmissionRequest, KycSubmissionResponse>(
                            new KycSubmissionRequest(
                                userNo,loginSessionKey
                                , name,country,address1,address2,birth
                                , payloads), silent, "PostAsync" );
            }

            /// <summary>
            /// Unlike the image requests, every property has a public setter, and no p field is
            /// defined or sent.
            /// </summary>
            private class KycSubmissionRequest :ApiRequest
            {
                public string user_no { get; set; }
                public string login_session_key { get; set; }
                public string name { get; set; }
                public string country { get; set; }
                public string address1 { get; set; }
                public string address2 { get; set; }
                public string birth { get; set; }
                public BinaryPayload[] binaryDatas { get; set; }
                /// <summary>アプリバージョン</summary>
                public string app_version { get; set; } = UnityEngine.Application.version;

                /// <summary>
                /// Text fields come first in a fixed order, then each payload in array order, and
                /// app_version last.
                /// </summary>
                public override UnityEngine.WWWForm CreateForm()
                {
                    var form = base.CreateForm();
                    form.AddField("user_no", user_no);
                    form.AddField("login_session_key", login_session_key);
                    form.AddField("name", name);
                    form.AddField("country", country);
                    form.AddField("address1", address1);
                    form.AddField("address2", address2);
                    form.AddField("birth", birth);
                    // The array must not be null, since foreach over a null array throws
                    // NullReferenceException; an empty array adds no binary fields, but the text
                    // fields are still sent.
                    foreach (var data in binaryDatas)
                    {
                        FormHelper.AddBinaryPayload(form, data);
                    }
                    form.AddField("app_version", app_version);
                    return form;
                }
                public KycSubmissionRequest(string userNo, string loginSessionKey, string nameText, string countryText, string address1Text, string address2Text, string birthText, BinaryPayload[] payloads)
                {
                    user_no = userNo;
                    login_session_key = loginSessionKey;
                    name = nameText;
                    country = countryText;
                    address1 = address1Text;
                    address2 = address2Text;
                    birth = birthText;
                    binaryDatas = payloads;
                }

                public override CertKind CertType => CertKind.PassWithPublicKey;
                /// <summary>
                /// PathKind.Kyc sets this request apart from the three image uploads, which all use
                /// PathKind.Image.
                /// </summary>
                public override PathKind PathType => PathKind.Kyc;
                public override ApiDomain DomainType => ApiDomain.Api;
                public override string ApiName => "Upload";
            }
            public class KycSubmissionResponse : ApiResponse2 { }
        }
    }
    public static partial class QrApi
    {
        public static partial class QrTokenApi
        {
            /// <summary>
            /// Needs only the user number and session key; the token and its expiry come back in
            /// QrTokenResponse.
            /// </summary>
            public static UniTask<ApiResult<QrTokenResponse>> RequestQrTokenAsync(string userNo, string loginSessionKey, bool silent = false)
            {
                return PostFormAsync<QrTokenRequest, QrTokenResponse>(
                            new QrTokenRequest(
                                userNo, loginSessionKey
                                ), silent, "PostAsync");
            }

            /// <summary>
            /// The QR login token and when it expires.
            /// </summary>
            public class QrTokenResponse : ApiResponse2
            {
                /// <summary>
                /// token and exp_dt are public fields rather than properties as in the other
                /// responses, and both start as empty strings.
                /// </summary>
                public string token = string.Empty;
                public string exp_dt = string.Empty;
            }

            /// <summary>
            /// Builds the smallest form here: p, user_no, login_session_key and app_version, with
            /// no binary payload.
            /// </summary>
            private class QrTokenRequest : ApiRequest
            {
                /// <summary>ユーザーNO</summary>
                public string user_no { get; private set; }
                /// <summary>ログインセッションキー</summary>
                public string login_session_key { get; private set; }
                public int p => 11;
                public string app_version { get; set; } = UnityEngine.Application.version;

                public override UnityEngine.WWWForm CreateForm()
                {
                    var form = base.CreateForm();
                    form.AddField("p", p);
                    form.AddField("user_no", user_no);
                    form.AddField("login_session_key", login_session_key);
                    form.AddField("app_version", app_version);
                    return form;
                }

                /// <param name="userNo">ユーザーNO</param>
                /// <param name="loginSessionKey">ログインセッションキー</param>
                public QrTokenRequest(string userNo, string loginSessionKey)
                {
                    user_no = userNo;
                    login_session_key = loginSessionKey;
                }

                public override CertKind CertType => CertKind.PassWithPublicKey;
                /// <summary>
                /// Uses PathKind.Register rather than Image or Kyc, while keeping the
                /// PassWithPublicKey cert kind that every request here returns.
                /// </summary>
                public override PathKind PathType => PathKind.Register;
                public override ApiDomain DomainType => ApiDomain.Api;
                public override string ApiName => "QRToken";
            }
        }
    }
}
