using System;

namespace Vuplex.WebView {
    public class AuthRequestedEventArgs : EventArgs {
        /// <summary>
        /// The host requesting authentication.
        /// </summary>
        public readonly string Host;

        /// <summary>
        /// Call this method to cancel the authentication request.
        /// </summary>
        public void Cancel() {
            // Handlers should call exactly one of Cancel or Continue to settle the request.
            _cancelCallback();
        }

        /// <summary>
        /// Call this method to continue with the specified username and password.
        /// </summary>
        public void Continue(string username, string password) {
            _continueCallback(username, password);
        }

        /// <summary>
        /// Both callbacks are stored without null checks; Cancel or Continue throws if the matching
        /// one is null.
        /// </summary>
        public AuthRequestedEventArgs(string host, Action<string, string> continueCallback, Action cancelCallback) {
            Host = host;
            _continueCallback = continueCallback;
            _cancelCallback = cancelCallback;
        }

        Action _cancelCallback;
        Action<string, string> _continueCallback;
    }
}
