using System;
using UnityEngine;

namespace Vuplex.WebView
{
    /// <summary>
    /// Event args passed to console message handlers.
    /// </summary>
    public class ConsoleMessageEventArgs : EventArgs
    {
        /// <summary>
        /// The console message's level.
        /// </summary>
        public readonly ConsoleMessageLevel Level;
        /// <summary>
        /// The console message's text.
        /// </summary>
        public readonly string Message;
        /// <summary>
        /// The source where the console message originated.
        /// </summary>
        public readonly string Source;
        /// <summary>
        /// The line number where the console message occurred.
        /// </summary>
        public readonly int Line;
        /// <summary>
        /// All fields are readonly and set only here. Line refers to a position inside Source.
        /// </summary>
        public ConsoleMessageEventArgs(ConsoleMessageLevel level, string message, string source, int line)
        {
            Level = level;
            Message = message;
            Source = source;
            Line = line;
        }
    }
}
