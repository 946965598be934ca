/*
 * Keeps a Text component's shown string fitted to its rect. The full string stays in _text, and
 * UiTextHelpers truncates it with a "..." postfix on Awake, on each set, and in Update whenever
 * the rect size differs from the last fitted size.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    [RequireComponent(typeof(Text))]
    public class UITextResize : UIMonoBehaviour
    {
        [SerializeField] private Text _label;

        private Vector2 _size;

        private string _text;

        public Color color
        {
            get => _label.color;
            set => _label.color = value;
        }

        public string text
        {
            get => _text;
            set => SetText(value);
        }

        private void Update()
        {
            if (_size.Equals(rectTransform.sizeDelta))
            {
                return;
            }

            UpdateSize();
        }

        private void Awake()
        {
            UpdateSize();
        }

        public void SetText(string txt)
        {
            _text = txt;
            UpdateSize();
        }

        /// <summary>
        /// Fills _label from the required Text component on the same object when the component is
        /// added or reset in the editor.
        /// </summary>
        private void Reset()
        {
            _label = GetComponent<Text>();
        }

        private void UpdateSize()
        {
            // Blank or whitespace text is copied as is, with no truncation and no update of the
            // cached size.
            if (string.IsNullOrWhiteSpace(_text))
            {
                _label.text = _text;
                return;
            }

            _size = rectTransform.sizeDelta;
            var t = UiTextHelpers.TruncateWithPostfix(_label, _text, "...");
            _label.text = t;
        }
     }
}
