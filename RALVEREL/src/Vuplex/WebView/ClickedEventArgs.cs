using System;
using UnityEngine;

namespace Vuplex.WebView {
    /// <summary>
    /// Event args for the <see cref="IWithMouseDownAndUp.Clicked"/> event.
    /// </summary>
    public class ClickedEventArgs : EventArgs {

        /// <summary>
        /// The point where the mouse or touch was pressed.
        /// This lets you, for example, provide the touch position so that
        /// users can select text inputs by long-pressing
        /// as described on the <a href="input-field.html">input field tutorial</a>.
        /// </summary>
        public readonly Vector2 Point;

        /// <summary>
        /// :nodoc:
        /// </summary>
        public ClickedEventArgs(Vector2 point) {
            // The stored point cannot change after construction, since the field is readonly.
            Point = point;
        }
    }
}
