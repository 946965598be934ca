/*
 * Shows final-table entries in an OSA recycling list. SetDisp resizes the SimpleDataHelper model
 * list, writes a batch of entries at an offset, and then ResetItems rebinds the visible rows.
 * Binding goes through UpdateViewsHolder, which hands each row's ScrollEntry to the
 * InGameFinalTableItem on the prefab. It also raises ViewLastIndex to the highest index bound so
 * far, and onChangeLastIndex reports that index to listeners.
 */
using UnityEngine;
using Com.TheFallenGames.OSA.Core;
using Com.TheFallenGames.OSA.CustomParams;
using Com.TheFallenGames.OSA.DataHelpers;
using System.Collections.Generic;
using UnityEngine.Events;

namespace RALVEREL
{
    public class InGameFinalTableScroll : OSA<BaseParamsWithPrefab, InGameFinalTableScroll.ItemViewsHolder>
    {
        /// <summary>
        /// Pairs one final-table entry with a club number.
        /// </summary>
        public class ScrollEntry
        {
            public int clubNo;
            public PokerMessages.P_MTT_Final_Table_Entry data;
        }

        /// <summary>
        /// Row model held by the data helper. Its data stays null until SetDisp writes an entry,
        /// and a row with null data is still passed to the item view.
        /// </summary>
        public class ScrollItem
        {
            public ScrollEntry data;
        }

        // Helper that we'll use to manage data and call refreshes
        SimpleDataHelper<ScrollItem> _data;
        public SimpleDataHelper<ScrollItem> Data
        {
            get => _data;
            private set => _data = value;
        }

        /// <summary>
        /// Invoked with the new index whenever the ViewLastIndex setter or a SetLastIndex method
        /// assigns it. SetDisp sets the field without invoking it.
        /// </summary>
        public UnityAction<int>onChangeLastIndex;


        int _viewLastIndex;
        /// <summary>
        /// The setter fires onChangeLastIndex on every assignment, even when the value is
        /// unchanged.
        /// </summary>
        public int ViewLastIndex
        {
            get => _viewLastIndex;
            set
            {
                _viewLastIndex = value;
                onChangeLastIndex?.Invoke(_viewLastIndex); ;
            }
        }

        /// <summary>
        /// SetLastIndex, SetLastIndexFromSync and SetLastIndexDirect all behave exactly like the
        /// ViewLastIndex setter.
        /// </summary>
        public void SetLastIndex(int value)
        {
            _viewLastIndex = value;
            onChangeLastIndex?.Invoke(_viewLastIndex);
        }

        public void SetLastIndexFromSync(int value)
        {
            _viewLastIndex = value;
            onChangeLastIndex?.Invoke(_viewLastIndex);
        }

        public void SetLastIndexDirect(int value)
        {
            _viewLastIndex = value;
            onChangeLastIndex?.Invoke(_viewLastIndex);
        }

        /// <summary>
        /// All three getters return the same live helper held in _data; none of them makes a copy.
        /// </summary>
        public SimpleDataHelper<ScrollItem> GetDataHelper()
        {
            return _data;
        }

        public SimpleDataHelper<ScrollItem> GetDataHelperSnapshot()
        {
            return _data;
        }

        public SimpleDataHelper<ScrollItem> GetDataHelperCached()
        {
            return _data;
        }

        /// <summary>
        /// Same calculation as GetPrefabPageCount, done on the item prefab's GameObject.
        /// </summary>
        public int GetPageCount()
        {
            return NumberFormatting.CalcPageCount(_Params.ItemPrefab.gameObject);
        }
        
        /// <summary>
        /// refreshItemCount is the total row count after the call, and viewLastIndex is the row
        /// where inGameTableDatas starts; viewLastIndex plus the entry count must not exceed
        /// refreshItemCount. Example: with 10 rows, refreshItemCount 15, viewLastIndex 10 and five
        /// entries, five rows are appended and rows 10 to 14 receive the entries.
        /// </summary>
        public void SetDisp(int refreshItemCount,int viewLastIndex,IList<ScrollEntry> inGameTableDatas)
        {
            // Stored without notifying onChangeLastIndex; the next bind beyond this index raises
            // it through ViewLastIndex.
            _viewLastIndex = viewLastIndex;


            if (refreshItemCount == 0)
            {
                // A count of zero empties the list and ignores inGameTableDatas entirely.
                Data.RemoveItems(0, Data.Count);
            }
            else
            {
                // Adding, updating and/or removing items as needed

                int currentCount = Data.Count;

                // Adding items
                if (currentCount < refreshItemCount)
                {
                    for (int i = currentCount; i < refreshItemCount; i++)
                    {
                        Data.InsertOneAtEnd(new ScrollItem());
                    }
                }
                // Removing items
                else if (currentCount > refreshItemCount)
                {
                    // Trims rows from the end, so the rows before the cut keep their models.
                    Data.RemoveItemsFromEnd(currentCount - refreshItemCount);
                }

                // Updating items just by assigning new property values to the models in the current Data
                for (int i = 0; i < inGameTableDatas.Count; i++)
                {
                    // Only these rows receive new data; every other row keeps what earlier calls
                    // wrote.
                    Data[i + viewLastIndex].data = inGameTableDatas[i];
                }
            }

            // Since we don't want anything animating in this example, we can use ResetItems to optimize the refreshing
            // operation of all items at once, with or without changing the count. Otherwise we could've used InsertItems, RemoveItems, and RefreshItem for each item.
            // Also other variations of these methods, exist and they're optimized when doing multiple changes at once
            ResetItems(Data.Count);

            // Scrolling to the top in 0 seconds (immediately)
            if(viewLastIndex == 0 && refreshItemCount > 0)ScrollTo(0, 0);
        }

        #region OSA implementation
        /// <summary>
        /// The helper is created before base.Awake, so Data already exists when the base
        /// initialization runs.
        /// </summary>
        protected override void Awake()
        {
            Data = new SimpleDataHelper<ScrollItem>(this);
            base.Awake();
        }

        /// <summary>
        /// Each holder is built from the configured prefab and placed under the content container.
        /// </summary>
        protected override ItemViewsHolder CreateViewsHolder(int itemIndex)
        {
            var instance = new ItemViewsHolder();
            instance.Init(_Params.ItemPrefab, _Params.Content, itemIndex);

            return instance;
        }

        protected override void UpdateViewsHolder(ItemViewsHolder newOrRecycled)
        {
            var model = Data[newOrRecycled.ItemIndex];

            // forward all the calls to this and let it handle the references

            newOrRecycled.UpdateViews(model);

            // ViewLastIndex only grows here. Binding row 7 while it is 5 sets it to 7 and fires
            // onChangeLastIndex, while scrolling back to row 3 changes nothing.
            if(ViewLastIndex < newOrRecycled.ItemIndex)ViewLastIndex = newOrRecycled.ItemIndex;

        }

        public int GetPrefabPageCount()
        {
            return NumberFormatting.CalcPageCount(_Params.ItemPrefab.gameObject);
        }
        #endregion

        // Views holder representing the UI component of the model
        public class ItemViewsHolder : BaseItemViewsHolder
        {
            /// <summary>
            /// Updating all the views
            /// </summary>
            /// <param name="model"></param>
            public void UpdateViews(ScrollItem model)
            {
                // Every method in this holder does the same thing: it skips a null model,
                // otherwise it passes the model's entry to the InGameFinalTableItem on root,
                // fetched with GetComponent on each call.
                if (model == null)return;
                root.GetComponent<InGameFinalTableItem>().SetDisp(model.data);
            }

            public void DisplayItem(ScrollItem model)
            {
                if (model == null)return;
                root.GetComponent<InGameFinalTableItem>().SetDisp(model.data);
            }

            public void AssignItem(ScrollItem model)
            {
                if (model == null)return;
                root.GetComponent<InGameFinalTableItem>().SetDisp(model.data);
            }

            public void BindItem(ScrollItem model)
            {
                if (model == null)return;
                root.GetComponent<InGameFinalTableItem>().SetDisp(model.data);
            }

            public void RefreshItem(ScrollItem model)
            {
                if (model == null)return;
                root.GetComponent<InGameFinalTableItem>().SetDisp(model.data);
            }

            public void LoadItem(ScrollItem model)
            {
                if (model == null)return;
                root.GetComponent<InGameFinalTableItem>().SetDisp(model.data);
            }

            public void UpdateItem(ScrollItem model)
            {
                if (model == null)return;
                root.GetComponent<InGameFinalTableItem>().SetDisp(model.data);
            }

            public void ApplyItem(ScrollItem model)
            {
                if (model == null)return;
                root.GetComponent<InGameFinalTableItem>().SetDisp(model.data);
            }

            public void ShowItem(ScrollItem model)
            {
                if (model == null)return;
                root.GetComponent<InGameFinalTableItem>().SetDisp(model.data);
            }

            public void RenderItem(ScrollItem model)
            {
                if (model == null)return;
                root.GetComponent<InGameFinalTableItem>().SetDisp(model.data);
            }

            public void PopulateItem(ScrollItem model)
            {
                if (model == null)return;
                root.GetComponent<InGameFinalTableItem>().SetDisp(model.data);
            }
        }
    }
}
