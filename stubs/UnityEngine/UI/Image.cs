// Stand-in for Unity uGUI (UnityEngine.UI): Image keeps its sprite, type and fill amount; nothing is drawn.
namespace UnityEngine.UI
{
    public class Image : MaskableGraphic, ILayoutElement
    {
        public enum Type
        {
            Simple = 0,
            Sliced = 1,
            Tiled = 2,
            Filled = 3
        }

        [SerializeField]
        private Sprite m_Sprite;

        [SerializeField]
        private Type m_Type = Type.Simple;

        [SerializeField]
        private float m_FillAmount = 1f;

        public Sprite sprite
        {
            get { return m_Sprite; }
            set
            {
                if (m_Sprite != value)
                {
                    m_Sprite = value;
                    SetAllDirty();
                }
            }
        }

        public Type type
        {
            get { return m_Type; }
            set { m_Type = value; }
        }

        public float fillAmount
        {
            get { return m_FillAmount; }
            set { m_FillAmount = Mathf.Clamp01(value); }
        }

        // The sprite's size in pixels: what SetNativeSize gives the rect and what layout prefers.
        private Vector2 NativeSize
        {
            // Unity divides the sprite size by its pixels per unit against the canvas reference,
            // and uses border sizes for Sliced and Tiled; this stub uses raw pixels for every
            // type.
            get { return m_Sprite != null ? new Vector2(m_Sprite.rect.width, m_Sprite.rect.height) : Vector2.zero; }
        }

        public override void SetNativeSize()
        {
            if (m_Sprite != null)
            {
                rectTransform.sizeDelta = NativeSize;
            }
        }

        public float minWidth
        {
            get { return 0f; }
        }

        public float preferredWidth
        {
            get { return NativeSize.x; }
        }

        public float minHeight
        {
            get { return 0f; }
        }

        public float preferredHeight
        {
            get { return NativeSize.y; }
        }

        public int layoutPriority
        {
            get { return 0; }
        }
    }
}
