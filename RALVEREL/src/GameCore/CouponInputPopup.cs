/*
 * Popup for entering a coupon code. Each edit upper-cases the text, trims zero-width spaces from
 * its ends, and enables confirm only when something remains. Confirm sends the trimmed code to the
 * network sender. SetErrorMsg maps the server error codes -201101 to -201105 to localized messages
 * and clears the message for any other code. Closing plays a click sound, waits for the
 * full-screen move-out animation when that component is present, and then closes the popup.
 */
namespace RALVEREL
{
    using System;
    using System.Collections;
    using Cysharp.Threading.Tasks;
    using DG.Tweening;
    using Loxodon.Log;
    using UnityEngine;
    using UnityEngine.UI;

    public class CouponInputPopup : BasePopupMonoBehaviour
    {
        [SerializeField]
        private GGInputField _code_ip;
        [SerializeField]
        private Text _error_text;
        [SerializeField]
        private Button _confirm_btn;
        /// <summary>
        /// Disables confirm whatever the text is. An error message that is showing is cleared,
        /// because code 1 falls to the default case.
        /// </summary>
        public void ResetConfirmButton()
        {
            _code_ip.SetTextWithoutNotify(_code_ip.text.ToUpper());

            _confirm_btn.interactable = false;

            if (!string.IsNullOrEmpty(_error_text.text))
            {
                SetErrorMsg(1);
            }
        }

        public override PopupType2 PopupType => PopupType2.CouponInputPopup;

        /// <summary>
        /// Code 0, 1 and any unlisted code all blank the message.
        /// </summary>
        public void SetErrorMsg(int errorcode = 0)
        {
            switch (errorcode)
            {
                case -201101:
                    _error_text.text = Singleton2<LocalizationManager>.Instance.Translate("msg_error_coupon_1");
                    break;
                case -201102:
                    _error_text.text = Singleton2<LocalizationManager>.Instance.Translate("msg_error_coupon_2");
                    break;
                case -201103:
                    _error_text.text = Singleton2<LocalizationManager>.Instance.Translate("msg_error_coupon_3");
                    break;
                case -201104:
                    _error_text.text = Singleton2<LocalizationManager>.Instance.Translate("msg_error_coupon_4");
                    break;
                case -201105:
                    _error_text.text = Singleton2<LocalizationManager>.Instance.Translate("msg_error_coupon_5");
                    break;
                default:
                    _error_text.text = "";
                    break;
            }
        }

        public override void OnClickClose()
        {
            // The sound plays before the close animation starts.
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click, -1L);
            StartCoroutine(CloseCoroutine());
        }

        public override void ClosePopup(bool isFullClose = false)
        {
            base.ClosePopup(isFullClose);
        }

        public void OnInputfieldValueChanged()
        {
            _code_ip.SetTextWithoutNotify(_code_ip.text.ToUpper());

            // ValueCheck and GetTrimmedCode return the same trimmed text.
            var txt = ValueCheck();

            _confirm_btn.interactable = 0 < txt.Length;

            if (!string.IsNullOrEmpty(_error_text.text))
            {
                SetErrorMsg(0);
            }
        }

        private string GetTrimmedCode()
        {
            // Removes only U+200B at the start and end, not ordinary spaces or zero-width spaces
            // inside the code.
            string clearValue = _code_ip.text.Trim('\u200B');
            return clearValue;
        }

        public void UpdateConfirmFromTrimmed()
        {
            _code_ip.SetTextWithoutNotify(_code_ip.text.ToUpper());

            var txt = GetTrimmedCode();

            // The threshold here is two characters, stricter than the input handler, so a single
            // "A" keeps confirm disabled.
            _confirm_btn.interactable = 1 < txt.Length;

            if (!string.IsNullOrEmpty(_error_text.text))
            {
                SetErrorMsg(1);
            }
        }

        /// <summary>
        /// close 버튼을 누끼 전에 old move 애니작업
        /// </summary>
        private IEnumerator CloseCoroutine()
        {
            // Without the animator the popup closes straight away.
            var animator = gameObject.GetComponent<FullScreenPopupOpenAnimator>();

            if (animator != null)
            {
                // Waits for the move-out coroutine to finish before ClosePopup runs.
                yield return StartCoroutine(animator.MoveOutFullScreen());
            }

            ClosePopup(false);
        }

        /// <summary>
        /// Show popup
        /// </summary>
        public override bool ShowPopup()
        {
            // Returns true whether or not a RectTransform is found, and resets its offsets only
            // when one exists.
            var rect = transform.GetComponent<RectTransform>();

            if (rect == null)
            {
                return true;
            }

            UiTextHelpers.ResetOffsets(rect);

            return true;
        }

        /// <summary>
        /// 코드 입력을 종료한다.
        /// </summary>
        public void TerminateInput()
        {
            _code_ip.Deactivate(true);
        }

        private string ValueCheck()
        {
            string clearValue = _code_ip.text.Trim('\u200B');
            return clearValue;
        }

        public void OnClickConfirm()
        {
            // No length check happens here, so the button's interactable state is the only gate in
            // this class.
            NetworkHub.Sender.RedeemMeCouponReward(ValueCheck());
        }
    }
}
