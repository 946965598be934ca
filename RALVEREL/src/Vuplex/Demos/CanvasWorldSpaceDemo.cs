/*
 * Sets the web view user agent, then finds the scene object named CanvasWebViewPrefab, waits for
 * it to initialize and logs each URL change.
 */
using UnityEngine;
using UnityEngine.UI;

using Vuplex.WebView;

namespace Vuplex.Demos
{
    // This demo script shows the minimal code required to configure CanvasWebViewPrefab
    // once it's initialized.
    class CanvasWorldSpaceDemo : MonoBehaviour
    {
        CanvasWebViewPrefab _canvasWebViewPrefab;

        void Awake()
        {
            // Done in Awake, which Unity calls before Start, so it precedes the wait below.
            Web.SetUserAgent(false);
        }

        async void Start()
        {
            // If no object has that name, Find returns null and the GetComponent call throws.
            _canvasWebViewPrefab = GameObject.Find("CanvasWebViewPrefab").GetComponent<CanvasWebViewPrefab>();
            // The handler is attached only after the await, once the prefab reports
            // initialization.
            await _canvasWebViewPrefab.WaitUntilInitialized();
            _canvasWebViewPrefab.WebView.UrlChanged += (sender, eventArgs) =>
            {
                Debug.Log("[CanvasWorldSpaceDemo] URL changed: " + eventArgs.Url);
            };
        }
    }
}
