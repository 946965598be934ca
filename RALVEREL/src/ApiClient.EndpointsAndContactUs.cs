/*
 * Defines form-posted API calls inside the partial ApiClient as pairs of a private request class
 * and a public response class. Each public static method creates a new request and passes it, with
 * the retry flag and the "PostAsync" label, to PostFormAsync, which returns a typed ApiResult.
 * Each request class overrides the domain, path kind and certificate kind, and in most cases an
 * API name. Its CreateForm starts from the base form and appends its own fields. Response classes
 * are property bags with empty defaults. The certificate call is the exception: it sends a raw URL
 * through SendRequestToUrl with no request object.
 */
using Cysharp.Threading.Tasks;
using System.Collections.Generic;
using UnityEngine;

public static partial class ApiClient
{
    public static partial class Endpoints
    {
        public static partial class BuyinData
        {
            private partial class ConfigRequest : ApiRequest
            {
                /// <summary>
                /// MaintenanceInfoRequest and RingGameInfoRequest use the same three overrides
                /// (ApiV2, Conf, PassWithPublicKey), so these configuration requests differ in the
                /// value they send as "p".
                /// </summary>
                public override ApiDomain DomainType => ApiDomain.ApiV2;
                public override PathKind PathType => PathKind.Conf;
                public override CertKind CertType => CertKind.PassWithPublicKey;
                /// <summary>
                /// Platform is expression-bodied and cannot be set per instance. It is sent as "p",
                /// and each request in this file has its own value: 31 here, 14 for maintenance and
                /// 32 for ring game.
                /// </summary>
                public int Platform => 31;
                /// <summary>
                /// Application.version is read when the request object is created. The setter lets
                /// a caller replace it before CreateForm runs.
                /// </summary>
                public string app_version { get; set; } = Application.version;

                public override WWWForm CreateForm()
                {
                    // The new fields come after anything the base form already holds, so the order
                    // is base fields, then "p", then "app_version".
                    var form = base.CreateForm();
                    form.AddField("p", Platform);
                    form.AddField("app_version", app_version);
                    return form;
                }
            }

            public class BuyinInfo : ApiResponse2
            {
                /// <summary>
                /// The min and max bounds are strings that default to empty. tlb_buyin_list has no
                /// initializer, so it is null unless it is assigned.
                /// </summary>
                public string tlb_buyin_d_min { get; set; } = string.Empty;
                public string tlb_buyin_d_max { get; set; } = string.Empty;
                public List<string> tlb_buyin_list { get; set; }
            }
        }

        public static class MaintenanceInfoApi
        {
            /// <summary>
            /// Retry is off unless the caller asks for it. Every call builds a new
            /// MaintenanceInfoRequest, so no request state carries over between calls.
            /// </summary>
            public static UniTask<ApiResult<MaintenanceInfoResponse>> RequestMaintenanceInfo(bool p_enableRetry = false)
            {
                return PostFormAsync<MaintenanceInfoRequest, MaintenanceInfoResponse>(new MaintenanceInfoRequest(), p_enableRetry, "PostAsync");
            }

            private class MaintenanceInfoRequest : ApiRequest
            {
                public override ApiDomain DomainType => ApiDomain.ApiV2;
                public override PathKind PathType => PathKind.Conf;
                public override CertKind CertType => CertKind.PassWithPublicKey;
                public override string ApiName => "MaintenanceInfo";
                public int Platform => 14;
                public string app_version { get; set; } = Application.version;

                public override WWWForm CreateForm()
                {
                    var form = base.CreateForm();
                    form.AddField("p", Platform);
                    form.AddField("app_version", app_version);
                    return form;
                }
            }
            public class MaintenanceInfoResponse : ApiResponse2
            {
                /// <summary>
                /// The window start, window end and message are kept as raw strings and start empty
                /// rather than null, so callers should check for empty values.
                /// </summary>
                public string m_start { get; set; } = string.Empty;
                public string m_end { get; set; } = string.Empty;
                public string m_msg { get; set; } = string.Empty;
            }
        }

        public static class RingGameInfoApi
        {
            public static UniTask<ApiResult<RingGameInfoResponse>> RequestRingGameInfo(bool p_enableRetry = false)
            {
                return PostFormAsync<RingGameInfoRequest, RingGameInfoResponse>(new RingGameInfoRequest(), p_enableRetry, "PostAsync");
            }

            private class RingGameInfoRequest : ApiRequest
            {
                public override ApiDomain DomainType => ApiDomain.ApiV2;
                public override PathKind PathType => PathKind.Conf;
                public override CertKind CertType => CertKind.PassWithPublicKey;
                public override string ApiName => "RingGameInfo";
                public int Platform => 32;
                public string app_version { get; set; } = Application.version;

                public override WWWForm CreateForm()
                {
                    var form = base.CreateForm();
                    form.AddField("p", Platform);
                    form.AddField("app_version", app_version);
                    return form;
                }
            }

            public class RingGameInfoResponse : ApiResponse2
            {
                /// <summary>
                /// All four arrays start empty, which means a caller can loop over them even when
                /// nothing has been assigned.
                /// </summary>
                public BlindInfo[] blind1 { get; set; } = new BlindInfo[] { };
                public ButtonBlindInfo[] blind2 { get; set; } = new ButtonBlindInfo[] { };
                public BBJTrigger[] bbj_trigger { get; set; } = new BBJTrigger[] { };
                public BBJPayout[] bbj_payout { get; set; } = new BBJPayout[] { };
            }
        }
    }

    public static class CertificateApi
    {
        public static class CertificatePost
        {
            // 一回で処理できなかったら中止
            public static UniTask<ApiOutcome> SendWithCertificate(string url)
            {
                // The URL is used as given, and null takes the place of a request object. Retry is
                // hard-coded to false, in line with the note above. The result is a plain
                // ApiOutcome rather than a typed ApiResult.
                return SendRequestToUrl(url, null, false, "PostAsync");
            }
        }
    }

    public static class ContactUsEndpoints
    {
        public static class ContactUsApi
        {
            /// <summary>
            /// All four arguments go straight into the request constructor. The method does not
            /// check any of them.
            /// </summary>
            public static UniTask<ApiResult<ContactUsResponse>> SendContactUs(string key, string email, string content, BinaryPayload binaryData, bool p_enableRetry = false)
            {
                return PostFormAsync<ContactUsRequest, ContactUsResponse>(new ContactUsRequest(key, email, content, binaryData), p_enableRetry, "PostAsync");
            }

            private class ContactUsRequest : ApiRequest
            {
                public override ApiDomain DomainType => ApiDomain.Api;
                public override PathKind PathType => PathKind.ContactUs;
                public override CertKind CertType => CertKind.PassWithPublicKey;
                public override string ApiName => "Ask";
                /// <summary>
                /// key, email and content are copied into form fields with no null or format check
                /// in this class.
                /// </summary>
                public string key { get; set; }
                public string email { get; set; }
                public string content { get; set; }
                public BinaryPayload binaryData { get; set; }
                public string app_version { get; set; } = Application.version;

                public ContactUsRequest(string key, string email, string content, BinaryPayload binaryData)
                {
                    this.key = key;
                    this.email = email;
                    this.content = content;
                    this.binaryData = binaryData;
                }

                public override WWWForm CreateForm()
                {
                    var form = base.CreateForm();
                    form.AddField("key", key);
                    form.AddField("email", email);
                    form.AddField("content", content);
                    // The attachment goes in between content and app_version. FormHelper
                    // decides how the payload is encoded into the form, so this class does no size
                    // or null check of its own.
                    FormHelper.AddBinaryPayload(form, binaryData);
                    form.AddField("app_version", app_version);
                    return form;
                }
            }

            public class ContactUsResponse : ApiResponse2
            {
            }
        }
    }

    // ダイナミックリンク
    public static class DynamicLinks2
    {
        public static class ShortLinkApi
        {
            public static UniTask<ApiResult<ShortLinkResponse>> CreateShortLink(string key, string longDynamicLink, bool p_enableRetry = false)
            {
                return PostFormAsync<ShortLinkRequest, ShortLinkResponse>(new ShortLinkRequest(key, longDynamicLink), p_enableRetry, "PostAsync");
            }

            private class ShortLinkRequest : ApiRequest
            {
                /// <summary>
                /// This is the only request here that targets FirebaseDynamicLinks, and the only
                /// one with CertKind.None. Its response also derives from ApiResponse, not
                /// ApiResponse2.
                /// </summary>
                public override ApiDomain DomainType => ApiDomain.FirebaseDynamicLinks;
                public override PathKind PathType => PathKind.ShortLinks;
                public override CertKind CertType => CertKind.None;
                public override string ApiName => "ShortLinks";
                public string key { get; set; }
                public string longDynamicLink { get; set; }

                public ShortLinkRequest(string key, string longDynamicLink)
                {
                    this.key = key;
                    this.longDynamicLink = longDynamicLink;
                }

                public override WWWForm CreateForm()
                {
                    var form = base.CreateForm();
                    // Only the base fields, key and longDynamicLink are sent. This form has no
                    // app_version or "p" field.
                    form.AddField("key", key);
                    form.AddField("longDynamicLink", longDynamicLink);
                    return form;
                }
            }

            public class ShortLinkResponse : ApiResponse
            {
                /// <summary>
                /// shortLink stays an empty string unless it is assigned, so an empty value can
                /// mean no link was set.
                /// </summary>
                public string shortLink { get; set; } = string.Empty;
            }
        }
    }

    public static partial class EmailLookup
    {
        public static partial class EmailLookupApi
        {
            /// <summary>
            /// The parameter order is email first, then key, which is the reverse of ContactUs and
            /// ShortLink. The result is typed as RequestType.
            /// </summary>
            public static UniTask<ApiResult<RequestType>> LookupEmail(string email, string key, bool p_enableRetry = false)
            {
                return PostFormAsync<EmailLookupRequest, RequestType>(new EmailLookupRequest(email, key), p_enableRetry, "PostAsync");
            }

            private partial class EmailLookupRequest : ApiRequest
            {
                /// <summary>
                /// email is get-only, so it can be assigned only during construction.
                /// </summary>
                public string email { get; }
            }
        }
    }
}
