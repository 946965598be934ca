/*
 * A recycling scroll list of clubs to choose from, filled page by page in answer to requests sent
 * through the parent popup. SetDisp takes each page. A start index of 0 resets the list.
 * MakeScrollData merges the page into _lists by dropping clubs already held, rewriting changed
 * rows and then growing or shrinking the row count. If rows remain, the next page is requested
 * through SendLiveEventList. Selection lives on each ClubSelectItem and is mirrored to the parent
 * through UpdatePrevSelected. InitScroll must run first, because _c_cl_page_count sets every
 * request size.
 */
using Com.TheFallenGames.OSA.CustomParams;
using Com.TheFallenGames.OSA.Core;
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.Events;
using System;
using Newtonsoft.Json.Linq;
using tortenia;

namespace RALVEREL {
    public class club_leaderboard_choose_the_club_panel : OSA<BaseParamsWithPrefab, ClubChooseItemViewsHolder>
    {
        [SerializeField] club_leaderboard_choose_the_club_popup _parrent;
        [SerializeField] private GameObject _no_data_obj;

        public List<ClubSelectItem> _lists = new List<ClubSelectItem>();

        /// <summary>
        /// Rows that fit one page, taken from the item prefab; each fresh request asks for three
        /// times this many.
        /// </summary>
        private int _c_cl_page_count = 0;
        /// <summary>
        /// Start index and size of the last page requested from the parent; both are reset on
        /// disable.
        /// </summary>
        int _sended_view_index;
        int _sended_page_cnt;
        /// <summary>
        /// Gates forwarding of the per-second timer to the parent; the first page sets it true and
        /// SendUpdate sets it false.
        /// </summary>
        private bool _check_scroll;
        /// <summary>
        /// Counts incoming clubs dropped because they were already loaded. It keeps growing across
        /// pages until InitPanel and is subtracted from every total.
        /// </summary>
        private int _deleted_cnt;

        public int PageCount{ get => _c_cl_page_count;  }

        // 데이타 얻기
        protected CachedTypeBase2 GetScrollItem(int index)
        {
            if (index < 0 || index >= _lists.Count) return null;
            // 데이터 리턴
            return _lists[index];
        }

        protected CachedTypeBase2 GetScrollItemSafe(int index)
        {
            if (index < 0 || index >= _lists.Count) return null;
            // 데이터 리턴
            return _lists[index];
        }

        /// <summary>
        /// Maps an absolute row index onto the received page. For example, with startIndex 20 and 5
        /// clubs, index 22 builds from clubs[2], while index 25 falls outside and gets a
        /// placeholder with null data. Real rows also push their selection state to the parent.
        /// </summary>
        ClubSelectItem GetItemAtIndex(int index, int startIndex, ref List<ClubPackets.P_Club_TLB_SelectClub> clubs)
        {
            // 데이터가 있으면 데이터를 생성하지만, 데이터가 없으면 빈 데이터를 생성하여 데이터 인스턴스 만들어주기
            if (startIndex <= index && index < (startIndex + clubs.Count))
            {
                // 페이지 조건만 확인하면 다른 분기가 필요없다.
                bool selected = _parrent.IsPrevSelected(clubs[index - startIndex].club_no);
                OnClubSelectChanged(clubs[index - startIndex].club_no, clubs[index - startIndex].club_name, selected);
                // 데이터가 있으면 데이터를 생성
                return new ClubSelectItem(clubs[index - startIndex], selected);
            }
            else
            {
                // 빈 데이터 생성
                return new ClubSelectItem(null, false);
            }
        }

        public void callbackChangeSelect(int club_no_, string club_name_, bool selected_yn_)
        {
            // Placeholder rows have null data and are skipped, so a club that is not loaded only
            // updates the parent's selection.
            var index = _lists.FindIndex(ref_ => ref_ != null && ref_._data != null && ref_._data.club_no == club_no_);
            if (index != -1)
            {
                _lists[index].selected_yn = selected_yn_;
            }

            OnClubSelectChanged(club_no_, club_name_, selected_yn_);
        }

        protected override void Start()
        {
            // Zeroing the gallery effect before base.Start makes the adapter initialize with that
            // effect off.
            _Params.effects.Gallery.OverallAmount = 0f;
            base.Start();
        }

        protected override void OnEnable()
        {
            base.OnEnable();
            // Added here and removed in OnDisable, so a hidden panel never forwards ticks.
            TimeEvents.onSecond.AddListener(OnSecTimer);
        }

        protected override void OnDisable()
        {
            TimeEvents.onSecond.RemoveListener(OnSecTimer);

            _sended_view_index = 0;
            _sended_page_cnt = 0;

            base.OnDisable();
        }

        public void SetCheckScroll(bool _check_scroll_)
        {
            _check_scroll = _check_scroll_;
        }

        private void OnSecTimer()
        {
            if (!_check_scroll)
            {
                return;
            }

            _parrent.OnSecTimer();
        }

        private void InitPanel()
        {
            _sended_view_index = 0;
            // For example, a page count of 8 makes the first request cover 24 rows.
            _sended_page_cnt = _c_cl_page_count * 3;
            _deleted_cnt = 0;
            _lists.Clear();
            // Resetting to zero items empties the views to match the cleared _lists.
            ResetItems(0, false, true);
        }

        public int GetItemCnt()
        {
            return _lists.Count;
        }

        public void InitScroll()
        {
            _c_cl_page_count = NumberFormatting.CalcPageCount(_Params.ItemPrefab);
        }

        // 받은 데이터로 행을 갱신, 추가, 삭제합니다.
        public void MakeScrollData(int total_cnt_, int start_num_, List<ClubPackets.P_Club_TLB_SelectClub> d)
        {
            // 이미 로컬에 있는 아이템은 받은 목록에서 제외합니다.
            for (int i = 0; i < _lists.Count; ++i)
            {
                // Placeholders have no club to compare. Each loaded club found in the page is
                // removed from d and counted.
                if (_lists[i]._data != null)
                {
                    int idx = d.FindIndex(x => x.club_no == _lists[i]._data.club_no);
                    if (idx != -1)
                    {
                        _deleted_cnt++;
                        d.RemoveAt(idx);
                    }
                }
            }

            // 지워진 목록을 전체 카운터에서 감한다.
            total_cnt_ -= _deleted_cnt;

            // 기 출력한 행 갱신
            for (int i = 0; i < d.Count; i++)
            {
                // Page entries map to absolute rows from start_num_. Entries past the current list
                // end are left for the insert step below.
                int itemIdx = start_num_ + i;
                if (_lists.Count <= itemIdx)
                {
                    break;
                }

                // A row is rewritten only when it holds a different club. Its selection is then
                // looked up again from the parent, and it is rebound only if on screen.
                if (!d[i].IsSameClub(ref _lists[itemIdx]._data, false))
                {
                    _lists[itemIdx]._data = d[i];

                    bool selected = _parrent.IsPrevSelected(_lists[itemIdx]._data.club_no);
                    OnClubSelectChanged(_lists[itemIdx]._data.club_no, _lists[itemIdx]._data.club_name, selected);

                    var item = GetItemViewsHolderIfVisible(itemIdx);
                    if (item != null)
                    {
                        item.BindItemContent(_lists[itemIdx]);
                    }
                }
            }

            // 보여주는 행 추가
            if (total_cnt_ > _lists.Count)
            {
                // For example, with 24 rows and a total of 50, 26 rows are appended from index 24.
                // Those inside the page get data and the rest become placeholders.
                int reqNum = total_cnt_ - _lists.Count;
                int itemidx = _lists.Count;

                var insertItems = new ClubSelectItem[reqNum];
                for (int i = 0; i < reqNum; ++i)
                {
                    insertItems[i] = GetItemAtIndex(itemidx + i, start_num_, ref d);
                }

                _lists.InsertRange(_lists.Count, insertItems);

                // New rows are appended at the end when the adapter supports insertion; otherwise
                // the whole view is reset to the new count.
                if (InsertAtIndexSupported == true)
                {
                    InsertItems(GetItemsCount(), insertItems.Length, false, true);
                }
                else
                {
                    ResetItems(_lists.Count, false, true);
                }

                // Returning here ensures one call never both grows and shrinks the list.
                return;
            }

            // 기 출력한 행 삭제
            if (total_cnt_ < _lists.Count)
            {
                // For example, with 30 rows and a total of 27, the last 3 rows are removed.
                int reqNum = _lists.Count - total_cnt_;
                _lists.RemoveRange(_lists.Count - reqNum, reqNum);

                if (RemoveFromIndexSupported == true)
                {
                    RemoveItems(GetItemsCount() - reqNum, reqNum, false, true);
                }
                else
                {
                    ResetItems(_lists.Count, false, true);
                }

                return;
            }
        }

        public void SetDisp(int total_cnt_, int start_num_, List<ClubPackets.P_Club_TLB_SelectClub> d)
        {
            // 로비패널에서 넘겨줄 때는 첫 함수호출이므로 강제로 초기화한다.   
            if (start_num_ == 0)
            {
                // A start of 0 marks the first page, so timer forwarding is re-enabled and the
                // list and counters are cleared before merging.
                _check_scroll = true;
                InitPanel();
            }

            // The null-conditional leaves the call harmless when no empty-state object is
            // assigned.
            _no_data_obj?.SetActive(total_cnt_ == 0);

            MakeScrollData(total_cnt_, start_num_, d);

            // 출력갯수가 뷰포트사이즈보다 작을경우에는 뷰포트 사이즈만큼 다시 조정해준다.
            if (d.Count > 0 && _sended_page_cnt > d.Count && total_cnt_ > start_num_ + d.Count)
            {
                _sended_page_cnt = d.Count;
            }

            // For example, at start 0 with 10 rows returned and a total of 50, the next request
            // starts at view index 10 for 10 rows.
            if (total_cnt_ > (start_num_ + d.Count))
            {
                _sended_view_index += _sended_page_cnt;

                _parrent.SendLiveEventList(_sended_view_index, _sended_page_cnt);
            }
        }

        // 처음부터 다시 가져옵니다.
        public void SendUpdate()
        {
            // The list is not cleared here; that happens when the answer arrives with a start of
            // 0.
            _check_scroll = false;
            _sended_view_index = 0;
            _sended_page_cnt = _c_cl_page_count * 3;

            _parrent.SendLiveEventList(_sended_view_index, _sended_page_cnt);
        }

        // 셀렉트
        public void callbackChangeSelectAll(bool selected_yn_)
        {
            // Every row's flag changes, including placeholders, but only rows with a club report
            // to the parent.
            for (int i = 0; i < _lists.Count; i++)
            {
                _lists[i].selected_yn = selected_yn_;

                if (_lists[i]._data != null)
                    OnClubSelectChanged(_lists[i]._data.club_no, _lists[i]._data.club_name, selected_yn_);
            }

            // Only on-screen rows are rebound; off-screen ones pick up the new flag when they are
            // next bound.
            int visible_count = VisibleItemsCount;
            for (int i = 0; i < visible_count; i++)
            {
                int index = GetItemViewsHolder(i).ItemIndex;
                ClubSelectItem item_data = GetScrollItem(index) as ClubSelectItem;
                if (item_data != null && item_data._data != null)
                {
                    var item = GetItemViewsHolderIfVisible(index);
                    if (item != null)
                    {
                        item.BindItemContent(item_data);
                    }
                }
            }
        }

        public void OnClubSelectChanged(int _club_no_, string _club_name_, bool _selected_yn_)
        {
            _parrent.UpdatePrevSelected(_club_no_, _club_name_, _selected_yn_);
        }

        protected override ClubChooseItemViewsHolder CreateViewsHolder(int itemIndex)
        {
            var item = new ClubChooseItemViewsHolder();
            item.Init(_Params.ItemPrefab, _Params.Content, itemIndex);
            // Gives each views holder a way back to this panel.
            item._parent = this;
            return item;
        }

        protected override void UpdateViewsHolder(ClubChooseItemViewsHolder newOrRecycled)
        {
            // Out-of-range indexes yield null, which is passed to BindItemContent as is.
            var ai = GetScrollItem(newOrRecycled.ItemIndex);
            newOrRecycled.BindItemContent(ai);
        }
    }
}
