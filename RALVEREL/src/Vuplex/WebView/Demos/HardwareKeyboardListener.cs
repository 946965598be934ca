/*
 * Empty class marked Obsolete with error set to true, so any reference to it fails to compile. The
 * message says the web view prefabs handle keyboard input themselves.
 */
using UnityEngine;
using UnityEngine.Events;
using Vuplex.WebView;
using System;

namespace Vuplex.WebView.Demos {
    [System.Obsolete("HardwareKeyboardListener was removed in v4.3 because WebViewPrefab and CanvasWebViewPrefab now automatically handle keyboard input by default. Please remove your code that references HardwareKeyboardListener, and keyboard support will still work. For more info, including details about how you can still access keyboard input programmatically, please see this article: https://support.vuplex.com/articles/keyboard", true)]
    public class HardwareKeyboardListener {
    }
}
