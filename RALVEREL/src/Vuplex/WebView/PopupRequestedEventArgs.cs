/*
 * Event data for a popup request, holding its URL and a web view, both fixed at construction.
 */
using UnityEngine;

namespace Vuplex.WebView
{
    /// <summary>
    /// 팝업 요청 이벤트 데이타
    /// </summary>
    public class PopupRequestedEventArgs : System.EventArgs
    {
        public readonly string Url;
        public readonly IWebView WebView;
        public PopupRequestedEventArgs(string url, IWebView webView)
        {
            this.Url = url;
            this.WebView = webView;
        }
    }
}
