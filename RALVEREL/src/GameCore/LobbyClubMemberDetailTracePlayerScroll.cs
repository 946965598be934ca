/*
 * Shows a recycled, paged list of club games through OSA. Models live in a SimpleDataHelper
 * created in Awake. UpdateViewsHolder binds the model at each item index and raises ViewLastIndex
 * to the highest index bound so far. The three fill methods share one pattern: grow the list with
 * empty items or trim it from the end until it holds count items, write newItems into the slots
 * starting at start, then rebuild views and toggle the no-data object. This lets callers add pages
 * to one list without resetting the scroll position.
 */
using System.Collections.Generic;
using Com.TheFallenGames.OSA.Core;
using Com.TheFallenGames.OSA.DataHelpers;
using Com.TheFallenGames.OSA.CustomParams;
using UnityEngine;
using RALVEREL;
using UnityEngine.Events;

namespace RALVEREL
{
    public class LobbyClubMemberDetailTracePlayerScroll : OSA<BaseParamsWithPrefab, LobbyClubMemberDetailTracePlayerScroll.ClubGameItemViewsHolder>
    {
        /// <summary>
        /// Pairs one game's packet data with the club number that SetDisp needs.
        /// </summary>
        public class ClubGameEntry
        {
            public ClubPackets._s_club_game_data data;
            public int clubNo;
        }

        /// <summary>
        /// A slot kept across fills; only its data reference is swapped.
        /// </summary>
        public class ClubGameItem
        {
            public ClubGameEntry data;
        }

        public class ClubGameItemViewsHolder : BaseItemViewsHolder
        {
            /// <summary>
            /// A null item or entry leaves the view as it last was. Slots appended by the fill
            /// methods have no entry until they are written, so they take this return.
            /// </summary>
            public void BindClubEntry(ClubGameItem item)
            {
                if ((item == null) || (item.data == null))
                    return;
                
                // The prefab root must carry Lobby_Club_Game_List_Item; otherwise GetComponent
                // returns null and SetDisp throws.
                root.GetComponent<Lobby_Club_Game_List_Item>().SetDisp(item.data.clubNo, item.data.data);
            }

            /// <summary>
            /// This and every following binder behave the same as BindClubEntry; this class itself
            /// calls only DisplayClubEntry.
            /// </summary>
            public void RefreshClubEntry(ClubGameItem item)
            {
                if ((item == null) || (item.data == null))
                    return;

                root.GetComponent<Lobby_Club_Game_List_Item>().SetDisp(item.data.clubNo, item.data.data);
            }

            public void ApplyClubEntry(ClubGameItem item)
            {
                if ((item == null) || (item.data == null))
                    return;

                root.GetComponent<Lobby_Club_Game_List_Item>().SetDisp(item.data.clubNo, item.data.data);
            }

            public void ReapplyClubEntry(ClubGameItem item)
            {
                if ((item == null) || (item.data == null))
                    return;
                
                root.GetComponent<Lobby_Club_Game_List_Item>().SetDisp(item.data.clubNo, item.data.data);
            }

            public void UpdateClubEntry(ClubGameItem item)
            {
                if ((item == null) || (item.data == null))
                    return;

                root.GetComponent<Lobby_Club_Game_List_Item>().SetDisp(item.data.clubNo, item.data.data);
            }

            public void RenderClubEntry(ClubGameItem item)
            {
                if ((item == null) || (item.data == null))
                    return;

                root.GetComponent<Lobby_Club_Game_List_Item>().SetDisp(item.data.clubNo, item.data.data);
            }

            public void PaintClubEntry(ClubGameItem item)
            {
                if ((item == null) || (item.data == null))
                    return;

                root.GetComponent<Lobby_Club_Game_List_Item>().SetDisp(item.data.clubNo, item.data.data);
            }

            public void LoadClubEntry(ClubGameItem item)
            {
                if ((item == null) || (item.data == null))
                    return;
                
                root.GetComponent<Lobby_Club_Game_List_Item>().SetDisp(item.data.clubNo, item.data.data);
            }

            public void FillClubEntry(ClubGameItem item)
            {
                if ((item == null) || (item.data == null))
                    return;

                root.GetComponent<Lobby_Club_Game_List_Item>().SetDisp(item.data.clubNo, item.data.data);
            }

            public void DisplayClubEntry(ClubGameItem item)
            {
                if ((item == null) || (item.data == null))
                    return;

                root.GetComponent<Lobby_Club_Game_List_Item>().SetDisp(item.data.clubNo, item.data.data);
            }

            public void DrawClubEntry(ClubGameItem item)
            {
                if ((item == null) || (item.data == null))
                    return;

                root.GetComponent<Lobby_Club_Game_List_Item>().SetDisp(item.data.clubNo, item.data.data);
            }

            public void ComposeClubEntry(ClubGameItem item)
            {
                if ((item == null) || (item.data == null))
                    return;

                root.GetComponent<Lobby_Club_Game_List_Item>().SetDisp(item.data.clubNo, item.data.data);
            }

            public void PresentClubEntry(ClubGameItem item)
            {
                if ((item == null) || (item.data == null))
                    return;

                root.GetComponent<Lobby_Club_Game_List_Item>().SetDisp(item.data.clubNo, item.data.data);
            }

            public void AssignClubEntry(ClubGameItem item)
            {
                if ((item == null) || (item.data == null))
                    return;
                
                root.GetComponent<Lobby_Club_Game_List_Item>().SetDisp(item.data.clubNo, item.data.data);
            }
        }

        /// <summary>
        /// The page count comes from the item prefab's GameObject through
        /// NumberFormatting.CalcPageCount; ComputePageCount, CountPagesForPrefab and CountPageItems
        /// compute the same value.
        /// </summary>
        public int GetPageCount()
        {
            var ccd = _Params.ItemPrefab.gameObject;
            return NumberFormatting.CalcPageCount(ccd);
        }

        /// <summary>
        /// Shown when a fill leaves the list empty.
        /// </summary>
        [SerializeField]
        private GameObject _noDataGo = default;

        // Helper that stores data and notifies the adapter when items count changes
        // Can be iterated and can also have its elements accessed by the [] operator
        SimpleDataHelper<ClubGameItem> _Data;
        public SimpleDataHelper<ClubGameItem> Data { get { return _Data; } }

        /// <summary>
        /// The highest item index bound since the last fill. The fill methods reset it to start by
        /// writing the field directly, so that reset does not fire onChangeLastIndex.
        /// </summary>
        int _viewLastIndex;

        public UnityAction<int> onChangeLastIndex;
        
        public int ViewLastIndex
        {
            get { return _viewLastIndex; }
            // Fires on every assignment, even when the value is unchanged.
            set
            {
                _viewLastIndex = value;
                onChangeLastIndex?.Invoke(_viewLastIndex);
            }
        }

        public int GetViewLastIndex()
        {
            return _viewLastIndex;
        }

        public int ComputePageCount()
        {
            var ccd = _Params.ItemPrefab.gameObject;
            return NumberFormatting.CalcPageCount(ccd);
        }
        
        public int CountPagesForPrefab()
        {
            var ccd = _Params.ItemPrefab.gameObject;
            return NumberFormatting.CalcPageCount(ccd);
        }

        public int CountPageItems()
        {
            var ccd = _Params.ItemPrefab.gameObject;
            return NumberFormatting.CalcPageCount(ccd);
        }

        protected override void UpdateViewsHolder(ClubGameItemViewsHolder newOrRecycled)
        {
            newOrRecycled.DisplayClubEntry(Data[newOrRecycled.ItemIndex]);
           
            // The value only rises here. Example: after a fill with start=20, binding index 25
            // raises it to 25 and fires the callback; binding 22 afterwards changes nothing.
            if (ViewLastIndex < newOrRecycled.ItemIndex)
                ViewLastIndex = newOrRecycled.ItemIndex;
        }

        protected override ClubGameItemViewsHolder CreateViewsHolder(int itemIndex)
        {
            var instance = new ClubGameItemViewsHolder();
            // The views holder is built from the prefab under the content parent, using the given
            // index.
            instance.Init(_Params.ItemPrefab, _Params.Content, itemIndex, true, true);
            return instance;
        }
        
        public SimpleDataHelper<ClubGameItem> GetItemsHelper()
        {
            return _Data;
        }
        
        public SimpleDataHelper<ClubGameItem> GetDataHelper()
        {
            return _Data;
        }

        protected override void Awake()
        {
            // At this point, the list is not yet populated with models. The Start() method will be called afterwards
            _Data = new SimpleDataHelper<ClubGameItem>(this, true);

            base.Awake(); // Must call this!
        }

        /// <summary>
        /// start + newItems.Count must not exceed count, or the indexer goes out of range. Example:
        /// 20 items, count=30, start=20 and 10 entries: 10 empty slots are appended and indices
        /// 20–29 are written. Items below start keep their old entries.
        /// </summary>
        public void ReplaceItems(int count, int start, IList<ClubGameEntry> newItems)
        {
            _viewLastIndex = start;
            // 리스트 초기화
            if (count == 0)
            {
                // With count 0 the list is cleared and newItems is ignored.
                GetItemsHelper().RemoveItems(0, GetItemsHelper().Count, true);
            }
            else
            {
                // 줄어든 경우 삭제
                var cc = Data.Count;
                if (cc < count)
                {
                    // Appended slots stay empty until the write loop below reaches them.
                    for (int i = cc; i < count; i++)
                    {
						var g = new ClubGameItem()
						{
						};
						Data.InsertOneAtEnd(g, false);
					}
                }
                else if (cc > count)
                {
                    // Extra items are trimmed from the end, so the slots from 0 to count-1 keep
                    // their identity.
                    GetDataHelper().RemoveItemsFromEnd(cc - count, true);
                }

                for (int i = 0; i < newItems.Count; ++i)
                {
                    // Do not call data.ResetItems! Otherwise the scroll view could reset its position.
                    // We just modify the existing data to create the illusion of getting new data
                    GetItemsHelper()[i + start].data = newItems[i];
                }

            }

            // The views are rebuilt for the new count. The fill methods differ mainly in the flags
            // passed here and to the insert and remove calls.
            ResetItems(Data.Count, true, true);

            // The list scrolls only when the first page (start 0) is loaded and is non-empty.
            if (start == 0 && count > 0)
            {
                ScrollTo(0, 1887f, 487f);
            }

            _noDataGo.SetActive(count == 0);
        }

        /// <summary>
        /// Same steps as ReplaceItems, but false is passed to every insert, remove and reset, and
        /// the scroll goes to item 0 with its own arguments.
        /// </summary>
        public void SetDisp(int count, int start, IList<ClubGameEntry> newItems)
        {
            _viewLastIndex = start;
            // 리스트 초기화
            if (count == 0)
            {
                Data.RemoveItems(0, Data.Count, false);
            }
            else
            {
                // 줄어든 경우 삭제
                var cc = Data.Count;
                if (cc < count)
                {
                    for (int i = cc; i < count; i++)
                    {
						var g = new ClubGameItem()
						{
						};
						Data.InsertOneAtEnd(g, false);
					}
                }
                else if (cc > count)
                {
                    Data.RemoveItemsFromEnd(cc - count, false);
                }
                for (int i = 0; i < newItems.Count; ++i)
                {
                    // Do not call data.ResetItems! Otherwise the scroll view could reset its position.
                    // We just modify the existing data to create the illusion of getting new data
                    Data[i + start].data = newItems[i];
                }

            }

            ResetItems(Data.Count, false, true);

            if (start == 0 && count > 0)
            {
                ScrollTo(0, 0f, -1f);
            }

            _noDataGo.SetActive(count == 0);
        }

        /// <summary>
        /// Same resizing as the others, but the write loop begins at newItems[1]. Slot start
        /// therefore keeps its previous entry, or stays empty if it was just appended.
        /// </summary>
        public void SetDispSkippingFirst(int count, int start, IList<ClubGameEntry> newItems)
        {
            _viewLastIndex = start;
            // 리스트 초기화
            if (count == 0)
            {
                Data.RemoveItems(0, GetItemsHelper().Count, false);
            }
            else
            {
                // 줄어든 경우 삭제
                var cc = GetItemsHelper().Count;
                if (cc < count)
                {
                    for (int i = cc; i < count; i++)
                    {
                        var g = new ClubGameItem()
                        {
                        };
                        GetDataHelper().InsertOneAtEnd(g, true);
                    }
                }
                else if (cc > count)
                {
                    GetDataHelper().RemoveItemsFromEnd(cc - count, true);
                }
                // Example: start=0 with five entries writes slots 1 to 4.
                for (int i = 1; i < newItems.Count; ++i)// 기존 자료로 UI Update
                {
                    // Do not call data.ResetItems! Otherwise the scroll view could reset its position.
                    // We just modify the existing data to create the illusion of getting new data
                    GetItemsHelper()[i + start].data = newItems[i];
                }

            }

            ResetItems(Data.Count, true, false);

            // This scroll needs at least two items and targets item 1.
            if (start == 0 && count > 1)
            {
                ScrollTo(1, 1624f, 1233f);
            }

            // The no-data object is shown only when count is exactly 1; a count of 0 hides it.
            _noDataGo.SetActive(count == 1);
        }
    }
}
