using System;

namespace Vuplex.WebView {

    public class ScriptDialogEventArgs : EventArgs {

        /// <summary>
        /// The alert, confirm, or prompt message.
        /// </summary>
        public readonly string Message;

        /// <summary>
        /// Call this method to continue after alert(), confirm(), and prompt().
        /// </summary>
        public readonly Action Continue;

        /// <summary>
        /// The callback must be called for every alert, confirm or prompt, or the page stays
        /// waiting.
        /// </summary>
        public ScriptDialogEventArgs(string message, Action continueCallback) {
            Message = message;
            Continue = continueCallback;
        }
    }
}
