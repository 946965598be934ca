/*
 * Shows a numeric keypad as a bottom popup. ShowPopup pulls a settings object and three callbacks
 * out of the popup's parameter store, copies the limits and display options onto the keypad, and
 * wires up its change and complete events. Completing an entry reports the result and then closes
 * the popup. Both close paths run the stored close callback.
 */
using Loxodon.Framework.Binding;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace RALVEREL
{
    public class KeyPadNumberPopup : BottomPopupMonoBehaviour
    {
        public override PopupType2 PopupType => PopupType2.KeyPadNumber;

        [SerializeField] private UISimpleKeyPad_Number _keyPad;

        private UnityAction _onClose;

        #region Override Functions
        public override bool ShowPopup()
        {
            // A missing RectTransform only skips the offset reset; it is not treated as an error.
            RectTransform rect = GetComponent<RectTransform>();
            if (rect != null)
            {
                UiTextHelpers.ResetOffsets(rect);
            }

            // Each value is fetched by string key and cast directly, so the caller must store
            // these keys with these types, and info must be present because it is read right
            // below.
            var info = (UISimpleKeyPad_Number.Info)_vParam.Get("info");
            var onComplete = (UnityAction<StringLongPair>)_vParam.Get("onComplete");
            var onChange = (UnityAction<StringLongPair>)_vParam.Get("onChange");
            _onClose = (UnityAction)_vParam.Get("onClose");

            _keyPad.min_digit = info.MinDigit;
            _keyPad.max_digit = info.MaxDigit;
            _keyPad.min_value = info.Min;
            _keyPad.max_value = info.Max;
            _keyPad.allowedInputZero = info.AllowedInputZero;
            _keyPad.SetTitle(info.Title);
            _keyPad.SetCurrency(info.Currency);
            _keyPad.UseDot(info.IsDot);
            _keyPad.SetDotDigit(info.DotDigit);
            // The caller's completion callback runs before the popup closes.
            _keyPad.onComplete.AddListener(result =>
            {
                onComplete?.Invoke(result);
                OnClickClose();
            });
            _keyPad.onChangeValue.AddListener(onChange);
            return true;
        }

        public override void ClosePopup(bool isDispMoveAnimation = false)
        {
            base.ClosePopup(isDispMoveAnimation);
            _onClose?.Invoke();
        }

        public override void OnClickClose()
        {
            base.OnClickClose();
            _onClose?.Invoke();
            // Clearing the field keeps a later ClosePopup call on this instance from running the
            // callback again.
            _onClose = null;
        }
        #endregion
    }
}
