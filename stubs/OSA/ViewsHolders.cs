// Stand-in for OSA, Optimized ScrollView Adapter (Com.TheFallenGames.OSA.Core): views holders and the adapter's small types.
using System;
using UnityEngine;

namespace Com.TheFallenGames.OSA.Core
{
    public class OSAException : Exception
    {
        public OSAException(string message) : base(message)
        {
        }
    }

    public enum ItemCountChangeMode
    {
        RESET,
        INSERT,
        REMOVE
    }

    /// <summary>
    /// A views holder: the root instantiated from a prefab and the index of the item it shows.
    /// </summary>
    public abstract class AbstractViewsHolder
    {
        public RectTransform root;

        public virtual int ItemIndex { get; set; }

        public virtual void Init(GameObject rootPrefabGO, RectTransform parent, int itemIndex, bool activateRootGameObject = true, bool callCollectViews = true)
        {
            root = UnityEngine.Object.Instantiate(rootPrefabGO, parent, false).transform as RectTransform;
            if (activateRootGameObject)
                root.gameObject.SetActive(true);
            ItemIndex = itemIndex;
            if (callCollectViews)
                CollectViews();
        }

        public virtual void Init(RectTransform rootPrefab, RectTransform parent, int itemIndex, bool isRecyclable = true, bool markForRebuildRecursively = true)
        {
            Init(rootPrefab.gameObject, parent, itemIndex);
            if (markForRebuildRecursively)
                MarkForRebuild();
        }

        public virtual void CollectViews()
        {
        }

        public virtual void MarkForRebuild()
        {
        }

        public virtual void UnmarkForRebuild()
        {
        }

        public virtual void OnBeforeDestroy()
        {
        }
    }

    public class BaseItemViewsHolder : AbstractViewsHolder
    {
        /// <summary>Set by MarkForRebuild: the adapter measures the item again on its twin pass.</summary>
        public bool IsMarkedForRebuild { get; private set; }

        public override void MarkForRebuild()
        {
            base.MarkForRebuild();
            IsMarkedForRebuild = true;
        }

        public override void UnmarkForRebuild()
        {
            IsMarkedForRebuild = false;
            base.UnmarkForRebuild();
        }
    }

    /// <summary>
    /// Where items are laid out in the viewport: the edges, the transversal inset and size, and the items' anchors.
    /// </summary>
    public class LayoutInfo
    {
        public RectTransform.Edge startEdge;
        public RectTransform.Edge transvStartEdge;
        public double transversalPaddingContentStart;
        public double itemsConstantTransversalSize;
        public Vector2 constantAnchorPosForAllItems;
    }

    public interface IOSA
    {
        bool IsInitialized { get; }
        BaseParams BaseParameters { get; }
        int VisibleItemsCount { get; }
        bool InsertAtIndexSupported { get; }
        bool RemoveFromIndexSupported { get; }
        event Action<double> ScrollPositionChanged;
        MonoBehaviour AsMonoBehaviour { get; }
        Type GetViewsHolderType();
        BaseItemViewsHolder GetBaseItemViewsHolder(int vhIndex);
        LayoutInfo GetLayoutInfoReadonly();
        double GetContentSizeToViewportRatio();
        float GetItemRealInsetFromParentStart(RectTransform withRoot);
        void ResetItems(int itemsCount, bool contentPanelEndEdgeStationary = false, bool keepVelocity = false);
        void InsertItems(int index, int itemsCount, bool contentPanelEndEdgeStationary = false, bool keepVelocity = false);
        void RemoveItems(int index, int itemsCount, bool contentPanelEndEdgeStationary = false, bool keepVelocity = false);
        bool SmoothScrollTo(int itemIndex, float duration, float normalizedOffsetFromViewportStart = 0f, float normalizedPositionOfItemPivotToUse = 0f, Func<float, bool> onProgress = null, Action onDone = null, bool overrideCurrentScrollingAnimation = false);
    }
}
