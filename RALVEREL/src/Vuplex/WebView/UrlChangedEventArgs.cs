using System;


namespace Vuplex.WebView
{
    /// <summary>
    /// Event data for the `WebView.UrlChanged` event, as well as the `IWebView.UrlChanged` and
    /// `IWebView.TitleChanged` events. Learn more in the "[WebView.cs](https://github.com/vuplex/webview/blob/master/developer-guide.md#webviewcs-reference)"
    /// > "Events" section of the Developer Guide.
    /// </summary>
    public class UrlChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Gets or sets the URL.
        /// </summary>
        public string Url;

        /// <summary>
        /// Gets or sets the title changed event args's type.
        /// </summary>
        public string Type;

        /// <summary>
        /// The URL changed event args's title.
        /// </summary>
        [Obsolete("UrlChangedEventArgs.Title has been removed. Please use IWebView.Title or IWebView.TitleChanged instead: https://developer.vuplex.com/webview/IWebView#Title", true)]
        public string Title;

        /// <summary>
        /// Instantiate a `UrlChangedEventArgs`.
        /// </summary>
        public UrlChangedEventArgs(string url, string type)
        {
            // Both values are stored as given, with no null check. Title is left unset; its
            // obsolete attribute makes any use a compile error.
            this.Url = url;
            this.Type = type;
        }
    }
}
