// Stand-in for Unity uGUI (UnityEngine.UI): CanvasScaler keeps its reference resolution and match; nothing is scaled.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class CanvasScaler : UIBehaviour
    {
        [SerializeField]
        protected Vector2 m_ReferenceResolution = new Vector2(800f, 600f);

        [SerializeField]
        protected float m_MatchWidthOrHeight;

        public Vector2 referenceResolution
        {
            get { return m_ReferenceResolution; }
            set { m_ReferenceResolution = value; }
        }

        public float matchWidthOrHeight
        {
            get { return m_MatchWidthOrHeight; }
            set { m_MatchWidthOrHeight = value; }
        }
    }
}
