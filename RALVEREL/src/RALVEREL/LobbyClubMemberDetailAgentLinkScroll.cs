/*
 * Drives an OSA recycling scroll list of agent-link rows that is filled one page at a time.
 * SetDisp resizes the item list to the total count using empty placeholder models, then writes the
 * given page's models starting at viewLastIndex and refreshes any of those rows that are visible.
 * As rows are bound, UpdateViewsHolder raises ViewLastIndex to the highest index shown so far and
 * reports it through onChangeLastIndex, which lets the caller request more data.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Com.TheFallenGames.OSA.Core;
using Com.TheFallenGames.OSA.CustomParams;
using Com.TheFallenGames.OSA.DataHelpers;
using UnityEngine;
using UnityEngine.Events;

namespace RALVEREL
{
    public class LobbyClubMemberDetailAgentLinkScroll : OSA<BaseParamsWithPrefab, LobbyClubMemberDetailAgentLinkScroll.AgentLinkViewsHolder>
    {
        public class AgentLinkData
        {
            public bool isOn;
            public ClubPackets._s_club_member_agent agent;

            public UnityAction<long, bool> onChangeSelect;
        }

        public class AgentLinkItemModel
        {
            public AgentLinkData data;
        }

        public class AgentLinkViewsHolder : BaseItemViewsHolder
        {
            public void SetDispWithAnim(AgentLinkItemModel model)
            {
                if (model == null)
                {
                    return;
                }

                // Assumes the row root carries a LobbyClubMemberDetailAgentLinkItem, and a
                // placeholder model whose data is still null is passed through as is.
                root.GetComponent<LobbyClubMemberDetailAgentLinkItem>().SetDisp(model.data);
            }
        }

        [SerializeField] private GameObject _noDataGo;

        public SimpleDataHelper<AgentLinkItemModel> Data { get; private set; }

        /// <summary>
        /// Raised each time ViewLastIndex is set through its property; SetDisp writes the backing
        /// field directly and does not raise it.
        /// </summary>
        public UnityAction<int> onChangeLastIndex;
        int _viewLastIndex;

        public void SetDisp(int totalCount, int viewLastIndex, IList<AgentLinkData> models)
        {
            _viewLastIndex = viewLastIndex;
            if (totalCount == 0)
            {
                // A total of zero empties the list and skips the model copy, so models is not read
                // in that case.
                Data.RemoveItems(0, Data.Count, false);
            }
            else
            {
                var count = Data.Count;
                // Placeholders keep every index below totalCount addressable before its data
                // arrives; for example, a count of 20 and a totalCount of 50 adds 30 empty models
                // at indices 20 to 49.
                if (count < totalCount)
                {
                    //%% count -> totalCount があいだに入る
                    var addList = new List<AgentLinkItemModel>();
                    for (var i = count; i < totalCount; i++)
                    {
                        addList.Add(new AgentLinkItemModel());
                    }

                    Data.InsertItemsAtEnd(addList, false);
                }
                else if (count > totalCount)
                {
                    Data.RemoveItemsFromEnd(count - totalCount, false);
                }

                for (var i = 0; i < models.Count; i++)
                {
                    // Model i is written to index viewLastIndex + i, so with viewLastIndex 20 and
                    // 10 models, indices 20 to 29 are filled. viewLastIndex plus models.Count
                    // therefore has to stay within totalCount.
                    Data[i + viewLastIndex].data = models[i];
                    ForceUpdateViewsHolderIfVisible(i + viewLastIndex);
                }
            }

            // Only a first page (viewLastIndex 0) with at least one item scrolls back to the top;
            // later pages keep the current scroll position.
            if (viewLastIndex == 0 && totalCount > 0)
            {
                ScrollTo(0);
            }

            _noDataGo.SetActive(totalCount == 0);
        }

        protected override AgentLinkViewsHolder CreateViewsHolder(int itemIndex)
        {
            var instance = new AgentLinkViewsHolder();
            instance.Init(_Params.ItemPrefab, _Params.Content, itemIndex);

            return instance;
        }

        protected override void UpdateViewsHolder(AgentLinkViewsHolder newOrRecycled)
        {
            newOrRecycled.SetDispWithAnim(Data[newOrRecycled.ItemIndex]);

            // This value only grows: scrolling back up binds lower indices, which leave both the
            // value and the callback untouched.
            if (ViewLastIndex < newOrRecycled.ItemIndex)
            {
                ViewLastIndex = newOrRecycled.ItemIndex;
            }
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


        protected override void Awake()
        {
            // Data is created before base.Awake, so it already exists for anything the base
            // initialisation calls back into.
            Data = new SimpleDataHelper<AgentLinkItemModel>(this);
            base.Awake();
        }

        public int GetPageCount()
        {
            // Page size comes from the item prefab's GameObject via CalcPageCount, not from the
            // viewport size.
            var o = _Params.ItemPrefab.gameObject;
            return NumberFormatting.CalcPageCount(o);
        }
    }
}
