/*
 * A recycling scroll list of union member search results that keeps a list as long as the full
 * result count and fills it a page at a time by offset. SetDisp grows or shrinks the list to the
 * total count, writes one page of models starting at index last, and shows a no-data object when
 * the total is zero. As views are bound, the highest bound index is tracked and reported through
 * onChangeLastIndex, so a caller can see how far the list has been scrolled.
 */
using System.Collections.Generic;
using Com.TheFallenGames.OSA.CustomParams;
using Com.TheFallenGames.OSA.DataHelpers;
using UnityEngine;
using UnityEngine.Events;

namespace RALVEREL
{
    public class LobbyClubUnionMemberSearchScroll : Com.TheFallenGames.OSA.Core.OSA<BaseParamsWithPrefab, LobbyClubUnionMemberSearchScroll.MemberViewsHolder>
    {
        /// <summary>
        /// 리스트 생성 관련 이벤트 처리용
        /// </summary>
        public class MemberViewsHolder : Com.TheFallenGames.OSA.Core.BaseItemViewsHolder
        {
            public void OnDataItem(MemberItem model)
            {
                if (model == null) return;
                root.GetComponent<LobbyClubUnionMemberSearchItem>().SetDisp(model.data);
            }
        }

        [UnityEngine.SerializeField] private GameObject _noDataGo;
        public SimpleDataHelper<MemberItem> Data { get; private set; }

        private int _viewLastIndex;

        public UnityAction<int> onChangeLastIndex;

        /// <summary>
        /// Runs for each created or recycled holder. ViewLastIndex only grows here, so scrolling
        /// back up never lowers it, and each increase fires onChangeLastIndex.
        /// </summary>
        protected override void UpdateViewsHolder(MemberViewsHolder newOrRecycled)
        {
            newOrRecycled.OnDataItem(Data[newOrRecycled.ItemIndex]);
            if (ViewLastIndex < newOrRecycled.ItemIndex)
                ViewLastIndex = newOrRecycled.ItemIndex;
        }

        protected override void Awake()
        {
            Data = new SimpleDataHelper<MemberItem>(this, true);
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

        public void SetDisp(int count, int last, IList<MemberData> models)
        {
            // Set through the field rather than the property, so this reset does not fire
            // onChangeLastIndex.
            _viewLastIndex = last;

            if (count == 0)
            {
                Data.RemoveItems(0, Data.Count, false);
            }
            else
            {
                // Padding items start with null data until a page that covers their index is
                // written.
                var curCount = Data.Count;
                if (curCount < count)
                {
                    // 부족한 만큼 추가해준다.
                    var list = new List<MemberItem>();
                    for (int i = curCount; i < count; ++i)
                        list.Add(new MemberItem());

                    Data.InsertItemsAtEnd(list, false);
                }
                else if (curCount > count)
                {
                    // 초과량 만큼 지워준다.
                    Data.RemoveItemsFromEnd(curCount - count, false);
                }

                // Example: with count 50, last 20 and 10 models, items 20 to 29 are written and
                // any visible views are refreshed. last plus models.Count must not exceed count,
                // or the index falls outside the list.
                for (var i = 0; i < models.Count; ++i)
                {
                    Data[i + last].data = models[i];
                    ForceUpdateViewsHolderIfVisible(i + last);
                }
            }

            // Only a first page (last 0) that has results scrolls back to the top.
            if (last == 0 && count > 0)
                ScrollTo(0, 0f, -1f);

            _noDataGo.SetActive(count == 0);
        }

        public int GetPageCount()
        {
            return NumberFormatting.CalcPageCount(_Params.ItemPrefab.gameObject);
        }

        protected override MemberViewsHolder CreateViewsHolder(int itemIndex)
        {
            var instance = new MemberViewsHolder();
            instance.Init(_Params.ItemPrefab, _Params.Content, itemIndex, true, true);

            return instance;
        }

        public class MemberData
        {
            public int clubNo;
            public ClubPackets.P_Union_Member data;
            public string orderField;
        }

        public class MemberItem
        {
            public MemberData data;
        }
    }
}
