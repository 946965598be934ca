/*
 * Shows a player's tournaments in a recycled OSA list that is loaded page by page. SetDisp resizes
 * the list to the server's total count with empty wrappers, writes one received page into its slot
 * starting at g_last_index, and refreshes the rows on screen. UpdateViewsHolder binds each row to
 * its wrapper. ViewLastIndex records the highest row index bound so far and reports it through
 * onChangeLastIndex, so a listener can tell when more pages are needed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Com.TheFallenGames.OSA.Core;
using Com.TheFallenGames.OSA.CustomParams;
using Com.TheFallenGames.OSA.DataHelpers;
using RALVEREL;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using Random = UnityEngine.Random;

namespace RALVEREL
{
    /**
     * 마이페이지의 '마이토너먼트' 스크롤
     * - BaseParamsWithPrefab : MyTournamentViewsHolder에서 구현한 ViewsHolder 타입에서는 prefab에 모든 정보를 입력하므로 BaseParamsWithPrefab 사용
    */
    public class MePanelMyTournamentScroll : OSA<BaseParamsWithPrefab, MePanelMyTournamentScroll.MyTournamentViewsHolder>
    {
        public class ScrollItemModel
        {
            public int clubNo;
            public ClubPackets.P_Pub_Hnd_Hst_Game data;
        }

        /// <summary>
        /// Rows can exist before their data arrives: SetDisp appends empty wrappers and sets their
        /// data later, when that page is received.
        /// </summary>
        public class ScrollItemWrapper { public ScrollItemModel data; }
            
        public class MyTournamentViewsHolder : BaseItemViewsHolder
        {
            public void CopyParams(ScrollItemWrapper model)
            {
                if (model == null)
                    return;

                // Display is handed to the MePanelMyTournamentItem on the row's root, with data
                // that stays unset until SetDisp has filled this row's page.
                root.GetComponent<MePanelMyTournamentItem>().SetDisp(model.data);
            }
        }

        /** Stuff used internally (refer to extendible-scrolls-architecture-internal-design-and-algorithms) */
        public SimpleDataHelper<ScrollItemWrapper> Data { get; private set; }

        [SerializeField] private GameObject _noDataGo;
        int _viewLastIndex = 0;
        public UnityAction<int> onChangeLastIndex;

        #region OSA implementation

        protected override void Awake()
        {
            Data = new SimpleDataHelper<ScrollItemWrapper>(this);
            base.Awake();
        }

        public int ViewLastIndex
        {
            get => _viewLastIndex;
            // Only this setter raises onChangeLastIndex; SetDisp writes the field directly, so a
            // reload does not fire the event.
            set
            {
                _viewLastIndex = value;
                onChangeLastIndex?.Invoke(_viewLastIndex);
            }
        }

        protected override void UpdateViewsHolder(MyTournamentViewsHolder newOrRecycled)
        {
            newOrRecycled.CopyParams(Data[newOrRecycled.ItemIndex]);
            // The index only grows, so it holds the furthest row bound since the last SetDisp, not
            // the row now in view.
            if (ViewLastIndex < newOrRecycled.ItemIndex)
            {
                ViewLastIndex = newOrRecycled.ItemIndex;
            }
        }

        protected override MyTournamentViewsHolder CreateViewsHolder(int itemIndex)
        {
            var instance = new MyTournamentViewsHolder();
            instance.Init(_Params.ItemPrefab, _Params.Content, itemIndex);
            return instance;
        }

        #endregion

        public void SetDisp(int total_cnt, int g_last_index, IList<ScrollItemModel> datas)
        {
            _viewLastIndex = g_last_index;
            
            if (total_cnt == 0)
                Data.RemoveItems(0, Data.Count);
            else
            {
                int modelCount = Data.Count;
                // Example: 5 rows held and total_cnt 12 appends 7 empty wrappers; 15 rows held and
                // total_cnt 12 removes the last 3.
                if (modelCount < total_cnt)
                {
                    var models = new List<ScrollItemWrapper>();
                    for (int i = modelCount; i < total_cnt; i++)
                    {
                        models.Add(new ScrollItemWrapper());
                    }

                    Data.InsertItemsAtEnd(models, false);
                }
                else if (modelCount > total_cnt)
                {
                    Data.RemoveItemsFromEnd(modelCount - total_cnt);
                }

                // The page lands at offset g_last_index. With g_last_index 5 and 4 items, rows 5
                // to 8 are filled, and only those on screen are redrawn.
                for (int i = 0; i < datas.Count; i++)
                {
                    Data[i + g_last_index].data = datas[i];
                    ForceUpdateViewsHolderIfVisible(i + g_last_index);
                }
            }

            // A first-page load with items jumps back to the top.
            if (g_last_index == 0 && total_cnt > 0)
                ScrollTo(0, 0, -1f);
            
            _noDataGo.SetActive(total_cnt == 0);
        }

        /// <summary>
        /// The page size comes from the item prefab through NumberFormatting.CalcPageCount.
        /// </summary>
        public int GetPageCount()
        {
            return NumberFormatting.CalcPageCount(_Params.ItemPrefab.gameObject);
        }
    }
}
