// Stand-in for Unity uGUI (UnityEngine.UI): RectMask2D keeps its softness; nothing is clipped.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    [RequireComponent(typeof(RectTransform))]
    public class RectMask2D : UIBehaviour
    {
        [SerializeField]
        private Vector2Int m_Softness;

        public Vector2Int softness
        {
            get { return m_Softness; }
            set { m_Softness = value; }
        }
    }
}
