/*
 * Shows a row of hand-history entries, one icon splash per player, built from a private object
 * pool. The group is itself poolable: SetPool gives it the pool that Release returns it to, and
 * Release does nothing before that. Children come from _subPool, which is created on first use.
 * Each child is handed that same sub-pool, so its own Release puts it back here. Getting an item
 * activates it and releasing one deactivates it.
 */
using System.Collections.Generic;
using RALVEREL.Splash;
using UnityEngine;
using UnityEngine.Pool;
using UnityEngine.UI;

namespace RALVEREL 
{
    public class InGameHandHistoryItemSplashGroup : UIMonoBehaviour ,IPoolable
    {
        [SerializeField] private SplashSettingObject _settingObject;
        [SerializeField] private GameObject pooledItem;

        public class HandHistoryItemData : InGameHandHistoryScroll.HistoryPlayerInfo
        {
            public bool IsThrow;
            public int ItemId;
        }
        public void Release()
        {
            _pool?.Release(this);
        }

        public Transform Transform => transform;
        
        private List<IPoolable> _itemList = new();
        private IObjectPool<IPoolable> _pool;

        private IPoolable OnCreatePooledItem()
        {
            var item = Instantiate(pooledItem.gameObject).GetComponent<IPoolable>();
            item?.SetPool(_subPool);
            return item;
        }

        private IObjectPool<IPoolable> _subPool;
        private InGameHandHistoryItemSplash InitSub()
        {
            _subPool ??= new UnityEngine.Pool.ObjectPool<IPoolable>(OnCreatePooledItem,
                item =>
                {
                    // Get activates a reused item only when it is inactive, and the release
                    // callback below does the reverse.
                    if (!item.transform.gameObject.activeSelf)
                        item.transform.gameObject.SetActive(true);
                }, item =>
                {
                    if (item.transform.gameObject.activeSelf)
                        item.transform.gameObject.SetActive(false);
                });

            var item = _subPool.Get();
            _itemList.Add(item);

            var trans = item.transform;
            // A reused item may have been moved, so it is reparented, put last in sibling order
            // and has its scale and position reset.
            trans.SetParent(transform);
            trans.SetAsLastSibling();
            trans.localScale = Vector3.one;
            trans.localPosition = Vector3.zero;
            return trans.GetComponent<InGameHandHistoryItemSplash>();
        }

        public void ShowItems(List<HandHistoryItemData> items)
        {
            // Earlier entries go back to the sub-pool before new ones are taken, so entries are
            // reused rather than piling up on each call.
            foreach (var t in _itemList)
            {
                t.Release();
            }
            _itemList.Clear();
            
            foreach (var item in items)
            {
                var subItem = InitSub();
                
                subItem.ShowInfo(item.Avatar, item.Membership, item.NickName, item.PositionImage, item.PositionString);
                // Throw items use setting group 0 and the rest use group 1; ItemId then indexes
                // ItemSettings directly and must be in range.
                subItem.SetItem(item.IsMine, _settingObject.settingGroups[item.IsThrow ? 0 : 1].ItemSettings[item.ItemId].handHistoryIcon);
            }
        }

        public void SetPool(IObjectPool<IPoolable> pool)
        {
            _pool = pool;
        }
    }
}
