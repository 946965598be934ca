/*
 * Collects a bet value as a string typed on a keypad. Start wires each digit button to OnInput
 * with its own index, and the optional dot button to OnInputDot. Show_Integer_or_decimal must run
 * before typing, since it sets the size limit, mode and callbacks and clears the buffer. Each key
 * passes through CanAppendDigit or CanAppendDot, then OnBufferChanged reports the buffer and
 * RefreshButtons disables any key that could not be accepted next. Completion and cancel hide the
 * keypad before calling back.
 */
using System;

namespace RALVEREL
{
    /// <summary>
    /// Keypad of the preset bet editor. Whole values take digits only; decimal values also take
    /// one point and one digit after it, as the opening bets hold tenths of a BB ("2.5"). Every
    /// change is reported; Enter reports completion and Cancel cancels.
    /// </summary>
    public class UISimpleKeyPad_CustomizeBetting : UnityEngine.MonoBehaviour
    {
        /// <summary>
        /// Button i enters the digit i.
        /// </summary>
        [UnityEngine.SerializeField]
        private GGButtonEx[] _key_pad_buttons;
        [UnityEngine.SerializeField]
        private GGButtonEx _dot_button;
        [UnityEngine.SerializeField]
        private GGButtonEx _back_pad_button;
        [UnityEngine.SerializeField]
        private GGButtonEx _btnEnter;

        private Action<string> _callback_input_changed;
        private Action _callback_input_canceled;
        private Action _callback_input_completed;
        /// <summary>
        /// The -1 default makes every buffer length reach the limit, so CanAppendDigit refuses
        /// digits until Show_Integer_or_decimal sets a real size.
        /// </summary>
        private int _max_input_size = -1;
        private bool _is_integer = true;
        private string _input_buffer = "";

        void Start()
        {
            for (var i = 0; i < _key_pad_buttons.Length; i += 1)
            {
                // Each lambda captures its own copy of the index; capturing i directly would make
                // every button enter the loop's final value.
                var tmp = i;
                _key_pad_buttons[i].onClick.AddListener(() =>
                {
                    OnInput(tmp);
                });
            }

            if (_dot_button != null)
            {
                _dot_button.onClick.AddListener(OnInputDot);
            }
        }

        public void Show_Integer_or_decimal(int maxInputSize, bool isInteger, Action<string> onInputChanged, Action onInputCanceled, Action onInputCompleted)
        {
            _max_input_size = maxInputSize;
            _is_integer = isInteger;
            _callback_input_changed = onInputChanged;
            _callback_input_canceled = onInputCanceled;
            _callback_input_completed = onInputCompleted;
            _input_buffer = "";
            gameObject.SetActive(true);
            RefreshButtons();
        }

        void OnInput(int number)
        {
            // Only single digits, up to the max size, and one digit after the point.
            if (10 <= number || !CanAppendDigit())
                return;

            _input_buffer += number.ToString();
            OnBufferChanged();
        }

        void OnInputDot()
        {
            if (!CanAppendDot())
                return;

            _input_buffer += ".";
            OnBufferChanged();
        }

        public void OnInputBack()
        {
            if (string.IsNullOrEmpty(_input_buffer))
                return;

            // Removing a trailing point makes CanAppendDot true again, so the point can be
            // retyped.
            _input_buffer = _input_buffer.Remove(_input_buffer.Length - 1);
            OnBufferChanged();
        }

        public void OnInputCompleted()
        {
            // The callback is read before Close and run after it, so the handler sees the keypad
            // already hidden.
            var callback = _callback_input_completed;
            Close();
            callback?.Invoke();
        }

        public void OnInputCanceled()
        {
            var callback = _callback_input_canceled;
            Close();
            callback?.Invoke();
        }

        public void Close()
        {
            gameObject.SetActive(false);
        }

        bool CanAppendDigit()
        {
            // The limit counts every character, the point included.
            if (_input_buffer.Length >= _max_input_size)
                return false;

            int dot = _input_buffer.IndexOf('.');
            // Example: "2.5" gives dot 1 and 3 - 1 - 1 = 1 digit after the point, so further
            // digits are refused.
            return dot < 0 || _input_buffer.Length - dot - 1 < 1;
        }

        // A point needs a digit before it and room for one after it.
        bool CanAppendDot()
        {
            // Example with a limit of 4: "12" passes because 2 + 2 = 4, leaving room for "12.5",
            // while "123" fails because 3 + 2 = 5.
            return !_is_integer && _input_buffer.Length > 0 && _input_buffer.IndexOf('.') < 0 && _input_buffer.Length + 2 <= _max_input_size;
        }

        void OnBufferChanged()
        {
            _callback_input_changed?.Invoke(_input_buffer);
            RefreshButtons();
        }

        void RefreshButtons()
        {
            bool digits = CanAppendDigit();
            for (var i = 0; i < _key_pad_buttons.Length; ++i)
            {
                _key_pad_buttons[i].SetDisable(!digits);
            }

            if (_dot_button != null) _dot_button.SetDisable(!CanAppendDot());
            if (_back_pad_button != null) _back_pad_button.SetDisable(_input_buffer.Length == 0);
            // Enter and back stay disabled while the buffer is empty, so neither can act on an
            // empty value from these buttons.
            if (_btnEnter != null) _btnEnter.SetDisable(_input_buffer.Length == 0);
        }
    }
}
