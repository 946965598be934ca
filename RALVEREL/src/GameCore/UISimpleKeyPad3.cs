/*
 * Numeric on-screen keypad that builds a digit string and reports it to caller-supplied callbacks.
 * Show sets the title, placeholder, length limits and callbacks, then clears the buffer. Digit
 * buttons append through OnNumberPad, while back and clear edit the string, and each edit passes
 * through UpdateInputBuffer. That method notifies the change callback, redraws the text and
 * refreshes the enter and back buttons. OnInputCompleted hands the final string to the completion
 * callback. Disabling the object clears the buffer and drops both callbacks, so Show must be
 * called again before the next use.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class UISimpleKeyPad3 : MonoBehaviour
    {
        [SerializeField]
        private Text _title_text = null;

        [SerializeField]
        private Text _placeholder_text = null;

        [SerializeField]
        private Text _input_text = null;

        [SerializeField]
        private GameObject _notice_text = null;

        [SerializeField]
        private Button[] _key_pad_buttons = null;

        [SerializeField]
        private Button _back_pad_button = null;

        [SerializeField]
        private Button[] _btnEnter = null;

        private string _plain_text = "";

        /// <summary>
        /// Minimum digit count before enter becomes available; -1 keeps enter unavailable (see
        /// UpdateBtnEnter).
        /// </summary>
        private int _min_input_size = -1;

        /// <summary>
        /// Maximum digit count accepted by OnNumberPad; -1 means no upper limit.
        /// </summary>
        private int _max_input_size = -1;

        private Action<string> _callback_input_changed = null;

        private Action<string, bool> _callback_input_complete = null;

        private Func<string, string> _callback_convert_disp = null;

        /// <summary>
        /// When true, Show activates the object and OnInputCompleted deactivates it.
        /// </summary>
        private bool _auto_hide_yn = false;

        void Start()
        {
            // Buttons 0 to Length-2 get a listener and the last one is not wired here; a button's
            // index is the digit it types.
            for (int i = 0; i < _key_pad_buttons.Length - 1; i++)
            {
                // tmp copies i so each closure keeps its own index rather than the loop's final
                // value.
                int tmp = i;
                _key_pad_buttons[i].onClick.AddListener(() => OnNumberPad(tmp));
            }
        }

        public bool Show(string title, string placeholder, int min_size, int max_size, Action<string> callback_input_changed, Action<string, bool> callback_input_complete, Func<string, string> callback_convert_disp, bool auto_hide_yn = true, bool is_visible_text = true)
        {
            if (_notice_text != null)
            {
                _notice_text.SetActive(is_visible_text);
            }
            _max_input_size = max_size;
            _min_input_size = min_size;
            _callback_input_changed = callback_input_changed;
            _callback_input_complete = callback_input_complete;
            _callback_convert_disp = callback_convert_disp;
            _auto_hide_yn = auto_hide_yn;
            if (null != _title_text)
            {
                _title_text.text = title;
            }
            if (null != _placeholder_text)
            {
                _placeholder_text.text = placeholder;
            }
            // The buffer resets without firing the change callback, because UpdateInputBuffer is
            // passed false.
            PlainText = "";
            UpdateInputBuffer(false);
            if (_auto_hide_yn)
                gameObject.SetActive(true);

            return true;
        }

        public void OnDisable()
        {
            // Clearing the callbacks stops a hidden keypad from reporting to an old caller.
            PlainText = "";
            UpdateControls();
            _callback_input_changed = null;
            _callback_input_complete = null;
        }

        public void OnInputClear()
        {
            if (string.IsNullOrEmpty(PlainText))
            {
                return;
            }

            PlainText = "";
            UpdateInputBuffer();
        }

        public void OnInputClose()
        {
            gameObject.SetActive(false);
        }
        public void Close()
        {
            gameObject.SetActive(false);
        }

        private void UpdateBackPad()
        {
            if (null == _back_pad_button)
            {
                return;
            }

            _back_pad_button.interactable = 0 < PlainText.Length;
        }

        public string PlainText
        {
            get
            {
                return _plain_text;
            }
            set
            {
                _plain_text = value;
            }
        }

        private void UpdateInputBuffer(bool is_call_changed = true)
        {
            if (is_call_changed)
            {
                _callback_input_changed?.Invoke(PlainText);
            }

            // The optional converter changes only the displayed text; PlainText keeps the raw
            // digits.
            if (null != _callback_convert_disp)
            {
                _input_text.text = _callback_convert_disp(PlainText);
            }
            else
            {
                _input_text.text = PlainText;
            }
            // The placeholder and input text swap only when a placeholder text is assigned.
            if (PlainText.Length == 0)
            {
                if (null != _placeholder_text)
                {
                    _placeholder_text.gameObject.SetActive(true);
                    _input_text.gameObject.SetActive(false);
                }
            }
            else
            {
                if (null != _placeholder_text)
                {
                    _placeholder_text.gameObject.SetActive(false);
                    _input_text.gameObject.SetActive(true);
                }
            }
            UpdateControls();
        }

        public void OnInputBack()
        {
            if (string.IsNullOrEmpty(PlainText))
            {
                return;
            }

            // Drops the last digit, so "123" becomes "12".
            PlainText = PlainText.Remove(PlainText.Length - 1);
            UpdateInputBuffer();
        }

        private void UpdateControls()
        {
            UpdateBtnEnter();
            UpdateBackPad();
        }

        private void OnNumberPad(int idx)
        {
            if (_key_pad_buttons.Length <= idx)
            {
                Logger.LogError(GetType().Name, "{0} {1} {2} {3}", new object[] { System.Reflection.MethodBase.GetCurrentMethod().Name, _key_pad_buttons.Length, idx, PlainText.Length });
                return;
            }
            // With a maximum of 4 and "1234" entered, further digits are ignored.
            if (-1 != _max_input_size && PlainText.Length >= _max_input_size)
            {
                return;
            }
            // Only indices 0 to 9 append a digit.
            if (10 <= idx)
            {
                return;
            }
            // Appending the int adds its decimal text, so index 7 adds "7".
            PlainText += idx;

            UpdateInputBuffer();
        }

        public void SetInputBuffer(string inputText, bool is_call_changed = true)
        {
            PlainText = inputText;
            UpdateInputBuffer(is_call_changed);
        }

        public void ResetInputBuffer()
        {
            PlainText = "";
            UpdateInputBuffer();
        }

        public void OnInputCompleted()
        {
            // This method always passes false as the bool argument.
            _callback_input_complete?.Invoke(PlainText, false);
            if (_auto_hide_yn)
                gameObject.SetActive(false);
        }

        private void UpdateBtnEnter()
        {
            if (_btnEnter == null || _btnEnter.Length == 0)
                return;
            // True only when a minimum is set and met. With a minimum of 4, three digits give
            // false and four give true.
            bool visible = false == (-1 == _min_input_size || _min_input_size > PlainText.Length);
            // A single enter button is made non-interactable if it has a GGButtonEx3, otherwise
            // hidden. With two or more buttons, the first shows while the input is too short and
            // the second once it is long enough.
            if (1 == _btnEnter.Length)
            {
                if (null != _btnEnter[0].GetComponent<GGButtonEx3>())
                    _btnEnter[0].GetComponent<GGButtonEx3>().interactable = visible;
                else
                    _btnEnter[0].gameObject.SetActive(visible);
            }
            else
            {
                _btnEnter[0].gameObject.SetActive(!visible);
                _btnEnter[1].gameObject.SetActive(visible);
            }
        }

        /// <summary>
        /// Refreshes enter and back state each time the keypad reappears.
        /// </summary>
        public void OnEnable()
        {
            UpdateControls();
        }
    }
}
