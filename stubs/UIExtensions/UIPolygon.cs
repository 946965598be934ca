// Stand-in for Unity UI Extensions (UnityEngine.UI.Extensions): UIPolygon, a graphic that keeps its sides and each vertex's distance from the centre; drawing does nothing here.
namespace UnityEngine.UI.Extensions
{
    public class UIPolygon : MaskableGraphic
    {
        public bool fill = true;
        [Range(3, 360)] public int sides = 3;
        /// <summary>Distance of each vertex from the centre, 0 to 1; one more entry than sides, the last closing the shape.</summary>
        public float[] VerticesDistances = new float[] { 1f, 1f, 1f, 1f };
    }
}
