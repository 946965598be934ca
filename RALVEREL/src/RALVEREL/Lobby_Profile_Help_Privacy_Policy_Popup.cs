/*
 * Shows the privacy policy in a UniWebView sized to the screen width and safe-area height, loading
 * the URL from the localized link_privacy string. Closing, from the close button or from the web
 * view's own close request, plays the click sound and runs the slide-out animation if a
 * FullScreenPopupOpenAnimator is present. It then closes the popup.
 */
using UnityEngine;

namespace RALVEREL
{
    public class Lobby_Profile_Help_Privacy_Policy_Popup : BasePopupMonoBehaviour
    {
        public override void OnClickClose()
        {
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click);
            StartCoroutine(RunCoClosePopup());
        }
        public override PopupType2 PopupType => PopupType2.PrivacyPolicy;

        [SerializeField]
        GameObject _webview_controller;

        System.Collections.IEnumerator RunCoClosePopup()
        {
            var anim = gameObject.GetComponent<FullScreenPopupOpenAnimator>();
            // Without an animator the popup closes at once, in the same frame the coroutine
            // starts.
            if (anim) yield return StartCoroutine(anim.MoveOutFullScreen());
            ClosePopup();
        }

        public override void ClosePopup(bool autoDestroy_ = false)
        {
            base.ClosePopup(autoDestroy_);
        }

        public override bool ShowPopup()
        {
            var rect = transform.GetComponent<RectTransform>();
            if (rect != null) UiTextHelpers.ResetOffsets(rect);

            // A new UniWebView component is added to the controller object on each ShowPopup call.
            UniWebView webview = _webview_controller.AddComponent <UniWebView>();
            webview.Frame = new Rect(0, 0, Screen.width, Screen.safeArea.height);
            webview.Load(Singleton2<LocalizationManager>.Instance.Translate("link_privacy"));
            webview.SetShowToolbar(true, false, true, false);
            webview.Show();
            webview.OnShouldClose += WebView_OnShouldClose;
            return true;
        }
        bool WebView_OnShouldClose(UniWebView webView)
        {
            OnClickClose();
            return true;
        }
    }//end of class
}
