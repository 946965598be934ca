/*
 * Fills a maintenance popup from its parameters when it is shown, with a "start ~ end" time line
 * and a message. It offers two ways out: close, which plays a click sound, or confirm, which
 * closes the popup and then shuts the application down.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

namespace RALVEREL
{
    public class Maintanence_Message_Popup : BasePopupMonoBehaviour
    {
        [SerializeField] private Text _maintenance_time_text;
        [SerializeField] private Text _description_text;

        public override bool ShowPopup()
        {
            RectTransform rt = transform.GetComponent<RectTransform>();
            if (!(rt is null))
            {
                UiTextHelpers.ResetOffsets(rt);
            }

            this._maintenance_time_text.text = this._vParam.GetText("start") + " ~ " + this._vParam.GetText("end");
            this._description_text.text = this._vParam.GetText("msg");
            RectTransform rect = this._description_text.GetComponent<RectTransform>();
            // Sets the message's y offset to minus 32 font line heights while keeping x; a line
            // height of 20 gives -640.
            rect.anchoredPosition = new Vector2(rect.anchoredPosition.x, -(64 * this._description_text.font.lineHeight) / 2);

            return true;
        }

        public override void OnClickClose()
        {
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click, -1L);
            ClosePopup(false);
        }

        public void OnClickConfirm()
        {
            ClosePopup(false);
            AppEnvironment.ShutdownSafely();
        }

        public override PopupType2 PopupType => PopupType2.Maintenance;
    }
}
