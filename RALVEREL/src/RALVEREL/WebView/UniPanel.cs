/*
 * Page-start messages that begin with "alrano:" go to OnPostMessage listeners and skip the base
 * handler; all other messages go to the base handler.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Assertions;
using DG.Tweening;
using UnityEngine.Events;
using System;

namespace RALVEREL.WebView
{
    public class UniPanel : UniPanelBase<WebViewBase> {
        protected override void OnPageStartedHandler (UniWebView webView, string message)
        {
            if (!string.IsNullOrWhiteSpace (message) && message.StartsWith ("alrano:")) {
                OnPostMessage?.Invoke (message);
                return;
            }

            base.OnPageStartedHandler (webView,message);
        }
    }
}
