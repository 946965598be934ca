/*
 * Pools instances of one list-item prefab under a parent transform for a staggered grid view,
 * reusing them instead of destroying them. An Init method sets the prefab, padding and parent and
 * pre-fills the main pool. After that, the take methods hand out items from a temporary list
 * first, then from the main pool, and create a new item only when both are empty. Items given back
 * with RecycleItemTmp wait in the temporary list until RecycleTmpItems or FlushTmpItems
 * deactivates them and moves them to the main pool. Both lists are used last in, first out.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using SuperScrollView;

public class ItemPool
{
    GameObject mPrefabObj;
    string mPrefabName;
    int mInitCreateCount = 1;
    float mPadding = 0;
    /// <summary>
    /// Static, so the counter is shared by every ItemPool, and each take from any pool gets a
    /// higher ItemId than the one before.
    /// </summary>
    static int mCurItemIdCount = 0;
    RectTransform mItemParent = null;
    /// <summary>
    /// Holds items returned with RecycleItemTmp that are not yet deactivated; the take methods
    /// check this list before the main pool.
    /// </summary>
    List<LoopStaggeredGridViewItem> mTmpPooledItemList = new List<LoopStaggeredGridViewItem>();
    /// <summary>
    /// Main pool; holds the items added by the Init methods and by the two recycle helpers.
    /// </summary>
    List<LoopStaggeredGridViewItem> mPooledItemList = new List<LoopStaggeredGridViewItem>();
    #region  Item Pool
    /// <summary>
    /// Pre-fills the pool with initCreateCount items and leaves them active, because they go
    /// through the active recycle helper; the prefab itself is deactivated. A count of zero or less
    /// creates nothing.
    /// </summary>
    public void InitPoolActiveItems(GameObject goPrefab,float padding,int initCreateCount,RectTransform parent)
    {
        mPrefabObj = goPrefab;
        mPrefabName = mPrefabObj.name;
        mInitCreateCount = initCreateCount;
        mPadding = padding;
        mItemParent = parent;
        mPrefabObj.SetActive(false);
        for(int i=0;i<mInitCreateCount;++i)
        {
            LoopStaggeredGridViewItem tmpItem = CreateActiveItem();
            RecycleListViewPrefabItem_Active(tmpItem);
        }
        
    }
    /// <summary>
    /// The loop starts at 1, so an initCreateCount of 4 yields 3 pooled items. They are created
    /// active but deactivated on entering the pool, and the prefab is left active.
    /// </summary>
    public void InitPoolActiveFromOne(GameObject goPrefab, float padding, int initCreateCount, RectTransform parent)
    {
        mPrefabObj = goPrefab;
        mPrefabName = mPrefabObj.name;
        mInitCreateCount = initCreateCount;
        mPadding = padding;
        mItemParent = parent;
        mPrefabObj.SetActive(true);
        for (int i = 1; i < mInitCreateCount; ++i)
        {
            LoopStaggeredGridViewItem tmpItem = CreateActiveItemWithOffset();
            RecycleListViewPrefabItem_InActive(tmpItem);
        }

    }
    /// <summary>
    /// Creates initCreateCount items with a StartPosOffset of 0 and stores them deactivated; the
    /// prefab is deactivated too.
    /// </summary>
    public void InitPoolInactiveItems(GameObject goPrefab, float padding, int initCreateCount, RectTransform parent)
    {
        mPrefabObj = goPrefab;
        mPrefabName = mPrefabObj.name;
        mInitCreateCount = initCreateCount;
        mPadding = padding;
        mItemParent = parent;
        mPrefabObj.SetActive(false);
        for (int i = 0; i < mInitCreateCount; ++i)
        {
            LoopStaggeredGridViewItem tmpItem = CreateActiveItemAtOrigin();
            RecycleListViewPrefabItem_InActive(tmpItem);
        }
    }
    /// <summary>
    /// Same steps as InitPoolInactiveItems.
    /// </summary>
    public void InitPoolInactiveFromZero(GameObject goPrefab, float padding, int initCreateCount, RectTransform parent)
    {
        mPrefabObj = goPrefab;
        mPrefabName = mPrefabObj.name;
        mInitCreateCount = initCreateCount;
        mPadding = padding;
        mItemParent = parent;
        mPrefabObj.SetActive(false);
        for (int i = 0; i < mInitCreateCount; ++i)
        {
            LoopStaggeredGridViewItem tmpItem = CreateActiveItemAtOrigin();
            RecycleListViewPrefabItem_InActive(tmpItem);
        }
    }
    /// <summary>
    /// The loop starts at 1, so one fewer item than initCreateCount is pooled. Each is inactive and
    /// carries the StartPosOffset set by CreateInactiveItemWithOffset.
    /// </summary>
    public void InitPoolInactiveSkipOne(GameObject goPrefab, float padding, int initCreateCount, RectTransform parent)
    {
        mPrefabObj = goPrefab;
        mPrefabName = mPrefabObj.name;
        mInitCreateCount = initCreateCount;
        mPadding = padding;
        mItemParent = parent;
        mPrefabObj.SetActive(false);
        for (int i = 1; i < mInitCreateCount; ++i)
        {
            LoopStaggeredGridViewItem tmpItem = CreateInactiveItemWithOffset();
            RecycleListViewPrefabItem_InActive(tmpItem);
        }

    }
    /// <summary>
    /// Sets the prefab active, but pools initCreateCount minus one items built by
    /// CreateInactiveItem, and those stay inactive.
    /// </summary>
    public void InitPoolActiveSkipOne(GameObject goPrefab, float padding, int initCreateCount, RectTransform parent)
    {
        mPrefabObj = goPrefab;
        mPrefabName = mPrefabObj.name;
        mInitCreateCount = initCreateCount;
        mPadding = padding;
        mItemParent = parent;
        mPrefabObj.SetActive(true);
        for (int i = 1; i < mInitCreateCount; ++i)
        {
            LoopStaggeredGridViewItem tmpItem = CreateInactiveItem();
            RecycleListViewPrefabItem_InActive(tmpItem);
        }
    }
    /// <summary>
    /// Same steps as InitPoolInactiveItems.
    /// </summary>
    public void InitPoolInactiveZeroLoop(GameObject goPrefab, float padding, int initCreateCount, RectTransform parent)
    {
        mPrefabObj = goPrefab;
        mPrefabName = mPrefabObj.name;
        mInitCreateCount = initCreateCount;
        mPadding = padding;
        mItemParent = parent;
        mPrefabObj.SetActive(false);
        for (int i = 0; i < mInitCreateCount; ++i)
        {
            LoopStaggeredGridViewItem tmpItem = CreateActiveItemAtOrigin();
            RecycleListViewPrefabItem_InActive(tmpItem);
        }
    }
    /// <summary>
    /// Deactivating before storing keeps pooled items hidden until a take method reactivates them.
    /// </summary>
    void RecycleListViewPrefabItem_InActive(LoopStaggeredGridViewItem tmpItem)
    {
        tmpItem.gameObject.SetActive(false);
        mPooledItemList.Add(tmpItem);
    }
    /// <summary>
    /// Stores the item still active, so it stays visible while it sits in the pool.
    /// </summary>
    void RecycleListViewPrefabItem_Active(LoopStaggeredGridViewItem tmpItem)
    {
        tmpItem.gameObject.SetActive(true);
        mPooledItemList.Add(tmpItem);
    }
    /// <summary>
    /// Returns every temporarily held item to the main pool, hidden, and empties the temporary
    /// list; does nothing when the list is already empty.
    /// </summary>
    public void RecycleTmpItems()
    {
        int count = mTmpPooledItemList.Count;
        if (count == 0)
        {
            return;
        }
        for (int i = 0; i < count; ++i)
        {
            RecycleListViewPrefabItem_InActive(mTmpPooledItemList[i]);
        }
        mTmpPooledItemList.Clear();
    }
    /// <summary>
    /// Has the same effect as RecycleTmpItems.
    /// </summary>
    public void FlushTmpItems()
    {
        int count = mTmpPooledItemList.Count;
        if (count == 0)
        {
            return;
        }
        for (int i = 0; i < count; ++i)
        {
            RecycleListViewPrefabItem_InActive(mTmpPooledItemList[i]);
        }
        mTmpPooledItemList.Clear();
    }
    /// <summary>
    /// Moves temporary items into the main pool first so they are destroyed too. Items currently
    /// handed out are in neither list, so they are not destroyed.
    /// </summary>
    public void DestroyAllPooledItems()
    {
        RecycleTmpItems();
        int count = mPooledItemList.Count; ;
        for (int i = 0; i < count; ++i)
        {
            GameObject.DestroyImmediate(mPooledItemList[i].gameObject);
        }
        mPooledItemList.Clear();
    }
    /// <summary>
    /// Instantiates the prefab under the item parent with unit scale, zero anchored position and
    /// zero rotation. It tags the item with the prefab name and sets a fixed StartPosOffset. The
    /// other Create methods differ only in the active state and the offset value.
    /// </summary>
    public LoopStaggeredGridViewItem CreateActiveItem()
    {
        GameObject go = GameObject.Instantiate(mPrefabObj, Vector3.zero, Quaternion.identity, mItemParent);
        go.SetActive(true);
        RectTransform tRecttf = go.GetComponent<RectTransform>();
        tRecttf.localScale =Vector3.one;
        tRecttf.anchoredPosition3D = Vector3.zero;
        tRecttf.localEulerAngles = Vector3.zero;
        var itemScript = go.GetComponent<LoopStaggeredGridViewItem>();
        itemScript.ItemPrefabName = mPrefabName;
        itemScript.StartPosOffset = 197;
        return itemScript;
    }
    public LoopStaggeredGridViewItem CreateActiveItemWithOffset()
    {
        GameObject go = GameObject.Instantiate(mPrefabObj, Vector3.zero, Quaternion.identity, mItemParent);
        go.SetActive(true);
        RectTransform tRecttf = go.GetComponent<RectTransform>();
        tRecttf.localScale = Vector3.one;
        tRecttf.anchoredPosition3D = Vector3.zero;
        tRecttf.localEulerAngles = Vector3.zero;
        var itemScript = go.GetComponent<LoopStaggeredGridViewItem>();
        itemScript.ItemPrefabName = mPrefabName;
        itemScript.StartPosOffset = 681;
        return itemScript;
    }
    /// <summary>
    /// Returned inactive, unlike CreateActiveItem, so a caller must activate it before it shows.
    /// </summary>
    public LoopStaggeredGridViewItem CreateInactiveItem()
    {
        GameObject go = GameObject.Instantiate(mPrefabObj, Vector3.zero, Quaternion.identity, mItemParent);
        go.SetActive(false);
        RectTransform tRecttf = go.GetComponent<RectTransform>();
        tRecttf.localScale = Vector3.one;
        tRecttf.anchoredPosition3D = Vector3.zero;
        tRecttf.localEulerAngles = Vector3.zero;
        var itemScript = go.GetComponent<LoopStaggeredGridViewItem>();
        itemScript.ItemPrefabName = mPrefabName;
        itemScript.StartPosOffset = 573;
        return itemScript;
    }
    public LoopStaggeredGridViewItem CreateInactiveItemWithOffset()
    {
        GameObject go = GameObject.Instantiate(mPrefabObj, Vector3.zero, Quaternion.identity, mItemParent);
        go.SetActive(false);
        RectTransform tRecttf = go.GetComponent<RectTransform>();
        tRecttf.localScale = Vector3.one;
        tRecttf.anchoredPosition3D = Vector3.zero;
        tRecttf.localEulerAngles = Vector3.zero;
        var itemScript = go.GetComponent<LoopStaggeredGridViewItem>();
        itemScript.ItemPrefabName = mPrefabName;
        itemScript.StartPosOffset = 1759;
        return itemScript;
    }
    public LoopStaggeredGridViewItem CreateActiveItemAtOrigin()
    {
        GameObject go = GameObject.Instantiate(mPrefabObj, Vector3.zero, Quaternion.identity, mItemParent);
        go.SetActive(true);
        RectTransform tRecttf = go.GetComponent<RectTransform>();
        tRecttf.localScale = Vector3.one;
        tRecttf.anchoredPosition3D = Vector3.zero;
        tRecttf.localEulerAngles = Vector3.zero;
        var itemScript = go.GetComponent<LoopStaggeredGridViewItem>();
        itemScript.ItemPrefabName = mPrefabName;
        itemScript.StartPosOffset = 0;
        return itemScript;
    }
    /// <summary>
    /// Takes from the temporary list, then from the main pool, and creates an item with
    /// CreateActiveItem only when both are empty. Whichever path is taken, the item is activated,
    /// given the pool padding and stamped with a fresh id.
    /// </summary>
    public LoopStaggeredGridViewItem TryTakePooledItem()
    {
        // Incremented before any item is found, so the first take ever gets id 1 and no two takes
        // share an id.
        mCurItemIdCount++;
        LoopStaggeredGridViewItem tmpItemScript = null;
        if (mTmpPooledItemList.Count > 0)
        {
            int count = mTmpPooledItemList.Count;
            // Removing from the end keeps RemoveAt cheap and makes the most recently returned item
            // the first one reused.
            tmpItemScript = mTmpPooledItemList[count - 1];
            mTmpPooledItemList.RemoveAt(count - 1);
            tmpItemScript.gameObject.SetActive(true);
        }
        else
        {
            int count = mPooledItemList.Count;
            if (count == 0)
            {
                tmpItemScript = CreateActiveItem();
            }
            else
            {
                tmpItemScript = mPooledItemList[count - 1];
                mPooledItemList.RemoveAt(count - 1);
                tmpItemScript.gameObject.SetActive(true);
            }
        }
        // Set on every take, so reused and newly created items alike carry the current mPadding.
        tmpItemScript.Padding = mPadding;
        tmpItemScript.ItemId = mCurItemIdCount;
        return tmpItemScript;
    }
    /// <summary>
    /// Same as TryTakePooledItem, except that a new item, when needed, comes from
    /// CreateActiveItemWithOffset.
    /// </summary>
    public LoopStaggeredGridViewItem TakePooledItemAlt()
    {
        mCurItemIdCount++;
        LoopStaggeredGridViewItem tmpItemScript = null;
        if (mTmpPooledItemList.Count > 0)
        {
            int count = mTmpPooledItemList.Count;
            tmpItemScript = mTmpPooledItemList[count - 1];
            mTmpPooledItemList.RemoveAt(count - 1);
            tmpItemScript.gameObject.SetActive(true);
        }
        else
        {
            int count = mPooledItemList.Count;
            if (count == 0)
            {
                tmpItemScript = CreateActiveItemWithOffset();
            }
            else
            {
                tmpItemScript = mPooledItemList[count - 1];
                mPooledItemList.RemoveAt(count - 1);
                tmpItemScript.gameObject.SetActive(true);
            }
        }
        tmpItemScript.Padding = mPadding;
        tmpItemScript.ItemId = mCurItemIdCount;
        return tmpItemScript;
    }
    /// <summary>
    /// Does not deactivate the item. It stays as it is until a take reuses it or RecycleTmpItems
    /// hides it and moves it to the main pool.
    /// </summary>
    public void RecycleItemTmp(LoopStaggeredGridViewItem item)
    {
        mTmpPooledItemList.Add(item);
    }
    /// <summary>
    /// Same as TryTakePooledItem, except that a new item comes from CreateActiveItemAtOrigin with a
    /// StartPosOffset of 0.
    /// </summary>
    public LoopStaggeredGridViewItem GetNextPooledItem()
    {
        mCurItemIdCount++;
        LoopStaggeredGridViewItem tmpItemScript = null;
        if (mTmpPooledItemList.Count > 0)
        {
            int count = mTmpPooledItemList.Count;
            tmpItemScript = mTmpPooledItemList[count - 1];
            mTmpPooledItemList.RemoveAt(count - 1);
            tmpItemScript.gameObject.SetActive(true);
        }
        else
        {
            int count = mPooledItemList.Count;
            if (count == 0)
            {
                tmpItemScript = CreateActiveItemAtOrigin();
            }
            else
            {
                tmpItemScript = mPooledItemList[count - 1];
                mPooledItemList.RemoveAt(count - 1);
                tmpItemScript.gameObject.SetActive(true);
            }
        }
        tmpItemScript.Padding = mPadding;
        tmpItemScript.ItemId = mCurItemIdCount;
        return tmpItemScript;
    }
    #endregion
}
