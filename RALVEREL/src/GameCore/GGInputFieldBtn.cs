/*
 * Shows a read-only label and swaps it for an InputField while the user edits. OnClickInputStart
 * reveals and focuses the field. OnInputFieldChangeEnd refreshes the label, swaps back and passes
 * the committed text on. Three optional callbacks are set together with the initial text by
 * InitData and its twin setters: one formats the label, one filters each change, and one receives
 * the final text.
 */
using System;
using System.Linq;
using Newtonsoft.Json;
using TMPro;
using UnityEngine;
using Loxodon.Framework.Contexts;
using UnityEngine.UI;
using Loxodon.Framework.Binding;

namespace RALVEREL
{
    public class GGInputFieldBtn : MonoBehaviour
    {
        [SerializeField] Button _btn;
        [SerializeField] InputField _inputfield;
        [SerializeField] GameObject _text_obj;
        [SerializeField] Text _text;
        
        public delegate string DisplayTextFilter(string text);
        public delegate void ChangeEndHandler(string text);
        public delegate string ValueChangedFilter(string text);
        
        /// <summary>
        /// Formats the input text for the label; when null, the raw text is shown.
        /// </summary>
        public DisplayTextFilter _callback_display_text;
        /// <summary>
        /// Its return value replaces the field text on each change.
        /// </summary>
        public ValueChangedFilter _callback_value_changed;
        public ChangeEndHandler _callback_change_end;
        void RefreshText() {
            if (_callback_display_text == null) {
                _text.text = _inputfield.text;
                return;
            }
            _text.text = _callback_display_text(_inputfield.text);
        }
        public void OnClickInputStart()
        {
            _inputfield.gameObject.SetActive(true);
            _text_obj.SetActive(false);

            // Selection happens only when text already exists, and ActivateInputField then gives
            // focus either way.
            if(!string.IsNullOrEmpty(_inputfield.text))
                _inputfield.Select();

            _inputfield.ActivateInputField();
        }
        public void SetTextWithCallbacks(string text, DisplayTextFilter displayTextCallback = null, ValueChangedFilter valueChangedCallback = null, ChangeEndHandler changeEndCallback = null) {
            _callback_display_text = displayTextCallback;
            _callback_value_changed = valueChangedCallback;
            _callback_change_end = changeEndCallback;
            // Set without notification, so the value-changed filter does not run on the initial
            // text.
            _inputfield.SetTextWithoutNotify(text);
            RefreshText();
        }


        /// <summary>
        /// Hides both the field and the label, yet still selects and activates the field.
        /// </summary>
        public void HideBothAndFocus()
        {
            _inputfield.gameObject.SetActive(false);
            _text_obj.SetActive(false);

            if(!string.IsNullOrEmpty(_inputfield.text))
                _inputfield.Select();

            _inputfield.ActivateInputField();
        }

        public void HideBothAndFocusAgain()
        {
            _inputfield.gameObject.SetActive(false);
            _text_obj.SetActive(false);

            if(!string.IsNullOrEmpty(_inputfield.text))
                _inputfield.Select();

            _inputfield.ActivateInputField();
        }

        public void SetInteractive(bool interactable)
        {
            _btn.interactable = interactable;
        }

        public void ResetTextWithCallbacks(string text, DisplayTextFilter displayTextCallback = null, ValueChangedFilter valueChangedCallback = null, ChangeEndHandler changeEndCallback = null) {
            _callback_display_text = displayTextCallback;
            _callback_value_changed = valueChangedCallback;
            _callback_change_end = changeEndCallback;
            _inputfield.SetTextWithoutNotify(text);
            RefreshText();
        }

        void OnDisable()
        {
            // If the control is disabled mid-edit, the edit is committed so the label and the
            // change-end callback still update.
            if( _inputfield.gameObject.activeSelf)
            {
                OnInputFieldChangeEnd();
            }
        }

        public void InitData(string text, DisplayTextFilter displayTextCallback = null, ValueChangedFilter valueChangedCallback = null, ChangeEndHandler changeEndCallback = null)
        {
            _callback_display_text = displayTextCallback;
            _callback_value_changed = valueChangedCallback;
            _callback_change_end = changeEndCallback;
            _inputfield.SetTextWithoutNotify(text);

            RefreshText();
        }
        
        public void OnInputFieldChangeEnd()
        {
            RefreshText();
            _inputfield.gameObject.SetActive(false);
            _text_obj.SetActive(true);

            // The callback receives the raw input text, not the formatted label.
            _callback_change_end?.Invoke(_inputfield.text);
        }

        public static string GetPlainTextForClubChip(long chip)
        {
            // Formats the amount as club chips and strips the commas, so "1,000" becomes "1000"
            // and suits typing back into a field.
            return NumberFormatting.FormatClubChip(ItemKind.club_chip, 
                                  CurrencyCode.none, 
                                  chip).Replace(",", "");
        }
        void Awake()
        {
        }

        public void OnInputFieldValueChanged()
        {
            string isFlag = _inputfield.text;
            if (_callback_value_changed != null) {
                isFlag = _callback_value_changed(_inputfield.text);
            }
            // Written back without notification, so onValueChanged listeners, including this
            // method if wired, do not run again on their own result.
            _inputfield.SetTextWithoutNotify(isFlag);
        }

        /// <summary>
        /// Restores the label view and hides the field, then still selects and activates the field.
        /// </summary>
        public void ReturnToTextMode()
        {
            _inputfield.gameObject.SetActive(false);
            _text_obj.SetActive(true);

            if (!string.IsNullOrEmpty(_inputfield.text))
                _inputfield.Select();

            _inputfield.ActivateInputField();
        }
    }
}
