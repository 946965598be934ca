using Com.TheFallenGames.OSA.Core;
using Com.TheFallenGames.OSA.CustomParams;
using Com.TheFallenGames.OSA.DataHelpers;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

namespace RALVEREL
{
    public class TournamentBlindsScroll : OSA<BaseParamsWithPrefab, TournamentBlindsScroll.BlindsItemViewsHolder>
    {
        public class BlindsModalData
        {
            public int clubNo;
            public TableTypeId GameTypeNo;
            public int idx;
            public ClubPackets.P_Blind info;
        }


        public class BlindsItemData
        {
            public BlindsModalData modalData;
        }
        public class BlindsItemViewsHolder : BaseItemViewsHolder
        {
            public void DisplayBlindsItem(BlindsItemData itemData)
            {
                // A null item leaves the recycled view showing whatever it last displayed.
                if (itemData == null)
                    return;

                root.GetComponent<TournamentBlindsItem>().SetDisp(itemData.modalData);
            }
        }

        [SerializeField]
        GameObject _noDataGo = null;

        
        public UnityAction<int> onChangeLastIndex;
        int _viewLastIndex = 0;
        public int ViewLastIndex { get => _viewLastIndex; set
            {
                _viewLastIndex = value;
                onChangeLastIndex?.Invoke(_viewLastIndex);
            }
        }

        public SimpleDataHelper<BlindsItemData> Data { get; private set; }

        public int GetPageCount()
        {
            return NumberFormatting.CalcPageCount(_Params.ItemPrefab.gameObject);
        }

        protected override void Awake()
        {
            Data = new SimpleDataHelper<BlindsItemData>(this);

            base.Awake();
        }

        // This is called initially for as many times as the value of VisibleItemsCount
        // You should create, update and return a new item here.
        // Note that you don't need to worry about the count of the items you create here, as OSA will always
        // call this method to create as many items to fill the viewport (visible area)
        // In most cases you'll only need to update the views holder (item) and return it
        protected override BlindsItemViewsHolder CreateViewsHolder(int itemIndex)
        {
            // Instantiate your item's prefab and pass it to the views holder to cache & handle it
            var instance = new BlindsItemViewsHolder();
            instance.Init(_Params.ItemPrefab, _Params.Content, itemIndex);

            return instance;
        }

        // This is called anytime a previously created views holder comes into the
        // viewport, and OSA asks you to update it to show the item at newItemIndex.
        protected override void UpdateViewsHolder(BlindsItemViewsHolder newOrRecycled)
        {
            // Update views holder with the new item
            newOrRecycled.DisplayBlindsItem(Data[newOrRecycled.ItemIndex]);
            // Only the highest index shown so far is tracked, so scrolling back up never lowers it
            // or fires the event again.
            if (ViewLastIndex < newOrRecycled.ItemIndex) ViewLastIndex = newOrRecycled.ItemIndex;
        }

        public void SetDisp(int count, int idx, IList<BlindsModalData> listData)
        {
            // The change event is skipped here on purpose; only items scrolled into view raise
            // onChangeLastIndex through the property.
            _viewLastIndex = idx;

            if (count == 0)
            {
                Data.RemoveItems(0, Data.Count);
            }
            else
            {
                // Data is grown or shrunk to exactly count so the list length matches the server
                // total, not just the page received.
                if (Data.Count < count)
                {
                    for (int i = Data.Count; i < count; i++) Data.InsertOneAtEnd(new BlindsItemData());
                }
                else if (Data.Count > count)
                {
                    Data.RemoveItemsFromEnd(Data.Count - count);
                }

                // listData fills one page starting at idx, so idx + listData.Count must not exceed
                // count or the indexer throws. Slots outside that page keep older data, or null
                // modalData when newly added.
                for (int i = 0; i < listData.Count; i++) Data[i + idx].modalData = listData[i];
            }

            // Items are reset after every page load so views already on screen are redrawn with
            // the new modalData.
            ResetItems(Data.Count, false, true);

            // Only the first page scrolls back to the top; later pages keep the user's scroll
            // position.
            if (idx == 0 && count > 0) ScrollTo(0, 0, -1);

            // The empty hint is shown only when count is zero, and only if the object is still
            // alive.
            if (UnityExtensions.IsValid(_noDataGo)) _noDataGo.SetActive(count == 0);
        }
    }
}
