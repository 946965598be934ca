// Stand-in for SuperScrollView (LoopListView2): a recycling list that asks the code for the items in view and pools them by prefab.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace SuperScrollView
{
    public enum ListItemArrangeType
    {
        TopToBottom,
        BottomToTop,
        LeftToRight,
        RightToLeft
    }

    public class LoopListViewInitParam
    {
        /// <summary>Time, in seconds, in which a snap covers most of its distance.</summary>
        public float mSmoothDumpRate = 0.3f;
        /// <summary>Speed under which a released list snaps; nothing scrolls by inertia here, so a release always snaps.</summary>
        public float mSnapVecThreshold = 145f;
        public float mItemDefaultWithPaddingSize = 20f;
    }

    /// <summary>
    /// Items are laid out one after another from the arrange type's start edge inside the ScrollRect's content; the
    /// scroll position is the distance of the viewport's start from the content's start. For every index in view,
    /// the code's onGetItemByIndex gives an item (from NewListViewItem); items that leave the view go back to their
    /// prefab's pool.
    /// </summary>
    public class LoopListView2 : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
    {
        /// <summary>The project's ItemPrefabConfData entries (mItemPrefab, mPadding, mInitCreateCount, mStartPosOffset), read by field name.</summary>
        [SerializeField] IList mItemPrefabDataList;
        [SerializeField] ListItemArrangeType mArrangeType = ListItemArrangeType.TopToBottom;
        [SerializeField] bool mItemSnapEnable;
        [SerializeField] Vector2 mViewPortSnapPivot = Vector2.zero;
        [SerializeField] Vector2 mItemSnapPivot = Vector2.zero;

        class PrefabConf
        {
            public GameObject mItemPrefab;
            public float mPadding;
            public int mInitCreateCount;
            public float mStartPosOffset;
        }

        readonly List<PrefabConf> mPrefabs = new List<PrefabConf>();
        readonly Dictionary<string, List<LoopListViewItem2>> mPools = new Dictionary<string, List<LoopListViewItem2>>();
        readonly List<LoopListViewItem2> mItemList = new List<LoopListViewItem2>();
        readonly Dictionary<int, float> mItemSizes = new Dictionary<int, float>();
        Func<LoopListView2, int, LoopListViewItem2> mOnGetItemByIndex;
        LoopListViewInitParam mInitParam = new LoopListViewInitParam();
        RectTransform mContainerTrans;
        RectTransform mViewPortTrans;
        int mItemTotalCount;
        int mCurItemIdCount;
        float mOffset;
        bool mListViewInited;
        int mCurSnapNearestItemIndex = -1;
        float? mSnapTarget;
        int mLastReportedIndex = -1;
        Vector2 mLastDragPosition;

        public Action<LoopListView2, LoopListViewItem2> mOnSnapItemFinished;
        public Action<LoopListView2, LoopListViewItem2> mOnSnapNearestChanged;
        /// <summary>Raised with the index of the last item in view whenever the list scrolls or its shown items change.</summary>
        public Action<int> mOnScrollChangedAction;

        public bool IsDraging { get; private set; }
        public int ShownItemCount => mItemList.Count;
        public int CurSnapNearItemIndex => mCurSnapNearestItemIndex;
        public RectTransform ContainerTrans => mContainerTrans;
        bool IsVertList => mArrangeType == ListItemArrangeType.TopToBottom || mArrangeType == ListItemArrangeType.BottomToTop;

        RectTransform.Edge StartEdge
        {
            get
            {
                switch (mArrangeType)
                {
                    case ListItemArrangeType.BottomToTop: return RectTransform.Edge.Bottom;
                    case ListItemArrangeType.LeftToRight: return RectTransform.Edge.Left;
                    case ListItemArrangeType.RightToLeft: return RectTransform.Edge.Right;
                    default: return RectTransform.Edge.Top;
                }
            }
        }

        float ViewportSize => IsVertList ? mViewPortTrans.rect.height : mViewPortTrans.rect.width;

        public void InitListView(int listCount, Func<LoopListView2, int, LoopListViewItem2> onGetItemByIndex, LoopListViewInitParam initParam = null)
        {
            // Nothing here stops a second call: it reads the prefab settings again and adds more
            // pooled items on top of the old pools. SuperScrollView's LoopListView2 instead logs
            // an error and ignores every call after the first.
            if (initParam != null)
                mInitParam = initParam;
            // Without a ScrollRect or its content, this stub carries on: it uses its own
            // RectTransform as the viewport and makes a new Content child. SuperScrollView's
            // LoopListView2 instead logs an error and stops its setup when the ScrollRect is
            // missing.
            var scrollRect = GetComponent<ScrollRect>();
            mViewPortTrans = scrollRect != null && scrollRect.viewport != null ? scrollRect.viewport : transform as RectTransform;
            mContainerTrans = scrollRect != null && scrollRect.content != null ? scrollRect.content : null;
            if (mContainerTrans == null)
            {
                mContainerTrans = new GameObject("Content", typeof(RectTransform)).transform as RectTransform;
                mContainerTrans.SetParent(mViewPortTrans, false);
                if (scrollRect != null)
                    scrollRect.content = mContainerTrans;
            }
            ReadPrefabConfs();
            foreach (var data in mPrefabs)
            {
                data.mItemPrefab.SetActive(false);
                if (data.mItemPrefab.GetComponent<LoopListViewItem2>() == null)
                    data.mItemPrefab.AddComponent<LoopListViewItem2>();
                for (int i = 0; i < data.mInitCreateCount; i++)
                    Recycle(CreateItem(data));
            }
            mOnGetItemByIndex = onGetItemByIndex;
            mListViewInited = true;
            SetListItemCount(listCount, true);
        }

        void ReadPrefabConfs()
        {
            mPrefabs.Clear();
            if (mItemPrefabDataList == null)
                return;
            foreach (object entry in mItemPrefabDataList)
            {
                if (entry == null)
                    continue;
                var conf = new PrefabConf();
                foreach (var f in typeof(PrefabConf).GetFields())
                {
                    var src = entry.GetType().GetField(f.Name);
                    if (src != null)
                        f.SetValue(conf, src.GetValue(entry));
                }
                if (conf.mItemPrefab != null)
                    mPrefabs.Add(conf);
            }
        }

        /// <summary>Gives an item of the named prefab: a pooled one if any, else a new instance in the content.</summary>
        public LoopListViewItem2 NewListViewItem(string itemPrefabName)
        {
            var data = mPrefabs.Find(d => d.mItemPrefab.name == itemPrefabName);
            if (data == null)
                return null;
            mCurItemIdCount++;
            LoopListViewItem2 item;
            if (mPools.TryGetValue(itemPrefabName, out var pool) && pool.Count > 0)
            {
                item = pool[pool.Count - 1];
                pool.RemoveAt(pool.Count - 1);
            }
            else
            {
                item = CreateItem(data);
            }
            item.gameObject.SetActive(true);
            item.Padding = data.mPadding;
            item.StartPosOffset = data.mStartPosOffset;
            item.ItemId = mCurItemIdCount;
            return item;
        }

        LoopListViewItem2 CreateItem(PrefabConf data)
        {
            var go = Instantiate(data.mItemPrefab, mContainerTrans, false);
            go.name = data.mItemPrefab.name;
            var item = go.GetComponent<LoopListViewItem2>();
            item.ItemPrefabName = data.mItemPrefab.name;
            item.ParentListView = this;
            return item;
        }

        void Recycle(LoopListViewItem2 item)
        {
            item.gameObject.SetActive(false);
            item.ItemIndex = -1;
            if (!mPools.TryGetValue(item.ItemPrefabName, out var pool))
                mPools[item.ItemPrefabName] = pool = new List<LoopListViewItem2>();
            pool.Add(item);
        }

        /// <summary>Sets the number of items; with resetPos the list goes back to its start, else it keeps its position.</summary>
        public void SetListItemCount(int itemCount, bool resetPos = true)
        {
            if (!mListViewInited)
                return;
            mItemTotalCount = itemCount;
            foreach (var key in new List<int>(mItemSizes.Keys))
            {
                if (key >= itemCount)
                    mItemSizes.Remove(key);
            }
            if (resetPos)
                mOffset = 0f;
            RefreshAllShownItem();
        }

        /// <summary>Asks the code again for every item in view.</summary>
        public void RefreshAllShownItem()
        {
            if (!mListViewInited)
                return;
            foreach (var item in mItemList)
                Recycle(item);
            mItemList.Clear();
            UpdateListView();
        }

        /// <summary>Recycles every shown item and, with resetPos, goes back to the start.</summary>
        public void ResetListView(bool resetPos = true)
        {
            if (resetPos)
                mOffset = 0f;
            RefreshAllShownItem();
        }

        /// <summary>Scrolls so the item's start is offset from the viewport's start.</summary>
        public void MovePanelToItemIndex(int itemIndex, float offset)
        {
            if (!mListViewInited || mItemTotalCount == 0)
                return;
            itemIndex = Math.Max(0, Math.Min(itemIndex, mItemTotalCount - 1));
            mSnapTarget = null;
            mOffset = GetItemStart(itemIndex) - offset;
            UpdateListView();
        }

        public LoopListViewItem2 GetShownItemByItemIndex(int itemIndex)
        {
            return mItemList.Find(i => i.ItemIndex == itemIndex);
        }

        public LoopListViewItem2 GetShownItemByIndex(int index)
        {
            return index >= 0 && index < mItemList.Count ? mItemList[index] : null;
        }

        public int GetIndexInShownItemList(LoopListViewItem2 item)
        {
            return mItemList.IndexOf(item);
        }

        float DefaultItemSize
        {
            get
            {
                foreach (var data in mPrefabs)
                {
                    var rt = data.mItemPrefab.transform as RectTransform;
                    return (IsVertList ? rt.rect.height : rt.rect.width) + data.mPadding;
                }
                return mInitParam.mItemDefaultWithPaddingSize;
            }
        }

        float SizeOf(int itemIndex)
        {
            return mItemSizes.TryGetValue(itemIndex, out float s) ? s : DefaultItemSize;
        }

        float GetItemStart(int itemIndex)
        {
            float start = 0f;
            for (int i = 0; i < itemIndex; i++)
                start += SizeOf(i);
            return start;
        }

        float ContentSize => GetItemStart(mItemTotalCount);

        /// <summary>
        /// Clamps the position, asks for the items that came into view, recycles those that left it, and lays out
        /// the content and the items.
        /// </summary>
        void UpdateListView()
        {
            mOffset = Math.Max(0f, Math.Min(mOffset, ContentSize - ViewportSize));
            float vpEnd = mOffset + ViewportSize;

            for (int i = mItemList.Count - 1; i >= 0; i--)
            {
                var item = mItemList[i];
                float start = GetItemStart(item.ItemIndex);
                if (item.ItemIndex >= mItemTotalCount || start + SizeOf(item.ItemIndex) <= mOffset || start >= vpEnd)
                {
                    mItemList.RemoveAt(i);
                    Recycle(item);
                }
            }

            float pos = 0f;
            for (int index = 0; index < mItemTotalCount && pos < vpEnd; index++)
            {
                if (pos + SizeOf(index) > mOffset && GetShownItemByItemIndex(index) == null)
                {
                    var item = mOnGetItemByIndex(this, index);
                    if (item == null)
                        break;
                    item.ItemIndex = index;
                    var rt = item.CachedRectTransform;
                    mItemSizes[index] = (IsVertList ? rt.rect.height : rt.rect.width) + item.Padding;
                    mItemList.Add(item);
                    mItemList.Sort((a, b) => a.ItemIndex.CompareTo(b.ItemIndex));
                }
                pos += SizeOf(index);
            }

            LayOut();
            UpdateSnapNearest();
            int last = mItemList.Count > 0 ? mItemList[mItemList.Count - 1].ItemIndex : -1;
            if (last != mLastReportedIndex)
            {
                mLastReportedIndex = last;
                mOnScrollChangedAction?.Invoke(last);
            }
        }

        void LayOut()
        {
            var edge = StartEdge;
            mContainerTrans.SetInsetAndSizeFromParentEdge(edge, -mOffset, ContentSize);
            foreach (var item in mItemList)
            {
                var rt = item.CachedRectTransform;
                float size = SizeOf(item.ItemIndex) - item.Padding;
                rt.SetInsetAndSizeFromParentEdge(edge, GetItemStart(item.ItemIndex) + item.StartPosOffset, size);
            }
        }

        void UpdateSnapNearest()
        {
            if (!mItemSnapEnable || mItemList.Count == 0)
                return;
            var nearest = NearestToSnapPoint(out _);
            if (nearest != null && nearest.ItemIndex != mCurSnapNearestItemIndex)
            {
                mCurSnapNearestItemIndex = nearest.ItemIndex;
                mOnSnapNearestChanged?.Invoke(this, nearest);
            }
        }

        /// <summary>The shown item whose snap point is nearest the viewport's snap point, and the offset that aligns them.</summary>
        LoopListViewItem2 NearestToSnapPoint(out float targetOffset)
        {
            float vpPivot = IsVertList ? 1f - mViewPortSnapPivot.y : mViewPortSnapPivot.x;
            float itemPivot = IsVertList ? 1f - mItemSnapPivot.y : mItemSnapPivot.x;
            float snapPoint = mOffset + vpPivot * ViewportSize;
            LoopListViewItem2 best = null;
            targetOffset = mOffset;
            float bestDist = float.MaxValue;
            foreach (var item in mItemList)
            {
                float point = GetItemStart(item.ItemIndex) + itemPivot * (SizeOf(item.ItemIndex) - item.Padding);
                float d = Math.Abs(point - snapPoint);
                if (d < bestDist)
                {
                    bestDist = d;
                    best = item;
                    targetOffset = point - vpPivot * ViewportSize;
                }
            }
            return best;
        }

        protected virtual void Update()
        {
            if (!mListViewInited)
                return;
            if (mSnapTarget != null && !IsDraging)
            {
                float target = mSnapTarget.Value;
                float rate = mInitParam.mSmoothDumpRate <= 0f ? 1f : Math.Min(1f, Time.deltaTime / mInitParam.mSmoothDumpRate);
                mOffset += (target - mOffset) * rate;
                if (Math.Abs(target - mOffset) < 0.5f)
                {
                    mOffset = target;
                    mSnapTarget = null;
                    UpdateListView();
                    var item = NearestToSnapPoint(out _);
                    if (item != null)
                        mOnSnapItemFinished?.Invoke(this, item);
                    return;
                }
                UpdateListView();
            }
        }

        public void OnBeginDrag(PointerEventData eventData)
        {
            IsDraging = true;
            mLastDragPosition = eventData.position;
            mSnapTarget = null;
        }

        public void OnDrag(PointerEventData eventData)
        {
            if (!IsDraging || !mListViewInited)
                return;
            Vector2 delta = eventData.position - mLastDragPosition;
            mLastDragPosition = eventData.position;
            float d;
            switch (mArrangeType)
            {
                case ListItemArrangeType.BottomToTop: d = -delta.y; break;
                case ListItemArrangeType.LeftToRight: d = -delta.x; break;
                case ListItemArrangeType.RightToLeft: d = delta.x; break;
                default: d = delta.y; break;
            }
            mOffset += d;
            UpdateListView();
        }

        public void OnEndDrag(PointerEventData eventData)
        {
            IsDraging = false;
            if (mItemSnapEnable && NearestToSnapPoint(out float target) != null)
                mSnapTarget = target;
        }
    }
}
