/*
 * Uploads binary image data for three cases (a QR image, a club logo and a club cover) through
 * static async methods that build a private request and await PostFormAsync. showLoading is false
 * unless the caller asks for it. All three requests target domain Api; the QR and logo requests
 * also set cert kind PassWithPublicKey and path Image. In the CreateForm methods shown, the form
 * gets the protocol code as "p", then the user number and login session key, then the payload via
 * FormHelper.AddBinaryPayload, and ends with app_version. The QR and logo responses expose the
 * file name as filenm, while the cover call is typed with FileNameResponse.
 */
using Cysharp.Threading.Tasks;
using UnityEngine;

public static partial class ApiClient
{
    public static partial class ImageUploadApi
    {
        public static class QrImageUpload
        {
#pragma warning disable CS0169
#pragma warning restore

            /// <summary>
            /// QRImageUpload
            /// </summary>
            public async static UniTask<ApiResult<QrImageUploadResponse>> PostQrImageUploadAsync(
                string email, string userNo, string loginSessionKey, BinaryPayload binaryData, bool showLoading = false)
            {
                // The constructor takes email first, then userNo and loginSessionKey, and this
                // call passes them in that order. All three are strings, so swapping any two would
                // still compile and send the values under the wrong field names.
                return await PostFormAsync<QrImageUploadRequest, QrImageUploadResponse>(new QrImageUploadRequest(email, userNo, loginSessionKey, binaryData), showLoading, "PostAsync");
            }

            /// <summary>
            /// QRImageUpload
            /// </summary>
            private class QrImageUploadRequest : ApiRequest
            {
                /// <summary>
                /// Backing fields for the properties below; only app_version's property has a
                /// public setter, the rest are set once in the constructor.
                /// </summary>
                private string userNoValue;
                private string sessionKeyValue;
                private BinaryPayload binaryPayload;
                private string emailValue;
                /// <summary>
                /// Read from Application.version when the request object is created, so the form
                /// carries the running build's version unless app_version is reassigned before the
                /// form is built.
                /// </summary>
                private string appVersionValue = Application.version;

                public override ApiDomain DomainType => ApiDomain.Api;
                /// <summary>
                /// Unlike the account requests, which use CertKind.None, the image uploads set
                /// PassWithPublicKey together with the Image path.
                /// </summary>
                public override CertKind CertType => CertKind.PassWithPublicKey;
                public override PathKind PathType => PathKind.Image;
                public override string ApiName => "QRImageUpload";
                public override UnityEngine.WWWForm CreateForm()
                {
                    var c = base.CreateForm();
                    // Fields go in the order p, user_no, login_session_key, binary payload, email,
                    // app_version; the payload is added by FormHelper.AddBinaryPayload in between the
                    // text fields.
                    c.AddField("p", ProtocolCode);
                    // user_no is a string in these upload requests, unlike the long in the account
                    // calls, so it goes through the string overload with no conversion.
                    c.AddField(nameof(user_no), user_no);
                    c.AddField(nameof(login_session_key), login_session_key);
                    // The payload's own field name and encoding are settled inside
                    // FormHelper.AddBinaryPayload; this method only fixes where the payload falls
                    // among the text fields.
                    FormHelper.AddBinaryPayload(c, binaryData);
                    c.AddField(nameof(email), email);
                    c.AddField(nameof(app_version), app_version);
                    return c;
                }
                /// <summary>
                /// Sets every value except app_version, which keeps the Application.version it was
                /// initialised with.
                /// </summary>
                public QrImageUploadRequest(string email, string userNo, string loginSessionKey, BinaryPayload binaryData)
                {
                    user_no = userNo;
                    login_session_key = loginSessionKey;
                    this.binaryData = binaryData;
                    this.email = email;
                }

                /// <summary>
                /// Protocol code 3 marks the QR upload; the logo and cover uploads use 1 and 2 on
                /// the same domain.
                /// </summary>
                public int ProtocolCode => 3;
                /// <summary>
                /// 회원 일련번호
                /// </summary>
                public string user_no
                {
                    get => userNoValue;
                    private set => userNoValue = value;
                }
                /// <summary>
                /// 전자서명값/API 명세서 참조
                /// </summary>
                public string login_session_key
                {
                    get => sessionKeyValue;
                    private set => sessionKeyValue = value;
                }
                /// <summary>
                /// Binary
                /// </summary>
                public BinaryPayload binaryData
                {
                    get => binaryPayload;
                    private set => binaryPayload = value;
                }
                public string email
                {
                    get => emailValue;
                    private set => emailValue = value;
                }
                /// <summary>
                /// 앱 버전
                /// </summary>
                public string app_version
                {
                    get => appVersionValue;
                    // Code holding the request can change the version sent here, whereas user_no,
                    // login_session_key, binaryData and email have private setters and stay as the
                    // constructor left them.
                    set => appVersionValue = value;
                }
            }

            public class QrImageUploadResponse : ApiResponse2
            {
                /// <summary>
                /// Starts empty, so filenm reads as an empty string rather than null when no file
                /// name has been assigned.
                /// </summary>
                private string fileNameValue = string.Empty;

                public string filenm
                {
                    get => fileNameValue;
                    set => fileNameValue = value;
                }
            }
        }
        public static class ClubLogoUpload
        {
#pragma warning disable CS0169
#pragma warning restore

            /// <summary>
            /// ClubImageUpload
            /// </summary>
            public async static UniTask<ApiResult<ClubLogoUploadResponse>> PostClubLogoUploadAsync(
                string userNo, string loginSessionKey, BinaryPayload binaryData, bool showLoading = false)
            {
                // Same flow as the QR upload, but with no email argument; the three remaining
                // arguments go to the constructor in the same order.
                return await PostFormAsync<ClubLogoUploadRequest, ClubLogoUploadResponse>(new ClubLogoUploadRequest(userNo, loginSessionKey, binaryData), showLoading, "PostAsync");
            }

            /// <summary>
            /// ClubImageUpload
            /// </summary>
            private class ClubLogoUploadRequest : ApiRequest
            {
                /// <summary>
                /// Only the payload has an explicit backing field here; user_no, login_session_key
                /// and app_version are auto properties.
                /// </summary>
                private BinaryPayload logoPayload;

                public override ApiDomain DomainType => ApiDomain.Api;
                public override CertKind CertType => CertKind.PassWithPublicKey;
                public override PathKind PathType => PathKind.Image;
                /// <summary>
                /// The API name sent to the server is "ClubLogoImageUpload", which does not match
                /// the nested class name ClubLogoUpload.
                /// </summary>
                public override string ApiName => "ClubLogoImageUpload";
                public override UnityEngine.WWWForm CreateForm()
                {
                    var c = base.CreateForm();
                    // The field order matches the QR form without email: p, user_no,
                    // login_session_key, payload, app_version.
                    c.AddField("p", ProtocolCode);
                    c.AddField(nameof(user_no), user_no);
                    c.AddField(nameof(login_session_key), login_session_key);
                    FormHelper.AddBinaryPayload(c, binaryData);
                    c.AddField(nameof(app_version), app_version);
                    return c;
                }
                public ClubLogoUploadRequest(string userNo, string loginSessionKey, BinaryPayload binaryData)
                {
                    // As in the QR request, app_version is not set here and keeps
                    // Application.version from its initialiser.
                    user_no = userNo;
                    login_session_key = loginSessionKey;
                    this.binaryData = binaryData;
                }

                /// <summary>
                /// Protocol code 1 is the logo upload; "p" is the only field besides ApiName that
                /// separates it from the cover upload, which uses 2.
                /// </summary>
                public int ProtocolCode => 1;
                /// <summary>
                /// 회원 일련번호
                /// </summary>
                public string user_no { get; private set; }
                /// <summary>
                /// 전자서명값/API 명세서 참조
                /// </summary>
                public string login_session_key { get; private set; }
                /// <summary>
                /// Binary
                /// </summary>
                public BinaryPayload binaryData
                {
                    get => logoPayload;
                    private set => logoPayload = value;
                }
                /// <summary>
                /// 앱 버전
                /// </summary>
                public string app_version { get; set; } = Application.version;
            }

            public class ClubLogoUploadResponse : ApiResponse2
            {
                /// <summary>
                /// Starts empty, so filenm is an empty string rather than null until assigned.
                /// </summary>
                private string fileNameValue = string.Empty;

                public string filenm
                {
                    get => fileNameValue;
                    set => fileNameValue = value;
                }
            }
        }
        public static partial class ClubCoverUpload
        {
#pragma warning disable CS0169
#pragma warning restore

            /// <summary>
            /// ClubCoverImageUpload
            /// </summary>
            public async static UniTask<ApiResult<FileNameResponse>> PostClubCoverUploadAsync(
                string userNo, string loginSessionKey, BinaryPayload binaryData, bool showLoading = false)
            {
                // Unlike the QR and logo calls, the result is typed with FileNameResponse rather
                // than a response class nested inside this one.
                return await PostFormAsync<ClubCoverUploadRequest, FileNameResponse>(new ClubCoverUploadRequest(userNo, loginSessionKey, binaryData), showLoading, "PostAsync");
            }

            /// <summary>
            /// ClubCoverImageUpload
            /// </summary>
            private partial class ClubCoverUploadRequest : ApiRequest
            {
                /// <summary>
                /// Backing fields for the request's values; login_session_key and binaryData use
                /// them through private setters, so only code inside this class can change them.
                /// </summary>
                private string userNoValue;
                private string sessionKey;
                private BinaryPayload binaryPayload;

                public override ApiDomain DomainType => ApiDomain.Api;
                /// <summary>
                /// This API name together with protocol code 2 is what marks the cover upload among
                /// the three image requests.
                /// </summary>
                public override string ApiName => "ClubCoverImageUpload";

                public int ProtocolCode => 2;
                /// <summary>
                /// 전자서명값 / API 명세서 참조
                /// </summary>
                public string login_session_key
                {
                    get => sessionKey;
                    private set => sessionKey = value;
                }
                /// <summary>
                /// Binary
                /// </summary>
                public BinaryPayload binaryData
                {
                    get => binaryPayload;
                    private set => binaryPayload = value;
                }
                /// <summary>
                /// 앱 버전
                /// </summary>
                public string app_version
                {
                    // app_version reads and writes appVersionValue through a public setter, like
                    // the QR request, so the version sent can be replaced before the form is
                    // built.
                    get => appVersionValue;
                    set => appVersionValue = value;
                }
            }
        }
    }
}
