// Stand-in for Unity uGUI (UnityEngine.UI): ColorBlock, the tint settings of a Selectable.
namespace UnityEngine.UI
{
    public struct ColorBlock
    {
        public Color normalColor;
        public Color highlightedColor;
        public Color pressedColor;
        public Color selectedColor;
        public Color disabledColor;
        public float colorMultiplier;
        public float fadeDuration;

        public static ColorBlock defaultColorBlock
        {
            get
            {
                var block = new ColorBlock();
                block.normalColor = Color.white;
                block.highlightedColor = new Color(0.96f, 0.96f, 0.96f, 1f);
                block.pressedColor = new Color(0.78f, 0.78f, 0.78f, 1f);
                block.selectedColor = new Color(0.96f, 0.96f, 0.96f, 1f);
                block.disabledColor = new Color(0.78f, 0.78f, 0.78f, 0.5f);
                block.colorMultiplier = 1f;
                block.fadeDuration = 0.1f;
                return block;
            }
        }
    }
}
