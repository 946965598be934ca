using UnityEngine;

namespace RALVEREL
{
    /// <summary>
    /// Keeps its RectTransform inside the screen's safe area on the chosen sides; the other sides
    /// stay at the screen edge. The anchors follow changes of the safe area and of the sides.
    /// </summary>
    public class SafeArea : MonoBehaviour
    {
        public bool Top = true;
        public bool Bottom = true;
        public bool Left = true;
        public bool Right = true;

        private RectTransform _panel;
        private Rect _lastSafeArea;
        private int _lastSides = -1;

        private void Awake()
        {
            _panel = GetComponent<RectTransform>();
        }

        private void Update()
        {
            int sides = (Top ? 1 : 0) | (Bottom ? 2 : 0) | (Left ? 4 : 0) | (Right ? 8 : 0);
            Rect area = Screen.safeArea;
            if (_panel == null || (sides == _lastSides && area == _lastSafeArea))
            {
                return;
            }
            _lastSides = sides;
            _lastSafeArea = area;
            if (Screen.width <= 0 || Screen.height <= 0)
            {
                return;
            }
            _panel.anchorMin = new Vector2(Left ? area.xMin / Screen.width : 0f, Bottom ? area.yMin / Screen.height : 0f);
            _panel.anchorMax = new Vector2(Right ? area.xMax / Screen.width : 1f, Top ? area.yMax / Screen.height : 1f);
        }
    }
}
