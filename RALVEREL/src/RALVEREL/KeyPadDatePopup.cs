/*
 * Shows an eight-digit number keypad for entering a date in MMddyyyy form and reports the result
 * through the onComplete and onClose callbacks taken from the popup parameters. On each digit
 * change, an entry that has all eight digits and parses to a date from 1 January 1900 up to, but
 * not including, now is reported and the popup closes at once. Pressing complete runs the same
 * check, but on failure it shows a localized warning and clears the pad instead. Closing by either
 * path invokes onClose.
 */
using System;
using UnityEngine;
using UnityEngine.Events;

namespace RALVEREL
{
    public class KeyPadDatePopup : BottomPopupMonoBehaviour
    {
        [SerializeField] UISimpleKeyPad_Number _keyPad;

        private UnityAction _onClose;

        public override PopupType2 PopupType => PopupType2.KeyPadNumber;

        public override bool ShowPopup()
        {
            var rtCover = GetComponent<RectTransform>();
            if (rtCover != null)
            {
                UiTextHelpers.ResetOffsets(rtCover);
            }

            // Both callbacks are read by key from _vParam with an explicit cast, so a value of
            // another delegate type under either key throws here.
            var onComplete = (UnityAction<StringLongPair>)_vParam.Get("onComplete");
            _onClose = (UnityAction)_vParam.Get("onClose");

            // Exactly eight digits and no decimal point are allowed; for example, the digits
            // 0,3,1,5,2,0,0,0 give 03152000, which is March 15, 2000.
            _keyPad.min_digit = 8;
            _keyPad.max_digit = 8;
            _keyPad.min_value = -1;
            _keyPad.max_value = Int64.MaxValue;
            _keyPad.UseDot(false);
            //年月日の数値チェック
            _keyPad.onChangeValue.AddListener(result =>
            {
                // Fewer than eight digits is treated as an unfinished entry and is ignored
                // silently, with no warning, until the pad is complete.
                if (result.StringValue.Length < 8)
                {
                    return;
                }

                TimeHelpers.TryParseDate("01011900", out var minDatetime, "MMddyyyy");

                // The entry is accepted only if it parses, lies strictly before the current local
                // time, and is not earlier than the 1 January 1900 minimum.
                if (TimeHelpers.TryParseDate(result.StringValue, out var datetime, "MMddyyyy") == false ||
                    datetime >= DateTime.Now ||
                    minDatetime > datetime)
                {
                    return;
                }

                onComplete?.Invoke(result);
                OnClickClose();
            });

            //年月日の数値チェック
            _keyPad.onComplete.AddListener(result =>
            {
                TimeHelpers.TryParseDate("01011900", out var minDatetime, "MMddyyyy");

                if (TimeHelpers.TryParseDate(result.StringValue, out var datetime, "MMddyyyy") == false ||
                    datetime >= DateTime.Now ||
                    minDatetime > datetime)
                {
                    Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("-400021"), MessageBoxKind.Warning, -1L);
                    _keyPad.Clear();
                    return;
                }

                onComplete?.Invoke(result);
                OnClickClose();
            });
            return true;
        }

        public override void ClosePopup(bool isCacheDelete = false)
        {
            base.ClosePopup(isCacheDelete);
            _onClose?.Invoke();
        }

        /// <summary>
        /// Clearing _onClose after it is invoked stops a later ClosePopup on this instance from
        /// calling the same callback again.
        /// </summary>
        public override void OnClickClose()
        {
            base.OnClickClose();
            _onClose?.Invoke();
            _onClose = null;
        }
    }
}
