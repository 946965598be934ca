/*
 * A UI Graphic that clears its mesh and ignores dirty calls, so it draws nothing on the canvas.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(CanvasRenderer))]
public class NonDrawingGraphic : Graphic
{
    public override void SetMaterialDirty()
    {
        
    }

    public override void SetVerticesDirty()
    {

    }

    protected override void OnPopulateMesh(VertexHelper vh)
    {
        vh.Clear();
    }
}
