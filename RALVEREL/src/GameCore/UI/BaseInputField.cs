using System;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL.UI
{
    /// <summary>
    /// Input field whose character validation, key handling, right-to-left state and caret and
    /// selection meshes can be replaced by a subclass. Adds the NonEmoji validation, which the
    /// subclass checks in ValidateCharacter.
    /// </summary>
    public class BaseInputField : InputField
    {
        public new enum CharacterValidation
        {
            None,
            Integer,
            Decimal,
            Alphanumeric,
            Name,
            EmailAddress,
            NonEmoji
        }

        [SerializeField]
        private bool m_NonEmoji;

        /// <summary>
        /// NonEmoji leaves the base field without a validation of its own.
        /// </summary>
        public new CharacterValidation characterValidation
        {
            get { return m_NonEmoji ? CharacterValidation.NonEmoji : (CharacterValidation)base.characterValidation; }
            set
            {
                m_NonEmoji = value == CharacterValidation.NonEmoji;
                base.characterValidation = m_NonEmoji ? InputField.CharacterValidation.None : (InputField.CharacterValidation)value;
            }
        }

        protected override char Validate(string text, int pos, char ch)
        {
            return ValidateCharacter(text, pos, ch);
        }

        /// <summary>
        /// Returns the character to insert, or '\0' to reject it.
        /// </summary>
        protected virtual char ValidateCharacter(string text, int pos, char ch)
        {
            return base.Validate(text, pos, ch);
        }

        protected override EditState KeyPressed(Event evt)
        {
            return HandleKeyEvent(evt);
        }

        protected virtual EditState HandleKeyEvent(Event e)
        {
            return base.KeyPressed(e);
        }

        /// <summary>
        /// Runs on every change of the text, before the label shows it.
        /// </summary>
        protected override void UpdateLabel()
        {
            RefreshRtlState();
            base.UpdateLabel();
        }

        /// <summary>
        /// The base field lays its text out left to right; a subclass that mirrors right-to-left
        /// text refreshes its state here.
        /// </summary>
        protected virtual void RefreshRtlState()
        {
        }

        /// <summary>
        /// Fills the caret mesh. Meshes are drawn by Unity's renderer; nothing renders here.
        /// </summary>
        protected virtual void DrawCursor(VertexHelper toFill, Vector2 roundingOffset)
        {
        }

        /// <summary>
        /// Fills the selection highlight mesh. Meshes are drawn by Unity's renderer; nothing
        /// renders here.
        /// </summary>
        protected virtual void DrawSelection(VertexHelper toFill, Vector2 roundingOffset)
        {
        }

        /// <summary>
        /// Moves the caret one character left, or to the start of the word with ctrl; shift
        /// extends the selection, otherwise a selection collapses to its left end.
        /// </summary>
        protected void ArrowLeft(bool shift, bool ctrl)
        {
            if (!shift && caretPositionInternal != caretSelectPositionInternal)
            {
                caretPositionInternal = caretSelectPositionInternal = Math.Min(caretPositionInternal, caretSelectPositionInternal);
                return;
            }
            int position = caretPositionInternal - 1;
            if (ctrl)
            {
                position = caretPositionInternal;
                while (position > 0 && !IsWordChar(text[position - 1]))
                {
                    position--;
                }
                while (position > 0 && IsWordChar(text[position - 1]))
                {
                    position--;
                }
            }
            caretPositionInternal = position;
            if (!shift)
            {
                caretSelectPositionInternal = caretPositionInternal;
            }
        }

        /// <summary>
        /// Moves the caret one character right, or to the start of the next word with ctrl; shift
        /// extends the selection, otherwise a selection collapses to its right end.
        /// </summary>
        protected void ArrowRight(bool shift, bool ctrl)
        {
            if (!shift && caretPositionInternal != caretSelectPositionInternal)
            {
                caretPositionInternal = caretSelectPositionInternal = Math.Max(caretPositionInternal, caretSelectPositionInternal);
                return;
            }
            int position = caretPositionInternal + 1;
            if (ctrl)
            {
                position = caretPositionInternal;
                while (position < text.Length && IsWordChar(text[position]))
                {
                    position++;
                }
                while (position < text.Length && !IsWordChar(text[position]))
                {
                    position++;
                }
            }
            caretPositionInternal = position;
            if (!shift)
            {
                caretSelectPositionInternal = caretPositionInternal;
            }
        }

        private static bool IsWordChar(char c)
        {
            return char.IsLetterOrDigit(c) || c == '_';
        }

        /// <summary>
        /// The line that holds the character at pos: the last line that starts at or before it.
        /// </summary>
        protected static int GetCaretLine(int pos, TextGenerator gen)
        {
            int line = 0;
            for (int i = 1; i < gen.lineCount; i++)
            {
                if (gen.lines[i].startCharIdx > pos)
                {
                    break;
                }
                line = i;
            }
            return line;
        }

        /// <summary>
        /// The index just before the line after this one begins, that is the last character of
        /// the line; on the last line, the last character of the text.
        /// </summary>
        protected static int GetBeginPositionOfLine(TextGenerator gen, int line)
        {
            if (line + 1 < gen.lineCount)
            {
                return gen.lines[line + 1].startCharIdx - 1;
            }
            return gen.characterCount - 1;
        }
    }
}
