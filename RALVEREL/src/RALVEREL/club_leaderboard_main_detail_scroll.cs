/*
 * Shows a club leaderboard's rank rows in an OSA scroll view and asks the parent panel for rank
 * pages as the user scrolls. InitScroll must run first: it picks the visible category header and
 * derives the page size from the item prefab. While the component is enabled and _check_scroll is
 * set, a once-per-second tick compares the first visible row index with the last requested window.
 * When the index leaves that window, the tick calls the parent's SendLiveEventList. Replies come
 * back through SetDisp, which patches loaded rows, pads or trims the list to the total count, and
 * then tells OSA about the change.
 */
using Com.TheFallenGames.OSA.CustomParams;
using Com.TheFallenGames.OSA.Core;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using static PokerPackets2;

namespace RALVEREL
{
    public class club_leaderboard_main_detail_scroll : OSA<BaseParamsWithPrefab, ClubLeaderboardDetailHolder>
    {
        [SerializeField]
        club_leaderboard_main_detail_panel _parent;

        [SerializeField]
        GameObject _no_data_obj;

        [SerializeField]
        GameObject[] _category_objs;

        [SerializeField]
        Text _no_data_text;

        /// <summary>
        /// Holds one view model per row for the whole total count; rows not yet loaded hold null
        /// data until a page covering them arrives.
        /// </summary>
        public List<ClubRankItemViewModel> _lists = new List<ClubRankItemViewModel>();                                      // model
        /// <summary>
        /// Rows per page, set in InitScroll; a full request asks for three times this many.
        /// </summary>
        int _c_cl_page_count;

        /// <summary>
        /// Item index of the first visible row, refreshed every frame in Update.
        /// </summary>
        int _view_index;
        /// <summary>
        /// Together with _sended_page_cnt, describes the last requested window as a start index and
        /// a count; OnDisable zeroes both.
        /// </summary>
        int _sended_view_index;
        int _sended_page_cnt;
        bool _check_scroll;
        /// <summary>
        /// Identifies the view whose data fills the list; when SetDisp gets a different id, it
        /// clears the list first.
        /// </summary>
        int _view_uid;

        // Helper

        protected ItemViewModelBase GetRankItem(int index)
        {
            // An out-of-range index gives null instead of throwing.
            if (0 > index || index >= _lists.Count)
                return null;
            return _lists[index];
        }

        ClubRankItemViewModel CreateRankItem(int index, int startIndex, ref List<P_Club_TLB_Rank> ranks)
        {
            // With startIndex 20 and 30 ranks, indexes 20 to 49 get data, and any other index gets
            // a placeholder whose data is null.
            if (startIndex <= index && index < startIndex + ranks.Count)
                return new ClubRankItemViewModel(ranks[index - startIndex]);
            return new ClubRankItemViewModel(null);
        }

        /// <summary>
        /// With reset, requests the first three pages from index 0 and turns off the scroll check;
        /// SetCheckScroll or a new view id in SetDisp turns it back on.
        /// </summary>
        public void SendUpdate(bool reset)
        {
            if (reset)
            {
                _check_scroll = false;
                _sended_view_index = 0;
                _sended_page_cnt = _c_cl_page_count * 3;
                _parent.SendLiveEventList(_sended_view_index, _sended_page_cnt);
            }
            else
            {
                int val_a = _view_index;            
                int val_b = _c_cl_page_count;

                // AdjustPageRange may change the start and count; the result is compared with the
                // last request so an identical window is not sent again.
                NumberFormatting.AdjustPageRange(ref val_a, ref val_b);

                if (_sended_view_index == val_a && val_b == _sended_page_cnt)
                    return;
    

                // The window used for the check starts one third into the last request. Example:
                // with page count 10 and a last request of start 0 and count 30, st_idx is 10 and
                // ed_idx is 20. A view index of 25 triggers a new request, while 15 does not.
                int st_idx = _sended_view_index;
                if (_sended_page_cnt != 0)
                    st_idx = _sended_view_index + _sended_page_cnt / 3;

                int ed_idx = st_idx + _c_cl_page_count;

                if(_view_index < st_idx || _view_index > ed_idx)            // 보내진 영역 밖이다.
                {
                    // When the view is above the window and a full three-page request is already
                    // in place, no request is made; in the example above, view index 5 returns
                    // here.
                    if (_view_index < st_idx && _sended_page_cnt == _c_cl_page_count * 3)
                        return;

                    // The window is stored before sending, so the next tick compares against this
                    // request.
                    _sended_view_index = val_a;
                    _sended_page_cnt = val_b;
                    _parent.SendLiveEventList(_sended_view_index, _sended_page_cnt);
                }
            }
        }

        public ClubListSort GetItemType(bool isUnion, EventStatus status)
        {
            // An announced event maps to upcomming whatever isUnion is; otherwise isUnion chooses
            // between the two in-progress kinds.
            ClubListSort current_iteM_type = ClubListSort.upcomming;

            if (EventStatus.announced == status)
            {
                current_iteM_type = ClubListSort.upcomming;
            }
            else if (isUnion)
            {
                current_iteM_type = ClubListSort.inprogress_union;
            }
            else
            {
                current_iteM_type = ClubListSort.inprogress_club;
            }

            return current_iteM_type;
        }


        ClubListSort _item_type;
        public ClubListSort item_type { get => _item_type; private set => _item_type = value; }

        public ClubListSort ReadItemType()
        {
            return _item_type;
        }

        void ClearList()
        {
            _view_index = 0;
            _sended_view_index = 0;
            _sended_page_cnt = _c_cl_page_count * 3;
            _lists.Clear();
            // ResetItems with a count of 0 empties the OSA view to match the cleared list.
            ResetItems(0, false, true);
        }

        public int GetParentItemCount()
        {
            return _parent.GetClubNo();
        }


        protected override void OnEnable()
        {
            base.OnEnable();
            // Registers the one-second tick that drives SendUpdate; OnDisable removes it, so a
            // disabled list stops requesting.
            TimeEvents.onSecond.AddListener(OnSecondTick);
        }

        public void SetCheckScroll(bool check)
        {
            _check_scroll = check;
        }

        public void InitScroll(bool isUnion, EventStatus status)
        {
            item_type = GetItemType(isUnion, status);

            // Entry i is shown only when (int)item_type equals i, so _category_objs needs at least
            // three entries.
            for (int i = 0; i < 3; i++)
                _category_objs[i].SetActive((int)item_type == i);

            // The page count must be set before SendUpdate, because every request size is derived
            // from it.
            _c_cl_page_count = NumberFormatting.CalcPageCount(_Params.ItemPrefab);
        }

        protected override void OnDisable()
        {
            TimeEvents.onSecond.RemoveListener(OnSecondTick);
            _sended_view_index = 0;
            _sended_page_cnt = 0;
            base.OnDisable();
        }

        public int GetItemCnt()
        {
            return _lists.Count;
        }

        protected override ClubLeaderboardDetailHolder CreateViewsHolder(int index)                   //  // view, index를 바인딩 한다.
        {
            var cachedType = GetRankItem(index).CachedType;

            ClubLeaderboardDetailHolder holder = new ClubLeaderboardDetailHolder();

            // Builds the row from the prefab under the scroll content.
            holder.Init(_Params.ItemPrefab, _Params.Content, index, true, true);

            // Gives the holder a back-reference to this scroll.
            holder._parent = this;

            return holder;
        }



        private void OnSecondTick()
        {
            // The tick does nothing while scroll checking is off.
            if (!_check_scroll)
                return;

            SendUpdate(false);
        }

        /// <summary>
        /// Applies one page reply; errorCode only chooses which empty-list message is shown.
        /// </summary>
        public void SetDisp(int viewUid, int totalCount, int startIndex, List<P_Club_TLB_Rank> ranks, ErrorCode2 errorCode)
        {
            if (_view_uid != viewUid)
            {
                _check_scroll = true;

                _view_uid = viewUid;
                ClearList();
            }
            _no_data_obj?.SetActive(totalCount == 0);

            if (totalCount == 0)
            {
                // With no rows, no_error_value_1 shows the no-ranking message, and any other code
                // shows the aggregation message.
                if (ErrorCode2.no_error_value_1 == errorCode)
                {
                    _no_data_text.text = Singleton2<LocalizationManager>.Instance.Translate("msg_no_ranking_info");
                }
                else
                {
                    _no_data_text.text = Singleton2<LocalizationManager>.Instance.Translate("msg_leaderboard_rank aggregation");
                }
            }

            for (int i = 0; i < ranks.Count; i++)        // 기존꺼 스윕
            {
                int val_a = startIndex + i;

                if (_lists.Count <= val_a)          // 리스트에 없는 것은 생략한다.
                    break;

                // A row is overwritten when its data differs (or it has none yet); only visible
                // holders are refreshed, and recycled ones get the data in UpdateViewsHolder.
                if (!ranks[i].IsEquivalentTo(ref _lists[val_a]._data, false))
                {
                    _lists[val_a]._data = ranks[i];

                    ClubLeaderboardDetailHolder holder = GetItemViewsHolderIfVisible(val_a);

                    if (holder != null)       // only if that item is visible atm
                        holder.SetupDetailDisplay(_lists[val_a]);
                }
            }

            // Example: with an empty list, totalCount 100, startIndex 0 and 30 ranks, the sweep
            // above stops at once. Then 100 items are appended: 0 to 29 with data and 30 to 99 as
            // placeholders.
            if (totalCount > _lists.Count) // increased
            {
                int inc_cnt = totalCount - _lists.Count;
                int st_idx = _lists.Count;

                ClubRankItemViewModel[] lists = new ClubRankItemViewModel[inc_cnt];
                for (int i = 0; i < inc_cnt; i++)
                    lists[i] = CreateRankItem(st_idx + i, startIndex, ref ranks);

                _lists.InsertRange(_lists.Count, lists);

                // When OSA supports it, the new items are inserted at the end; otherwise the whole
                // view is reset to the new count.
                if (InsertAtIndexSupported)
                    InsertItems(GetItemsCount(), lists.Length, false, true);
                else
                    ResetItems(_lists.Count, false, true);
            }
            else if (totalCount < _lists.Count)// decreased
            {
                int rem_cnt = _lists.Count - totalCount;
                // Rows are always dropped from the end of the list.
                _lists.RemoveRange(_lists.Count - rem_cnt, rem_cnt);

                if (RemoveFromIndexSupported)
                    RemoveItems(GetItemsCount() - rem_cnt, rem_cnt, false, true);
                else
                    ResetItems(_lists.Count, false, true);
            }


            // When a reply brought fewer rows than requested and more exist past it, the sent
            // count shrinks to what arrived, which moves SendUpdate's window. Example: request 30,
            // receive 12 of 100 from index 0; the count becomes 12 and st_idx becomes 4.
            if (_sended_page_cnt > ranks.Count && totalCount > (startIndex + ranks.Count))
                _sended_page_cnt = ranks.Count;
        }    // Should be called whenever a new model is set. Will refresh the scrollview.

        // UI Fill
        protected override void UpdateViewsHolder(ClubLeaderboardDetailHolder newOrRecycled)
        {
            // GetRankItem returns null for an out-of-range index, and that null is passed on as it
            // is.
            ItemViewModelBase model = GetRankItem(newOrRecycled.ItemIndex);
            newOrRecycled.SetupDetailDisplay(model);
        }

        public int PageCount { get => _c_cl_page_count; }

        protected override void Start()
        {
            // Zeroes the gallery effect amount before base.Start runs initialization.
            _Params.effects.Gallery.OverallAmount = 0.0f;

            base.Start();
        }

        protected override void Update()
        {
            base.Update();

            if (base.IsInitialized == false)
                return;

            // The item index of OSA's first visible holder; with no rows visible, it falls back to
            // 0.
            if (base.VisibleItemsCount > 0)
                _view_index = base.GetItemViewsHolder(0).ItemIndex;
            else
                _view_index = 0;
        }

        public int GetClubNo()
        {
            return _parent.GetClubNo();
        }
    }
}
