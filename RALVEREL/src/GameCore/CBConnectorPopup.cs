/*
 * Hosts a full-safe-area UniWebView inside a popup and closes the popup when the web flow signals
 * it is done. ShowPopup adds and loads the web view from the "url" parameter and hooks its close
 * request. Each frame, Update re-fits the view to the safe area and checkFinish looks for an
 * "nft_res" URL. An app-paused signal also closes the popup when the view is on an ".app.link/"
 * address. ShowPopup and ClosePopup pass true and false for that signal to EventRouter.Register.
 */
using System;
using UnityEngine;

namespace RALVEREL
{
	public class CBConnectorPopup : BasePopupMonoBehaviour
	{
		[Serializable]
		public class UserData
		{
			public string uid { get; set; }
		}

		[SerializeField]
		private GameObject _webview_controller;
		private UniWebView _webview;

		/// <summary>
		/// Returns everything after the first "status=", including any later query parameters:
		/// "nft_res?status=PENDING&amp;a=1" gives "PENDING&amp;a=1". A URL without the key gives an
		/// empty string.
		/// </summary>
		private string getStatusValueFromUrl(string url)
		{
			var status = "status=";
			var statusIndex = url.IndexOf(status);
			if(statusIndex < 0)
			{
				return String.Empty;
			}
			else
			{
				return url.Remove(0, statusIndex + status.Length);
			}
		}

		public override PopupType2 PopupType => PopupType2.User_Nft_Coinbase_WebView;

		public override void ClosePopup(bool isForce = false)
		{
			addNoticeAppPaused_callback(false);
			base.ClosePopup(isForce);
		}


		public override bool ShowPopup()
		{
			RectTransform parent = this.transform.GetComponent<RectTransform>();
			if(!(parent is null)) UiTextHelpers.ResetOffsets(parent);

			addNoticeAppPaused_callback(true);
			// The web view is added at show time, so Update can run before it exists and
			// checkFinish skips that case.
			_webview = _webview_controller.AddComponent<UniWebView>();
			updateWebView();
			_webview.Load(_vParam.GetText("url"));
			_webview.Show();
			// Returning true from the handler after OnClickClose lets the web view's own close
			// request end in the popup closing.
			_webview.OnShouldClose += webviewOnShouldClose;

			return true;
		}

		private bool webviewOnShouldClose(UniWebView webview)
		{
			OnClickClose();
			return true;
		}

		private void addNoticeAppPaused_callback(bool isPaused)
		{
			EventRouter.Register(isPaused
				, SignalNames.NoticeAppPaused
				,noticeAppPaused_callback);
		}

		/// <summary>
		/// Skips the check when the sender's "puase" flag is true or on Windows. Otherwise an
		/// ".app.link/" URL closes the popup. Any exception, such as reading the URL of a missing
		/// view, is only logged.
		/// </summary>
		private void noticeAppPaused_callback(HSVariant2 sender)
		{
			if(sender.IsTrue("puase") || AppEnvironment.IsWindowsPlatform()) return;
			try
			{
				if(_webview.Url.Contains(".app.link/"))
				{
					OnClickClose();
				}
			}
			catch(Exception e)
			{
				Logger.LogError("CBConnectorPopup.UrlChanged_callback", e.Message);
			}
		}

		private void updateWebView()
		{
			if(null != _webview)
			{
				// Reapplied every frame from Update so the view follows changes in
				// Screen.safeArea.
				_webview.Frame = new Rect(Screen.safeArea.x, Screen.safeArea.y, Screen.safeArea.width, Screen.safeArea.height);
			}
		}

		private void Update()
		{
			updateWebView();
			checkFinish();
		}

		/// <summary>
		/// Any status value closes the popup, including an empty one or one not listed. The listed
		/// cases and default share one branch. An exception while reading the URL is logged and
		/// also closes the popup.
		/// </summary>
		private void checkFinish()
		{
			try
			{
				if(null != _webview && !string.IsNullOrEmpty(_webview.Url) && _webview.Url.Contains("nft_res"))
				{
					string product = getStatusValueFromUrl(_webview.Url);

					switch(product)
					{
						case "CANCELLED":
						case "PROCESSING":
						case "PENDING":
						case "PROCESSED":
						default:
							OnClickClose();
							break;
					}
				}
			}
			catch(Exception e)
			{
				Logger.LogError("CBConnectorPopup.UrlChanged_callback", e.Message);
				ClosePopup();
			}
		}

		public override void OnClickClose()
		{
			ClosePopup();
		}
	}
}
