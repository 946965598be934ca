/*
 * Mesh effect that multiplies each vertex colour of a UI graphic by a two-colour gradient running
 * along m_angle. Each vertex gets a corner position from a fixed four-entry table, so the gradient
 * repeats on every quad rather than spanning the whole rect.
 */
using UnityEngine;
using UnityEngine.UI;


[AddComponentMenu("UI/Effects/Text Gradient")]
public class UITextGradient : BaseMeshEffect
{

    public override void ModifyMesh(VertexHelper vh)
    {
        if (enabled)
        {
            var rect = graphic.rectTransform.rect;
           
            var dir = UIGradientExt.RotationDir(m_angle);

          var localPosMatrix = UIGradientExt.LocalPositionMatrix(new Rect(0, 0, 1, 1), dir);

          var vertex = default(UIVertex);
          for (int i = 0; i < vh.currentVertCount; ++i)
          {
              vh.PopulateUIVertex(ref vertex, i);

              // i % 4 treats the vertices as quads of four, so for text each character receives
              // its own gradient.
              var position = UIGradientExt.VerticePositions[i % 4];
              var localPos = UIGradientExt.Matrix2x3.Multiply(localPosMatrix, position);

              // The colour at y 0 is m_color2 and at y 1 is m_color1. Multiplying keeps the
              // existing tint, so two white colours leave the mesh unchanged.
              vertex.color = (Color)vertex.color * Color.Lerp(m_color2, m_color1, localPos.y);
              vh.SetUIVertex(vertex, i);
          }
        }

    }
    
    /// <summary>
    /// Limits the gradient direction to a half turn either way in the inspector.
    /// </summary>
    [Range(-180, 180)]
    public float m_angle=0;
    public Color m_color1 = Color.white;
    public Color m_color2 = Color.white;
    
    
}
