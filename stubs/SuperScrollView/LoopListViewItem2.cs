// Stand-in for SuperScrollView (LoopListViewItem2, LoopStaggeredGridViewItem): the component on each list item, with its index, id and prefab.
using UnityEngine;

namespace SuperScrollView
{
    public class LoopListViewItem2 : MonoBehaviour
    {
        /// <summary>The index of the item this object shows; -1 while it waits in the pool.</summary>
        public int ItemIndex { get; set; } = -1;
        /// <summary>Distinct for every item the list hands out.</summary>
        public int ItemId { get; set; } = -1;
        public string ItemPrefabName { get; set; }
        public float Padding { get; set; }
        public float StartPosOffset { get; set; }
        public LoopListView2 ParentListView { get; set; }

        public RectTransform CachedRectTransform => transform as RectTransform;
    }

    public class LoopStaggeredGridViewItem : MonoBehaviour
    {
        public int ItemIndex { get; set; } = -1;
        public int ItemId { get; set; } = -1;
        public string ItemPrefabName { get; set; }
        public float Padding { get; set; }
        public float StartPosOffset { get; set; }

        public RectTransform CachedRectTransform => transform as RectTransform;
    }
}
