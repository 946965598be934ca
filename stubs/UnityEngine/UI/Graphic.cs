// Stand-in for Unity uGUI (UnityEngine.UI): Graphic and MaskableGraphic keep colour and state; nothing is drawn.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    [RequireComponent(typeof(RectTransform))]
    public abstract class Graphic : UIBehaviour
    {
        [SerializeField]
        protected Color m_Color = Color.white;

        [SerializeField]
        private bool m_RaycastTarget = true;

        public virtual Color color
        {
            get { return m_Color; }
            set
            {
                if (m_Color != value)
                {
                    m_Color = value;
                    SetVerticesDirty();
                }
            }
        }

        public virtual bool raycastTarget
        {
            get { return m_RaycastTarget; }
            set { m_RaycastTarget = value; }
        }

        public RectTransform rectTransform
        {
            get { return GetComponent<RectTransform>(); }
        }

        public Canvas canvas
        {
            get { return GetComponentInParent<Canvas>(); }
        }

        // Layout, meshes and materials are never rebuilt outside Unity: marking them dirty does nothing.
        public virtual void SetAllDirty()
        {
            SetLayoutDirty();
            SetVerticesDirty();
            SetMaterialDirty();
        }

        public virtual void SetLayoutDirty()
        {
        }

        public virtual void SetVerticesDirty()
        {
        }

        public virtual void SetMaterialDirty()
        {
        }

        public virtual void SetNativeSize()
        {
        }

        /// <summary>
        /// Unity fills the mesh with one quad covering the rect in the graphic's colour; this stub
        /// leaves it empty.
        /// </summary>
        protected virtual void OnPopulateMesh(VertexHelper vh)
        {
            vh.Clear();
        }

        /// <summary>
        /// Unity snaps the point to the pixel grid when the canvas is pixel-perfect; this stub
        /// returns it unchanged.
        /// </summary>
        public Vector2 PixelAdjustPoint(Vector2 point)
        {
            return point;
        }
    }

    public abstract class MaskableGraphic : Graphic
    {
    }
}
