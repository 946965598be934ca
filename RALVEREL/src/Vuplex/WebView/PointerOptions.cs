/*
 * Options for a pointer event: the mouse button, a click count and a flag for keeping focus.
 */
namespace Vuplex.WebView {
    public class PointerOptions {
        public MouseButton Button;
        public bool PreventStealingFocus;
        /// <summary>
        /// Defaults to 1, so options that never set it describe a single click.
        /// </summary>
        public int ClickCount = 1;

        public override string ToString() {
            return $"Button = {Button}, ClickCount = {ClickCount}, PreventStealingFocus = {PreventStealingFocus}";
        }
    }
}
