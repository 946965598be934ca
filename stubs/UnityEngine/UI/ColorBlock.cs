// Stand-in for Unity uGUI (UnityEngine.UI): ColorBlock, the tint settings of a Selectable (only the fade time is used).
namespace UnityEngine.UI
{
    public struct ColorBlock
    {
        public float fadeDuration;
    }
}
