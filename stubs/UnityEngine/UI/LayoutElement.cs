// Stand-in for Unity uGUI (UnityEngine.UI): LayoutElement holds the sizes it overrides (-1 leaves one unset).
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    [RequireComponent(typeof(RectTransform))]
    public class LayoutElement : UIBehaviour, ILayoutElement
    {
        [SerializeField]
        private bool m_IgnoreLayout;

        [SerializeField]
        private float m_MinWidth = -1f;

        [SerializeField]
        private float m_MinHeight = -1f;

        [SerializeField]
        private float m_PreferredWidth = -1f;

        [SerializeField]
        private float m_PreferredHeight = -1f;

        [SerializeField]
        private int m_LayoutPriority = 1;

        /// <summary>
        /// These setters only store the value, while Unity's LayoutElement also marks the layout
        /// for rebuild when a value changes.
        /// </summary>
        public bool ignoreLayout
        {
            get { return m_IgnoreLayout; }
            set { m_IgnoreLayout = value; }
        }

        public float minWidth
        {
            get { return m_MinWidth; }
            set { m_MinWidth = value; }
        }

        public float minHeight
        {
            get { return m_MinHeight; }
            set { m_MinHeight = value; }
        }

        public float preferredWidth
        {
            get { return m_PreferredWidth; }
            set { m_PreferredWidth = value; }
        }

        public float preferredHeight
        {
            get { return m_PreferredHeight; }
            set { m_PreferredHeight = value; }
        }

        public int layoutPriority
        {
            get { return m_LayoutPriority; }
            set { m_LayoutPriority = value; }
        }
    }
}
