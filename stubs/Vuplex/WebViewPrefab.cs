// Stand-in for Vuplex 3D WebView (Vuplex.WebView), built with the game since it and the project's Vuplex files use each other: the prefabs that hold a web view; they create it on Start through the registered plugin and draw nothing.
using System;
using System.Threading.Tasks;
using UnityEngine;
using Vuplex.WebView.Internal;

namespace Vuplex.WebView
{
    public class WebViewPrefab : MonoBehaviour
    {
        readonly TaskCompletionSource<bool> _initialized = new TaskCompletionSource<bool>();
        IWebView _webViewToUse;

        public IWebView WebView { get; private set; }

        // Raised when the view is clicked; no pointer reaches it here.
        public event EventHandler<ClickedEventArgs> Clicked;

        public Task WaitUntilInitialized()
        {
            return _initialized.Task;
        }

        // What the user does on the page shown (console: call PATH FollowLink TEXT, call PATH SubmitForm "name=value&...").
        public void FollowLink(string textOrUrl)
        {
            if (!(WebView is StandaloneWebView view && view.FollowLink(textOrUrl)))
            {
                Debug.Log("web view: no link " + textOrUrl);
            }
        }

        public void SubmitForm(string fields)
        {
            if (!(WebView is StandaloneWebView view && view.SubmitForm(fields)))
            {
                Debug.Log("web view: no form");
            }
        }

        public void Destroy()
        {
            UnityEngine.Object.Destroy(gameObject);
        }

        internal void SetWebViewToUse(IWebView webView)
        {
            _webViewToUse = webView;
        }

        void Start()
        {
            try
            {
                WebView = _webViewToUse ?? WebPluginFactory.GetPlugin().CreateWebView();
                _initialized.TrySetResult(true);
            }
            catch (Exception e)
            {
                _initialized.TrySetException(e);
            }
        }

        void OnDestroy()
        {
            (WebView as StandaloneWebView)?.Dispose();
        }
    }

    public class CanvasWebViewPrefab : WebViewPrefab
    {
        public float Resolution = 1f;

        public static CanvasWebViewPrefab Instantiate(IWebView webView)
        {
            CanvasWebViewPrefab prefab = new GameObject("CanvasWebViewPrefab", typeof(RectTransform)).AddComponent<CanvasWebViewPrefab>();
            prefab.SetWebViewToUse(webView);
            return prefab;
        }
    }
}
