/*
 * Shows a full-screen popup that embeds a UniWebView. ShowPopup sets the title and URL from the
 * popup parameters, then sizes and loads the web view and hooks its close request. Whether the web
 * view or the close button closes it, the popup plays a click sound, runs the slide-out animation
 * when one is attached, and then closes.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class WebViewPopup : BasePopupMonoBehaviour
    {
        public override PopupType2 PopupType => PopupType2.WebViewPopup;

        [SerializeField] private GameObject _webview_controller;
        [SerializeField] private Text _title_text;

        public override bool ShowPopup()
        {
            var ll = gameObject.transform.GetComponent<RectTransform>();
            if (ll != null)
            {
                UiTextHelpers.ResetOffsets(ll);
            }

            _title_text.text = _vParam.GetText("title");

            var url = _vParam.GetText("url");
            // A new UniWebView component is added on each ShowPopup call. Its frame spans the full
            // screen width but only the safe-area height.
            var webView = _webview_controller.AddComponent<UniWebView>();
            webView.Frame = new Rect(0, 0, Screen.width, Screen.safeArea.height);

            webView.Load(url);

            webView.SetShowToolbar(true);
            webView.Show(false);
            webView.OnShouldClose += OnCloseWeb;

            return true;
        }
        
        private IEnumerator ClosePoup()
        {
            FullScreenPopupOpenAnimator obj = gameObject.GetComponent<FullScreenPopupOpenAnimator>();
            if (null != obj)
            {
                yield return StartCoroutine(obj.MoveOutFullScreen());
            }
            
            ClosePopup();
        }

        /// <summary>
        /// Returning true lets the web view close while the popup runs its own close sequence
        /// through OnClickClose.
        /// </summary>
        bool OnCloseWeb(UniWebView view)
        {
            OnClickClose();
            return true;
        }

        public override void ClosePopup(bool isPopAllStack = false)
        {
            base.ClosePopup(isPopAllStack);
        }

        public override void OnClickClose()
        {
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click);
            StartCoroutine(ClosePoup());
            
        }
    }
}
