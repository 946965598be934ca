// Stand-in for TextMeshPro (TMPro): TextMeshProUGUI keeps its text; nothing is drawn.
using UnityEngine;
using UnityEngine.UI;

namespace TMPro
{
    public class TextMeshProUGUI : MaskableGraphic
    {
        [SerializeField]
        protected string m_text = string.Empty;

        public string text
        {
            get { return m_text; }
            set { m_text = value ?? string.Empty; }
        }
    }
}
