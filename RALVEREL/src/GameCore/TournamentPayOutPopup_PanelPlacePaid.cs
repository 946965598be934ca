/*
 * Shows a scrollable list of payout steps for one award set and lets the user select a step.
 * Draw_P_Tour_Auto_Payout_Detail_RES passes server rows to SetDisp, which merges them into _lists.
 * The view then calls OnGetItemByIndex for each visible row, and UpdateItem draws that row using
 * the shared selection index. Selecting a row redraws the old and new rows and requests the
 * step-two detail for that step.
 */
using SuperScrollView;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace RALVEREL
{
    public class TournamentPayOutPopup_PanelPlacePaid : MonoBehaviour
    {
        [SerializeField]
        private LoopListView2 _view = null;

        [SerializeField]
        private MttPayOutPopup_Place_Paid_Item _goItem = null;

        public List<ClubPackets.P_Auto_Payout_Step1> _lists = new List<ClubPackets.P_Auto_Payout_Step1>();

        /// <summary>
        /// -1 means no row is selected. SetDisp and OnEnable keep this value; only Clear resets it.
        /// </summary>
        private int _selected_item_idx = -1;

        /// <summary>
        /// Identifies the award set whose rows are in _lists. A response for a different set
        /// discards the old rows first.
        /// </summary>
        private int _award_set_no = 0;

        /// <summary>
        /// Merges one page into _lists: it trims the list to totalCount, pads it so startIndex is
        /// in range, writes items from startIndex on, then pads with null placeholders up to
        /// totalCount. For example, with 5 cached rows, totalCount 3, startIndex 0 and 2 items, the
        /// last two rows are removed, rows 0 and 1 are overwritten, and row 2 keeps its cached
        /// value.
        /// </summary>
        public void SetDisp(int totalCount, int startIndex, List<ClubPackets.P_Auto_Payout_Step1> items)
        {
            var prevCount = _lists.Count;
            if (totalCount == 0)
            {
                _lists.Clear();
            }
            else
            {
                {
                    var count = prevCount - totalCount;
                    for (var i = 0; i < count; i++)
                    {
                        _lists.RemoveAt(_lists.Count - 1);
                    }
                }

                if (_lists.Count < startIndex)
                {
                    // Nulls are inserted at the front. For example, Count 2 and startIndex 4 gives
                    // 3 inserts, so Count becomes 5.
                    var count = startIndex + 1 - _lists.Count;
                    for (var i = 0; i < count; i++)
                    {
                        _lists.Insert(0, null);
                    }
                }

                {
                    var index = startIndex;
                    foreach (var iter in items)
                    {
                        bool changed = false;
                        if (_lists.Count > index)
                        {
                            if (_lists[index] == null || _lists[index] != iter)
                            {
                                changed = true;
                            }
                            _lists[index] = iter;
                        }
                        else
                        {
                            _lists.Add(iter);
                            changed = true;
                        }

                        // Only changed rows are redrawn. UpdateItem ignores a null item, so rows
                        // that are not currently shown are drawn later through OnGetItemByIndex.
                        if (changed)
                        {
                            var item = _view.GetShownItemByItemIndex(index);
                            UpdateItem(item, index);
                        }

                        index++;
                    }
                }

                if (_lists.Count < totalCount)
                {
                    var count = totalCount - _lists.Count;
                    for (var i = 0; i < count; i++)
                    {
                        _lists.Add(null);
                    }
                }
            }

            if (prevCount != _lists.Count)
            {
                _view.SetListItemCount(_lists.Count, false);
            }
        }

        public void Draw_P_Tour_Auto_Payout_Detail_RES(LiveTourPackets.P_Tour_Auto_Payout_Detail_RES res)
        {
            if (_award_set_no != res.award_set_no)
            {
                _award_set_no = res.award_set_no;
                _lists.Clear();
            }

            SetDisp(res.list.Count, 0, res.list);
        }

        private void Awake()
        {
            _view.InitListView(0, OnGetItemByIndex);
        }

        private void RefreshItem(int index)
        {
            LoopListViewItem2 item = _view.GetShownItemByItemIndex(index);
            if (null != item)
            {
                UpdateItem(item, index);
            }
        }

        private void UpdateItem(LoopListViewItem2 listItem, int index)
        {
            if (null == listItem)
                return;

            MttPayOutPopup_Place_Paid_Item placeItem = listItem.GetComponent<MttPayOutPopup_Place_Paid_Item>();
            if (null != placeItem)
            {
                placeItem.SetDisp(index, GetItem(index), OnClickSelectItem, _selected_item_idx);
            }
        }

        public void Clear()
        {
            _award_set_no = 0;
            _selected_item_idx = -1;
            _lists.Clear();
            _view.SetListItemCount(0, true);
        }

        public void OnClickSelectItem(int index)
        {
            // A repeat click on the selected row does nothing, so no duplicate detail request is
            // sent.
            if (_selected_item_idx == index)
                return;

            int prevIndex = _selected_item_idx;
            _selected_item_idx = index;

            // Both the previous row and the new row are redrawn so that each picks up the new
            // _selected_item_idx.
            RefreshItem(prevIndex);
            RefreshItem(_selected_item_idx);

            var step = GetItem(index);
            // Null placeholder rows have no step, so no detail request is sent for them.
            if (step != null)
            {
                NetworkHub.Sender.GetTourAutoPayoutDetailStep2(_award_set_no, step.enroll_start);
            }
        }

        LoopListViewItem2 OnGetItemByIndex(LoopListView2 listView, int index)
        {
            if (index < 0 || _lists.Count <= index)
                return null;

            LoopListViewItem2 item = listView.NewListViewItem(_goItem.name);
            UpdateItem(item, index);
            return item;
        }

        ClubPackets.P_Auto_Payout_Step1 GetItem(int index)
        {
            if (index < 0 || _lists.Count <= index)
                return null;

            return _lists[index];
        }

        private void OnDisable()
        {
        }

        /// <summary>
        /// Each enable empties the view and the rows but keeps _award_set_no and the selection.
        /// Clear resets those as well.
        /// </summary>
        private void OnEnable()
        {
            _view.SetListItemCount(0, true);
            _lists.Clear();
        }
    }
}
