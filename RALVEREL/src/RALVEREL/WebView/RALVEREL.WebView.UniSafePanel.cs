/*
 * Web panel that shows a URL through UniWebView safe browsing. If safe browsing is unsupported or
 * creating it throws, it opens the URL externally instead. The browser is dismissed when a post
 * message arrives or when the panel is destroyed, and a finished safe-browsing session raises the
 * panel's close request.
 */
using System;
using RALVEREL;

namespace RALVEREL.WebView
{
	public class UniSafePanel : BaseWebPanel<WebViewBase>
	{
		private UniWebViewSafeBrowsing _browsing;

		public override string PanelName
		{
			get
			{
				return WebViewBackend.UniSafe.ToString();
			}
		}

		protected override void LoadPage(string url)
		{
			Logger.LogDebugNoOp("UniSafePanel", "Init {0}", new object[1] { url });
			if (!UniWebViewSafeBrowsing.IsSafeBrowsingSupported)
			{
				ApiClient.OpenExternalUrl(url);
				return;
			}
			try
			{
				_browsing = UniWebViewSafeBrowsing.Create(url);
				_browsing.OnSafeBrowsingFinished += OnSafeBrowsingFinished;
				_browsing.Show();
				// Any post message, whatever its content, closes the browser.
				OnPostMessage.AddListener(OnPostMessage_Service_SNS_Url);
			}
			catch (Exception ex)
			{
				Logger.LogException("UniSafePanel", ex);
				ApiClient.OpenExternalUrl(url);
			}
		}

		private void CloseBrowser()
		{
			// The reference is cleared after Dismiss, so a second call from a post message or from
			// OnDestroy does nothing.
			if (UnityExtensions.IsValid(_browsing))
			{
				_browsing.Dismiss();
				_browsing = null;
			}
		}

		private void OnPostMessage_Service_SNS_Url(string sns)
		{
			CloseBrowser();
		}

		public override void UpdateFrame()
		{
		}

		private void OnDestroy()
		{
			CloseBrowser();
		}

		private void OnSafeBrowsingFinished(UniWebViewSafeBrowsing safebrowsing)
		{
			OnCloseRequested.Invoke();
		}
	}
}
