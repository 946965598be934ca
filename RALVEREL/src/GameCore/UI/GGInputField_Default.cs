/*
 * An input field that, in NonEmoji validation mode, accepts only letters, digits and a fixed set
 * of punctuation and currency symbols. For right-to-left text it mirrors caret placement,
 * selection highlighting and the left and right arrow keys. RefreshRtlState stores the RTL flag
 * that DrawCursor, DrawSelection and HandleKeyEvent read, so their behaviour follows the text as
 * of the last refresh. DrawCursor also passes the caret's screen position to the IME so the
 * composition window follows the caret.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace RALVEREL.UI
{
    public class GGInputField_Default : BaseInputField
    {
        static private readonly Regex emoziRegex = new Regex(@"(\u00a9|\u00ae|\ud83c[\ud000-\udfff]|\ud83d[\ud000-\udfff]|\ud83e[\ud000-\udfff])");
        /// <summary>
        /// The characters accepted in NonEmoji mode in addition to those that pass
        /// Char.IsLetterOrDigit; Contains scans this array once for each typed character.
        /// </summary>
        static private readonly char[] specialKey = new char[]
        {
            '!',
            '@',
            '#',
            '$',
            '%',
            '^',
            '&',
            '*',
            '(',
            ')',
            '_',
            '+',
            '{',
            '}',
            '|',
            ':',
            '\"',
            '<',
            '>',
            '?',
            '~',
            '`',
            '\'',
            '-',
            '=',
            '[',
            ']',
            '\\',
            ';',
            ',',
            '.',
            '/',
            ' ',
            '¢',
            '€',
            '£',
            '¥',
            '₩',
            '₽',
            '₹',
            '¤',
            '₱',
            '₦',
            'ƒ',
            '₮',
            '¢',
            '৲',
            '₨',
            '௹',
            '฿',
            '៛',
            '₪',
            '₫',
            '₭',
            '₲',
            '₴',
            '﷼',
            '≋',
            '₿',
            'Ł',
            'Ð',
            '₳'
        };

        /// <summary>
        /// Set from the current text by RefreshRtlState; true means caret, selection and arrow keys
        /// are handled in mirrored order.
        /// </summary>
        private bool m_IsContainRTL;

        private TMP_InputField key;

        /// <summary>
        /// In NonEmoji mode, 'a', '7' or '€' are returned unchanged and anything else becomes '\0';
        /// each half of an emoji surrogate pair fails both tests. Every other validation mode is
        /// left to the base class.
        /// </summary>
        protected override char ValidateCharacter(string text, int pos, char ch)
        {
            if (characterValidation == CharacterValidation.NonEmoji)
            {
                if (Char.IsLetterOrDigit(ch) || specialKey.Contains(ch))
                {
                    return ch;
                }
                else
                {
                    return '\0';
                }
            }
            else
                return base.ValidateCharacter(text, pos, ch);
        }
        protected override void DrawCursor(VertexHelper toFill, Vector2 roundingOffset)
        {
            // A hidden caret adds no geometry.
            if (!m_CaretVisible)
                return;

            if (m_CursorVerts == null)
                CreateCursorVerts();

            float width = m_CaretWidth;
            // Turns the caret index into an index among the drawn characters, clamped at 0; for
            // example, caret 12 with m_DrawStart 5 gives 7.
            int adjustedPos = Mathf.Max(0, caretPositionInternal - m_DrawStart);
            TextGenerator gen = m_TextComponent.cachedTextGenerator;

            if (gen == null)
                return;

            if (gen.lineCount == 0)
                return;

            // Mirrors the index for RTL text; with 10 characters, index 3 becomes 10 - 3 - 1 = 6,
            // and Math.Max keeps it at 0 or above when the index exceeds the count.
            if (m_IsContainRTL)
                adjustedPos = Math.Max(0, gen.characterCount - adjustedPos - 1);

            Vector2 pos = Vector2.zero;
            // Calculate the position of the caret.
            if (adjustedPos < gen.characters.Count)
            {
                UICharInfo cursorChar = gen.characters[adjustedPos];
                pos.x = cursorChar.cursorPos.x;
            }

            // Generator positions are in pixels; dividing by pixelsPerUnit converts them to the
            // rect's local units.
            pos.x /= m_TextComponent.pixelsPerUnit;

            // Keeps the caret from being drawn past the right edge of the text rect.
            if (pos.x > m_TextComponent.rectTransform.rect.xMax)
                pos.x = m_TextComponent.rectTransform.rect.xMax;

            // The caret takes its top and its height from the line that holds the adjusted index.
            int characterLine = GetCaretLine(adjustedPos, gen);
            pos.y = gen.lines[characterLine].topY / m_TextComponent.pixelsPerUnit;
            float lineHeight = gen.lines[characterLine].height / m_TextComponent.pixelsPerUnit;

            for (int i = 0; i < m_CursorVerts.Length; i++)
                m_CursorVerts[i].color = caretColor;

            // Builds a quad of width m_CaretWidth covering the line, listing bottom-left,
            // bottom-right, top-right and top-left corners.
            m_CursorVerts[0].position = new Vector3(pos.x, pos.y - lineHeight, 0.0f);
            m_CursorVerts[1].position = new Vector3(pos.x + width, pos.y - lineHeight, 0.0f);
            m_CursorVerts[2].position = new Vector3(pos.x + width, pos.y, 0.0f);
            m_CursorVerts[3].position = new Vector3(pos.x, pos.y, 0.0f);

            if (roundingOffset != Vector2.zero)
            {
                for (int i = 0; i < m_CursorVerts.Length; i++)
                {
                    UIVertex uiVertex = m_CursorVerts[i];
                    uiVertex.position.x += roundingOffset.x;
                    uiVertex.position.y += roundingOffset.y;
                }
            }

            toFill.AddUIVertexQuad(m_CursorVerts);

            // Update the position of the IME candidate list.
            int height = Screen.height;
            // Workaround for inconsistency between Screen.height and canvas height
            // on subscreens.
            int targetDisplay = m_TextComponent.canvas.targetDisplay;
            if (targetDisplay > 0 && targetDisplay < Display.displays.Length)
                height = Display.displays[targetDisplay].renderingHeight;

            var canvas = m_TextComponent.canvas;
            // Overlay canvases pass a null camera, so WorldToScreenPoint uses world positions
            // directly as screen positions.
            Camera eventCamera = canvas.renderMode == RenderMode.ScreenSpaceOverlay ? null : canvas.worldCamera;

            Vector3 cursorWorldPosition = m_CachedInputRenderer.gameObject.transform.TransformPoint(m_CursorVerts[0].position);
            Vector2 cursorScreenPosition = RectTransformUtility.WorldToScreenPoint(eventCamera, cursorWorldPosition);
            // Flips y to count from the top of the display; for example, a height of 1080 and a
            // screen y of 200 give 880.
            cursorScreenPosition.y = height - cursorScreenPosition.y;

            if (input != null)
                input.compositionCursorPos = cursorScreenPosition;
        }

        protected override EditState HandleKeyEvent(Event e)
        {
            var modifiers = e.modifiers;
            // The shortcut modifier is Command on macOS and Control on every other platform.
            var ctrl = (SystemInfo.operatingSystemFamily == OperatingSystemFamily.MacOSX) ?
                ((modifiers & EventModifiers.Command) != 0) : ((modifiers & EventModifiers.Control) != 0);
            var alt = ((modifiers & EventModifiers.Alt) != 0);

            var shift = ((modifiers & EventModifiers.Shift) != 0);

            // Without an EventSystem, editing ends at once.
            if (EventSystem.current == null)
                return EditState.Finish;
            switch (e.keyCode)
            {
                case KeyCode.Tab:
                {
                    // Tab moves focus to the selectable below this field, if one exists, and keeps
                    // editing either way.
                    Selectable next = FindSelectableOnDown();
                    if (next != null)
                    {
                        EventSystem.current.SetSelectedGameObject(next.gameObject);
                    }
                    return EditState.Continue;
                }
                case KeyCode.LeftArrow:
                {
                    // In RTL text the visual order is reversed, so the left arrow runs the
                    // right-arrow logic and the right arrow does the opposite.
                    if (m_IsContainRTL)
                        ArrowRight(shift, ctrl);
                    else
                        ArrowLeft(shift, ctrl);
                    return EditState.Continue;
                }
                case KeyCode.RightArrow:
                {
                    if (!m_IsContainRTL)
                        ArrowRight(shift, ctrl);
                    else
                        ArrowLeft(shift, ctrl);
                    return EditState.Continue;
                }
                default:
                    return base.HandleKeyEvent(e);
            }
        }
        protected override void RefreshRtlState()
        {
            // The flag is updated before the base call, so work done inside the base call reads
            // the new value.
            m_IsContainRTL = GGText_Rtl.IsRtl(text);

            base.RefreshRtlState();
        }
        protected override void DrawSelection(VertexHelper toFill, Vector2 roundingOffset)
        {
            // Selection ends made relative to the first drawn character, clamped at 0.
            int headPos = Mathf.Max(0, caretPositionInternal - m_DrawStart);
            int tailPos = Mathf.Max(0, caretSelectPositionInternal - m_DrawStart);
            if (m_IsContainRTL)
            {
                // Mirrors both ends across the text length; with length 10, head 2 and tail 5
                // become 8 and 5, and the swap below orders them as 5 and 8.
                headPos = text.Length - headPos;
                tailPos = text.Length - tailPos;
            }
            if (headPos > tailPos)
            {
                int temp = headPos;
                headPos = tailPos;
                tailPos = temp;
            }

            // Makes the tail the last selected character, so 5 to 8 covers characters 5, 6 and 7;
            // an empty selection leaves the tail below the head and draws nothing.
            tailPos--;

            TextGenerator generatorCache = m_TextComponent.cachedTextGenerator;
            if (generatorCache.lineCount <= 0) return;

            int startChar = headPos;

            int startLine = GetCaretLine(startChar, generatorCache); // character line
            int beginPosOfNewLineIndex = GetBeginPositionOfLine(generatorCache, startLine);

            // Rounding needs to only occur on the final rect position.
            UIVertex vert = UIVertex.simpleVert;
            vert.uv0 = Vector2.zero;
            vert.color = selectionColor;

            // Emits one rectangle each time i reaches the GetBeginPositionOfLine index for the
            // current line or the last selected character. Each rectangle spans from headPos's
            // cursor x to the right edge of character i, at the current line's top and height. The
            // next rectangle then starts at i + 1 on the following line.
            for (int i = startChar; i <= tailPos && i < generatorCache.characterCount; ++i)
            {
                if (i == beginPosOfNewLineIndex || i == tailPos)
                {
                    UICharInfo topChar = generatorCache.characters[headPos];
                    UICharInfo lastChar = generatorCache.characters[i];

                    Vector2 startPos = new Vector2(topChar.cursorPos.x / m_TextComponent.pixelsPerUnit, generatorCache.lines[startLine].topY / m_TextComponent.pixelsPerUnit);
                    Vector2 endPos = new Vector2((lastChar.cursorPos.x + lastChar.charWidth) / m_TextComponent.pixelsPerUnit, startPos.y - generatorCache.lines[startLine].height / m_TextComponent.pixelsPerUnit);

                    // An end x outside either side of the rect is set to the right edge.
                    if (endPos.x > m_TextComponent.rectTransform.rect.xMax || endPos.x < m_TextComponent.rectTransform.rect.xMin)
                        endPos.x = m_TextComponent.rectTransform.rect.xMax;

                    var startIndex = toFill.currentVertCount;

                    // Vertices run bottom-left, bottom-right, top-right, top-left, and the two
                    // triangles below split the rectangle along its diagonal.
                    vert.position = new Vector3(startPos.x, endPos.y, 0.0f) + (Vector3)roundingOffset;
                    toFill.AddVert(vert);

                    vert.position = new Vector3(endPos.x, endPos.y, 0.0f) + (Vector3)roundingOffset;
                    toFill.AddVert(vert);

                    vert.position = new Vector3(endPos.x, startPos.y, 0.0f) + (Vector3)roundingOffset;
                    toFill.AddVert(vert);

                    vert.position = new Vector3(startPos.x, startPos.y, 0.0f) + (Vector3)roundingOffset;
                    toFill.AddVert(vert);

                    toFill.AddTriangle(startIndex, startIndex + 1, startIndex + 2);
                    toFill.AddTriangle(startIndex + 2, startIndex + 3, startIndex);

                    headPos = i + 1;
                    startLine++;

                    beginPosOfNewLineIndex = GetBeginPositionOfLine(generatorCache, startLine);
                }
            }
        }
    }
}
