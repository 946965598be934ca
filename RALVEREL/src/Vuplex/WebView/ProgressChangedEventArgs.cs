/*
 * Event payload carrying a progress change type and a float progress value, both fixed at
 * construction; ToString prints them as name-value pairs.
 */
using System;
namespace Vuplex.WebView {
    public class ProgressChangedEventArgs : EventArgs {
        public readonly float Progress;
        public readonly ProgressChangeType Type;
        public ProgressChangedEventArgs(ProgressChangeType type, float progress) {
            Type = type;
            Progress = progress;
        }
        public override string ToString() {
            return string.Format("Type = {0}, Progress = {1}", Type, Progress);
        }
    }
}
