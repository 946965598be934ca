using System;

namespace Vuplex.WebView {

    /// <summary>
    /// Represents an error that platform-specific 3D WebView facilities are unavailable.
    /// </summary>
    public class WebViewUnavailableException : Exception {

        /// <summary>
        /// Only the message is passed on; no inner exception is kept.
        /// </summary>
        public WebViewUnavailableException(string message) : base(message) {}
    }
}
