/*
 * Holds one immutable web-view log entry: its severity, the web-view backend that produced it, a
 * code and a message. All four are set once in the constructor.
 */
namespace RALVEREL
{
    using System;

    using UnityEngine;

    [Serializable]
    public class WebViewLog
    {
        public readonly MessageSeverity LogLevel;
        public readonly WebViewBackend PanelType;
        public readonly string Message;
        public readonly string Code;

        /// <summary>
        /// Takes code before message, the reverse of the field order, so positional calls must
        /// follow the parameter list.
        /// </summary>
        public WebViewLog(MessageSeverity logLevel, WebViewBackend panelType, string code, string message)
        {
            this.LogLevel = logLevel;
            this.PanelType = panelType;
            this.Code = code;
            this.Message = message;
        }
    }
}
