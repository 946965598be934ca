/*
 * Turns a button into a numeric entry field that opens a shared keypad through PopupManager3 and
 * shows the chosen amount in its text. A click stores the current value and zeroes Info's Current.
 * It slides _moveTrans up if the button would sit under the keypad, then passes three callbacks:
 * per-key text updates, a select callback that records the value, and an end callback that slides
 * back, redraws the text and fires onComplete. Values are longs that are divided by 100 for
 * display. SetKeyPadInfo must run first, since a click does nothing while Info is null.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    [RequireComponent(typeof(Button))]
    public class ShowKeypadButton : UIMonoBehaviour
    {
        [SerializeField]
        private Button _button;

        [SerializeField]
        private Text _text;

        [SerializeField]
        private Transform _moveTrans;

        [SerializeField]
        private GameObject _selectLineGo;

        private Vector3 _defaultLocalPos;
        public UISimpleKeyPad_Number.TextFormatter OnChangeKeyPad;
        private UISimpleKeyPad_Number.Info _info;
        private long _completeValue;
        /// <summary>
        /// Live text update while typing. A custom formatter wins. Otherwise typed decimals are
        /// kept: LongValue 123456 with "1234.56" shows "1,234" plus ".56" in an en-US culture.
        /// </summary>
        private void ClickShowKeypadButtonText(StringLongPair data)
        {
            _info.Current = data.LongValue;
            if (OnChangeKeyPad != null)
            {
                this._text.text = OnChangeKeyPad(data.LongValue, data.StringValue);
            }
            else
            {
                bool fractional = data.StringValue.Contains(CultureInfo.InvariantCulture.NumberFormat.CurrencyDecimalSeparator);

                if (string.IsNullOrEmpty(data.StringValue))
                {
                    this._text.text = string.Empty;
                    return;
                }

                if (fractional)
                {
                    string decimals = data.StringValue.Remove(0, data.StringValue.IndexOf(CultureInfo.InvariantCulture.NumberFormat.CurrencyDecimalSeparator, StringComparison.Ordinal));
                    this._text.text = (data.LongValue / 100).ToString("N0") + decimals;

                    return;
                }
                // For whole values, 123400 becomes 1234.00001, and the #,0.## format drops the
                // small addend, giving "1,234".
                this._text.text = string.Format(CultureInfo.InvariantCulture,"{0:#,0.##}", (data.LongValue / 100d) + 0.00001);

                return;
            }
        }

        public void SetKeyPadInfo(UISimpleKeyPad_Number.Info info)
        {
            _info = (info);

            this.SetCompleteValue(info.Current);
        }


        private void Reset()
        {
            this._button = GetComponent<Button>();
        }

        /// <summary>
        /// The selection is recorded only when text is shown and Current is at least Min; otherwise
        /// _completeValue keeps the value saved at click time.
        /// </summary>
        private void SelectClick(StringLongPair data)
        {
            if (!string.IsNullOrWhiteSpace(this._text.text) && _info.Current >= _info.Min)
            {
                _completeValue = data.LongValue;
            }
        }

        public void SetCompleteValue(long value,string stringValue="")
        {
            if (_info != null)
                _info.Current = value;

            if (OnChangeKeyPad != null)
            {
                this._text.text = OnChangeKeyPad(value, string.Format(CultureInfo.InvariantCulture,"{0:#,0.##}", value / 100d + 0.00001));
            }
            else
            {
                this._text.text = string.Format(CultureInfo.InvariantCulture, "{0:#,0.##}",value / 100d + 0.00001);
            }
        }
       
        public void ToMax()
        {
            if (_info != null)
                SetCompleteValue(_info.Max);
        }


        public UISimpleKeyPad_Number.Info Info
        {
            get
            {

                return _info;
            }
        }

        /// <summary>
        /// 클릭 완료 이벤트 ( Value)
        /// </summary>
        public UnityEngine.Events.UnityEvent<long> onComplete = new UnityEngine.Events.UnityEvent<long>();

        /// <summary>
        /// UI 닫어주기
        /// </summary>
        private void OnEndUiEnable()
        {
            this._selectLineGo.gameObject.SetActive(false);
            // Returns to the local Y captured in Start over 0.06 s, then redraws and reports
            // _completeValue.
            DG.Tweening.ShortcutExtensions.DOLocalMoveY(this._moveTrans, this._defaultLocalPos.y, 0.06f, false).SetEase(Ease.OutQuad);
            this.SetCompleteValue(_completeValue);
            this.onComplete.Invoke(_completeValue);
        }


        private void handleClick()
        {
            if (_info == null)
            {
                return;
            }
            _completeValue = _info.Current;
            _info.Current = 0;
            // Height of the button's position above 410+560 units plus half its height, scaled by
            // lossyScale. A negative result means the button would be covered, so _moveTrans is
            // raised by that amount.
            var posYDelta = this.transform.position.y- (410f + 560f + this.rectTransform.sizeDelta.y / 2) * this.transform.lossyScale.y;

            if (posYDelta < 0 )
            {
                var pos = this._moveTrans.position;
                pos.y -= posYDelta;
                
                _moveTrans.DOMoveY(pos.y, 0.25f).SetEase(Ease.OutQuad);
            }
            this._selectLineGo.gameObject.SetActive(true);
            Singleton2<PopupManager3>.Instance.ShowKeypadNumber(_info, this.SelectClick,
               this.ClickShowKeypadButtonText, this.OnEndUiEnable, ThemeMode.Auto);
            this._text.text = string.Empty;
        }

        private void Start()
        {
            this._button.onClick.AddListener(this.handleClick);
            this._defaultLocalPos = this._moveTrans.localPosition;
        }

        public void ToMin()
        {
            if (_info != null)
                SetCompleteValue(_info.Min);
        }
    }

}
