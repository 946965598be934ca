/*
 * Drives an on-screen numeric keypad that builds a typed string one key at a time and keeps a
 * matching value in hundredths, the typed number times 100. Start wires the digit, dot, back,
 * clear and OK buttons. Each edit funnels through UpdateUI, which stores the string, derives the
 * long, renders it for the display mode, re-evaluates whether OK may be pressed and raises
 * onChangeValue. Awake must create the shared _data pair before any input arrives. LockNumberKey
 * suspends editing while leaving OK usable.
 */
using System;
using System.Globalization;
using RALVEREL;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace RALVEREL
{
    public class UISimpleKeyPad_Number : MonoBehaviour
    {
        /// <summary>
        /// Selects both the rendering branch in UpdateUI and the extra rule in CheckData; Text and
        /// Date show one formatted string, while NumberPad spreads characters over separate slots.
        /// </summary>
        [SerializeField] private DisplayType _displayType;
        [SerializeField] private Text _titleText;
        [SerializeField] private Text _currencyText;

        [SerializeField] private Text _keypad_text;
        [SerializeField] private GameObject _placeholder;
        [SerializeField] private Text _placeHolderText;

        /// <summary>
        /// In NumberPad mode character i of the input is written to element i, and slots past the
        /// input length are blanked.
        /// </summary>
        [SerializeField] private Text[] _numberTexts;
        /// <summary>
        /// Start activates only the first max_digit entries.
        /// </summary>
        [SerializeField] private GameObject[] _numberGos;
        /// <summary>
        /// The array index is the digit the button enters, so element 0 must be the zero key.
        /// </summary>
        [SerializeField] private Button[] _number_buttons;
        [SerializeField] private Button _dot_button, _back_button, _clear_button, _ok_button;

        /// <summary>
        /// These limit the length of the typed string, separator included, not its numeric value.
        /// </summary>
        public int min_digit = 1, max_digit = 16;
        /// <summary>
        /// Compared against the hundredths value, so a max_value of 50000 caps input at 500.
        /// </summary>
        public long min_value = -1, max_value = long.MaxValue;

        /// <summary>
        /// When false, a value of zero keeps OK disabled.
        /// </summary>
        public bool allowedInputZero;

        [Serializable]
        public class Info
        {
            public int MinDigit;
            public int MaxDigit;
            public long Min;
            public long Max;
            public long Current;
            public string Title;
            public string Currency;
            public bool AllowedInputZero;
            public bool IsDot = true; //点が入力可能か?
            public int DotDigit = 2; //小数点の桁数

        }

        public readonly UnityEvent<StringLongPair> onComplete = new UnityEvent<StringLongPair>();
        public readonly UnityEvent<StringLongPair> onChangeValue = new UnityEvent<StringLongPair>();

        /// <summary>
        /// Receives the hundredths value and the raw typed string and returns display text;
        /// NumberPad mode never calls it.
        /// </summary>
        public TextFormatter Parser;

        public delegate string TextFormatter(long Value, string ConvertUnit);

        public enum DisplayType
        {
            Text,
            NumberPad,
            Date
        }
        /// <summary>
        /// Read and replaced by every input handler; created in Awake.
        /// </summary>
        private StringLongPair _data;
        /// <summary>
        /// Holds the allowed decimals plus one, because CheckNumber counts characters from the
        /// separator onward: with 3, "1.25" passes (4 - 1 = 3) and "1.255" fails.
        /// </summary>
        private int _dotDigit = 3;
        /// <summary>
        /// Set by LockNumberKey; while true with a positive max_value, CheckData accepts any data.
        /// </summary>
        private bool _isLock;

        /// <summary>
        /// Taken from the invariant culture so the character the dot key inserts is the one the
        /// invariant parsers in CheckNumber and ButtonOnClick accept, whatever the device locale.
        /// </summary>
        private readonly string _decimalSeparator =
            CultureInfo.InvariantCulture.NumberFormat.CurrencyDecimalSeparator;

        private void ButtonOnClick(int i)
        {
            // In Text mode a lone "0" is replaced rather than extended, so pressing 5 gives "5"
            // instead of "05".
            var temp = _displayType == DisplayType.Text && _data.StringValue.Equals("0")
                ? i.ToString()
                : _data.StringValue + i.ToString();

            // A rejected candidate leaves the current input unchanged.
            if (!CheckNumber(temp))
            {
                return;
            }

            #region 入力可能な最大値を超えたら、最大値にする

            // Overflow is clamped rather than refused: with max_value 50000, typing "600" gives
            // 60000, so the text becomes "500". The small offset keeps 0.29 at 29 hundredths
            // instead of 28 after floating-point error.
            if (double.TryParse(temp, NumberStyles.Float, CultureInfo.InvariantCulture, out var xx))
            {
                if ((long) (xx * 100d + 0.0001) > max_value)
                {
                    temp = (max_value / 100d).ToString(CultureInfo.InvariantCulture);
                }
            }

            #endregion


            UpdateUI(temp);
        }

        private void ButtonOnDotClick()
        {
            var s = _data.StringValue;
            // Empty input becomes "0." so the separator never comes first; a second separator is
            // refused because CheckNumber can no longer parse the string.
            var temp = string.IsNullOrWhiteSpace(s)
                ? "0" + _decimalSeparator
                : _data.StringValue + _decimalSeparator;
            if (!CheckNumber(temp))
            {
                return;
            }

            UpdateUI(temp);
        }

        private void ButtonOnClear()
        {
            Clear();
        }

        private void BackOnClick()
        {
            var s = _data.StringValue;
            // Nothing to delete; removing the only character passes an empty string on to
            // UpdateUI.
            if (string.IsNullOrWhiteSpace(s))
            {
                return;
            }

            s = s.Remove(s.Length - 1);
            UpdateUI(s);
        }

        public void Clear()
        {
            UpdateUI(string.Empty);
        }

        private void SetButtonInteractable(bool isInteractable)
        {
            _ok_button.interactable = isInteractable;
        }

        public void LockNumberKey(bool isLock)
        {
            #region ローディングの時は入力不可

            // Disables digit, dot, back and clear keys; unlocking re-enables the dot key even if
            // UseDot turned it off.
            _isLock = isLock;
            foreach (var button in _number_buttons)
            {
                button.interactable = !isLock;
            }

            _back_button.interactable = !isLock;
            _dot_button.interactable = !isLock;
            // The clear button is optional here and in Start and UpdateUI.
            if (UnityExtensions.IsValid(_clear_button))
                _clear_button.interactable = !isLock;

            #endregion

            #region ローディング中は決定ボタンが押せる

            // While locked OK depends only on max_value; after unlocking it checks just LongValue
            // >= min_value, a looser test than CheckData, until the next UpdateUI.
            if (_isLock)
            {
                SetButtonInteractable(max_value > 0);
            }
            else
            {
                SetButtonInteractable(_data.LongValue >= min_value);
            }

            #endregion
        }

        public void UseDot(bool isUse)
        {
            _dot_button.interactable = isUse;
        }

        public void ShowTitleText(string title)
        {
            _titleText.text = title;
        }

        public void ShowTitleLabel(string title)
        {
            _titleText.text = title;
        }

        public void SetDotDigitRaw(int digit)
        {
            // Stores the limit as given, unlike SetDotDigit, where SetDotDigit(2) stores 3 and so
            // allows two decimals.
            _dotDigit = digit;
        }

        public void SetDotDigit(int digit)
        {
            _dotDigit = digit + 1;
        }

        public void ApplyDotDigitLimit(int digit)
        {
            _dotDigit = digit + 1;
        }

        public void SetTitle(string title)
        {
            _titleText.text = title;
        }

        public void SetCurrency(string currency)
        {
            _currencyText.text = currency;
        }

        public void ShowTitleValue(string title)
        {
            _titleText.text = title;
        }


        private void Start()
        {
            switch (_displayType)
            {
                case DisplayType.Text:
                    // Only filled when empty, so a Parser assigned before Start is kept.
                    if (Parser == null)
                    {
                        Parser = FormatAmount;
                    }

                    break;
                case DisplayType.NumberPad:
                    for (var i = 0; i < _numberGos.Length; i++)
                    {
                        _numberGos[i].SetActive(max_digit > i);
                    }

                    break;
                case DisplayType.Date:
                    if (Parser == null)
                    {
                        Parser = FormatDate;
                    }

                    break;
            }

            for (var i = 0; i < _number_buttons.Length; i++)
            {
                // Copies the loop variable so each listener captures its own index instead of the
                // final one.
                var tmp = i;
                _number_buttons[i].onClick.AddListener(() => ButtonOnClick(tmp));
            }

            _ok_button.onClick.AddListener(ButtonOnOk);
            _back_button.onClick.AddListener(BackOnClick);
            _dot_button.onClick.AddListener(ButtonOnDotClick);
            if (UnityExtensions.IsValid(_clear_button))
            {
                _clear_button.onClick.AddListener(ButtonOnClear);
            }

            // Labels the dot key with the same separator it inserts.
            _dot_button.GetComponentInChildren<Text>().text = _decimalSeparator;
            // Sets the initial OK state from the empty data Awake created.
            SetButtonInteractable(CheckData(_data));
        }

        private void ButtonOnOk()
        {
            if (_displayType == DisplayType.Text)
            {
                // Empty Text input is reported as the string "0" with the current LongValue, so
                // listeners never receive an empty string from this mode.
                if (string.IsNullOrWhiteSpace(_data.StringValue))
                {
                    onComplete.Invoke(new StringLongPair("0", _data.LongValue));
                    return;
                }

                onComplete.Invoke(_data);
            }
            else
            {
                onComplete.Invoke(_data);
            }
        }

        private void Awake()
        {
            // Must run before Start and any handler, since they all read _data.StringValue.
            _data = new StringLongPair(string.Empty, 0);

        }

        private bool CheckNumber(string testNumber)
        {
            // Accepts a candidate only if it fits max_digit, parses as a number and does not
            // exceed the decimal limit.
            if (testNumber.Length > max_digit)
            {
                return false;
            }

            if (!double.TryParse(testNumber, NumberStyles.Float, CultureInfo.InvariantCulture, out var x))
            {
                return false;
            }

            var indexOf = testNumber.IndexOf(_decimalSeparator, StringComparison.Ordinal);

            // A separator at index 0 is not checked, but the dot key always puts a digit before
            // it.
            if (indexOf > 0 && testNumber.Length - indexOf > _dotDigit)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// エラーチェック
        /// </summary>
        /// <param name="keyPadData"></param>
        /// <returns></returns>
        private bool CheckData(StringLongPair keyPadData)
        {
            // The lock override comes first, so a locked pad with a positive max_value enables OK
            // for any input.
            if (_isLock && max_value > 0)
            {
                return true;
            }

            // && binds tighter than ||, so zero is refused only when allowedInputZero is false;
            // the other limits apply in every mode.
            if (!allowedInputZero && keyPadData.LongValue == 0 ||
                keyPadData.StringValue.Length < min_digit ||
                keyPadData.StringValue.Length > max_digit ||
                keyPadData.LongValue < min_value ||
                keyPadData.LongValue > max_value)
            {
                return false;
            }

            switch (_displayType)
            {
                case DisplayType.Text:
                    if (string.IsNullOrWhiteSpace(keyPadData.StringValue))
                    {
                        return false;
                    }

                    break;
                case DisplayType.NumberPad:
                    // For a long this refuses zero and negatives in NumberPad mode even when
                    // allowedInputZero is true.
                    if (keyPadData.LongValue < 0.001f)
                    {
                        return false;
                    }

                    break;
                case DisplayType.Date:
                    break;
            }

            return true;
        }

        /// <summary>
        /// 数値を文字に変換する
        /// </summary>
        /// <param name="Value"></param>
        /// <returns></returns>
        public static string ValueToString(long Value)
        {
            // Turns hundredths into grouped text with up to two decimals: 123456 becomes 1234.5601
            // and prints "1,234.56"; the offset guards against values landing just below a cent.
            double num = Value / 100.0 + 0.0001;
            return string.Format(CultureInfo.InvariantCulture, "{0:#,0.##}", num);
        }

        /// <summary>
        /// Parserを規定のものにした場合に使われる
        /// </summary>
        /// <param name="Value"></param>
        /// <param name="ConvertUnit"></param>
        /// <returns></returns>
        private string FormatAmount(long Value, string ConvertUnit)
        {
            // Groups the whole part and copies the fraction from the typed string, separator
            // included: "1234.5" gives 123450, so "1,234" plus ".5" if the grouping uses commas; a
            // trailing "12." keeps its separator.
            string str1 = NumberFormatting.FormatGroupedLong(Value / 100L);
            int startIndex = ConvertUnit.IndexOf(_decimalSeparator, StringComparison.Ordinal);
            if (startIndex >= 0)
                str1 += ConvertUnit.Substring(startIndex);
            return str1;
        }

        /// <summary>
        /// Parserを規定のものにした場合に使われる
        /// </summary>
        /// <param name="Value"></param>
        /// <param name="ConvertUnit"></param>
        /// <returns></returns>
        private string FormatDate(long Value, string ConvertUnit)
        {
            // Slashes go in after four and after two characters, both tested on the original
            // length: "123456" becomes "1234/56" then "12/34/56", "1234" becomes "12/34/", and
            // "12" becomes "12/".
            string str = ConvertUnit;
            if (4 <= ConvertUnit.Length)
            {
                if (4 == ConvertUnit.Length)
                {
                    str = str + "/";
                }
                else
                {
                    str = str.Insert(4, "/");
                }
            }

            if (2 <= ConvertUnit.Length)
            {
                if (2 == ConvertUnit.Length)
                {
                    str = str + "/";
                }
                else
                {
                    str = str.Insert(2, "/");
                }
            }

            return str;
        }

        private static long ToLongValue(string input)
        {
            // Converts typed text to hundredths: "12.34" becomes 1234.0001 and truncates to 1234.
            return (long) (NumberUtil.ParseDouble(input) * 100.0 + 0.0001);
        }

        public static string FormatVmString(long Value)
        {
            double num = Value / 915.0 + 516.0;
            return string.Format(CultureInfo.InvariantCulture, "vm", num);
        }

        public static string FormatVString(long Value)
        {
            double num = Value / 361.0 + 1359.0;
            return string.Format(CultureInfo.InvariantCulture, "v", num);
        }

        /// <summary>
        /// 入力値と入力表示を一致させる
        /// </summary>
        /// <param name="input">入力文字</param>
        public void UpdateUI(string input)
        {
            // Public callers can set text directly, which skips CheckNumber and the clamp in
            // ButtonOnClick.
            _data.StringValue = input;
            _data.LongValue = ToLongValue(_data.StringValue);
            switch (_displayType)
            {
                case DisplayType.Text:
                    // Without a Parser the raw string is shown; the placeholder appears and the
                    // clear button hides when the shown text is blank.
                    _keypad_text.text = Parser == null
                        ? _data.StringValue
                        : Parser.Invoke(_data.LongValue, _data.StringValue);
                    if (UnityExtensions.IsValid(_placeholder))
                    {
                        _placeholder.SetActive(string.IsNullOrWhiteSpace(_keypad_text.text));
                    }

                    if (UnityExtensions.IsValid(_clear_button))
                    {
                        _clear_button.gameObject.SetActive(!string.IsNullOrWhiteSpace(_keypad_text.text));
                    }

                    break;
                case DisplayType.NumberPad:
                    for (var i = 0; i < _numberTexts.Length; i++)
                    {
                        // Extra characters beyond the slot count are not displayed.
                        _numberTexts[i].text = input.Length > i ? input[i].ToString() : string.Empty;
                    }

                    break;
                case DisplayType.Date:
                    _keypad_text.text = Parser == null
                        ? _data.StringValue
                        : Parser.Invoke(_data.LongValue, _data.StringValue);
                    if (UnityExtensions.IsValid(_placeholder))
                    {
                        _placeholder.SetActive(string.IsNullOrWhiteSpace(_keypad_text.text));
                    }

                    if (UnityExtensions.IsValid(_clear_button))
                    {
                        _clear_button.gameObject.SetActive(!string.IsNullOrWhiteSpace(_keypad_text.text));
                    }

                    break;
            }

            // OK state is refreshed before onChangeValue fires, so listeners see a current button.
            SetButtonInteractable(CheckData(_data));
            onChangeValue.Invoke(_data);
        }
    }
}
