/*
 * Shows wallet card rows in a recycling scroll list. Rows are built from a prefab and reused as
 * the user scrolls. SetDisp makes the item list exactly the reported size, padding it with empty
 * placeholder items or trimming from the end. It then writes one page of data into the slots
 * starting at the given index. As rows are bound, ViewLastIndex climbs to the highest item index
 * shown and raises onChangeLastIndex. Callers can watch that index to decide when to supply the
 * next page. An extra object is shown when the list is empty.
 */
using System;
using System.Collections.Generic;
using Com.TheFallenGames.OSA.Core;
using Com.TheFallenGames.OSA.CustomParams;
using Com.TheFallenGames.OSA.DataHelpers;
using UnityEngine;
using UnityEngine.Events;

namespace RALVEREL
{
    public class NftExplorerScroll : OSA<BaseParamsWithPrefab, NftExplorerScroll.NftCardViewsHolder>
    {
        /// <summary>
        /// Data given to one row: its wallet list and the callback its click invokes with a chosen
        /// wallet.
        /// </summary>
        public class NftCardData
        {
            public List<AppLinkInfo> wallets;
            public Action<AppLinkInfo> onClick;
        }
        /// <summary>
        /// One slot in the list. Its data stays null until a SetDisp page fills that slot, so a row
        /// may be bound with null data.
        /// </summary>
        public class NftCardItem
        {
            public NftCardData data;
        }

        /// <summary>
        /// Represents the views holder of the item prefab instances.
        /// It derives from OSA's BaseItemViewsHolder, which handles the "root" and the "views" logic.
        /// </summary>
        public class NftCardViewsHolder : BaseItemViewsHolder
        {
            #region Initializing views and binding to data
            /// <summary>
            /// Every Bind, Refresh, Redraw and Update method in this holder does the same thing.
            /// Each skips a null item and passes item.data, possibly null, to the NftExplorerRow on
            /// the row root. UpdateViewsHolder calls UpdateRowDisplay.
            /// </summary>
            public void BindRowDisplay(NftCardItem item)
            {
                if (item == null)
                    return;

                root.GetComponent<NftExplorerRow>().SetDisp(item.data);
            }

            public void BindRowPrimary(NftCardItem item)
            {
                if (item == null)
                    return;

                root.GetComponent<NftExplorerRow>().SetDisp(item.data);
            }

            public void BindRowSecondary(NftCardItem item)
            {
                if (item == null)
                    return;

                root.GetComponent<NftExplorerRow>().SetDisp(item.data);
            }

            public void BindRowSecondaryAlt(NftCardItem item)
            {
                if (item == null)
                    return;

                root.GetComponent<NftExplorerRow>().SetDisp(item.data);
            }

            public void RefreshRowDisplay(NftCardItem item)
            {
                if (item == null)
                    return;

                root.GetComponent<NftExplorerRow>().SetDisp(item.data);
            }

            public void RedrawRowDisplay(NftCardItem item)
            {
                if (item == null)
                    return;

                root.GetComponent<NftExplorerRow>().SetDisp(item.data);
            }

            public void BindRowTertiary(NftCardItem item)
            {
                if (item == null)
                    return;

                root.GetComponent<NftExplorerRow>().SetDisp(item.data);
            }

            public void RefreshRowPrimary(NftCardItem item)
            {
                if (item == null)
                    return;

                root.GetComponent<NftExplorerRow>().SetDisp(item.data);
            }

            public void UpdateRowDisplay(NftCardItem item)
            {
                if (item == null)
                    return;

                root.GetComponent<NftExplorerRow>().SetDisp(item.data);
            }

            public void UpdateRowSecondary(NftCardItem item)
            {
                if (item == null)
                    return;

                root.GetComponent<NftExplorerRow>().SetDisp(item.data);
            }

            public void UpdateRowTertiary(NftCardItem item)
            {
                if (item == null)
                    return;

                root.GetComponent<NftExplorerRow>().SetDisp(item.data);
            }

            public void UpdateRowPrimary(NftCardItem item)
            {
                if (item == null)
                    return;

                root.GetComponent<NftExplorerRow>().SetDisp(item.data);
            }
            #endregion
        }
        public SimpleDataHelper<NftCardItem> Data
        {
            get
            {
                return bus;
            }
            private set
            {
                bus = value;
            }
        }

        // Helper that stores data and notifies the adapter when items count changes
        private SimpleDataHelper<NftCardItem> bus;

        /// <summary>
        /// Shown only when SetDisp gets a viewCount of zero.
        /// </summary>
        [SerializeField] private GameObject _noDataGo;

        /// <summary>
        /// Highest item index bound so far. SetDisp writes this field directly, so replacing the
        /// data does not fire onChangeLastIndex.
        /// </summary>
        private int _viewLastIndex;
        public UnityAction<int> onChangeLastIndex;
        public int ViewLastIndex
        {
            get
            {
                return _viewLastIndex;
            }
            // Fires the callback on every assignment, even when the value is unchanged.
            set
            {
                _viewLastIndex = value;
                onChangeLastIndex?.Invoke(_viewLastIndex);
            }
        }

        /// <summary>
        /// These four readers all return the same field as ViewLastIndex.
        /// </summary>
        public int GetLastViewIndex()
        {
            return _viewLastIndex;
        }

        public int ReadLastViewIndex()
        {
            return _viewLastIndex;
        }

        public int FetchLastViewIndex()
        {
            return _viewLastIndex;
        }

        public int LastViewIndexValue()
        {
            return _viewLastIndex;
        }

        /// <summary>
        /// These three setters behave exactly like the ViewLastIndex setter.
        /// </summary>
        public void SetLastViewIndex(int value)
        {
            _viewLastIndex = value;
            onChangeLastIndex?.Invoke(_viewLastIndex);
        }

        public void AssignLastViewIndex(int value)
        {
            _viewLastIndex = value;
            onChangeLastIndex?.Invoke(_viewLastIndex);
        }

        public void RaiseLastViewIndex(int value)
        {
            _viewLastIndex = value;
            onChangeLastIndex?.Invoke(_viewLastIndex);
        }

        public SimpleDataHelper<NftCardItem> GetDataHelper()
        {
            return bus;
        }

        public SimpleDataHelper<NftCardItem> ReadDataHelper()
        {
            return bus;
        }

        /// <summary>
        /// viewCount is the total number of items. viewLastIndex is the first slot that list fills.
        /// Example: with 10 items held, viewCount 30, viewLastIndex 10 and 10 entries in list, 20
        /// empty items are appended and slots 10 to 19 receive list. Slots 20 to 29 keep null data.
        /// </summary>
        public void SetDisp(int viewCount, int viewLastIndex, IList<NftCardData> list)
        {
            _viewLastIndex = viewLastIndex;
            // A zero count removes every item and ignores list.
            if (viewCount == 0)
            {
                Data.RemoveItems(0, Data.Count);
            }
            else
            {
                var dataCount = Data.Count;
                if (dataCount < viewCount)
                {
                    for (var i = dataCount; i < viewCount; i++)
                    {
                        Data.InsertOneAtEnd(new NftCardItem());
                    }
                }
                else if (dataCount > viewCount)
                {
                    // Shrinking drops items from the end, so slots before viewCount keep their
                    // data.
                    Data.RemoveItemsFromEnd(dataCount - viewCount);
                }

                // viewLastIndex plus list.Count must not exceed viewCount. Otherwise the indexer
                // is asked for a slot past the end.
                for (var i = 0; i < list.Count; i++)
                {
                    Data[i + viewLastIndex].data = list[i];
                }
            }
            // Rebuilds the visible rows for the new item count, so rows already on screen are
            // rebound with the new data.
            ResetItems(Data.Count, false, true);
            // Only a page that starts at index 0, with items present, scrolls the list back to the
            // top. Later pages leave the scroll position alone.
            if (viewLastIndex == 0 && viewCount > 0)
            {
                ScrollTo(0, 0f, -1);
            }
            _noDataGo.SetActive(viewCount == 0);
        }

        /// <summary> This is called initially, as many times as needed to fill the viewport,
        /// and anytime the user scrolls and new items are required
        /// <para/> Should create an instance of <see cref="NftCardViewsHolder"/> (or of a derived class)
        /// You'll have access to the prefab through the <see cref="_Params"/> field</summary>
        protected override NftCardViewsHolder CreateViewsHolder(int itemIndex)
        {
            var instance = new NftCardViewsHolder();

            // Each new holder instantiates the prefab under the content transform at this item
            // index.
            instance.Init(_Params.ItemPrefab, _Params.Content, itemIndex, true, true);

            return instance;
        }

        /// <summary> This is called anytime a previously created views holder instance is again bound to a data object </summary>
        protected override void UpdateViewsHolder(NftCardViewsHolder newOrRecycled)
        {
            // Rows are recycled, so the holder is bound to whichever item now occupies its index.
            newOrRecycled.UpdateRowDisplay(Data[newOrRecycled.ItemIndex]);
            // Only moves the index forward. Example: with rows 0 to 9 bound, scrolling binds row
            // 10, so ViewLastIndex becomes 10 and the callback fires. Scrolling back to row 3
            // changes nothing.
            if (ViewLastIndex < newOrRecycled.ItemIndex)
            {
                ViewLastIndex = newOrRecycled.ItemIndex;
            }
        }

        /// <summary>
        /// All three page-count methods compute the same value from the row prefab's GameObject.
        /// </summary>
        public int GetPageCount()
        {
            return NumberFormatting.CalcPageCount(_Params.ItemPrefab.gameObject);
        }

        public int ComputePageCount()
        {
            return NumberFormatting.CalcPageCount(_Params.ItemPrefab.gameObject);
        }

        public int CalculatePageCount()
        {
            return NumberFormatting.CalcPageCount(_Params.ItemPrefab.gameObject);
        }

        protected override void Awake()
        {
            // Data is built with this adapter as its owner before base.Awake runs, so it exists
            // before any base setup that follows.
            Data = new SimpleDataHelper<NftCardItem>(this);

            base.Awake();
        }
    }
}
