/*
 * Builds one structured log record for Newtonsoft.Json serialization. Each static factory turns a
 * pair of enums into minor-type and event strings and calls the private constructor. That
 * constructor stamps UTC time, app, device, site, user and server-address details. Callers then
 * chain the Add and Set methods; each returns the same instance and fills the lazily created Data
 * object. Within Data the first value written for a key wins, and fields left null are omitted
 * from the JSON. ToString gives a short header line followed by JSON of either the whole record or
 * only the attached packet.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Net.Sockets;
using UnityEngine;
using Affix = System.String;

namespace RALVEREL.Rum
{
    // Newtonsoft.Json
    [Serializable]
    public class RumLogData
    {
        /// <summary>
        /// Text values longer than this are cut in AddText; a 2500-character message keeps its
        /// first 2000 characters.
        /// </summary>
        [JsonIgnore]
        public const int MaxMessageSize = 2000;

        #region // Static

        /// <summary>
        /// Only the string form of this value, MajorType, is serialized. The public parameterless
        /// constructor leaves it at its default value.
        /// </summary>
        [JsonIgnore]
        public readonly LogCategory Major;

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Affix MajorType;

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Affix MinorType;

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Affix Event;

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Affix EventState;

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Affix LogVer;

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Affix Sender;

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Affix ProcIdx;

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Affix LogIdx;

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Affix TimeStamp;

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Affix LogLevel;

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Affix DeviceId;

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Affix Platform;

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Affix Site;

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Affix AppVer;

        /// <summary>
        /// Set by AddText with key "Type", by SetTypeName and by SetPacket. A non-blank value
        /// switches ToString to the formats that show the type name.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Affix Type;

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public UserInfo User;

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public NetworkInfo Net;

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public JObject Data;

        /// <summary>
        /// When Type is set and Packet is non-null, ToString serializes only this object, not the
        /// record around it.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public object Packet;

        private static string _version;
        /// <summary>
        /// Caches Application.version on first read and reads it again while the cached value is
        /// blank.
        /// </summary>
        public static string Version
        {
            get
            {
                if (string.IsNullOrWhiteSpace(_version))
                    _version = Application.version;
                return _version;
            }
        }

        #endregion // Static

        #region // Static Method

        private RumLogData(LogCategory major, Affix minorType, Affix eventName, Affix eventState)
        {
            Major = major;

            var now = DateTime.UtcNow;
            // Fields are padded separately: month 3 gives "03" and millisecond 7 gives "007". The
            // year is unpadded and no zone suffix is appended, although the clock is UTC.
            TimeStamp = string.Format("{0}-{1}-{2}T{3}:{4}:{5}.{6}", now.Year.ToString(), now.Month.ToString("D2"), now.Day.ToString("D2"), now.Hour.ToString("D2"), now.Minute.ToString("D2"), now.Second.ToString("D2"), now.Millisecond.ToString("D3"));

            MajorType = major.ToString();
            MinorType = minorType;
            Event = eventName;
            // Factories already pass the state as a string, so this keeps it unchanged; StepStatus
            // values arrive by their enum names.
            EventState = eventState.ToString();
            Sender = "CL";
            LogVer = "1.1.0";
            AppVer = Version;
            Platform = AppEnvironment.Platform.ToString();
            DeviceId = AppEnvironment.DeviceCID;
            Site = ProjectExtensions.GetSiteName(AppEnvironment.CurrentSiteType);

            var userId = Singleton2<UserAccount>.Instance.GetUserId();
            var countryCode = Singleton2<UserAccount>.Instance.GetApiCountryCode();
            // The subdivision is looked up only for a non-blank, supported country code. Otherwise
            // it stays empty, and SetUser turns it into null.
            var countryState = string.Empty;
            if (!string.IsNullOrWhiteSpace(countryCode) && Singleton2<UserAccount>.Instance.IsSupportedCountry(countryCode))
                countryState = Singleton2<UserAccount>.Instance.GetCountrySubdivision();

            // Because this is the first AddText call, it also creates Data. A GcKey of -1 means
            // nothing is added.
            if (AppEnvironment.IsGameProcess() && AppEnvironment.GcKey != -1)
                AddText("GcKey", AppEnvironment.GcKey.ToString());

            // User may stay null here if both the id and the country code are blank.
            SetUser(userId, countryCode, countryState);

            // Net stays null when the server address is blank.
            SetIpAddress(AppEnvironment.ServerAddress.Value, AppEnvironment.ServerAddress.AddressFamily);
        }

        public RumLogData SetIpAddress(Affix ip, AddressFamily addressFamily)
        {
            if (string.IsNullOrWhiteSpace(ip))
                return this;

            Net = new NetworkInfo() { IP = ip, AddressFamily = addressFamily.ToString() };
            return this;
        }

        public RumLogData SetUser(Affix id, Affix countryCode, Affix countryState)
        {
            // If only one of id and country code is present, the blank inputs become null so they
            // drop out of the JSON. For example, id "" with country "US" gives a User holding just
            // CountryCode.
            if (string.IsNullOrWhiteSpace(id) && string.IsNullOrWhiteSpace(countryCode))
                return this;

            if (string.IsNullOrWhiteSpace(id))
                id = null;

            if (string.IsNullOrWhiteSpace(countryCode))
                countryCode = null;

            if (string.IsNullOrWhiteSpace(countryState))
                countryState = null;

            User = new UserInfo() { ID = id, CountryCode = countryCode, CountryState = countryState };
            return this;
        }

        #endregion // Static Method

        /// <summary>
        /// Leaves every serialized field null: no timestamp, no sender and no device details are
        /// filled in.
        /// </summary>
        public RumLogData()
        {
        }

        public RumLogData AddText(Affix key, Affix value)
        {
            // Data is created even when the value is then rejected, so a rejected first add still
            // serializes Data as an empty object.
            if (Data == null)
                Data = new JObject();

            // A key already present is never overwritten, and blank text is dropped.
            if (Data.ContainsKey(key) || string.IsNullOrWhiteSpace(value))
                return this;

            // "Type" is routed to the Type field instead of Data, so Data never holds a "Type"
            // entry through this method.
            if (key.Equals("Type"))
            {
                Type = value;
                return this;
            }

            // CRLF is reduced to LF first, so "a\r\nb" becomes "ab" with no stray carriage return.
            // A lone "\r" is kept.
            value = value.Replace("\r\n", "\n").Replace("\n", string.Empty);
            value = value.Length <= MaxMessageSize ? value : value.Substring(0, MaxMessageSize);
            Data.Add(key, value);

            return this;
        }

        public RumLogData AddJsonToken(Affix key, JToken value)
        {
            if (Data == null)
                Data = new JObject();

            // The token is stored as given, without the newline stripping or length cap that text
            // values get.
            if (Data.ContainsKey(key) || value == null)
                return this;

            Data.Add(key, value);
            return this;
        }

        public RumLogData AddEnum(Affix key, ApiClient.ErrorKind errorKind)
        {
            if (Data == null)
                Data = new JObject();

            // ErrorKind.None is not recorded; other kinds are stored as their integer value.
            if (Data.ContainsKey(key) || errorKind == ApiClient.ErrorKind.None)
                return this;

            Data.Add(key, (int)errorKind);
            return this;
        }

        public RumLogData SetPacket(object packet)
        {
            // A null packet leaves both Packet and Type unchanged.
            if (packet == null)
                return this;

            Packet = packet;
            return SetTypeName(packet.GetType());
        }

        public RumLogData SetTypeName(Type type)
        {
            // Overwrites any earlier Type, including one set through AddText, with the type's full
            // name.
            Type = type.ToString();
            return this;
        }

        public RumLogData SetMessage(Affix message) => AddText("Message", message);

        /// <summary>
        /// Captures the stack of the calling thread at the moment this is called.
        /// </summary>
        public RumLogData AddStackTrace() => AddText("Trace", Environment.StackTrace);

        public RumLogData AddExceptionDetail(Exception exception)
        {
            if (exception == null)
                return this;

            // The second call only takes effect if the first added nothing, that is, when
            // exception.ToString() is blank; otherwise the key already exists.
            AddText("Exception", exception.ToString());
            AddText("Exception", exception.StackTrace);

            return this;
        }

        public RumLogData AddData(Affix key, JObject data)
        {
            if (Data == null)
                Data = new JObject();

            if (Data.ContainsKey(key) || data == null)
                return this;

            Data.Add(key, data);
            return this;
        }

        public override string ToString()
        {
            // Without a Type the header has only category, minor type, event and state, and the
            // JSON covers the whole record.
            if (string.IsNullOrWhiteSpace(Type))
                return MajorType + "/" + MinorType + "  " + Event + " " + EventState + "\n" + JsonConvert.SerializeObject(this);

            // A "Uri" entry in Data is placed between the state and the type name in the header.
            if (Data != null && Data.TryGetValue("Uri", out var uri))
            {
                if (Packet == null)
                    return string.Format("{0}/{1}  {2} {3}   {4}     {5}\n{6}", MajorType, MinorType, Event, EventState, uri, Type, JsonConvert.SerializeObject(this));
                else
                    return string.Format("{0}/{1}  {2} {3}   {4}     {5}\n{6}", MajorType, MinorType, Event, EventState, uri, Type, JsonConvert.SerializeObject(Packet));
            }
            else
            {
                if (Packet == null)
                    return MajorType + "/" + MinorType + "  " + Event + " " + EventState + "     " + Type + "\n" + JsonConvert.SerializeObject(this);
                else
                    return MajorType + "/" + MinorType + "  " + Event + " " + EventState + "     " + Type + "\n" + JsonConvert.SerializeObject(Packet);
            }
        }

        /// <summary>
        /// The state defaults to Info here, whereas CreateEctLog defaults to None.
        /// </summary>
        public static RumLogData CreateWebViewLog(WebViewBackend kind, WebSignUpHost.SignUpEvent eventName, StepStatus state = StepStatus.Info)
        {
            return new RumLogData(LogCategory.WebView, kind.ToString(), eventName.ToString(), state.ToString());
        }

        public static RumLogData CreateAssetLog(AssetDefinitions.AssetLoaderType kind, AssetDefinitions.LoadStage eventName, StepStatus state)
        {
            return new RumLogData(LogCategory.Asset, kind.ToString(), eventName.ToString(), state.ToString());
        }

        public static RumLogData CreateEctEventLog(LoginSupport.LoginMode kind, LoginSupport.LoginStage eventName, StepStatus state)
        {
            return new RumLogData(LogCategory.Ect, kind.ToString(), eventName.ToString(), state.ToString());
        }

        public static RumLogData CreateLoginLog(LoginSupport.LoginMode kind, LoginSupport.LoginStage eventName, StepStatus state)
        {
            return new RumLogData(LogCategory.Login, kind.ToString(), eventName.ToString(), state.ToString());
        }

        public static RumLogData CreateSocketTypeLog(NetworkDefinitions.NetworkChannel kind, Affix typeName)
        {
            // Event and state are empty strings rather than null, so they still appear in the JSON
            // as "". The type name goes to the Type field through AddText.
            return new RumLogData(LogCategory.Socket, kind.ToString(), string.Empty, string.Empty)
                    .AddText("Type", typeName);
        }

        public static RumLogData CreateSocketEventLog(NetworkDefinitions.NetworkChannel kind, NetworkDefinitions.NetworkEvent eventName, StepStatus state)
        {
            return new RumLogData(LogCategory.Socket, kind.ToString(), eventName.ToString(), state.ToString());
        }

        public static RumLogData CreateInAppTraceLog(NetworkDefinitions.NetworkChannel kind, NetworkDefinitions.NetworkEvent eventName, StepStatus state)
        {
            return new RumLogData(LogCategory.InApp, kind.ToString(), eventName.ToString(), state.ToString());
        }

        public static RumLogData CreateApiLog(FeatureGroups.FeatureFlag minorType, FeatureGroups.RequestMethod eventName, StepStatus state)
        {
            return new RumLogData(LogCategory.Api, minorType.ToString(), eventName.ToString(), state.ToString());
        }

        public static RumLogData CreateHttpLog(FeatureGroups.RequestMethod eventName, StepStatus state)
        {
            // The minor type is fixed to the name of FeatureFlag.Api.
            return new RumLogData(LogCategory.Http, FeatureGroups.FeatureFlag.Api.ToString(), eventName.ToString(), state.ToString());
        }

        public static RumLogData CreateHttpLogForUrl(Affix minorType, FeatureGroups.RequestMethod eventName, StepStatus state)
        {
            // The caller's string is used as the minor type unchanged, and it is omitted from the
            // JSON if null.
            return new RumLogData(LogCategory.Http, minorType, eventName.ToString(), state.ToString());
        }

        public static RumLogData CreateHttpRequestLog(FeatureGroups.FeatureFlag kind, FeatureGroups.RequestMethod eventName, StepStatus state)
        {
            return new RumLogData(LogCategory.Http, kind.ToString(), eventName.ToString(), state.ToString());
        }

        public static RumLogData CreateInAppUiLog(LogEvent.RumCategory kind, LogEvent.RumAction eventName, StepStatus state)
        {
            return new RumLogData(LogCategory.InApp, kind.ToString(), eventName.ToString(), state.ToString());
        }

        public static RumLogData CreateUiLog(LogEvent.RumCategory kind, LogEvent.RumAction eventName, StepStatus state)
        {
            return new RumLogData(LogCategory.UI, kind.ToString(), eventName.ToString(), state.ToString());
        }

        public static RumLogData CreateEctLog(Diagnostics2.LogLevel kind, Diagnostics2.ReservedKind eventName, StepStatus state = StepStatus.None)
        {
            return new RumLogData(LogCategory.Ect, kind.ToString(), eventName.ToString(), state.ToString());
        }

        public static RumLogData CreateInAppEventLog(FeatureGroups.FeatureFlag kind, FeatureGroups.RequestMethod eventName, StepStatus state)
        {
            return new RumLogData(LogCategory.InApp, kind.ToString(), eventName.ToString(), state.ToString());
        }

        public static RumLogData CreateUiLog(FeatureGroups.FeatureFlag minorType, FeatureGroups.RequestMethod eventName, StepStatus state)
        {
            return new RumLogData(LogCategory.UI, minorType.ToString(), eventName.ToString(), state.ToString());
        }

        public static RumLogData CreateAppCoreEventLog(Lifecycle.LifeCycleKind kind, Lifecycle.InitStage eventName, StepStatus state)
        {
            return new RumLogData(LogCategory.AppCore, kind.ToString(), eventName.ToString(), state.ToString());
        }

        public static RumLogData CreateGameLogFromString(SeatRequestKinds.SeatRequestKind kind, Affix eventName, StepStatus state)
        {
            // The event name is taken as a raw string instead of an enum name.
            return new RumLogData(LogCategory.Game, kind.ToString(), eventName, state.ToString());
        }

        public static RumLogData CreateGameLog(SeatRequestKinds.SeatRequestKind kind, SeatRequestKinds.TableEntryKind eventName, StepStatus state)
        {
            return new RumLogData(LogCategory.Game, kind.ToString(), eventName.ToString(), state.ToString());
        }

        public static RumLogData CreateSlotCasinoLog(LobbyLinks.LinkTarget kind, LobbyLinks.UrlAction eventName, StepStatus state)
        {
            return new RumLogData(LogCategory.SlotCasino, kind.ToString(), eventName.ToString(), state.ToString());
        }

        public static RumLogData CreateInAppLog(Packets.ProductType2 kind, Packets.PurchaseCommand eventName, StepStatus state)
        {
            return new RumLogData(LogCategory.InApp, kind.ToString(), eventName.ToString(), state.ToString());
        }
    }
}
