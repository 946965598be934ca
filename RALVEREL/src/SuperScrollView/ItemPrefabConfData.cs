/*
 * Serializable settings for one scroll item prefab: padding, initial creation count and start
 * offset.
 */
using System;
using UnityEngine;


namespace SuperScrollView
{
    [Serializable]
    public class ItemPrefabConfData
    {
        public GameObject mItemPrefab;
        public float mPadding;
        public int mInitCreateCount = 0;
        public float mStartPosOffset = 0;
    }
}
