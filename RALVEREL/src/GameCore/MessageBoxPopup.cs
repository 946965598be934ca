/*
 * Shows a message box whose content comes from a PopupShowData stored under the "showData" key in
 * the base class's _vParam. ShowPopup fills the title, body and button labels, turns on only the
 * OK group or the Yes/No group, and sets the background height. OnClickYES and OnClickNO record
 * the answer and then close. ClosePopup passes that answer and the caller's CallbackData to
 * OnReturnCode, so ShowPopup must have succeeded before any close.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class MessageBoxPopup : CenterHorizonPopupMonoBehaviour
    {
        // Button groups
        [SerializeField] private GameObject _goOK;
        [SerializeField] private GameObject _goYESNO;

        // Texts
        [SerializeField] private Text _title_text;
        [SerializeField] private Text _msg_text;
        [SerializeField] private Text _ok_text;
        [SerializeField] private Text _yes_text;
        [SerializeField] private Text _no_text;
        [SerializeField] RectTransform _bg;


        private PopupShowData _showData;
        /// <summary>
        /// Stays Unknown unless a Yes or No click sets it, so closing by any other path reports
        /// Unknown to the handler.
        /// </summary>
        private YesNoUnknown _returnCode = YesNoUnknown.Unknown;

        public void OnClickNO()
        {
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click);
            // Set before OnClickClose so that ClosePopup passes No2 to the handler.
            _returnCode = YesNoUnknown.No2;
            OnClickClose();
        }

        public void OnClickYES()
        {
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click);
            _returnCode = YesNoUnknown.Yes;
            OnClickClose();
        }

        protected override void Awake()
        {
            base.Awake();

            // Both button groups start hidden; ShowPopup later turns on only the one that matches
            // Buttons.
            if (UnityExtensions.IsValid(_goOK))
            {
                _goOK.SetActive(false);
            }

            if (UnityExtensions.IsValid(_goYESNO))
            {
                _goYESNO.SetActive(false);
            }
        }

        public PopupCode Type => _showData.Type;

        public override PopupType2 PopupType => PopupType2.MessageBox;

        public class PopupShowData
        {
            public PopupShowData(DialogButtons buttons, string title, string content, string ok_btn, string cancel_btn,
                ModelEventHandler OnReturnCode, object callback_data, SizeCategory size,
                PopupCode type)
            {
                Type = type;
                Buttons = buttons;
                Title = title;
                Content = content;
                BtnOk = ok_btn;
                BtnCancel = cancel_btn;
                this.OnReturnCode = OnReturnCode;
                CallbackData = callback_data;
                Size = size;
            }

            public readonly PopupCode Type;
            public readonly DialogButtons Buttons;
            public readonly string Title;
            public readonly string Content;
            public readonly string BtnOk;
            public readonly string BtnCancel;
            public readonly System.Object CallbackData;
            public readonly SizeCategory Size;
            /// <summary>
            /// Unlike the readonly fields this is settable, so ClosePopup can clear it after its
            /// single call.
            /// </summary>
            public ModelEventHandler OnReturnCode { get; set; }
        }

        public override bool ShowPopup()
        {
            base.ShowPopup();

            if (!UnityExtensions.IsValid(gameObject))
            {
                return false;
            }
            gameObject.SetActive(true);

            // _vParam is filled by the base class; without it or its "showData" entry the popup
            // stays active but is never filled, and this returns false.
            if (_vParam == null)
            {
                Logger.LogError("MessageBoxPopup", "ShowPopup - _vParam is null");
                return false;
            }

            if (_vParam.ContainsKey("showData") == false)
            {
                Logger.LogError("MessageBoxPopup", "ShowPopup - _vParam.IsExistKey(Type) is false");
                return false;
            }

            _showData = _vParam.Get<PopupShowData>("showData");

            _title_text.text = _showData.Title;
            _msg_text.text = _showData.Content;
            // A Small size gives a background height of 869; every other size gives 1249.
            UiTextHelpers.SetHeight(_bg, _showData.Size == SizeCategory.Small ? 869 : 1249);

            if (UnityExtensions.IsValid(_goOK))
            {
                UnityExtensions.SetActiveIfChanged(_goOK, _showData.Buttons == DialogButtons.OK);
            }
            if (UnityExtensions.IsValid(_goYESNO))
            {
                UnityExtensions.SetActiveIfChanged(_goYESNO, _showData.Buttons == DialogButtons.YesNo);
            }

            // Any Buttons value other than OK or YesNo leaves both groups inactive and no label is
            // written.
            switch (_showData.Buttons)
            {
                case DialogButtons.OK:
                    // A null, empty or whitespace-only BtnOk, such as "  ", falls back to the
                    // translated "btn_confirm" text.
                    _ok_text.text = string.IsNullOrWhiteSpace(_showData.BtnOk) == false ? _showData.BtnOk : Singleton2<LocalizationManager>.Instance.Translate("btn_confirm");
                    break;

                case DialogButtons.YesNo:
                    _yes_text.text = string.IsNullOrWhiteSpace(_showData.BtnOk) == false ? _showData.BtnOk : Singleton2<LocalizationManager>.Instance.Translate("btn_confirm");
                    // The No label falls back to the translated "btn_cancel" text in the same way
                    // when BtnCancel is blank.
                    _no_text.text = string.IsNullOrWhiteSpace(_showData.BtnCancel) == false ? _showData.BtnCancel : Singleton2<LocalizationManager>.Instance.Translate("btn_cancel");
                    break;
            }

            return true;
        }

        public override void ClosePopup(bool playingCloseAni = false)
        {
            if (!UnityExtensions.IsValid(gameObject))
            {
                Logger.LogError("TestInstantiatePopup", "ClosePopup - gameObject is null");
                return;
            }

            // The base close runs before the handler, so the handler is called after the popup has
            // begun closing.
            base.ClosePopup(playingCloseAni);

            // This dereferences _showData, which is only set by a ShowPopup call that got past the
            // checks.
            _showData.OnReturnCode?.Invoke(_returnCode, _showData.CallbackData);
            // Clearing the handler means a second close invokes nothing, and resetting the code
            // makes the next showing start from Unknown.
            _showData.OnReturnCode = null;
            _returnCode = YesNoUnknown.Unknown;
        }
    }
}
