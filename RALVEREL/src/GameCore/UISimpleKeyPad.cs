/*
 * Drives a numeric on-screen keypad that builds a digit string up to a caller-set length and
 * reports it through callbacks. Show stores the length and two callbacks and then activates the
 * object, so OnEnable can check them, clear the buffer and set the starting button states. Each
 * digit press, deletion and confirm sends the buffer to the change callback. Which buttons are
 * enabled follows the buffer length: digit keys turn off when the buffer is full and come back
 * when one digit is removed. Deactivating through confirm, cancel or Close runs OnDisable, which
 * clears the buffer and drops both callbacks, so Show must be called again before reuse.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Loxodon.Log;
using System.Linq;
using DG.Tweening;

namespace RALVEREL
{
    public class UISimpleKeyPad : UnityEngine.MonoBehaviour
    {
        [UnityEngine.SerializeField]
        private GGButtonEx[] _key_pad_buttons;
        [UnityEngine.SerializeField]
        private GGButtonEx _back_pad_button;
        [UnityEngine.SerializeField]
        private GGButtonEx _btnEnter;

        private System.Action<string> _callback_input_changed;
        private System.Action _callback_input_canceled;
        /// <summary>
        /// Stays -1 until Show or AlwaysEnableKeyPad sets it, and while it is -1 the length check
        /// in OnInput rejects every press because 0 &gt;= -1.
        /// </summary>
        private int _max_input_size = -1;
        private string _input_buffer = "";

        void Start()
        {
            // Every key pad button except the last gets a listener whose digit is its array index;
            // tmp gives each closure its own copy, because all iterations of a for loop share one
            // i.
            for (var i = 0; i < _key_pad_buttons.Length - 1; i += 1)
            {
                var tmp = i;
                _key_pad_buttons[i].onClick.AddListener(() =>
                {
                    OnInput(tmp);
                });
            }
        }

        void OnInput(int number)
        {
            if (_key_pad_buttons.Length <= number)
                return;

            if (_input_buffer.Length >= _max_input_size)
                return;

            // Indexes 10 and up are ignored even if such buttons exist, so only the single digits
            // 0 to 9 are ever appended.
            if (10 <= number)
                return;

            _input_buffer += number.ToString();
            _callback_input_changed?.Invoke(_input_buffer);
            _back_pad_button.SetDisable(false);

            // Once full, for example max 4 with buffer "1234", all key pad buttons, the last one
            // included, are disabled, leaving back and Enter (if assigned) usable.
            if (_input_buffer.Length != _max_input_size)
                return;

            for (var i = 0; i < _key_pad_buttons.Length; ++i)
            {
                _key_pad_buttons[i].SetDisable(true);
            }
            if (_btnEnter != null) _btnEnter.SetDisable(false);
        }

        public void OnInputCompleted()
        {
            // Confirm does nothing until the buffer reaches the maximum length; the final buffer
            // goes to the same change callback as each keystroke, and SetActive(false) then runs
            // OnDisable.
            if (_max_input_size > _input_buffer.Length)
                return;

            _callback_input_changed?.Invoke(_input_buffer);
            gameObject.SetActive(false);
        }

        public void OnInputCanceled()
        {
            _callback_input_canceled?.Invoke();
            gameObject.SetActive(false);
        }

        /// <summary>
        /// Returns false and logs, changing no state, when the size is not positive or a callback
        /// is null. The fields are set before SetActive(true) because OnEnable deactivates a keypad
        /// that lacks them; if the object is already active, OnEnable does not run again and the
        /// current buffer is kept.
        /// </summary>
        public bool Show(int maxInputSize, System.Action<string> onInputChanged, System.Action onInputCanceled)
        {
            if (0 >= maxInputSize || onInputChanged == null || onInputCanceled == null)
            {
                Logger.LogError(GetType().Name, "{0} {1} {2} {3}", MethodInfo.GetCurrentMethod().Name, maxInputSize, onInputChanged != null, onInputCanceled != null);
                return false;
            }

            _max_input_size = maxInputSize;
            _callback_input_changed = onInputChanged;
            _callback_input_canceled = onInputCanceled;
            gameObject.SetActive(true);

            return true;
        }

        /// <summary>
        /// Configures the keypad around a preset input without activating the object, so the given
        /// buffer survives unless the object is activated later, which runs OnEnable and clears it.
        /// input must not be null because its Length is read. The last key pad button is enabled; a
        /// full input disables the digit keys, an empty one disables back, and anything between
        /// enables both, while Enter is left as it was.
        /// </summary>
        public bool AlwaysEnableKeyPad(int maxInputSize, string input, System.Action<string> onInputChanged, System.Action onInputCanceled)
        {
            if (0 >= maxInputSize || onInputChanged == null || onInputCanceled == null)
            {
                Logger.LogError(GetType().Name, "{0} {1} {2} {3}", MethodInfo.GetCurrentMethod().Name, maxInputSize, onInputChanged != null, onInputCanceled != null);
                return false;
            }
            
            _input_buffer = input;
            _max_input_size = maxInputSize;
            _callback_input_changed = onInputChanged;
            _callback_input_canceled = onInputCanceled;

            _key_pad_buttons.Last().SetDisable(false);

            if (input.Length >= maxInputSize)
            {
                _back_pad_button.SetDisable(false);

                for (var i = 0; i < _key_pad_buttons.Length - 1; i++)
                {
                    _key_pad_buttons[i].SetDisable(true);
                }

            }
            else if(input.Length <= 0)
            {
                _back_pad_button.SetDisable(true);

                for (var i = 0; i < _key_pad_buttons.Length - 1; i++)
                {
                    _key_pad_buttons[i].SetDisable(false);
                }
            }
            else
            {
                _back_pad_button.SetDisable(false);

                for (var i = 0; i < _key_pad_buttons.Length - 1; i++)
                {
                    _key_pad_buttons[i].SetDisable(false);
                }
            }


            return true;
        }

        public void Close()
        {
            gameObject.SetActive(false);
        }

        public void ResetInputBuffer()
        {
            // Only the buffer is cleared; button states and callbacks are left as they are.
            _input_buffer = "";
        }

        public void OnEnable()
        {
            // Runs on every activation; without a valid size and both callbacks it logs and
            // deactivates at once, which runs OnDisable.
            if (_max_input_size <= 0 || _callback_input_changed == null || _callback_input_canceled == null)
            {
                Logger.LogError(GetType().Name, "{0} {1} {2} {3}", MethodInfo.GetCurrentMethod().Name, _max_input_size, _callback_input_changed != null, _callback_input_canceled != null);
                gameObject.SetActive(false);
                return;
            }

            // Each activation starts empty, with Enter, the last key and back off and every other
            // key pad button on.
            _input_buffer = "";

            if (_btnEnter != null) _btnEnter.SetDisable(true);
            _key_pad_buttons.Last().SetDisable(true);
            _back_pad_button.SetDisable(true);

            for (var i = 0; i < _key_pad_buttons.Length - 1; i++)
            {
                _key_pad_buttons[i].SetDisable(false);
            }
        }

        public void OnInputBack()
        {
            // An empty buffer makes back a no-op, and no callback is sent.
            if (string.IsNullOrEmpty(_input_buffer))
                return;

            _input_buffer = _input_buffer.Remove(_input_buffer.Length - 1);

            if (_input_buffer.Length == 0)
            {
                _back_pad_button.SetDisable(true);
            }
            else if (_max_input_size - 1 == _input_buffer.Length)
            {
                if (_btnEnter != null) _btnEnter.SetDisable(true);

                for (var i = 0; i < _key_pad_buttons.Length - 1; ++i)
                {
                    _key_pad_buttons[i].SetDisable(false);
                }
            }

            // The change callback receives the shortened buffer, which can be an empty string.
            _callback_input_changed?.Invoke(_input_buffer);

        }

        public void OnDisable()
        {
            _input_buffer = "";

            if (_btnEnter != null) _btnEnter.SetDisable(true);
            _key_pad_buttons.Last().SetDisable(true);
            _back_pad_button.SetDisable(true);
            // Both callbacks are dropped so a hidden keypad cannot report to an earlier caller;
            // _max_input_size is not reset and keeps its last value.
            _callback_input_changed = null;
            _callback_input_canceled = null;
        }
    }
}
