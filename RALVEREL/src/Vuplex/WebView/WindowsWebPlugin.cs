/*
 * Provides the Windows web plugin as a lazily created singleton component and creates web views
 * through WindowsWebView.Instantiate.
 */
using System;
using UnityEngine;
using Vuplex.WebView.Internal;

namespace Vuplex.WebView {
    class WindowsWebPlugin : StandaloneWebPlugin, IWebPlugin {

        public WebPluginType Type { get; } = WebPluginType.Windows;

        public static WindowsWebPlugin Instance {
            get {
                // Unity's == is also true for a destroyed component, so a fresh persistent object
                // replaces it.
                if (_instance == null) {
                    _instance = new GameObject("WindowsWebPlugin").AddComponent<WindowsWebPlugin>();
                    DontDestroyOnLoad(_instance.gameObject);
                }
                return _instance;
            }
        }

        public virtual IWebView CreateWebView() {
            return WindowsWebView.Instantiate();
        }

        static WindowsWebPlugin _instance;
    }
}
