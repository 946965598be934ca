// Stand-in for OSA, Optimized ScrollView Adapter (Com.TheFallenGames.OSA.Core.OSA): a list that creates, binds and recycles views holders for the items in view.
using System;
using System.Collections.Generic;
using frame8.Logic.Misc.Other.Extensions;
using UnityEngine;
using UnityEngine.EventSystems;

namespace Com.TheFallenGames.OSA.Core
{
    /// <summary>
    /// Items are laid out one after another along the scroll axis inside Content; the scroll position is the
    /// distance of the viewport's start edge from the content's start. Items that intersect the viewport have a
    /// views holder (created by CreateViewsHolder, or recycled from one that left the view) bound by
    /// UpdateViewsHolder.
    /// </summary>
    public abstract class OSA<TParams, TItemViewsHolder> : MonoBehaviour, IOSA, IBeginDragHandler, IDragHandler, IEndDragHandler
        where TParams : BaseParams
        where TItemViewsHolder : BaseItemViewsHolder
    {
        [SerializeField] protected TParams _Params;

        protected List<TItemViewsHolder> _VisibleItems = new List<TItemViewsHolder>();
        protected List<TItemViewsHolder> _RecyclableItems = new List<TItemViewsHolder>();
        protected ItemsDescriptor _ItemsDesc;

        double _Offset;
        bool _TwinPassScheduled;
        bool _InComputeVisibility;
        Vector2 _LastViewportSize;
        Vector2 _LastDragPosition;
        SmoothScroll _SmoothScroll;

        class SmoothScroll
        {
            public double from;
            public double to;
            public float duration;
            public float elapsed;
            public Func<float, bool> onProgress;
            public Action onDone;
        }

        public event Action<double> ScrollPositionChanged;
        /// <summary>(previous count, new count) after every change of the items count.</summary>
        public event Action<int, int> ItemsRefreshed;
        public event Action Initialized;

        public TParams Parameters => _Params;
        public TParams Params => _Params;
        public BaseParams BaseParameters => _Params;
        public MonoBehaviour AsMonoBehaviour => this;
        public RectTransform Content => _Params.Content;
        public bool IsInitialized { get; private set; }
        public bool IsDragging { get; private set; }
        public int VisibleItemsCount => _VisibleItems.Count;
        public virtual bool InsertAtIndexSupported => !_Params.effects.LoopItems;
        public virtual bool RemoveFromIndexSupported => !_Params.effects.LoopItems;

        protected abstract TItemViewsHolder CreateViewsHolder(int itemIndex);

        protected abstract void UpdateViewsHolder(TItemViewsHolder newOrRecycled);

        #region MonoBehaviour

        protected virtual void Awake()
        {
            if (_Params == null)
                _Params = (TParams)Activator.CreateInstance(typeof(TParams));
        }

        protected virtual void Start()
        {
            Init();
        }

        protected virtual void OnEnable()
        {
        }

        protected virtual void OnDisable()
        {
            IsDragging = false;
            StopMovement();
        }

        protected virtual void OnDestroy()
        {
        }

        protected virtual void Update()
        {
            if (!IsInitialized)
                return;

            if (ViewportSizeVector != _LastViewportSize)
            {
                if (GetItemsCount() > 0)
                    RebuildLayoutDueToScrollViewSizeChange();
                _LastViewportSize = ViewportSizeVector;
            }

            if (_SmoothScroll != null)
                AdvanceSmoothScroll();

            if (_TwinPassScheduled)
                ComputeVisibility();
        }

        #endregion

        public virtual void Init()
        {
            if (IsInitialized)
                return;
            if (_Params == null)
                _Params = (TParams)Activator.CreateInstance(typeof(TParams));

            _Params.InitIfNeeded(this);
            _ItemsDesc = new ItemsDescriptor(_Params.DefaultItemSize);
            _LastViewportSize = ViewportSizeVector;
            IsInitialized = true;
            OnInitialized();
            Initialized?.Invoke();
        }

        protected virtual void OnInitialized()
        {
        }

        #region Items count

        public virtual void ResetItems(int itemsCount, bool contentPanelEndEdgeStationary = false, bool keepVelocity = false)
        {
            ChangeItemsCount(ItemCountChangeMode.RESET, itemsCount, -1, contentPanelEndEdgeStationary, keepVelocity);
        }

        public virtual void InsertItems(int index, int itemsCount, bool contentPanelEndEdgeStationary = false, bool keepVelocity = false)
        {
            if (!InsertAtIndexSupported)
                throw new OSAException("InsertItems is not supported by " + GetType().Name + "; use ResetItems");
            ChangeItemsCount(ItemCountChangeMode.INSERT, itemsCount, index, contentPanelEndEdgeStationary, keepVelocity);
        }

        public virtual void RemoveItems(int index, int itemsCount, bool contentPanelEndEdgeStationary = false, bool keepVelocity = false)
        {
            if (!RemoveFromIndexSupported)
                throw new OSAException("RemoveItems is not supported by " + GetType().Name + "; use ResetItems");
            ChangeItemsCount(ItemCountChangeMode.REMOVE, itemsCount, index, contentPanelEndEdgeStationary, keepVelocity);
        }

        public virtual void Refresh(bool contentPanelEndEdgeStationary = false, bool keepVelocity = false)
        {
            ChangeItemsCount(ItemCountChangeMode.RESET, GetItemsCount(), -1, contentPanelEndEdgeStationary, keepVelocity);
        }

        /// <summary>
        /// For RESET, itemsCount is the new count; for INSERT and REMOVE, the number of items inserted or removed at
        /// indexIfInsertingOrRemoving. Views holders of items that moved get their new index, then the view is
        /// computed again.
        /// </summary>
        public virtual void ChangeItemsCount(ItemCountChangeMode changeMode, int itemsCount, int indexIfInsertingOrRemoving = -1, bool contentPanelEndEdgeStationary = false, bool keepVelocity = false)
        {
            if (!IsInitialized)
                throw new OSAException(GetType().Name + " is not initialized");

            int prevCount = _ItemsDesc.itemsCount;
            if (changeMode == ItemCountChangeMode.INSERT && (indexIfInsertingOrRemoving < 0 || indexIfInsertingOrRemoving > prevCount))
                throw new ArgumentOutOfRangeException(nameof(indexIfInsertingOrRemoving));
            if (changeMode == ItemCountChangeMode.REMOVE && (indexIfInsertingOrRemoving < 0 || indexIfInsertingOrRemoving + itemsCount > prevCount))
                throw new ArgumentOutOfRangeException(nameof(indexIfInsertingOrRemoving));
            if (itemsCount < 0)
                throw new ArgumentOutOfRangeException(nameof(itemsCount));

            if (_Params.Animation.Cancel.UserAnimations.OnCountChanges)
                CancelUserAnimations();
            if (!keepVelocity)
                StopMovement();

            double prevEndInset = GetContentSize() - _Offset;

            CollectItemsSizes(changeMode, itemsCount, indexIfInsertingOrRemoving, _ItemsDesc);

            switch (changeMode)
            {
                case ItemCountChangeMode.RESET:
                    while (_VisibleItems.Count > 0)
                        SendToRecycleBin(0);
                    break;
                case ItemCountChangeMode.INSERT:
                    foreach (var vh in _VisibleItems.ToArray())
                    {
                        if (vh.ItemIndex >= indexIfInsertingOrRemoving)
                        {
                            int old = vh.ItemIndex;
                            vh.ItemIndex = old + itemsCount;
                            OnItemIndexChangedDueInsertOrRemove(vh, old, true, indexIfInsertingOrRemoving);
                        }
                    }
                    break;
                case ItemCountChangeMode.REMOVE:
                    for (int i = _VisibleItems.Count - 1; i >= 0; i--)
                    {
                        int idx = _VisibleItems[i].ItemIndex;
                        if (idx >= indexIfInsertingOrRemoving && idx < indexIfInsertingOrRemoving + itemsCount)
                            SendToRecycleBin(i);
                    }
                    foreach (var vh in _VisibleItems.ToArray())
                    {
                        if (vh.ItemIndex >= indexIfInsertingOrRemoving + itemsCount)
                        {
                            int old = vh.ItemIndex;
                            vh.ItemIndex = old - itemsCount;
                            OnItemIndexChangedDueInsertOrRemove(vh, old, false, indexIfInsertingOrRemoving);
                        }
                    }
                    break;
            }

            if (contentPanelEndEdgeStationary)
                _Offset = GetContentSize() - prevEndInset;

            ComputeVisibility();
            ItemsRefreshed?.Invoke(prevCount, _ItemsDesc.itemsCount);
        }

        /// <summary>Gives every item the default size; override to give items their own sizes.</summary>
        protected virtual void CollectItemsSizes(ItemCountChangeMode changeMode, int count, int indexIfInsertingOrRemoving, ItemsDescriptor itemsDesc)
        {
            itemsDesc.ReinitializeSizes(changeMode, count, indexIfInsertingOrRemoving, _Params.DefaultItemSize);
        }

        protected virtual void OnItemIndexChangedDueInsertOrRemove(TItemViewsHolder shiftedViewsHolder, int oldIndex, bool wasInsert, int removeOrInsertIndex)
        {
        }

        protected virtual void CancelUserAnimations()
        {
        }

        #endregion

        #region Views holders

        public virtual int GetItemsCount() => _ItemsDesc == null ? 0 : _ItemsDesc.itemsCount;

        public Type GetViewsHolderType() => typeof(TItemViewsHolder);

        /// <summary>The views holder at vhIndex among the visible ones, ordered by item index.</summary>
        public TItemViewsHolder GetItemViewsHolder(int vhIndex)
        {
            if (vhIndex < 0 || vhIndex >= _VisibleItems.Count)
                return null;
            return _VisibleItems[vhIndex];
        }

        public TItemViewsHolder GetItemViewsHolderIfVisible(int withItemIndex)
        {
            foreach (var vh in _VisibleItems)
            {
                if (vh.ItemIndex == withItemIndex)
                    return vh;
            }
            return null;
        }

        public bool IsViewsHolderEnabled(TItemViewsHolder vh)
        {
            return vh.root != null && vh.root.gameObject.activeSelf;
        }

        public TItemViewsHolder GetItemViewsHolderIfVisible(RectTransform withRoot)
        {
            foreach (var vh in _VisibleItems)
            {
                if (vh.root == withRoot)
                    return vh;
            }
            return null;
        }

        public BaseItemViewsHolder GetBaseItemViewsHolder(int vhIndex) => GetItemViewsHolder(vhIndex);

        public virtual void ForceUpdateViewsHolderIfVisible(int withItemIndex)
        {
            var vh = GetItemViewsHolderIfVisible(withItemIndex);
            if (vh != null)
            {
                UpdateViewsHolder(vh);
                if (_TwinPassScheduled && !_InComputeVisibility)
                    ComputeVisibility();
            }
        }

        /// <summary>Whether a views holder that left the view can show the item at the given index.</summary>
        protected virtual bool IsRecyclable(TItemViewsHolder potentiallyRecyclable, int indexOfItemThatWillBecomeVisible, double sizeOfItemThatWillBecomeVisible)
        {
            return true;
        }

        protected virtual void OnBeforeRecycleOrDisableViewsHolder(TItemViewsHolder inRecycleBinOrVisible, int newItemIndex)
        {
        }

        protected virtual void OnBeforeDestroyViewsHolder(TItemViewsHolder viewsHolder, bool isRecycling)
        {
            viewsHolder.OnBeforeDestroy();
        }

        /// <summary>Destroys the visible views holders and those waiting in the recycle bin.</summary>
        protected virtual void ClearVisibleItems()
        {
            foreach (var vh in _VisibleItems)
                DestroyViewsHolder(vh);
            _VisibleItems.Clear();
            ClearCachedRecyclableItems();
        }

        protected virtual void ClearCachedRecyclableItems()
        {
            foreach (var vh in _RecyclableItems)
                DestroyViewsHolder(vh);
            _RecyclableItems.Clear();
        }

        void DestroyViewsHolder(TItemViewsHolder vh)
        {
            OnBeforeDestroyViewsHolder(vh, false);
            if (vh.root)
                Destroy(vh.root.gameObject);
        }

        void SendToRecycleBin(int visibleIndex)
        {
            var vh = _VisibleItems[visibleIndex];
            OnBeforeRecycleOrDisableViewsHolder(vh, -1);
            _VisibleItems.RemoveAt(visibleIndex);
            if (vh.root)
                vh.root.gameObject.SetActive(false);
            _RecyclableItems.Add(vh);
        }

        TItemViewsHolder TakeRecyclable(int itemIndex)
        {
            for (int i = 0; i < _RecyclableItems.Count; i++)
            {
                var vh = _RecyclableItems[i];
                if (IsRecyclable(vh, itemIndex, _ItemsDesc[itemIndex]))
                {
                    _RecyclableItems.RemoveAt(i);
                    OnBeforeRecycleOrDisableViewsHolder(vh, itemIndex);
                    return vh;
                }
            }
            return null;
        }

        #endregion

        #region Sizes and layout

        public LayoutInfo GetLayoutInfoReadonly()
        {
            bool hor = _Params.IsHorizontal;
            // Content padding is not applied in this stub. Items start at the content's edge and
            // the transversal padding is always 0, while the library offsets items by the params'
            // content padding.
            return new LayoutInfo
            {
                startEdge = hor ? RectTransform.Edge.Left : RectTransform.Edge.Top,
                transvStartEdge = hor ? RectTransform.Edge.Top : RectTransform.Edge.Left,
                transversalPaddingContentStart = 0d,
                itemsConstantTransversalSize = hor ? _Params.Viewport.rect.height : _Params.Viewport.rect.width,
                constantAnchorPosForAllItems = hor ? new Vector2(0f, 1f) : new Vector2(0f, 1f)
            };
        }

        Vector2 ViewportSizeVector => _Params.Viewport ? _Params.Viewport.rect.size : Vector2.zero;

        // Nothing lays the canvas out here (a scene's objects keep their blank size) and the console does not scroll: the viewport
        // holds all the items.
        double ViewportSize => Math.Max(_Params.IsHorizontal ? ViewportSizeVector.x : ViewportSizeVector.y, GetContentSize());

        double GetContentSize()
        {
            if (_ItemsDesc == null || _ItemsDesc.itemsCount == 0)
                return 0d;
            return _ItemsDesc.TotalSize + _Params.ContentSpacing * (_ItemsDesc.itemsCount - 1);
        }

        /// <summary>
        /// Because ViewportSize is never less than the content size, this is always 0 in this stub.
        /// SetOffset therefore clamps every scroll, drag and smooth scroll back to the start, and
        /// GetNormalizedPosition stays 1 for a vertical list and 0 for a horizontal one. In the
        /// library the offset can reach the content size minus the viewport size.
        /// </summary>
        double MaxOffset => Math.Max(0d, GetContentSize() - ViewportSize);

        public double GetContentSizeToViewportRatio()
        {
            double vp = ViewportSize;
            // For the same reason, this ratio never exceeds 1 in this stub, whereas the library
            // gives more than 1 whenever the content is longer than the viewport.
            return vp <= 0d ? 0d : GetContentSize() / vp;
        }

        /// <summary>Distance of an item's start edge from the viewport's start edge (negative above or left of it).</summary>
        public float GetItemRealInsetFromParentStart(RectTransform withRoot)
        {
            var vh = GetItemViewsHolderIfVisible(withRoot);
            if (vh != null)
                return (float)(_ItemsDesc.GetItemStart(vh.ItemIndex, _Params.ContentSpacing) - _Offset);
            return withRoot.GetInsetFromParentEdge(GetLayoutInfoReadonly().startEdge);
        }

        /// <summary>
        /// Sets the item's size along the scroll axis. With itemEndEdgeStationary the item's end edge keeps its place
        /// in the viewport and the content before it moves.
        /// </summary>
        public float RequestChangeItemSizeAndUpdateLayout(int itemIndex, float requestedSize, bool itemEndEdgeStationary = false, bool computeVisibility = true, bool correctItemPosition = false, bool keepVelocity = false)
        {
            if (_Params.Animation.Cancel.UserAnimations.OnSizeChanges)
                CancelUserAnimations();
            if (!keepVelocity)
                StopMovement();

            double size = Math.Max(0d, requestedSize);
            double delta = size - _ItemsDesc[itemIndex];
            _ItemsDesc.BeginChangingItemsSizes(itemIndex);
            _ItemsDesc[itemIndex] = size;
            _ItemsDesc.EndChangingItemsSizes();
            if (itemEndEdgeStationary)
                _Offset += delta;

            if (computeVisibility)
                ComputeVisibility();
            else
                LayOut();
            return (float)size;
        }

        public float RequestChangeItemSizeAndUpdateLayout(TItemViewsHolder withViewsHolder, float requestedSize, bool itemEndEdgeStationary = false, bool computeVisibility = true, bool correctItemPosition = false, bool keepVelocity = false)
        {
            return RequestChangeItemSizeAndUpdateLayout(withViewsHolder.ItemIndex, requestedSize, itemEndEdgeStationary, computeVisibility, correctItemPosition, keepVelocity);
        }

        /// <summary>Asks for a second pass that measures the views holders marked for rebuild once they are bound.</summary>
        public void ScheduleComputeVisibilityTwinPass(bool preferContentEndEdgeStationaryIfPossible = false)
        {
            // The argument is ignored in this stub. In the library it chooses whether the
            // content's end edge, rather than its start edge, keeps its place when the twin pass
            // changes item sizes.
            _TwinPassScheduled = true;
        }

        /// <summary>The item's new size on the twin pass: by default its root's size along the scroll axis.</summary>
        protected virtual float UpdateItemSizeOnTwinPass(TItemViewsHolder viewsHolder)
        {
            var size = viewsHolder.root.rect.size;
            return _Params.IsHorizontal ? size.x : size.y;
        }

        protected virtual void OnItemHeightChangedPreTwinPass(TItemViewsHolder viewsHolder)
        {
        }

        protected virtual void OnItemWidthChangedPreTwinPass(TItemViewsHolder viewsHolder)
        {
        }

        protected virtual void RebuildLayoutDueToScrollViewSizeChange()
        {
            _LastViewportSize = ViewportSizeVector;
            Refresh(false, true);
        }

        /// <summary>
        /// Drops the views holders of items out of view, gives the items in view a views holder (recycled where
        /// IsRecyclable allows, else created), binds the new ones, lays all of them out and runs a scheduled twin pass.
        /// </summary>
        protected void ComputeVisibility()
        {
            if (!IsInitialized || _InComputeVisibility)
                return;
            _InComputeVisibility = true;
            try
            {
                double before = _Offset;
                // A twin pass changes sizes, so the items in view are found again afterwards (a few passes at most).
                for (int pass = 0; pass < 3; pass++)
                {
                    UpdateVisibleRange();
                    if (!_TwinPassScheduled)
                        break;
                    TwinPass();
                }

                LayOut();
                _LastViewportSize = ViewportSizeVector;
                if (before != _Offset)
                    ScrollPositionChanged?.Invoke(GetNormalizedPosition());
            }
            finally
            {
                _InComputeVisibility = false;
            }
        }

        void UpdateVisibleRange()
        {
            _Offset = Math.Max(0d, Math.Min(_Offset, MaxOffset));

            int first = -1, last = -1;
            double vpStart = _Offset, vpEnd = _Offset + ViewportSize, pos = 0d;
            for (int i = 0; i < _ItemsDesc.itemsCount; i++)
            {
                double end = pos + _ItemsDesc[i];
                if (pos >= vpEnd)
                    break;
                if (end > vpStart || (_ItemsDesc[i] == 0d && pos >= vpStart))
                {
                    if (first < 0)
                        first = i;
                    last = i;
                }
                pos = end + _Params.ContentSpacing;
            }

            for (int i = _VisibleItems.Count - 1; i >= 0; i--)
            {
                int idx = _VisibleItems[i].ItemIndex;
                if (first < 0 || idx < first || idx > last)
                    SendToRecycleBin(i);
            }

            for (int idx = first; first >= 0 && idx <= last; idx++)
            {
                if (GetItemViewsHolderIfVisible(idx) != null)
                    continue;
                var vh = TakeRecyclable(idx);
                if (vh == null)
                    vh = CreateViewsHolder(idx);
                vh.ItemIndex = idx;
                vh.root.gameObject.SetActive(true);
                _VisibleItems.Add(vh);
                _VisibleItems.Sort((a, b) => a.ItemIndex.CompareTo(b.ItemIndex));
                UpdateViewsHolder(vh);
            }
        }

        void TwinPass()
        {
            _TwinPassScheduled = false;
            foreach (var vh in _VisibleItems.ToArray())
            {
                if (!vh.IsMarkedForRebuild)
                    continue;
                float size = UpdateItemSizeOnTwinPass(vh);
                vh.UnmarkForRebuild();
                _ItemsDesc[vh.ItemIndex] = size;
                if (_Params.IsHorizontal)
                    OnItemWidthChangedPreTwinPass(vh);
                else
                    OnItemHeightChangedPreTwinPass(vh);
            }
        }

        /// <summary>Sizes the content, places it at the scroll position, and places the visible items inside it.</summary>
        void LayOut()
        {
            var info = GetLayoutInfoReadonly();
            double contentSize = GetContentSize();
            var content = _Params.Content;
            content.SetInsetAndSizeFromParentEdgeWithCurrentAnchors(info.startEdge, -_Offset, contentSize);
            content.SetInsetAndSizeFromParentEdgeWithCurrentAnchors(info.transvStartEdge, 0d, info.itemsConstantTransversalSize);
            foreach (var vh in _VisibleItems)
            {
                vh.root.anchorMin = vh.root.anchorMax = info.constantAnchorPosForAllItems;
                vh.root.SetInsetAndSizeFromParentEdgeWithCurrentAnchors(info.startEdge, _ItemsDesc.GetItemStart(vh.ItemIndex, _Params.ContentSpacing), _ItemsDesc[vh.ItemIndex]);
                vh.root.SetInsetAndSizeFromParentEdgeWithCurrentAnchors(info.transvStartEdge, info.transversalPaddingContentStart, info.itemsConstantTransversalSize);
            }
        }

        #endregion

        #region Scrolling

        /// <summary>1 at the start and 0 at the end for a vertical list, 0 at the start and 1 at the end for a horizontal one.</summary>
        public double GetNormalizedPosition()
        {
            double max = MaxOffset;
            double t = max <= 0d ? 0d : _Offset / max;
            return _Params.IsHorizontal ? t : 1d - t;
        }

        public void SetNormalizedPosition(double normalizedPosition)
        {
            double t = _Params.IsHorizontal ? normalizedPosition : 1d - normalizedPosition;
            SetOffset(t * MaxOffset);
        }

        /// <summary>Scrolls so the item's point at normalizedPositionOfItemPivotToUse sits at normalizedOffsetFromViewportStart of the viewport.</summary>
        public virtual void ScrollTo(int itemIndex, float normalizedOffsetFromViewportStart = 0f, float normalizedPositionOfItemPivotToUse = 0f)
        {
            StopMovement();
            SetOffset(GetOffsetToShow(itemIndex, normalizedOffsetFromViewportStart, normalizedPositionOfItemPivotToUse));
        }

        public virtual bool SmoothScrollTo(int itemIndex, float duration, float normalizedOffsetFromViewportStart = 0f, float normalizedPositionOfItemPivotToUse = 0f, Func<float, bool> onProgress = null, Action onDone = null, bool overrideCurrentScrollingAnimation = false)
        {
            if (_SmoothScroll != null && !overrideCurrentScrollingAnimation)
                return false;
            _SmoothScroll = new SmoothScroll
            {
                from = _Offset,
                to = GetOffsetToShow(itemIndex, normalizedOffsetFromViewportStart, normalizedPositionOfItemPivotToUse),
                duration = duration,
                onProgress = onProgress,
                onDone = onDone
            };
            if (duration <= 0f)
                AdvanceSmoothScroll();
            return true;
        }

        /// <summary>Whether the Snapper8 on this object is snapping an item into place.</summary>
        public bool IsSnappingAnimationRunning()
        {
            var snapper = GetComponent<Snapper8>();
            return snapper != null && snapper.SnappingInProgress;
        }

        /// <summary>Moves the content by delta along the scroll axis; a positive delta moves it towards the start.</summary>
        public virtual void ScrollByAbstractDelta(float abstractDelta)
        {
            SetOffset(_Offset - abstractDelta);
        }

        public virtual void StopMovement()
        {
            _SmoothScroll = null;
        }

        /// <summary>The content has no inertia here: it moves only while dragged or smoothly scrolled.</summary>
        public Vector2 Velocity => Vector2.zero;

        public bool IsAnyAnimationRunning() => _SmoothScroll != null;

        public void CancelAllAnimations()
        {
            _SmoothScroll = null;
        }

        double GetOffsetToShow(int itemIndex, float normalizedOffsetFromViewportStart, float normalizedPositionOfItemPivotToUse)
        {
            if (itemIndex < 0 || itemIndex >= GetItemsCount())
                return _Offset;
            return _ItemsDesc.GetItemStart(itemIndex, _Params.ContentSpacing) + normalizedPositionOfItemPivotToUse * _ItemsDesc[itemIndex]
                - normalizedOffsetFromViewportStart * ViewportSize;
        }

        void SetOffset(double offset)
        {
            if (!IsInitialized)
                return;
            double clamped = Math.Max(0d, Math.Min(offset, MaxOffset));
            bool changed = clamped != _Offset;
            _Offset = clamped;
            ComputeVisibility();
            if (changed)
                ScrollPositionChanged?.Invoke(GetNormalizedPosition());
        }

        void AdvanceSmoothScroll()
        {
            var s = _SmoothScroll;
            s.elapsed += _Params.UseUnscaledTime ? Time.unscaledDeltaTime : Time.deltaTime;
            float t = s.duration <= 0f ? 1f : Mathf.Clamp01(s.elapsed / s.duration);
            SetOffset(s.from + (s.to - s.from) * t);
            if (s.onProgress != null && !s.onProgress(t))
            {
                if (_SmoothScroll == s)
                    _SmoothScroll = null;
                return;
            }
            if (t >= 1f)
            {
                if (_SmoothScroll == s)
                    _SmoothScroll = null;
                s.onDone?.Invoke();
            }
        }

        #endregion

        #region Dragging

        public virtual void OnBeginDrag(PointerEventData eventData)
        {
            IsDragging = true;
            _LastDragPosition = eventData.position;
            StopMovement();
        }

        public virtual void OnDrag(PointerEventData eventData)
        {
            if (!IsDragging)
                return;
            Vector2 delta = eventData.position - _LastDragPosition;
            _LastDragPosition = eventData.position;
            ScrollByAbstractDelta(_Params.IsHorizontal ? delta.x : -delta.y);
        }

        public virtual void OnEndDrag(PointerEventData eventData)
        {
            IsDragging = false;
            var snapper = GetComponent<Snapper8>();
            if (snapper)
                snapper.StartSnapping();
        }

        #endregion
    }
}
