/*
 * Finds the scene's WebViewPrefab and logs every URL change once the web view is ready.
 */
namespace Vuplex.Demos
{
    using UnityEngine;
    using Vuplex.WebView;

    class SimpleWebViewDemo : MonoBehaviour
    {
        WebViewPrefab webViewPrefab;
        
        void Awake()
        {
            Web.SetUserAgent(false);
        }

        async void Start()
        {
            webViewPrefab = GameObject.Find("WebViewPrefab").GetComponent<WebViewPrefab>();
            // WebView is subscribed to only after initialization completes.
            await webViewPrefab.WaitUntilInitialized();
            webViewPrefab.WebView.UrlChanged += (sender, eventArgs) => Debug.Log("[SimpleWebViewDemo] URL changed: " + eventArgs.Url);
        }
    }
}
