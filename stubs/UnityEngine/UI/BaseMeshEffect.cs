// Stand-in for Unity uGUI (UnityEngine.UI): BaseMeshEffect, the base of mesh modifiers on a Graphic.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public abstract class BaseMeshEffect : UIBehaviour
    {
        public Graphic graphic
        {
            get { return GetComponent<Graphic>(); }
        }

        public abstract void ModifyMesh(VertexHelper vh);
    }
}
