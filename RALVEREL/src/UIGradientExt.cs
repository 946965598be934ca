using UnityEngine;

/// <summary>
/// Maths for UI gradients: a direction from an angle, and a matrix that maps a point of a rect to
/// gradient space, where y runs from 0 to 1 across the rect along the direction.
/// </summary>
public static class UIGradientExt
{
    /// <summary>
    /// Corners of the unit rect in the order of a glyph quad: top-left, top-right, bottom-right,
    /// bottom-left.
    /// </summary>
    public static readonly Vector2[] VerticePositions = new Vector2[]
    {
        new Vector2(0f, 1f),
        new Vector2(1f, 1f),
        new Vector2(1f, 0f),
        new Vector2(0f, 0f),
    };

    public static Vector2 RotationDir(float angle)
    {
        float rad = angle * Mathf.Deg2Rad;
        return new Vector2(Mathf.Cos(rad), Mathf.Sin(rad));
    }

    /// <summary>
    /// At angle 0 (dir 1,0) gradient y is the rect's own y, 0 at the bottom and 1 at the top; other
    /// angles turn the gradient about the rect's centre.
    /// </summary>
    public static Matrix2x3 LocalPositionMatrix(Rect rect, Vector2 dir)
    {
        float c = dir.x;
        float s = dir.y;
        float ox = rect.xMin / rect.width + 0.5f;
        float oy = rect.yMin / rect.height + 0.5f;
        return new Matrix2x3(
            c / rect.width, s / rect.height, 0.5f - c * ox - s * oy,
            -s / rect.width, c / rect.height, 0.5f + s * ox - c * oy);
    }

    public struct Matrix2x3
    {
        public float m00, m01, m02, m10, m11, m12;

        public Matrix2x3(float m00, float m01, float m02, float m10, float m11, float m12)
        {
            this.m00 = m00;
            this.m01 = m01;
            this.m02 = m02;
            this.m10 = m10;
            this.m11 = m11;
            this.m12 = m12;
        }

        public static Vector2 Multiply(Matrix2x3 m, Vector2 v)
        {
            return new Vector2(m.m00 * v.x + m.m01 * v.y + m.m02, m.m10 * v.x + m.m11 * v.y + m.m12);
        }
    }
}
