/*
 * Serializable settings for one staggered grid item prefab: the prefab itself, its padding and its
 * initial instance count.
 */
namespace SuperScrollView
{
    using UnityEngine;
    [System.Serializable]
    public class StaggeredGridItemPrefabConfData
    {
        public GameObject mItemPrefab = null;
        public float mPadding;
        public int mInitCreateCount = 0;
    }
}
