// Stand-in for Unity uGUI (UnityEngine.UI): the layout interfaces.
namespace UnityEngine.UI
{
    /// <summary>
    /// Unity's version also declares flexible sizes and the CalculateLayoutInput methods.
    /// </summary>
    public interface ILayoutElement
    {
        float minWidth { get; }
        float preferredWidth { get; }
        float minHeight { get; }
        float preferredHeight { get; }
        int layoutPriority { get; }
    }

    public interface ILayoutController
    {
        void SetLayoutHorizontal();
        void SetLayoutVertical();
    }

    public interface ILayoutSelfController : ILayoutController
    {
    }
}
