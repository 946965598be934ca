/*
 * Declares request and response pairs for several server endpoints, grouped as nested classes
 * under ApiClient.Endpoints. Each endpoint class exposes a static method that builds its private
 * request object and passes it, with showLoading and the "PostAsync" label, to PostFormAsync or
 * PostJsonAsync, returning a UniTask of ApiResult for the matching response type. Requests set
 * their routing by overriding DomainType, ApiName, PathType and CertType, and the form-based ones
 * extend base.CreateForm with a "p" field taken from their RequestType number plus any
 * endpoint-specific fields. Responses derive from ApiResponse2 and expose lower-case properties
 * backed by private fields, often with several getter and setter methods that all read or write
 * the same field. The app version starts as Application.version, read when each request object is
 * created.
 */
using System.Collections.Generic;
using Cysharp.Threading.Tasks;
using Newtonsoft.Json;
using Application = UnityEngine.Application;

public static partial class ApiClient
{
    public static partial class Endpoints
    {
        public static partial class ClientModels
        {
            private partial class ClubMembershipInfoListRequest : ApiRequest
            {
                /// <summary>
                /// Get-only auto-property, so the platform id can be assigned only in the
                /// constructor and stays fixed for the life of the request.
                /// </summary>
                public int platform { get; }

                public string GetAppVersion()
                {
                    return appVersion;
                }

                public override PathKind PathType => PathKind.Conf;
                /// <summary>
                /// The field initializer reads Application.version once per instance, and this
                /// class has no setter for it, so GetAppVersion always returns that captured value.
                /// </summary>
                string appVersion = Application.version;

                public ClubMembershipInfoListRequest(int platformId)
                {
                    platform = platformId;
                }
            }

            /// <summary>
            /// Every getter, setter and the list property below read or write the single
            /// memberships field, so a value set through one name is seen through all the others.
            /// </summary>
            public class ClubMembershipInfoListResponse : ApiResponse2
            {
                public void SetClubMemberships (List<ClubMembershipInfo> value)
                {
                    memberships = value;
                }

                public void SetClubMembershipList (List<ClubMembershipInfo> value)
                {
                    memberships = value;
                }

                public List<ClubMembershipInfo> GetClubMemberships ()
                {
                    return memberships;
                }

                public List<ClubMembershipInfo> GetClubMembershipList ()
                {
                    return memberships;
                }

                /// <summary>
                /// Starts as an empty list, so a freshly built response returns an empty list
                /// rather than null; after any setter or the list property assigns null, all
                /// getters return null.
                /// </summary>
                List<ClubMembershipInfo> memberships = new List<ClubMembershipInfo>() ;

                public List<ClubMembershipInfo> list
                {
                    get { return memberships; }
                    set { memberships = value; }
                }
            }
        }

        public static class BrandInfoEndpoint
        {
            /// <summary>
            /// Wraps platform in a new BrandInfoRequest and returns the UniTask from PostFormAsync
            /// directly, without awaiting it, so the caller awaits the result; showLoading defaults
            /// to false.
            /// </summary>
            public static UniTask<ApiResult<BrandInfoResponse>> FetchBrandInfoList (int platform, bool showLoading = false)
            {
                return PostFormAsync <BrandInfoRequest, BrandInfoResponse> (new BrandInfoRequest (platform), showLoading, "PostAsync");
            }

            private class BrandInfoRequest : ApiRequest
            {
                public override ApiDomain DomainType => ApiDomain.ApiV2;

                public override string ApiName => "BrandInfoList";

                public BrandInfoRequest(int platformId)
                {
                    platform = platformId;
                }

                public void SetAppVersion (string value)
                {
                    appVersion = value;
                }

                /// <summary>
                /// Returns 8, the same number as RequestType, which is the value CreateForm writes
                /// to the "p" field.
                /// </summary>
                public int GetRequestId ()
                {
                    return 8;
                }

                public string GetAppVersion ()
                {
                    return appVersion;
                }

                public int platform { get; }

                /// <summary>
                /// This property and SetAppVersion write the same appVersion field, and CreateForm
                /// reads it through app_version, so a value set before the form is built replaces
                /// Application.version in the posted form.
                /// </summary>
                public string app_version
                {
                    get { return appVersion; }
                    set { appVersion = value; }
                }

                string appVersion = Application.version;

                public override PathKind PathType => PathKind.Conf;

                public int GetSecondaryId()
                {
                    return 7;
                }

                public string GetAppVersionValue()
                {
                    return appVersion;
                }

                public string GetVersionText()
                {
                    return appVersion;
                }

                public int RequestType => 8;

                /// <summary>
                /// Uses CertKind.PassWithPublicKey, the same as SendMembership and ReferAFriend,
                /// while CasinoMaintenance and LsInfo use CertKind.None.
                /// </summary>
                public override CertKind CertType => CertKind.PassWithPublicKey;

                /// <summary>
                /// Builds on whatever the base form already holds and appends three fields; for
                /// example, platform 2 gives p=8, platform=2 and app_version set to the current
                /// version string, with the int fields converted to text by WWWForm.AddField.
                /// </summary>
                public override UnityEngine.WWWForm CreateForm()
                {
                    var form = base.CreateForm();
                    form.AddField("p", RequestType);
                    form.AddField("platform", platform);
                    form.AddField("app_version", app_version);
                return form;
                }
            }

            /// <summary>
            /// Holds the brand list plus a CSV payload with its size and hash; each backing field
            /// is reachable through a property and through one or more Get/Set methods that all
            /// share that field.
            /// </summary>
            public class BrandInfoResponse : ApiResponse2
            {
                public List<BrandInfo> list
                {
                    get { return brandInfos; }
                    set { brandInfos = value; }
                }

                public void SetCsvSize (int value)
                {
                    csvSize = value;
                }

                public void SetCsv (string value)
                {
                    csvText = value;
                }

                public int csv_size
                {
                    get { return csvSize; }
                    set { csvSize = value; }
                }

                public string GetCsv ()
                {
                    return csvText;
                }

                /// <summary>
                /// Has no initializer, so list and GetBrandInfos return null until a setter or the
                /// list property assigns a value.
                /// </summary>
                List<BrandInfo> brandInfos;

                public void SetCsvSizeValue (int value)
                {
                    csvSize = value;
                }

                public string GetCsvValue ()
                {
                    return csvText;
                }

                string csvText = string.Empty;

                /// <summary>
                /// Defaults to -1, so a response whose csv_size was never assigned reads -1 rather
                /// than 0, which keeps it apart from a real zero size.
                /// </summary>
                int csvSize = -1;

                /// <summary>
                /// Starts empty, as csvText does, so csv and csv_hash read as empty strings, not
                /// null, when unset.
                /// </summary>
                string csvHashValue = string.Empty;

                public string GetCsvHash ()
                {
                    return csvHashValue;
                }

                public string GetCsvText ()
                {
                    return csvText;
                }

                public string GetCsvHashValue ()
                {
                    return csvHashValue;
                }

                public void SetBrandInfos (List<BrandInfo> value)
                {
                    brandInfos = value;
                }

                public string csv_hash
                {
                    get { return csvHashValue; }
                    set { csvHashValue = value; }
                }

                public List<BrandInfo> GetBrandInfos ()
                {
                    return brandInfos;
                }

                public string csv
                {
                    get { return csvText; }
                    set { csvText = value; }
                }
            }
        }

        public static class SendMembershipEndpoint
        {
            /// <summary>
            /// Takes no arguments; the request carries only the base form fields plus p=9, and
            /// showLoading defaults to false.
            /// </summary>
            public static UniTask<ApiResult<SendMembershipResponse>> PostMembershipInfo (bool showLoading = false)
            {
                return PostFormAsync <SendMembershipRequest, SendMembershipResponse> (new SendMembershipRequest (), showLoading, "PostAsync");
            }

            private class SendMembershipRequest : ApiRequest
            {

                public int GetCode37()
                {
                    return 37;
                }

                public int GetCode96()
                {
                    return 96;
                }

                public int GetCodeMinus44()
                {
                    return -44;
                }

                public int GetCode117()
                {
                    return 117;
                }

                /// <summary>
                /// Adds only the "p" field, set to 9 from RequestType; none of the GetCode
                /// constants below are written to the form.
                /// </summary>
                public override UnityEngine.WWWForm CreateForm()
                {
                    var form = base.CreateForm();
                    form.AddField("p", RequestType);
                    return form;
                }

                public int GetCodeMinus39()
                {
                    return -39;
                }

                public override CertKind CertType => CertKind.PassWithPublicKey;

                public int GetCodeMinus36()
                {
                    return -36;
                }

                public int GetCodeMinus32()
                {
                    return -32;
                }

                public int GetCode43()
                {
                    return 43;
                }

                public int GetCodeMinus109()
                {
                    return -109;
                }

                /// <summary>
                /// Numbers of this kind are what each request's CreateForm or JSON body sends as
                /// "p": 8 for brand info, 9 here, 10 for casino maintenance, 11 for LS info and 13
                /// for refer-a-friend.
                /// </summary>
                public int RequestType => 9;

                public int GetCode99()
                {
                    return 99;
                }

                public int GetCode74()
                {
                    return 74;
                }

                public int GetCodeMinus68()
                {
                    return -68;
                }

                public int GetCodeMinus2()
                {
                    return -2;
                }

                public int GetCodeMinus77()
                {
                    return -77;
                }

                public override PathKind PathType => PathKind.Conf;

                public int GetCodeMinus124()
                {
                    return -124;
                }

                public override ApiDomain DomainType => ApiDomain.ApiV2;

                public int GetCodeMinus33()
                {
                    return -33;
                }

                public override string ApiName => "SendMembershipInfo";

                public int GetCodeMinus100()
                {
                    return -100;
                }
            }

            public class SendMembershipResponse : ApiResponse2
            {
                /// <summary>
                /// No initializer, so list and GetMembershipInfos return null until
                /// SetMembershipInfos, SetMembershipInfoList or the list setter assigns a value.
                /// </summary>
                List<SendMembershipInfo> membershipInfos;

                public void SetMembershipInfos (List<SendMembershipInfo> value)
                {
                    membershipInfos = value;
                }

                public void SetMembershipInfoList (List<SendMembershipInfo> value)
                {
                    membershipInfos = value;
                }

                public List<SendMembershipInfo> list
                {
                    get { return membershipInfos; }
                    set { membershipInfos = value; }
                }

                public List<SendMembershipInfo> GetMembershipInfos ()
                {
                    return membershipInfos;
                }
            }
        }

        public static class CasinoMaintenanceEndpoint
        {
            /// <summary>
            /// Same form-based path as the other endpoints, with no parameters other than
            /// showLoading; the result carries the casino start and end strings.
            /// </summary>
            public static UniTask<ApiResult<CasinoMaintenanceResponse>> PostCasinoMaintenance (bool showLoading = false)
            {
                return PostFormAsync <CasinoMaintenanceRequest, CasinoMaintenanceResponse> (new CasinoMaintenanceRequest (), showLoading, "PostAsync");
            }

            private class CasinoMaintenanceRequest : ApiRequest
            {
                public override ApiDomain DomainType => ApiDomain.ApiV2;

                public override string ApiName => "SlotCasinoFullMaintenance";

                public int GetCodeMinus111()
                {
                    return -111;
                }

                public override PathKind PathType => PathKind.Conf;

                public int GetCodeMinus52()
                {
                    return -52;
                }

                public int RequestType => 10;

                /// <summary>
                /// CertKind.None, unlike the brand-info and membership requests, which use
                /// PassWithPublicKey.
                /// </summary>
                public override CertKind CertType => CertKind.None;

                public int GetCode119()
                {
                    return 119;
                }

                public int GetCodeMinus23()
                {
                    return -23;
                }

                public int GetCode31()
                {
                    return 31;
                }

                /// <summary>
                /// The form gets only p=10 on top of whatever base.CreateForm supplies.
                /// </summary>
                public override UnityEngine.WWWForm CreateForm()
                {
                    var form = base.CreateForm();
                    form.AddField("p", RequestType);
                    return form;
                }

                public int GetCodeMinus74()
                {
                    return -74;
                }

                public int GetCodeMinus114()
                {
                    return -114;
                }
            }

            /// <summary>
            /// Both fields are public and start as empty strings, so a caller reading them never
            /// gets null unless null is assigned later.
            /// </summary>
            public class CasinoMaintenanceResponse : ApiResponse2
            {
                public string m_casino_start = string.Empty;

                public string m_casino_end = string.Empty;
            }
        }
        
        public static class LsInfoEndpoint
        {
            /// <summary>
            /// Unlike the other endpoints, this one goes through PostJsonAsync with an
            /// ApiRequest2, so the body comes from serialising the public properties (p,
            /// app_version, cid) and no CreateForm is involved.
            /// </summary>
            public static async UniTask<ApiResult<LsInfoResponse>> FetchLsInfo (string deviceId, bool showLoading = false)
            {
                // Awaits inside an async method rather than returning the UniTask directly as the
                // form endpoints do; the caller still receives the same ApiResult.
                return await PostJsonAsync<LsInfoRequest, LsInfoResponse>(new LsInfoRequest(deviceId),
                    showLoading, "PostAsync");
            }

            private class LsInfoRequest : ApiRequest2
            {
                public string app_version
                {
                    get { return appVersion; }
                    set { appVersion = value; }
                }

                /// <summary>
                /// Captured from Application.version when the request is constructed; the
                /// app_version property exposes it as a public, readable value.
                /// </summary>
                string appVersion = Application.version;

                string cidValue = string.Empty;

                /// <summary>
                /// Stores the device id through the cid setter, so cidValue, GetCidValue and cid
                /// all return deviceId afterwards.
                /// </summary>
                public LsInfoRequest(string deviceId)
                {
                    cid = deviceId;
                }

                public override CertKind CertType => CertKind.None;

                /// <summary>
                /// JsonProperty renames this getter-only property to "p" when Newtonsoft serialises
                /// it, so the body carries "p": 11 instead of a RequestType key.
                /// </summary>
                [JsonProperty("p")]
                public int RequestType => 11;

                public int GetCodeMinus18()
                {
                    return -18;
                }

                /// <summary>
                /// LSInfo is sent to the ApiV2 domain with the Conf path, as are the other requests
                /// here.
                /// </summary>
                public override string ApiName => "LSInfo";

                public string GetCidValue()
                {
                    return cidValue;
                }

                public override ApiDomain DomainType => ApiDomain.ApiV2;

                public string cid
                {
                    get { return cidValue; }
                    set { cidValue = value; }

                }

                public override PathKind PathType => PathKind.Conf;

                public string GetAppVersion()
                {
                    return appVersion;
                }

                public int GetCode71()
                {
                    return 71;
                }
            }

            /// <summary>
            /// Mirrors the LS connection data: ls_ip, ls_ip2 and ls_port, the ls_dns_yn flag and
            /// client_ip, with several duplicate accessors that share the same backing fields.
            /// </summary>
            public class LsInfoResponse : ApiResponse2
            {
                /// <summary>
                /// This method, SetClientIp and SetClientIpRaw all write clientIpValue, the field
                /// behind client_ip, so whichever runs last wins.
                /// </summary>
                public void SetClientIpText (string value)
                {
                    clientIpValue = value;
                }

                /// <summary>
                /// GetLsDnsYn, GetLsDnsYnValue and GetLsDnsYnFlag all return lsDnsYnFlag, the same
                /// value as the ls_dns_yn property.
                /// </summary>
                public bool GetLsDnsYn()
                {
                    return lsDnsYnFlag;
                }

                public bool ls_dns_yn
                {
                    get { return lsDnsYnFlag; }
                    set { lsDnsYnFlag = value; }
                }

                public bool GetLsDnsYnValue()
                {
                    return lsDnsYnFlag;
                }

                public string GetLsIp()
                {
                    return lsIpAddress;
                }

                public string client_ip
                {
                    get { return clientIpValue; }
                    set { clientIpValue = value; }
                }

                public void SetClientIp (string value)
                {
                    clientIpValue = value;
                }

                public bool GetLsDnsYnFlag()
                {
                    return lsDnsYnFlag;
                }

                public void SetClientIpRaw (string value)
                {
                    clientIpValue = value;
                }

                public string ls_ip
                {
                    get { return lsIpAddress; }
                    set { lsIpAddress = value; }
                }

                /// <summary>
                /// An int auto-property with no initializer, so it reads 0 when not assigned.
                /// </summary>
                public int ls_port { get; set; }

                string lsIpAddress = string.Empty;

                /// <summary>
                /// Unlike ls_ip, this has no separate backing field, but it still starts as an
                /// empty string rather than null.
                /// </summary>
                public string ls_ip2 { get; set; } = string.Empty;

                /// <summary>
                /// Defaults to false, so ls_dns_yn reads false unless it is assigned.
                /// </summary>
                bool lsDnsYnFlag;

                string clientIpValue = string.Empty;
            }
        }

        public static class ReferAFriendEndpoint
        {
            /// <summary>
            /// Posts a ReferAFriendRequest as a form with p=13 and the app version; showLoading
            /// defaults to false.
            /// </summary>
            public static UniTask<ApiResult<ReferAFriendResponse>> PostReferAFriendReward (bool showLoading = false)
            {
                return PostFormAsync <ReferAFriendRequest, ReferAFriendResponse> (new ReferAFriendRequest (), showLoading, "PostAsync");
            }

            private class ReferAFriendRequest : ApiRequest
            {
                public int RequestType => 13;

                /// <summary>
                /// Read from Application.version when the request is constructed; the app_version
                /// setter, SetAppVersionValue and SetAppVersionRaw all overwrite this same field.
                /// </summary>
                string appVersionValue = Application.version;

                public string app_version
                {
                    get { return appVersionValue; }
                    set { appVersionValue = value; }

                }

                /// <summary>
                /// Appends p=13 and the current app_version value to the base form, so any version
                /// assigned before this runs is the one that is posted.
                /// </summary>
                public override UnityEngine.WWWForm CreateForm()
                {
                    var form = base.CreateForm();
                    form.AddField("p", RequestType);
                    form.AddField("app_version", app_version);
                    return form;
                }

                public int GetCode88()
                {
                    return 88;
                }

                public void SetAppVersionValue (string value)
                {
                    appVersionValue = value;
                }

                public int GetCodeMinus58()
                {
                    return -58;
                }

                public override PathKind PathType => PathKind.Conf;

                public int GetCode18()
                {
                    return 18;
                }

                public void SetAppVersionRaw (string value)
                {
                    appVersionValue = value;
                }

                public int GetCode21()
                {
                    return 21;
                }

                public override string ApiName => "ReferAFriendRewardInfo";

                public override ApiDomain DomainType => ApiDomain.ApiV2;

                public int GetCodeMinus95()
                {
                    return -95;
                }

                /// <summary>
                /// PassWithPublicKey, as for brand info and membership, while LSInfo and casino
                /// maintenance use None.
                /// </summary>
                public override CertKind CertType => CertKind.PassWithPublicKey;

                public string GetAppVersionText()
                {
                    return appVersionValue;
                }

                public string GetAppVersionDisplay()
                {
                    return appVersionValue;
                }
            }

            /// <summary>
            /// Every getter returns the same referAFriends reference, so a change made through one
            /// returned list is visible through all of them and through the list property.
            /// </summary>
            public class ReferAFriendResponse : ApiResponse2
            {
                public List<ReferAFriendInfo> list
                {
                    get { return referAFriends; }
                    set { referAFriends = value; }
                }

                public List<ReferAFriendInfo> GetReferAFriends()
                {
                    return referAFriends;
                }

                public List<ReferAFriendInfo> GetReferAFriendsList()
                {
                    return referAFriends;
                }

                public void SetReferAFriends (List<ReferAFriendInfo> value)
                {
                    referAFriends = value;
                }

                public List<ReferAFriendInfo> GetReferAFriendsItems()
                {
                    return referAFriends;
                }

                public List<ReferAFriendInfo> GetReferAFriendsEntries ()
                {
                    return referAFriends;
                }

                public List<ReferAFriendInfo> GetReferAFriendsValues ()
                {
                    return referAFriends;
                }

                public List<ReferAFriendInfo> GetReferAFriendsCollection ()
                {
                    return referAFriends;
                }

                public List<ReferAFriendInfo> GetReferAFriendsSnapshot ()
                {
                    return referAFriends;
                }

                public List<ReferAFriendInfo> GetReferAFriendsCache ()
                {
                    return referAFriends;
                }

                /// <summary>
                /// No initializer, so every getter returns null until the list setter,
                /// SetReferAFriends or ReplaceReferAFriends assigns a list.
                /// </summary>
                List<ReferAFriendInfo> referAFriends;

                public void ReplaceReferAFriends (List<ReferAFriendInfo> value)
                {
                    referAFriends = value;
                }
            }
        }

        public static partial class BuyinData
        {
            /// <summary>
            /// Builds a new ConfigRequest with no arguments and posts it as a form, typing the
            /// result as BuyinInfo, not as a class derived from ApiResponse2 in this file.
            /// </summary>
            public static UniTask<ApiResult<BuyinInfo>> PostLeaderboardCreate (bool showLoading = false)
            {
                return PostFormAsync <ConfigRequest, BuyinInfo> (new ConfigRequest (), showLoading, "PostAsync");
            }

            private partial class ConfigRequest : ApiRequest
            {
                /// <summary>
                /// Starts as null and is assigned through SetLeaderboardName.
                /// </summary>
                private string leaderboardName;

                public int GetCodeMinus105()
                {
                    return -105;
                }

                public void SetLeaderboardName(string value)
                {
                    leaderboardName = value;
                }

                /// <summary>
                /// Sets ApiName to "LeaderboardCreateInfo"; DomainType, PathType and CertType are
                /// not overridden here.
                /// </summary>
                public override string ApiName => "LeaderboardCreateInfo";

                public int GetCodeMinus128()
                {
                    return -128;
                }

                public int GetCode37()
                {
                    return 37;
                }
            }
        }
    }
}
