// Stand-in for Unity uGUI (UnityEngine.UI): InputField keeps validated text and focus, takes key events and raises its events.
using System;
using System.Text;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class InputField : Selectable, IUpdateSelectedHandler, IPointerClickHandler
    {
        public enum ContentType
        {
            Standard,
            Autocorrected,
            IntegerNumber,
            DecimalNumber,
            Alphanumeric,
            Name,
            EmailAddress,
            Password,
            Pin,
            Custom
        }

        public enum LineType
        {
            SingleLine,
            MultiLineSubmit,
            MultiLineNewline
        }

        public enum CharacterValidation
        {
            None,
            Integer,
            Decimal,
            Alphanumeric,
            Name,
            EmailAddress
        }

        protected enum EditState
        {
            Continue,
            Finish
        }

        public delegate char OnValidateInput(string text, int charIndex, char addedChar);

        [Serializable]
        public class OnChangeEvent : UnityEvent<string>
        {
        }

        [Serializable]
        public class SubmitEvent : UnityEvent<string>
        {
        }

        [SerializeField]
        protected Text m_TextComponent;

        [SerializeField]
        private ContentType m_ContentType = ContentType.Standard;

        [SerializeField]
        private LineType m_LineType = LineType.SingleLine;

        [SerializeField]
        private CharacterValidation m_CharacterValidation = CharacterValidation.None;

        [SerializeField]
        private int m_CharacterLimit;

        [SerializeField]
        protected string m_Text = string.Empty;

        private OnChangeEvent m_OnValueChanged = new OnChangeEvent();
        private SubmitEvent m_OnEndEdit = new SubmitEvent();
        private SubmitEvent m_OnSubmit = new SubmitEvent();
        private OnValidateInput m_OnValidateInput;

        private bool m_Focused;
        private bool m_WasCanceled;
        private bool m_AllSelected;
        private string m_OriginalText = string.Empty;

        public string text
        {
            get { return m_Text; }
            set { SetText(value, true); }
        }

        public void SetTextWithoutNotify(string input)
        {
            SetText(input, false);
        }

        public bool isFocused
        {
            get { return m_Focused; }
        }

        public int characterLimit
        {
            get { return m_CharacterLimit; }
            set { m_CharacterLimit = Math.Max(0, value); }
        }

        // A content type sets the validation and line type it stands for; Password and Pin also mask the label.
        public ContentType contentType
        {
            get { return m_ContentType; }
            set
            {
                m_ContentType = value;
                switch (value)
                {
                    case ContentType.IntegerNumber:
                    case ContentType.Pin:
                        m_CharacterValidation = CharacterValidation.Integer;
                        break;
                    case ContentType.DecimalNumber:
                        m_CharacterValidation = CharacterValidation.Decimal;
                        break;
                    case ContentType.Alphanumeric:
                        m_CharacterValidation = CharacterValidation.Alphanumeric;
                        break;
                    case ContentType.Name:
                        m_CharacterValidation = CharacterValidation.Name;
                        break;
                    case ContentType.EmailAddress:
                        m_CharacterValidation = CharacterValidation.EmailAddress;
                        break;
                    case ContentType.Custom:
                        return;
                    default:
                        m_CharacterValidation = CharacterValidation.None;
                        break;
                }
                if (value != ContentType.Standard && value != ContentType.Autocorrected)
                {
                    m_LineType = LineType.SingleLine;
                }
                UpdateLabel();
            }
        }

        public OnChangeEvent onValueChanged
        {
            get { return m_OnValueChanged; }
            set { m_OnValueChanged = value; }
        }

        public SubmitEvent onEndEdit
        {
            get { return m_OnEndEdit; }
            set { m_OnEndEdit = value; }
        }

        public SubmitEvent onSubmit
        {
            get { return m_OnSubmit; }
            set { m_OnSubmit = value; }
        }

        public OnValidateInput onValidateInput
        {
            get { return m_OnValidateInput; }
            set { m_OnValidateInput = value; }
        }

        private void SetText(string value, bool sendCallback)
        {
            var filtered = Filter(value ?? string.Empty);
            if (filtered == m_Text)
            {
                return;
            }
            m_Text = filtered;
            UpdateLabel();
            if (sendCallback)
            {
                m_OnValueChanged.Invoke(m_Text);
            }
        }

        // Keeps what the line type, the validation and the character limit accept.
        private string Filter(string value)
        {
            var result = new StringBuilder();
            foreach (var ch in value)
            {
                if (m_CharacterLimit > 0 && result.Length >= m_CharacterLimit)
                {
                    break;
                }
                if (m_LineType == LineType.SingleLine && (ch == '\n' || ch == '\r'))
                {
                    continue;
                }
                var accepted = ValidateChar(result.ToString(), result.Length, ch);
                if (accepted != '\0')
                {
                    result.Append(accepted);
                }
            }
            return result.ToString();
        }

        private char ValidateChar(string current, int pos, char ch)
        {
            if (m_OnValidateInput != null)
            {
                return m_OnValidateInput(current, pos, ch);
            }
            return Validate(current, pos, ch);
        }

        protected char Validate(string current, int pos, char ch)
        {
            switch (m_CharacterValidation)
            {
                case CharacterValidation.Integer:
                    return char.IsDigit(ch) || (ch == '-' && pos == 0 && m_ContentType != ContentType.Pin) ? ch : '\0';
                case CharacterValidation.Decimal:
                    if (char.IsDigit(ch) || (ch == '-' && pos == 0))
                    {
                        return ch;
                    }
                    return ch == '.' && current.IndexOf('.') < 0 ? ch : '\0';
                case CharacterValidation.Alphanumeric:
                    return char.IsLetterOrDigit(ch) ? ch : '\0';
                case CharacterValidation.Name:
                    return char.IsLetter(ch) || ch == ' ' || ch == '\'' || ch == '-' ? ch : '\0';
                case CharacterValidation.EmailAddress:
                    if (ch == '@')
                    {
                        return current.IndexOf('@') < 0 ? ch : '\0';
                    }
                    return char.IsLetterOrDigit(ch) || "!#$%&'*+-/=?^_`{|}~.".IndexOf(ch) >= 0 ? ch : '\0';
                default:
                    return ch;
            }
        }

        // The label shows the text, masked for passwords.
        protected void UpdateLabel()
        {
            if (m_TextComponent == null)
            {
                return;
            }
            bool masked = m_ContentType == ContentType.Password || m_ContentType == ContentType.Pin;
            m_TextComponent.text = masked ? new string('*', m_Text.Length) : m_Text;
        }

        public void ForceLabelUpdate()
        {
            UpdateLabel();
        }

        public void ActivateInputField()
        {
            if (!IsActive() || !IsInteractable() || m_Focused)
            {
                return;
            }
            m_Focused = true;
            m_WasCanceled = false;
            m_AllSelected = false;
            m_OriginalText = m_Text;
        }

        public void DeactivateInputField()
        {
            if (!m_Focused)
            {
                return;
            }
            m_Focused = false;
            m_AllSelected = false;
            if (m_WasCanceled)
            {
                text = m_OriginalText;
            }
            m_OnEndEdit.Invoke(m_Text);
        }

        protected void SelectAll()
        {
            m_AllSelected = m_Text.Length > 0;
        }

        // One key of typing: the caret stays at the end, and a selection of all text is replaced.
        protected EditState KeyPressed(Event evt)
        {
            switch (evt.keyCode)
            {
                case KeyCode.Backspace:
                    if (m_AllSelected)
                    {
                        m_AllSelected = false;
                        text = string.Empty;
                    }
                    else if (m_Text.Length > 0)
                    {
                        text = m_Text.Substring(0, m_Text.Length - 1);
                    }
                    return EditState.Continue;
                case KeyCode.Escape:
                    m_WasCanceled = true;
                    return EditState.Finish;
                case KeyCode.Return:
                case KeyCode.KeypadEnter:
                    if (m_LineType != LineType.MultiLineNewline)
                    {
                        return EditState.Finish;
                    }
                    Append('\n');
                    return EditState.Continue;
            }
            char c = evt.character;
            if (c == '\r')
            {
                c = '\n';
            }
            if (c == '\n' && m_LineType != LineType.MultiLineNewline)
            {
                return EditState.Finish;
            }
            if (c != '\0')
            {
                Append(c);
            }
            return EditState.Continue;
        }

        private void Append(char c)
        {
            var baseText = m_AllSelected ? string.Empty : m_Text;
            m_AllSelected = false;
            text = baseText + c;
        }

        public virtual void OnUpdateSelected(BaseEventData eventData)
        {
            if (!m_Focused)
            {
                return;
            }
            var evt = new Event();
            while (Event.PopEvent(evt))
            {
                if (evt.rawType == EventType.KeyDown && KeyPressed(evt) == EditState.Finish)
                {
                    if (!m_WasCanceled)
                    {
                        m_OnSubmit.Invoke(m_Text);
                    }
                    DeactivateInputField();
                    break;
                }
            }
            eventData.Use();
        }

        public override void OnSelect(BaseEventData eventData)
        {
            base.OnSelect(eventData);
            ActivateInputField();
        }

        public override void OnDeselect(BaseEventData eventData)
        {
            DeactivateInputField();
            base.OnDeselect(eventData);
        }

        public virtual void OnPointerClick(PointerEventData eventData)
        {
            if (eventData.button == PointerEventData.InputButton.Left)
            {
                ActivateInputField();
            }
        }

        protected virtual void LateUpdate()
        {
        }

        protected override void OnDisable()
        {
            DeactivateInputField();
            base.OnDisable();
        }
    }
}
