/*
 * Event data for a script dialog: its message plus a Continue callback that takes a value of type
 * T.
 */
using System;

namespace Vuplex.WebView {
    public class ScriptDialogEventArgs<T> : System.EventArgs {
        public readonly string Message;
        public readonly Action<T> Continue;

        public ScriptDialogEventArgs(
            string message, Action<T> continueCallback) {

            Message = message;
            Continue = continueCallback;
        }
    }
}
