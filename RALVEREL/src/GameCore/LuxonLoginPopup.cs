/*
 * Hosts a web view for the Luxon payment flow inside a full-screen popup. Start routes the view's
 * close event to the popup's close and loads an entry URL that carries the user id. Only after
 * that load is awaited does it subscribe to main-frame and popup-frame URL changes. A navigation
 * to a result URL is parsed for its status: any status other than cancelled shows a completion
 * message and requests fresh authorization info. Every result closes the popup, and an exception
 * logs a warning and closes it.
 */
using System;
using UnityEngine;
using Vuplex.WebView;

namespace RALVEREL
{
public class LuxonLoginPopup : FullPopupMonoBehaviour
{
    [SerializeField] private SimpleWebView _webView;

    public override bool ShowPopup()
    {
        var rectTransform = transform.GetComponent<RectTransform>();
        
        // A missing RectTransform still reports the popup as shown; only the offset reset is
        // skipped.
        if (rectTransform == null)
            return true;
        
        UiTextHelpers.ResetOffsets(rectTransform);
        
        return true;
    }

    protected override async void Start()
    {
        base.Start();

        if (_webView.OnClosePopup == null)
        {
            _webView.OnClosePopup = new UnityEngine.Events.UnityEvent();
        }
        // Clearing before adding keeps exactly one close listener, even if the serialized event
        // already had listeners.
        _webView.OnClosePopup.RemoveAllListeners();
        _webView.OnClosePopup.AddListener(OnClickClose);

        await _webView.InitializeAsync(new SimpleWebView.WebViewSettings{EntryUrl = $"{ApiClient.Domains.ExternalWebUrl}/luxonpay?uid={Singleton2<UserAccount>.Instance.GetUserId()}"});

        _webView.OnUrlChanged.AddListener(UrlChanged_callback);
        _webView.OnPopupUrlChanged.AddListener(UrlChanged_callback);
    }

    private void UrlChanged_callback(UrlChangedEventArgs args)
    {
        try
        {
            if (!args.Url.Contains("luxonpay_res?"))
                return; 

            // A URL without "status=" yields an empty string, which takes the default branch and
            // counts as completed.
            switch (GetStatus(args.Url))
            {
                case "CANCELLED":
                    break;
                default:
                    Singleton2<PopupManager3>.Instance.ShowMessageBox(DialogButtons.OK,
                        Singleton2<LocalizationManager>.Instance.Translate("title_luxon_redeem"), Singleton2<LocalizationManager>.Instance.Translate("msg_luxon_complete"),
                        Singleton2<LocalizationManager>.Instance.Translate("btn_confirm"), "", null, null, SizeCategory.Small,
                        PopupCode.Common);
                    NetworkHub.Sender.GetLiveTourLuxonpayAuthoInfo();
                    break;                                                                                                              
            }

            OnClickClose();
        }
        catch (Exception e)
        {
            Logger.LogWarning("LuxonLoginPopup.UrlChanged_callback", e.Message);
            ClosePopup(false);
        }    
    }

    private string GetStatus(string url)
    {
        // Returns the rest of the URL after the key, so "luxonpay_res?status=CANCELLED" gives
        // "CANCELLED".
        var key = "status=";      var index = url.IndexOf(key);
        if (index < 0)
            return string.Empty;

        return url.Remove(0,
            index + key.Length);
    }
    
    public override PopupType2 PopupType => PopupType2.LuxonLoginPopup;
}
}
