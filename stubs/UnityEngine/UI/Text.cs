// Stand-in for Unity uGUI (UnityEngine.UI): Text keeps its string and font settings; sizes come from the core's TextGenerator.
namespace UnityEngine.UI
{
    public class Text : MaskableGraphic, ILayoutElement
    {
        [SerializeField]
        protected string m_Text = string.Empty;

        [SerializeField]
        private Font m_Font;

        [SerializeField]
        private int m_FontSize = 14;

        [SerializeField]
        private FontStyle m_FontStyle = FontStyle.Normal;

        [SerializeField]
        private TextAnchor m_Alignment = TextAnchor.UpperLeft;

        [SerializeField]
        private HorizontalWrapMode m_HorizontalOverflow = HorizontalWrapMode.Wrap;

        [SerializeField]
        private VerticalWrapMode m_VerticalOverflow = VerticalWrapMode.Truncate;

        [SerializeField]
        private float m_LineSpacing = 1f;

        [SerializeField]
        private bool m_RichText = true;

        [SerializeField]
        private bool m_BestFit;

        [SerializeField]
        private int m_MinSize = 10;

        [SerializeField]
        private int m_MaxSize = 40;

        protected bool m_DisableFontTextureRebuiltCallback;
        protected readonly UIVertex[] m_TempVerts = new UIVertex[4];

        private TextGenerator m_TextCache;
        private TextGenerator m_TextCacheForLayout;

        public virtual string text
        {
            get { return m_Text; }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    if (string.IsNullOrEmpty(m_Text))
                    {
                        return;
                    }
                    m_Text = string.Empty;
                    SetVerticesDirty();
                }
                else if (m_Text != value)
                {
                    m_Text = value;
                    SetVerticesDirty();
                    SetLayoutDirty();
                }
            }
        }

        /// <summary>
        /// Unity's setters for the font and the settings below mark vertices and layout dirty when
        /// the value changes. These only store it, so nothing is rebuilt.
        /// </summary>
        public Font font
        {
            get { return m_Font; }
            set { m_Font = value; }
        }

        public int fontSize
        {
            get { return m_FontSize; }
            set { m_FontSize = value; }
        }

        public FontStyle fontStyle
        {
            get { return m_FontStyle; }
            set { m_FontStyle = value; }
        }

        public TextAnchor alignment
        {
            get { return m_Alignment; }
            set { m_Alignment = value; }
        }

        public HorizontalWrapMode horizontalOverflow
        {
            get { return m_HorizontalOverflow; }
            set { m_HorizontalOverflow = value; }
        }

        public VerticalWrapMode verticalOverflow
        {
            get { return m_VerticalOverflow; }
            set { m_VerticalOverflow = value; }
        }

        public float lineSpacing
        {
            get { return m_LineSpacing; }
            set { m_LineSpacing = value; }
        }

        public bool resizeTextForBestFit
        {
            get { return m_BestFit; }
            set { m_BestFit = value; }
        }

        public int resizeTextMinSize
        {
            get { return m_MinSize; }
            set { m_MinSize = value; }
        }

        public int resizeTextMaxSize
        {
            get { return m_MaxSize; }
            set { m_MaxSize = value; }
        }

        public TextGenerator cachedTextGenerator
        {
            get { return m_TextCache ?? (m_TextCache = new TextGenerator()); }
        }

        public TextGenerator cachedTextGeneratorForLayout
        {
            get { return m_TextCacheForLayout ?? (m_TextCacheForLayout = new TextGenerator()); }
        }

        // No canvas scaling outside Unity: one unit is one pixel.
        public float pixelsPerUnit
        {
            get { return 1f; }
        }

        public TextGenerationSettings GetGenerationSettings(Vector2 extents)
        {
            // Unity also fills in the rect's pivot, alignByGeometry and generateOutOfBounds, and
            // gives size 0 for a non-dynamic font. Here those keep their defaults.
            var settings = new TextGenerationSettings();
            settings.generationExtents = extents;
            settings.font = m_Font;
            settings.fontSize = m_FontSize;
            settings.fontStyle = m_FontStyle;
            settings.lineSpacing = m_LineSpacing;
            settings.richText = m_RichText;
            settings.textAnchor = m_Alignment;
            settings.horizontalOverflow = m_HorizontalOverflow;
            settings.verticalOverflow = m_VerticalOverflow;
            settings.resizeTextForBestFit = m_BestFit;
            settings.resizeTextMinSize = m_MinSize;
            settings.resizeTextMaxSize = m_MaxSize;
            settings.color = color;
            settings.scaleFactor = pixelsPerUnit;
            return settings;
        }

        public float minWidth
        {
            get { return 0f; }
        }

        public float preferredWidth
        {
            get
            {
                var settings = GetGenerationSettings(Vector2.zero);
                return cachedTextGeneratorForLayout.GetPreferredWidth(m_Text, settings) / pixelsPerUnit;
            }
        }

        public float minHeight
        {
            get { return 0f; }
        }

        public float preferredHeight
        {
            get
            {
                var width = rectTransform != null ? rectTransform.rect.size.x : 0f;
                var settings = GetGenerationSettings(new Vector2(width, 0f));
                return cachedTextGeneratorForLayout.GetPreferredHeight(m_Text, settings) / pixelsPerUnit;
            }
        }

        public int layoutPriority
        {
            get { return 0; }
        }
    }
}
