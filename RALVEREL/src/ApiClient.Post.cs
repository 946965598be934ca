/*
 * Sends POST requests with form bodies (ApiRequest) or JSON bodies (ApiRequest2), retrying up to
 * four times and returning the outcome as an ApiResult. Both post methods follow the same flow.
 * They optionally show a loading popup, then on each attempt derive the URI through
 * FormHelper.CheckUri, send with a 20-second timeout and pass the finished UnityWebRequest to
 * ApplyWebResponse. WaitForWebRequestAsync drives each send by polling once per frame. RUM logs go
 * out at each attempt's start, on each failure, and once with the final outcome.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Text;
using Cysharp.Threading.Tasks;
using UnityEngine;
using UnityEngine.Networking;

public static partial class ApiClient
{
	public enum PathKind
	{
		Conf,
		BI,
		ClientIp,
		ClientLog,
		Image,
		Get,
		ContactUs,
		Kyc,
		Register,
		ForgotPw,
		AkamaiConfig,
		AkamaiImage,
		AkamaiCsv,
		AkamaiAssetbundle,
		ShortLinks,
		GGPass,
		GGPassImage,
		SignUp,
		PassWord,
		SlotCasino,
		PollingExternalForgotPassword
	}

	public enum ApiDomain
	{
		Api,
		ApiV2,
		FirebaseDynamicLinks,
		Akamai,
		ExternalWebUrl
	}

	public enum CertKind
	{
		None,
		PassWithPublicKey,
		PassWithPublicKeyAkamai
	}

	/// <summary>
	/// Codes are grouped by range: 1–2 for problems with the request itself, 10–13 for transport
	/// failures, and 21–29 for reading or deserializing the response.
	/// </summary>
	public enum ErrorKind
	{
		Unknown = -1,
		None,
		EmptyUri,
		EmptyRequest,
		Net_InProgress = 10,
		Net_ConnectionError,
		Net_ProtocolError,
		Net_DataProcessingError,
		Resp_NullDownloadHandler = 21,
		Resp_EmptyDownloadHandlerText,
		Resp_EmptyDownloadHandlerData,
		Resp_EmptyDownloadBytes,
		Resp_NotDownloadHandlerTexture,
		Resp_LoadedTextureIsNotAssigned,
		Resp_FailedToLoadTexture,
		Resp_NullResponse,
		Resp_ExceptionOnDeserialization
	}

	/// <summary>
	/// Returns the ApiResult as left by the last attempt. Exceptions inside an attempt are caught
	/// and logged, never rethrown, so callers learn of failure only through the result.
	/// </summary>
	public static async UniTask<ApiResult<TResp>> PostFormAsync<TFormReq, TResp>(TFormReq req, bool showLoading = false, [CallerMemberName] string callerName = "Unknown") where TFormReq : ApiRequest where TResp : ApiResponse
	{
		ApiResult<TResp> response = new ApiResult<TResp>();
		FeatureGroups.RequestMethod method = FeatureGroups.RequestMethod.Post;
		string domain_type = req.GetRequestKey();
		if (showLoading)
		{
			Singleton2<PopupManager3>.Instance.ShowLoading(true, true, callerName, false, 11f);
		}
		float endTime = 0f;
		// Declared outside the loop so the final log can report it. After a success it holds that
		// attempt's number (1–4); after four failures it has advanced to 5.
		int retryCount;
		for (retryCount = 1; retryCount <= 4; retryCount++)
		{
			bool useCert;
			// Recomputed on every attempt, so each retry's URI and certificate flag are derived
			// after the previous attempt's Domains.AcceptDsa call.
			Uri uri = FormHelper.CheckUri(req.ToUri(), out useCert);
			ProjectExtensions.SendRumLogNow(BuildStartLog(domain_type, method, retryCount, uri.ToString(), req), false);
			try
			{
				float startTime = Time.realtimeSinceStartup;
				using (UnityWebRequest www = UnityWebRequest.Post(uri, req.CreateForm()))
				{
					if (useCert)
					{
						SetCertificateHandler(www, req.CertType);
					}
					www.timeout = 20;
					await WaitForWebRequestAsync(www);
					// Elapsed seconds of the last completed send; for example, a start of 12.0 and
					// a finish of 12.8 give 0.8.
					endTime = Time.realtimeSinceStartup - startTime;
					AllowPinnedCertificate(www, req.CertType);
					response.ApplyWebResponse(uri, www);
					if (response.IsSucceeded)
					{
						// A success exits here and skips the 100 ms pause and Domains.AcceptDsa,
						// which run only after a failed or throwing attempt.
						break;
					}
					if (req.SendRum)
					{
						ProjectExtensions.SendRumLogBatch(BuildApiErrorLog(domain_type, method, retryCount, endTime, uri.ToString(), (int)response.ErrorType, response.Error), false);
					}
				}
			}
			catch (Exception ex)
			{
				if (req.SendRum)
				{
					ProjectExtensions.SendRumLogBatch(BuildApiExceptionLog(domain_type, method, retryCount, uri.ToString(), ex), false);
				}
			}
			await UniTask.Delay(100);
			Domains.AcceptDsa();
		}
		// The final log uses req.ToUri() rather than the per-attempt URI, and Domains.ResetDsa
		// runs only on success.
		if (response.IsSucceeded)
		{
			Domains.ResetDsa();
			if (req.SendRum)
			{
				ProjectExtensions.SendRumLogNow(BuildSuccessLog(domain_type, method, endTime, req.ToUri().ToString(), response.Resp), false);
			}
		}
		else if (req.SendRum)
		{
			ProjectExtensions.SendRumLog(BuildApiErrorLog(domain_type, method, retryCount, endTime, req.ToUri().ToString(), (int)response.ErrorType, response.Error), false);
		}
		if (showLoading)
		{
			Singleton2<PopupManager3>.Instance.ShowLoading(false, true, "", true, 11f);
		}
		return response;
	}

	/// <summary>
	/// Uses the same retry flow as PostFormAsync. The body is sent raw as UTF-8 with a buffered
	/// download handler, a JSON content type and Domains.PublicKey as the Authorization header.
	/// </summary>
	public static async UniTask<ApiResult<TResp>> PostJsonAsync<TJsonReq, TResp>(TJsonReq req, bool showLoading = false, [CallerMemberName] string callerName = "Unknown") where TJsonReq : ApiRequest2 where TResp : ApiResponse
	{
		ApiResult<TResp> response = new ApiResult<TResp>();
		FeatureGroups.RequestMethod method = FeatureGroups.RequestMethod.Post;
		string domain_type = req.GetRequestKey();
		if (showLoading)
		{
			Singleton2<PopupManager3>.Instance.ShowLoading(true, true, callerName, false, 11f);
		}
		// Serialized once before the loop, so every retry sends identical bytes.
		string json_req = req.ToJson();
		float endTime = 0f;
		int retryCount;
		for (retryCount = 1; retryCount <= 4; retryCount++)
		{
			bool useCert;
			Uri uri = FormHelper.CheckUri(req.ToUri(), out useCert);
			ProjectExtensions.SendRumLogNow(BuildStartLog(req.GetRequestKey(), method, retryCount, uri.ToString(), req), false);
			try
			{
				float startTime = Time.realtimeSinceStartup;
				using UnityWebRequest www = new UnityWebRequest(uri, "POST");
				byte[] bytes = new UTF8Encoding().GetBytes(json_req);
				if (useCert)
				{
					SetCertificateHandler(www, req.CertType);
				}
				www.uploadHandler = new UploadHandlerRaw(bytes);
				www.downloadHandler = new DownloadHandlerBuffer();
				www.timeout = 20;
				www.SetRequestHeader("Content-Type", "application/json");
				www.SetRequestHeader("Authorization", Domains.PublicKey);
				await WaitForWebRequestAsync(www);
				endTime = Time.realtimeSinceStartup - startTime;
				AllowPinnedCertificate(www, req.CertType);
				response.ApplyWebResponse(uri, www);
				if (response.IsSucceeded)
				{
					break;
				}
				if (req.SendRum)
				{
					ProjectExtensions.SendRumLogBatch(BuildApiErrorLog(domain_type, method, retryCount, endTime, uri.ToString(), (int)response.ErrorType, response.Error), false);
				}
			}
			catch (Exception ex)
			{
				if (req.SendRum)
				{
					ProjectExtensions.SendRumLogBatch(BuildApiExceptionLog(domain_type, method, retryCount, uri.ToString(), ex), false);
				}
			}
			await UniTask.Delay(100);
			Domains.AcceptDsa();
		}
		if (response.IsSucceeded)
		{
			Domains.ResetDsa();
			if (req.SendRum)
			{
				ProjectExtensions.SendRumLogNow(BuildSuccessLog(domain_type, method, endTime, req.ToUri().ToString(), response.Resp), false);
			}
		}
		else if (req.SendRum)
		{
			ProjectExtensions.SendRumLog(BuildApiErrorLog(domain_type, method, retryCount, endTime, req.ToUri().ToString(), (int)response.ErrorType, response.Error), false);
		}
		if (showLoading)
		{
			Singleton2<PopupManager3>.Instance.ShowLoading(false, true, "", true, 11f);
		}
		return response;
	}

	/// <summary>
	/// Returns when the request finishes or when AppEnvironment.IsCancellationRequested becomes
	/// true. In the second case the request is not aborted, and www may still be unfinished when
	/// the caller reads it.
	/// </summary>
	public static async UniTask WaitForWebRequestAsync(UnityWebRequest www)
	{
		UnityWebRequestAsyncOperation asyncOperation = www.SendWebRequest();
		while (!asyncOperation.isDone)
		{
			if (AppEnvironment.IsCancellationRequested)
			{
				break;
			}
			await UniTask.NextFrame();
		}
	}

	/// <summary>
	/// Coroutine form of WaitForWebRequestAsync with the same cancellation exit; it yields the
	/// cached end-of-frame wait between checks.
	/// </summary>
	public static IEnumerator SendWebRequestCoroutine(UnityWebRequest www)
	{
		UnityWebRequestAsyncOperation wwwAO = www.SendWebRequest();
		while (!wwwAO.isDone)
		{
			if (AppEnvironment.IsCancellationRequested)
			{
				break;
			}
			yield return WaitForSecondsCache.WaitForEndOfFrame;
		}
	}
}
