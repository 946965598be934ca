/*
 * Drives a notice popup: showing it resets its RectTransform offsets, requires a parameter and
 * plays the popup sound, and every button handler ends in the same close path. Some handlers first
 * ask PopupManager3 to send a close-popup request. The others first record the notice date through
 * NumberFormatting, so the date is saved before the popup closes.
 */
using UnityEngine;
using RALVEREL;
using UnityEngine.UI;
using DG.Tweening;

namespace RALVEREL
{
    public class BraintreeNoticePopup : BasePopupMonoBehaviour
    {
        public override PopupType2 PopupType => PopupType2.BraintreeNoticePopup;

        public override bool ShowPopup()
        {
            base.ShowPopup();

            var rectTr = this.transform.GetComponent<RectTransform>();
            // Offsets are reset only when a RectTransform is present; otherwise the transform is
            // left unchanged.
            if (rectTr is not null)
            {
                UiTextHelpers.ResetOffsets(rectTr);
            }

            // Without a parameter set by the caller, showing reports failure with false, after the
            // base show has already run.
            if (this._vParam == null)
            {
                Logger.LogError("BuyInPopup", "ShowPopup - _vParam is null");
                return false;
            }

            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.show_popup, -1L);

            return true;
        }

        public override void ClosePopup(bool CloseAll = false)
        {
            // When the GameObject is gone, the error is logged and the base close is skipped.
            if (this.gameObject == null)
            {
                Logger.LogError("BuyInPopup", "ClosePopup - gameObject is null");
                return;
            }

            base.ClosePopup(CloseAll);
        }
        /// <summary>
        /// Shared close path for every handler below: it plays the click sound, then closes only
        /// this popup, because CloseAll defaults to false.
        /// </summary>
        public override void OnClickClose()
        {
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click, -1L);
            this.ClosePopup();
        }

        /// <summary>
        /// The close request to PopupManager3 goes out before this popup closes itself.
        /// </summary>
        public void OnClickTryItToday()
        {
            Singleton2<PopupManager3>.Instance.SendClosePopup();
            OnClickClose();
        }

        public void OnClickDontShow()
        {
            NumberFormatting.SaveBraintreeNoticeDate();
            OnClickClose();
        }

        public void OnNoticeTryItClose()
        {
            Singleton2<PopupManager3>.Instance.SendClosePopup();
            OnClickClose();
        }

        public void OnNoticeSkipClose()
        {
            NumberFormatting.SaveBraintreeNoticeDate();
            OnClickClose();
        }
        public void OnNoticeTryItNowClose()
        {
            Singleton2<PopupManager3>.Instance.SendClosePopup();
            OnClickClose();
        }

        public void OnNoticeNavigateAndClose()
        {
            NumberFormatting.SaveBraintreeNoticeDate();
            OnClickClose();
        }

        public void OnNoticeTryItAgain()
        {
            Singleton2<PopupManager3>.Instance.SendClosePopup();
            OnClickClose();
        }

        public void OnNoticeDismissNavigate()
        {
            NumberFormatting.SaveBraintreeNoticeDate();
            OnClickClose();
        }

        public void OnNoticeOpenAndClose()
        {
            NumberFormatting.SaveBraintreeNoticeDate();
            OnClickClose();
        }

        public void OnNoticeLaterClose()
        {
            NumberFormatting.SaveBraintreeNoticeDate();
            OnClickClose();
        }
    }
}
