// Stand-in for UI Gradient (JoshH.UI): UIGradient, a mesh effect that tints a graphic's vertices with a two-colour gradient at an angle.
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

namespace JoshH.UI
{
    /// <summary>
    /// Tints a graphic's mesh: ModifyMesh places each vertex from -0.5 to 0.5 across the rect,
    /// projects it on the angle's direction and multiplies its colour by the blend from color2 to
    /// color1; changing the angle or colours dirties the vertices so this reruns.
    /// </summary>
    [AddComponentMenu("UI/Effects/UI Gradient")]
    public class UIGradient : BaseMeshEffect
    {
        [SerializeField] Color m_color1 = Color.white;
        [SerializeField] Color m_color2 = Color.white;
        [Range(-180f, 180f)] [SerializeField] float m_angle;

        public float Angle
        {
            get { return m_angle; }
            set { m_angle = value; Refresh(); }
        }

        public void SetColor(Color color1, Color color2)
        {
            m_color1 = color1;
            m_color2 = color2;
            Refresh();
        }

        /// <summary>Colours as HTML hex, "#RRGGBB" or "#RRGGBBAA".</summary>
        public void SetColor(string htmlColor1, string htmlColor2)
        {
            SetColor(ParseHtml(htmlColor1), ParseHtml(htmlColor2));
        }

        void Refresh()
        {
            if (graphic != null)
                graphic.SetVerticesDirty();
        }

        /// <summary>Each vertex is multiplied by the gradient's colour at its place across the rect: color1 at the angle's far side.</summary>
        public override void ModifyMesh(VertexHelper vh)
        {
            if (!enabled)
                return;
            Rect rect = graphic.rectTransform.rect;
            float rad = m_angle * Mathf.Deg2Rad;
            var dir = new Vector2(Mathf.Sin(rad), Mathf.Cos(rad));
            var vertex = default(UIVertex);
            for (int i = 0; i < vh.currentVertCount; i++)
            {
                vh.PopulateUIVertex(ref vertex, i);
                var local = new Vector2(
                    rect.width == 0f ? 0f : (vertex.position.x - rect.xMin) / rect.width - .5f,
                    rect.height == 0f ? 0f : (vertex.position.y - rect.yMin) / rect.height - .5f);
                float t = Mathf.Clamp01(Vector2.Dot(local, dir) + .5f);
                vertex.color = (Color)vertex.color * Color.Lerp(m_color2, m_color1, t);
                vh.SetUIVertex(vertex, i);
            }
        }

        static Color ParseHtml(string html)
        {
            string hex = html.TrimStart('#');
            if (hex.Length != 6 && hex.Length != 8)
                throw new FormatException("Not an HTML colour: " + html);
            float Channel(int at) => int.Parse(hex.Substring(at, 2), NumberStyles.HexNumber) / 255f;
            return new Color(Channel(0), Channel(2), Channel(4), hex.Length == 8 ? Channel(6) : 1f);
        }
    }
}
