/*
 * Sends one request to a full URL and hands the finished UnityWebRequest to a result object.
 * GetFromUrl and DownloadFileAsync go through SendOnceAsync, which picks GET or form POST and then
 * calls an apply callback. SendRequestToUrl builds its own texture request instead. Each shows the
 * loading popup only when asked, hides it again in a finally block even when the request throws,
 * and sets a 20-second timeout.
 */
using System;
using System.Runtime.CompilerServices;
using Cysharp.Threading.Tasks;
using UnityEngine;
using UnityEngine.Networking;

/// <summary>
/// Requests to a full URL rather than to an endpoint: a GET (or a POST when a form is given) read
/// as JSON, a plain text download, and an image download. One try each, like CertificatePost.
/// </summary>
public static partial class ApiClient
{
	public static async UniTask<ApiResult<TResp>> GetFromUrl<TResp>(string url, WWWForm form, bool showLoading = false, [CallerMemberName] string callerName = "Unknown") where TResp : ApiResponse
	{
		var response = new ApiResult<TResp>();
		// A blank URL becomes a null Uri, which SendOnceAsync answers with apply(null) and no
		// network call. A malformed non-blank URL makes new Uri throw here, before any popup is
		// shown.
		Uri uri = string.IsNullOrWhiteSpace(url) ? null : new Uri(url);
		await SendOnceAsync(uri, form, showLoading, callerName, www => response.ApplyWebResponse(uri, www));
		return response;
	}

	public static async UniTask<DownloadResult> DownloadFileAsync(Uri uri, bool showLoading = false, [CallerMemberName] string callerName = "Unknown")
	{
		var response = new DownloadResult();
		await SendOnceAsync(uri, null, showLoading, callerName, www => response.ApplyWebResponse(uri, www));
		return response;
	}

	public static async UniTask<ApiOutcome> SendRequestToUrl(string url, WWWForm form, bool showLoading = false, [CallerMemberName] string callerName = "Unknown")
	{
		var response = new ApiOutcome();
		if (string.IsNullOrWhiteSpace(url))
		{
			// A blank URL fills the result from a null request and returns at once, with no popup
			// and no network call.
			response.ApplyWebResponse(url, null);
			return response;
		}
		if (showLoading)
		{
			Singleton2<PopupManager3>.Instance.ShowLoading(true, true, callerName, false, 11f);
		}
		try
		{
			// GetTexture supplies a texture download handler. When a form is given, the verb and
			// raw body are replaced and the form's headers, such as its content type, are copied
			// across.
			using (UnityWebRequest www = UnityWebRequestTexture.GetTexture(url))
			{
				if (form != null)
				{
					www.method = UnityWebRequest.kHttpVerbPOST;
					www.uploadHandler = new UploadHandlerRaw(form.data);
					foreach (var header in form.headers)
					{
						www.SetRequestHeader(header.Key, header.Value);
					}
				}
				www.timeout = 20;
				await WaitForWebRequestAsync(www);
				response.ApplyWebResponse(url, www);
			}
		}
		finally
		{
			if (showLoading)
			{
				Singleton2<PopupManager3>.Instance.ShowLoading(false, true, "", true, 11f);
			}
		}
		return response;
	}

	private static async UniTask SendOnceAsync(Uri uri, WWWForm form, bool showLoading, string callerName, Action<UnityWebRequest> apply)
	{
		if (uri == null)
		{
			apply(null);
			return;
		}
		if (showLoading)
		{
			Singleton2<PopupManager3>.Instance.ShowLoading(true, true, callerName, false, 11f);
		}
		try
		{
			using (UnityWebRequest www = form == null ? UnityWebRequest.Get(uri) : UnityWebRequest.Post(uri, form))
			{
				www.timeout = 20;
				await WaitForWebRequestAsync(www);
				// apply runs inside the using block because the request is disposed as soon as the
				// block ends.
				apply(www);
			}
		}
		finally
		{
			if (showLoading)
			{
				Singleton2<PopupManager3>.Instance.ShowLoading(false, true, "", true, 11f);
			}
		}
	}
}
