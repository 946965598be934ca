/*
 * Web view for a login provider that builds its start address from device and client details,
 * picks a browser backend, and relays posted page messages to a caller-supplied callback. The
 * constructor appends the query string and stores the callback, backend and provider. It also
 * registers Windows deep linking with the same message handler, and UnsubscribeAll tears that
 * registration down.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Newtonsoft.Json;

public class DeepLinkWebView : WebViewBase
{
	public LoginProvider SnsType {get;private set;}

    readonly System.Action <string> _onWebMessage;

	WebViewBackend  _webViewType;

	public LoginProvider GetSnsType()
	{
		return SnsType;
	}

	public LoginProvider GetSnsTypeValue()
	{
		return SnsType;
	}

	public LoginProvider GetSnsTypeState()
	{
		return SnsType;
	}

	public LoginProvider GetSnsTypeCurrent()
	{
		return SnsType;
	}

	/// <summary>
	/// Offline mode forces Vuplex. Otherwise the stored _webViewType decides rather than the
	/// parameter, and UniSafe falls back to External when safe browsing is unsupported.
	/// </summary>
	protected override void SelectPanel(WebViewBackend webViewType = WebViewBackend.Default)
	{
		if (AppEnvironment.IsOfflineMode())
		{
			SelectPanelName = WebViewBackend.Vuplex.ToString();
		}
		else
		{
			if (_webViewType == WebViewBackend.UniSafe)
			{
                SelectPanelName = UniWebViewSafeBrowsing.IsSafeBrowsingSupported ? WebViewBackend.UniSafe.ToString() : WebViewBackend.External.ToString();
			}
			else
			{
				SelectPanelName = _webViewType.ToString();
			}
		}
	}

	/// <summary>
	/// Base handling runs first, then the message goes to the callback given to the constructor.
	/// </summary>
	protected override void OnPostMessageReceived(string message)
	{
		base.OnPostMessageReceived(message);
		_onWebMessage(message);
	}

	protected override void UnsubscribeAll()
	{
		base.UnsubscribeAll();
		RALVEREL.WebView.WindowsDeepLinking.Destroy();
	}

    public DeepLinkWebView
	(
		Loxodon.Framework.Services.IServiceContainer container,
			string url,
			LoginProvider snsType,
			WebViewBackend webViewType,
			System.Action<string> onWebMessage
	): base(container)
    {
		System.Collections.Generic.Dictionary<string, string> queryParam = new System.Collections.Generic.Dictionary<string, string>();
		queryParam["clientDeviceType"] = AppEnvironment.ClientDeviceType;
		queryParam["clientDeviceIdNew"] = AppEnvironment.DeviceCID;
		queryParam["clientOsType"] = AppEnvironment.ClientOSType;
		queryParam["clientIp"] = AppEnvironment.ServerAddress.Value;
		queryParam["clientOsVersion"] = AppEnvironment.OSVersion;

		// brandId 값 설정
		queryParam["brandId"] = "ALRANO";
		queryParam["schemeUrl"] = "alrano";

		// Pairs are appended in dictionary enumeration order, the first prefixed with "/?" and the
		// rest with "&"; only values are URL-escaped, not keys. The result is added to the end of
		// url exactly as given.
		bool firstParam = true;
		string queryString = string.Empty;
		foreach (System.Collections.Generic.KeyValuePair<string, string> pair in queryParam)
		{
			if (firstParam)
			{
				queryString += "/?";
				firstParam = false;
			}
			else
			{
				queryString += "&";
			}
			queryString += pair.Key + "=" + UnityEngine.Networking.UnityWebRequest.EscapeURL(pair.Value);
		}
		url += queryString;
		Url.Value = url;

        _onWebMessage = onWebMessage;
		_webViewType = webViewType;
		SnsType = snsType;

		// Deep-link callbacks for the alrano scheme reuse OnPostMessageReceived, so they reach
		// _onWebMessage the same way page messages do.
		RALVEREL.WebView.WindowsDeepLinking.Initialize ("alrano", OnPostMessageReceived);
    }
}
