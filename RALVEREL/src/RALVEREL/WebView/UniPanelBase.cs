/*
 * Creates a UniWebView on the panel's object on the first LoadPage and relays its start, finish,
 * error and message events to the base panel's callbacks. UpdateFrame keeps the web view over the
 * panel's rect, and LoadPage calls it before each load. Errors are logged through OnConsoleLog
 * before any retry or failure report.
 */
using UnityEngine;

namespace RALVEREL.WebView
{
    /// <summary>
    /// Panel that shows its page in a UniWebView on the same object and relays the web view's
    /// events to the base panel's callbacks. A failed load is retried up to MaxReloadCount times.
    /// </summary>
    public abstract class UniPanelBase<T> : BaseWebPanel<T> where T : WebViewBase
    {
        protected UniWebView _webView;

        public override string PanelName => WebViewBackend.Uni.ToString();

        protected override void LoadPage(string url)
        {
            // Handlers are added only when the view is created, so later loads reuse it without
            // subscribing twice.
            if (_webView == null)
            {
                _webView = gameObject.AddComponent<UniWebView>();
                _webView.OnPageStarted += OnPageStartedHandler;
                _webView.OnPageFinished += OnPageLoadSucceeded;
                _webView.OnPageErrorReceived += OnPageErrorReceived;
                _webView.OnMessageReceived += OnUniMessageHandler;
            }
            UpdateFrame();
            _webView.Load(url);
            _webView.Show();
        }

        /// <summary>
        /// The web view covers this panel's rect on screen.
        /// </summary>
        public override void UpdateFrame()
        {
            if (_webView == null)
                return;
            Vector3[] corners = new Vector3[4];
            rectTransform.GetWorldCorners(corners);
            // GetWorldCorners gives bottom-left, top-left, top-right, then bottom-right, with y
            // measured from the bottom, while Frame measures y from the top. Example: bottom 100
            // and top 400 on a 1000-high screen give y 600 and height 300.
            _webView.Frame = new Rect(corners[0].x, Screen.height - corners[1].y, corners[2].x - corners[0].x, corners[1].y - corners[0].y);
        }

        protected virtual void OnPageStartedHandler(UniWebView webView, string url)
        {
            OnChangeUrl?.Invoke(url);
        }

        protected virtual void OnPageLoadSucceeded(UniWebView webView, int statusCode, string url)
        {
            _pageLoadFinished = true;
            OnPageFinished?.Invoke();
        }

        protected virtual void OnPageErrorReceived(UniWebView webView, int errorCode, string errorMessage)
        {
            OnConsoleLog?.Invoke(new WebViewLog(MessageSeverity.Error, WebViewBackend.Uni, string.Empty, $"ErrorCode:{errorCode} {errorMessage}"));
            if (_currentReloadCount < MaxReloadCount)
            {
                _currentReloadCount++;
                // Reloads the stored Url rather than the page that failed.
                webView.Load(Url);
                return;
            }
            OnPageLoadFailed?.Invoke(errorMessage);
        }

        protected virtual void OnUniMessageHandler(UniWebView webView, UniWebViewMessage message)
        {
            OnPostMessage?.Invoke(message.RawMessage);
        }
    }
}
