/*
 * Builds and opens the URLs the client talks to, and holds the request, response and result base
 * types that carry them. Each request subclass names a domain kind, a path kind and a certificate
 * kind. ToUri resolves the domain through the shared DomainConfig in Domains, which picks a host
 * from the current environment's table, with index 0 or 1 set by one persisted flag. The path kind
 * is then appended as a fixed segment. Certificate handling is set and removed per UnityWebRequest
 * by the extension methods here, and browser opening on Windows reads the default browser from the
 * registry.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using RALVEREL.Rum;
using Microsoft.Win32;
using Newtonsoft.Json;
using UnityEngine;
using UnityEngine.Networking;

public static partial class ApiClient
{
    /// <summary>
    /// Built once, when ApiClient is first used, so the RALVEREL_API_HOST variable is read only at
    /// that moment; all host lookups and flag flips go through this one instance.
    /// </summary>
    public static DomainConfig Domains { get; } = new DomainConfig();

    #region  Other

    /// <summary>
    /// Does nothing when FormHelper reports no handler on the request; for either pinned kind it
    /// strips the handler set by SetCertificateHandler, and other kinds leave it in place.
    /// </summary>
    public static void AllowPinnedCertificate(this UnityWebRequest www, CertKind certKind)
    {
        if (!FormHelper.HasCertificateHandler(www)) return;
        switch (certKind)
        {
            case CertKind.PassWithPublicKey:
            case CertKind.PassWithPublicKeyAkamai:
                UsePlatformCertificateValidation(www);
                break;
        }
    }

    /// <summary>
    /// The handler is detached before it is disposed, so the request never holds a disposed
    /// handler, and Unity then applies its own validation.
    /// </summary>
    private static void UsePlatformCertificateValidation(UnityWebRequest www)
    {
        var handler = www.certificateHandler;
        www.certificateHandler = null;
        handler?.Dispose();
    }

    /// <summary>
    /// Kinds other than the two listed leave the request's current handler unchanged.
    /// </summary>
    public static void SetCertificateHandler(this UnityWebRequest www, CertKind certKind)
    {
        switch (certKind)
        {
            case CertKind.PassWithPublicKey:
                www.certificateHandler = new PublicKeyCertificateHandler();
                break;
            case CertKind.PassWithPublicKeyAkamai:
                www.certificateHandler = new PinnedCertificateHandler();
                break;
        }
    }

    /// <summary>
    /// If GetDomainByType falls to its default arm, ToUri is called on that default value;
    /// ApiRequestBase.ToUri catches what this throws and returns null.
    /// </summary>
    public static Uri GetDomainUri(this ApiDomain domainType)
    {
        return Domains.GetDomainByType(domainType).ToUri();
    }

    /// <summary>
    /// Several kinds share a segment: PassWord and PollingExternalForgotPassword both give "/pw",
    /// and AkamaiImage and any unlisted kind give an empty segment, so the URI is the domain alone.
    /// </summary>
    public static string ToPathSegment(this PathKind pathKind)
    {
        switch (pathKind)
        {
            case PathKind.Conf:
                return "/conf";
            case PathKind.BI:
                return "/bi";
            case PathKind.ClientIp:
                return "/clientip";
            case PathKind.ClientLog:
                return "/clientlog";
            case PathKind.Image:
                return "/image";
            case PathKind.Get:
                return "/get";
            case PathKind.ContactUs:
                return "/contactus";
            case PathKind.Kyc:
                return "/kyc";
            case PathKind.Register:
                return "/register";
            case PathKind.ForgotPw:
                return "/forgotpw";
            case PathKind.ShortLinks:
                return "/v1/shortLinks";
            case PathKind.AkamaiImage:
                return string.Empty;
            case PathKind.AkamaiCsv:
                return "/csv";
            case PathKind.AkamaiAssetbundle:
                return "/assetbundle";
            case PathKind.AkamaiConfig:
                return "/config";
            case PathKind.GGPass:
                return "/cyverel";
            case PathKind.GGPassImage:
                return "/cyverel_image";
            case PathKind.SignUp:
                return "/signup";
            case PathKind.PassWord:
                return "/pw";
            case PathKind.SlotCasino:
                return "/slotcasino";
            case PathKind.PollingExternalForgotPassword:
                return "/pw";
            default:
                return string.Empty;
        }
    }

    #region OpenUrl

    /// <summary>
    /// 既定ブラウザでURLを開く
    /// </summary>
    public static void OpenExternalUrl(string url)
    {
        // The success log is sent before OpenURL runs, so it records the attempt, not whether a
        // browser opened.
        ProjectExtensions.SendRumLogNow(RumLogData.CreateHttpRequestLog(FeatureGroups.FeatureFlag.OpenUrl, FeatureGroups.RequestMethod.Open, StepStatus.Succeeded).AddText("Uri", url), false);
        Application.OpenURL(url);
    }

    /// <summary>
    /// 標準ブラウザでurlを開く
    /// </summary>
    /// <returns>結果成否</returns>
    public static bool OpenInBrowser(string url)
    {
        try
        {
            // An empty path means the registry lookup failed or gave nothing; the URL is then
            // handed to the shell through Process.Start.
            var defaultBrowserPath = Domains.DefaultBrowserPath;

            if (string.IsNullOrEmpty(defaultBrowserPath))
            {
                Process.Start(url);
                return true;
            }

            var browserArg = string.Empty;
            var browserExist = false;
            // Only these five executables get a new-window or no-add-ons flag; any other browser
            // is started with just the quoted URL.
            if (defaultBrowserPath.Contains("chrome.exe"))
            {
                browserArg = "--new-window ";
                browserExist = true;
            }
            else if (defaultBrowserPath.Contains("msedge.exe"))
            {
                browserArg = "--new-window ";
                browserExist = true;
            }
            else if (defaultBrowserPath.Contains("iexplore.exe"))
            {
                browserArg = "-extoff ";
                browserExist = true;
            }
            else if (defaultBrowserPath.Contains("firefox.exe"))
            {
                browserArg = "-new-window ";
                browserExist = true;
            }
            else if (defaultBrowserPath.Contains("Opera\\Launcher.exe"))
            {
                browserArg = "-new-window ";
                browserExist = true;
            }

            // Quotes inside the URL become %22 so the whole URL stays one argument, e.g. a"b
            // becomes "a%22b"; a null URL becomes "".
            var quotedUrl = "\"" + (url ?? string.Empty).Replace("\"", "%22") + "\"";

            if (!browserExist)
            {
                Process.Start(defaultBrowserPath, quotedUrl);
                return true;
            }

            new Process
            {
                StartInfo =
                {
                    FileName = @defaultBrowserPath,
                    Arguments = browserArg + quotedUrl
                }
            }.Start();

            // Only this branch, a recognised browser, sends a success log; the two earlier returns
            // send none.
            ProjectExtensions.SendRumLogNow(RumLogData.CreateApiLog(FeatureGroups.FeatureFlag.OpenBrowser, FeatureGroups.RequestMethod.Open, StepStatus.Succeeded).AddText("Uri", url.ToString()), false);
            return true;
        }
        catch (Exception e)
        {
            ProjectExtensions.SendRumLogNow(
                RumLogData.CreateApiLog(FeatureGroups.FeatureFlag.OpenBrowser, FeatureGroups.RequestMethod.Open, StepStatus.Failed)
                    .AddText("Uri", url.ToString()).AddExceptionDetail(e), false
            );
            // On any failure the URL is still opened through Application.OpenURL, yet the method
            // reports false.
            OpenExternalUrl(url);
            return false;
        }
    }

    #endregion

    #region  Private

    /// <summary>
    /// Start and success logs use the plain HTTP log type; the failure builders below use the
    /// API-flagged request log instead.
    /// </summary>
    private static RumLogData BuildStartLog(string type, FeatureGroups.RequestMethod method, int tryCount, string uri, object request = null)
    {
        return RumLogData.CreateHttpLog(method, StepStatus.Start)
            .AddText("Type", type)
            .AddJsonToken("TryCount", tryCount)
            .AddText("Uri", uri)
            .SetPacket(request);
    }

    /// <summary>
    /// For a thrown exception: records the try count and exception detail, with no duration.
    /// </summary>
    private static RumLogData BuildApiExceptionLog(string type, FeatureGroups.RequestMethod method, int tryCount, string uri, Exception e)
    {
        return RumLogData.CreateHttpRequestLog(FeatureGroups.FeatureFlag.Api, method, StepStatus.Failed)
            .AddText("Type", type)
            .AddJsonToken("TryCount", tryCount)
            .AddText("Uri", uri)
            .AddExceptionDetail(e);
    }

    /// <summary>
    /// Records the elapsed duration in place of the try count and attaches the response as the
    /// packet.
    /// </summary>
    private static RumLogData BuildSuccessLog(string type, FeatureGroups.RequestMethod method, float duration, string uri, object response = null)
    {
        return RumLogData.CreateHttpLog(method, StepStatus.Succeeded)
            .AddText("Type", type)
            .AddJsonToken("Duration", duration)
            .AddText("Uri", uri)
            .SetPacket(response);
    }

    /// <summary>
    /// For an error returned by the server: records the code and message together with both try
    /// count and duration.
    /// </summary>
    private static RumLogData BuildApiErrorLog(string type, FeatureGroups.RequestMethod method, int tryCount, float duration, string uri, int errorCode, string message)
    {
        return RumLogData.CreateHttpRequestLog(FeatureGroups.FeatureFlag.Api, method, StepStatus.Failed)
            .AddText("Type", type)
            .AddJsonToken("ErrorCode", errorCode)
            .AddText("Message", message)
            .AddJsonToken("TryCount", tryCount)
            .AddJsonToken("Duration", duration)
            .AddText("Uri", uri);
    }

    #endregion

    #endregion

    /// <summary>
    /// The constructor stores the array reference as given, so later changes to the caller's array
    /// show through Data.
    /// </summary>
    public class BinaryPayload
    {
        public string FieldName;
        public byte[] Data;
        public string FileName;
        public string MimeType;

        public BinaryPayload(string fieldName, byte[] data, string fileName, string mimeType)
        {
            FieldName = fieldName;
            Data = data;
            FileName = fileName;
            MimeType = mimeType;
        }
    }

    public class DomainConfig
    {
        /// <summary>
        /// Each environment holds two V1 hosts and two V2 hosts (index 0 and 1, picked by _dsaUse),
        /// one Akamai host and three SSO hosts, read by GetSnsAuth with indices 0 to 2.
        /// </summary>
        public DomainConfig()
        {
            _tables = new()
            {
                {
                    ServerEnvironment.CheckLive,
                    new NetworkEndpoints(
                        new string[] {"https://api-check.service.example", "https://api-check.backup.example"},
                        new string[] {"https://api2-check.service.example", "https://api2-check.backup.example"},
                        "https://image-stage.service.example/1check",
                        new[]
                        {
                            "https://sso-google-stage.auth.example",
                            "https://sso-apple-stage.auth.example",
                            "https://sso-facebook-stage.auth.example"
                        }
                    )
                },
                {
                    ServerEnvironment.STAGE,
                    new NetworkEndpoints(
                        new string[] {"https://api-stage.service.example", "https://api-stage.backup.example"},
                        new string[] {"https://api2-stage.service.example", "https://api2-stage.backup.example"},
                        "https://image-stage.service.example",
                        new[] {"https://sso-google-stage.auth.example", "https://sso-apple-stage.auth.example", "https://sso-facebook-stage.auth.example"}
                    )
                },
                {
                    ServerEnvironment.Live,
                    new NetworkEndpoints(
                        new string[] {"https://api.service.example", "https://api.backup.example"},
                        new string[] {"https://api2.service.example", "https://api2.backup.example"},
                        "https://image.service.example",
                        new[] {"https://sso-google.auth.example", "https://sso-apple.auth.example", "https://sso-facebook.auth.example"}
                    )
                }
            };
            // RALVEREL_API_HOST (e.g. http://127.0.0.1:PORT) points every host of the tables at one server.
            string apiHost = Environment.GetEnvironmentVariable("RALVEREL_API_HOST");
            // When set, every environment's entries are rebuilt with the same host, keeping the
            // same counts per slot, so index 0 and 1 and all three SSO slots resolve to it.
            if (!string.IsNullOrEmpty(apiHost))
            {
                // The keys are copied into a list first, so the loop never enumerates the
                // dictionary it is writing to.
                foreach (ServerEnvironment site in new List<ServerEnvironment>(_tables.Keys))
                {
                    _tables[site] = new NetworkEndpoints(new[] { apiHost, apiHost }, new[] { apiHost, apiHost }, apiHost, new[] { apiHost, apiHost, apiHost });
                }
            }

            // Two keys, read by PublicKey at the same 0 or 1 index as the API hosts.
            _publicKeys = new[]
            {
                "3082010A0282010100D3102F81648FC57C8489AC201969994B9B316F3083177511429DCBB7C5D5F4CC191CB431A24802E271F6007ABA216D190F2451540F0ABA3EDED7F1C9320E6D61D5659885AAFD551F8263B3551008A125074EB995922634AA7112D94F174A3DDB3D2A4C6266B9F5135CF882C74B76DA0DD8A6298D5486A9BE7039B720C678D51C13983FF27FED989874E8A641326B0AA01D7EC0F3364C34E3354AEF5439874B020FB226396BD94B3877E8DF855BA39C2932D5973F5F1D27B016309627F3A80ABE34B6B69E56E4B9EBC44B25EAB6846301E9E01F7C4218B6510D0351BF870E24F5C8C3680A76483E2839AA295D05839FF1D62091D69AE519EDBFB6A813AA35B5E50203010001",
                "041938134C5119A27A0D4F3EB5BF0F0F1F390F550EFE0CE0D509E7C59CA2F8488763D1B3EF6E6F8E75F8F2E7AB9E1B567897975D50C1C95082A54A2D096BE17BCB"
            };
            // Starts empty; SetExternalUrls installs the two entries that ExternalWebUrl indexes.
            _externalWebUrls = new DomainList(Array.Empty<string>());

            // The short-link service too follows RALVEREL_API_HOST.
            _firebaseDynamicLinks = new(string.IsNullOrEmpty(apiHost) ? "https://firebasedynamiclinks.googleapis.com" : apiHost);
            _avatarUrl = new(string.Empty);

            // Held apart from _publicKeys, so it does not follow the _dsaUse flag.
            this.PublicKeyAkamai =
                "3082010A0282010100CB66106ABA958A4DCD30B7E2522A4111BD881B7AE952710D3E65DB87532BD99E790F284B3C03E3AACB74E6B72A058C5BD8874296031D31063EEEFF1FE21586C47D6416C5FBF58BF8E10FDFC1B7A0F62FDB6583EA54DF94A883196F1268006E6598B24C39719856685EFAA8C9571787D9D38416E892B637C8B7CFDB7D57581E0173786159427F1EFBC3F488F57B8744DE5A7AAE13F0F1BA5961F93610F2C4E79BE932E77F39ED9E4705AE80F24A765890F5208408DF4A5DAD267F18BA347C474ADF33AE6687442C0D7CB51026923C538E8C4F557E36B7DE1A9935462BFE65A4B0554879CD44BDB84AE19A267007BB33E9A782D403A76461CB4475468374F159C90203010001";
            // Runs last, creating the persisted flag that every indexed property reads.
            InitFirstUse();
        }


        #region 公開フィールド

        public readonly string PublicKeyAkamai;

        #endregion

        #region 公開プロパティ

        /// <summary>
        /// Kinds not listed, and SNS auth, which has its own accessor, return the type's default
        /// value.
        /// </summary>
        public MediaLink GetDomainByType(ApiDomain domainType)
        {
            return domainType switch
            {
                ApiDomain.Api => WebApi,
                ApiDomain.ApiV2 => WebApiV2,
                ApiDomain.FirebaseDynamicLinks => FirebaseDynamicLinks,
                ApiDomain.Akamai => Akamai,
                ApiDomain.ExternalWebUrl => ExternalWebUrl,
                _ => default
            };
        }
        /// <summary>
        /// Each call reads AppEnvironment.CurrentSiteType and the flag afresh, so changing either
        /// redirects the next request with no cache to clear; flag false gives index 0, true gives
        /// index 1.
        /// </summary>
        public MediaLink WebApi => _tables[AppEnvironment.CurrentSiteType].WebApiV1s[_dsaUse.Value ? 1 : 0];
        public MediaLink WebApiV2 => _tables[AppEnvironment.CurrentSiteType].WebApiV2s[_dsaUse.Value ? 1 : 0];
        public MediaLink GetSnsAuth(int index) => _tables[AppEnvironment.CurrentSiteType].SnsAuth[index];
        public MediaLink FirebaseDynamicLinks => _firebaseDynamicLinks;
        public MediaLink Akamai => _tables[AppEnvironment.CurrentSiteType].Akamai;
        public MediaLink ExternalWebUrl => _externalWebUrls[_dsaUse.Value ? 1 : 0];
        public MediaLink AvatarUrl => _avatarUrl;

        public string AkamaiScreenShot => Akamai.ToString() + "/screenshot";
        public string AkamaiApk => Akamai.ToString() + "/apk";
        /// <summary>
        /// Reports the same flag as a domain type: false gives first_domain, true gives
        /// second_domain.
        /// </summary>
        public DomainType CurrentType => _dsaUse.Value ? DomainType.second_domain : DomainType.first_domain;

        public string PublicKey => _publicKeys[_dsaUse.Value ? 1 : 0];
        public string DefaultBrowserPath
        {
            get
            {
                // Any missing key, value or quote raises an exception, caught below, so each
                // failure ends the same way.
                try
                {
                    // Registryからデフォルトブラウザを取得
                    using (RegistryKey regUrlAssociation =
                           Registry.CurrentUser.OpenSubKey(
                               @"Software\Microsoft\Windows\Shell\Associations\UrlAssociations\http\UserChoice"))
                    {
                        if (regUrlAssociation == null)
                            throw new Exception("Unable to retrieve default browser information.");

                        // Progid is the handler ID the user picked for http links; its open
                        // command is then read from HKEY_CLASSES_ROOT.
                        object objBrowserChoice = regUrlAssociation.GetValue("Progid");
                        if (objBrowserChoice == null)
                            throw new Exception("Unable to retrieve default browser information.");

                        using (RegistryKey regAssociationCommand =
                               Registry.ClassesRoot.OpenSubKey(@"" + objBrowserChoice + @"\shell\open\command"))
                        {
                            if (regAssociationCommand == null)
                                throw new Exception("Unable to retrieve default browser information.");

                            object objBrowserPath = regAssociationCommand.GetValue(null);
                            if (objBrowserPath == null)
                                throw new Exception("Unable to retrieve default browser information.");

                            string sBrowserPath = objBrowserPath.ToString();
                            // Takes the text between the first two quotes, e.g. "C:\b\chrome.exe"
                            // %1 yields C:\b\chrome.exe; with no quote IndexOf gives -1, plus 1 is
                            // 0, and the check throws.
                            int iFirstQuote = sBrowserPath.IndexOf("\"") + 1;
                            int iLastQuote = sBrowserPath.IndexOf("\"", iFirstQuote);
                            // デフォルトブラウザの実行ファイルパスを取得できたかどうか？
                            if (iFirstQuote <= 0 || iLastQuote <= 0)
                                throw new Exception("Unable to retrieve default browser information.");

                            return sBrowserPath.Substring(iFirstQuote, iLastQuote - iFirstQuote);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Callers get an empty string, which OpenInBrowser takes as a cue to let the
                    // shell open the URL.
                    Logger.LogError("snsLogin", "An error occurred: " + ex.Message);
                    return string.Empty;
                }
            }
        }

        #endregion

        #region 公開メソッド

        /// <summary>
        /// 初回API切り替えで値が切り替わるように
        /// </summary>
        public void InitFirstUse()
        {
            // Replaces the option object, so its in-memory state is rebuilt from the
            // "PP_API_DSA_FIRST_USE" entry on each call.
            _dsaUse = new("PP_API_DSA_FIRST_USE", false, false);
        }

        /// <summary>
        /// Switches the current environment first, then overwrites only index 0; when the flag
        /// selects index 1, the configured backup hosts are still used.
        /// </summary>
        public void SetCheckLiveUrls(string webApiV1, string webApiV2)
        {
            AppEnvironment.CurrentSiteType = ServerEnvironment.CheckLive;

            _tables[ServerEnvironment.CheckLive].WebApiV1s[0] = new(webApiV1);
            _tables[ServerEnvironment.CheckLive].WebApiV2s[0] = new(webApiV2);
        }

        /// <summary>
        /// Same pattern as SetCheckLiveUrls for the STAGE table, but it goes through UpdateDomain
        /// instead of assigning the index.
        /// </summary>
        public void SetStageUrls(string webApiV1, string webApiV2)
        {
            AppEnvironment.CurrentSiteType = ServerEnvironment.STAGE;

            _tables[ServerEnvironment.STAGE].WebApiV1s.UpdateDomain(0, new MediaLink(webApiV1));
            _tables[ServerEnvironment.STAGE].WebApiV2s.UpdateDomain(0, new MediaLink(webApiV2));
        }

        public void SetTestUrls(string webApiV1, string webApiV2)
        {
            AppEnvironment.CurrentSiteType = ServerEnvironment.STAGE;

            _tables[ServerEnvironment.DEV].WebApiV1s.ReplaceDomain(0, new MediaLink(webApiV1));
            _tables[ServerEnvironment.TEST].WebApiV2s[1] = new(webApiV2);
        }

        /// <summary>
        /// Acts only on the current environment's Akamai link, so switching environments afterwards
        /// picks up a link this call did not change.
        /// </summary>
        public void ResetAkamaiState()
        {
            _tables[AppEnvironment.CurrentSiteType].Akamai.DowngradeToHttp();
        }

        #endregion

        /// <summary>
        /// This method and AcceptDsaFromSettings make the same call; FlipDsa uses FlipValueSecond
        /// instead.
        /// </summary>
        public void AcceptDsa() => _dsaUse.FlipValue();
        public void AcceptDsaFromSettings() => _dsaUse.FlipValue();
        public void FlipDsa()
        {
            _dsaUse.FlipValueSecond();
        }
        /// <summary>
        /// Calls Save on the option and does not set a value itself.
        /// </summary>
        public void ResetDsa()
        {
            _dsaUse.Save();
        }

        public void SetExternalUrls(string firstDomain, string secondDomain, string imageUrl)
        {
            string secondUrl = secondDomain;
            if (string.IsNullOrWhiteSpace(secondUrl)) secondUrl = firstDomain;
            _externalWebUrls = new DomainList(new string[]{ firstDomain, secondUrl });
            _avatarUrl = new(imageUrl);
        }

        /// <summary>
        /// Chooses index 0 or 1 for WebApi, WebApiV2, ExternalWebUrl, PublicKey and CurrentType
        /// together, so one flip moves them all.
        /// </summary>
        private PersistentBoolOption _dsaUse;

        /// <summary>
        /// Keyed by ServerEnvironment and filled in the constructor for CheckLive, STAGE and Live;
        /// a lookup with any other key throws KeyNotFoundException.
        /// </summary>
        private Dictionary<ServerEnvironment, NetworkEndpoints> _tables;
        private string[] _publicKeys;
        private DomainList _externalWebUrls;
        private readonly MediaLink _firebaseDynamicLinks;
        private MediaLink _avatarUrl;
    }

    /// <summary>
    /// The abstract properties are marked JsonIgnore so that ToJson in subclasses serializes only
    /// the request's payload members, not its routing data.
    /// </summary>
    public abstract class ApiRequestBase
    {
        /// <summary>
        /// Also JsonIgnore, so this switch never appears in the serialized body.
        /// </summary>
        [JsonIgnore] public bool SendRum = true;

        [JsonIgnore]
        public abstract string ApiName
        {
            get;
        }

        [JsonIgnore]
        public abstract ApiDomain DomainType
        {
            get;
        }

        [JsonIgnore]
        public abstract CertKind CertType
        {
            get;
        }

        [JsonIgnore]
        public abstract PathKind PathType
        {
            get;
        }

        /// <summary>
        /// Any exception from domain lookup or path joining is logged and turned into null, as is a
        /// null domain URI, so callers must check for null before sending.
        /// </summary>
        public virtual Uri ToUri()
        {
            try
            {
                Uri domainUri = DomainType.GetDomainUri();
                if (domainUri == null)
                {
                    return null;
                }

                return FormHelper.AppendPaths(domainUri, new string[] { PathType.ToPathSegment() });
            }
            catch (Exception e)
            {
                Logger.LogException("RequestBase+ToUri", e);
                return null;
            }
        }

        /// <summary>
        /// Built from enum names, e.g. ApiDomain.Api, PathKind.Conf and ApiName "login" give
        /// "Api/Conf/login".
        /// </summary>
        public virtual string GetRequestKey()
        {
            return DomainType + "/" + PathType + "/" + ApiName;
        }

    }

    public abstract class ApiRequest : ApiRequestBase
    {
        /// <summary>
        /// Returns an empty form; subclasses override this to add their fields.
        /// </summary>
        public virtual WWWForm CreateForm()
        {
            return new();
        }
    }

    public abstract class ApiRequest2 : ApiRequestBase
    {
        public virtual WWWForm CreateForm()
        {
            return new();
        }

        /// <summary>
        /// Serializes the runtime subclass, so its public members other than those marked
        /// JsonIgnore make up the body.
        /// </summary>
        public virtual string ToJson()
        {
            try
            {
                return JsonConvert.SerializeObject(this);
            }
            catch (Exception e)
            {
                Logger.LogError("api_req : Serialization Failed", e.Message);
            }

            // A failed serialization yields an empty string instead of throwing, so callers
            // receive an empty body.
            return string.Empty;
        }
    }

    public class ApiResponse
    {
    }

    public class ApiResponse2 : ApiResponse
    {
        /// <summary>
        /// Stays -1 unless deserialization sets it, so a body without "result" reads as -1.
        /// </summary>
        private int resultValue = -1;

        public int result
        {
            get => resultValue;
            set => resultValue = value;
        }
    }

    public abstract class LoaderBase
    {
        /// <summary>
        /// Succeeds only when a loader sets ErrorType to None; the Unknown default makes a loader
        /// that never finished count as failed.
        /// </summary>
        public bool IsSucceeded => ErrorType == ErrorKind.None;
        public ErrorKind ErrorType { get; protected set; } = ErrorKind.Unknown;
        public string Url { get; protected set; } = string.Empty;
        public string Error { get; protected set; } = string.Empty;
        public long ResponseCode { get; protected set; }
        public UnityWebRequest.Result Result { get; protected set; } 
    }

    public partial class ApiResult<TResp> : LoaderBase where TResp : ApiResponse
    {
        /// <summary>
        /// Left null until a subclass sets it, so check IsSucceeded before reading it.
        /// </summary>
        public TResp Resp { get; protected set; }
    }
}
