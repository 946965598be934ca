/*
 * Event data carrying a single TerminationType, which the constructor sets and which is read-only
 * afterward.
 */
using System;

namespace Vuplex.WebView
{
    public class TerminatedEventArgs : EventArgs
    {
        #region Fields

        public readonly TerminationType Type;

        #endregion


        #region Constructors

        public TerminatedEventArgs(TerminationType type)
        {
            Type = type;
        }

        #endregion
    }
}
