/*
 * Shows a message box at the top of the screen with a title, a message, a yes button and, for
 * YesNo, a cancel button. ShowPopup checks its parameters and stores the caller's callback. Each
 * answer button plays a sound, records the answer and calls OnClickClose, which waits for the
 * slide-out animation when there is one. ClosePopup then hands the answer to the callback and
 * clears it, so the answer must be set before OnClickClose runs.
 */
using System;
using System.Collections;
using RALVEREL;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class Top_Message_Popup : BasePopupMonoBehaviour
    {
        [SerializeField] private GameObject _cancel_btn;
        [SerializeField] private Text _title_text;
        [SerializeField] private Text _msg_text;
        [SerializeField] private Text _yes_text;
        [SerializeField] private Text _no_text;

        private DialogButtons _type;
        private ModelEventHandler _closeMessageBox;
        /// <summary>
        /// Stays Unknown unless a yes or no handler set it, so closing through OnClickClose alone
        /// reports Unknown.
        /// </summary>
        private YesNoUnknown _returnCode = YesNoUnknown.Unknown;

        public override PopupType2 PopupType => PopupType2.TopMessgeBox;
        
        public override void OnClickClose()
        {
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click, -1L);
            StartCoroutine(CWaitClosePopup());
        }

        void TopMsgBox_(string msg)
        {
            _msg_text.text = msg;
        }

        void CButtonSetting()
        {
            // Any other button type leaves the cancel button as PopDownSetting left it, hidden.
            switch (_type)
            {
                case DialogButtons.OK:
                    if (_cancel_btn != null)
                    {
                        _cancel_btn.SetActive(false);
                    }
                    break;

                case DialogButtons.YesNo:
                    if (_cancel_btn != null)
                    {
                        _cancel_btn.SetActive(true);
                    }
                    break;
            }
        }

        public void OnClickNO()
        {
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click, -1L);
            _returnCode = YesNoUnknown.No2;
            OnClickClose();
        }

        /// <summary>
        /// Same as OnClickYES except for the sound event played.
        /// </summary>
        public void OnClickYesWithSound()
        {
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.bucket_3_water, -1L);
            _returnCode = YesNoUnknown.Yes;
            OnClickClose();
        }

        public void OnClickYES()
        {
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click, -1L);
            _returnCode = YesNoUnknown.Yes;
            OnClickClose();
        }

        public override bool ShowPopup()
        {
            if (TryGetComponent(out AutoTopSpace ats))
                ats.TrySpacing(VisibilityMode.InGameOnly);
            
            // The cancel button is hidden before validation, so a show that fails leaves it
            // hidden.
            PopDownSetting();
            if (_vParam == null)
            {
                Logger.LogError("MessageBoxPopup", "ShowPopup - _vParam is null");
                return false;
            }

            if (_vParam.ContainsKey("messageType") == false)
            {
                Logger.LogError("MessageBoxPopup", "ShowPopup - _vParam.IsExistKey(Type) is false");
                return false;
            }
            
            TourNo = _vParam.GetInt("tour_no");
            
            // This unboxing cast throws when "messageType" holds null or a value of another type.
            _type = (DialogButtons)_vParam.Get("messageType");
            UiTextHelpers.SetTextTruncated(_title_text, _vParam.GetText("title"));
            
            string msg = _vParam.GetText("message");
            
            // For OK only the yes label is set; the no label keeps whatever text it already had.
            if (DialogButtons.OK == _type)
            {
                _yes_text.text  = !_vParam.ContainsKey("btn_ok") ? Singleton2<LocalizationManager>.Instance.Translate("btn_confirm") : _vParam.GetText("btn_ok");
            }
            else
            {
                _yes_text.text = !_vParam.ContainsKey("btn_ok") ? Singleton2<LocalizationManager>.Instance.Translate("btn_confirm") : _vParam.GetText("btn_ok");
                _no_text.text  = !_vParam.ContainsKey("btn_cancel") ? Singleton2<LocalizationManager>.Instance.Translate("btn_cancel") : _vParam.GetText("btn_cancel");
            }
            TopMsgBox_(msg);
            
            // A missing callback ends up null, and closing then reports to no one.
            var callback = (ModelEventHandler) _vParam.Get("callback");
            
            _closeMessageBox = callback;
            CButtonSetting();
            return true;
        }

        public override void ClosePopup(bool stageClose = false)
        {
            if (gameObject == null)
            {
                Logger.LogError("TestInstantiatePopup", "ClosePopup - gameObject is null");
                return;
            }

            // The base close runs before the callback, then the answer and callback reset so a
            // reused popup starts at Unknown and cannot fire the old callback.
            base.ClosePopup(stageClose);
            
            _closeMessageBox?.Invoke(_returnCode, null);
            _returnCode = YesNoUnknown.Unknown;
            _closeMessageBox = null;
        }
        
        private void PopDownSetting()
        {
            if (_cancel_btn != null)
            {
                _cancel_btn.SetActive(false);
            }
        }

        IEnumerator CWaitClosePopup()
        {
            var popupAnimator = gameObject.GetComponent<TopPopupOpenAnimator>();
            if (popupAnimator != null)
            {
                // Without the animator component the popup closes at once.
                yield return StartCoroutine(popupAnimator.MoveOutBottomScreen());
            }

            ClosePopup();
        }
    }
}
