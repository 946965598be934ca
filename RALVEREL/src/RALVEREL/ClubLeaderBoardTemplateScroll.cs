/*
 * Drives a recycling OSA scroll list of club leaderboard template entries. SetDisp resizes the
 * data helper to a target count and copies a page of entries into it starting at an index, then
 * resets the views. OSA then calls CreateViewsHolder and UpdateViewsHolder for the rows it shows.
 * UpdateViewsHolder passes each row's entry to the ClubLeaderBoardTemplateItem on the row's root.
 * It also raises ViewLastIndex to the highest index displayed, which invokes onChangeLastIndex.
 * Awake must create Data before any of this runs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using Com.TheFallenGames.OSA.Core;
using Com.TheFallenGames.OSA.DataHelpers;
using Com.TheFallenGames.OSA.CustomParams;

namespace RALVEREL
{
    public class ClubLeaderBoardTemplateScroll : OSA<BaseParamsWithPrefab, ClubLeaderBoardTemplateScroll.ClubViewHolder>
    {
        #region Public properties
        // Helper that stores data and notifies the adapter when items count changes
        public SimpleDataHelper<ClubItem> Data { get; private set; }
        #endregion

        #region Private fields
        /// <summary>
        /// Empty-state object, made visible only when SetDisp receives a count of zero; it is
        /// checked with UnityExtensions.IsValid before use.
        /// </summary>
        [SerializeField] GameObject _noDataGo;

        /// <summary>
        /// Highest item index shown since the last SetDisp, which resets it to fromIdx.
        /// </summary>
        int _viewLastIndex = 0;
        /// <summary>
        /// Receives the new index whenever it is assigned through the property or either setter
        /// method; it may be null because every call uses ?.Invoke.
        /// </summary>
        public UnityAction<int> onChangeLastIndex;
        #endregion

        #region OSA implementation

        /// <summary>
        /// The setter invokes onChangeLastIndex even when the assigned value equals the current
        /// one.
        /// </summary>
        public int ViewLastIndex
        {
            get { return _viewLastIndex; }
            set
            {
                _viewLastIndex = value;
                onChangeLastIndex?.Invoke(_viewLastIndex);
            }
        }

        /// <summary>
        /// This getter and the two after it return the same field.
        /// </summary>
        public int GetViewLastIndexInternal()
        {
            return _viewLastIndex;
        }

        public int GetViewLastIndexRaw()
        {
            return _viewLastIndex;
        }

        public int GetViewLastIndexCopy()
        {
            return _viewLastIndex;
        }

        /// <summary>
        /// This setter and SetViewLastIndexRaw behave exactly like the ViewLastIndex property
        /// setter.
        /// </summary>
        public void SetViewLastIndexInternal(int value)
        {
            _viewLastIndex = value;
            onChangeLastIndex?.Invoke(_viewLastIndex);
        }

        public void SetViewLastIndexRaw(int value)
        {
            _viewLastIndex = value;
            onChangeLastIndex?.Invoke(_viewLastIndex);
        }

        /// <summary>
        /// All three accessors return the same Data helper instance, which stays null until Awake
        /// has run.
        /// </summary>
        public SimpleDataHelper<ClubItem> GetDataHelperInternal()
        {
            return Data;
        }

        public SimpleDataHelper<ClubItem> GetDataHelperAccessor()
        {
            return Data;
        }

        public SimpleDataHelper<ClubItem> GetDataHelperCopy()
        {
            return Data;
        }

        protected override void Awake()
        {
            // Data is created before base.Awake so the helper already exists when the base class
            // starts its own setup.
            Data = new SimpleDataHelper<ClubItem>(this, true);
            base.Awake();
        }

        //=============================================================================================
        // Start from index.
        //=============================================================================================
        public void SetDisp(int cnt, int fromIdx, IList<ClubEntry> list)
        {
            // The field is written directly, so onChangeLastIndex is not invoked here. The next
            // invocation comes from UpdateViewsHolder, and only for an index above fromIdx.
            _viewLastIndex = fromIdx;

            if (cnt == 0)
            {
                // A count of zero removes every item; list is not read in this case.
                Data.RemoveItems(0, Data.Count);
            }
            else
            {
                // Resizes the helper to exactly cnt items and keeps existing ClubItem objects at
                // the lower indices. For example, with Count 5 and cnt 8, three new items go to
                // indices 5 to 7; with cnt 3, two items are removed from the end.
                int curCnt = Data.Count;
                if (curCnt < cnt)
                {
                    for (int i = curCnt; i < cnt; i++)
                    {
                        Data.InsertOneAtEnd(new ClubItem());
                    }
                }
                else if (curCnt > cnt)
                {
                    Data.RemoveItemsFromEnd(curCnt - cnt);
                }

                // Writes list into indices fromIdx to fromIdx + list.Count - 1, so fromIdx +
                // list.Count must not exceed cnt. For example, with cnt 20, fromIdx 10 and 10
                // entries, indices 10 to 19 are filled, and indices 0 to 9 keep earlier data.
                for (int i = 0; i < list.Count; i++)
                    Data[i + fromIdx].data = list[i];
            }

            ResetItems(Data.Count, false, true);

            // Scrolls to the top only when loading from the start, so filling later pages keeps
            // the current scroll position.
            if (fromIdx == 0 && cnt > 0)
            {
                ScrollTo(0, 0);
            }

            if (UnityExtensions.IsValid(_noDataGo))
                _noDataGo.SetActive(cnt == 0);
        }
        // This is called initially, as many times as needed to fill the viewport, and on a resize (if you support resizing)
        // You should create and return a new item populated with data from your models at the given index
        // See also UpdateViewsHolder()
        protected override ClubViewHolder CreateViewsHolder(int itemIndex)
        {
            var instance = new ClubViewHolder();
            instance.Init(_Params.ItemPrefab, _Params.Content, itemIndex);

            return instance;
        }

        // This is where fetching and modification of actual item models data should occur
        protected override void UpdateViewsHolder(ClubViewHolder viewsHolder)
        {
            // Looks up the model by the row's item index; the row's update methods skip a null
            // ClubItem.
            viewsHolder.UpdateViews(Data[viewsHolder.ItemIndex]);

            // The index only ever rises here, so it tracks the furthest row displayed since the
            // last SetDisp.
            if (ViewLastIndex < viewsHolder.ItemIndex)
            {
                ViewLastIndex = viewsHolder.ItemIndex;
            }
        }

        /// <summary>
        /// All three page-count methods return the same result, computed by
        /// NumberFormatting.CalcPageCount from the item prefab's GameObject.
        /// </summary>
        public int GetPageCount()
        {
            return NumberFormatting.CalcPageCount(_Params.ItemPrefab.gameObject);
        }

        public int ComputeItemPageCount()
        {
            return NumberFormatting.CalcPageCount(_Params.ItemPrefab.gameObject);
        }

        public int ComputeItemPageTotal()
        {
            return NumberFormatting.CalcPageCount(_Params.ItemPrefab.gameObject);
        }
        #endregion

        #region Data model

        /// <summary>
        /// Pairs a club number with one template list packet; SetDisp copies these into ClubItem
        /// models.
        /// </summary>
        public class ClubEntry
        {
            public int clubNo;
            public ClubPackets.P_Club_TLB_Template_List_Data data;
        }

        /// <summary>
        /// Items appended by SetDisp start with a null entry until a list entry is copied into
        /// them.
        /// </summary>
        public class ClubItem
        {
            public ClubEntry data;
        }

        #endregion

        #region Views holder

        /// <summary>
        /// All eight methods on this holder are identical: each ignores a null model, fetches
        /// ClubLeaderBoardTemplateItem from root on every call and passes it the model's entry.
        /// </summary>
        public class ClubViewHolder : BaseItemViewsHolder
        {
            /// <summary>
            /// This is the one called by UpdateViewsHolder when the adapter refreshes a row.
            /// </summary>
            public void UpdateViews(ClubItem mod)
            {
                if (mod == null)
                    return;

                var item = root.GetComponent<ClubLeaderBoardTemplateItem>();
                item.SetDisp(mod.data);
            }

            public void BindItem(ClubItem mod)
            {
                if (mod == null)
                    return;

                var item = root.GetComponent<ClubLeaderBoardTemplateItem>();
                item.SetDisp(mod.data);
            }

            public void RefreshDisplay(ClubItem mod)
            {
                if (mod == null)
                    return;

                var item = root.GetComponent<ClubLeaderBoardTemplateItem>();
                item.SetDisp(mod.data);
            }

            public void ReplaceDisplayItems(ClubItem mod)
            {
                if (mod == null)
                    return;

                var item = root.GetComponent<ClubLeaderBoardTemplateItem>();
                item.SetDisp(mod.data);
            }

            public void ShowDisplayData(ClubItem mod)
            {
                if (mod == null)
                    return;

                var item = root.GetComponent<ClubLeaderBoardTemplateItem>();
                item.SetDisp(mod.data);
            }

            public void ApplyRowState(ClubItem mod)
            {
                if (mod == null)
                    return;

                var item = root.GetComponent<ClubLeaderBoardTemplateItem>();
                item.SetDisp(mod.data);
            }

            public void UpdateRowState(ClubItem mod)
            {
                if (mod == null)
                    return;

                var item = root.GetComponent<ClubLeaderBoardTemplateItem>();
                item.SetDisp(mod.data);
            }

            public void DisplayDataFallback(ClubItem mod)
            {
                if (mod == null)
                    return;

                var item = root.GetComponent<ClubLeaderBoardTemplateItem>();
                item.SetDisp(mod.data);
            }
        }
        #endregion
    }
}
