/*
 * Shows the union join complete popup. Showing it resets the offsets of its RectTransform without
 * calling base.ShowPopup, and closing plays the click sound and closes the popup.
 */
using UnityEngine;

namespace RALVEREL
{
    /// <summary>
    /// 연합 가입 완료 팝업
    /// </summary>
    public class Lobby_Club_Union_Join_Complete_Popup : BasePopupMonoBehaviour
    {
        public override PopupType2 PopupType
        {
            get { return PopupType2.Union_Join_Complete; }
        }

        public override bool ShowPopup()
        {
            RectTransform rectTransform = transform.GetComponent<RectTransform>();
            // ReferenceEquals skips Unity's overloaded null comparison, so only a truly null
            // reference skips the reset.
            if (!ReferenceEquals(rectTransform, null))
            {
                UiTextHelpers.ResetOffsets(rectTransform);
            }
            return true;
        }

        public override void OnClickClose()
        {
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click);
            ClosePopup(false);
        }
    }
}
