/*
 * Carries a rounded rectangle's size, edge fall-off, corner radii, border and pixel size,
 * normalised when it is constructed.
 */
using UnityEngine;

public struct RoundedRectParams
{
    public float width;
    public float height;
    public float fallOffDistance;
    public Vector4 radius;
    public float borderWidth;
    public float pixelSize;

    public RoundedRectParams(float rectWidth, float rectHeight, float fallOff, float pixel, Vector4 cornerRadius, float border)
    {
        // A mirrored width such as -40 is stored as 40. Fall-off, border and pixel size are
        // clamped at zero, while the radius components pass through unchanged.
        width = Mathf.Abs(rectWidth);
        height = Mathf.Abs(rectHeight);
        fallOffDistance = Mathf.Max(0f, fallOff);
        radius = cornerRadius;
        borderWidth = Mathf.Max(border, 0f);
        pixelSize = Mathf.Max(0f, pixel);
    }
}
