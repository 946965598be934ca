/*
 * Rounds only the two corners on one chosen side of a procedural image, all with one radius.
 * Setting Radius marks the graphic's vertices dirty so the new shape is rebuilt.
 */
using UnityEngine;
using UnityEngine.UI.ProceduralImage;

[ModifierID("Only One Edge")]
public class OnlyOneEdgeModifier : ProceduralImageModifier {

    [SerializeField]
    private float radius;

    [SerializeField]
    private EdgeSide side = EdgeSide.Top;

    public float Radius {
        get {
            return radius;
        }
        set {
            radius = value;
            _Graphic.SetVerticesDirty();
        }
    }

    public EdgeSide Side {
        get {
            return side;
        }
        set {
            side = value;
        }
    }

    /// <summary>
    /// Each side puts the radius into two neighbouring components and zeroes the others: Top uses x
    /// and y, Right uses y and z, Bottom uses z and w, and Left uses x and w. For example, radius 8
    /// on Bottom gives (0, 0, 8, 8).
    /// </summary>
    public override Vector4 CalculateRadius(Rect imageRect) {
        switch (side) {
            case EdgeSide.Top:
                return new Vector4(radius, radius, 0, 0);
            case EdgeSide.Right:
                return new Vector4(0, radius, radius, 0);
            case EdgeSide.Bottom:
                return new Vector4(0, 0, radius, radius);
            case EdgeSide.Left:
                return new Vector4(radius, 0, 0, radius);
            default:
                return new Vector4(0, 0, 0, 0);
        }
    }

    public enum EdgeSide {
        Top,
        Bottom,
        Left,
        Right
    }
}
