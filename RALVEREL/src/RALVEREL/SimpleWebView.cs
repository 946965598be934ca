/*
 * Hosts a canvas web view that loads an entry URL, passes its browser events on through serialized
 * UnityEvents, and opens each popup window as a separate web view prefab. InitializeAsync checks
 * the settings, resets and stretches the main prefab, and waits for it to initialize. It then
 * attaches all handlers before it calls LoadUrl, so events from the first load reach them. One
 * reload counter is shared by the main and popup handlers: any finished load resets it, and
 * repeated failures trigger delayed reloads of the main view until a localized error dialog takes
 * over. Dialog confirmations and console messages go back out through the same events.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using UnityEngine;
using UnityEngine.Events;
using Vuplex.WebView;
using RALVEREL.Rum;

namespace RALVEREL
{
    [Serializable]
    public class SimpleWebView
    {
        /// <summary>
        /// Limit on automatic reloads after a load failure. With 3, consecutive failures one to
        /// three each cause a reload, and the fourth shows the error dialog.
        /// </summary>
        private const int MaxReloadCount = 3;
        /// <summary>
        /// Shared by the main and popup handlers and reset to 0 by a Finished progress event from
        /// either view, so it counts failures since the last completed load of any view.
        /// </summary>
        private int _currentReloadCount = 0;

        /// <summary>
        /// Assigned in the inspector. InitializeAsync uses it without a null check, so a missing
        /// reference ends in the catch block and a false result.
        /// </summary>
        [SerializeField] private CanvasWebViewPrefab _main;
        public CanvasWebViewPrefab Main => _main;

        /// <summary>
        /// Optional parent for popup prefabs. When UnityExtensions.IsValid rejects it, popups are
        /// placed under the main prefab instead.
        /// </summary>
        [SerializeField] private Transform _popupParent;

        public class WebViewSettings
        {
            /// <summary>
            /// Must not be null or whitespace, or InitializeAsync returns false without loading
            /// anything.
            /// </summary>
            public string EntryUrl;
        }

        [Space]
        public UnityEvent OnClosePopup;
        public UnityEvent<UrlChangedEventArgs> OnUrlChanged;
        public UnityEvent<ProgressChangedEventArgs> OnLoadProgressChanged;
        public UnityEvent OnCloseRequested;
        public UnityEvent<ProgressChangedEventArgs> OnPopupLoadProgressChanged;
        public UnityEvent<PopupRequestedEventArgs> OnPopupRequested;
        public UnityEvent<UrlChangedEventArgs> OnPopupUrlChanged;
        public UnityEvent OnPopupCloseRequested;
        public UnityEvent<string> OnPostMessage;
        public UnityEvent<ConsoleMessageEventArgs> OnConsoleMessageEvent;

        /// <summary>
        /// Returns true once the entry load has been started. It returns false for invalid
        /// settings, for a web view without popup support, or when any step throws; exceptions are
        /// logged, not rethrown. Handlers are added with +=, so a second call adds a second set.
        /// </summary>
        public async Task<bool> InitializeAsync(WebViewSettings setting)
        {
            try
            {
                // These throws are caught by the method's own catch, so callers see false and a
                // log entry rather than an exception.
                if (setting == null)
                {
                    throw new ArgumentException("Setting should not be null");
                }

                if (string.IsNullOrWhiteSpace(setting.EntryUrl))
                {
                    throw new ArgumentException("Entry Url is null or whitespace");
                }

                if (!_main.gameObject.activeSelf)
                {
                    _main.gameObject.SetActive(true);
                }

                // Zeroing the local position and rotation, setting unit scale and zeroing both
                // offsets puts the rect's edges exactly on its anchors.
                var mainTransform = _main.transform;
                mainTransform.localPosition = Vector3.zero;
                mainTransform.localRotation = Quaternion.Euler(Vector3.zero);
                mainTransform.localScale = Vector3.one;

                // The as cast yields null for a plain Transform, and the next line then throws
                // into the catch block.
                var mainRectTransform = mainTransform as RectTransform;
                mainRectTransform.offsetMin = Vector2.zero;
                mainRectTransform.offsetMax = Vector2.zero;

                // WebView is not ready before this completes, and every later step reads it.
                await _main.WaitUntilInitialized();

                _main.WebView.SetFocused(true);
                // Each click gives focus back to this view, so keyboard input returns to it after
                // focus has gone elsewhere.
                _main.Clicked += (sender, _) => { _main.WebView.SetFocused(true); };
                _main.WebView.ConsoleMessageLogged += OnConsoleMessageLogged;

                _main.WebView.UrlChanged += (sender, eventArgs) =>
                {
                    ProjectExtensions.SendRumLogNow(
                        RumLogData.CreateWebViewLog(WebViewBackend.Vuplex, WebSignUpHost.SignUpEvent.ChangedUrl, StepStatus.Info)
                            .AddText("Uri", eventArgs.Url),
                        false);
                    OnUrlChanged?.Invoke(eventArgs);
                };
                _main.WebView.MessageEmitted += (sender, eventArgs) => { OnPostMessage?.Invoke(eventArgs.Value); };

                _main.WebView.LoadProgressChanged += (sender, eventArgs) =>
                {
                    OnLoadProgressChanged?.Invoke(eventArgs);
                    // Only Finished resets the retry counter and logs success. Other progress
                    // types are only forwarded.
                    if (eventArgs.Type == ProgressChangeType.Finished)
                    {
                        _currentReloadCount = 0;
                        ProjectExtensions.SendRumLogNow(
                            RumLogData.CreateWebViewLog(WebViewBackend.Vuplex, WebSignUpHost.SignUpEvent.Load, StepStatus.Succeeded)
                                .AddText("Uri", _main.WebView.Url),
                            false);
                    }
                };
                _main.WebView.CloseRequested += (sender, eventArgs) => { OnCloseRequested?.Invoke(); };
                // Failures one to three each wait 1000 ms, reload and return. The fourth logs the
                // native error code and URL, then shows an OK dialog whose callback raises
                // OnClosePopup.
                _main.WebView.LoadFailed += async (sender, eventArgs) =>
                {
                    if (_currentReloadCount < MaxReloadCount)
                    {
                        ++_currentReloadCount;
                        await Task.Delay(1000 /*1 seconds*/);
                        _main.WebView.Reload();
                        return;
                    }

                    ProjectExtensions.SendRumLogNow(
                        RumLogData.CreateWebViewLog(WebViewBackend.Vuplex, WebSignUpHost.SignUpEvent.Load, StepStatus.Failed)
                            .AddText("ErrorCode", eventArgs.NativeErrorCode)
                            .AddText("Uri", eventArgs.Url),
                        false);

                    Singleton2<PopupManager3>.Instance.ShowMessageBox(DialogButtons.OK,
                        Singleton2<LocalizationManager>.Instance.Translate("title_notice"),
                        Singleton2<LocalizationManager>.Instance.Translate("msg_connection_failed"),
                        Singleton2<LocalizationManager>.Instance.Translate("btn_confirm"),
                        Singleton2<LocalizationManager>.Instance.Translate("btn_exit"),
                        HandleErrorDialogConfirm, "Page load failed", SizeCategory.Small, PopupCode.Common);
                };

                // Without popup support, the view shows the built-in notice page instead of the
                // entry URL and the method returns false. The handlers added above stay attached.
                if (!(_main.WebView is IWithPopups webViewPopupSupport))
                {
                    _main.WebView.LoadHtml(Str_NOT_SUPPORTED_HTML);
                    return false;
                }

                // In this mode the library delivers each popup as a new web view in
                // PopupRequested, and the lines below host it.
                webViewPopupSupport.SetPopupMode(PopupMode.LoadInNewWebView);

                webViewPopupSupport.PopupRequested += async (sender, eventArgs) =>
                {
                    OnPopupRequested?.Invoke(eventArgs);

                    // Wraps the web view created by the library in its own canvas prefab and
                    // copies the main resolution so both render at the same scale.
                    var popupPrefab = CanvasWebViewPrefab.Instantiate(eventArgs.WebView);
                    popupPrefab.Resolution = _main.Resolution;

                    var popupTransform = popupPrefab.transform;
                    if (UnityExtensions.IsValid(_popupParent))
                    {
                        // SetParent with false keeps the local values, and these are then reset
                        // below so the popup fills its new parent.
                        popupTransform.SetParent(_popupParent, false);
                    }
                    else
                    {
                        popupTransform.SetParent(_main.transform, false);
                    }

                    popupTransform.localPosition = Vector3.zero;
                    popupTransform.localRotation = Quaternion.Euler(Vector3.zero);
                    popupTransform.localScale = Vector3.one;

                    var popupRectTransform = popupTransform as RectTransform;
                    popupRectTransform.offsetMin = Vector2.zero;
                    popupRectTransform.offsetMax = Vector2.zero;

                    // The popup's WebView is used below, so it must finish initializing first.
                    await popupPrefab.WaitUntilInitialized();

                    popupPrefab.WebView.SetFocused(true);
                    popupPrefab.Clicked += (sender, _) => { popupPrefab.WebView.SetFocused(true); };
                    popupPrefab.WebView.ConsoleMessageLogged += OnConsoleMessageLogged;
                    popupPrefab.WebView.UrlChanged += (sender, e) => { OnPopupUrlChanged?.Invoke(e); };
                    popupPrefab.WebView.LoadProgressChanged += (sender, eventArgs) =>
                    {
                        OnPopupLoadProgressChanged?.Invoke(eventArgs);
                        if (eventArgs.Type == ProgressChangeType.Finished)
                        {
                            // A finished popup load also clears the shared counter, which affects
                            // how many more retries the main view gets.
                            _currentReloadCount = 0;
                        }
                    };
                    // Shares the counter with the main view and reloads the main view, not the
                    // popup. Past the limit it shows a YesNo dialog with the same callback and
                    // sends no log.
                    popupPrefab.WebView.LoadFailed += async (sender, eventArgs) =>
                    {
                        if (_currentReloadCount < MaxReloadCount)
                        {
                            ++_currentReloadCount;
                            await Task.Delay(1000 /*1 seconds*/);
                            _main.WebView.Reload();
                            return;
                        }

                        Singleton2<PopupManager3>.Instance.ShowMessageBox(DialogButtons.YesNo,
                            Singleton2<LocalizationManager>.Instance.Translate("title_notice"),
                            Singleton2<LocalizationManager>.Instance.Translate("msg_connection_failed"),
                            Singleton2<LocalizationManager>.Instance.Translate("btn_confirm"),
                            Singleton2<LocalizationManager>.Instance.Translate("btn_exit"),
                            HandleErrorDialogConfirm, null, SizeCategory.Small, PopupCode.Common);
                    };

                    popupPrefab.WebView.CloseRequested += (sender, _) =>
                    {
                        OnPopupCloseRequested?.Invoke();
                        // The prefab may already be destroyed by the time the close request
                        // arrives, so it is checked before Destroy.
                        if (UnityExtensions.IsValid(popupPrefab))
                        {
                            popupPrefab.Destroy();
                        }
                    };

                    // Loading starts only after every popup handler is attached.
                    popupPrefab.WebView.LoadUrl(eventArgs.Url);
                };
                // The entry load comes last, after all handlers and popup support are in place.
                _main.WebView.LoadUrl(setting.EntryUrl);
                return true;
            }
            catch (Exception e)
            {
                Logger.LogError(GetType().Name, "{0}", e.ToString());
                return false;
            }
        }

        /// <summary>
        /// Callback for both error dialogs. It ignores the result and state, so any button raises
        /// OnClosePopup.
        /// </summary>
        public void HandleErrorDialogConfirm(YesNoUnknown result, object state)
        {
            OnClosePopup?.Invoke();
        }

        /// <summary>
        /// Shared by the main view and every popup, so OnConsoleMessageEvent carries messages from
        /// all of them.
        /// </summary>
        private void OnConsoleMessageLogged(object sender, ConsoleMessageEventArgs e)
        {
            if (e == null)
            {
                return;
            }

            OnConsoleMessageEvent?.Invoke(e);

            // Only Error messages are written to the log. Debug, Log and Warning messages are only
            // forwarded.
            switch (e.Level)
            {
                case ConsoleMessageLevel.Debug:
                case ConsoleMessageLevel.Log:
                case ConsoleMessageLevel.Warning:
                    break;
                case ConsoleMessageLevel.Error:
                    Logger.LogError(nameof(SimpleWebView),
                        "level : {0}, message : {1}, source : {2}, line : {3}",
                        e.Level, e.Message, e.Source, e.Line);
                    break;
            }
        }

        /// <summary>
        /// Page loaded into the main view when it lacks IWithPopups, telling the user that popups
        /// are not supported.
        /// </summary>
        private const string Str_NOT_SUPPORTED_HTML = @"
            <body>
                <style>
                    body {
                        font-family: sans-serif;
                        display: flex;
                        justify-content: center;
                        align-items: center;
                        line-height: 1.25;
                    }
                    div {
                        max-width: 80%;
                    }
                    li {
                        margin: 10px 0;
                    }
                </style>
                <div>
                    <p>
                        Sorry, but this 3D WebView package doesn't support yet the <a href='https://developer.vuplex.com/webview/IWithPopups'>IWithPopups</a> interface. Current packages that support popups:
                    </p>
                    <ul>
                        <li>
                            <a href='https://developer.vuplex.com/webview/StandaloneWebView'>3D WebView for Windows and macOS</a>
                        </li>
                        <li>
                            <a href='https://developer.vuplex.com/webview/AndroidWebView'>3D WebView for Android</a>
                        </li>
                        <li>
                            <a href='https://developer.vuplex.com/webview/AndroidGeckoWebView'>3D WebView for Android with Gecko Engine</a>
                        </li>
                    </ul>
                </div>
            </body>
        ";
    }
}
