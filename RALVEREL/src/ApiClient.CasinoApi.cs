/*
 * Builds the slot casino calls as JSON POSTs. A shared base request carries the user number and
 * session key and fixes the domain, path and certificate kind. Each concrete request adds a "p"
 * value naming the call: 1 for the lobby list and 2 for a launch. Each public method wraps one
 * request in PostJsonAsync and returns its ApiResult, while image fetches skip the endpoint and go
 * through SendRequestToUrl.
 */
using Cysharp.Threading.Tasks;
using Newtonsoft.Json;

/// <summary>
/// The slot casino API on /slotcasino: the lobby's game list, a game's launch link, and its images,
/// which load without the pinned certificate.
/// </summary>
public static partial class ApiClient
{
	public static class CasinoApi
	{
		private abstract class CasinoRequest : ApiRequest2
		{
			public long user_no;

			public string otp_login_session_key;

			public override ApiDomain DomainType => ApiDomain.Api;

			public override PathKind PathType => PathKind.SlotCasino;

			public override CertKind CertType => CertKind.PassWithPublicKey;

			protected CasinoRequest(long userNo, string sessionKey)
			{
				user_no = userNo;
				otp_login_session_key = sessionKey;
			}
		}

		public static class LobbyApi
		{
			private class LobbyRequest : CasinoRequest
			{
				public override string ApiName => "SlotCasinoLobby";

				/// <summary>
				/// Read-only and constant for each class, yet still sent under the key "p" because
				/// of the attribute.
				/// </summary>
				[JsonProperty("p")]
				public int Kind => 1;

				public LobbyRequest(long userNo, string sessionKey) : base(userNo, sessionKey) { }
			}

			public class LobbyResponse : ApiResponse2
			{
				/// <summary>
				/// The code and both arrays start non-null, so a reply that omits them leaves empty
				/// values rather than null.
				/// </summary>
				public string code = string.Empty;

				public SlotCasinoLobbyItemInfo[] slotGames = new SlotCasinoLobbyItemInfo[0];

				public SlotCasinoLobbyItemInfo[] casinoGames = new SlotCasinoLobbyItemInfo[0];
			}

			public static UniTask<ApiResult<LobbyResponse>> RequestGameList(long userNo, string sessionKey, bool showLoading = false)
			{
				return PostJsonAsync<LobbyRequest, LobbyResponse>(new LobbyRequest(userNo, sessionKey), showLoading, "PostAsync");
			}
		}

		public static class LaunchApi
		{
			private class LaunchRequest : CasinoRequest
			{
				public override string ApiName => "SlotCasinoLaunch";

				[JsonProperty("p")]
				public int Kind => 2;

				public int gameid;

				public LaunchRequest(int gameId, long userNo, string sessionKey) : base(userNo, sessionKey)
				{
					gameid = gameId;
				}
			}

			public class LaunchResponse : ApiResponse2
			{
				public string code = string.Empty;

				public string launchurl = string.Empty;
			}

			public static UniTask<ApiResult<LaunchResponse>> RequestLaunchUrl(int gameId, long userNo, string sessionKey, bool showLoading = false)
			{
				return PostJsonAsync<LaunchRequest, LaunchResponse>(new LaunchRequest(gameId, userNo, sessionKey), showLoading, "PostAsync");
			}
		}

		public static class CertificateApi
		{
			/// <summary>
			/// No form is passed, so this is a single GET with a 20-second timeout, and the result
			/// is an untyped ApiOutcome rather than a parsed response.
			/// </summary>
			public static UniTask<ApiOutcome> RequestInsecure(string url)
			{
				return SendRequestToUrl(url, null, false, "RequestInsecure");
			}
		}
	}
}
