using Com.TheFallenGames.OSA.Core;
using Com.TheFallenGames.OSA.DataHelpers;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
namespace RALVEREL
{
    /// <summary>
    /// Union club list. The item count matches the server total up front, and pages arriving later
    /// fill the empty slots.
    /// </summary>
    public class LobbyClubUnionClubListScroll : OSA<Com.TheFallenGames.OSA.CustomParams.BaseParamsWithPrefab, LobbyClubUnionClubListScroll.UnionClubViewsHolder>
    {
        #region inspector
        [SerializeField] GameObject _noDataGo;
        #endregion inspector

        // Intentionally hiding (v2) base Data property, to allow customizing it, if needed
        // Don't do it if you don't actually want to use the base Data
        public SimpleDataHelper<ClubListItem> Data { get; private set; }

        public UnityAction<int> onChangeLastIndex;
        /// <summary>
        /// Highest item index bound so far; through the property, growth is reported via
        /// onChangeLastIndex.
        /// </summary>
        int _viewLastIndex;
        #region Init - Use Start instead, if you don't want to init things in this OSA subclass' scene context and not in order

        // Awake is the first Monobehaviour method, followed by OnEnable, then Start
        // (This class extends OSA, which extends MonoBehaviour)
        protected override void Awake()
        {
            // Awake is called even before the first Inspector update, which means the controller might not be set yet.
            // We can make the Data member point to that controller without them being linked in the Inspector
            Data = new SimpleDataHelper<ClubListItem>(this);

            // After this call, the adapter initializes its internal components and gets ready to be used.
            // OnBindViewsHolderWantsToShow will start being called from now on
            base.Awake();
        }

        #endregion


        #region Adapter Overrides

        /// <summary>
        /// 최조 셋팅 시 한번만 호출하시면됩니다.
        /// </summary>
        /// <param name="totalCount">총 서버에서 받은 총 카운트</param>
        /// <param name="lastIndex">last index는 총 카운트 0부터 - 1 / letRead 설정 값</param>
        /// <param name="obs">obs - data</param>
        public void SetDisp(int totalCount, int lastIndex, IList<ClubEntry> obs)
        {
            // Written to the field directly, so setting a page does not fire onChangeLastIndex.
            _viewLastIndex = lastIndex;
            if (totalCount == 0)//Count == 0이면 OSA Clear가 불리고 있지도 않으면서 OSA로부터 OnDataRemoved 콜백을 받는 버그가 있어서, 이렇게 함
            {
                Data.RemoveItems(0, Data.Count);
            }
            else
            {
                var curCount = Data.Count;
                // Grow or shrink to exactly totalCount. For example, with 20 items and a total of
                // 35, 15 empty items are appended so the scroll spans the full server list.
                if (curCount < totalCount)
                {
                    var plusCount = totalCount - curCount;
                    List<ClubListItem> bindDataList = new List<ClubListItem>();
                    for (int i = curCount; i < totalCount; i++)
                    {
                        bindDataList.Add(new ClubListItem());
                    }
                    Data.InsertItemsAtEnd(bindDataList);
                }
                else if (curCount > totalCount)
                {
                    var remCount = curCount - totalCount;
                    Data.RemoveItemsFromEnd(remCount);
                }

                // obs fills slots from lastIndex onward; lastIndex 20 with 10 entries fills 20 to
                // 29. lastIndex plus obs.Count must stay within totalCount.
                for (int i = 0; i < obs.Count; i++)
                {
                    Data[i + lastIndex].data = obs[i];
                    ForceUpdateViewsHolderIfVisible(i + lastIndex);
                }
            }
            // Jump to the top only for the first page, so loading later pages doesn't move the
            // view.
            if(lastIndex == 0 && totalCount > 0)
                ScrollTo(0, 0f, -1f);
            // The no-data object is shown only when the server reports zero clubs.
            _noDataGo.SetActive(totalCount == 0);
        }
        public int ViewLastIndex
        {
            get => _viewLastIndex;
            set
            {
                _viewLastIndex = value;
                onChangeLastIndex?.Invoke(_viewLastIndex);
            }
        }
        // This is called initially, as many times as needed to fill the viewport,
        // and anytime the viewport's size grows (if it can show more items than before)
        // You should create a new list item here and maintain a reference to it in the ItemViewsHolder.
        protected override UnionClubViewsHolder CreateViewsHolder(int model)
        {
            var instance = new UnionClubViewsHolder();

            instance.Init(_Params.ItemPrefab, _Params.Content, model, true, true);

            return instance;
        }

        // This is called anytime a previously invisible item become visible, or after it's created,
        // or when anything that requires a refresh happens
        // Here you bind the data from the model to the item's views
        // *For the method's full description check the base implementation
        protected override void UpdateViewsHolder(UnionClubViewsHolder newOrRecycled)
        {
            // Unfilled slots hold a ClubListItem whose data is null; that null reaches SetDisp.
            newOrRecycled.UpdateViews(Data[newOrRecycled.ItemIndex]);

            // Only ever raised, so scrolling back never lowers it; the setter notifies listeners.
            if (ViewLastIndex < newOrRecycled.ItemIndex)
                ViewLastIndex = newOrRecycled.ItemIndex;

        }
        #endregion
        public int GetPageCount()
        {
            return NumberFormatting.CalcPageCount(_Params.ItemPrefab.gameObject);
        }
        #region Data
        #region ClubListItem
        public class ClubEntry
        {
            public int clubNo;
            public bool isMaster;
            public ClubPackets._s_union_club_data data;
        }
        public class ClubListItem
        {
            public ClubEntry data;
        }
        #endregion

        #region UnionClubViewsHolder
        public class UnionClubViewsHolder : Com.TheFallenGames.OSA.Core.BaseItemViewsHolder
        {
            /* Method that should update the views based on the models bound to them*/
            public void UpdateViews(ClubListItem model)
            {
                if (model == null) return;

                // Every item prefab root must carry a LobbyClubUnionClubListItem.
                root.GetComponent<LobbyClubUnionClubListItem>().SetDisp(model.data);
            }
        }
        #endregion
        #endregion
    }
}
