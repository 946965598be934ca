// Stand-in for OSA's frame8 utilities (frame8.Logic.Misc.Other.Extensions): RectTransform placement that keeps the current anchors.
using UnityEngine;

namespace frame8.Logic.Misc.Other.Extensions
{
    public static class RectTransformExtensions
    {
        /// <summary>
        /// Places the child so that its edge on fixedEdge's side is newInset away from the parent's fixedEdge,
        /// with newSize along that axis, without changing its anchors.
        /// </summary>
        public static void SetInsetAndSizeFromParentEdgeWithCurrentAnchors(this RectTransform child, RectTransform.Edge fixedEdge, double newInset, double newSize)
        {
            int axis = fixedEdge == RectTransform.Edge.Top || fixedEdge == RectTransform.Edge.Bottom ? 1 : 0;
            child.SetSizeWithCurrentAnchors((RectTransform.Axis)axis, (float)newSize);

            Rect parent = ParentRect(child);
            float pivot = child.pivot[axis];
            float anchorRef = parent.min[axis] + parent.size[axis] * (child.anchorMin[axis] + (child.anchorMax[axis] - child.anchorMin[axis]) * pivot);
            float local = fixedEdge == RectTransform.Edge.Top || fixedEdge == RectTransform.Edge.Right
                ? parent.max[axis] - (float)newInset - (1f - pivot) * (float)newSize
                : parent.min[axis] + (float)newInset + pivot * (float)newSize;

            Vector2 ap = child.anchoredPosition;
            ap[axis] = local - anchorRef;
            child.anchoredPosition = ap;
        }

        /// <summary>Distance of the child's edge on the given side from the same edge of its parent.</summary>
        public static float GetInsetFromParentEdge(this RectTransform child, RectTransform.Edge edge)
        {
            int axis = edge == RectTransform.Edge.Top || edge == RectTransform.Edge.Bottom ? 1 : 0;
            Rect parent = ParentRect(child);
            Rect own = child.rect;
            float pivot = child.pivot[axis];
            float anchorRef = parent.min[axis] + parent.size[axis] * (child.anchorMin[axis] + (child.anchorMax[axis] - child.anchorMin[axis]) * pivot);
            float local = child.anchoredPosition[axis] + anchorRef;
            return edge == RectTransform.Edge.Top || edge == RectTransform.Edge.Right
                ? parent.max[axis] - (local + (1f - pivot) * own.size[axis])
                : local - pivot * own.size[axis] - parent.min[axis];
        }

        static Rect ParentRect(RectTransform child)
        {
            var parent = child.parent as RectTransform;
            return parent != null ? parent.rect : new Rect(0f, 0f, 0f, 0f);
        }
    }
}
