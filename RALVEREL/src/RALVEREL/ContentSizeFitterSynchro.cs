using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine.Serialization;

namespace RALVEREL
{
    /// <summary>
    /// サイズ変更をさらにサイズ変更の遅いものにキックバック（したとき、xilが逆になるといけないのでカスタムしたもの）
    /// </summary>
    [DisallowMultipleComponent]
    [RequireComponent(typeof(RectTransform))]
    [ExecuteAlways]
    public class ContentSizeFitterSynchro : UIBehaviour, ILayoutSelfController
    {
        public enum FitMode
        {
            // Fit mode to use when computing the preferred size.
            Unconstrained,  // Don't constrain the size. The size will be silently clamped to the minimum and preferred size.
            MinSize,        // Size should be minimum size.
            PreferredSize,  // Size should be preferred size.
        }

        
        [SerializeField]
        protected FitMode m_HorizontalFit = FitMode.Unconstrained;

        /// <summary>
        /// The fit mode to use to determine the vertical size.
        /// </summary>
        [SerializeField]
        protected FitMode m_VerticalFit = FitMode.Unconstrained;
        
        /// <summary>サイズ</summary>
        [Space]
        [SerializeField]
        protected ContentSizeFitterLayoutProperty _minWidth;
        /// <summary>サイズ</summary>
        [SerializeField]
        protected ContentSizeFitterLayoutProperty _minHeight;
        /// <summary>サイズ</summary>
        [SerializeField]
        protected ContentSizeFitterLayoutProperty _maxWidth;
        /// <summary>サイズ</summary>
        [SerializeField]
        protected ContentSizeFitterLayoutProperty _maxHeight;
        /// <summary>マージン</summary>
        [SerializeField]
        protected float _marginWidth;
        /// <summary>マージン</summary>
        [SerializeField]
        protected float _marginHeight;

        /// <summary>リサイズイベント捕捉</summary>
        [Space]
        public UnityEvent<RectTransform.Axis, float> OnSizeChanged;
        #region public

        //-------

        [NonSerialized] private RectTransform m_Rect;
        private RectTransform rectTransform
        {
            get
            {
                if (m_Rect == null)
                    m_Rect = GetComponent<RectTransform>();
                return m_Rect;
            }
        }

        private DrivenRectTransformTracker m_Tracker;

        /// <summary>
        /// Called by the layout system.
        /// </summary>
        public virtual void SetLayoutHorizontal()
        {
            // The tracker is cleared only here, not in SetLayoutVertical. The layout system runs
            // the horizontal pass first, so clearing again would drop the width just driven.
            m_Tracker.Clear();
            HandleSelfFittingAlongAxis(0);
        }

        /// <summary>
        /// Called by the layout system.
        /// </summary>
        public virtual void SetLayoutVertical()
        {
            HandleSelfFittingAlongAxis(1);
        }

        //-------

        /// <summary>
        ///  The behavior to use for horizontal fitting.
        /// </summary>
        public FitMode horizontalFit { get { return m_HorizontalFit; } set { if (SetStruct(ref m_HorizontalFit, value)) MarkLayoutDirty(); } }

        /// <summary>
        /// The behavior to use for vertical fitting.
        /// </summary>
        public FitMode verticalFit { get { return m_VerticalFit; } set { if (SetStruct(ref m_VerticalFit, value)) MarkLayoutDirty(); } }

        //-------
        protected override void OnRectTransformDimensionsChange()
        {
            MarkLayoutDirty();
        }

        protected override void OnEnable()
        {
            base.OnEnable();
            MarkLayoutDirty();
        }

        /// <summary>
        /// Called when the <see cref="ILayoutSelfController"/> should return to the initial state via <see cref="ILayoutController.SetLayoutHorizontal"/> or <see cref="ILayoutController.SetLayoutVertical"/>.
        /// </summary>
        public virtual void ForceHorizontalFit() => SetLayoutHorizontal();
        /// <summary>
        /// Unlike ForceHorizontalFit, this does not clear the tracker, so properties driven earlier
        /// stay registered.
        /// </summary>
        public virtual void ForceVerticalFit() => SetLayoutVertical();
        /// <summary>
        /// Same steps as SetLayoutHorizontal, callable outside the layout pass.
        /// </summary>
        public virtual void ResetHorizontalFit()
        {
            m_Tracker.Clear();
            HandleSelfFittingAlongAxis(0);
        }

        //-------
        [Space]
        [SerializeField] private List<SynchroTarget> synchros = new List<SynchroTarget>();

        protected override void OnDisable()
        {
            // Releases the driven size so it can be edited again while the component is disabled.
            m_Tracker.Clear();

            // Calls the rebuilder directly because MarkLayoutDirty returns early once the
            // component is inactive, as it is during OnDisable.
            LayoutRebuilder.MarkLayoutForRebuild(rectTransform);

            //use for sync rect transform of the multi
            foreach (SynchroTarget otherMulti in synchros)
            {
                if (otherMulti != null)
                    otherMulti.MarkLayoutForRebuild();
            }

            base.OnDisable();
        }

        /// <summary>
        /// Method called by the layout system.
        /// </summary>
        protected void MarkLayoutDirty()
        {
            // While inactive, neither this rect nor the synchro targets are marked for rebuild.
            if (!IsActive())
                return;

            LayoutRebuilder.MarkLayoutForRebuild(rectTransform);

            //use for sync rect transform of the multi
            foreach (SynchroTarget otherMulti in synchros)
            {
                if (otherMulti != null)
                    otherMulti.MarkLayoutForRebuild();
            }
        }

        #endregion

        #region private

        /// <summary>
        /// These return the stored values even when that limit's IsEnable is false.
        /// </summary>
        public float MaxWidth => _maxWidth.Value;
        public float MaxHeight => _maxHeight.Value;
        public float MinWidth => _minWidth.Value;
        public float MinHeight => _minHeight.Value;

        //-------

        private void HandleSelfFittingAlongAxis(int axis)
        {
            FitMode fitting = (axis == 0 ? horizontalFit : verticalFit);

            if (fitting == FitMode.Unconstrained)//できるだけ大きくせん
            {
                // Keep a reference to the tracked transform, but don't control its properties:
                m_Tracker.Add(this, rectTransform, DrivenTransformProperties.None);
                return;
            }
            // Reading rectTransform here also fills m_Rect before LayoutUtility uses it below.
            m_Tracker.Add(this, rectTransform, (axis == 0 ? DrivenTransformProperties.SizeDeltaX : DrivenTransformProperties.SizeDeltaY));

            if (fitting == FitMode.MinSize)
            {
                // The rect, OnSizeChanged and every valid synchro target all get the limited size,
                // margin included.
                var size = Limit(LayoutUtility.GetMinSize(m_Rect, axis), axis);
                rectTransform.SetSizeWithCurrentAnchors((RectTransform.Axis)axis, size);
                OnSizeChanged?.Invoke((RectTransform.Axis)axis, size);

                foreach (SynchroTarget otherMulti in synchros)
                    if (UnityExtensions.IsValid(otherMulti))
                        otherMulti.Synchro((RectTransform.Axis)axis, size);
            }
            else
            {
                var size = Limit(LayoutUtility.GetPreferredSize(m_Rect, axis), axis);
                rectTransform.SetSizeWithCurrentAnchors((RectTransform.Axis)axis, size);
                OnSizeChanged?.Invoke((RectTransform.Axis)axis, size);

                foreach (SynchroTarget otherMulti in synchros)
                    if (UnityExtensions.IsValid(otherMulti))
                        otherMulti.Synchro((RectTransform.Axis)axis, size);
            }
        }

        /// <summary>
        /// Adds the axis margin first, then applies whichever limits are enabled, so the limits
        /// bound the total. Preferred 100, margin 20 and max 110 give 110. With only min 150 set,
        /// the result is 150.
        /// </summary>
        private float Limit(float size, int axis)//取りうる最大に制限する
        {
            if (axis == 0)
            {
                size += _marginWidth;
                if (_maxWidth.IsEnable && _minWidth.IsEnable)
                {
                    // Math.Clamp throws when min exceeds max, so this case returns early. Width
                    // then takes the max and the margin is dropped.
                    if(_minWidth.Value > _maxWidth.Value)
                    {
                        return _maxWidth.Value;//hardcode
                    }
                    size = Mathf.Clamp(size, _minWidth.Value, _maxWidth.Value);//minが先
                }
                else if(_maxWidth.IsEnable)
                {
                    size = Math.Min(size, _maxWidth.Value);//minが先
                }else if(_minWidth.IsEnable)
                {
                    size = Math.Max(size, _minWidth.Value);//minが先
                }
            }
            else//Height
            {
                size += _marginHeight;
                if (_maxHeight.IsEnable && _minHeight.IsEnable)
                {
                    // Same guard as for width, but height takes the min here.
                    if(_minHeight.Value > _maxHeight.Value)
                    {
                        return _minHeight.Value;//hardcode
                    }
                    size = Mathf.Clamp(size, _minHeight.Value, _maxHeight.Value);//minが先
                }
                else if(_maxHeight.IsEnable)
                {
                    size = Math.Min(size, _maxHeight.Value);//minが先
                }else if(_minHeight.IsEnable)
                {
                    size = Math.Max(size, _minHeight.Value);//minが先
                }
            }
            return size;
        }
        
        /// <summary>
        /// Sets a struct property value and returns true if the value has been changed, otherwise returns false.
        /// </summary>
        private static bool SetStruct<T>(ref T currentValue, T newValue) where T : struct
        {
            // Only a real change marks the layout dirty, so assigning the same fit mode again
            // triggers no rebuild.
            if (EqualityComparer<T>.Default.Equals(currentValue, newValue))
                return false;
            currentValue = newValue;
            return true;
        }
        #endregion
    }

    [Serializable]
    public class LocationCacheOverride : LocationData{ }
}
