/*
 * Numeric keypad panel that builds a digit string in _input_buffer and reports it through
 * callbacks passed to Show. Show stores the length limits and callbacks, clears the buffer and can
 * activate the object. Start wires each digit button to append its index. Every edit goes through
 * RefreshDisplay, which notifies the change callback, swaps the placeholder and input text, and
 * via OnValue gates the enter and back buttons. OnDisable clears the buffer and drops the change
 * and complete callbacks, so Show must be called again before reuse.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class UISimpleKeyPad2 : MonoBehaviour
    {
        #region 변수
        [SerializeField]
        Text _title_text;

        [SerializeField]
        Text _placeholder_text;

        [SerializeField]
        Text _input_text;

        [SerializeField]
        Button[] _key_pad_buttons;

        [SerializeField]
        Button _back_pad_button;

        [SerializeField]
        Button[] _btnEnter;

        /// <summary>
        /// Receives the raw buffer after each edit made with notification on.
        /// </summary>
        private System.Action<string> _callback_input_changed;

        /// <summary>
        /// Receives the buffer and always false, from both completion methods.
        /// </summary>
        private System.Action<string, bool> _callback_input_complete;
        /// <summary>
        /// Maps the raw buffer to the shown text; when null, the raw digits are shown.
        /// </summary>
        private System.Func<string, string> _callback_convert_disp;

        // 입력에 성공했다면 알아서 숨겨진다.
        private bool _auto_hide_yn;

        /// <summary>
        /// Both limits are -1 until Show runs: a minimum of -1 lets even an empty buffer commit,
        /// and a maximum of -1 makes Length &gt;= max always true, so no digit is accepted.
        /// </summary>
        private int _min_input_size = -1;

        private int _max_input_size = -1;

        /// <summary>
        /// Holds only digits 0–9 appended by OnKeyPadButton, except after InjectBoardSqueezeCommand
        /// replaces it.
        /// </summary>
        private string _input_buffer = "";

        #endregion

        #region 펑션
        public void OnInputClear()
        {
            // An empty buffer returns early, so the change callback is not fired.
            if (string.IsNullOrEmpty(_input_buffer))
            {
                return;
            }

            _input_buffer = "";

            RefreshDisplay();
        }

        /// <summary>
        /// Always returns true; auto_hide_yn decides both whether Show activates the panel and
        /// whether completion hides it, so with false the caller must activate it, e.g. through
        /// ShowKeyPad.
        /// </summary>
        public bool Show(string title, string placeholder, int min
                         , int max, Action<string> changed_callback
                         , Action<string, bool> comlete_callback, Func<string, string> convert_callback, bool auto_hide_yn = true)
        {
            _max_input_size = max;
            _min_input_size = min;

            _callback_input_changed = changed_callback;
            _callback_input_complete = comlete_callback;
            _callback_convert_disp = convert_callback;
            _auto_hide_yn = auto_hide_yn;

            if (UnityExtensions.IsValid(_title_text))
            {
                _title_text.text = title;
            }

            if (UnityExtensions.IsValid(_placeholder_text))
            {
                _placeholder_text.text = placeholder;
            }

            _input_buffer = "";

            // Redraws without notifying, so opening the pad does not raise the change callback.
            RefreshDisplay(false);

            if (_auto_hide_yn)
            {
                gameObject.SetActive(true);
            }

            return true;
        }

        public void OnInputCompleted()
        {
            // Completion does not check the minimum length itself; only the enter-button gating in
            // UpdateEnterButton stands in the way.
            _callback_input_complete?.Invoke(_input_buffer, false);

            if (_auto_hide_yn)
            {
                gameObject.SetActive(false);
            }
        }

        public void ResetInputBuffer()
        {
            _input_buffer = "";
            RefreshDisplay();
        }

        public void Close()
        {
            gameObject.SetActive(false);
        }

        #endregion

        #region 이벤트
        public void OnEnable()
        {
            OnValue();
        }
        /// <summary>
        /// The buffer is cleared and the buttons updated before the callbacks are dropped; since
        /// RefreshDisplay is not used here, no callback fires on disable.
        /// </summary>
        public void OnDisable()
        {
            _input_buffer = "";

            OnValue();

            _callback_input_changed = null;
            _callback_input_complete = null;

        }

        public void OnInputBack()
        {
            if (string.IsNullOrEmpty(_input_buffer))
            {
                return;
            }

            // Drops the last digit and notifies listeners; BackspaceInput and BackspaceInputSilent
            // do the same without notifying.
            _input_buffer = _input_buffer.Remove(_input_buffer.Length - 1);

            RefreshDisplay();
        }
        /// <summary>
        /// With a non-empty buffer, replaces it with a fixed text and redraws through
        /// RefreshDisplayInverted; with an empty buffer nothing happens.
        /// </summary>
        public void InjectBoardSqueezeCommand()
        {
            if (string.IsNullOrEmpty(_input_buffer))
            {
                return;
            }


            _input_buffer = "RALVEREL.Board.Do_OpenBoardSqueeze()";

            RefreshDisplayInverted();
        }
        private void RefreshDisplay(bool notifyChanged = true)
        {
            if (notifyChanged)
            {
                _callback_input_changed?.Invoke(_input_buffer);
            }

            // Empty buffer: placeholder shown and input text hidden; otherwise the reverse, with
            // the input text set from the converter or the raw buffer.
            if (_input_buffer.Length == 0)
            {
                if (UnityExtensions.IsValid(_placeholder_text))
                {
                    _placeholder_text.gameObject.SetActive(true);
                }

                _input_text.gameObject.SetActive(false);
            }
            else
            {
                if (UnityExtensions.IsValid(_placeholder_text))
                {
                    _placeholder_text.gameObject.SetActive(false);
                }

                _input_text.gameObject.SetActive(true);

                if (_callback_convert_disp != null)
                {
                    _input_text.text = _callback_convert_disp(_input_buffer);
                }
                else
                {
                    _input_text.text = _input_buffer;
                }
            }

            OnValue();
        }

        private void RefreshDisplayInverted(bool notifyChanged = true)
        {
            if (notifyChanged)
            {
                _callback_input_changed?.Invoke(_input_buffer);
            }

            // Visibility here differs from RefreshDisplay: an empty buffer shows both texts, and a
            // non-empty one shows the placeholder and hides the input text, though its content is
            // still written.
            if (_input_buffer.Length == 0)
            {
                if (UnityExtensions.IsValid(_placeholder_text))
                {
                    _placeholder_text.gameObject.SetActive(true);
                }

                _input_text.gameObject.SetActive(true);
            }
            else
            {
                if (UnityExtensions.IsValid(_placeholder_text))
                {
                    _placeholder_text.gameObject.SetActive(true);
                }

                _input_text.gameObject.SetActive(false);

                if (_callback_convert_disp != null)
                {
                    _input_text.text = _callback_convert_disp(_input_buffer);
                }
                else
                {
                    _input_text.text = _input_buffer;
                }
            }

            OnValue();
        }

        private void OnValue() {
            UpdateEnterButton();
            UpdateBackButton();
        }
        private void UpdateEnterButton()
        {
            if (_btnEnter == null)
            {
                return;
            }

            // Commitable once the buffer reaches the minimum, e.g. min 4 and "123" gives false,
            // "1234" true.
            bool isCommitable = _min_input_size <= _input_buffer.Length;
            // With one button, a GGButtonEx3 component gets its interactable flag toggled,
            // otherwise the button is shown or hidden; with more buttons, index 0 shows while not
            // commitable and index 1 once commitable.
            if (_btnEnter.Length == 1)
            {
                if (null != _btnEnter[0].GetComponent<GGButtonEx3>())
                {
                    _btnEnter[0].GetComponent<GGButtonEx3>().interactable = isCommitable;
                    return;
                }
                _btnEnter[0].gameObject.SetActive(isCommitable);
            }
            else
            {
                _btnEnter[0].gameObject.SetActive(!isCommitable);
                _btnEnter[1].gameObject.SetActive(isCommitable);
            }
        }
        private void UpdateBackButton()
        {
            if (_back_pad_button == null)
            {
                return;
            }

            // Backspace is usable only when there is a digit to remove.
            var isBackEnable = (0 < _input_buffer.Length);
            _back_pad_button.interactable = isBackEnable;
        }

        private void Start()
        {
            // Stops one short of the array's end, so the last button is not wired here, e.g. 11
            // buttons wire indices 0–9; indexTmp gives each closure its own copy of the index.
            for (var i = 0; i < _key_pad_buttons.Length - 1; i++)
            {
                var indexTmp = i;
                _key_pad_buttons[i].onClick.AddListener(() => OnKeyPadButton(indexTmp));
            }
        }

        public void BackspaceInputSilent()
        {
            if (string.IsNullOrEmpty(_input_buffer))
            {
                return;
            }

            _input_buffer = _input_buffer.Remove(_input_buffer.Length - 1);

            RefreshDisplay(false);
        }

        public void ShowKeyPad() {
            gameObject.SetActive(true);
        }

        
        private void OnKeyPadButton(int keyIndex)
        {
            // An index outside the array is logged along with the array size and buffer length,
            // and otherwise ignored.
            if (_key_pad_buttons.Length <= keyIndex)
            {
                Logger.LogError(GetType().Name,
                            "{0} {1} {2} {3}"
                            , nameof(OnKeyPadButton)
                            , _key_pad_buttons.Length
                            , keyIndex
                            , _input_buffer.Length);

                return;
            }

            // A full buffer ignores further presses, e.g. with max 6 the seventh digit is dropped.
            if (_input_buffer.Length >= _max_input_size)
            {
                return;
            }

            // Only indices 0–9 are digits; higher ones append nothing.
            if (keyIndex >= 10)
            {
                return;
            }

            // Appends the index as text, e.g. "12" plus key 3 gives "123".
            _input_buffer = string.Concat(_input_buffer, keyIndex);

            RefreshDisplay();
        }

        /// <summary>
        /// Re-evaluates the enter and back buttons without touching the buffer or callbacks.
        /// </summary>
        public void RefreshState()
        {
            OnValue();
        }

        public void HideKeyPad()
        {
            gameObject.SetActive(false);
        }

        public void NotifyInputComplete()
        {
            _callback_input_complete?.Invoke(_input_buffer, false);

            if (_auto_hide_yn)
            {
                gameObject.SetActive(false);
            }
        }

        public void BackspaceInput()
        {
            if (string.IsNullOrEmpty(_input_buffer))
            {
                return;
            }

            _input_buffer = _input_buffer.Remove(_input_buffer.Length - 1);

            RefreshDisplay(false);
        }
        #endregion
    }
}
