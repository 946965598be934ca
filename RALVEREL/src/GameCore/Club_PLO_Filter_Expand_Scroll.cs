/*
 * An OSA scroll list in which item i shows the ring-blind list stored at _lists[i], together with
 * _club_no. SetDisp patches _lists with a block of incoming lists starting at a position. When the
 * count is unchanged it refreshes visible rows in place; otherwise it resets the item count. Row
 * updates and index shifts both go through UpdateJackpot, which finds the
 * Club_PLO_Filter_Expand_Item on the row and hands it its list. _panel.ScrollDisplay runs on Start
 * and on each later enable after initialization.
 */
using System.Collections.Generic;
using UnityEngine;
using Com.TheFallenGames.OSA.CustomParams;
using Com.TheFallenGames.OSA.DataHelpers;
using Com.TheFallenGames.OSA.Core;

namespace RALVEREL
{
    public class Club_PLO_Filter_Expand_Scroll : OSA<BaseParamsWithPrefab, BaseItemViewsHolder>
    {
        /// <summary>
        /// Must be assigned, because Start and OnEnable call it without a null check.
        /// </summary>
        [SerializeField] Club_PLO_Filter_Expand _panel = null;
        
        List<List<ClubPackets.P_Ring_Blind>> _lists = new List<List<ClubPackets.P_Ring_Blind>>();
        int _club_no = 0;

        protected override void OnEnable()
        {
            if (!IsInitialized)
                return;

            _panel.ScrollDisplay();
        }

        protected override void OnItemIndexChangedDueInsertOrRemove(BaseItemViewsHolder shiftedViewsHolder, int oldIndex, bool wasInsert, int removedOrInsertedIndex)
        {
            base.OnItemIndexChangedDueInsertOrRemove(shiftedViewsHolder, oldIndex, wasInsert, removedOrInsertedIndex);


            // Returns null for rows that are off screen, and UpdateJackpot then does nothing.
            BaseItemViewsHolder item = GetItemViewsHolderIfVisible(shiftedViewsHolder.ItemIndex);

            UpdateJackpot(item, shiftedViewsHolder.ItemIndex);

        }

        public void SetDisp(int delCnt, int position, List<List<ClubPackets.P_Ring_Blind>> p_rings, int club_no)
        {
            _club_no = club_no;
            var prevCount = _lists.Count;
            
            // A delCnt of zero empties the list and ignores p_rings entirely.
            if (delCnt == 0)
                _lists.Clear();
            else
            {
                // Trims entries from the end: with prevCount 10 and delCnt 6, four are removed and
                // six remain. A delCnt at or above prevCount removes none.
                var remCount = prevCount - delCnt;

                for (int i = 0, imax = remCount; i < imax; i++)
                {
                    _lists.RemoveAt(_lists.Count - 1);
                }

                // Pads nulls at the front: with Count 2 and position 5, it inserts 5+1-2 = 4
                // nulls, giving Count 6.
                if (_lists.Count < position)
                {
                    var addEmptyCount = (position + 1) - _lists.Count;
                    for (int i = 0, imax = addEmptyCount; i < imax; i++)
                    {
                        _lists.Insert(0, null);
                    }
                }

                int iindex = position;
                foreach (List<ClubPackets.P_Ring_Blind> ring_list in p_rings)
                {
                    bool isFlag = false;

                    if (_lists.Count > iindex)
                    {
                        // Marks the slot dirty when it was empty or holds a different list
                        // instance; the comparison is by reference.
                        if (_lists[iindex] == null )  isFlag = true;
                        if (_lists[iindex] != ring_list ) isFlag = true;
                        
                        _lists[iindex] = ring_list;
                    }
                    else
                    {
                        _lists.Add(ring_list);
                        isFlag = true;
                    }


                    // In-place refresh only while the count equals the original one; otherwise the
                    // ResetItems below rebuilds all rows.
                    if (IsInitialized && prevCount == _lists.Count)
                    {
                        if (isFlag)
                            ForceUpdateViewsHolderIfVisible(iindex);
                    }

                    iindex++;
                }

                // Pads with trailing nulls up to delCnt entries: with delCnt 8 and Count 5, three
                // nulls are added.
                if (_lists.Count < delCnt)
                {
                    var addEmptyCount = delCnt - (_lists.Count);
                    for (int i = 0, imax = addEmptyCount; i < imax; i++)
                    {
                        _lists.Add(null);
                    }
                }
            }


            if (IsInitialized && prevCount != _lists.Count)
            {
                ResetItems(_lists.Count);
            }
        }

        protected override void UpdateViewsHolder(BaseItemViewsHolder newOrRecycled)
        {
            BaseItemViewsHolder item = GetItemViewsHolderIfVisible(newOrRecycled.ItemIndex);
            UpdateJackpot(item, newOrRecycled.ItemIndex);

            // Schedules OSA's twin visibility pass after each row update.
            ScheduleComputeVisibilityTwinPass(false);
        }

        protected override void Start()
        {
            // Sets the gallery effect amount to zero before OSA initializes in base.Start.
            _Params.effects.Gallery.OverallAmount = 0;
            base.Start();
            _panel.ScrollDisplay();
        }
        protected override void OnDisable()
        {
            // Halts any ongoing scroll movement when the list is disabled.
            StopMovement();
        }

        protected override void OnInitialized()
        {
            base.OnInitialized();
            // Sizes the list from whatever SetDisp stored earlier, since SetDisp calls ResetItems
            // only once IsInitialized is true.
            ResetItems(_lists.Count, false);
        }

        void UpdateJackpot(BaseItemViewsHolder viewsHolder, int index)
        {
            if (viewsHolder == null)
                return;

            Club_PLO_Filter_Expand_Item item = viewsHolder.root.GetComponent<Club_PLO_Filter_Expand_Item>();
            if (null != item)
            {
                item.gameObject.SetActive(true);
                item.SetDisp(GetRingList(index), _club_no);
            }
        }
        List<ClubPackets.P_Ring_Blind> GetRingList(int index)
        {
            // Out-of-range indices and null padding slots both give the item a null list.
            if (index < 0 || _lists.Count <= index)
                return null;

            return _lists[index];
        }

        protected override BaseItemViewsHolder CreateViewsHolder(int itemIndex)
        {
            var instance = new BaseItemViewsHolder();
            instance.Init(_Params.ItemPrefab, _Params.Content, itemIndex);

            return instance;
        }
    }
}
