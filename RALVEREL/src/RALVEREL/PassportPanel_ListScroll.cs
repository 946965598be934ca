/*
 * Scroll list of live tour rows that loads its data page by page through its parent panel. Update
 * records the first visible row each frame. A once-per-second timer, registered while enabled,
 * calls SendUpdate, which asks the parent for a new window only when that row leaves the range
 * last requested. Replies come in through SetDisp, which keeps one holder per row and updates or
 * redraws rows as their data arrives. InitScroll must run first so the page size is known.
 */
using Com.TheFallenGames.OSA.Core;
using Com.TheFallenGames.OSA.CustomParams;
using System.Collections.Generic;
using UnityEngine;

namespace RALVEREL
{
    public class PassportPanel_ListScroll : OSA<BaseParamsWithPrefab, PassportPanelItemViewsHolder>
    {
        [SerializeField] PassportPanel _parrent = null;
        [SerializeField] GameObject _no_data_obj = null;

        /// <summary>
        /// Number of items per page, set in InitScroll; a reset request asks for three pages.
        /// </summary>
        private int _c_cl_page_count = 0;

        /// <summary>
        /// Index of the first visible row, written in Update.
        /// </summary>
        private int _view_index = 0;
        /// <summary>
        /// Start index and count of the last request, used to skip repeated or unneeded requests.
        /// </summary>
        private int _sended_view_index = 0;
        private int _sended_page_cnt = 0;
        /// <summary>
        /// Turns the per-second check on or off; it is set when a new view uid arrives and cleared
        /// by a reset request.
        /// </summary>
        private bool _check_scroll = false;

        private int _view_uid = 0;
        /// <summary>
        /// One holder per row; rows whose data has not arrived hold null data.
        /// </summary>
        public List<LiveTourItemHolder> _lists = new List<LiveTourItemHolder>();
        /// <summary>
        /// Only creates and links the holder; its content is filled later by UpdateViewsHolder.
        /// </summary>
        protected override PassportPanelItemViewsHolder CreateViewsHolder(int itemIndex)
        {
            var model = GetListEntry(itemIndex);
            var hold = new PassportPanelItemViewsHolder();
            hold.Init(_Params.ItemPrefab, _Params.Content, itemIndex);
            hold._parent = this;
            return hold;
        }

        /// <summary>
        /// Returns null for any index outside the list.
        /// </summary>
        protected TypeCacheBase2 GetListEntry(int rawIndex)
        {
            if (rawIndex < 0 || rawIndex >= _lists.Count) 
                return null;
            return _lists[rawIndex];
        }       

        public void SendUpdate(bool resetSended, bool checkAllInfo, bool checkPlayerCount, bool checkThumb)
        {
            // A reset asks from index 0 for three pages, e.g. page size 5 gives 15 items, and
            // stops the timed checks until something turns them back on.
            if (resetSended)
            {
                _check_scroll = false;
                _sended_view_index = 0;
                _sended_page_cnt = _c_cl_page_count * 3;
                _parrent.SendLiveEventList(_sended_view_index, _sended_page_cnt, checkAllInfo, checkPlayerCount, checkThumb);
            }
            else
            {
                int view_index = _view_index;
                int page_cnt = _c_cl_page_count;
                NumberFormatting.SetIdxAndPageCntForLogic(ref view_index, ref page_cnt);

                if (_sended_view_index == view_index && page_cnt == _sended_page_cnt)
                    return;

                // With the last request at 0 for 15 items and page size 5, comp_idx is 5 and
                // end_err is 10. A first visible row of 12 sends a new request; 7 sends none; 3
                // also sends none, because the last request was a full three-page window.
                int comp_idx = _sended_view_index + (_sended_page_cnt != 0 ? _sended_page_cnt / 3 : 0);
                int end_err = comp_idx + _c_cl_page_count;

                if (_view_index < comp_idx || (_view_index > end_err))
                {
                    if (_view_index < comp_idx && _sended_page_cnt == _c_cl_page_count * 3)
                        return;

                    _sended_view_index = view_index;
                    _sended_page_cnt = page_cnt;
                    _parrent.SendLiveEventList(_sended_view_index, _sended_page_cnt, checkAllInfo, checkPlayerCount, checkThumb);
                }
            }
        }

        private void check_call_up()
        {
            // Starts the list over: clears every row, empties the adapter and marks the last
            // request as a full window from index 0.
            _view_index = 0;
            _sended_view_index = 0;
            _sended_page_cnt = _c_cl_page_count * 3;
            _lists.Clear();
            ResetItems(0, false, true);
        }

        protected override void OnDisable()
        {
            TimeEvents.onSecond.RemoveListener(check_scroll_raycvast);
            // Clears the last request, so after re-enabling, the next timed check is compared
            // against an empty request.
            _sended_view_index = 0;
            _sended_page_cnt = 0;
            base.OnDisable();
        }

        protected override void OnEnable()
        {
            base.OnEnable();
            TimeEvents.onSecond.AddListener(check_scroll_raycvast);
        }

        /// <summary>
        /// Called for each reply. A new uid wipes the list and turns the timed checks on. Rows
        /// already present are updated in place, and the list is then grown or shrunk to one more
        /// row than total_cnt.
        /// </summary>
        public void SetDisp(int uid, int total_cnt, int s_idx, List<ClubPackets.P_Live_Tour_Item> datas)
        {
            if (_view_uid != uid)
            {
                _check_scroll = true;
                _view_uid = uid;
                check_call_up();
            }

            if (_no_data_obj != null)
                _no_data_obj.SetActive((total_cnt == 0));

            // total_cnt 20 gives 21 rows.
            var last_idx = total_cnt;
            last_idx++;

            for (int k = 0; k < datas.Count; k++)
            {
                int nd = s_idx + k;
                if (_lists.Count > nd)
                {
                    // Only changed rows are replaced, and only visible ones are redrawn now; the
                    // rest redraw when they scroll into view.
                    if (false == datas[k].IsSameAs(ref _lists[nd]._data, false))
                    {
                        _lists[nd]._data = datas[k];
                        var hold = GetItemViewsHolderIfVisible(nd);
                        if (hold != null)
                            hold.SetItemDisplayByLast(_lists[nd]);
                    }
                }
            }

            // New rows are appended, filled from this reply where their index falls inside it, and
            // the adapter is told with an insert at the end or a full reset.
            if (last_idx > _lists.Count)
            {
                var last = last_idx - _lists.Count;
                var l_idx = _lists.Count;

                LiveTourItemHolder[] temp = new LiveTourItemHolder[last];
                for (int i = 0; i < last; i++)
                {
                    temp[i] = CreateDataModel(l_idx + i, s_idx, ref datas);
                }

                _lists.InsertRange(_lists.Count, temp);

                if (InsertAtIndexSupported)
                    InsertItems(GetItemsCount(), temp.Length, false, true);
                else
                    ResetItems(_lists.Count, false, true);
            }
            else if (last_idx < _lists.Count)
            {
                var last = _lists.Count - last_idx;                
                _lists.RemoveRange(_lists.Count - last, last);

                if (RemoveFromIndexSupported)
                    RemoveItems(GetItemsCount() - last, last, false, true);
                else
                    ResetItems(_lists.Count, false, true);
            }

            // A short reply that reaches the end of the list replaces the sent count. For example,
            // 15 requested, 6 received from index 15 with 21 rows: 21 ≥ 21, so the count becomes
            // 6.
            if (_sended_page_cnt > datas.Count)
            {
                if (s_idx + datas.Count >= _lists.Count )
                    _sended_page_cnt = datas.Count;
            }
        }

        public int PageCount { get { return _c_cl_page_count; } }

        /// <summary>
        /// With sindex 10 and 5 items, row 12 gets datas[2] and row 15 gets a holder with null
        /// data.
        /// </summary>
        private LiveTourItemHolder CreateDataModel(int rawNo, int sindex, ref List<ClubPackets.P_Live_Tour_Item> datas)
        {
            if (sindex <= rawNo && rawNo < sindex + datas.Count)
                return new LiveTourItemHolder(datas[rawNo - sindex]);
            else
                return new LiveTourItemHolder(null);
        }

        public void SetCheckScroll(bool flag)
        {
            _check_scroll = flag;
        }

        /// <summary>
        /// Runs each second through TimeEvents while enabled.
        /// </summary>
        private void check_scroll_raycvast()
        {
            if (false == _check_scroll)
                return;
            
            SendUpdate(false, true, false, false);
        }

        public void InitScroll()
        {
            _c_cl_page_count = NumberFormatting.CalcPageCount(_Params.ItemPrefab);
        }

        protected override void Update()
        {
            base.Update();

            if (IsInitialized == false)
                return;

            if (VisibleItemsCount > 0)
            {
                var chk_item = GetItemViewsHolder(0).ItemIndex;
                _view_index = chk_item;
            }
            else
            {
                _view_index = 0;
            }
        }

        /// <summary>
        /// Scans only visible holders, skips rows without data, and redraws each row whose tour
        /// number matches.
        /// </summary>
        public void UpdateItemByTourNo(int no)
        {
            for (int k = 0; k < VisibleItemsCount; k++)
            {
                var index = GetItemViewsHolder(k).ItemIndex;
                var data = GetListEntry(index) as LiveTourItemHolder;
                if (data == null)
                    continue;
                if (data._data == null)
                    continue;

                if (data._data.live_tour_no != no)
                    continue;

                var hold = GetItemViewsHolderIfVisible(index);
                if (hold != null)
                    hold.SetItemDisplayByLast(data);
            }
        }

        protected override void Start()
        {
            // The gallery effect amount is set before base Start runs.
            _Params.effects.Gallery.OverallAmount = 0;
            base.Start();
        }

        public int GetItemCnt()
        {
            return _lists.Count;
        }

        protected override void UpdateViewsHolder(PassportPanelItemViewsHolder hold)
        {
            // An out-of-range index passes a null model to the holder.
            var model = GetListEntry(hold.ItemIndex);
            hold.SetItemDisplayByLast(model);
        }
    } 
}
