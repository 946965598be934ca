/*
 * Recycling OSA scroll list of club entries with two row kinds: date rows, 60 high, for entries
 * whose data is null, and item rows, 260 high, otherwise. SetDisp resizes the backing data helper
 * to a total count and writes one page of entries starting at an index, then resets the list. OSA
 * then creates holders through CreateViewsHolder, which picks the prefab by row kind, reuses them
 * only where IsRecyclable finds the kind matches, and sizes rows on the twin pass from each
 * holder's Height. Each bound item raises ViewLastIndex when its index is higher, notifying any
 * listener.
 */
namespace RALVEREL
{
    using System;
    using System.Collections.Generic;
    using Com.TheFallenGames.OSA.Core;
    using Com.TheFallenGames.OSA.DataHelpers;

    using UnityEngine;

    public class LobbyClubDataScroll : OSA<LobbyClubDataScroll.MyParams, LobbyClubDataScroll.ClubItemViewsHolder>
    {
        /// <summary>
        /// A row's data; a null data field makes the entry render as a date row.
        /// </summary>
        public class ClubEntry
        {
            public int                      clubNo = 0;
            public ClubPackets.P_Data_Game    data;
            public string                   date;
        }

        /// <summary>
        /// Slot in the data helper; data stays null until SetDisp writes an entry at its index.
        /// </summary>
        public class ClubItemWrapper
        {
            public ClubEntry          data;
        }

        public class ClubItemViewsHolder : BaseItemViewsHolder
        {
            public virtual void UpdateView(ClubItemWrapper model)
            {
                if (model == null)
                {
                    return;
                }

                // Passes the entry, which is null for a slot not yet filled, to the item component
                // on the row's root.
                this.root.GetComponent<LobbyClubDataItem>().SetDisp(model.data);
            }

            /// <summary>
            /// Fixed row height, read back by UpdateItemSizeOnTwinPass.
            /// </summary>
            public virtual float Height { get { return 260f; } }
        }

        public class ClubDateViewsHolder : ClubItemViewsHolder
        {
            public override float Height { get { return 60f; } }

            public override void UpdateView(ClubItemWrapper model)
            {
                if (model == null)
                {
                    return;
                }

                this.root.GetComponent<LobbyClubDataItemDate>().SetDisp(model.data);
            }
        }
        
        public SimpleDataHelper<ClubItemWrapper> Data { get; private set; }

        [SerializeField]
        private GameObject      _noDataGo;

		/// <summary>
		/// Invoked with the new value whenever ViewLastIndex is set through its property.
		/// </summary>
		public UnityEngine.Events.UnityAction<int> onChangeLastIndex;
        
        /// <summary>
        /// Highest item index bound so far; SetDisp writes this field directly, so a reset does not
        /// fire onChangeLastIndex.
        /// </summary>
        private int _viewLastIndex;

        public int ViewLastIndex { 
            get { return this._viewLastIndex; }
            set { this._viewLastIndex = value; 
                this.onChangeLastIndex?.Invoke(this._viewLastIndex);
            } 
        }
        protected override void UpdateViewsHolder(ClubItemViewsHolder newOrRecycled)
        {
            newOrRecycled.UpdateView(this.Data[newOrRecycled.ItemIndex]);
            // The index only grows: binding items 3, 4 and 5 in turn raises it to 5, firing the
            // callback on each rise.
            if (this.ViewLastIndex < newOrRecycled.ItemIndex)
            {
                this.ViewLastIndex = newOrRecycled.ItemIndex;
            }
            // Requests a twin pass so row sizes are recomputed from the holders' Height values.
            ScheduleComputeVisibilityTwinPass();
        }
        

        protected override bool IsRecyclable(ClubItemViewsHolder potentiallyRecyclable, int indexOfItemThatWantsToBeRecycled, double sizeOfItemThatWantsToBeRecycled)
        {
            // A slot not yet filled may take either holder kind.
            if (this.Data[indexOfItemThatWantsToBeRecycled].data == null)
            {
                return true;
            }
            // Otherwise the holder is reusable only if its kind matches the entry: a date holder
            // for null data, an item holder for non-null data.
            if (potentiallyRecyclable.GetType() == typeof(ClubDateViewsHolder) && this.Data[indexOfItemThatWantsToBeRecycled].data.data == null)
            {
                return true;
            }
            else if (potentiallyRecyclable.GetType() != typeof(ClubDateViewsHolder) && this.Data[indexOfItemThatWantsToBeRecycled].data.data != null)
            {
                return true;
            }
            return false;
        }
        
        public int GetPageCount()
        {
            // One more than the value CalcPageCount gives for the item prefab.
            return NumberFormatting.CalcPageCount(this._Params._itemPrefab.gameObject) + 1;
        }

        protected override void Awake()
        {
            // Data is created before base.Awake so it already exists when OSA's own initialisation
            // runs.
            this.Data = new SimpleDataHelper<ClubItemWrapper>(this, true);
            base.Awake();
        }
        
        protected override float UpdateItemSizeOnTwinPass(ClubItemViewsHolder item)
        {
            return item.Height;
        }

        protected override ClubItemViewsHolder CreateViewsHolder(int itemIndex)
        {
            // A date holder only when the entry exists and its data is null; unfilled slots get an
            // item holder.
            var model = this.Data[itemIndex].data;
            if (model != null && model.data == null)
            {
                var item = new ClubDateViewsHolder();
                item.Init(this._Params._datePrefab, this._Params.Content, itemIndex);
                return item;
            }
            else
            {
                var item = new ClubItemViewsHolder();
                item.Init(this._Params._itemPrefab, this._Params.Content, itemIndex);
                return item;
            }
        }
        
        
        /// <summary>
        /// Can be used to set the <see cref="SimpleDataHelper{TItem}.Count"/> / <see cref="SimpleDataHelper{TItem}.List"/> / individual items' properties, then call <see cref="OSA{P,TItemViewsHolder}.ResetItems(int)"/>
        /// <para>If your data is empty, it's ok to pass an empty list and call ResetItems(0)</para>
        /// </summary>
        /// <param name="itemsCount">The total number of items. Pass a value that you're sure is less than or equal to your current dataset's number of items</param>
        /// <param name="newItemsCollection"></param>
        public void SetDisp(int itemsCount, int index, IList<LobbyClubDataScroll.ClubEntry> newItemsCollection) 
        {
            this._viewLastIndex = index;
            // Update the model
            if (itemsCount == 0)
            {
                // A count of 0 clears every item and ignores newItemsCollection.
                this.Data.RemoveItems(0, this.Data.Count);
            }
            else
            {
                // Resizes to itemsCount: with 20 items and itemsCount 30, ten empty wrappers are
                // appended; with 30 and itemsCount 20, ten are removed from the end.
                int currentCount = this.Data.Count;
                if (currentCount < itemsCount)
                {
                    var list = new List<ClubItemWrapper>();
                    for (int i = currentCount; i < itemsCount; i++)
                    {
                        list.Add(new ClubItemWrapper());
                    }
                    this.Data.InsertItemsAtEnd(list);
                }
                else if(currentCount > itemsCount)
                {
                    this.Data.RemoveItemsFromEnd(currentCount - itemsCount);
                }

                // Writes the page at offset index, e.g. index 20 with 10 entries fills slots 20 to
                // 29, so index plus the collection's count must not exceed itemsCount.
                for (int i = 0; i < newItemsCollection.Count; ++i)
                {
                    this.Data[i + index].data = newItemsCollection[i];
                }
            }
            
            this.ResetItems(this.Data.Count, false, true);
            // Only a page written at index 0 scrolls back to the top; later pages keep the scroll
            // position.
            if (index == 0 && itemsCount > 0)
                this.ScrollTo(0, 0f, -1f);

            // The no-data object is visible only when itemsCount is 0.
            this._noDataGo.SetActive(itemsCount == 0);
        }

        [System.Serializable]
        public class MyParams : BaseParams // Contains references to UI prefab, and some additional params
        {
            public RectTransform _datePrefab;
            public RectTransform _itemPrefab;
            public override void InitIfNeeded(IOSA iOSA)
            {
                base.InitIfNeeded(iOSA);
                AssertValidWidthHeight(_datePrefab);
                AssertValidWidthHeight(_itemPrefab);
            }
        }
    }
}
