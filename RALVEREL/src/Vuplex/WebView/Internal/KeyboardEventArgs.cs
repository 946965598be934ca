namespace Vuplex.WebView.Internal
{
    /// <summary>
    /// Event arguments for `CanvasKeyboard.OnKeyDown`, `CanvasKeyboard.OnKeyUp`, and `WebView.FocusInputField()`.
    /// </summary>
    public class KeyboardEventArgs : System.EventArgs
    {
        /// <summary>
        /// The key of the event. This will be an
        /// <a href="https://developer.mozilla.org/en-US/docs/Web/API/KeyboardEvent/key/Key_Values">
        /// HTML key value</a>, like `"a"`, `"Enter"`, or `"Backspace"`.
        /// </summary>
        public readonly string Key;

        /// <summary>
        /// Bitmask of the key modifiers applied to the event, if any. For example, if the alt and shift
        /// modifiers were applied to the event, ((`Modifiers & (KeyModifier.Alt | KeyModifier.Shift)) > 0`)
        /// would be `true`.
        /// </summary>
        public readonly KeyModifier Modifiers;

        /// <summary>
        /// The key is stored as given, with no null or format check.
        /// </summary>
        public KeyboardEventArgs(string key, KeyModifier modifiers)
        {
            Key = key;
            Modifiers = modifiers;
        }

        public override string ToString() 
        {
            return string.Format("Key: {0}, Modifiers: {1}", Key, Modifiers);
        }
    }
}
