/*
 * Keeps a list of ClubTableListViewModel rows in step with paged server replies and drives a
 * recycling scroll view over them. Update records the index of the first visible row. Once a new
 * uid has been shown, a once-per-second tick calls SendUpdate, which asks the parent panel for a
 * new window of rows only when that index leaves the range last requested. Replies come back
 * through SetDisp, which patches changed rows, grows or shrinks the list to the reported total and
 * redraws visible holders.
 */
using System.Collections.Generic;
using Com.TheFallenGames.OSA.CustomParams;

namespace RALVEREL
{
    /// <summary>
    /// Paged list of the club's leaderboards on the main leaderboard panel. Rows are requested from
    /// the server three screens at a time around the first visible row; all rows share one prefab
    /// height.
    /// </summary>
    public class club_leaderboard_main_scroll : Com.TheFallenGames.OSA.Core.OSA<BaseParamsWithPrefab, ClubLeaderboardMainHolder>
    {
        [UnityEngine.SerializeField]
        private club_leaderboard_main_panel _parent;
        [UnityEngine.SerializeField]
        private UnityEngine.GameObject _no_data_obj;
        /// <summary>
        /// Rows that fit on one screen, set by InitScroll. Requests are sized in multiples of it,
        /// and it stays 0 until InitScroll runs.
        /// </summary>
        private int _c_cl_page_count = 0;
        private int _view_index = 0;
        /// <summary>
        /// Start row and row count of the last request sent to the parent. SendUpdate compares
        /// against them to avoid repeat requests.
        /// </summary>
        private int _sended_view_index = 0;
        private int _sended_page_cnt = 0;
        /// <summary>
        /// Set when a new uid is shown and cleared by a reset request. While it is set, the
        /// per-second tick polls SendUpdate.
        /// </summary>
        private bool _check_scroll = false;
        /// <summary>
        /// Uid of the list on display. A reply with another uid clears and restarts the list.
        /// </summary>
        private int _view_uid = 0;
        private readonly List<ClubTableListViewModel> _lists = new List<ClubTableListViewModel>();

        public int PageCount => _c_cl_page_count;

        protected override void Update()
        {
            base.Update();
            if (!IsInitialized) return;
            // Only the first visible holder's item index is kept, falling back to 0 when nothing
            // is visible. SendUpdate reads it on the next tick.
            _view_index = VisibleItemsCount > 0 ? GetItemViewsHolder(0).ItemIndex : 0;
        }

        public void InitScroll()
        {
            _c_cl_page_count = NumberFormatting.CalcPageCount(_Params.ItemPrefab);
        }

        /// <summary>
        /// A new uid starts the list again; rows outside the received page are kept as
        /// placeholders until their page arrives.
        /// </summary>
        public void SetDisp(int uid, int max_cnt, int start_row_data_list_index, List<ClubPackets.P_Club_TLB_List_Data_Manage> list)
        {
            if (_view_uid != uid)
            {
                _check_scroll = true;
                _view_uid = uid;
                ResetList();
            }
            // The no-data object is shown only when the server reports zero rows in total.
            _no_data_obj?.SetActive(max_cnt == 0);

            for (int i = 0; i < list.Count; i++)
            {
                int row = start_row_data_list_index + i;
                // Rows not yet in the list are skipped here; the growth step below creates them.
                if (_lists.Count <= row) break;
                // Only rows whose data changed are replaced, and only a visible holder is redrawn
                // at once. Hidden rows pick up the data in UpdateViewsHolder when they scroll into
                // view.
                if (!list[i].MatchesAllFields(ref _lists[row]._data, false))
                {
                    _lists[row]._data = list[i];
                    ClubLeaderboardMainHolder vh = GetItemViewsHolderIfVisible(row);
                    if (vh != null)
                        vh.SetupClubRow(_lists[row]);
                }
            }

            if (max_cnt > _lists.Count)
            {
                int cnt = max_cnt - _lists.Count;
                int start = _lists.Count;
                for (int i = 0; i < cnt; i++)
                {
                    int index = start + i;
                    // Example: with 10 rows held, max_cnt 25 and a 15-row reply from row 0, rows 0
                    // to 9 were updated above. Here rows 10 to 14 take list[10] to list[14], and
                    // rows 15 to 24 start as null placeholders.
                    bool inPage = start_row_data_list_index <= index && index < start_row_data_list_index + list.Count;
                    _lists.Add(new ClubTableListViewModel(inPage ? list[index - start_row_data_list_index] : null));
                }
                // Adapters that can insert append the new items at the end; otherwise the item
                // count is reset to the list length.
                if (InsertAtIndexSupported)
                    InsertItems(GetItemsCount(), cnt, contentPanelEndEdgeStationary: false, keepVelocity: true);
                else
                    ResetItems(_lists.Count, contentPanelEndEdgeStationary: false, keepVelocity: true);
            }
            else if (max_cnt < _lists.Count)
            {
                int cnt = _lists.Count - max_cnt;
                // Surplus rows are cut from the end of the list, and the same number of items is
                // removed from the end of the scroll view.
                _lists.RemoveRange(max_cnt, cnt);
                if (RemoveFromIndexSupported)
                    RemoveItems(GetItemsCount() - cnt, cnt, contentPanelEndEdgeStationary: false, keepVelocity: true);
                else
                    ResetItems(_lists.Count, contentPanelEndEdgeStationary: false, keepVelocity: true);
            }

            // When the reply held fewer rows than recorded and more rows exist past it, the
            // recorded count shrinks to what arrived. The next window comparison in SendUpdate
            // then sees a change.
            if (_sended_page_cnt > list.Count && max_cnt > start_row_data_list_index + list.Count)
                _sended_page_cnt = list.Count;
        }

        /// <summary>
        /// With reset, asks again for three screens from the top; otherwise asks only when the
        /// first visible row has left the middle screen of the last request.
        /// </summary>
        public void SendUpdate(bool reset)
        {
            if (reset)
            {
                _check_scroll = false;
                _sended_view_index = 0;
                _sended_page_cnt = PageCount * 3;
                _parent.SendLiveEventList(_sended_view_index, _sended_page_cnt);
                return;
            }
            int view_index = _view_index;
            int list_cnt = PageCount;
            NumberFormatting.AdjustPageRange(ref view_index, ref list_cnt);
            // The window comes from NumberFormatting.AdjustPageRange. A window identical to the
            // last request sends nothing.
            if (_sended_view_index == view_index && list_cnt == _sended_page_cnt)
                return;

            // first is the start of the middle screen of the last request. Example: with PageCount
            // 5 and a last request at row 0 for 15 rows, first is 5 and last is 10, so a first
            // visible row from 5 to 10 sends nothing.
            int first = _sended_page_cnt != 0 ? _sended_view_index + _sended_page_cnt / 3 : _sended_view_index;
            int last = first + PageCount;
            if (_view_index >= first && _view_index <= last)
                return;
            // Scrolling above the middle screen sends nothing while the last request was a full
            // three screens; in the example above, rows 0 to 4 are already covered.
            if (_view_index < first && _sended_page_cnt == PageCount * 3)
                return;
            _sended_view_index = view_index;
            _sended_page_cnt = list_cnt;
            _parent.SendLiveEventList(_sended_view_index, _sended_page_cnt);
        }

        /// <summary>
        /// Asks for the list again under the panel's new uid, so the reply rebuilds it.
        /// </summary>
        public void RefreshCurrentView(int uid)
        {
            SendUpdate(true);
        }

        public int GetClubNo() => _parent.GetClubNo();

        public int GetItemCnt() => _lists.Count;

        protected override ClubLeaderboardMainHolder CreateViewsHolder(int itemIndex)
        {
            var vh = new ClubLeaderboardMainHolder();
            vh.Init(_Params.ItemPrefab, _Params.Content, itemIndex);
            vh._parent = this;
            return vh;
        }

        protected override void UpdateViewsHolder(ClubLeaderboardMainHolder vh)
        {
            // Holders whose index falls outside the list are left unchanged.
            if (0 <= vh.ItemIndex && vh.ItemIndex < _lists.Count)
                vh.SetupClubRow(_lists[vh.ItemIndex]);
        }

        private void ResetList()
        {
            _view_index = 0;
            _sended_view_index = 0;
            // As with a reset request, the record starts as three screens from the top.
            _sended_page_cnt = PageCount * 3;
            _lists.Clear();
            ResetItems(0, contentPanelEndEdgeStationary: false, keepVelocity: true);
        }

        private void OnSecondTick()
        {
            // Polling runs only between a new uid and the next reset request.
            if (!_check_scroll) return;
            SendUpdate(false);
        }

        protected override void OnEnable()
        {
            base.OnEnable();
            TimeEvents.onSecond.AddListener(OnSecondTick);
        }

        protected override void OnDisable()
        {
            TimeEvents.onSecond.RemoveListener(OnSecondTick);
            // Zeroing the record makes the first check after re-enabling compare against an empty
            // request.
            _sended_view_index = 0;
            _sended_page_cnt = 0;
            base.OnDisable();
        }
    }
}
