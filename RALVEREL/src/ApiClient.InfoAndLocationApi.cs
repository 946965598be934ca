/*
 * Holds wire-format data types and thin request wrappers inside ApiClient: membership accessors,
 * slot-casino lobby and maintenance records, poker blind and BBJ records mapped to short JSON
 * keys, and the Send, LocationInfo and SaveIp calls plus a login call. Each of the three request
 * classes shown fixes its endpoint through ApiName, DomainType, PathType and CertType overrides.
 * Its static method builds one request and passes it, with a silent flag and the string
 * "PostAsync", to PostJsonAsync. The login call sends its request through PostFormAsync instead.
 * No state is shared between the calls beyond what those helpers keep.
 */
using System;
using Cysharp.Threading.Tasks;
using Newtonsoft.Json;
using UnityEngine;

public static partial class ApiClient
{
	public partial class SendMembershipInfo
	{
		/// <summary>
		/// Passes straight through to gradeValue with no range check, so any int, including zero or
		/// negative, is stored as given.
		/// </summary>
		public int grade
		{
			get
			{
				return gradeValue;
			}
			set
			{
				gradeValue = value;
			}
		}

		public int jewel
		{
			get
			{
				return jewelValue;
			}
			set
			{
				jewelValue = value;
			}
		}

		public int gp_no
		{
			get
			{
				return gpNoValue;
			}
			set
			{
				gpNoValue = value;
			}
		}
	}

    /// <summary>
    /// start and end stay raw strings; nothing here parses them or checks that start comes before
    /// end.
    /// </summary>
    [Serializable]
    public class SlotCasinoGameMaintenancePeriod
    {
        public string start;

        public string end;
    }

    [Serializable]
    public class SlotCasinoGameMaintenanceInfo
    {
        public int id;

        public SlotCasinoGameMaintenancePeriod period;

        public string message;
    }

    [Serializable]
    public class SlotCasinoLobbyItemInfo
    {
        public string name
        {
            get
            {
                return nameValue;
            }
            set
            {
                nameValue = value;
            }
        }

        /// <summary>
        /// Defaults to an empty string so a lobby item built without JSON input never holds null
        /// here.
        /// </summary>
        public string gamecode { get; set; } = string.Empty;

        private string nameValue = string.Empty;

        private string imageUrlValue = string.Empty;

        /// <summary>
        /// betMin and betMax are independent longs; nothing here enforces betMin &lt;= betMax.
        /// </summary>
        public long betMin { get; set; }

        private long betMaxValue;

        public string imageurl2 { get; set; } = string.Empty;

        /// <summary>
        /// Starts as an empty array so callers can loop over maintenances when the JSON omits the
        /// key. An explicit JSON null still reaches the setter and replaces it with null under
        /// Json.NET's default null handling.
        /// </summary>
        private SlotCasinoGameMaintenanceInfo[] maintenancesValue = new SlotCasinoGameMaintenanceInfo[0];

        public string imageurl
        {
            get
            {
                return imageUrlValue;
            }
            set
            {
                imageUrlValue = value;
            }
        }

        public long betMax
        {
            get
            {
                return betMaxValue;
            }
            set
            {
                betMaxValue = value;
            }
        }

        public int displayorder { get; set; }

        public int gameid { get; set; }

        public SlotCasinoGameMaintenanceInfo[] maintenances
        {
            get
            {
                return maintenancesValue;
            }
            set
            {
                maintenancesValue = value;
            }
        }
    }

    [Serializable]
    public class BlindInfo
    {
        /// <summary>
        /// The JsonProperty names, not the C# property names, set the wire keys: "ty", "bb" and
        /// "sb". A property can be renamed freely, but changing an attribute string changes what is
        /// read and written.
        /// </summary>
        [JsonProperty("ty")]
        public string BlindType
        {
            get
            {
                return blindTypeValue;
            }
            set
            {
                blindTypeValue = value;
            }
        }

        private string blindTypeValue = string.Empty;

        private int smallBlindValue;

        private int bigBlindValue;

        [JsonProperty("bb")]
        public int BigBlind
        {
            get
            {
                return bigBlindValue;
            }
            set
            {
                bigBlindValue = value;
            }
        }

        [JsonProperty("sb")]
        public int SmallBlind
        {
            get
            {
                return smallBlindValue;
            }
            set
            {
                smallBlindValue = value;
            }
        }
    }

    [Serializable]
    public class ButtonBlindInfo
    {
        /// <summary>
        /// Uses the same "bb" key as BlindInfo.BigBlind but stores it under the name BlindValue.
        /// </summary>
        [JsonProperty("bb")]
        public int BlindValue
        {
            get
            {
                return blindAmount;
            }
            set
            {
                blindAmount = value;
            }
        }

        [JsonProperty("ty")]
        public string ButtonType
        {
            get
            {
                return buttonTypeValue;
            }
            set
            {
                buttonTypeValue = value;
            }
        }

        private string buttonTypeValue = string.Empty;

        private int blindAmount;
    }

    [Serializable]
    public class BBJTrigger
    {
        /// <summary>
        /// The f1 to f4 keys are bound by attribute, not by position. f1 is Threshold, f2 is
        /// Multiplier, f3 is this string and f4 is Count. Reordering the properties has no effect
        /// on the mapping.
        /// </summary>
        [JsonProperty("f3")]
        public string Description2
        {
            get
            {
                return descriptionValue;
            }
            set
            {
                descriptionValue = value;
            }
        }

        private string descriptionValue = string.Empty;

        private int numberValue;

        private int thresholdValue;

        private int countValue;

        private int multiplierValue;

        /// <summary>
        /// Bound to "no", the same key that BBJPayout uses for Rank.
        /// </summary>
        [JsonProperty("no")]
        public int Number
        {
            get
            {
                return numberValue;
            }
            set
            {
                numberValue = value;
            }
        }

        [JsonProperty("f1")]
        public int Threshold
        {
            get
            {
                return thresholdValue;
            }
            set
            {
                thresholdValue = value;
            }
        }

        [JsonProperty("f2")]
        public int Multiplier
        {
            get
            {
                return multiplierValue;
            }
            set
            {
                multiplierValue = value;
            }
        }

        [JsonProperty("f4")]
        public int Count
        {
            get
            {
                return countValue;
            }
            set
            {
                countValue = value;
            }
        }
    }

    /// <summary>
    /// The fields mix int and long. Rank, BonusBase and SideBet are ints, while Total, Winnings,
    /// Reward and FixedPayout are longs, so larger JSON numbers fit only in the long fields.
    /// </summary>
    [Serializable]
    public class BBJPayout
    {
        [JsonProperty("no")]
        public int Rank { get; set; }

        private int sideBetValue;

        private long fixedPayoutValue;

        private long totalValue;

        [JsonProperty("o")]
        public long Total
        {
            get
            {
                return totalValue;
            }
            set
            {
                totalValue = value;
            }
        }

        [JsonProperty("ebb")]
        public int BonusBase { get; set; }

        [JsonProperty("w")]
        public long Winnings { get; set; }

        [JsonProperty("r")]
        public long Reward { get; set; }

        [JsonProperty("sbb")]
        public int SideBet
        {
            get
            {
                return sideBetValue;
            }
            set
            {
                sideBetValue = value;
            }
        }

        [JsonProperty("fbb")]
        public long FixedPayout
        {
            get
            {
                return fixedPayoutValue;
            }
            set
            {
                fixedPayoutValue = value;
            }
        }
    }
	
	public static class MembershipApi
	{
		public static class SendApi
		{
			/// <summary>
			/// Unlike the location requests, this one overrides ToJson, targets ApiDomain.ApiV2 and
			/// PathKind.BI, and uses the PassWithPublicKey certificate kind.
			/// </summary>
			private class SendRequest : ApiRequest2
			{
				private ClientInfo2 payloadValue;

				public override string ApiName => "Send";

				public ClientInfo2 loadData
				{
					get
					{
						return payloadValue;
					}
					set
					{
						payloadValue = value;
					}
				}

				public override ApiDomain DomainType => ApiDomain.ApiV2;

				public override PathKind PathType => PathKind.BI;

				public override CertKind CertType => CertKind.PassWithPublicKey;

				public SendRequest(ClientInfo2 loadData)
				{
					this.loadData = loadData;
				}

				/// <summary>
				/// Serializes twice. loadData becomes a JSON string, and that string is then
				/// wrapped as the json field. A payload of {"a":1} therefore goes out as
				/// {"json":"{\"a\":1}"}, and the server receives the client info as an escaped
				/// string, not as a nested object.
				/// </summary>
				public override string ToJson()
				{
					return JsonConvert.SerializeObject(new SendRequestBody
					{
						json = JsonConvert.SerializeObject(loadData)
					});
				}

				public class SendRequestBody
				{
					public string json;
				}
			}

			public class SendResponse : ApiResponse2
			{
			}

			/// <summary>
			/// The silent flag is always passed as false, so a caller cannot suppress the failure
			/// handling for this call.
			/// </summary>
			public static UniTask<ApiResult<SendResponse>> SendAsync(ClientInfo2 clientInfo)
			{
				return PostJsonAsync<SendRequest, SendResponse>(new SendRequest(clientInfo), false, "PostAsync");
			}
		}
	}

	public static class LocationApi
	{
		public static class LocationInfoApi
		{
			private class LocationInfoRequest : ApiRequest2
			{
				private string keyValue;

				public override string ApiName => "LocationInfo";

				/// <summary>
				/// Set only through the constructor in this file; the key is forwarded as given,
				/// with no null or empty check.
				/// </summary>
				public string c_key
				{
					get
					{
						return keyValue;
					}
					set
					{
						keyValue = value;
					}
				}

				/// <summary>
				/// Read-only and fixed at 8 with no setter. Json.NET writes it under the key "p",
				/// so every LocationInfo request carries the same value.
				/// </summary>
				[JsonProperty("p")]
				public int Limit => 8;

				public override ApiDomain DomainType => ApiDomain.Api;

				public override PathKind PathType => PathKind.ClientIp;

				/// <summary>
				/// Both location requests use CertKind.None and PathKind.ClientIp, unlike the
				/// membership Send request.
				/// </summary>
				public override CertKind CertType => CertKind.None;

				public LocationInfoRequest(string c_key)
				{
					this.c_key = c_key;
				}
			}

			public class LocationInfoResponse : ApiResponse2
			{
				/// <summary>
				/// Every string field starts as empty, so a response missing a key yields "" rather
				/// than null unless the JSON sends an explicit null.
				/// </summary>
				private string countryValue = string.Empty;

				private string countryNameValue = string.Empty;

				public string country
				{
					get
					{
						return countryValue;
					}
					set
					{
						countryValue = value;
					}
				}

				private string latitudeValue = string.Empty;

				private string longitudeValue = string.Empty;

				public string subdivision { get; set; } = string.Empty;

				private string clientIpValue = string.Empty;

				private string stateValue = string.Empty;

				private string subdivisionCodeValue = string.Empty;

				public string subdivision_cd
				{
					get
					{
						return subdivisionCodeValue;
					}
					set
					{
						subdivisionCodeValue = value;
					}
				}

				public string country_nm
				{
					get
					{
						return countryNameValue;
					}
					set
					{
						countryNameValue = value;
					}
				}

				public string longitude
				{
					get
					{
						return longitudeValue;
					}
					set
					{
						longitudeValue = value;
					}
				}

				public string state
				{
					get
					{
						return stateValue;
					}
					set
					{
						stateValue = value;
					}
				}

				public string clientip
				{
					get
					{
						return clientIpValue;
					}
					set
					{
						clientIpValue = value;
					}
				}

				/// <summary>
				/// latitude and longitude are kept as strings, so a caller must parse them before
				/// doing any numeric work.
				/// </summary>
				public string latitude
				{
					get
					{
						return latitudeValue;
					}
					set
					{
						latitudeValue = value;
					}
				}
			}

			/// <summary>
			/// silent defaults to false; passing true is forwarded to PostJsonAsync unchanged.
			/// </summary>
			public static UniTask<ApiResult<LocationInfoResponse>> RequestAsync(string c_key, bool silent = false)
			{
				return PostJsonAsync<LocationInfoRequest, LocationInfoResponse>(new LocationInfoRequest(c_key), silent, "PostAsync");
			}
		}

		public static class SaveIpApi
		{
			private class SaveIpRequest : ApiRequest2
			{
				private long userNoValue;

				private string sessionKeyValue = string.Empty;

				/// <summary>
				/// Filled from Unity's Application.version when the request object is constructed,
				/// so each SaveIp request reports the running build without the caller supplying
				/// it.
				/// </summary>
				private string appVersionValue = Application.version;

				public override string ApiName => "SaveIp";

				public string otp_login_session_key
				{
					get
					{
						return sessionKeyValue;
					}
					set
					{
						sessionKeyValue = value;
					}
				}

				public override ApiDomain DomainType => ApiDomain.Api;

				/// <summary>
				/// Fixed at 7 for SaveIp, where LocationInfo uses 8. Both are written under the
				/// same "p" key.
				/// </summary>
				[JsonProperty("p")]
				public int Limit => 7;

				public long user_no
				{
					get
					{
						return userNoValue;
					}
					set
					{
						userNoValue = value;
					}
				}

				public string app_version
				{
					get
					{
						return appVersionValue;
					}
					set
					{
						appVersionValue = value;
					}
				}

				public override PathKind PathType => PathKind.ClientIp;

				public override CertKind CertType => CertKind.None;

				/// <summary>
				/// Takes only the user number and session key; app_version keeps the
				/// Application.version value set by its field initializer.
				/// </summary>
				public SaveIpRequest(long user_no, string otp_login_session_key)
				{
					this.user_no = user_no;
					this.otp_login_session_key = otp_login_session_key;
				}
			}

			public class SaveIpResponse : ApiResponse2
			{
			}

			/// <summary>
			/// Builds a new request on each call, so nothing is cached between SaveIp calls. The
			/// session key is forwarded without validation.
			/// </summary>
			public static UniTask<ApiResult<SaveIpResponse>> SaveIpAsync(long userNo, string sessionKey, bool silent = false)
			{
				return PostJsonAsync<SaveIpRequest, SaveIpResponse>(new SaveIpRequest(userNo, sessionKey), silent, "PostAsync");
			}
		}
	}

	public static partial class BillingApi
	{
		public static partial class LogApi
		{
			/// <summary>
			/// Unlike the JSON calls in this file, the key, payload and type go through
			/// PostFormAsync, so LoginRequest is sent as a form post.
			/// </summary>
			public static UniTask<ApiResult<LoginResponse>> LoginAsync(string key, string payload, int type, bool silent = false)
			{
				// Passes silent through, so a caller can suppress whatever user-facing handling
				// PostJsonAsync and PostFormAsync apply on failure.
				return PostFormAsync<LoginRequest, LoginResponse>(new LoginRequest(key, payload, type), silent, "PostAsync");
			}
		}
	}
}
