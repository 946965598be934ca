/*
 * Hosts a web page in a Vuplex canvas web view and turns its events into the shared panel events
 * of the base class. LoadPage starts Try_LoadUrl without awaiting it. That method waits for the
 * prefab to initialize, injects a script that hides the body scrollbar, focuses the view,
 * subscribes the handlers and loads the URL. Load progress reports Updated values to OnProgress
 * and sends Finished to OnPageLoaded. A load failure reloads after a short delay up to three
 * times, then records a failed-load RUM event and raises OnPageLoadFailed. URL changes and
 * successful loads are also sent as RUM log entries.
 */
using UnityEngine;
using Vuplex.WebView;
using Cysharp.Threading.Tasks;
using System;
using System.Threading.Tasks;

namespace RALVEREL.WebView
{
    public abstract class VuplexPanelBase<T> : BaseWebPanel<T> where T : WebViewBase
    {
        [SerializeField] protected CanvasWebViewPrefab _webView;

        public override string PanelName => WebViewBackend.Vuplex.ToString();

        protected VuplexPanelBase()
        {
        }

        protected virtual void OnConsoleMessage(object sender, ConsoleMessageEventArgs e)
        {
            OnConsoleLog?.Invoke(new WebViewLog(MessageSeverity.Info, WebViewBackend.Vuplex, string.Empty, e.Message));
        }

        private void On_ClickedEventArgs(object sender, ClickedEventArgs a)
        {
            // Refocuses the native view on each click so keyboard input reaches the page.
            _webView.WebView.SetFocused(true);
        }

        protected virtual async void OnLoadFailed(object sender, LoadFailedEventArgs e)
        {
            OnConsoleLog?.Invoke(new WebViewLog(MessageSeverity.Error, WebViewBackend.Vuplex, string.Empty, $"NativeErrorCode:{e.NativeErrorCode}\b url:{e.Url}"));

            // Example: with the count at 0, the first three failures each reload, raising it to 3;
            // the fourth failure falls through to the RUM log and OnPageLoadFailed. The count is
            // not reset in this class.
            if (_currentReloadCount < 3)
            {
                _currentReloadCount++;

                // Waits 300 ms before the reload; because the method is async void, the handler
                // returns to the caller at this point.
                await Task.Delay(300);
                _webView.WebView.Reload();
                return;
            }

            ProjectExtensions.SendRumLogNow(Rum.RumLogData.CreateWebViewLog(WebViewBackend.Vuplex, WebSignUpHost.SignUpEvent.Load, StepStatus.Failed)
                .AddText("ErrorCode", e.NativeErrorCode)
                .AddText("Uri", e.Url), false);

            OnPageLoadFailed?.Invoke(e.NativeErrorCode);
        }

        private void On_CloseRequested(object sender, System.EventArgs a)
        {
            OnCloseRequested?.Invoke();
        }

        public override void UpdateFrame()
        {
        }

        private async UniTask<bool> Try_LoadUrl(string url)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(url))
                {
                    throw new ArgumentException("Entry Url is null or whitespace");
                }

                // Every WebView access below needs the initialized prefab; before this await,
                // WebView is not ready for these calls.
                await _webView.WaitUntilInitialized();

                // Page-load scripts run on each page the view loads; the doubled braces in the
                // interpolated string become single CSS braces.
                _webView.WebView.PageLoadScripts.Add($@"
                   var styleElement = document.createElement('style');
                   styleElement.innerText = 'body::-webkit-scrollbar {{ display: none; }}';
                   document.head.appendChild(styleElement);
               ");

                _webView.WebView.SetFocused(true);

                // Handlers are added on every call, so each further call to LoadPage adds another
                // subscription to each event.
                _webView.Clicked += On_ClickedEventArgs;
                _webView.WebView.ConsoleMessageLogged += OnConsoleMessage;
                _webView.WebView.UrlChanged += On_UrlChanged;
                _webView.WebView.LoadProgressChanged += On_LoadProgressChanged;
                _webView.WebView.MessageEmitted += OnMessageEmitted;
                _webView.WebView.CloseRequested += On_CloseRequested;
                _webView.WebView.LoadFailed += OnLoadFailed;

                _webView.WebView.LoadUrl(url);

                UpdateFrame();

                return true;
            }
            catch (Exception e)
            {
                Logger.LogError(this.GetType().Name, "{0}", e.ToString());
                // Failures, including the empty-URL check above, are logged and reported as false;
                // LoadPage discards this result.
                return false;
            }
        }

        protected virtual void OnMessageEmitted(object sender, EventArgs<string> e)
        {
            OnPostMessage?.Invoke(e.Value);
        }

        protected override void LoadPage(string url)
        {
            // Forget runs the load without awaiting it, so LoadPage returns before the page starts
            // loading.
            Try_LoadUrl(url).Forget();
        }

        private void On_UrlChanged(object sender, UrlChangedEventArgs e)
        {
            ProjectExtensions.SendRumLogNow(Rum.RumLogData.CreateWebViewLog(WebViewBackend.Vuplex, WebSignUpHost.SignUpEvent.ChangedUrl, StepStatus.Info)
            .AddText("Uri", e.Url), false);

            OnChangeUrl?.Invoke(e.Url);
        }

        protected virtual void OnPageLoaded(CanvasWebViewPrefab e)
        {
            ProjectExtensions.SendRumLogNow(Rum.RumLogData.CreateWebViewLog(WebViewBackend.Vuplex, WebSignUpHost.SignUpEvent.Load, StepStatus.Succeeded)
                .AddText("Uri", e.WebView.Url), false);

            OnPageFinished.Invoke();
        }

        private void On_LoadProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (e == null)
            {
                return;
            }

            switch (e.Type)
            {
                case ProgressChangeType.Finished:
                    {
                        // Finished is the only progress type that produces the success log and
                        // OnPageFinished.
                        OnPageLoaded(_webView);
                        break;
                    }
                case ProgressChangeType.Updated:
                    {
                        OnProgress.Invoke(e.Progress);
                        break;
                    }
                case ProgressChangeType.Started:
                    {
                        break;
                    }
                // Failures are handled through the LoadFailed subscription, which drives retries,
                // so this case does nothing.
                case ProgressChangeType.Failed:
                    {
                        break;
                    }
                default:
                    break;
            }
        }
    }
}
