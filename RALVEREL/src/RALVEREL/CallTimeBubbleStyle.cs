/*
 * Holds a layout preset for a bubble built from three rects and copies it onto them: the root's
 * anchored position, the body's anchors and pivot, and the background's local scale. All five
 * Apply methods make the same five assignments, so any of them yields the same layout.
 */
using UnityEngine;

namespace RALVEREL
{
    /// <summary>
    /// Lets Unity show these fields in the inspector and save them with the object that holds this
    /// style.
    /// </summary>
    [System.Serializable]
    public class CallTimeBubbleStyle
    {
        [Header("Pos")]
        public Vector2 AnchoredPosition;

        [Header("Body")]

        public Vector2 AnchorMin;
        public Vector2 AnchorMax;
        public Vector2 Pivot;

        [Header("Bg")]
        public Vector3 BgScale;

        /// <summary>
        /// All three rects must be non-null, because they are written to directly.
        /// </summary>
        public void ApplyLayout(RectTransform root, RectTransform body, RectTransform bg)
        {
            root.anchoredPosition = AnchoredPosition;
            body.anchorMin = AnchorMin;
            body.anchorMax = AnchorMax;
            body.pivot = Pivot;
            bg.localScale = BgScale;
        }

        public void ApplyLayoutToBubble(RectTransform root, RectTransform body, RectTransform bg)
        {
            root.anchoredPosition = AnchoredPosition;
            body.anchorMin = AnchorMin;
            body.anchorMax = AnchorMax;
            body.pivot = Pivot;
            bg.localScale = BgScale;
        }

        public void ApplyBubbleLayout(RectTransform root, RectTransform body, RectTransform bg)
        {
            root.anchoredPosition = AnchoredPosition;
            body.anchorMin = AnchorMin;
            body.anchorMax = AnchorMax;
            body.pivot = Pivot;
            bg.localScale = BgScale;
        }

        public void ApplyLayoutSnapshot(RectTransform root, RectTransform body, RectTransform bg)
        {
            root.anchoredPosition = AnchoredPosition;
            body.anchorMin = AnchorMin;
            body.anchorMax = AnchorMax;
            body.pivot = Pivot;
            bg.localScale = BgScale;
        }

        public void ApplyLayoutToRects(RectTransform root, RectTransform body, RectTransform bg)
        {
            root.anchoredPosition = AnchoredPosition;
            body.anchorMin = AnchorMin;
            body.anchorMax = AnchorMax;
            body.pivot = Pivot;
            bg.localScale = BgScale;
        }
    }
}
