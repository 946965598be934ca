/*
 * Drives a paged, virtualised history list on a LoopListView2. Requests go to the parent popup
 * through SendUpdate with a start offset; each response comes back through SetDisp, which merges
 * rows into _lists and redraws the shown items that changed. Each row uses a date or info prefab
 * chosen by its is_main flag. The request flag keeps at most one request from this panel in
 * flight, and JudgeRefresh asks for the next page when the scroll position nears the end of the
 * loaded rows while the server total says more exist.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using SuperScrollView;
using Loxodon.Framework.Binding;
using static ProfileMessages;
using System;

namespace RALVEREL
{
    public class TDollarHistoryPopup_Panel : MonoBehaviour
    {
        /// <summary>
        /// Rows by list index; null entries are placeholders and render with the info prefab and
        /// null data.
        /// </summary>
        public List<HistoryState> _lists = new List<HistoryState>();
        [SerializeField] LoopListView2 _view;
        [SerializeField] GameObject[] _go_items;
        [SerializeField] TDollarHistoryPopup _go_parent;
        /// <summary>
        /// Base page size computed from the prefabs; _page_cnt is the size of the current request,
        /// read by the parent through GetPageCnt.
        /// </summary>
        int _c_cl_page_count;
        int _page_cnt;

        private int _total_cnt_for_realdata;  // 진짜 데이터 갯수
        /// <summary>
        /// Count of rows received so far, used as the start offset of the next request.
        /// </summary>
        private int _view_index;
        private bool _send_req_yn = false;  // 데이터 요청 메시지를 보낸 상태인가?
        public void ReloadList()
        {
            _view.ResetListView(true);

            _c_cl_page_count = NumberFormatting.CalcPageCount(_go_items);
            _page_cnt = _c_cl_page_count;
            _send_req_yn = true;
            _go_parent.SendUpdate(_view_index, true);
        }

        /// <summary>
        /// Clears the loaded rows and restarts requests from offset 0 with the base page size.
        /// </summary>
        public void ChangeFilter()
        {

            _total_cnt_for_realdata = 0;
            _view_index = 0;
            _send_req_yn = false;
            _page_cnt = _c_cl_page_count;
            _lists.Clear();
            _send_req_yn = true;
            _go_parent.SendUpdate(_view_index, true);
        }
        public void RefreshList()
        {
            _view.ResetListView(false);

            _c_cl_page_count = NumberFormatting.CalcPageCount(_go_items);
            _page_cnt = _c_cl_page_count;
            _send_req_yn = true;
            _go_parent.SendUpdate(_view_index, false);
        }

        public void OnClickSortDateTab(int i)
        {
            ChangeFilter();
        }

        public enum ItemKind
        {
            date,
            info
        }
        /// <summary>
        /// The enum value is cast to an index into _go_items, so _go_items[0] must be the date
        /// prefab and _go_items[1] the info prefab.
        /// </summary>
        ItemKind GetItemType(int i)
        {
            var ring = GetProductData(i);
            if (ring == null)
                return ItemKind.info;

            if (ring.is_main)
            {
                return ItemKind.date;
            }


            return ItemKind.info;
        }

        /// <summary>
        /// Item factory for the list view; an index outside _lists gets no item.
        /// </summary>
        LoopListViewItem2 GetLoopListView1Demo(LoopListView2 listView, int index)
        {
            if (index < 0)
            {
                return null;
            }
            if (index >= _lists.Count)
            {
                return null;
            }
            int prefabIndex = (int)GetItemType(index);
            LoopListViewItem2 item =
               listView.NewListViewItem(_go_items[prefabIndex].name);

            ScrollContentSetDisp(item, index);

            return item;
        }
        void ScrollContentSetDisp(LoopListViewItem2 item, int index)
        {
            // Items not currently shown arrive as null and are skipped.
            if (null == item)
            {
                return;
            }

            ItemKind e_Type = GetItemType(index);

            if (e_Type == ItemKind.date)
            {
                var selfItemScript = item.GetComponent<TDollarHistoryPopup_Date_Item>();
                if (null != selfItemScript)
                {
                    selfItemScript.SetDisp(GetProductData(index));
                }
            }
            else
            {
                var selfItemScript = item.GetComponent<TDollarHistoryPopup_Info_Item>();
                if (null != selfItemScript)
                {
                    selfItemScript.SetDisp(GetProductData(index));
                }
            }
        }

        public void Init()
        {
            _view.ResetListView(true);

            _c_cl_page_count = NumberFormatting.CalcPageCount(_go_items);
            _page_cnt = _c_cl_page_count;
            _send_req_yn = true;
            _go_parent.SendUpdate(_view_index, true);
        }
        private void Awake()
        {
            // The list starts with no items; rows appear only after SetDisp sets the count.
            _view.InitListView(0, GetLoopListView1Demo);
            _view.mOnScrollChangedAction = OnScrollChanged;
        }

        /// <summary>
        /// Resets all paging state but sends no request itself.
        /// </summary>
        private void OnEnable()
        {
            _view.SetListItemCount(0);
            _total_cnt_for_realdata = 0;
            _view_index = 0;
            _send_req_yn = false;
            _lists.Clear();
        }

        /// <summary>
        /// Merges one response. remove_cnt is the length to trim the list to, split_index is where
        /// the new rows go. Example: 10 rows, remove_cnt 8, split_index 6, 3 new rows: 2 rows are
        /// cut (8 left), indexes 6 and 7 are replaced, one is appended (9 rows), no end padding is
        /// needed, and the view count changes from 10 to 9.
        /// </summary>
        public void SetDisp(P_ME_TDollar_History_RES res, int remove_cnt, int split_index, List<HistoryState> lists)
        {
            int c_cnt = _lists.Count;

            _total_cnt_for_realdata = res.total_cnt;
            // The offset advances before the remove_cnt check; a remove_cnt of zero then clears
            // the list and resets offset and total to 0, so the new rows are not added and
            // JudgeRefresh requests nothing further.
            _view_index += res.datas.Count;
            _send_req_yn = false;
            // A start index of 0 marks a first page, so the view is emptied before merging.
            if (0 == res.s_idx)
            {
                _view.SetListItemCount(0);
            }
            // The no-data object follows the incoming rows, not the merged list.
            _no_data_obj.SetActive(0 >= lists.Count);


            if (remove_cnt == 0)
            {
                _lists.Clear();
                _total_cnt_for_realdata = 0;
                _view_index = 0;
            }
            else
            {
                // 뒤에 남는 데이터 지우기
                int remove = c_cnt - remove_cnt;
                for (int i = 0; i < remove; i++)
                {
                    _lists.RemoveAt(_lists.Count - 1);
                }

                // Pads the front with nulls so that index split_index exists; with 4 rows and
                // split_index 6, three nulls are inserted, giving 7 rows.
                if (_lists.Count < split_index)
                {
                    // 비는 부분 안 보이도록 채우기
                    int add = (split_index + 1) - _lists.Count;
                    for (int i = 0; i < add; i++)
                        _lists.Insert(0, null);
                }

                int index = split_index;
                foreach (var d in lists)
                {
                    bool change = false;
                    if (_lists.Count > index)
                    {
                        // A slot counts as changed when it held a different entry; only changed
                        // slots are redrawn.
                        if (_lists[index] == null || _lists[index] != d)
                            change = true;
                        _lists[index] = d;
                    }
                    else
                    {
                        _lists.Add(d);
                        change = true;
                    }

                    if (change)
                    {
                        var item = _view.GetShownItemByItemIndex(index);
                        ScrollContentSetDisp(item, index);
                    }

                    index++;
                }

                // Pads the end with nulls so the list is at least remove_cnt long.
                if (_lists.Count < remove_cnt)
                {
                    // 비는 부분 안 보이도록 채우기
                    int add = (remove_cnt) - _lists.Count;
                    for (int i = 0; i < add; i++)
                        _lists.Add(null);
                }
            }

            // The view count is set only when the length changed.
            if (c_cnt != _lists.Count)
            {
                _view.SetListItemCount(_lists.Count, false);
            }
            // A merged page can trigger the next request straight away.
            JudgeRefresh();
        }
        HistoryState GetProductData(int i)
        {
            if (i < 0)
            {
                return null;
            }
            if (i >= _lists.Count)
            {
                return null;
            }
            return _lists[i];
        }

        LoopListViewItem2 GetLoopListView2Demo(LoopListView2 listView, int index)
        {
            if (index < 0)
            {
                return null;
            }
            if (index >= _lists.Count)
            {
                return null;
            }
            int prefabIndex = (int)GetItemType(index);
            LoopListViewItem2 item =
               listView.NewListViewItem(_go_items[prefabIndex].name);

            ScrollContentSetDisp(item, index);

            return item;
        }

        public int GetPageCnt()
        {
            return _page_cnt;
        }

        /// <summary>
        /// Requests more rows only when no request is pending, fewer rows are loaded than the
        /// total, and the scroll index is within one page of the end. Example: page size 10, 30
        /// rows loaded, total 50, scroll index 21 &gt; 20, so 30 rows (three pages) are requested
        /// from offset 30.
        /// </summary>
        void JudgeRefresh()
        {
            if (_send_req_yn == true)
                return;

            if (_total_cnt_for_realdata <= _view_index)
                return;

            if (_scroll_index > (_view_index - _c_cl_page_count))
            {
                _page_cnt = _c_cl_page_count * 3;
                _send_req_yn = true;
                _go_parent.SendUpdate(_view_index, false);
            }
        }

        [SerializeField] GameObject _no_data_obj;
        int _scroll_index;
        /// <summary>
        /// Scroll callback: keeps the latest index and rechecks whether to load more.
        /// </summary>
        void OnScrollChanged(int index)
        {
            _scroll_index = index;
            JudgeRefresh();
        }

        #region [데이터 추출]
        public void OnClickDataExport()
        {
        }
        #endregion

    }
}
