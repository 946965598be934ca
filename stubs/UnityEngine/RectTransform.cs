// Stand-in for Unity (UnityEngine): RectTransform with anchors, pivot and size as Unity computes them.
using System;

namespace UnityEngine
{
    [Flags]
    public enum DrivenTransformProperties
    {
        None = 0,
        All = -1,
        AnchoredPositionX = 2,
        AnchoredPositionY = 4,
        AnchoredPositionZ = 8,
        Rotation = 16,
        ScaleX = 32,
        ScaleY = 64,
        ScaleZ = 128,
        AnchorMinX = 256,
        AnchorMinY = 512,
        AnchorMaxX = 1024,
        AnchorMaxY = 2048,
        SizeDeltaX = 4096,
        SizeDeltaY = 8192,
        PivotX = 16384,
        PivotY = 32768,
        AnchoredPosition = 6,
        AnchoredPosition3D = 14,
        Scale = 224,
        AnchorMin = 768,
        AnchorMax = 3072,
        Anchors = 3840,
        SizeDelta = 12288,
        Pivot = 49152
    }

    public struct DrivenRectTransformTracker
    {
        public void Add(Object driver, RectTransform rectTransform, DrivenTransformProperties drivenProperties)
        {
        }

        public void Clear()
        {
        }
    }

    public sealed class RectTransform : Transform
    {
        public enum Edge
        {
            Left,
            Right,
            Top,
            Bottom
        }

        public enum Axis
        {
            Horizontal,
            Vertical
        }

        private Vector2 m_AnchorMin = new Vector2(0.5f, 0.5f);
        private Vector2 m_AnchorMax = new Vector2(0.5f, 0.5f);
        private Vector2 m_AnchoredPosition;
        private Vector2 m_SizeDelta = new Vector2(100f, 100f);
        private Vector2 m_Pivot = new Vector2(0.5f, 0.5f);

        internal RectTransform()
        {
        }

        internal override void CopyFrom(Transform other)
        {
            base.CopyFrom(other);
            if (other is RectTransform rt)
            {
                m_AnchorMin = rt.m_AnchorMin;
                m_AnchorMax = rt.m_AnchorMax;
                m_AnchoredPosition = rt.m_AnchoredPosition;
                m_SizeDelta = rt.m_SizeDelta;
                m_Pivot = rt.m_Pivot;
            }
            else
            {
                localPosition = other.m_LocalPosition;
            }
        }

        internal override void CopyValues(Transform other)
        {
            base.CopyValues(other);
            if (other is RectTransform rt)
            {
                m_AnchorMin = rt.m_AnchorMin;
                m_AnchorMax = rt.m_AnchorMax;
                m_AnchoredPosition = rt.m_AnchoredPosition;
                m_SizeDelta = rt.m_SizeDelta;
                m_Pivot = rt.m_Pivot;
            }
        }

        public static event Action<RectTransform> reapplyDrivenProperties;

        public Vector2 anchorMin { get { return m_AnchorMin; } set { m_AnchorMin = value; } }
        public Vector2 anchorMax { get { return m_AnchorMax; } set { m_AnchorMax = value; } }
        public Vector2 anchoredPosition { get { return m_AnchoredPosition; } set { m_AnchoredPosition = value; } }
        public Vector2 sizeDelta { get { return m_SizeDelta; } set { m_SizeDelta = value; } }
        public Vector2 pivot { get { return m_Pivot; } set { m_Pivot = value; } }

        public Vector3 anchoredPosition3D
        {
            get { return new Vector3(m_AnchoredPosition.x, m_AnchoredPosition.y, m_LocalPosition.z); }
            set { m_AnchoredPosition = new Vector2(value.x, value.y); m_LocalPosition.z = value.z; }
        }

        public Vector2 offsetMin
        {
            get { return m_AnchoredPosition - Vector2.Scale(m_SizeDelta, m_Pivot); }
            set
            {
                Vector2 offset = value - offsetMin;
                m_SizeDelta -= offset;
                m_AnchoredPosition += Vector2.Scale(offset, Vector2.one - m_Pivot);
            }
        }

        public Vector2 offsetMax
        {
            get { return m_AnchoredPosition + Vector2.Scale(m_SizeDelta, Vector2.one - m_Pivot); }
            set
            {
                Vector2 offset = value - offsetMax;
                m_SizeDelta += offset;
                m_AnchoredPosition += Vector2.Scale(offset, m_Pivot);
            }
        }

        private Rect ParentRect
        {
            get
            {
                if (m_Parent is RectTransform p)
                {
                    return p.rect;
                }
                return new Rect(0f, 0f, 0f, 0f);
            }
        }

        private bool IsScreenRoot => !(m_Parent is RectTransform) && m_GameObject != null && m_GameObject.GetComponent<Canvas>() != null;

        public Rect rect
        {
            get
            {
                Vector2 size;
                if (IsScreenRoot)
                {
                    size = new Vector2(Screen.width, Screen.height);
                }
                else
                {
                    Rect pr = ParentRect;
                    size = Vector2.Scale(pr.size, m_AnchorMax - m_AnchorMin) + m_SizeDelta;
                }
                return new Rect(-m_Pivot.x * size.x, -m_Pivot.y * size.y, size.x, size.y);
            }
        }

        private Vector2 AnchorReference
        {
            get
            {
                if (IsScreenRoot)
                {
                    return Vector2.zero;
                }
                Rect pr = ParentRect;
                Vector2 a = m_AnchorMin + Vector2.Scale(m_AnchorMax - m_AnchorMin, m_Pivot);
                return pr.min + Vector2.Scale(pr.size, a);
            }
        }

        public override Vector3 localPosition
        {
            get
            {
                Vector2 p = m_AnchoredPosition + AnchorReference;
                return new Vector3(p.x, p.y, m_LocalPosition.z);
            }
            set
            {
                m_AnchoredPosition = new Vector2(value.x, value.y) - AnchorReference;
                m_LocalPosition = value;
                hasChanged = true;
            }
        }

        /// <summary>
        /// There is no check on the array here, so a null array or one shorter than four throws;
        /// Unity instead logs an error and returns, leaving the array untouched.
        /// </summary>
        public void GetLocalCorners(Vector3[] fourCornersArray)
        {
            Rect r = rect;
            fourCornersArray[0] = new Vector3(r.xMin, r.yMin, 0f);
            fourCornersArray[1] = new Vector3(r.xMin, r.yMax, 0f);
            fourCornersArray[2] = new Vector3(r.xMax, r.yMax, 0f);
            fourCornersArray[3] = new Vector3(r.xMax, r.yMin, 0f);
        }

        /// <summary>
        /// The array is not checked here either, so a null or short array throws in
        /// GetLocalCorners; Unity logs an error and returns.
        /// </summary>
        public void GetWorldCorners(Vector3[] fourCornersArray)
        {
            GetLocalCorners(fourCornersArray);
            for (int i = 0; i < 4; i++)
            {
                fourCornersArray[i] = TransformPoint(fourCornersArray[i]);
            }
        }

        public void SetSizeWithCurrentAnchors(Axis axis, float size)
        {
            int i = (int)axis;
            Vector2 parentSize = ParentRect.size;
            Vector2 sd = m_SizeDelta;
            sd[i] = size - parentSize[i] * (m_AnchorMax[i] - m_AnchorMin[i]);
            m_SizeDelta = sd;
        }

        public void SetInsetAndSizeFromParentEdge(Edge edge, float inset, float size)
        {
            int axis = edge == Edge.Top || edge == Edge.Bottom ? 1 : 0;
            bool end = edge == Edge.Top || edge == Edge.Right;
            float anchor = end ? 1f : 0f;
            Vector2 v = m_AnchorMin;
            v[axis] = anchor;
            m_AnchorMin = v;
            v = m_AnchorMax;
            v[axis] = anchor;
            m_AnchorMax = v;
            Vector2 sd = m_SizeDelta;
            sd[axis] = size;
            m_SizeDelta = sd;
            Vector2 ap = m_AnchoredPosition;
            ap[axis] = end ? -inset - size * (1f - m_Pivot[axis]) : inset + size * m_Pivot[axis];
            m_AnchoredPosition = ap;
        }

        public void ForceUpdateRectTransforms()
        {
            reapplyDrivenProperties?.Invoke(this);
        }
    }
}
