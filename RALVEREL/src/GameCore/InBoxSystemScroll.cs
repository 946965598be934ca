/*
 * Drives a recycling OSA scroll list of system inbox entries that arrive one page at a time.
 * SetDisp resizes the data list to the total count with empty placeholder models, writes the
 * received page into the slots starting at a given index and refreshes any of those rows that are
 * on screen. As rows are bound, UpdateViewsHolder records the highest index shown and raises
 * onChangeLastIndex. A total of zero clears the list and shows the no-data object.
 */
using System.Collections.Generic;
using Com.TheFallenGames.OSA.Core;
using Com.TheFallenGames.OSA.CustomParams;
using Com.TheFallenGames.OSA.DataHelpers;
using UnityEngine;
using UnityEngine.Events;

namespace RALVEREL
{
    public class InBoxSystemScroll : OSA<BaseParamsWithPrefab, InBoxSystemScroll.InBoxItemViewsHolder>
    {
        public class InBoxItemViewsHolder : BaseItemViewsHolder
        {
            public void UpdateData(InBoxItemModel viewModel)
            {
                if (viewModel == null)
                    return;


                // Placeholder slots added by SetDisp pass null data here until their page has been
                // written.
                root.GetComponent<InBoxSystemItem>().SetDisp(viewModel.data);
            }
        }

        public class InBoxItemModel
        {
            public InBoxEntry data;
        }

        public class InBoxEntry
        {
            public int clubNo;
            public ClubPackets.P_Inbox_Sys_Info data;
            public UnityAction<int> onShowDetail;
        }

        public SimpleDataHelper<InBoxItemModel> Data { get; private set; }

        [SerializeField]
        private GameObject _noDataGo;
        int _viewLastIndex;

        // Events
        public UnityAction<int> onChangeLastIndex;

        public int ViewLastIndex
        {
            get { return _viewLastIndex; }
            set
            {
                _viewLastIndex = value;
                onChangeLastIndex?.Invoke(_viewLastIndex);
            }
        }

        public int GetPageCount()
        {
            return NumberFormatting.CalcPageCount(_Params.ItemPrefab.gameObject);
        }

        protected override void Awake()
        {
            // Created before base.Awake so Data already exists when the base adapter initialises.
            Data = new SimpleDataHelper<InBoxItemModel>(this);
            base.Awake();
        }
        protected override InBoxItemViewsHolder CreateViewsHolder(int itemIndex)
        {
            var instance = new InBoxItemViewsHolder();
            instance.Init(_Params.ItemPrefab, _Params.Content, itemIndex);

            return instance;
        }

        protected override void UpdateViewsHolder(InBoxItemViewsHolder newOrRecycled)
        {
            newOrRecycled.UpdateData(Data[newOrRecycled.ItemIndex]);

            // Only ever raised, so scrolling back up never lowers ViewLastIndex, and each rise
            // raises onChangeLastIndex.
            if (ViewLastIndex < newOrRecycled.ItemIndex)
                ViewLastIndex = newOrRecycled.ItemIndex;
        }

        public void SetDisp(int totalCount, int aIndex, IList<InBoxEntry> newItems)
        {
            // Written to the field directly, so resetting the index here does not raise
            // onChangeLastIndex.
            _viewLastIndex = aIndex;
            if (totalCount == 0)
            {
                Data.RemoveItems(0, Data.Count, false);
            }
            else
            {
                // Example: with 20 rows and totalCount 35, 15 empty models are appended; with
                // totalCount 10, the last 10 rows are removed.
                var count = Data.Count;
                if (count < totalCount)
                {
                    var models = new List<InBoxItemModel>();
                    for (int i = count; i < totalCount; i++)
                    {
                        models.Add(new InBoxItemModel());
                    }
                    Data.InsertItemsAtEnd(models, false);
                }
                else if (count > totalCount)
                {
                    Data.RemoveItemsFromEnd(count - totalCount, false);
                }
                // Indexes must stay below totalCount: aIndex 20 with 15 new items fills rows 20 to
                // 34.
                for (int i = 0; i < newItems.Count; i++)
                {
                    Data[i + aIndex].data = newItems[i];
                    ForceUpdateViewsHolderIfVisible(i + aIndex);

                }
            }

            // Loading the first page returns the list to the top.
            if (aIndex == 0 && totalCount > 0)
                ScrollTo(0);

            _noDataGo.SetActive(totalCount == 0);
        }
    }
}
