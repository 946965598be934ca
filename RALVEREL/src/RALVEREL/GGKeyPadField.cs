/*
 * A keypad-entry display field: clicks on its button toggle focus, SetText swaps between the
 * icon/placeholder view and the text view, and an optional clear button empties the text and
 * raises onClear. Awake must run before use, since it wires the button listeners and applies the
 * empty-text layout.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

namespace RALVEREL
{
    public class GGKeyPadField : UIMonoBehaviour
    {
        [SerializeField]
	    private bool _useDelete = false;
        public bool UseDelete => _useDelete;
        
        [SerializeField]
        private int _requiredDigit = 6;
        public int RequiredDigit => _requiredDigit;

        /// <summary>
        /// When false, clicking an already focused field leaves it focused, and only a
        /// SetFocus(false) call can release it.
        /// </summary>
        [SerializeField]
        private bool _canUnfocusSelf = false;

        [SerializeField]
	    private Button _button;
        [SerializeField]
        private GameObject _selectedObj;
        [SerializeField]
        private GameObject _iconObj;
        [SerializeField]
        private GameObject _textObj;
        [SerializeField]
        private Text _text;
        [SerializeField]
        private GameObject _placeHolderObj;
        [SerializeField]
        private Button _clearButton;

        public string text
        {
            get
            {
                return this._text.text;
            }
            set
            {
                SetText(value);
            }
        }

        private readonly UnityEvent _eventOnClear = new UnityEvent();
        public UnityEvent onClear
        {
            get
            {
                return this._eventOnClear;
            }
        }

        private readonly UnityEvent<bool> _eventOnFocusChanged = new UnityEvent<bool>();
        public UnityEvent<bool> onFocusChanged
        {
            get
            {
                return this._eventOnFocusChanged;
            }
        }

        private bool _isFocused = false;
        public bool IsFocused => _isFocused;
        
        protected void Awake()
        {
            this._button.onClick.AddListener(OnClick);

            // The clear button is optional, and Clear can still be called directly without it.
            if (UnityExtensions.IsValid(_clearButton))
            {
                _clearButton.gameObject.SetActive(false);
                _clearButton.onClick.AddListener(() => {
                    Clear();
                });
            }

            // Runs the same visibility logic as any later SetText, so the field starts with the
            // icon and placeholder shown.
            this.SetText(string.Empty);
        }

        public void Clear()
        {
            SetText(string.Empty);
            // Fires even when the text was already empty.
            onClear?.Invoke();
        }

        public void SetFocus(bool newFocus)
        {
            // Repeated calls with the same value neither touch the selection object nor raise
            // onFocusChanged.
            if (this._isFocused == newFocus)
            {
                return;
            }

            this._isFocused = newFocus;
            this._selectedObj.SetActive(this._isFocused);
            this.onFocusChanged?.Invoke(newFocus);
        }
        
        private void OnClick()
        {
            if (this._isFocused && !this._canUnfocusSelf)
            {
                return;
            }

            this.SetFocus(!this._isFocused);
        }

        public void SetText(string text)
        {
            this._text.text = text;

            // Example: "12" gives hasText true, which hides the icon and placeholder and shows the
            // clear button only if _useDelete is set.
            var hasText = this._text.text.Length > 0;
            if (UnityExtensions.IsValid(_clearButton))
            {
                _clearButton.gameObject.SetActive(_useDelete && hasText);
            }
            this._iconObj.SetActive(!hasText);
            this._textObj.SetActive(hasText);
            this._placeHolderObj.SetActive(!hasText);
        }

        /// <summary>
        /// True only at the exact length, so with the default of 6 both "12345" and "1234567" give
        /// false.
        /// </summary>
        public bool FullyEntered { get { return _text.text.Length == _requiredDigit; } }
    }
}
