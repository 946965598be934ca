/*
 * Shows a paged, recycled scroll list of union credit member entries and reports how far down the
 * user has scrolled. SetDisp sizes the data helper to the total count and writes one page of
 * entries starting at that page's first index. UpdateViewsHolder binds each row as it is shown and
 * raises ViewLastIndex, which fires onChangeLastIndex when a later row than any seen before comes
 * into view.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Com.TheFallenGames.OSA.Core;
using Com.TheFallenGames.OSA.CustomParams;
using Com.TheFallenGames.OSA.CustomAdapters.GridView;
using Com.TheFallenGames.OSA.DataHelpers;
using UnityEngine;
using UnityEngine.Events;

namespace RALVEREL
{
    public class LobbyClubUnionGrantCreditTradeScroll : OSA<BaseParamsWithPrefab, LobbyClubUnionGrantCreditTradeScroll.CreditItemViewsHolder>
    {
        public class ClubMemberEntry
        {
            public int clubNo;
            public ClubPackets.P_Union_Credit_Mebmer data;

            public bool isSelect;
            public UnityAction<int, bool> onChangeSelect;
        }

        public class ScrollItem
        {
            public ClubMemberEntry data;
        }

        public class CreditItemViewsHolder : BaseItemViewsHolder
        {
            public void UpdateItem(ScrollItem model)
            {
                if (model == null) return;

                root.GetComponent<LobbyClubUnionGrantCreditTradeItem>().SetDisp(model.data);
            }
        }

        [SerializeField]
        GameObject _noDataGo;

        public SimpleDataHelper<ScrollItem> Data { get; private set; }

        public UnityAction<int> onChangeLastIndex;

        int _viewLastIndex;

        public int ViewLastIndex
        {
            get => _viewLastIndex;
            set
            {
                _viewLastIndex = value;
                onChangeLastIndex?.Invoke(_viewLastIndex);
            }
        }

        /// <summary>
        /// dataCount is the total item count and pageIndex is the index of this page's first item,
        /// so pageIndex plus modelList.Count must not exceed dataCount. For example, with dataCount
        /// 30, pageIndex 20 and ten entries, Data grows to 30 items if it is smaller, and items 20
        /// to 29 receive the entries.
        /// </summary>
        public void SetDisp(int dataCount, int pageIndex, IList<ClubMemberEntry> modelList)
        {
            // Writes the field rather than the property, so resetting the mark to the page start
            // raises no onChangeLastIndex.
            _viewLastIndex = pageIndex;
            if (dataCount == 0)
            {
                // An empty total clears every item, and the no-data object is shown further down.
                Data.RemoveItems(0, Data.Count);
                
            }
            else
            {
                var cnt = Data.Count;
                if (cnt < dataCount)
                {
                    List<ScrollItem> tempList = new List<ScrollItem>();
                    for (var i = cnt; i < dataCount; i++)
                    {
                        // New slots hold null data until a page fills them.
                        tempList.Add(new ScrollItem());
                    }
                    Data.InsertItemsAtEnd(tempList);
                }
                else if (cnt > dataCount)
                {
                    Data.RemoveItemsFromEnd(cnt - dataCount);
                }

                for (int i = 0; i < modelList.Count; i++)
                {    
                    Data[i + pageIndex].data = modelList[i];
                    ForceUpdateViewsHolderIfVisible(i + pageIndex);
                }
            }

            // Only the first page scrolls back to the top, and later pages keep the current scroll
            // position.
            if (pageIndex == 0 && dataCount > 0)
            {
                ScrollTo(0);
            }

            _noDataGo.SetActive(dataCount == 0);
        }

        protected override void Awake()
        {
            Data = new SimpleDataHelper<ScrollItem>(this);
            base.Awake();
        }

        protected override void UpdateViewsHolder(CreditItemViewsHolder newOrRecycled)
        {
            newOrRecycled.UpdateItem(Data[newOrRecycled.ItemIndex]);

            // Only a higher index moves the mark, so scrolling back up fires nothing, and setting
            // the value through the property fires onChangeLastIndex.
            if (ViewLastIndex < newOrRecycled.ItemIndex)
            {
                ViewLastIndex = newOrRecycled.ItemIndex;
            }
        }

        protected override CreditItemViewsHolder CreateViewsHolder(int itemIndex)
        {
            var instance = new CreditItemViewsHolder();
            instance.Init(_Params.ItemPrefab, _Params.Content, itemIndex, true, true);

            return instance;
        }

        public int GetPageCount()
        {
            return NumberFormatting.CalcPageCount(_Params.ItemPrefab.gameObject);
        }
    }
}
