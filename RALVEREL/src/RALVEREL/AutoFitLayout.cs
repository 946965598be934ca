/*
 * Resizes its own RectTransform along one axis to the preferred size from the layout system. The
 * axis comes from the layout group on the same object: horizontal for a HorizontalLayoutGroup,
 * vertical otherwise. The layout rebuilder calls SetLayoutHorizontal and then SetLayoutVertical,
 * and each passes its axis to CalcAlongSelfAxis, which drives and sets the size only on the
 * matching axis. Enabling and dimension changes request a rebuild, and disabling releases the
 * driven properties.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace RALVEREL
{
    [DisallowMultipleComponent]
    [RequireComponent(typeof(RectTransform))]
    [ExecuteAlways]
    [RequireComponent(typeof(HorizontalOrVerticalLayoutGroup))]
    public class AutoFitLayout : UIBehaviour, ILayoutSelfController, ILayoutController
    {
        [NonSerialized]
        private int m_axis;
        [NonSerialized]
        private HorizontalOrVerticalLayoutGroup m_layoutGroup;
        [NonSerialized]
        private RectTransform m_Rect;
        private DrivenRectTransformTracker m_Tracker;

        protected AutoFitLayout()
        {
        }

        private void CalcAlongSelfAxis(int axis)
        {
            if (this.axis != axis)
            {
                this.m_Tracker.Add(this, this.rectTransform, DrivenTransformProperties.None);
            }
            else
            {
                // Only the matching sizeDelta component is marked as driven, so the inspector
                // locks just that one; for example, axis 1 drives SizeDeltaY.
                this.m_Tracker.Add(this, this.rectTransform, (axis != 0) ? DrivenTransformProperties.SizeDeltaY : DrivenTransformProperties.SizeDeltaX);
                // m_Rect is read directly here because the rectTransform getter on the line above
                // has already cached it.
                this.rectTransform.SetSizeWithCurrentAnchors((RectTransform.Axis) axis, LayoutUtility.GetPreferredSize(this.m_Rect, axis));
            }
        }

        private int axis
        {
            get
            {
                // With no layout group found, the axis falls back to 0 (horizontal).
                if (this.layoutGroup == null)
                {
                    return 0;
                }

                return this.m_axis;
            }
        }

        protected override void OnDisable()
        {
            this.m_Tracker.Clear();
            LayoutRebuilder.MarkLayoutForRebuild(this.rectTransform);
            base.OnDisable();
        }

        protected override void OnEnable()
        {
            base.OnEnable();
            this.MarkLayoutDirty();
        }

        protected override void OnRectTransformDimensionsChange()
        {
            this.MarkLayoutDirty();
        }

        public virtual void SetLayoutHorizontal()
        {
            // Clearing happens only in the first of the two passes, so the vertical pass adds to
            // the same tracker instead of wiping the horizontal entry.
            this.m_Tracker.Clear();
            this.CalcAlongSelfAxis(0);
        }

        public virtual void SetLayoutVertical()
        {
            this.CalcAlongSelfAxis(1);
        }

        protected void MarkLayoutDirty()
        {
            if (!this.IsActive())
            {
                return;
            }

            LayoutRebuilder.MarkLayoutForRebuild(this.rectTransform);
        }

        private HorizontalOrVerticalLayoutGroup layoutGroup
        {
            get
            {
                if (this.m_layoutGroup == null)
                {
                    this.m_layoutGroup = base.GetComponent<HorizontalLayoutGroup>();
                    // A HorizontalLayoutGroup takes precedence and a VerticalLayoutGroup selects
                    // axis 1; while neither exists, the lookup repeats on every access.
                    if (this.m_layoutGroup != null)
                        this.m_axis = 0;
                    else
                    {
                        this.m_layoutGroup = base.GetComponent<VerticalLayoutGroup>();
                        this.m_axis = 1;
                    }
                }
                return this.m_layoutGroup;
            }
        }

        private RectTransform rectTransform
        {
            get
            {
                if (this.m_Rect == null)
                {
                    this.m_Rect = base.GetComponent<RectTransform>();
                }
                return this.m_Rect;
            }
        }
    }
}
