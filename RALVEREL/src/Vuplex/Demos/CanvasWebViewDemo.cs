using Vuplex.WebView;
using UnityEngine;

namespace Vuplex.Demos {

    // This demo shows how to use the CanvasWebViewPrefab to display a webpage in Unity.
    class CanvasWebViewDemo : MonoBehaviour {

        CanvasWebViewPrefab _canvasWebViewPrefab;

        async void Start() {

            // Find returns null when no object has that exact name, and then GetComponent throws.
            _canvasWebViewPrefab = GameObject.Find("CanvasWebViewPrefab").GetComponent<CanvasWebViewPrefab>();

            // Wait for the prefab to initialize.
            await _canvasWebViewPrefab.WaitUntilInitialized();

            // Log out the URL any time it changes.
            _canvasWebViewPrefab.WebView.UrlChanged += (sender, eventArgs) => Debug.Log("[CanvasWebViewDemo] URL changed: " + eventArgs.Url);
        }
    }
}
