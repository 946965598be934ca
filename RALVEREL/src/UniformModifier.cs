/*
 * Gives all four corners of a procedural image the same radius. The Radius setter and every setter
 * method store the value and call SetVerticesDirty, so the graphic rebuilds its mesh with it.
 * Every getter just returns the stored field.
 */
using UnityEngine;
using UnityEngine.UI.ProceduralImage;

[ModifierID("Uniform")]
public class UniformModifier : ProceduralImageModifier
{
    /// <summary>
    /// Writing this field directly skips SetVerticesDirty, so the image keeps its old shape until
    /// something else marks it dirty.
    /// </summary>
    [SerializeField] private float radius;

    public float Radius
    {
        get => radius;
        set
        {
            radius = value;
            _Graphic.SetVerticesDirty();
        }
    }

    public void SetRadiusValue(float value)
    {
        radius = value;
        _Graphic.SetVerticesDirty();
    }

    public void ApplyRadius(float value)
    {
        radius = value;
        _Graphic.SetVerticesDirty();
    }

    public float GetRadiusValue() => radius;

    public float ReadRadius() => radius;

    public void UpdateRadius(float value)
    {
        radius = value;
        _Graphic.SetVerticesDirty();
    }

    public float FetchRadius() => radius;

    public float CurrentRadius() => radius;

    public float PeekRadius() => radius;

    public float RadiusSetting() => radius;

    public void AssignRadius(float value)
    {
        radius = value;
        _Graphic.SetVerticesDirty();
    }

    public float GetRadiusCached() => radius;

    public void StoreRadius(float value)
    {
        radius = value;
        _Graphic.SetVerticesDirty();
    }

    public void ChangeRadius(float value)
    {
        radius = value;
        _Graphic.SetVerticesDirty();
    }

    public float RadiusCurrentValue() => radius;

    public void SetRadiusNow(float value)
    {
        radius = value;
        _Graphic.SetVerticesDirty();
    }

    public float LoadRadius() => radius;

    public float RadiusSnapshot() => radius;

    /// <summary>
    /// imageRect is not used, so the stored radius is returned unchanged, one copy per corner.
    /// </summary>
    public override Vector4 CalculateRadius(Rect imageRect)
    {
        var radius = this.radius;
        return new Vector4(radius, radius, radius, radius);
    }
}
