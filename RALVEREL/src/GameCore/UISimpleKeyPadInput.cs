/*
 * Display field fed by a shared number keypad. Only while focused does it listen to the keypad and
 * show its value, with a placeholder when the text is empty. Focus switches two sets of objects
 * and the listener. Clicks are reported through onClick with this instance, so the caller decides
 * which input gets focus.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace RALVEREL
{
    public class UISimpleKeyPadInput : UIMonoBehaviour
    {
        [SerializeField]
        UISimpleKeyPad_Number _keyPad;

        [Space]
        [SerializeField]
        private Button _button;
        
        [SerializeField]
        private Text _text;

        public string InputString => _text.text;

        [SerializeField]
        private GameObject _placeHolder;
        
        [SerializeField]
        private GameObject[] _focusObjs;
        [SerializeField]
        private GameObject[] _unfocusObjs;

        public bool Focused { get; private set; }

        public UnityEvent<UISimpleKeyPadInput> onClick { get; set; } = new UnityEvent<UISimpleKeyPadInput>();

        private void Awake()
        {
            // Clearing before the first unfocus makes the placeholder match the empty text from
            // the start.
            Clear();
            
            SetFocus(false);
            _button.onClick.AddListener(OnClick);
        }

        public void SetFocus(bool focused)
        {
            Focused = focused;
            foreach (GameObject t in _focusObjs)
            {
                t.SetActive(focused);
            }
            foreach (GameObject t in _unfocusObjs)
            {
                t.SetActive(!focused);
            }
            
            if (focused)
            {
                _keyPad.onChangeValue.AddListener(_OnChangeText);
            }
            else
            {
                // Removing the listener on unfocus leaves this field unchanged while another input
                // uses the same keypad.
                _keyPad.onChangeValue.RemoveListener(_OnChangeText);
            }
        }

        public void Clear()
        {
            _ChangeText(string.Empty);
        }

        private void _ChangeText(string str)
        {
            _text.text = str;

            // The placeholder shows only for empty text: "" shows it, "5" hides it.
            _placeHolder.SetActive(_text.text.Length <= 0);
        }

        private void _OnChangeText(StringLongPair value)
        {
            // Only the string half of the pair is shown; the long value is ignored.
            _ChangeText(value.StringValue);
        }
        
        private void OnClick()
        {
            onClick?.Invoke(this);
        }
    }
}
