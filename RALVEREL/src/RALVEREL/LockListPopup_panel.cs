using System;
using System.Collections.Generic;
using SuperScrollView;
using UnityEngine;

namespace RALVEREL {

    /// <summary>
    /// LOCKLIST_INFO
    /// </summary>
    public class LockListPopup_panel : MonoBehaviour
    {
        /// <summary>
        /// One row of the list: a club header when data is null, otherwise a table row under that
        /// club.
        /// </summary>
        public class ListEntry
        {
            public int club_no;
            public string club_id;
            public string club_name;
            public string club_img;
            public string club_image_prve;
            public ClubPackets.P_CONN_LockList data; // 데이터가 있는 경우 그것을 보여준다
        }

        // ----------------------------------------------------------------------------------------
        // ListView 변수들
        // ----------------------------------------------------------------------------------------
        [SerializeField] private LoopListView2 _view;              // ListView
        [SerializeField] private LockListPopup_item_club _club_item;
        [SerializeField] private LockListPopup_item_table _table_item;
        private List<ListEntry> _lists = new List<ListEntry>();                    // 리스트 데이터
        /// <summary>
        /// Holds indexes into _lists in tick order, with no duplicates; they are list positions,
        /// not club or table ids.
        /// </summary>
        private List<int> _selects = new List<int>(); // 선택된 리스트 인덱스들

        // ----------------------------------------------------------------------------------------
        // 부모 참조
        // ----------------------------------------------------------------------------------------
        LockListPopup _parent = null;


        /// <summary>
        /// Linear search; fine because the selection is capped at four or five entries.
        /// </summary>
        bool IsSelected(int index)
        {
            int found = _selects.FindIndex((int x) => x == index); // 조건에 맞는 요소가 여러 개라면, 조건에 맞는 첫 번째 요소의 인덱스를 반환, 존재하지 않는다면 -1을 반환
            return (0 > found) ? false : true; // 체크 리스트에서 찾지 못하면 입장 불가
        }
        /// <summary>
        /// Returning null when the index is out of range leaves the row unfilled.
        /// </summary>
        LoopListViewItem2 OnGetItemByIndex(LoopListView2 listView, int index)
        {
            string name = GetPrefabName(index); // 빈 프리팹을 보여준다.
            if (string.IsNullOrEmpty(name))
            {
                return null;
            }
            LoopListViewItem2 item = listView.NewListViewItem(name);
            RefreshItem(item, index);
            return item;
        }
        ListEntry GetEntry(int index)
        {
            if ((0 > index) || (_lists.Count <= index)) { return null; }
            return _lists[index];
        }

        /// <summary>
        /// A header row is added each time club_no changes, so the incoming list must be ordered by
        /// club; an unsorted list repeats a club header. Entries are appended, so OnEnable must
        /// clear _lists first.
        /// </summary>
        public void Populate(LockListPopup parent, long firstId, long secondId, List<ClubPackets.P_CONN_LockList> lockList)
        {
            _parent = parent;

            _view.ResetListView();
            if (null != lockList)
            {
                int club_no = -1;
                foreach (ClubPackets.P_CONN_LockList info in lockList)
                {
                    // 새 클럽이 등장하면
                    if (club_no != info.club_no)
                    {
                        club_no = info.club_no;
                        // 클럽 정보도 추가한다
                        AddEntry(info.club_no, info.club_id, info.club_name, info.club_img, info.club_image_prve);
                    }
                    // 테이블 정보 추가한다
                    AddEntry(info.club_no, info.club_id, info.club_name, info.club_img, info.club_image_prve, info);
                }
                // SetListItemCount runs only when lockList is non-null; with null the view keeps
                // the count of zero set in OnEnable.
                _view.SetListItemCount(_lists.Count, true);
            }
        }
        void Awake()
        {

        }
        void AddEntry(int clubNo, string clubId, string clubName, string clubImg, string clubImagePrev, ClubPackets.P_CONN_LockList data = null)
        {
            ListEntry lock_info = new ListEntry();
            lock_info.club_no = clubNo;
            lock_info.club_id = clubId;
            lock_info.club_name = clubName;
            lock_info.club_img = clubImg;
            lock_info.club_image_prve = clubImagePrev;
            lock_info.data = data;
            _lists.Add(lock_info);
        }

        /// <summary>
        /// 체크 상태 변경 시 호출 될 콜백 함수 입니다.
        /// </summary>
        /// <param name="index">Index.</param>
        /// <param name="isChecked">true : ON </param>
        public void OnClickCheck(int index, bool isChecked)
        {
            if (isChecked)
            {
                if (IsSelected(index)) { return; } // 이미 추가되어 있음
                // With four already picked, a fifth tick is refused.
                if (4 <= _selects.Count)
                {
                    LoopListViewItem2 item = _view.GetShownItemByItemIndex(index);
                    // The row may be scrolled out of view; it then redraws correctly from _selects
                    // when it reappears.
                    if (null != item)
                    {
                        RefreshItem(item, index); // 원래 상태로 되돌린다.
                    }
                    return;
                }
                _selects.Add(index);
            }
            else
            {
                int pos = _selects.FindIndex((int x) => x == index); // 조건에 맞는 요소가 여러 개라면, 조건에 맞는 첫 번째 요소의 인덱스를 반환, 존재하지 않는다면 -1을 반환
                if (0 <= pos)
                {
                    _selects.RemoveAt(pos);
                }
            }
        }

        /// <summary>
        /// 체크 된 정보만 돌려준다.
        /// </summary>
        public List<ClubPackets.P_CONN_LockList> GetSelectedLists()
        {
            List<ClubPackets.P_CONN_LockList> ret = new List<ClubPackets.P_CONN_LockList>();
            foreach (int index in _selects)
            {
                ListEntry one = GetEntry(index);
                if (null != one.data)
                {
                    ret.Add(one.data);
                }

            }
            return ret;
        }

        /// <summary>
        /// Same steps as Populate.
        /// </summary>
        public void Init(LockListPopup parent, long firstId, long secondId, List<ClubPackets.P_CONN_LockList> lockList)
        {
            _parent = parent;

            _view.ResetListView();
            if (null != lockList)
            {
                int club_no = -1;
                foreach (ClubPackets.P_CONN_LockList info in lockList)
                {
                    // 새 클럽이 등장하면
                    if (club_no != info.club_no)
                    {
                        club_no = info.club_no;
                        // 클럽 정보도 추가한다
                        AddEntry(info.club_no, info.club_id, info.club_name, info.club_img, info.club_image_prve);
                    }
                    // 테이블 정보 추가한다
                    AddEntry(info.club_no, info.club_id, info.club_name, info.club_img, info.club_image_prve, info);
                }
                _view.SetListItemCount(_lists.Count, true);
            }
        }
        /// <summary>
        /// The view is reset to zero rows and _lists emptied on every enable, so Populate or Init
        /// must run after enabling. _selects is cleared here as well.
        /// </summary>
        void OnEnable()
        {
            _view.InitListView(0, OnGetItemByIndex);
            _lists.Clear();
            _selects.Clear();
        }

        /// <summary>
        /// 체크 상태 변경 시 호출 될 콜백 함수 입니다.
        /// </summary>
        /// <param name="index">Index.</param>
        /// <param name="isChecked">true : ON </param>
        public void OnClickCheckFiveLimit(int index, bool isChecked)
        {
            if (isChecked)
            {
                if (IsSelected(index)) { return; } // 이미 추가되어 있음
                if (5 <= _selects.Count)
                {
                    LoopListViewItem2 item = _view.GetShownItemByItemIndex(index);
                    if (null != item)
                    {
                        RefreshItem(item, index); // 원래 상태로 되돌린다.
                    }
                    return;
                }
                _selects.Add(index);
            }
            else
            {
                int pos = _selects.FindIndex((int x) => x == index); // 조건에 맞는 요소가 여러 개라면, 조건에 맞는 첫 번째 요소의 인덱스를 반환, 존재하지 않는다면 -1을 반환
                // Position 0 is skipped so the earliest pick always stays selected and the list
                // never becomes empty through unticking.
                if (1 <= pos) // 혼자가 되면 맨붕 상황, 어차피 혼자면 다른 테이블 입장만 가능
                {
                    _selects.RemoveAt(pos);
                }
            }
        }
        /// <summary>
        /// Chooses the club or table component from whether the entry has data; each prefab carries
        /// only its own component, so a missing one is silently skipped.
        /// </summary>
        void RefreshItem(LoopListViewItem2 listItem, int index)
        {
            if (null == listItem) { return; }
            ListEntry lock_info = GetEntry(index);
            if (null == lock_info.data)
            {
                LockListPopup_item_club item = listItem.GetComponent<LockListPopup_item_club>();
                if (null != item)
                {
                    item.ShowInfo(lock_info.club_no, lock_info.club_img, lock_info.club_image_prve, lock_info.club_name, lock_info.club_id);
                }
            }
            else
            {
                LockListPopup_item_table item = listItem.GetComponent<LockListPopup_item_table>();
                if (null != item)
                {
                    // Table rows always report back through OnClickCheck, the four-item cap,
                    // whichever limit the popup means to use.
                    item.ShowInfo(index, lock_info.data, IsSelected(index), OnClickCheck);
                }
            }
        }
        string GetPrefabName(int index)
        {
            if ((0 > index) || (_lists.Count <= index)) { return null; }
            // The prefab name must match the name registered with LoopListView2, so the item
            // templates' object names act as keys.
            return (null != _lists[index].data) ? _table_item.name : _club_item.name;
        }
    }
}
