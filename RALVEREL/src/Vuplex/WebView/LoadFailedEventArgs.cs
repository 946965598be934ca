using System;
using UnityEngine;

namespace Vuplex.WebView
{
    /// <summary>
    /// Event args for the `LoadFailed` event.
    /// </summary>
    public class LoadFailedEventArgs : EventArgs
    {
        /// <summary>
        /// Native error code, which will vary from platform to platform depending on whether WebKit or Chromium is being used.
        /// You can look up the meaning of native error codes online.  For example, on WebKit/Apple platforms more information
        /// can be found at https://developer.apple.com/documentation/foundation/1508628-url_loading_system_error_codes.
        /// </summary>
        public readonly string NativeErrorCode;

        /// <summary>
        /// URL that failed to load.
        /// </summary>
        public readonly string Url;

        /// <summary>
        /// Both values are stored as given, with no null check.
        /// </summary>
        public LoadFailedEventArgs(string nativeErrorCode, string url)
        {
            NativeErrorCode = nativeErrorCode;
            Url = url;
        }

        /// <summary>
        /// Null fields appear as empty text in the concatenation.
        /// </summary>
        public override string ToString()
        {
            return "NativeErrorCode = " + NativeErrorCode + ", Url = " + Url;
        }
    }
} // namespace Vuplex.WebView
