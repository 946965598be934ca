// Stand-in for Unity (UnityEngine): fonts and text generation, laid out with a plain fixed-advance font model; nothing is drawn.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum TextAnchor
    {
        UpperLeft,
        UpperCenter,
        UpperRight,
        MiddleLeft,
        MiddleCenter,
        MiddleRight,
        LowerLeft,
        LowerCenter,
        LowerRight
    }

    public enum FontStyle
    {
        Normal,
        Bold,
        Italic,
        BoldAndItalic
    }

    public enum HorizontalWrapMode
    {
        Wrap,
        Overflow
    }

    public enum VerticalWrapMode
    {
        Truncate,
        Overflow
    }

    public enum TextClipping
    {
        Overflow,
        Clip
    }

    public enum ImagePosition
    {
        ImageLeft,
        ImageAbove,
        ImageOnly,
        TextOnly
    }

    public sealed class Font : Object
    {
        public Font()
        {
        }

        public Font(string name)
        {
            this.name = name;
        }

        /// <summary>
        /// Unity reads the line height from the font's own data; this stub gives 16 for every font,
        /// whatever its name or size.
        /// </summary>
        public int lineHeight => 16;
    }

    [Serializable]
    public struct UIVertex
    {
        public Vector3 position;
        public Vector3 normal;
        public Vector4 tangent;
        public Color32 color;
        public Vector4 uv0;
        public Vector4 uv1;
        public Vector4 uv2;
        public Vector4 uv3;

        public static UIVertex simpleVert = new UIVertex
        {
            position = Vector3.zero,
            normal = Vector3.back,
            tangent = new Vector4(1f, 0f, 0f, -1f),
            color = new Color32(255, 255, 255, 255),
            uv0 = Vector4.zero,
            uv1 = Vector4.zero
        };
    }

    public struct UICharInfo
    {
        public Vector2 cursorPos;
        public float charWidth;
    }

    public struct UILineInfo
    {
        public int startCharIdx;
        public int height;
        public float topY;
        public float leading;
    }

    public struct TextGenerationSettings
    {
        public Font font;
        public Color color;
        public int fontSize;
        public float lineSpacing;
        public bool richText;
        public float scaleFactor;
        public FontStyle fontStyle;
        public TextAnchor textAnchor;
        public bool alignByGeometry;
        public bool resizeTextForBestFit;
        public int resizeTextMinSize;
        public int resizeTextMaxSize;
        public bool updateBounds;
        public VerticalWrapMode verticalOverflow;
        public HorizontalWrapMode horizontalOverflow;
        public Vector2 generationExtents;
        public Vector2 pivot;
        public bool generateOutOfBounds;
    }

    // Lays text out with a fixed advance per character (half the font size, full size for wide scripts)
    // and a line height of 1.15 x font size x line spacing.
    public sealed class TextGenerator
    {
        private readonly List<UIVertex> m_Verts = new List<UIVertex>();
        private readonly List<UICharInfo> m_Chars = new List<UICharInfo>();
        private readonly List<UILineInfo> m_Lines = new List<UILineInfo>();

        public TextGenerator()
        {
        }

        public TextGenerator(int initialCapacity)
        {
        }

        public IList<UIVertex> verts => m_Verts;
        public IList<UICharInfo> characters => m_Chars;
        public IList<UILineInfo> lines => m_Lines;
        public int characterCount => m_Chars.Count;
        public int characterCountVisible { get; private set; }
        public int lineCount => m_Lines.Count;
        public Rect rectExtents { get; private set; }

        private static float Advance(char c, int size)
        {
            if (c == '\n')
            {
                return 0f;
            }
            return c >= 0x1100 ? size : size * 0.5f;
        }

        private static string StripTags(string text, bool richText)
        {
            if (!richText || text.IndexOf('<') < 0)
            {
                return text;
            }
            return System.Text.RegularExpressions.Regex.Replace(text, "</?(b|i|size|color|material|quad)(=[^>]*)?>", "");
        }

        public float GetPreferredWidth(string str, TextGenerationSettings settings)
        {
            int size = settings.fontSize > 0 ? settings.fontSize : 14;
            float best = 0f, line = 0f;
            foreach (char c in StripTags(str ?? "", settings.richText))
            {
                if (c == '\n')
                {
                    best = Math.Max(best, line);
                    line = 0f;
                    continue;
                }
                line += Advance(c, size);
            }
            return Math.Max(best, line);
        }

        public float GetPreferredHeight(string str, TextGenerationSettings settings)
        {
            TextGenerationSettings s = settings;
            s.verticalOverflow = VerticalWrapMode.Overflow;
            s.resizeTextForBestFit = false;
            Populate(str, s);
            int size = settings.fontSize > 0 ? settings.fontSize : 14;
            return m_Lines.Count * LineHeight(size, settings.lineSpacing);
        }

        private static float LineHeight(int size, float spacing) => size * 1.15f * (spacing > 0f ? spacing : 1f);

        public bool Populate(string str, TextGenerationSettings settings) => PopulateWithErrors(str, settings, null);

        /// <summary>
        /// This stub never fails: it always returns true, even without a font, and ignores context,
        /// whereas Unity returns false when generation fails and logs its errors against the
        /// context object.
        /// </summary>
        public bool PopulateWithErrors(string str, TextGenerationSettings settings, GameObject context)
        {
            int size = settings.fontSize > 0 ? settings.fontSize : 14;
            if (settings.resizeTextForBestFit)
            {
                int max = Math.Max(settings.resizeTextMinSize, settings.resizeTextMaxSize);
                for (size = max; size > settings.resizeTextMinSize; size--)
                {
                    Layout(str, settings, size);
                    if (characterCountVisible >= m_Chars.Count)
                    {
                        break;
                    }
                }
            }
            Layout(str, settings, size);
            return true;
        }

        private void Layout(string str, TextGenerationSettings settings, int size)
        {
            m_Verts.Clear();
            m_Chars.Clear();
            m_Lines.Clear();
            string text = StripTags(str ?? "", settings.richText);
            Vector2 ext = settings.generationExtents;
            float lineHeight = LineHeight(size, settings.lineSpacing);
            bool wrap = settings.horizontalOverflow == HorizontalWrapMode.Wrap && ext.x > 0f;
            bool truncate = settings.verticalOverflow == VerticalWrapMode.Truncate;
            // Every line starts at the left edge and the text hangs from the top, whatever
            // textAnchor, fontStyle or alignByGeometry say; Unity places each line and the block
            // by the anchor and measures real glyphs.
            float left = -settings.pivot.x * ext.x, top = (1f - settings.pivot.y) * ext.y;
            float x = 0f;
            int line = 0;
            int visible = 0;
            m_Lines.Add(new UILineInfo { startCharIdx = 0, height = (int)lineHeight, topY = top, leading = 0f });
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                float adv = Advance(c, size);
                if (c == '\n' || (wrap && x > 0f && x + adv > ext.x))
                {
                    line++;
                    x = 0f;
                    m_Lines.Add(new UILineInfo { startCharIdx = c == '\n' ? i + 1 : i, height = (int)lineHeight, topY = top - line * lineHeight, leading = 0f });
                }
                float y = top - line * lineHeight;
                m_Chars.Add(new UICharInfo { cursorPos = new Vector2(left + x, y), charWidth = adv });
                bool fits = !truncate || (line + 1) * lineHeight <= ext.y + 0.001f || ext.y <= 0f;
                if (fits)
                {
                    visible++;
                    AddQuad(left + x, y, adv, lineHeight, settings.color);
                }
                x += adv;
            }
            m_Chars.Add(new UICharInfo { cursorPos = new Vector2(left + x, top - line * lineHeight), charWidth = 0f });
            characterCountVisible = visible;
            rectExtents = new Rect(left, top - ext.y, ext.x, ext.y);
        }

        private void AddQuad(float x, float y, float w, float h, Color color)
        {
            UIVertex v = UIVertex.simpleVert;
            v.color = color;
            v.position = new Vector3(x, y, 0f);
            m_Verts.Add(v);
            v.position = new Vector3(x + w, y, 0f);
            m_Verts.Add(v);
            v.position = new Vector3(x + w, y - h, 0f);
            m_Verts.Add(v);
            v.position = new Vector3(x, y - h, 0f);
            m_Verts.Add(v);
        }
    }
}
