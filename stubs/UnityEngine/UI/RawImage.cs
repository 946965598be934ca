// Stand-in for Unity uGUI (UnityEngine.UI): RawImage keeps its texture; nothing is drawn.
namespace UnityEngine.UI
{
    public class RawImage : MaskableGraphic
    {
        [SerializeField]
        private Texture m_Texture;

        public Texture texture
        {
            get { return m_Texture; }
            set { m_Texture = value; }
        }
    }
}
