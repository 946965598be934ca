/// <summary>
/// Builds analytics events made of a name and a string-to-string parameter dictionary. A caller
/// gets a builder from one of the static Create methods, which fixes the event name and pre-fills
/// "device_id" and "site". The caller then chains With/Add calls and finishes with one of the Build
/// methods. Keys that are null or whitespace are ignored everywhere, and null values are stored as
/// empty strings. Some add methods overwrite an existing key and others keep the first value.
/// </summary>
public class AnalyticsEvents {
	public readonly string EventName;
	public readonly System.Collections.Generic.Dictionary<string, string> Dict;
	
	/// <summary>
	/// Stores the dictionary reference as given. Every Build method passes the builder's own _dict,
	/// so the event and its builder share one dictionary, and later adds on the builder show up in
	/// the event's Dict.
	/// </summary>
	private AnalyticsEvents(string eventName, System.Collections.Generic.Dictionary<string, string> parameters) { 
		EventName = eventName;
		Dict = parameters; 
	}
	
	public class AnalyticsEventBuilder {
		private readonly string _id;
		private readonly System.Collections.Generic.Dictionary<string, string> _dict = new System.Collections.Generic.Dictionary<string, string>();

		private AnalyticsEventBuilder(string id) {
			this._id = id;
			
			// Runs before the caller can add anything. A later AddParameter can overwrite these
			// two keys, but AddParameters and the IfAbsent/Safe methods leave them as they are.
			this.AddParameter("device_id", AppEnvironment.DeviceCID);
			// The site name is looked up in AppEnvironment.SiteNames using the current site type
			// as the key.
			this.AddParameter("site", AppEnvironment.SiteNames[AppEnvironment.CurrentSiteType]);
		}

		public AnalyticsEvents Build() {
			return new
				AnalyticsEvents(_id, _dict);
		}
		
		public AnalyticsEvents BuildCopy() {
			return new
				AnalyticsEvents(_id, _dict);
		}

		public AnalyticsEvents BuildSnapshot() {
			return new
				AnalyticsEvents(_id, _dict);
		}
		
		public static AnalyticsEvents.AnalyticsEventBuilder CreateV() {
			return new 
				AnalyticsEventBuilder("v");
		}
		public static AnalyticsEvents.AnalyticsEventBuilder CreateVersionV() {
			return new 
				AnalyticsEventBuilder("v");
		}
		public static AnalyticsEvents.AnalyticsEventBuilder CreateVm() {
			return new 
				AnalyticsEvents.AnalyticsEventBuilder("vm"); 
		}
		public static AnalyticsEvents.AnalyticsEventBuilder CreateLogin() {
			return new 
				AnalyticsEventBuilder("login");
		}
		public static AnalyticsEvents.AnalyticsEventBuilder CreateSignup() {
			return new 
				AnalyticsEventBuilder("signup");
		}
		
		public static AnalyticsEvents.AnalyticsEventBuilder CreateAppInstall() { 
			return new 
				AnalyticsEventBuilder("app_install"); 
		}
		public static AnalyticsEvents.AnalyticsEventBuilder CreateVmDefault() { 
			return new 
				AnalyticsEventBuilder("vm"); 
		}
		
		public static AnalyticsEvents.AnalyticsEventBuilder CreateDash() {
			return new 
				AnalyticsEvents.AnalyticsEventBuilder("-");
		}
		public static AnalyticsEvents.AnalyticsEventBuilder CreateOpen() {
			return new 
				AnalyticsEvents.AnalyticsEventBuilder("open");
		}
		public static AnalyticsEvents.AnalyticsEventBuilder CreateAac() {
			return new 
				AnalyticsEvents.AnalyticsEventBuilder(".AAC");
		}
		
		public AnalyticsEvents BuildFinal() {
			return new 
				AnalyticsEvents(_id, _dict);
		}
		
		/// <summary>
		/// "user_email"
		/// </summary>
		public AnalyticsEvents.AnalyticsEventBuilder WithUserEmail(string value) {
			return AddParameter("user_email", value);
		}

		public AnalyticsEvents.AnalyticsEventBuilder WithAdTracking(string value) {
			return AddParameter("ad_tracking", value);
		}

		public AnalyticsEvents.AnalyticsEventBuilder WithAdvertisingId(string value) {
			return AddParameter("advertising_id", value);
		}

		/// <summary>
		/// Merges with AddParameterSafe, so keys already present win. For example, passing
		/// {"device_id": "x"} keeps the device_id set in the constructor. A null dictionary is a
		/// no-op.
		/// </summary>
		public AnalyticsEvents.AnalyticsEventBuilder AddParameters(System.Collections.Generic.Dictionary<string, string> parameters) { 
			if (parameters == null) {
				return this;
			}
			foreach (System.Collections.Generic.KeyValuePair<string, string> b in parameters) {
				AddParameterSafe(b.Key, b.Value);
			}

			return this;
		}
        
		/// <summary>
		/// Has the same keep-first merge behaviour as AddParameters, routed through
		/// AddParameterIfAbsent.
		/// </summary>
		public AnalyticsEvents.AnalyticsEventBuilder AddParametersIfAbsent(System.Collections.Generic.Dictionary<string, string> parameters) { 
			if (parameters == null) {
				return this;
			}
			foreach (System.Collections.Generic.KeyValuePair<string, string> b in parameters) {
				AddParameterIfAbsent(b.Key, b.Value);
			}

			return this;
		}

		public AnalyticsEvents.AnalyticsEventBuilder WithD2(string value) {
			return AddParameter("D2", value);
		}

		public AnalyticsEvents.AnalyticsEventBuilder WithVmTag(string value) {
			return AddParameterNullSafe("vm", value);
		}
		public AnalyticsEvents.AnalyticsEventBuilder WithExtensionXht(string value) {
			return AddParameterNullSafe(".xht", value);
		}
		public AnalyticsEvents.AnalyticsEventBuilder WithOctetStreamType(string value) {
			return AddParameterNullSafe("application/octet-stream", value);
		}
		public AnalyticsEvents.AnalyticsEventBuilder WithEmptyKey(string value) {
			return AddParameterNullSafe("", value);
		}
		/// <summary>
		/// "signnup_type"
		/// </summary>
		public AnalyticsEvents.AnalyticsEventBuilder WithSignupType(string value) {
			return AddParameter("signnup_type", value);
		}
		public AnalyticsEvents.AnalyticsEventBuilder WithGgpassId(string value) {
			return AddParameter("ggpass_id", value);
		}

		public AnalyticsEvents.AnalyticsEventBuilder WithReferer(string value) {
			return AddParameter("referer", value);
		}

		/// <summary>
		/// Last write wins. Calling it twice with key "referer" keeps the second value. A null
		/// value becomes "" so the dictionary never holds null.
		/// </summary>
		public AnalyticsEvents.AnalyticsEventBuilder AddParameter(string key, string value) {
			if (string.IsNullOrWhiteSpace(key)) {
				return this;
			}
			
			if (value == null) {
				value = string.Empty;
			}
			
			_dict[key] = value;
			return this;
		}

		/// <summary>
		/// Its body matches AddParameter, so it also overwrites existing keys.
		/// </summary>
		public AnalyticsEvents.AnalyticsEventBuilder AddParameterNullSafe(string key, string value) {
			if (string.IsNullOrWhiteSpace(key)) {
				return this;
			}
			
			if (value == null) {
				value = string.Empty;
			}
			
			_dict[key] = value;
			return this;
		}
		
		/// <summary>
		/// Keeps the first value. The ContainsKey check comes before Dictionary.Add, which would
		/// throw on a duplicate key.
		/// </summary>
		public AnalyticsEvents.AnalyticsEventBuilder AddParameterIfAbsent(string key, string value) {
			if (string.IsNullOrWhiteSpace(key)) {
				return this;
			}

			if (_dict.ContainsKey(key)) {
				return this;
			}
			
			if (value == null) {
				value = string.Empty;
			}
			
			_dict.Add(key, value);
			return this;
		}
		
		/// <summary>
		/// Same keep-first rule and duplicate guard as AddParameterIfAbsent. AddParameters relies
		/// on it so that it never replaces keys already set.
		/// </summary>
		public AnalyticsEvents.AnalyticsEventBuilder AddParameterSafe(string key, string value) {
			if (string.IsNullOrWhiteSpace(key)) {
				return this;
			}

			if (_dict.ContainsKey(key)) {
				return this;
			}
			
			if (value == null) {
				value = string.Empty;
			}
			
			_dict.Add(key, value);
			return this;
		}

		/// <summary>
		/// "table_no"
		/// </summary>
		public AnalyticsEvents.AnalyticsEventBuilder WithTableNo(string value) {
			return AddParameter("table_no", value);
		}
	}
}
