/*
 * Holds one serializable set of RectTransform layout values and copies them onto a RectTransform
 * on request. Each ApplyLayout method performs the same four assignments from the four public
 * fields. Whichever variant a caller uses, the target ends up with this style's position, anchors
 * and pivot. No state is kept between calls.
 */
using System;
using DG.Tweening;
using Loxodon.Framework.Contexts;
using Newtonsoft.Json.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using Loxodon.Log;

namespace RALVEREL
{
    /// <summary>
    /// Marked Serializable so Unity can store the four public fields inside whatever component or
    /// asset holds this style. Unset fields stay at Vector2.zero, which anchors and pivots the rect
    /// at the parent's bottom-left corner.
    /// </summary>
    [Serializable]
    public class CallTimeExpandStyle
    {
        /// <summary>
        /// Offset of the pivot from the anchor reference point. For example, with AnchorMin,
        /// AnchorMax and Pivot all at (0.5, 0.5), a value of (0, 100) puts the rect's centre 100
        /// units above the parent's centre.
        /// </summary>
        public Vector2 AnchoredPosition;
        /// <summary>
        /// Normalized 0 to 1 corner within the parent. When it differs from AnchorMax, the rect
        /// stretches between the two corners.
        /// </summary>
        public Vector2 AnchorMin;
        public Vector2 AnchorMax;
        /// <summary>
        /// Normalized point within the rect itself that AnchoredPosition places and that rotation
        /// and scale act around.
        /// </summary>
        public Vector2 Pivot;

        /// <summary>
        /// Overwrites the target's values with no checks or blending. A null or destroyed target
        /// throws at the first assignment, before any value is written.
        /// </summary>
        public void ApplyLayout01(RectTransform rectTransform)
        {
            rectTransform.anchoredPosition = AnchoredPosition;
            rectTransform.anchorMin = AnchorMin;
            rectTransform.anchorMax = AnchorMax;
            rectTransform.pivot = Pivot;
        }

        /// <summary>
        /// Makes the same four assignments as ApplyLayout01. The numbered variants differ only in
        /// name, so behaviour is identical whichever is called.
        /// </summary>
        public void ApplyLayout02(RectTransform rectTransform)
        {
            rectTransform.anchoredPosition = AnchoredPosition;
            rectTransform.anchorMin = AnchorMin;
            rectTransform.anchorMax = AnchorMax;
            rectTransform.pivot = Pivot;
        }

        public void ApplyLayout03(RectTransform rectTransform)
        {
            rectTransform.anchoredPosition = AnchoredPosition;
            rectTransform.anchorMin = AnchorMin;
            rectTransform.anchorMax = AnchorMax;
            rectTransform.pivot = Pivot;
        }

        public void ApplyLayout04(RectTransform rectTransform)
        {
            rectTransform.anchoredPosition = AnchoredPosition;
            rectTransform.anchorMin = AnchorMin;
            rectTransform.anchorMax = AnchorMax;
            rectTransform.pivot = Pivot;
        }

        public void ApplyLayout05(RectTransform rectTransform)
        {
            rectTransform.anchoredPosition = AnchoredPosition;
            rectTransform.anchorMin = AnchorMin;
            rectTransform.anchorMax = AnchorMax;
            rectTransform.pivot = Pivot;
        }

        public void ApplyLayout06(RectTransform rectTransform)
        {
            rectTransform.anchoredPosition = AnchoredPosition;
            rectTransform.anchorMin = AnchorMin;
            rectTransform.anchorMax = AnchorMax;
            rectTransform.pivot = Pivot;
        }

        public void ApplyLayout07(RectTransform rectTransform)
        {
            rectTransform.anchoredPosition = AnchoredPosition;
            rectTransform.anchorMin = AnchorMin;
            rectTransform.anchorMax = AnchorMax;
            rectTransform.pivot = Pivot;
        }

        public void ApplyLayout08(RectTransform rectTransform)
        {
            rectTransform.anchoredPosition = AnchoredPosition;
            rectTransform.anchorMin = AnchorMin;
            rectTransform.anchorMax = AnchorMax;
            rectTransform.pivot = Pivot;
        }

        public void ApplyLayout09(RectTransform rectTransform)
        {
            rectTransform.anchoredPosition = AnchoredPosition;
            rectTransform.anchorMin = AnchorMin;
            rectTransform.anchorMax = AnchorMax;
            rectTransform.pivot = Pivot;
        }

        public void ApplyLayout10(RectTransform rectTransform)
        {
            rectTransform.anchoredPosition = AnchoredPosition;
            rectTransform.anchorMin = AnchorMin;
            rectTransform.anchorMax = AnchorMax;
            rectTransform.pivot = Pivot;
        }

        public void ApplyLayout11(RectTransform rectTransform)
        {
            rectTransform.anchoredPosition = AnchoredPosition;
            rectTransform.anchorMin = AnchorMin;
            rectTransform.anchorMax = AnchorMax;
            rectTransform.pivot = Pivot;
        }

        public void ApplyLayout12(RectTransform rectTransform)
        {
            rectTransform.anchoredPosition = AnchoredPosition;
            rectTransform.anchorMin = AnchorMin;
            rectTransform.anchorMax = AnchorMax;
            rectTransform.pivot = Pivot;
        }

        public void ApplyLayout13(RectTransform rectTransform)
        {
            rectTransform.anchoredPosition = AnchoredPosition;
            rectTransform.anchorMin = AnchorMin;
            rectTransform.anchorMax = AnchorMax;
            rectTransform.pivot = Pivot;
        }
    }
}
