/*
 * Popup that shows the terms page in a UniWebView. ShowPopup resets the safe-area offsets, then
 * adds, loads and shows the web view and subscribes to its close request. The close button and
 * that request both go through OnClickClose, which plays the click sound and starts
 * CloseCoroutine. The coroutine waits for MoveOutFullScreen when a FullScreenPopupOpenAnimator is
 * present, then calls ClosePopup.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using DG.Tweening;
using TMPro;


namespace RALVEREL{
using MPUIKIT;

public class Lobby_Profile_Help_Terms_Popup : BasePopupMonoBehaviour
{
    [SerializeField] private GameObject _webview_controller = null;

    private UniWebView webView;

    public override void ClosePopup(bool needsSetPlayerPrefs = false)
    {
      base.ClosePopup(needsSetPlayerPrefs);
    }

    public override PopupType2 PopupType
    {
        get
        {
        return PopupType2.TermsService;
        }
    }

    public override bool ShowPopup()
    {
        
			RectTransform safearea = transform.GetComponent<RectTransform>();
			if (safearea != null)
			{
				UiTextHelpers.ResetOffsets(safearea);
			}



        UniWebView webView = _webview_controller.AddComponent<UniWebView>();
        // The frame starts at (0,0) and spans the full screen width but only the safe-area height.
        webView.Frame = new Rect(0, 0, Screen.width, Screen.safeArea.height);
        // The loaded address is whatever LocalizationManager returns for the key link_terms.
        webView.Load(Singleton2<LocalizationManager>.Instance.Translate("link_terms"));
        webView.SetShowToolbar(true, false, true, false);
        webView.Show(false, UniWebViewTransitionEdge.None, 0.4f, null );
        webView.OnShouldClose += OnWebViewShouldClosed;
        return true;

    }


    IEnumerator CloseCoroutine()
    {
      FullScreenPopupOpenAnimator popup_animator = gameObject.GetComponent<FullScreenPopupOpenAnimator>();
      // Without the animator, the popup closes at once with no move-out step.
      if (popup_animator != null)
      {
          yield return StartCoroutine(popup_animator.MoveOutFullScreen());
      }
      ClosePopup();

    }


    public override void OnClickClose()
    {
			Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click, -1L);
      StartCoroutine(CloseCoroutine());
    }
    bool OnWebViewShouldClosed(UniWebView webView)
    {
        OnClickClose();
        // Returning true accepts the web view's own close request after the popup close has
        // started.
        return true; 
    }
}


}
