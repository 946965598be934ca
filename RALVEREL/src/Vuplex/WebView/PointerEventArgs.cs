/*
 * Carries a pointer event's button, click count (1 unless changed) and point. It can turn the
 * button and click count into PointerOptions together with a focus flag the caller picks.
 */
using System;
using UnityEngine;

namespace Vuplex.WebView {

    /// <see href="https://developer.vuplex.com/webview/PointerEventArgs">Documentation</see>
    public class PointerEventArgs : EventArgs {

        /// <see href="https://developer.vuplex.com/webview/PointerEventArgs#Button">Documentation</see>
        public MouseButton Button;

        /// <see href="https://developer.vuplex.com/webview/PointerEventArgs#ClickCount">Documentation</see>
        public int ClickCount = 1;

        /// <see href="https://developer.vuplex.com/webview/PointerEventArgs#Point">Documentation</see>
        public Vector2 Point;

        /// <see href="https://developer.vuplex.com/webview/PointerEventArgs#ToPointerOptions(System.Boolean)">Documentation</see>
        public PointerOptions ToPointerOptions(bool preventStealingFocus) {

            // Point is not copied into the options; any other PointerOptions members keep whatever
            // its constructor sets.
            return new PointerOptions() {
                Button = Button,
                ClickCount = ClickCount,
                PreventStealingFocus = preventStealingFocus
            };
        }
    }
}
