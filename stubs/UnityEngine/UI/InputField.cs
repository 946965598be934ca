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

        [SerializeField]
        private Color m_CaretColor = new Color(0.2f, 0.2f, 0.2f, 1f);

        [SerializeField]
        private Color m_SelectionColor = new Color(0.66f, 0.81f, 1f, 0.75f);

        [SerializeField]
        protected int m_CaretWidth = 1;

        // The caret shows while the field has focus; its mesh is four vertices.
        protected bool m_CaretVisible;
        protected UIVertex[] m_CursorVerts;

        // Renders the caret mesh in Unity; nothing renders here, so none is made.
        protected CanvasRenderer m_CachedInputRenderer;

        // First character shown; text is not laid out or scrolled here, so it stays 0.
        protected int m_DrawStart;

        // The caret (the moving end) and the other end of the selection, as text indices.
        private int m_CaretPosition;
        private int m_CaretSelectPosition;

        [SerializeField] private OnChangeEvent m_OnValueChanged = new OnChangeEvent();
        [SerializeField] private SubmitEvent m_OnEndEdit = new SubmitEvent();
        private SubmitEvent m_OnSubmit = new SubmitEvent();
        private OnValidateInput m_OnValidateInput;

        private bool m_Focused;
        private bool m_WasCanceled;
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

        public CharacterValidation characterValidation
        {
            get { return m_CharacterValidation; }
            // Unity also switches contentType to Custom when the validation is set directly; this
            // stub leaves contentType as it was.
            set { m_CharacterValidation = value; }
        }

        public Color caretColor
        {
            get { return m_CaretColor; }
            set { m_CaretColor = value; }
        }

        public Color selectionColor
        {
            get { return m_SelectionColor; }
            set { m_SelectionColor = value; }
        }

        protected int caretPositionInternal
        {
            get { return m_CaretPosition; }
            set { m_CaretPosition = Math.Max(0, Math.Min(value, m_Text.Length)); }
        }

        protected int caretSelectPositionInternal
        {
            get { return m_CaretSelectPosition; }
            set { m_CaretSelectPosition = Math.Max(0, Math.Min(value, m_Text.Length)); }
        }

        // The input of the current event system, where the IME candidate list is placed.
        protected BaseInput input
        {
            get { return EventSystem.current != null ? EventSystem.current.GetComponent<BaseInput>() : null; }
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
            // Any change puts the caret and selection at the end of the new text, whereas Unity
            // only pulls them back inside the text when they fall past its end.
            caretPositionInternal = caretSelectPositionInternal = m_Text.Length;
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

        /// <summary>
        /// Unity accepts only ASCII digits and letters here, turns a comma into a dot for decimals,
        /// and for names fixes capitalisation and refuses doubled spaces or apostrophes; this stub
        /// accepts any Unicode letter or digit as typed and changes no character.
        /// </summary>
        protected virtual char Validate(string current, int pos, char ch)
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
        protected virtual void UpdateLabel()
        {
            if (m_TextComponent == null)
            {
                return;
            }
            bool masked = m_ContentType == ContentType.Password || m_ContentType == ContentType.Pin;
            m_TextComponent.text = masked ? new string('*', m_Text.Length) : m_Text;
        }

        protected void CreateCursorVerts()
        {
            m_CursorVerts = new UIVertex[4];
            for (int i = 0; i < m_CursorVerts.Length; i++)
            {
                m_CursorVerts[i] = UIVertex.simpleVert;
                m_CursorVerts[i].uv0 = Vector2.zero;
            }
        }

        public void ForceLabelUpdate()
        {
            UpdateLabel();
        }

        /// <summary>
        /// Unity only marks the field for activation on the next LateUpdate and refuses when the
        /// text component or its font is missing; this stub focuses at once and needs neither.
        /// </summary>
        public void ActivateInputField()
        {
            if (!IsActive() || !IsInteractable() || m_Focused)
            {
                return;
            }
            m_Focused = true;
            m_CaretVisible = true;
            m_WasCanceled = false;
            m_OriginalText = m_Text;
        }

        public void DeactivateInputField()
        {
            if (!m_Focused)
            {
                return;
            }
            m_Focused = false;
            m_CaretVisible = false;
            caretSelectPositionInternal = caretPositionInternal;
            if (m_WasCanceled)
            {
                text = m_OriginalText;
            }
            m_OnEndEdit.Invoke(m_Text);
        }

        protected void SelectAll()
        {
            caretSelectPositionInternal = 0;
            caretPositionInternal = m_Text.Length;
        }

        // One key of typing at the caret; a selection is replaced.
        protected virtual EditState KeyPressed(Event evt)
        {
            // Unity also handles Delete, the arrow keys, Home, End and the select-all, copy, cut
            // and paste shortcuts; here only Backspace, Escape and Return act as keys, and any
            // other key just inserts its character, if it has one.
            switch (evt.keyCode)
            {
                case KeyCode.Backspace:
                    if (caretPositionInternal != caretSelectPositionInternal)
                    {
                        Replace(string.Empty);
                    }
                    else if (caretPositionInternal > 0)
                    {
                        caretSelectPositionInternal = caretPositionInternal - 1;
                        Replace(string.Empty);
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
            Replace(c.ToString());
        }

        private void Replace(string inserted)
        {
            // A subclass may have shortened m_Text under the caret.
            int end = Math.Min(Math.Max(caretPositionInternal, caretSelectPositionInternal), m_Text.Length);
            int start = Math.Min(Math.Min(caretPositionInternal, caretSelectPositionInternal), end);
            int expectedLength = m_Text.Length - (end - start) + inserted.Length;
            text = m_Text.Substring(0, start) + inserted + m_Text.Substring(end);
            // The caret follows the insertion, less what validation or the limit dropped.
            int dropped = expectedLength - m_Text.Length;
            caretPositionInternal = caretSelectPositionInternal = Math.Max(start, start + inserted.Length - dropped);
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

        /// <summary>
        /// Unity finishes a pending activation, blinks the caret and syncs the touch keyboard here;
        /// this stub does none of that, as activation already happened at once.
        /// </summary>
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
