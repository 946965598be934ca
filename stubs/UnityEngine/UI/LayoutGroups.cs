// Stand-in for Unity uGUI (UnityEngine.UI): layout groups keep their settings; children are not arranged.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    [RequireComponent(typeof(RectTransform))]
    public abstract class LayoutGroup : UIBehaviour
    {
        [SerializeField]
        protected RectOffset m_Padding = new RectOffset();

        [SerializeField]
        protected TextAnchor m_ChildAlignment = TextAnchor.UpperLeft;

        public RectOffset padding
        {
            get { return m_Padding; }
            set { m_Padding = value; }
        }

        public TextAnchor childAlignment
        {
            get { return m_ChildAlignment; }
            set { m_ChildAlignment = value; }
        }
    }

    public abstract class HorizontalOrVerticalLayoutGroup : LayoutGroup
    {
        [SerializeField]
        protected float m_Spacing;

        [SerializeField]
        protected bool m_ChildForceExpandWidth = true;

        [SerializeField]
        protected bool m_ChildForceExpandHeight = true;

        public float spacing
        {
            get { return m_Spacing; }
            set { m_Spacing = value; }
        }

        public bool childForceExpandWidth
        {
            get { return m_ChildForceExpandWidth; }
            set { m_ChildForceExpandWidth = value; }
        }

        public bool childForceExpandHeight
        {
            get { return m_ChildForceExpandHeight; }
            set { m_ChildForceExpandHeight = value; }
        }
    }

    public class HorizontalLayoutGroup : HorizontalOrVerticalLayoutGroup
    {
    }

    public class VerticalLayoutGroup : HorizontalOrVerticalLayoutGroup
    {
    }

    /// <summary>
    /// Empty here, while Unity's GridLayoutGroup has cell size, spacing and constraint settings and
    /// places its children in a grid.
    /// </summary>
    public class GridLayoutGroup : LayoutGroup
    {
    }

    /// <summary>
    /// Empty here, while Unity's ContentSizeFitter resizes its own RectTransform to the min or
    /// preferred size of its content.
    /// </summary>
    [RequireComponent(typeof(RectTransform))]
    public class ContentSizeFitter : UIBehaviour
    {
    }
}
