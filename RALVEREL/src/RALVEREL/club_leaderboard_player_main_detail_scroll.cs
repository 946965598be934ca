/*
 * Shows a club leaderboard as a recycled scrolling list that is filled one page at a time from the
 * server. SetDisp merges each received page into _lists, which after each call holds one entry per
 * row of the reported total, with placeholders for rows not yet received, and tells the base list
 * to grow, shrink or rebind. Update records the first visible index every frame, and SendUpdate,
 * driven by OnSecTime, asks the parent panel for a new range once that index leaves the window
 * around the last request. InitScroll sets the page size that these requests are based on; until
 * it runs, the page size is 0.
 */
using System;
using System.Collections.Generic;
using Com.TheFallenGames.OSA.Core;
using Com.TheFallenGames.OSA.CustomParams;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL{
    public class club_leaderboard_player_main_detail_scroll : OSA<BaseParamsWithPrefab, ClubLeaderboardPlayerViewHolder>
    {
        [SerializeField] private club_leaderboard_player_main_detail_panel _parent;
        [SerializeField] private GameObject _no_data_obj;
        /// <summary>
        /// InitScroll uses the first three entries, one for each filter value.
        /// </summary>
        [SerializeField] private GameObject[] _category_objs;
        [SerializeField] private Text _no_data_text;
        /// <summary>
        /// Rows per page, taken from the item prefab in InitScroll; requests normally ask for three
        /// times this.
        /// </summary>
        private int _c_cl_page_count = 0;
        /// <summary>
        /// Item index of the first visible row, refreshed in Update.
        /// </summary>
        private int _view_index = 0;
        /// <summary>
        /// Start index and row count of the last range requested from the parent.
        /// </summary>
        private int _sended_view_index = 0;
        private int _sended_page_cnt = 0;
        /// <summary>
        /// Gates OnSecTime; SetDisp turns it on for a new view id, and a forced SendUpdate turns it
        /// off.
        /// </summary>
        private bool _check_scroll = false;
        /// <summary>
        /// Id of the view whose rows are held; a different id in SetDisp clears the list.
        /// </summary>
        private int _view_uid = 0;
        public List<ClubRankData> _lists = new List<ClubRankData>();

        /// <summary>
        /// leaderList holds rows for indices from startIndex onward, and cnt is the total row
        /// count.
        /// </summary>
        public void SetDisp(int _view_uid, int cnt, int startIndex, List<PokerPackets2.P_Club_TLB_Rank> leaderList, EventStatus myType, bool union_rank)
        {
            if (this._view_uid != _view_uid)
            {
                _check_scroll = true;
                this._view_uid = _view_uid;
                InitScrollInfo();
            }
            
            // #no data
            if(0 == cnt)
            {
                _no_data_obj?.SetActive(true);
                // Before the announced status the text reports no ranking; after it, a union
                // ranking shows the aggregation message and a club ranking shows the no-players
                // one.
                if(myType < EventStatus.announced)
                {
                    _no_data_text.text = Singleton2<LocalizationManager>.Instance.Translate("msg_no_ranking_info");
                }
                else if(union_rank)
                {
                    _no_data_text.text = Singleton2<LocalizationManager>.Instance.Translate("msg_leaderboard_rank aggregation");
                }
                else
                {
                    _no_data_text.text = Singleton2<LocalizationManager>.Instance.Translate("msg_no_players");
                }
            }
            else
            {
                _no_data_obj?.SetActive(false);
                _no_data_text.text = string.Empty;
            }

            // #set
            for (int i = 0; i < leaderList.Count; i++)
            {
                int interval_index = startIndex + i;
                // Rows are only updated where an entry already exists. Right after a reset the
                // list is empty, so the loop stops at once and the rows arrive through the growth
                // step below.
                if(_lists.Count <= interval_index)
                {
                    break;
                }
                
                // Only rows that differ are rebound, and only if their view is on screen;
                // off-screen rows pick up the new data in UpdateViewsHolder when they scroll in.
                if (!leaderList[i].IsEquivalentTo(ref _lists[interval_index]._data, false))
                {                        
                    _lists[interval_index]._data = leaderList[i];
                    var item = GetItemViewsHolderIfVisible(interval_index);
                    if (item != null)
                    {
                        item.BindDetailView(_lists[interval_index]);
                    }
                }
            }

            // #cnt small or big
            if (cnt > _lists.Count)
            {                
                // E.g. with 5 entries, cnt 12, startIndex 4 and 4 rows received: 7 entries are
                // added, indices 5 to 7 get rows 1 to 3 of leaderList, and indices 8 to 11 get
                // placeholders.
                int add_cnt = cnt - _lists.Count;
                int startIndex2 = _lists.Count;
                ClubRankData[] l_items = new ClubRankData[add_cnt];
                for (int i = 0; i < add_cnt; i++)
                {
                    l_items[i] = GetDataModel(startIndex2 + i, startIndex, ref leaderList);
                }
                _lists.InsertRange(_lists.Count, l_items);
                
                if (InsertAtIndexSupported)
                {
                    // New items are appended after the current adapter count; otherwise the whole
                    // adapter is reset to the new size.
                    InsertItems(GetItemsCount(), l_items.Length, false, true);
                }
                else
                {
                    ResetItems(_lists.Count, false, true);
                }
            }
            else if (cnt < _lists.Count)
            {
                int remove_cnt = _lists.Count - cnt;
                // Removal is from the tail, so the kept rows keep their indices.
                _lists.RemoveRange(_lists.Count - remove_cnt, remove_cnt);

                if (RemoveFromIndexSupported)
                {
                    RemoveItems(GetItemsCount() - remove_cnt, remove_cnt, false, true);
                }
                else
                {
                    ResetItems(_lists.Count, false, true);
                }
            }

            // #add more
            if (_sended_page_cnt > leaderList.Count && cnt > startIndex + leaderList.Count)
            {
                _sended_page_cnt = leaderList.Count;
            }
        }
        public int GetItemCnt()
        {
            return _lists.Count;
        }
        public void SetCheckScroll(bool _check_scroll)
        {
            this._check_scroll = _check_scroll;
        }
        protected override void Start()
        {
            _Params.effects.Gallery.OverallAmount = 0f;
            base.Start();
        }
        public void OnSecTime()
        {
            // Does nothing until a new view id arrives in SetDisp or SetCheckScroll(true) is
            // called.
            if(_check_scroll == false)
            {
                return;
            }
            SendUpdate(false);
        }

        private void InitScrollInfo()
        {
            _view_index = 0;
            _sended_view_index = 0;
            // Three pages, the same size a forced SendUpdate asks for.
            _sended_page_cnt = _c_cl_page_count * 3;
            _lists.Clear();
            ResetItems(0, false, true);
        }
        protected override void Update()
        {
            base.Update();

            if (!IsInitialized)
                return;

            if(0 < VisibleItemsCount)
            {
                // SendUpdate compares this index with the start of the last request.
                _view_index = GetItemViewsHolder(0).ItemIndex;
            }
            else
            {
                _view_index = 0;
            }
        }
        public ClubListFilter GetCurrentItemType()
        {
            return _item_type;
        }
        public void SendUpdate(bool forceSend)
        {
            // A forced send always asks for three pages from index 0 and stops the periodic check
            // until it is turned back on.
            if(forceSend)
            {
                _check_scroll = false;
                _sended_view_index = 0;
                _sended_page_cnt = _c_cl_page_count * 3;
                _parent.SendLiveEventList(_sended_view_index, _sended_page_cnt);
                return;
            }
            int btm_index = _view_index;
            int page_cnt = _c_cl_page_count;
            // The call works on local copies, so whatever it changes doesn't reach the fields.
            NumberFormatting.DataValidation(ref btm_index, ref page_cnt);

            if(_sended_view_index == btm_index && page_cnt == _sended_page_cnt)
            {
                return;
            }

            // The window that needs no new request starts a third of the last request size past
            // its start index and spans one page. E.g. a last request from 20 for 30 rows with a
            // page of 10 gives a window of 30 to 40, so a first visible index from 30 to 40 sends
            // nothing.
            int topDiff = _sended_view_index;
            if (_sended_page_cnt != 0)
            {
                topDiff = _sended_view_index + _sended_page_cnt / 3;
            }
            int btmDiff = topDiff + _c_cl_page_count;
            
            if (_view_index < topDiff || _view_index > btmDiff)
            {
                // Scrolling above the window sends nothing while the last request was a full three
                // pages.
                if (_view_index < topDiff && _sended_page_cnt == _c_cl_page_count * 3)
                {
                    return;
                }
                _sended_view_index = btm_index;
                _sended_page_cnt = page_cnt;
                _parent.SendLiveEventList(_sended_view_index, _sended_page_cnt);
            }
        }
        private ClubRankData GetDataModel(int index, int startIndex, ref List<PokerPackets2.P_Club_TLB_Rank> leaderList)
        {
            // E.g. startIndex 10 with 5 rows covers indices 10 to 14; any other index gets a
            // placeholder with null data.
            if(startIndex <= index && (index - startIndex) < leaderList.Count)
            {
                return new ClubRankData(leaderList[index - startIndex]);
            }
            return new ClubRankData(null);
        }

        // #club league tournamente
        public int PageCount => _c_cl_page_count;
        private ClubListFilter _item_type;
        public ClubListFilter item_type
        {
            get => _item_type;
            private set => _item_type = value;
        }
        public void InitScroll(bool is_union, EventStatus myType)
        {
            item_type = GetItemType(is_union, myType);
            for (int i = 0; i < 3; i++)
            {
                // Only the object whose position equals the filter's numeric value stays active.
                _category_objs[i].SetActive((int)item_type == i);
            }            

            _no_data_text.text = string.Empty;

            int page_cnt = 0;
            page_cnt = NumberFormatting.CalcPageCount(_Params.ItemPrefab);
            _c_cl_page_count = page_cnt;
        }
        public ClubListFilter GetItemType(bool is_union, EventStatus myType)
        {
            ClubListFilter ret = ClubListFilter.upcomming;

            // The announced status gives upcomming whatever is_union is; any other status picks
            // the union or club in-progress filter.
            if (EventStatus.announced == myType)
            {
                ret = ClubListFilter.upcomming;
            }
            else if (is_union == true)
            {
                ret = ClubListFilter.inprogress_union;
            }
            else
            {
                ret = ClubListFilter.inprogress_club;
            }

            return ret;
        }

        protected override void UpdateViewsHolder(ClubLeaderboardPlayerViewHolder newOrRecycled)
        {
            // The holder is rebound to the entry at its index, which may still be a placeholder
            // until its page arrives.
            var _model = GetItemModelAt(newOrRecycled.ItemIndex);
            newOrRecycled.BindDetailView(_model);
        }
        protected ClubRankData GetItemAt(int index)
        {
            // An index out of range gives null instead of throwing.
            if (index < 0 || index >= _lists.Count)
                return null;
            return _lists[index];
        }
        protected ClubRankData GetItemModelAt(int index)
        {
            if (index < 0 || index >= _lists.Count)
                return null;
            return _lists[index];
        }
        public ClubListFilter ReadItemType()
        {
            return _item_type;
        }
        protected override ClubLeaderboardPlayerViewHolder CreateViewsHolder(int itemIndex)
        {
            var _viewType = GetItemModelAt(itemIndex).CachedType;
            var instance = new ClubLeaderboardPlayerViewHolder();
            instance.Init(_Params.ItemPrefab, _Params.Content, itemIndex, true, true);
            instance._parent = this;
            return instance;
        }

        public int GetClubNo()
        {
            return _parent.GetClubNo();
        }

        protected override void OnDisable()
        {
            // The last request is forgotten, so SendUpdate's window then starts at index 0 and
            // spans one page.
            _sended_view_index = 0;
            _sended_page_cnt = 0;
            base.OnDisable();
        }
    }
}
