/*
 * Adds a show/hide toggle to an input field from GGInputArea: two buttons switch the field between
 * masked and plain text, and only one of the buttons is active at a time. Awake wires the buttons,
 * empties the text and starts masked.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class GGPasswordArea : GGInputArea
    {
        //各パスワードボタンの切り替え用

        [SerializeField] private Button _buttonVisible;
        [SerializeField] private Button _buttonInvisible;

        /// <summary>
        /// InputFieldタイプ：Password
        /// ボタン状態：visible
        /// </summary>
        private void ChangeInvisible()
        {
            _buttonVisible.gameObject.SetActive(true);
            _buttonInvisible.gameObject.SetActive(false);
            _inputField.contentType = global::UnityEngine.UI.InputField.ContentType.Password;
            // Redraws the current text so the new content type shows at once rather than after the
            // next edit.
            _inputField.ForceLabelUpdate();
        }

        /// <summary>
        /// InputFieldタイプ：Standard
        /// ボタン状態：invisible
        /// </summary>
        private void OnVisible()
        {
            _buttonVisible.gameObject.SetActive(false);
            _buttonInvisible.gameObject.SetActive(true);
            _inputField.contentType = global::UnityEngine.UI.InputField.ContentType.Standard;
            _inputField.ForceLabelUpdate();
        }

        private void Awake()
        {
            _buttonVisible.onClick.AddListener(OnVisible);
            _buttonInvisible.onClick.AddListener(ChangeInvisible);
            // The text is emptied before masking, so the field never opens showing leftover plain
            // text.
            _inputField.text = string.Empty;
            ChangeInvisible();
        }
    }
}
