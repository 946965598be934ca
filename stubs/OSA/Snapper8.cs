// Stand-in for OSA, Optimized ScrollView Adapter (Com.TheFallenGames.OSA.Core.Snapper8): snaps the item nearest the viewport's middle into the middle.
using System;
using UnityEngine;

namespace Com.TheFallenGames.OSA.Core
{
    public class Snapper8 : MonoBehaviour
    {
        public float snapDuration = .3f;
        [SerializeField] MonoBehaviour _Adapter;

        public event Action SnappingEndedOrCancelled;

        public bool SnappingInProgress { get; private set; }

        IOSA Adapter
        {
            get
            {
                var adapter = _Adapter as IOSA;
                return adapter ?? GetComponent<IOSA>();
            }
        }

        /// <summary>
        /// The visible views holder whose middle is nearest the viewport's middle; distance is its middle's offset
        /// from the viewport's middle, as a fraction of the viewport's size.
        /// </summary>
        public AbstractViewsHolder GetMiddleVH(out float distanceToTarget)
        {
            distanceToTarget = 0f;
            var adapter = Adapter;
            if (adapter == null)
                return null;

            var p = adapter.BaseParameters;
            var vpSize = p.Viewport.rect.size;
            float viewportSize = p.IsHorizontal ? vpSize.x : vpSize.y;
            AbstractViewsHolder best = null;
            float bestAbs = float.MaxValue;
            for (int i = 0; i < adapter.VisibleItemsCount; i++)
            {
                var vh = adapter.GetBaseItemViewsHolder(i);
                var size = vh.root.rect.size;
                float middle = adapter.GetItemRealInsetFromParentStart(vh.root) + (p.IsHorizontal ? size.x : size.y) / 2f;
                float d = viewportSize <= 0f ? 0f : (middle - viewportSize / 2f) / viewportSize;
                if (Math.Abs(d) < bestAbs)
                {
                    bestAbs = Math.Abs(d);
                    best = vh;
                    distanceToTarget = d;
                }
            }
            return best;
        }

        /// <summary>Smoothly scrolls the middle item into the viewport's middle; called when a drag ends.</summary>
        public void StartSnapping()
        {
            var adapter = Adapter;
            var vh = GetMiddleVH(out _);
            if (adapter == null || vh == null)
                return;

            SnappingInProgress = true;
            bool started = adapter.SmoothScrollTo(vh.ItemIndex, snapDuration, .5f, .5f, null, EndSnapping, true);
            if (!started)
                EndSnapping();
        }

        void EndSnapping()
        {
            SnappingInProgress = false;
            SnappingEndedOrCancelled?.Invoke();
        }
    }
}
