/*
 * An OSA virtualized list of club union data rows. SetDisp resizes the model list to the server's
 * total count and fills only the records received at startIndex, so rows whose page has not
 * arrived keep null data. UpdateViewsHolder binds each holder as it scrolls into view and raises
 * ViewLastIndex, which fires onChangeLastIndex; the owner can use that to request further pages.
 * Data is created in Awake and is used by every other member.
 */
using Com.TheFallenGames.OSA.Core;
using Com.TheFallenGames.OSA.CustomParams;
using Com.TheFallenGames.OSA.DataHelpers;
using UnityEngine;
using UnityEngine.Events;

namespace RALVEREL
{
    public class LobbyClubUnionDataScroll : OSA<BaseParamsWithPrefab, LobbyClubUnionDataScroll.UnionDataViewsHolder>
    {
        public class UnionDataEntry
        {
            public int clubNo;
            public ClubPackets.P_Union_Data club;
        }

        public class UnionDataModel
        {
            public UnionDataEntry data;
        }

        /// <summary>
        /// All six view methods behave the same: a null model is skipped, and otherwise the model's
        /// data, which may still be null, goes to the LobbyClubUnionDataItem on root.
        /// UpdateViewsHolder uses SetDispInfo.
        /// </summary>
        public class UnionDataViewsHolder : BaseItemViewsHolder
        {
            public void UpdateItemView(UnionDataModel model)
            {
                if (model == null)
                {
                    return;
                }

                root.GetComponent<LobbyClubUnionDataItem>().SetDisp(model.data);
            }

            public void RefreshItemView(UnionDataModel model)
            {
                if (model == null)
                {
                    return;
                }

                root.GetComponent<LobbyClubUnionDataItem>().SetDisp(model.data);
            }

            public void BindItemView(UnionDataModel model)
            {
                if (model == null)
                {
                    return;
                }

                root.GetComponent<LobbyClubUnionDataItem>().SetDisp(model.data);
            }

            public void ApplyItemView(UnionDataModel model)
            {
                if (model == null)
                {
                    return;
                }

                root.GetComponent<LobbyClubUnionDataItem>().SetDisp(model.data);
            }

            public void ShowItemView(UnionDataModel model)
            {
                if (model == null)
                {
                    return;
                }

                root.GetComponent<LobbyClubUnionDataItem>().SetDisp(model.data);
            }

            public void SetDispInfo(UnionDataModel model)
            {
                if (model == null)
                {
                    return;
                }

                root.GetComponent<LobbyClubUnionDataItem>().SetDisp(model.data);
            }
        }

        /// <summary>
        /// Shown only when the total count is 0.
        /// </summary>
        [SerializeField] private GameObject _noDataGo;

        public SimpleDataHelper<UnionDataModel> Data { get; private set; }
        /// <summary>
        /// Fired by the ViewLastIndex setter each time it is set.
        /// </summary>
        public UnityAction<int> onChangeLastIndex;
        /// <summary>
        /// SetDisp writes this field directly, which resets it without firing onChangeLastIndex.
        /// </summary>
        private int _viewLastIndex;

        public void SetDisp(int totalCount, int startIndex, System.Collections.Generic.IList<UnionDataEntry> newDatas)
        {
            _viewLastIndex = startIndex;

            // A total of 0 removes every row.
            if (totalCount == 0)
            {
                Data.RemoveItems(0, Data.Count);
            }
            else
            {
                int currentCount = Data.Count;

                // The list grows with blank models or shrinks from the end to match the total. For
                // example, 20 rows and a total of 50 add 30 blanks; 50 rows and a total of 20
                // remove 30.
                if (currentCount < totalCount)
                {
                    System.Collections.Generic.List<UnionDataModel> newRows = new System.Collections.Generic.List<UnionDataModel>();
                    for (int i = currentCount; i < totalCount; i++)
                    {
                        newRows.Add(new UnionDataModel());
                    }

                    Data.InsertItemsAtEnd(newRows);
                }
                else if (currentCount > totalCount)
                {
                    Data.RemoveItemsFromEnd(currentCount - totalCount);
                }

                // Each record goes to row startIndex + i, so startIndex plus the number of records
                // must not exceed totalCount. Visible rows are refreshed by force, because their
                // holders are already bound and would otherwise keep showing old data.
                for (int i = 0; i < newDatas.Count; i++)
                {
                    Data[i + startIndex].data = newDatas[i];

                    ForceUpdateViewsHolderIfVisible(i + startIndex);
                }
            }

            // A fresh first page scrolls back to the top.
            if (startIndex == 0 && totalCount > 0)
            {
                ScrollTo(0, 0, -1);
            }

            _noDataGo.SetActive(totalCount == 0);
        }

        protected override void UpdateViewsHolder(UnionDataViewsHolder newOrRecycled)
        {
            newOrRecycled.SetDispInfo(Data[newOrRecycled.ItemIndex]);

            // Only moves forward, so the event fires only when a higher index than before is
            // bound.
            if (ViewLastIndex < newOrRecycled.ItemIndex)
            {
                ViewLastIndex = newOrRecycled.ItemIndex;
            }
        }

        protected override void Awake()
        {
            // Keep this before base.Awake; Data is assigned nowhere else in this class.
            Data = new SimpleDataHelper<UnionDataModel>(this, true);
            base.Awake();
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

        /// <summary>
        /// Rows per page are worked out from the item prefab by CalcPageCount.
        /// </summary>
        public int GetPageCount()
        {
            return NumberFormatting.CalcPageCount(_Params.ItemPrefab.gameObject);
        }

        protected override UnionDataViewsHolder CreateViewsHolder(int itemIndex)
        {
            var instance = new UnionDataViewsHolder();
            // Each holder is built from the item prefab and placed under the scroll content.
            instance.Init(_Params.ItemPrefab, _Params.Content, itemIndex);

            return instance;
        }
    }
}
