// Stand-in for Vuplex 3D WebView (Vuplex.WebView), built with the game since it and the project's Vuplex files use each other: the interfaces, enums and small types the project's own Vuplex files use but don't hold.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Vuplex.WebView
{
    public class EventArgs<T> : EventArgs
    {
        public readonly T Value;

        public EventArgs(T value)
        {
            Value = value;
        }
    }

    public enum ProgressChangeType
    {
        Started,
        Updated,
        Finished,
        Failed
    }

    public enum ConsoleMessageLevel
    {
        Debug,
        Log,
        Warning,
        Error
    }

    public enum FocusedInputFieldType
    {
        IFrame,
        None,
        Text
    }

    [Flags]
    public enum KeyModifier
    {
        None = 0
    }

    public enum TerminationType
    {
    }

    public enum MouseButton
    {
    }

    public enum StandalonePdfMarginType
    {
    }

    public enum WebPluginType
    {
        Windows
    }

    public enum PopupMode
    {
        LoadInNewWebView
    }

    public class Cookie
    {
        public string Name;
        public string Value;
        public string Domain;
        public string Path = "/";
    }

    public interface ICookieManager
    {
        Task<bool> DeleteCookies(string url, string cookieName = null);
        Task<Cookie[]> GetCookies(string url, string cookieName = null);
        Task<bool> SetCookie(Cookie cookie);
    }

    public interface IWebView
    {
        string Url { get; }
        List<string> PageLoadScripts { get; }

        event EventHandler CloseRequested;
        event EventHandler<ConsoleMessageEventArgs> ConsoleMessageLogged;
        event EventHandler<LoadFailedEventArgs> LoadFailed;
        event EventHandler<ProgressChangedEventArgs> LoadProgressChanged;
        event EventHandler<EventArgs<string>> MessageEmitted;
        event EventHandler<UrlChangedEventArgs> UrlChanged;

        void LoadUrl(string url);
        void LoadHtml(string html);
        void Reload();
        void SetFocused(bool focused);
        void ExecuteJavaScript(string javaScript);
    }

    public interface IWithPopups
    {
        event EventHandler<PopupRequestedEventArgs> PopupRequested;

        void SetPopupMode(PopupMode popupMode);
    }
}

namespace Vuplex.WebView.Internal
{
    public interface IWebPlugin
    {
        WebPluginType Type { get; }

        IWebView CreateWebView();
    }

    public static class WebPluginFactory
    {
        static IWebPlugin s_StandalonePlugin;

        public static void RegisterStandalonePlugin(IWebPlugin plugin)
        {
            s_StandalonePlugin = plugin;
        }

        internal static IWebPlugin GetPlugin()
        {
            if (s_StandalonePlugin == null)
            {
                throw new WebViewUnavailableException("No 3D WebView plugin is registered for this platform.");
            }
            return s_StandalonePlugin;
        }
    }

    public static class WebViewLogger
    {
        public static void LogWarning(string message, bool enableFormatting = true)
        {
            UnityEngine.Debug.LogWarning("[3D WebView] " + message);
        }
    }
}
