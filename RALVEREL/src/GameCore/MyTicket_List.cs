/*
 * Drives a virtualized ticket list on the OSA scroll adapter, loading data page by page through
 * the owning MyTicket_Popup. _lists is sized to the full item count and holds null placeholders
 * for rows whose page has not arrived. _view_index and _page_cnt mark the loaded window. Each
 * frame, Update checks the last visible row against that window; when the row falls outside it,
 * Update widens the window and asks the panel through SendUpdate for data from a new start index.
 * The panel answers through SetDisp, which merges the page into _lists and refreshes or resets the
 * views.
 */
using Com.TheFallenGames.OSA.Core;
using Com.TheFallenGames.OSA.CustomParams;
using Com.TheFallenGames.OSA.DataHelpers;
using RALVEREL;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{

    public class MyTicket_List : OSA<BaseParamsWithPrefab, BaseItemViewsHolder>
    {


        #region Fields

        [SerializeField]
        MyTicket_Popup _panel;
        /// <summary>
        /// Full-length item store: each position equals the item's index in the scroll view, with
        /// null for rows not yet loaded.
        /// </summary>
        public List<ClubPackets.P_My_Ticket> _lists = new List<ClubPackets.P_My_Ticket>();
        /// <summary>
        /// Rows per page as computed by InitScroll; it is the base unit for window sizes in
        /// CheckMoving.
        /// </summary>
        int _c_cl_page_count;
        int _page_cnt;
        int _view_index;
        public int GetPageCnt() { return _page_cnt; }
        [SerializeField]
        GameObject _no_data_obj;
        #endregion

        #region OSA implementation

        protected override BaseItemViewsHolder CreateViewsHolder(int itemIndex)
        {
            var instance = new BaseItemViewsHolder();
            instance.Init(_Params.ItemPrefab, _Params.Content, itemIndex);
            return instance;
        }


        /// <summary>
        /// Fills a new or recycled holder from _lists; null rows are skipped in ChangeDispPrefab.
        /// </summary>
        protected override void UpdateViewsHolder(BaseItemViewsHolder newOrRecycled)
        {
            var item = GetItemViewsHolderIfVisible(newOrRecycled.ItemIndex);
            ChangeDispPrefab(item, newOrRecycled.ItemIndex);
            return;
        }

        #endregion

        /// <summary>
        /// Uses the item index of the last visible holder; nothing is checked while no items are
        /// visible.
        /// </summary>
        protected override void Update()
        {
            base.Update();
            if (!IsInitialized)
            {
                return;
            }
            int lastIndex = -1;
            if (VisibleItemsCount > 0)
            {
                lastIndex = GetItemViewsHolder(VisibleItemsCount - 1).ItemIndex;
                CheckMoving(lastIndex);
            }
        }

        protected override void OnItemIndexChangedDueInsertOrRemove(BaseItemViewsHolder newOrRecycled, int oldIndex,
            bool wasInsert, int optionalDataIndex)
        {
            base.OnItemIndexChangedDueInsertOrRemove(newOrRecycled, oldIndex, wasInsert, optionalDataIndex);
            var item = GetItemViewsHolderIfVisible(newOrRecycled.ItemIndex);
            ChangeDispPrefab(item, newOrRecycled.ItemIndex);
            return;
        }

        /// <summary>
        /// Leaves the holder as it is when it is not visible or its row is still a null
        /// placeholder; SetDisp forces a refresh once that row's data arrives.
        /// </summary>
        private void ChangeDispPrefab(BaseItemViewsHolder item, int index)
        {

            if (null == (item))
            {
                return;
            }
            ClubPackets.P_My_Ticket selectPref = GetSelectionPrefab(index);
            if (null == (selectPref))
            {
                return;
            }
            MyTicket_List_Item playItem = item.root.GetComponent<MyTicket_List_Item>();
            if (null != (playItem))
            {
                playItem.SetDisp(GetSelectionPrefab(index));
            }
        }



        /// <summary>
        /// Drops all data and returns to the first-page window: the adapter is reset to zero items
        /// and the panel is asked for data from index 0.
        /// </summary>
        public void ResetScroll()
        {
            if (!IsInitialized)
            {
                return;
            }
            _view_index = 0;
            _page_cnt = _c_cl_page_count;
            _lists.Clear();
            ResetItems(_lists.Count, true);
            _panel.SendUpdate(_view_index);
        }

        /// <summary>
        /// Page size comes from the item prefab; the first request uses the current _view_index,
        /// which is 0 on a fresh instance.
        /// </summary>
        public void InitScroll()
        {
            _c_cl_page_count = NumberFormatting.CalcPageCount(_Params.ItemPrefab);
            _page_cnt = _c_cl_page_count;
            _panel.SendUpdate(_view_index);
        }

        protected override void Start()
        {
            _Params.effects.Gallery.OverallAmount = 0;
            base.Start();
        }



        protected override void OnDisable()
        {
            this.StopMovement();
        }

        /// <summary>
        /// Both cases widen the window to five pages. Scrolling up places the window start three
        /// pages before the first visible row, and scrolling down places it one page before,
        /// clamped at 0. Example with a page of 10, 8 visible rows and a 10-row window from 0: last
        /// index 60 is past 9, so the start becomes max(0, 60-8+1-10)=43. Scrolling back until the
        /// last index 30 is below 43 gives max(0, 30-7-30)=0.
        /// </summary>
        private void CheckMoving(int index)
        {
            if (_view_index > index)
            {
                _page_cnt = _c_cl_page_count * 5;
                _view_index = Math.Max(0,
                                        index - VisibleItemsCount + 1 - _c_cl_page_count * 3);
                _panel.SendUpdate(_view_index);
            }
            else if (index > _view_index + _page_cnt - 1)
            {
                _page_cnt = _c_cl_page_count * 5;
                _view_index = Math.Max(0,
                                        index - VisibleItemsCount + 1 - _c_cl_page_count);
                _panel.SendUpdate(_view_index);
            }

        }



        private ClubPackets.P_My_Ticket GetSelectionPrefab(int index)
        {
            if (index < 0 || _lists.Count <= index)
            {
                return null;
            }
            return _lists[index];
        }

        /// <summary>
        /// nStart is the index of the first received item and nEnd the total count the list should
        /// have; nEnd 0 clears everything. Rows past nEnd are removed, missing leading rows are
        /// padded with nulls, received items are written from nStart on, and the tail is padded
        /// with nulls up to nEnd. Example: empty list, nStart 20, nEnd 50, 10 items gives 21
        /// inserted nulls, items at 20 to 29 and 20 trailing nulls, and the changed count triggers
        /// ResetItems.
        /// </summary>
        public void SetDisp(int nEnd, int nStart,
            List<ClubPackets.P_My_Ticket> lists)
        {
            var _cur = _lists.Count;

            // The empty-state object follows the size of this page, not the total count.
            _no_data_obj.SetActive(lists.Count > 0 ? false : true);

            if (nEnd == 0)
            {
                _lists.Clear();
                _view_index = 0;
            }
            else
            {
                int nDeltaRemove = _cur - nEnd;

                // List Data Remove
                for (int i = 0; i < nDeltaRemove; i++)
                {
                    _lists.RemoveAt(_lists.Count - 1);
                }

                // List Data Insert
                if (_lists.Count < nStart)
                {
                    int nInsertCount = nStart + 1 - _lists.Count;
                    for (int i = 0; i < nInsertCount; i++)
                    {
                        // Inserting at the front shifts any existing rows right; the count reaches
                        // nStart+1, so index nStart exists before the write loop.
                        _lists.Insert(0, null);
                    }
                }

                var nPrevLstCount = nStart;

                foreach (var item in lists)
                {
                    bool bForce = false;
                    if (nPrevLstCount < _lists.Count)
                    {
                        if (_lists[nPrevLstCount] == null || _lists[nPrevLstCount] != item)
                        {
                            bForce = true;
                        }
                        _lists[nPrevLstCount] = item;
                    }
                    else
                    {
                        _lists.Add(item);
                        bForce = true;
                    }

                    // Per-row refreshes happen only while the count is unchanged from entry; when
                    // it has changed, the ResetItems call at the end rebuilds the views instead.
                    if (_cur == _lists.Count)
                    {
                        if (bForce)
                        {
                            ForceUpdateViewsHolderIfVisible(nPrevLstCount);
                        }
                    }
                    nPrevLstCount++;
                }

                if (_lists.Count < nEnd)
                {
                    int nAddCount = nEnd - _lists.Count;
                    for (int i = 0; i < nAddCount; i++)
                    {
                        _lists.Add(null);
                    }
                }
            }

            if (_cur != _lists.Count)
            {
                ResetItems(_lists.Count, false);
            }
        }







    }
}
