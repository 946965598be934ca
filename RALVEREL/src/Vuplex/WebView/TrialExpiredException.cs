using System;

namespace Vuplex.WebView {
    /// <summary>
    /// Indicates that the trial period has expired.
    /// </summary>
    public class TrialExpiredException : Exception {

        /// <summary>
        /// Carries only a message, which goes to the base Exception.
        /// </summary>
        public TrialExpiredException(string message) : base(message) {}
    }
}
