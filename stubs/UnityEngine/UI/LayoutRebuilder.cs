// Stand-in for Unity uGUI (UnityEngine.UI): LayoutRebuilder; layout is not computed outside Unity, so rebuilds do nothing.
namespace UnityEngine.UI
{
    public static class LayoutRebuilder
    {
        public static void ForceRebuildLayoutImmediate(RectTransform layoutRoot)
        {
        }

        public static void MarkLayoutForRebuild(RectTransform rect)
        {
        }
    }
}
