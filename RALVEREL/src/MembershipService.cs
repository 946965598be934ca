/*
 * Wraps the app's web API calls in one singleton: client configuration at startup, KYC and image
 * uploads, membership and buy-in data, avatar lists, support inquiries, log posts and maintenance
 * checks. FetchClientConfig is the hub: it retries the config request, then pushes the response
 * into localization, domains, networking, purchase and data managers. It also stores the versions
 * that UpdateClubMembership and RefreshSendMembership compare against their cached copies, so
 * those calls depend on it having run first. When the config request fails, control moves to
 * SetClientConfigFailCode and then CheckMaintenanceAndComplete. That path downloads a maintenance
 * window and either shows the maintenance popup or tells the start screen to finish with a failed
 * API state.
 */
#define RALVEREL_ANALYTICS

using System;
using System.Collections.Generic;
using System.IO;
using Cysharp.Threading.Tasks;
using Newtonsoft.Json;
using UnityEngine;
using UnityEngine.Networking;
using Loxodon.Framework.Services;
using RALVEREL;

public class MembershipService : Singleton2<MembershipService>
{
	/// <summary>
	/// PrefsStore key for the shop_m version that the cached club membership list was fetched
	/// under.
	/// </summary>
	public const string KEY_MEMBERSHIP_VERSION = "MemberShip_version";
	/// <summary>
	/// PrefsStore key for the club membership list, stored as JSON.
	/// </summary>
	public const string KEY_MEMBERSHIP_INFO = "MemberShip_info";

	/// <summary>
	/// Counter sent with each subscription history post; it wraps back to 0 before it can leave the
	/// int range.
	/// </summary>
	private long _subsIndexKey;
	/// <summary>
	/// Set while a club membership request is running and left set after a success, so
	/// UpdateClubMembership fetches at most once per instance unless a request fails.
	/// </summary>
	private bool _isClubMembershipUpdated;
	/// <summary>
	/// Indexed by the values in SubmitUserInfo's uploadFileTypes, so valid types are 0 to 3.
	/// </summary>
	private readonly string[] _keyImageTypeNames = new[] {
		"identity",
		"driver",
		"passport",
		"residency"
	};

	/// <summary>
	/// Server-side send-membership version from the last successful FetchClientConfig; it stays 0
	/// until then.
	/// </summary>
	int _sendMembershipSvVersion = 0;
	/// <summary>
	/// Persisted version of the cached send-membership response; RefreshSendMembership refetches
	/// when the server version is greater.
	/// </summary>
	IntSetting _sendMembershipApiVersion = new IntSetting(() => { return "Send_MemberShip_APIKey"; }, true, 0);
	/// <summary>
	/// Persisted raw response text of the last successful send-membership request, parsed again on
	/// later runs instead of calling the API.
	/// </summary>
	StringPreference _sendMembershipJsonString = new StringPreference(() => { return "Send_MemberShip_Json"; }, true, string.Empty);

	private string _maintenanceStart = string.Empty;
	private int _clubMembershipApiVersion;

	/// <summary>
	/// Left unchanged on success; on failure it holds 1001, 1002 or 1003 for transport errors, or
	/// the server's nonzero result code.
	/// </summary>
	public int ClientConfigFailCode { get; private set; }

	public int MaintenanceYn { get; set; }
	public string MaintenanceMsg { get; private set; } = string.Empty;
	public string MaintenanceStart { get { return _maintenanceStart; } private set { _maintenanceStart = value; } }
	public string MaintenanceEnd { get; private set; } = string.Empty;

	public string WebApkFileName { get; private set; }

	public int ClubMembershipApiVersion { get { return _clubMembershipApiVersion; } private set { _clubMembershipApiVersion = value; } }

	private static string GetLanguageKey(LanguageCode language) { return "eng"; }

#region Network API

	/// <summary>
	/// Builds one multipart payload per file and submits it with the current user number and
	/// session key. uploadFileTypes must have at least as many entries as uploadFiles, each from 0
	/// to 3. The part and file name come from the type name plus the file's extension: type 2 with
	/// "x/id.png" gives part "passport" and file "passport.png". File.ReadAllBytes throws if a path
	/// cannot be read.
	/// </summary>
	public async UniTask<ApiClient.ApiResult<ApiClient.KycApi.KycSubmission.KycSubmissionResponse>> SubmitUserInfo(string userName, string country, string address1, string address2, string birth, List<int> uploadFileTypes, List<string> uploadFiles)
	{
		List<ApiClient.BinaryPayload> uploadFileList = new List<ApiClient.BinaryPayload>();
		if (null != uploadFiles)
		{
			for (int i = 0, c = uploadFiles.Count; i < c; ++i)
			{
				MimeTypeResolver.TryGetMimeType(uploadFiles[i], out string contentType);
				byte[] contents = File.ReadAllBytes(uploadFiles[i]);

				uploadFileList.Add(new ApiClient.BinaryPayload(_keyImageTypeNames[uploadFileTypes[i]], contents, _keyImageTypeNames[uploadFileTypes[i]] + Path.GetExtension(uploadFiles[i]), contentType));
			}
		}

		return await ApiClient.KycApi.KycSubmission.UploadKycAsync(Singleton2<UserAccount>.Instance.GetUserNo().ToString(), Singleton2<LoginManager>.Instance.SessionKey, userName, country, address1, address2, birth, uploadFileList.ToArray(), true);
	}

	/// <summary>
	/// Fire-and-forget post of a subscription event. The counter is incremented before each send,
	/// so the first call sends 1. When the increment reaches 2140000000 the counter resets and that
	/// call sends 0, which keeps the int cast valid.
	/// </summary>
	public async UniTaskVoid SendErrorLog(long userNo, string logType, int platform, string guid, string productId, string orderId, string token, string tokenBefore, string expdtStr, string sbscPurchaseKey, string errStr, string log)
	{
		long appVer = 2140000000;
		if (appVer <= ++_subsIndexKey)
		{
			_subsIndexKey = 0;
		}
		await ApiClient.BillingApi.SubscriptionApi.PostSubscriptionHistory(platform.ToString(), logType, guid, userNo.ToString(), productId, orderId, token, tokenBefore, log, expdtStr, sbscPurchaseKey, errStr, (int)_subsIndexKey, false);
	}

	/// <summary>
	/// Requests the client config, retrying as ShouldRetryClientInfo decides. A failure records the
	/// fail code, starts the maintenance check without awaiting it, and returns the failed result.
	/// A success copies the response fields into this service and other managers before returning.
	/// </summary>
	public async UniTask<ApiClient.ApiResult<ApiClient.Endpoints.ClientInfoApi.ClientInfoResponse>> FetchClientConfig()
	{
		Singleton2<AnalyticsManager>.Instance.TrackEvent(new AnalyticsEvent2(AnalyticsEvent2.AnalyticsEventType.api_call_conf1, null));

		int retryCount = 0;
		ApiClient.ApiResult<ApiClient.Endpoints.ClientInfoApi.ClientInfoResponse> result = null;
		bool isRetry = false;

		do
		{
			retryCount += 1;
			result = await ApiClient.Endpoints.ClientInfoApi.PostClientInfo((byte)AppEnvironment.Platform, AppEnvironment.DeviceCID, 0, false);

			isRetry = ShouldRetryClientInfo(result, retryCount);
		}
		while (isRetry);

		// Both transport failure and a nonzero server result count as failure here.
		if (!result.IsSucceeded || result.Resp.result != 0)
		{
			SetClientConfigFailCode(result);
			// Not awaited, so the caller gets the failed result back while the maintenance
			// download is still running.
			CheckMaintenanceAndComplete().Forget();
			return result;
		}

		ApiClient.Endpoints.ClientInfoApi.ClientInfoResponse response = result.Resp;

		// An empty csv_v2 becomes version 0; a non-numeric value makes Convert.ToInt64 throw.
		Singleton2<LocalizationManager>.Instance.CsvVersion = Convert.ToInt64(string.IsNullOrEmpty(response.csv_v2) ? "0" : response.csv_v2);
		Singleton2<LocalizationManager>.Instance.DownloadFileName = response.Csv;

		// Without the downloaded localization file, the stored version is cleared so it no longer
		// matches what is on disk.
		if (false == LocalizationLoader.ExternalFileExists())
		{
			LocalizationLoader.ClearVersion();
		}

		ApiClient.Domains.SetExternalUrls(response.web_url, response.web_url2, response.ggpassavatar_url);

		if (!response.cdn_ssl_yn)
		{
			ApiClient.Domains.ResetAkamaiState();
		}

		MaintenanceYn = response.MYn;
		MaintenanceMsg = response.m_msg;
		MaintenanceStart = response.m_start;
		MaintenanceEnd = response.m_end;
		WebApkFileName = response.Apk;
		_sendMembershipSvVersion = response.v_send_membership;
		// Rewards are cleared here rather than in RefreshSendMembership, which only adds to them.
		RALVEREL.DataManager.SendMembership.ClearRewards();
		ClubMembershipApiVersion = response.shop_m;
		Singleton2<AssetBundleManager>.Instance.BundleVersion = response.v_brand;
		RALVEREL.FSMonoSingleton<RALVEREL.DataManager>.Instance.ShowRedeemBtn = response.redeem_yn;
		ContextHelper.GetServiceContainer().Resolve<EventLobbyModel>().Model.ShowSlotCasinoButton = response.casinobtn_yn;
		RALVEREL.FSMonoSingleton<RALVEREL.DataManager>.Instance.PokerCraftBtn = response.pokercraftbtn_yn;
		RALVEREL.FSMonoSingleton<RALVEREL.DataManager>.Instance.PokerCraftUrl = response.pokercraft_url;
		NetworkHub.Reconnect(response.alive_send_ms, response.alive_expire_ms, response.turning_send, response.turning_send_ms);
		Singleton2<PurchaseManager>.Instance.UpdateCatalog(response.ConfigGroups, response.list2, response.list3);
		UpdateLoginServer(response.LsIp, response.ls_dns_yn, response.ls_port, response.LsIp2);
		Singleton2<NetworkTestScheduler>.Instance.ConfigureSocketTest(response.ls_port, response.alive_send_ms, response.alive_expire_ms, response.turning_send, response.turning_send_ms);
		Singleton2<NetworkTestScheduler>.Instance.Activated = response.RumYn;
		Singleton2<NetworkTestScheduler>.Instance.CoolTimeSec = response.rum_sec;

		return result;
	}

	public async UniTask<ApiClient.ApiResult<ApiClient.SessionResponse>> GetSnsLoginResult(string url_)
	{
		return await ApiClient.GetFromUrl<ApiClient.SessionResponse>(url_, null, false, "SnsLoginResultAsync");
	}

	/// <summary>
	/// Skips the request when a stored list matches the current shop_m version; a version of -1
	/// never matches, so it always passes to the in-flight check. On success it stores the version
	/// and the serialized list in PrefsStore. On failure it shows an error popup and clears the
	/// flag so a later call can retry.
	/// </summary>
	public async UniTask UpdateClubMembership()
	{
		int apiVersion = ClubMembershipApiVersion;

		if (-1 != apiVersion && PrefsStore.HasPref(KEY_MEMBERSHIP_VERSION) && PrefsStore.GetInt(KEY_MEMBERSHIP_VERSION, 0) == apiVersion)
		{
			return;
		}

		if (_isClubMembershipUpdated)
		{
			return;
		}

		_isClubMembershipUpdated = true;
		var result = await ApiClient.Endpoints.ClientModels.PostClubMembershipInfoList((byte)AppEnvironment.Platform, false);
		if (!result.IsSucceeded || result.Resp.result != 0)
		{
			Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_api_err"), MessageBoxKind.Warning, -1L);
			_isClubMembershipUpdated = false;
			return;
		}

		PrefsStore.SetInt(KEY_MEMBERSHIP_VERSION, apiVersion);
		PrefsStore.SetString(KEY_MEMBERSHIP_INFO, JsonConvert.SerializeObject(result.Resp.list));
	}

	public async UniTask<RALVEREL.NetTestUrl> GetRumTestUrl()
	{
		// Throws, rather than returning null, when the download fails or any of the four test URLs
		// is blank.
		ApiClient.DownloadResult result = await ApiClient.DownloadFileAsync(FormHelper.AppendPaths(ApiClient.GetDomainUri(ApiClient.ApiDomain.Akamai), new string[] { ApiClient.ToPathSegment(ApiClient.PathKind.AkamaiConfig), "rumtest.json" }), false, "GetRumTestUrl");

		if (!result.IsSucceeded || string.IsNullOrWhiteSpace(result.DownloadHandlerText))
		{
			throw new Exception(string.Format("rum test url error {0} {1}", result.Error, result.Result));
		}

		RALVEREL.NetTestUrl data = JsonConvert.DeserializeObject<RALVEREL.NetTestUrl>(result.DownloadHandlerText);

		if (string.IsNullOrWhiteSpace(data.ffApi1) || string.IsNullOrWhiteSpace(data.ffApi2) || string.IsNullOrWhiteSpace(data.vaApi1) || string.IsNullOrWhiteSpace(data.vaApi2))
		{
			throw new Exception("rum test url parse error " + result.DownloadHandlerText);
		}

		return data;
	}

	/// <summary>
	/// Attaches the compressed client log when LogWriter can produce it; otherwise the inquiry is
	/// sent with a null log file. The files argument is not read.
	/// </summary>
	public async UniTask<ApiClient.ApiResult<ApiClient.ContactUsEndpoints.ContactUsApi.ContactUsResponse>> SendInquiry(string key, string email, string contents, string[] files)
	{
		ApiClient.BinaryPayload logFile = null;
		if (LogWriter.TryCompressLogs(out MemoryStream stream))
		{
			logFile = new ApiClient.BinaryPayload("logfile", stream.ToArray(), "log.zip", "application/zip");
		}

		return await ApiClient.ContactUsEndpoints.ContactUsApi.SendContactUs(key, email, contents, logFile, true);
	}

	/// <summary>
	/// Clears refer_gift_info before the request, so it stays empty on failure. Each buy-in limit
	/// is overwritten only when its value is present and parses as a long. The range list is
	/// replaced only when present, keeping the entries that parse: ["100","x","500"] becomes [100,
	/// 500].
	/// </summary>
	public async UniTask LoadTlbBuyIn()
	{
		RALVEREL.FSMonoSingleton<RALVEREL.DataManager>.Instance.refer_gift_info.ClearList();

		var result = await ApiClient.Endpoints.BuyinData.PostLeaderboardCreate(false);

		if (!result.IsSucceeded || result.Resp.result != 0)
		{
			return;
		}

		long buyinMin;
		if (null != result.Resp.tlb_buyin_d_min && long.TryParse(result.Resp.tlb_buyin_d_min, out buyinMin))
		{
			ClubPermissions.BuyInConfig.BuyInLimits.BuyInMin = buyinMin;
		}

		long buyinMax;
		if (null != result.Resp.tlb_buyin_d_max && long.TryParse(result.Resp.tlb_buyin_d_max, out buyinMax))
		{
			ClubPermissions.BuyInConfig.BuyInLimits.BuyInMax = buyinMax;
		}

		if (null != result.Resp.tlb_buyin_list)
		{
			List<long> listBuyIn = new List<long>();
			foreach (var tlb_buyin in result.Resp.tlb_buyin_list)
			{
				long buyin;
				if (long.TryParse(tlb_buyin, out buyin))
				{
					listBuyIn.Add(buyin);
				}
			}

			ClubPermissions.BuyInConfig.BuyInLimits.BuyInRange = listBuyIn.ToArray();
		}
	}

	/// <summary>
	/// On success, points the network hub at the login server from the response; on failure it
	/// returns the result without touching the current server.
	/// </summary>
	public async UniTask<ApiClient.ApiResult<ApiClient.Endpoints.LsInfoEndpoint.LsInfoResponse>> LoadLoginServer()
	{
		ApiClient.ApiResult<ApiClient.Endpoints.LsInfoEndpoint.LsInfoResponse> result = await ApiClient.Endpoints.LsInfoEndpoint.FetchLsInfo(AppEnvironment.DeviceCID, false);

		if (!result.IsSucceeded || result.Resp.result != 0)
		{
			return result;
		}

		ApiClient.Endpoints.LsInfoEndpoint.LsInfoResponse response = result.Resp;
		UpdateLoginServer(response.ls_ip, response.ls_dns_yn, response.ls_port, response.ls_ip2);
		return result;
	}

	public UniTask LoadSendMembership()
	{
		return RefreshSendMembership();
	}

	/// <summary>
	/// Refetches when the config's version is newer than the cached one or the cached text does not
	/// parse; otherwise it reuses the cached response. Example: server version 5 and cached version
	/// 3 triggers a request, and on success the cache becomes version 5 with the new text. A failed
	/// request returns without adding rewards.
	/// </summary>
	public async UniTask RefreshSendMembership()
	{
		ApiClient.Endpoints.SendMembershipEndpoint.SendMembershipResponse infoData = null;

		if (_sendMembershipSvVersion > _sendMembershipApiVersion.Value || !FormHelper.TryFromJson<ApiClient.Endpoints.SendMembershipEndpoint.SendMembershipResponse>(_sendMembershipJsonString.Value, out infoData))
		{
			var result = await ApiClient.Endpoints.SendMembershipEndpoint.PostMembershipInfo(false);
			if (!result.IsSucceeded || result.Resp.result != 0)
			{
				return;
			}

			// Version and text are stored together only after a successful response, so a failed
			// request leaves the old cache in place.
			_sendMembershipApiVersion.Value = _sendMembershipSvVersion;
			_sendMembershipJsonString.Value = result.DownloadHandlerText;

			infoData = result.Resp;
		}

		if (infoData.list == null || infoData.list.Count <= 0) return;

		for (int i = 0, j = infoData.list.Count; i < j; ++i)
		{
			// The grade is narrowed to a byte before the enum cast, so only its low 8 bits
			// survive; 257 would become tier 1.
			RALVEREL.DataManager.SendMembership.AddReward((TicketTier)(byte)infoData.list[i].grade, infoData.list[i].day, infoData.list[i].jewel, infoData.list[i].gp_no);
		}
	}

	/// <summary>
	/// Returns the avatar list cached on the user account when one exists. Otherwise a non-blank
	/// preVdbUserKey selects the key-based request, and a blank one selects the user-number and
	/// OTP-session request. A transport error shows a popup and returns null. A server error that
	/// TryHandleErrorCode rejects also returns null, and only a passing response is cached.
	/// </summary>
	public async UniTask<ApiClient.AccountApi.AvatarListApi.AvatarListResponse> GetAvatarList(long userNo, string otpSession, string preVdbUserKey)
	{
		if (Singleton2<UserAccount>.Instance.Data.AvatarList != null)
		{
			return Singleton2<UserAccount>.Instance.Data.AvatarList;
		}

		ApiClient.ApiResult<ApiClient.AccountApi.AvatarListApi.AvatarListResponse> result;
		if (string.IsNullOrWhiteSpace(preVdbUserKey))
		{
			result = await ApiClient.AccountApi.AvatarListApi.RequestAvatarListAsync(userNo, otpSession, true);
		}
		else
		{
			result = await ApiClient.AccountApi.AvatarListApi.RequestAvatarListAsync(preVdbUserKey, true);
		}

		if (!result.IsSucceeded)
		{
			Singleton2<PopupManager3>.Instance.ShowApiError((int)result.ErrorType);
			return null;
		}

		if (!ErrorPopups.TryHandleErrorCode(result.Resp.result, result.Resp.Code, "", null, "")) { return null; }

		Singleton2<UserAccount>.Instance.Data.AvatarList = result.Resp;
		return Singleton2<UserAccount>.Instance.Data.AvatarList;
	}

	public async UniTask PreloadBuyIn()
	{
		await ClubPermissions.BlindStructure.StartLoadBlindStructureAsync(false, true);
	}

	/// <summary>
	/// Fire-and-forget upload of a log object; it sends nothing when the log is null, serializes to
	/// an empty string, or has type 0.
	/// </summary>
	public async UniTaskVoid SendLogFile(long userNo, BaseRequest2 log)
	{
		if (null == log)
		{
			return;
		}

		string url_ = log.ToJson();
		int logType = log.type;
		if (string.IsNullOrEmpty(url_) || log.type == 0)
		{
			return;
		}

		await ApiClient.BillingApi.LogApi.LoginAsync(userNo.ToString(), url_, logType, false);
	}

	/// <summary>
	/// The gift list is cleared first, so a failed request or a null list in the response leaves it
	/// empty.
	/// </summary>
	public async UniTask LoadGiftInfo()
	{
		RALVEREL.FSMonoSingleton<RALVEREL.DataManager>.Instance.refer_gift_info.ClearList();

		var result = await ApiClient.Endpoints.ReferAFriendEndpoint.PostReferAFriendReward(false);

		if (!result.IsSucceeded || result.Resp.result != 0) { return; }

		if (null != result.Resp.list)
		{
			RALVEREL.FSMonoSingleton<RALVEREL.DataManager>.Instance.refer_gift_info.list = result.Resp.list;
		}
	}

	/// <summary>
	/// user_avatar uploads with kind 1 and nft with kind 2; any other target returns null without a
	/// request.
	/// </summary>
	public async UniTask<ApiClient.ApiResult<ApiClient.ImageUploadApi.AvatarImageUpload.AvatarUploadResponse>> UploadAvatar(ProfileImagePicker.ImageTarget type, byte[] data)
	{
		switch (type)
		{
			case ProfileImagePicker.ImageTarget.user_avatar:
				return await ApiClient.ImageUploadApi.AvatarImageUpload.UploadAvatarAsync(Singleton2<UserAccount>.Instance.GetUserNo().ToString(), Singleton2<LoginManager>.Instance.SessionKey, 1, new ApiClient.BinaryPayload("file", data, "avatar_custom.jpg", "image/jpg"), true);
			case ProfileImagePicker.ImageTarget.user_nft:
				return await ApiClient.ImageUploadApi.AvatarImageUpload.UploadAvatarAsync(Singleton2<UserAccount>.Instance.GetUserNo().ToString(), Singleton2<LoginManager>.Instance.SessionKey, 2, new ApiClient.BinaryPayload("file", data, "avatar_nft.jpg", "image/jpg"), true);
			default:
				return null;
		}
	}

	public async UniTask<ApiClient.ApiResult<ApiClient.ImageUploadApi.ClubLogoUpload.ClubLogoUploadResponse>> UploadClubLogo(byte[] data)
	{
		return await ApiClient.ImageUploadApi.ClubLogoUpload.PostClubLogoUploadAsync(Singleton2<UserAccount>.Instance.GetUserNo().ToString(), Singleton2<LoginManager>.Instance.SessionKey, new ApiClient.BinaryPayload("file", data, "club_logo.jpg", "image/jpg"), true);
	}

	public async UniTask<ApiClient.ApiResult<ApiClient.ImageUploadApi.ClubCoverUpload.FileNameResponse>> UploadClubCover(byte[] data)
	{
		return await ApiClient.ImageUploadApi.ClubCoverUpload.PostClubCoverUploadAsync(Singleton2<UserAccount>.Instance.GetUserNo().ToString(), Singleton2<LoginManager>.Instance.SessionKey, new ApiClient.BinaryPayload("file", data, "club_cover.jpg", "image/jpg"), true);
	}

	/// <summary>
	/// On success, copies the shortened link to the system clipboard and shows a confirmation; a
	/// failed request does nothing visible.
	/// </summary>
	public async UniTaskVoid CopyShareLink(string apiKey, string longLinks)
	{
		var result = await ApiClient.DynamicLinks2.ShortLinkApi.CreateShortLink(apiKey, longLinks, false);

		if (!result.IsSucceeded)
		{
			return;
		}

		GUIUtility.systemCopyBuffer = result.Resp.shortLink;
		Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_pc_share_url_copy"), MessageBoxKind.Confirm, -1L);
	}

	/// <summary>
	/// Stores the maintenance window and message but sets MaintenanceYn to 0, so this call alone
	/// does not mark the app as under maintenance.
	/// </summary>
	public async UniTaskVoid ApplyMaintenanceInfo()
	{
		var result = await ApiClient.Endpoints.MaintenanceInfoApi.RequestMaintenanceInfo(false);
		if (!result.IsSucceeded || result.Resp.result != 0) { return; }

		MaintenanceYn = 0;
		MaintenanceStart = result.Resp.m_start;
		MaintenanceEnd = result.Resp.m_end;
		MaintenanceMsg = result.Resp.m_msg;
	}

	public async UniTask<ApiClient.ApiResult<ApiClient.Account2.Resources2.OAuthResponse>> FetchSignupState(string c_key)
	{
		return await ApiClient.Account2.Resources2.RequestSignUp("signupState", c_key, false);
	}

#endregion

#region VerifyMaintenance

	/// <summary>
	/// Downloads the maintenance file and reports whether the local time falls inside its start and
	/// end times, both ends included. A failed or empty download sends an error log, with a
	/// connectivity probe and domain lookups, and returns false. This means a failed download is
	/// treated as no maintenance.
	/// </summary>
	private async UniTask<bool> GetMaintenanceInfo()
	{
		ApiClient.DownloadResult response = await ApiClient.DownloadFileAsync(FormHelper.AppendPaths(ApiClient.GetDomainUri(ApiClient.ApiDomain.Akamai), new string[] { ApiClient.ToPathSegment(ApiClient.PathKind.AkamaiConfig), "maintenance.txt" }), false, "GetMaintenanceInfoAsync");

		if (!response.IsSucceeded || string.IsNullOrWhiteSpace(response.DownloadHandlerText))
		{
			ErrorResponse errorLogData = new ErrorResponse();

			errorLogData.error_type = 2;
			errorLogData.error_message = response.Error;
			errorLogData.error_code = response.ResponseCode;

			// The probe result is stored in the log; pair.Second is non-null only when the probe
			// threw.
			RALVEREL.Pair<string, Exception> pair = await CheckInternetConnection();

			errorLogData.TryAddLookupToList((string)ApiClient.Domains.WebApi);
			errorLogData.TryAddLookupToList((string)ApiClient.Domains.WebApiV2);
			errorLogData.TryAddLookupToList((string)ApiClient.Domains.Akamai);

			errorLogData.get_google.res_message = pair.First;

			if (null != pair.Second)
			{
				errorLogData.get_google.exception.Message = pair.Second.Message;
				errorLogData.get_google.exception.Source = pair.Second.Source;
				errorLogData.get_google.exception.StackTrace = pair.Second.StackTrace;
			}

			SendLogFile(0L, errorLogData).Forget();
			return false;
		}

		// CRLF sequences are removed before parsing the JSON.
		JsonNode2 responseJson = JsonParser.Parse(response.DownloadHandlerText.Replace("\r\n", string.Empty));

		MaintenanceStart = JsonNode2.AsString(responseJson["start_dt"]);
		MaintenanceEnd = JsonNode2.AsString(responseJson["end_dt"]);
		// GetLanguageKey returns the same key for every language, so the message field read does
		// not depend on the selected language.
		MaintenanceMsg = JsonNode2.AsString(responseJson[GetLanguageKey(Singleton2<LocalizationManager>.Instance.GetSelectedLanguage())]);

		return (DateTime.Now >= TimeHelpers.ParseDateTimeString(MaintenanceStart, true) && DateTime.Now <= TimeHelpers.ParseDateTimeString(MaintenanceEnd, true));
	}

	/// <summary>
	/// Runs only after a failed client config request in the code shown here. During maintenance it
	/// sets MaintenanceYn to 1 and shows the popup. Otherwise it marks the start screen's API step
	/// as failed and moves it to the done sequence, and does nothing if no start screen is
	/// registered.
	/// </summary>
	public async UniTaskVoid CheckMaintenanceAndComplete()
	{
		bool isMaintenance = await GetMaintenanceInfo();

		if (isMaintenance)
		{
			MaintenanceYn = 1;
			Singleton2<AnalyticsManager>.Instance.TrackEvent(new AnalyticsEvent2(AnalyticsEvent2.AnalyticsEventType.check_maintenance_2, null));
			ShowMaintenance();
			return;
		}

		if (Singleton2<GameViewRegistry>.Instance.TryGetStartScreen(out RALVEREL.StartController mainController))
		{
			Singleton2<AnalyticsManager>.Instance.TrackEvent(new AnalyticsEvent2(AnalyticsEvent2.AnalyticsEventType.api_complete_failed, null));
			mainController.SetApiComplete(false);
			mainController.ChangeSequence(RALVEREL.StartController.StartSequence.done);
		}
	}

	/// <summary>
	/// Probes general connectivity with a 20-second timeout and returns a message: cancellation,
	/// the request error, success on 200, or the response code. Any exception is caught and
	/// returned as the pair's second value with the message "failed!".
	/// </summary>
	private async UniTask<RALVEREL.Pair<string, Exception>> CheckInternetConnection()
	{
		try
		{
			using (UnityWebRequest req = UnityWebRequest.Get("https://google.com"))
			{
				req.timeout = 20;
				await ApiClient.WaitForWebRequestAsync(req);

				if (AppEnvironment.IsCancellationRequested)
				{
					return new RALVEREL.Pair<string, Exception>("app canceled", null);
				}
				else if (false == string.IsNullOrEmpty(req.error))
				{
					return new RALVEREL.Pair<string, Exception>(req.error, null);
				}
				else
				{
					return new RALVEREL.Pair<string, Exception>((200 == req.responseCode) ? "succeed!" : string.Format("responseCode : {0}", req.responseCode), null);
				}
			}
		}
		catch (Exception e)
		{
			return new RALVEREL.Pair<string, Exception>("failed!", e);
		}
	}

	public void ShowMaintenance()
	{
		Singleton2<AnalyticsManager>.Instance.TrackEvent(new AnalyticsEvent2(AnalyticsEvent2.AnalyticsEventType.maintenance, null));
		Singleton2<PopupManager3>.Instance.ShowLoading(false, true, "", true, 11f);
		Singleton2<PopupManager3>.Instance.ShowMaintenancePopup(MaintenanceStart, MaintenanceEnd, MaintenanceMsg);
	}

#endregion

	/// <summary>
	/// Logs the error to analytics, then maps transport errors to 1001 for connection, protocol or
	/// null response, 1003 for deserialization, and 1002 for anything else. Otherwise it copies a
	/// nonzero server result code.
	/// </summary>
	private void SetClientConfigFailCode(ApiClient.ApiResult<ApiClient.Endpoints.ClientInfoApi.ClientInfoResponse> result)
	{
		Singleton2<AnalyticsManager>.Instance.TrackEvent(new AnalyticsEvent2(AnalyticsEvent2.AnalyticsEventType.call_error, string.Format("ApiError:{0} api:{1}", result.ErrorType, ApiClient.Domains.WebApi)));

		if (!result.IsSucceeded)
		{
			switch (result.ErrorType)
			{
				case ApiClient.ErrorKind.Net_ConnectionError:
				case ApiClient.ErrorKind.Net_ProtocolError:
				case ApiClient.ErrorKind.Resp_NullResponse:
					ClientConfigFailCode = 1001;
					break;
				case ApiClient.ErrorKind.Resp_ExceptionOnDeserialization:
					ClientConfigFailCode = 1003;
					break;
				default:
					ClientConfigFailCode = 1002;
					break;
			}
			return;
		}

		if (result.Resp.result != 0)
		{
			ClientConfigFailCode = result.Resp.result;
		}
	}

	/// <summary>
	/// A transport failure is retried only on stage sites and only while retryCount is below 2, so
	/// at most two attempts are made: count 1 retries, count 2 stops. A successful response
	/// triggers a repeat only when this is not a check-live site and the version comparison
	/// succeeds with a result of 0 or less. Both check-live URLs must also be present. In that case
	/// the URLs are set before the next request, and retryCount is not consulted.
	/// </summary>
	private bool ShouldRetryClientInfo(ApiClient.ApiResult<ApiClient.Endpoints.ClientInfoApi.ClientInfoResponse> result, int retryCount)
	{
		if (!result.IsSucceeded)
		{
			ServerEnvironment site = AppEnvironment.CurrentSiteType;
			return (site == ServerEnvironment.STAGE || site == ServerEnvironment.DEV_STAGE || site == ServerEnvironment.DEV_STAGE_PC) && retryCount < 2;
		}

		if (result.Resp.result == 0)
		{
			if (AppEnvironment.IsCheckLiveSite())
			{
				return false;
			}

			ApiClient.Endpoints.ClientInfoApi.ClientInfoResponse response = result.Resp;

			int requiredVersion;
			if (!VersionParser.TryCompareWithAppVersion(response.v_check, out requiredVersion) || requiredVersion > 0)
			{
				return false;
			}

			if (string.IsNullOrEmpty(response.v_check_url) || string.IsNullOrEmpty(response.v_check_url2))
			{
				return false;
			}

			ApiClient.Domains.SetCheckLiveUrls(response.v_check_url, response.v_check_url2);

			return true;
		}

		return false;
	}

	/// <summary>
	/// ip2 and dnsYn are passed through to the network hub, which decides how they are used.
	/// </summary>
	private void UpdateLoginServer(string ip, bool dnsYn, int port, string ip2)
	{
		NetworkHub.Domains.ConnectWithDomains(ip, ip2, port, dnsYn);
	}
}
