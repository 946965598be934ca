/*
 * Runs a recycling scroll list, built on OSA, of club members below an agent. Rows are
 * DownlineItemModel entries in a SimpleDataHelper created in Awake. Each views holder passes its
 * model's DownlineMemberInfo to an Item component on the prefab root. Three fill methods do the
 * same work in order: resize the model list to a total count, write one page of items starting at
 * startIndex, refresh the visible rows, optionally scroll on the first page, and toggle a no-data
 * object. UpdateViewsHolder keeps the highest bound index in ViewLastIndex and reports each rise
 * through onChangeLastIndex.
 */
using Com.TheFallenGames.OSA.Core;
using Com.TheFallenGames.OSA.CustomParams;
using Com.TheFallenGames.OSA.DataHelpers;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

namespace RALVEREL
{
    public class LobbyClubMemberDetailDownlineScroll : OSA<BaseParamsWithPrefab, LobbyClubMemberDetailDownlineScroll.DownlineItemViewsHolder>
    {
        /// <summary>
        /// The data for one row, which UpdateView passes unchanged to Item.SetDisp.
        /// </summary>
        public class DownlineMemberInfo
        {
            /// <summary>
            /// 정렬 기준
            /// </summary>
            public string orderField;

            /// <summary>
            /// 클럽번호
            /// </summary>
            public int clubNo;

            /// <summary>
            /// 정렬 기준 데이터
            /// </summary>
            public long orderFieldValue;

            /// <summary>
            /// 선택 유무
            /// </summary>
            public bool isSelect;

            /// <summary>
            /// 하부유저 유무
            /// </summary>
            public bool isDownline;

            /// <summary>
            /// 에이전트 이름
            /// </summary>
            public string agentName;

            /// <summary>
            /// 멤버 나머지 데이터
            /// </summary>
            public string alias;

            public PokerPackets2.P_CLUB_USER_DATA member;
            public UnityAction<long, bool> onChangeSelect;
            public AgentLevel agentType;
        }

        /// <summary>
        /// data stays null until a fill method writes it, so rows added by resizing carry no member
        /// until their page is filled.
        /// </summary>
        public class DownlineItemModel
        {
            public LobbyClubMemberDetailDownlineScroll.DownlineMemberInfo data;
        }

        /// <summary>
        /// The prefab root must carry a subclass of this, because UpdateView finds it with
        /// GetComponent on every bind.
        /// </summary>
        public abstract class Item : MonoBehaviour
        {
            public abstract void SetDisp(DownlineMemberInfo data);
        }

        public class DownlineItemViewsHolder : BaseItemViewsHolder
        {
            /// <summary>
            /// A null model leaves the row as it was, with no call to SetDisp.
            /// </summary>
            public void UpdateView(DownlineItemModel model)
            {

                if (model == null)
                {
                    return;
                }
                root.GetComponent<Item>().SetDisp(model.data);
            }
        }

        protected override void Awake()
        {
            // Data is assigned before base.Awake runs.
            Data = new SimpleDataHelper<DownlineItemModel>(this, true);
            base.Awake();
        }

        /// <summary>
        /// The one backing instance returned by Data, GetDataHelper, GetDataHelperAlt and
        /// GetItemsHelper, so all four act on the same list.
        /// </summary>
        private SimpleDataHelper<DownlineItemModel> aut;

        /// <summary>
        /// The empty state differs by method: ApplyItemsWithScrollReset shows this object when
        /// count is 1, and the other fill methods show it when count is 0.
        /// </summary>
        [SerializeField] GameObject _noDataGo = null;

        public SimpleDataHelper<DownlineItemModel> Data
        {
            get { return aut; }
            private set { aut = value; }
        }

        /// <summary>
        /// Raised by the ViewLastIndex setter and the
        /// Update/Assign/SetLastIndexValue/Reset/SetViewLastIndex methods. Fill methods write
        /// _viewLastIndex directly and do not raise it.
        /// </summary>
        public UnityAction<int> onChangeLastIndex = null;

        private int _viewLastIndex = 0;

        protected override DownlineItemViewsHolder CreateViewsHolder(int itemIndex)
        {
            var instance = new DownlineItemViewsHolder();

            // Instantiates the prefab under Content for the given item index.
            instance.Init(_Params.ItemPrefab, _Params.Content, itemIndex);

            return instance;
        }

        /// <summary>
        /// GetPageCount and ComputePageCount return the same value as this.
        /// </summary>
        public int CalculatePageCount() => NumberFormatting.CalcPageCount(_Params.ItemPrefab.gameObject);

        /// <summary>
        /// Model indices cover the whole list, so the list must hold at least startIndex +
        /// items.Count entries or the indexer fails. Copying starts at items[1], so items[0] is
        /// never written. Example: startIndex 20 with 10 items writes Data[21] through Data[29],
        /// and Data[20] keeps its earlier value.
        /// </summary>
        public void ApplyItemsWithScrollReset(int count, int startIndex, IList<LobbyClubMemberDetailDownlineScroll.DownlineMemberInfo> items)
        {
            // 현재 보고있는 다음 페이지 저장
            _viewLastIndex = startIndex;

            // Zero removes every entry, including index 0.
            if (count == 0)
            {
                // 필요 없으니 비우기
                Data.RemoveItems(0, GetDataHelperAlt().Count, true);
            }

            else
            {
                var currentCount = GetDataHelper().Count;

                // Enough size?
                if (currentCount < count)
                {
                    // Add more
                    List<LobbyClubMemberDetailDownlineScroll.DownlineItemModel> newItems = new List<LobbyClubMemberDetailDownlineScroll.DownlineItemModel>();
                    for (int i = currentCount; i < count; i += 1)
                    {
                        LobbyClubMemberDetailDownlineScroll.DownlineItemModel item = new LobbyClubMemberDetailDownlineScroll.DownlineItemModel();
                        newItems.Add(item);
                    }
                    // Passes true as the second argument, while SetDisp passes false.
                    GetItemsHelper().InsertItemsAtEnd(newItems, true);
                }
                else if (currentCount > count)
                {
                    // Remove some
                    GetDataHelper().RemoveItemsFromEnd(currentCount - count, false);
                }

                // Update all (1 부터 시작)
                for (int i = 1; i < items.Count; i += 1)
                {
                    Data[i + startIndex].data = items[i];
                    // Only rows currently on screen are rebound. Off-screen rows pick up the new
                    // data later through UpdateViewsHolder.
                    ForceUpdateViewsHolderIfVisible(i + startIndex);
                }
            }

            // 이전 페이지 스크롤잡기
            if (startIndex == 0 && count > 1)
            {
                // Runs only for the first page, and only when more than one row exists.
                ScrollTo(1, 1298f, 991f);
            }

            _noDataGo.SetActive(count == 1);
        }

        public SimpleDataHelper<LobbyClubMemberDetailDownlineScroll.DownlineItemModel> GetDataHelper()
        {
            return aut;
        }

        public SimpleDataHelper<LobbyClubMemberDetailDownlineScroll.DownlineItemModel> GetDataHelperAlt()
        {
            return aut;
        }

        public SimpleDataHelper<LobbyClubMemberDetailDownlineScroll.DownlineItemModel> GetItemsHelper()
        {
            return aut;
        }

        public int ViewLastIndex
        {
            get { return _viewLastIndex; }
            set { _viewLastIndex = value; if (onChangeLastIndex != null) onChangeLastIndex(_viewLastIndex); }
        }

        /// <summary>
        /// Reads the value without raising onChangeLastIndex. GetLastIndex does the same.
        /// </summary>
        public int GetViewLastIndex()
        {
            return _viewLastIndex;
        }

        public int GetPageCount()
        {
            return NumberFormatting.CalcPageCount(_Params.ItemPrefab.gameObject);
        }

        /// <summary>
        /// ViewLastIndex only rises here, until a fill method resets it to its startIndex. Example:
        /// after a fill with startIndex 0, binding rows 0 to 7 raises it one step at a time to 7,
        /// and each rise fires onChangeLastIndex.
        /// </summary>
        protected override void UpdateViewsHolder(DownlineItemViewsHolder viewsHolder)
        {
            viewsHolder.UpdateView(Data[viewsHolder.ItemIndex]);
            if (ViewLastIndex < viewsHolder.ItemIndex)
            {
                ViewLastIndex = viewsHolder.ItemIndex;
            }
        }

        public int ComputePageCount()
        {
            return NumberFormatting.CalcPageCount(_Params.ItemPrefab.gameObject);
        }

        public int GetLastIndex()
        {
            return _viewLastIndex;
        }

        /// <summary>
        /// Sets the value and notifies, exactly like the ViewLastIndex setter.
        /// </summary>
        public void UpdateLastIndex(int value)
        {
            _viewLastIndex = value;
            if (onChangeLastIndex != null) onChangeLastIndex(_viewLastIndex);
        }

        /// <summary>
        /// Same effect as UpdateLastIndex.
        /// </summary>
        public void AssignLastIndex(int value)
        {
            _viewLastIndex = value;
            if (onChangeLastIndex != null) onChangeLastIndex(_viewLastIndex);
        }

        /// <summary>
        /// Index 0 is treated as a row to keep. With count 0, every entry after index 0 is removed
        /// and index 0 stays. Unlike ApplyItemsWithScrollReset, copying starts at items[0].
        /// Example: startIndex 10 with 5 items writes Data[10] through Data[14].
        /// </summary>
        public void ApplyItemsKeepHeader(int count, int startIndex, IList<LobbyClubMemberDetailDownlineScroll.DownlineMemberInfo> items)
        {
            // 현재 보고있는 다음 페이지 저장
            _viewLastIndex = startIndex;

            if (count == 0)
            {
                // 필요 없으니 비우기
                if (GetDataHelper().Count > 1)
                    GetDataHelper().RemoveItems(1, GetDataHelper().Count - 1, true);
            }

            else
            {
                var currentCount = GetDataHelper().Count;

                // Enough size?
                if (currentCount < count)
                {
                    // Add more
                    List<LobbyClubMemberDetailDownlineScroll.DownlineItemModel> newItems = new List<LobbyClubMemberDetailDownlineScroll.DownlineItemModel>();

                    for (int i = currentCount; i < count; i += 1)
                    {
                        LobbyClubMemberDetailDownlineScroll.DownlineItemModel item = new LobbyClubMemberDetailDownlineScroll.DownlineItemModel();
                        newItems.Add(item);
                    }
                    GetItemsHelper().InsertItemsAtEnd(newItems, false);
                }
                else if (currentCount > count)
                {
                    // Remove some
                    Data.RemoveItemsFromEnd(currentCount - count, true);
                }

                // Update all
                for (int i = 0; i < items.Count; i += 1)
                {
                    Data[i + startIndex].data = items[i];
                    ForceUpdateViewsHolderIfVisible(i + startIndex);
                }
            }

            // 이전 페이지 스크롤잡기
            if (startIndex == 0 && count > 0)
            {
                ScrollTo(1, 479f, 695f);
            }

            _noDataGo.SetActive(count == 0);
        }

        /// <summary>
        /// Clears every entry on count 0. A first page scrolls back to item 0 rather than item 1.
        /// </summary>
        public void SetDisp(int count, int startIndex, IList<LobbyClubMemberDetailDownlineScroll.DownlineMemberInfo> items)
        {
            // 현재 보고있는 다음 페이지 저장
            _viewLastIndex = startIndex;

            if (count == 0)
            {
                // 필요 없으니 비우기
                Data.RemoveItems(0, Data.Count, false);
            }

            else
            {
                var currentCount = Data.Count;

                // Enough size?
                if (currentCount < count)
                {
                    // Add more
                    List<LobbyClubMemberDetailDownlineScroll.DownlineItemModel> newItems = new List<LobbyClubMemberDetailDownlineScroll.DownlineItemModel>();
                    for (int i = currentCount; i < count; i++)
                    {
                        LobbyClubMemberDetailDownlineScroll.DownlineItemModel item = new LobbyClubMemberDetailDownlineScroll.DownlineItemModel();
                        newItems.Add(item);
                    }
                    // New entries are empty models, filled by the loop below only within the range
                    // startIndex to startIndex + items.Count - 1.
                    Data.InsertItemsAtEnd(newItems, false);
                }
                else if (currentCount > count)
                {
                    // Remove some
                    Data.RemoveItemsFromEnd(currentCount - count, false);
                }

                // Update all
                for (int i = 0; i < items.Count; i++)
                {
                    Data[i + startIndex].data = items[i];
                    ForceUpdateViewsHolderIfVisible(i + startIndex);
                }
            }

            if (startIndex == 0 && count > 0)
            {
                // Scrolls to item 0 with offset 0.
                ScrollTo(0, 0f, -1f);
            }

            _noDataGo.SetActive(count == 0);
        }

        /// <summary>
        /// Same effect as UpdateLastIndex.
        /// </summary>
        public void SetLastIndexValue(int value)
        {
            _viewLastIndex = value;
            if (onChangeLastIndex != null) onChangeLastIndex(_viewLastIndex);
        }

        /// <summary>
        /// Sets the given value, not a fixed reset value, and notifies.
        /// </summary>
        public void ResetLastIndex(int value)
        {
            _viewLastIndex = value;
            if (onChangeLastIndex != null) onChangeLastIndex(_viewLastIndex);
        }

        /// <summary>
        /// Same effect as UpdateLastIndex.
        /// </summary>
        public void SetViewLastIndex(int value)
        {
            _viewLastIndex = value;
            if (onChangeLastIndex != null) onChangeLastIndex(_viewLastIndex);
        }
    }
}
