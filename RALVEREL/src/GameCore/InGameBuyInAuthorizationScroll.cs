/*
 * Shows buy-in requests in an OSA recycling list whose item models live in Data, which Awake
 * creates before the base setup runs. SetDisp resizes Data to the total count, writes one page of
 * users starting at pageViewLastIndex, and then resets the views. OSA then calls CreateViewsHolder
 * and UpdateViewsHolder. UpdateViewsHolder pushes each model into its InGameBuyInAuthorizationItem
 * and raises ViewLastIndex as deeper items become visible. Raising it fires onChangeLastIndex, so
 * callers can request more pages.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.Linq;
using Com.TheFallenGames.OSA.DataHelpers;
using Com.TheFallenGames.OSA.Core;
using Com.TheFallenGames.OSA.CustomParams;

namespace RALVEREL
{
    /// <summary>
    /// ゲーム内のBuy-In申請一覧を表示するScrollView 
    /// 上が最新
    /// </summary>
    public class InGameBuyInAuthorizationScroll : OSA<BaseParamsWithPrefab, InGameBuyInAuthorizationScroll.ItemViewsHolder>
    {
        [SerializeField] private GameObject _noDataGo;

        /// <summary>
        /// スクロールのポジションが変更された時に呼ばれる
        /// </summary>
        public UnityEngine.Events.UnityAction<int> onChangeLastIndex;

        /// <summary>
        /// 表示済みの最後のindex
        /// </summary>
        public int ViewLastIndex
        {
            get { return _viewLastIndex; }
            set
            {
                _viewLastIndex = value;
                // Only this setter notifies listeners; SetDisp writes the backing field directly,
                // so a reload does not fire onChangeLastIndex.
                onChangeLastIndex?.Invoke(_viewLastIndex);
            }
        }
        private int _viewLastIndex = 0;

        // This is the main data. Always keep it updated - if you resize it, call ResetItems(itemsCount) right afterwards
        public SimpleDataHelper<ItemModel> Data { get; private set; }

        /// <summary>
        /// リストデータセット
        /// Reload
        /// 上方向のページングで使用 
        /// </summary>
        /// <param name="totalCount"></param>
        /// <param name="pageViewLastIndex">そのページの最後のindex</param>
        /// <param name="items"></param>
        public void SetDisp(int totalCount, int pageViewLastIndex, IList<UserInfo2> items)
        {
            _viewLastIndex = pageViewLastIndex;
            if (totalCount == 0)
            {
                Data.RemoveItems(0, Data.Count);
            }
            else
            {
                var curCnt = Data.Count;
                // Grows or shrinks Data to exactly totalCount, and slots whose page is not loaded
                // yet get placeholder models with null data. For example, 20 rows with totalCount
                // 50 adds 30 empty models.
                if (curCnt < totalCount)
                {
                    for (var i = curCnt; i < totalCount; i++)
                    {
                        Data.InsertOneAtEnd(new ItemModel());
                    }
                }
                else if (curCnt > totalCount)
                {
                    Data.RemoveItemsFromEnd(curCnt - totalCount);
                }

                for (var i = 0; i < items.Count; i++)
                {
                    // Items are placed by absolute index: with pageViewLastIndex 20 and 10 items,
                    // slots 20 to 29 are filled. pageViewLastIndex plus items.Count must not
                    // exceed totalCount.
                    Data[i + pageViewLastIndex].data = items[i];
                }
            }

            // Rebuilds the views for the new count after Data was changed, as the note on Data
            // requires.
            ResetItems(Data.Count, false, true);

            // Only a load starting at index 0 scrolls back to the top; later pages keep the
            // current position.
            if (pageViewLastIndex == 0 && totalCount > 0)
            {
                ScrollTo(0, 0f);
            }

            _noDataGo.SetActive(totalCount == 0);
        }

        protected override ItemViewsHolder CreateViewsHolder(int index)
        {
            var instance = new ItemViewsHolder();
            instance.Init(_Params.ItemPrefab, _Params.Content, index);

            return instance;
        }

        protected override void UpdateViewsHolder(ItemViewsHolder viewsHolder)
        {
            viewsHolder._NewDataItem(Data[viewsHolder.ItemIndex]);

            // Keeps the highest index any view has shown, so scrolling back up never lowers it.
            if (ViewLastIndex < viewsHolder.ItemIndex)
            {
                ViewLastIndex = viewsHolder.ItemIndex;
            }
        }
        public class ItemModel
        {
            public UserInfo2 data;
        }
        public class UserInfo2
        {
            public long user_no;
            public string user_id;
            public string nickname;
            public string country_code;
            public PokerPackets.P_AVATAR avatar;
            public MembershipTier membership;
            public bool onRequest;
            public UnityEngine.Events.UnityEvent<bool, long> onClickApprove = new UnityEngine.Events.UnityEvent<bool, long>();
        }
        public class ItemViewsHolder : BaseItemViewsHolder
        {
            public void _NewDataItem(ItemModel modelDataItem)
            {
                if (modelDataItem == null)
                    return;
                root.GetComponent<InGameBuyInAuthorizationItem>().SetDisp(modelDataItem.data);
            }
        }

        protected override void Awake()
        {
            Data = new SimpleDataHelper<ItemModel>(this);

            base.Awake();
        }

        public int GetPageCount()
        {
            return NumberFormatting.CalcPageCount(_Params.ItemPrefab.gameObject);
        }
    }
}
