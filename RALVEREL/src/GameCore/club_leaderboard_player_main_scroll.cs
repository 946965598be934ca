/*
 * Drives a recycling scroll list of club leaderboard players whose rows are requested from the
 * parent panel in windows sized from a rows-per-page count. The parent pushes received rows into
 * SetDisp, which updates changed rows in place and grows or shrinks the model list to the reported
 * total, filling rows not yet received with null-data placeholders. Each frame Update records the
 * first visible item index. While the scroll-check flag is on, a once-per-second tick compares
 * that index with the last requested window and asks the parent for a new window when the view has
 * left it. InitScroll must run before paging, since every window size is derived from PageCount.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using Com.TheFallenGames.OSA.CustomParams;
using Com.TheFallenGames.OSA.Core;

using msVMHolder = RALVEREL.club_leaderboard_player_main_scroll;
namespace RALVEREL
{
    public class club_leaderboard_player_main_scroll : Com.TheFallenGames.OSA.Core.OSA<BaseParamsWithPrefab, ClubLeaderboardPlayerItemViewsHolder>
    {//리스트 프리팹의 높이는 모두 같다는 가정하에서만 동작한다.
        [SerializeField]
        private club_leaderboard_player_main_panel _parent;
        [SerializeField]
        private GameObject _no_data_obj;
        /// <summary>
        /// Rows per page, set only by InitScroll through CalcPageCount on the item prefab, and zero
        /// until then.
        /// </summary>
        private int _c_cl_page_count = 0;
        /// <summary>
        /// Item index of the topmost visible row, refreshed each frame by Update.
        /// </summary>
        private int _view_index = 0;
        /// <summary>
        /// Start index and row count of the last window asked of the parent; the paging checks
        /// compare against them to skip repeat requests and to decide when the view has left the
        /// window.
        /// </summary>
        private int _sended_view_index = 0;
        private int _sended_page_cnt = 0;
        /// <summary>
        /// Gates OnSecondTick: while it is false, no paging requests and no per-row second ticks
        /// happen.
        /// </summary>
        private bool _check_scroll = false;
        /// <summary>
        /// Identifies the data set currently shown; a different uid in SetDisp discards all rows.
        /// </summary>
        private int _view_uid = 0;
        /// <summary>
        /// One model per row up to the reported total; rows not yet received hold a placeholder
        /// with null data.
        /// </summary>
        public List<ClubListDataMessage> _lists = new List<ClubListDataMessage>();
        protected override void Update()
        {
            base.Update();
            if (!IsInitialized) return;

            // When nothing is visible the index falls back to 0, so the next paging check treats
            // the view as being at the top.
            if (this.VisibleItemsCount > 0)
            {
                this._view_index = this.GetItemViewsHolder(0).ItemIndex;
            }
            else
            {
                this._view_index = 0;
            }
        }
        public void SetDisp(int uid,
                            int max_cnt,
                            int start_row_data_list_index,
                            List<ClubPackets.P_Club_TLB_List_Data> list)
        {
            // A new uid means a different list, so scroll checking is switched on and the models,
            // adapter items and request window are reset before any rows are applied.
            if (this._view_uid != uid)
            {
                this._check_scroll = true;
                this._view_uid = uid;
                ResetList();
            }

            // The empty-state object shows only when the total is zero; the null-conditional
            // allows it to be left unassigned.
            _no_data_obj?.SetActive(max_cnt == 0 ? true : false);

            // Only rows already present are refreshed here, and the loop stops at the first row
            // past the current end; CreateListData fills those later rows below. Example: with 10
            // rows held, start 8 and 5 received, rows 8 and 9 are updated and the loop breaks at
            // row 10.
            for (int i = 0; i < list.Count; i++)
            {
                int row = start_row_data_list_index + i;
                if (this._lists.Count <= row) break;

                // Only changed rows are replaced and rebound, and only if their holder is on
                // screen; off-screen rows are bound later through UpdateViewsHolder.
                if (list[i].IsIdentical(ref this._lists[row]._data, false) == false)
                {// 데이터가 변경이 되었다면..  
                    this._lists[row]._data = list[i];

                    var vh = this.GetItemViewsHolderIfVisible(row);
                    if (vh != null)
                    {
                        vh.BindPlayerItemByClubNo(this._lists[row]);
                    }
                }
            }

            // 걍  - 간단 처리
            if (max_cnt > this._lists.Count)
            {//늘어남
                // Continuing the example with a total of 15: five rows, 10 to 14, are appended.
                // Rows 10 to 12 take list[2] to list[4], and rows 13 and 14 get null-data
                // placeholders.
                int cnt = max_cnt - this._lists.Count;
                int start = this._lists.Count;
                ClubListDataMessage[] new_list = new ClubListDataMessage[cnt];
                for (int i = 0; i < cnt; i++)
                {
                    new_list[i] = CreateListData(start + i, start_row_data_list_index, ref list);
                }
                this._lists.InsertRange(this._lists.Count, new_list);
                // New items are appended at the adapter's end so existing rows and the scroll
                // position stay in place; without insert support the whole adapter is reset to the
                // new count.
                if (InsertAtIndexSupported)
                {
                    InsertItems(GetItemsCount(), new_list.Length, contentPanelEndEdgeStationary: false, keepVelocity: true);
                }
                else
                {
                    ResetItems(_lists.Count, contentPanelEndEdgeStationary: false, keepVelocity: true);
                }
            }
            else if (max_cnt < this._lists.Count)
            {//줄어듦
                int cnt = this._lists.Count - max_cnt;
                // Rows are dropped from the tail only. At this point GetItemsCount still reports
                // the old adapter count, so RemoveItems targets the same tail items.
                this._lists.RemoveRange(this._lists.Count - cnt, cnt);
                if (RemoveFromIndexSupported)
                {
                    RemoveItems(GetItemsCount() - cnt, cnt, contentPanelEndEdgeStationary: false, keepVelocity: true);
                }
                else
                {
                    ResetItems(_lists.Count, contentPanelEndEdgeStationary: false, keepVelocity: true);
                }
            }

            // When a reply held fewer rows than were requested but more rows exist past its end,
            // the recorded count is lowered to what arrived. The next paging check then compares
            // against the rows that actually came back. Example: asked 30 from 0, got 20, total
            // 100, so the count becomes 20.
            if (this._sended_page_cnt > list.Count && max_cnt > start_row_data_list_index + list.Count)
            {
                this._sended_page_cnt = list.Count;
            }
        }
        /// <summary>
        /// SetScrollChecking, SetCheckScroll and ToggleScrollCheck all just set the flag that gates
        /// OnSecondTick.
        /// </summary>
        public void SetScrollChecking(bool check)
        {
            this._check_scroll = check;
        }
        public void SendUpdate(bool same)
        {//서버에 pg 요청 
            // A same request restarts from row 0 with three pages and turns scroll checking off,
            // so the second tick stops paging until something turns the flag back on.
            if (same)
            {
                this._check_scroll = false;
                this._sended_view_index = 0;
                this._sended_page_cnt = (this.PageCount * 3);
                this._parent.SendLiveEventList(this._sended_view_index, this._sended_page_cnt);
            }
            else
            {
                int view_index = _view_index;
                int list_cnt = this.PageCount;

                // AdjustPageRange rewrites the start and count in place; the result is the window
                // that would be requested.
                NumberFormatting.AdjustPageRange(
                    ref view_index,
                    ref list_cnt);

                // 새로운 요청이냐 판단
                if (this._sended_view_index == view_index &&
                    list_cnt == this._sended_page_cnt)
                {
                    // A window identical to the last request is not sent again.
                    return;
                }

                // 새로운 요청이라면 가장 상단or하단 체크
                int irv_askedFirst = this._sended_view_index;
                // After OnDisable the stored count is 0, so the band starts at the last start
                // index itself.
                if (this._sended_page_cnt != 0)
                {
                    // The tolerated band starts one third into the last window and is one page
                    // wide. Example: with PageCount 10 and a last request at 20 for 30 rows, the
                    // band runs from 30 to 40.
                    irv_askedFirst = this._sended_view_index + this._sended_page_cnt / 3;
                }
                int irv_askedLast = irv_askedFirst + this.PageCount;

                // _view_index를 기준으로 
                if (this._view_index < irv_askedFirst || this._view_index > irv_askedLast)
                {
                    // Above the band, nothing is sent while the last window is exactly three
                    // pages; any other position outside the band requests the adjusted window. In
                    // the example, a top row of 25 keeps the window and a top row of 45 requests a
                    // new one.
                    if (this._view_index < irv_askedFirst && this._sended_page_cnt == (this.PageCount * 3))
                    {//위로 스크롤시.. 현재 상태 유지..
                    }
                    else
                    {
                        this._sended_view_index = view_index;
                        this._sended_page_cnt = list_cnt;
                        this._parent.SendLiveEventList(this._sended_view_index, this._sended_page_cnt);
                    }
                }
            }
        }
        public void SetCheckScroll(bool check)
        {
            this._check_scroll = check;
        }
        private ClubListDataMessage CreateListData(int index,
                                            int start_row_data_list_index,
                                            ref List<ClubPackets.P_Club_TLB_List_Data> list)
        {
            // Returns the received row that maps to this absolute index, or a placeholder with
            // null data when the index lies outside the received range.
            if( start_row_data_list_index <= index &&
                index < start_row_data_list_index + list.Count)
            {
                int begin = index - start_row_data_list_index;
                return new ClubListDataMessage(list[begin]);
            }

            return new ClubListDataMessage(null);
        }
        protected override void UpdateViewsHolder(ClubLeaderboardPlayerItemViewsHolder vh)
        {
            // GetPlayerItemModel yields null for an index outside _lists, and that null is passed
            // to the bind call as is.
            var list = GetPlayerItemModel(vh.ItemIndex);
            vh.BindPlayerItemByClubNo(list);
        }
        protected override ClubLeaderboardPlayerItemViewsHolder CreateViewsHolder(int itemIndex)
        {//최초 리스트가 처음 생성할 때.
            // Holders are built from the single ItemPrefab under the params' Content, and each one
            // gets a back-reference to this scroll.
            var model = this.GetPlayerItemModel(itemIndex);
            var t = model.CachedType;

            var vh = new ClubLeaderboardPlayerItemViewsHolder();
            vh.Init(this._Params.ItemPrefab, this._Params.Content, itemIndex);
            vh._parent = this;
            return vh;
        }
        public void InitScroll()
        {//init. 페이지 보여줄 갯수 확인.
            // Run this before any paging request, because every window size multiplies this value.
            this._c_cl_page_count = NumberFormatting.CalcPageCount(this._Params.ItemPrefab);
        }
        public int PageCount
        {
            get
            {
                return this._c_cl_page_count;
            }
        }
        /// <summary>
        /// CountPlayerItems, CountAllPlayerItems and GetItemCnt all return the model count,
        /// placeholders included.
        /// </summary>
        public int CountPlayerItems()
        {
            return this._lists.Count;
        }
        public void RequestPlayerListPage(bool reset)
        {
            if ( reset)
            {
                // Scroll checking is switched on so the second tick keeps paging after this first
                // screen arrives.
                this._check_scroll = true;
                // A reset starts at index 0 with one screen of rows and goes through
                // RequestLiveEventRange, unlike SendUpdate.
                this._sended_view_index = 0;
                this._sended_page_cnt = (this.PageCount * 1);
                this._parent.RequestLiveEventRange(this._sended_view_index, this._sended_page_cnt);
            }
            else
            {
                int view_index = _view_index;
                int list_cnt = this.PageCount;

                NumberFormatting.AdjustPageRange(
                    ref view_index,
                    ref list_cnt);

                // 새로운 요청이냐 판단
                if (this._sended_view_index == view_index &&
                    list_cnt == this._sended_page_cnt)
                {
                    return;
                }

                // 새로운 요청이라면 가장 상단or하단 체크
                int irv_askedFirst = this._sended_view_index;
                // Same check as SendUpdate but with a two-page window, so the band starts halfway
                // into the last request. Example: with PageCount 10 and a last request at 0 for 20
                // rows, the band runs from 10 to 20.
                if (this._sended_page_cnt != 0)
                {
                    irv_askedFirst = this._sended_view_index + this._sended_page_cnt / 2;
                }
                int irv_askedLast = irv_askedFirst + this.PageCount;

                // _view_index를 기준으로 
                if (this._view_index < irv_askedFirst || this._view_index > irv_askedLast)
                {
                    // Holding on upward scroll applies only while the last window is exactly two
                    // pages; other out-of-band cases request through SendLiveEventList, not
                    // RequestLiveEventRange.
                    if (this._view_index < irv_askedFirst && this._sended_page_cnt == (this.PageCount * 2))
                    {//위로 스크롤시.. 현재 상태 유지..
                    }
                    else
                    {
                        this._sended_view_index = view_index;
                        this._sended_page_cnt = list_cnt;
                        this._parent.SendLiveEventList(this._sended_view_index, this._sended_page_cnt);
                    }
                }
            }
        }
        public int CountAllPlayerItems()
        {
            return this._lists.Count;
        }
        /// <summary>
        /// GetClubNo and GetParentClubNo both forward to the parent panel.
        /// </summary>
        public int GetClubNo()
        {
            return this._parent.GetClubNo();
        }
        public int GetItemCnt()
        {
            return _lists.Count;
        }
        protected ItemModel GetPlayerItemModel(int index)
        {
            // Out-of-range indexes, negative ones included, yield null rather than throwing.
            if (0 > index || index >= this._lists.Count)
            {
                return null;
            }
            return this._lists[index];
        }
        public int GetParentClubNo()
        {
            return this._parent.GetClubNo();
        }
        private void OnSecondTick()
        {
            // Runs once per second through TimeEvents.onSecond while enabled. Each tick first runs
            // the paging check, then calls OnTimeSec on every visible row's item component.
            if (this._check_scroll == false) return;

            SendUpdate(false);

            for (int i = 0; i < VisibleItemsCount; i++)
            {
                // Visible holder positions are mapped to item indexes and back, so only holders
                // currently on screen are ticked.
                int view_index = this.GetItemViewsHolder(i).ItemIndex;
                ClubLeaderboardPlayerItemViewsHolder vh = GetItemViewsHolderIfVisible(view_index);
                if (vh != null)
                {
                    vh.root.GetComponent<club_leaderboard_player_main_scroll_item>().OnTimeSec();
                }
            }
        }
        public  void ToggleScrollCheck(bool check)
        {
            this._check_scroll = check;
        }
        private void ResetList()
        {
            this._view_index = 0;
            this._sended_view_index = 0;
            // Matches the three-page window that SendUpdate(true) asks for, so the paging band is
            // measured against that window.
            this._sended_page_cnt = (this.PageCount * 3);

            this._lists.Clear();
            // The adapter is emptied along with _lists so that its count matches the model list
            // before SetDisp appends the new rows.
            ResetItems(0, contentPanelEndEdgeStationary: false, keepVelocity: true);
        }
        protected override void Start()
        {
            _Params.effects.Gallery.OverallAmount = 0.0f; //위아래 넘어가는 것에 대한 표시 제거.
            base.Start();
        }
        protected override void OnEnable()
        {
            base.OnEnable();
            // Subscribing here and removing the listener in OnDisable keeps the tick from firing
            // while the list is disabled.
            TimeEvents.onSecond.AddListener(OnSecondTick);
        }
        protected override void OnDisable()
        {
            TimeEvents.onSecond.RemoveListener(OnSecondTick);

            // Clearing the last request lets the first paging check after re-enabling send a fresh
            // window instead of matching the old one.
            this._sended_view_index = 0;
            this._sended_page_cnt = 0;
            base.OnDisable();
        }
    }
}
