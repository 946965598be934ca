using UnityEngine;

namespace RALVEREL
{
    /// <summary>
    /// Paged, grouped ticket history list. _lists holds one row per list index, and null rows are
    /// placeholders for entries not yet received. _send_req_yn blocks a second request until
    /// SetDisp answers the one in flight.
    /// </summary>
    public class LiveTicketHistoryPopup_Panel : MonoBehaviour
    {
        public System.Collections.Generic.List<TicketHistoryModel> _lists = new System.Collections.Generic.List<TicketHistoryModel>();

        /// <summary>
        /// 리스트뷰 
        /// </summary>
        [SerializeField] SuperScrollView.LoopListView2 _view;

        /// <summary>
        /// 해당 탭의 프리팹 
        /// 0번째 인덱스는 종류 버튼 
        /// 아이템 탭 리스트 등등 
        /// </summary>
        [SerializeField] GameObject[] _go_items;

        /// <summary>
        /// 히스토리 팝업의 할당 객체 
        /// </summary>
        [SerializeField] LiveTicketHistoryPopup _go_parent;

        /// <summary>
        /// 실제 보여줄 페이지 갯수 
        /// view의 개수에 따라 
        /// snapbuffcnt 1 + view출력개수 + endbuffercnt 2 합리 
        /// </summary>
        int _c_cl_page_count;

        /// <summary>
        /// 서버 요청에 사용할 페이지 갯수 
        /// </summary>
        int _page_cnt;

        /// <summary>
        /// 리스트에 넣어줄 전체 개수 
        /// </summary>
        int _total_cnt_for_realdata;

        /// <summary>
        /// 보이는 객체 위치 
        /// 보여지는 객체의 위치 1부터 시작 
        /// </summary>
        int _view_index;

        /// <summary>
        /// 요청 보냈는지 체크 
        /// </summary>
        bool _send_req_yn;

        /// <summary>
        /// 스크롤 인덱스 
        /// </summary>
        int _scroll_index;

        /// <summary>
        /// 해당 탭에 따른 포맷 값 정리 
        /// </summary>
        public enum ItemKind : int
        {
            /// <summary>
            /// The values index _go_items, so prefab 0 must be the date header and prefab 1 the
            /// info row.
            /// </summary>
            date = 0,
            info = 1,
        }


        [SerializeField] GameObject _no_data_obj;
        public void Init()
        {
            _view.ResetListView();

            // The server page size and the scroll threshold both derive from this count.
            _c_cl_page_count = NumberFormatting.CalcPageCount(_go_items);
            _page_cnt = _c_cl_page_count;

            // This is set before SendUpdate so that scroll events arriving before the reply cannot
            // send a duplicate request.
            _send_req_yn = true;

            //정렬방식도 전달 
            _go_parent.SendUpdate(_view_index, true);
        }

        /// <summary>
        /// 해당 인덱스 객체의 타입 
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        ItemKind GetItemType(int index)
        {

            var disp = GetData(index);
            if (null == disp)
            {
                // Out-of-range and placeholder rows fall back to the info prefab.
                return ItemKind.info;
            }

            if (disp.is_main)
            {
                return ItemKind.date;
            }
            return ItemKind.info;
        }

        void GetServerDataForScroll()
        {

            // Only one request may be outstanding at a time, and SetDisp clears the flag.
            if (true == _send_req_yn)
            {
                return;
            }

            //보여줄 마지막 객체가 서버에서 받은 총 갯수를 넘어간 경우 
            if (_total_cnt_for_realdata <= _view_index)
            {
                return;
            }

            //현재 인덱스 - 뷰어 출력개수 
            if (_scroll_index > _view_index - _c_cl_page_count)
            {
                // Follow-up requests fetch three pages, so with a page count of 10 the server is
                // asked for 30 rows.
                _page_cnt = _c_cl_page_count * 3;
                _send_req_yn = true;
                _go_parent.SendUpdate(_view_index, false);
            }

        }


        /// <summary>
        /// 활성화 될때 무조건 리셋 
        /// </summary>
        void OnEnable()
        {
            // Shrinking the view before clearing _lists keeps it from asking for rows that are no
            // longer there.
            _view.SetListItemCount(0, true);
            _total_cnt_for_realdata =0;
            _view_index = 0;
            _send_req_yn = false;
            _lists.Clear();
        }

        /// <summary>
        /// 요청 전송시 획득하도록 갯수 조정
        /// </summary>
        /// <returns></returns>
        public int GetPageCnt()
        {
            return _page_cnt;
        }


        /// <summary>
        /// 현재 인덱스 
        /// </summary>
        /// <param name="value"></param>
        void OnScrollChanged(int value)
        {
            _scroll_index = value;
            GetServerDataForScroll();
        }

        public void OnClickDataExport()
        {

        }

        TicketHistoryModel GetData(int index)
        {


            if (index <0 || _lists.Count <= index)
            {
                return null;
            }
            return _lists[index];
        }

        void OnUpdateItemInfo(SuperScrollView.LoopListViewItem2 item, int index)
        {


            if (null == item)
            {
                return;
            }

            //고정형 ui 크기가 겹쳐서 
            //팝업의 화면자체를 꺼버림 
            //리스트뷰에 들어오기전에 
            //무조건 활성화 해줌 
            if (false == item.gameObject.activeSelf)
            {
                // Rows past the data are deactivated in OnGetItemByIndex, so a recycled item must
                // be reactivated before it is reused.
                item.gameObject.SetActive(true);
            }
            ItemKind type = GetItemType(index);
            if (ItemKind.date == type)
            {
                var h = item.GetComponent<LiveTicketHistoryPopup_Date_Item>();
                if (null != h)
                {
                    h.SetDisp(GetData(index));
                }
            }
            else
            {
                var h = item.GetComponent<LiveTicketHistoryPopup_Info_Item>();
                if (null != h)
                {
                    h.SetDisp(GetData(index));
                }
            }

        }






        /// <summary>
        /// 리스트뷰의 항목 타입 
        ///     총 3가지 타입임 
        ///     0번 인덱스 필터
        ///     1~ N번 아이템 
        ///     N+1, N+2 인덱스는 Buffer 관련 
        /// </summary>
        /// <param name="listView"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        SuperScrollView.LoopListViewItem2 OnGetItemByIndex(SuperScrollView.LoopListView2 listView, int index)
        {
            if (index < 0)
            {
                return null;
            }

            SuperScrollView.LoopListViewItem2 item = null;

            // Indexes past _lists are the trailing extra slot added by SetDisp. It gets a hidden
            // info row so that it takes up no visible space.
            if (_lists.Count <= index)
            {
                item = listView.NewListViewItem(_go_items[(int)ItemKind.info].name);
                item.gameObject.SetActive(false);
                return item;
            }
            //객체 재활용 
            item = listView.NewListViewItem(_go_items[(int)GetItemType(index)].name);

            OnUpdateItemInfo(item, index);
            return item;
        }

        /// <summary>
        /// 초기화 셋팅 
        /// </summary>
        public void RefreshList()
        {
            _view.ResetListView(false);

            _c_cl_page_count = NumberFormatting.CalcPageCount(_go_items);
            _page_cnt = _c_cl_page_count;

            _send_req_yn = true;
            //정렬방식도 전달 
            _go_parent.SendUpdate(_view_index, false);
        }

        public void ChangeFilter()
        {
            // This clears state the way OnEnable does. The flag is reset and then set again
            // immediately, so a request is marked in flight before SendUpdate runs.
            _total_cnt_for_realdata = 0;
            _view_index = 0;
            _send_req_yn = false;

            _page_cnt = _c_cl_page_count;

            _lists.Clear();

            _send_req_yn = true;
            //정렬방식도 전달 
            _go_parent.SendUpdate(_view_index, true);
        }

        /// <summary>
        /// 일자별 
        /// </summary>
        /// <param name="index"></param>
        public void OnClickSortDateTab(int index)
        {
            ChangeFilter();

        }

        /// <summary>
        /// 리스트 뷰 세팅 
        /// </summary>
        void SetView()
        {
            // The view starts empty, and the item count is set only when data arrives in SetDisp.
            _view.InitListView(0, OnGetItemByIndex);


            //스크롤 변경, 아이템 생성 
            _view.mOnScrollChangedAction = OnScrollChanged;
        }

        void Awake()
        {

            SetView();

        }


        public void SetDisp(ProfileMessages.P_ME_Live_Ticket_History_RES resv, int cc_cnt, int last_index, System.Collections.Generic.List<TicketHistoryModel> prev_list)
        {

            // This is the row count before the merge. It is compared at the end to decide whether
            // the view needs resizing.
            int total = _lists.Count;

            //총 개수 세팅 
            _total_cnt_for_realdata = resv.total_cnt;

            //게임 히스토리 갯수 만큼 추가 
            _view_index += resv.datas.Count;
            // This unblocks scroll-triggered requests now that the reply has arrived.
            _send_req_yn = false;

            if (0 == resv.s_idx)
            {
                // A reply that starts at index 0 means a fresh query, so the view is emptied
                // before rows are re-added.
                _view.SetListItemCount(0, true);
            }

            // The empty notice depends on prev_list, not on the server totals.
            _no_data_obj.SetActive(0 < prev_list.Count ? false : true);

            // A cc_cnt of zero means there are no rows at all, so every counter is reset.
            if (0 == cc_cnt)
            {
                _lists.Clear();
                _total_cnt_for_realdata = 0;
                _view_index = 0;
            }

            else
            {

                //이전 요청에서 받은만큼 제외 
                int gap = total - cc_cnt;
                for (int i = 0; i < gap; i++)
                {
                    //마지막에서 부터 제거 
                    _lists.RemoveAt(_lists.Count - 1);
                }

                # region O(N)을 O(1) 처럼 동작하게, check_check_needDataRemove_01
                int temp_last_index = last_index;
                //_lists의 인덱스가 last_index보다 작은 경우, 리스트 확장은 앞쪽 'last_index보다 작은 인덱스'부터 이루어진다
                // 그렇기 때문에 추가 공간을 _lists에 null로 채워준다
                if (_lists.Count < last_index)
                {
                    // + 1로, +1에 대한 +-설명은 check_check_needDataRemove_01참고.
                    int insert_cnt = last_index + 1 - _lists.Count;
                    for (int i = 0; i < insert_cnt; i++)
                    {
                        _lists.Insert(0, null);
                    }
                }

                //데이터 매칭으로 리스트 목록이 표시가 되지 않는 이슈 개선. 
                //게임 히스토리 리스트 셋팅 
                int j = temp_last_index;
                foreach (var item in prev_list)
                {
                    bool is_validated = false;

                    if (_lists.Count > j)
                    {
                        // Only rows whose reference changes are redrawn, so unchanged rows skip
                        // their update.
                        if (_lists[j] == null || _lists[j] != item)
                        {
                            is_validated = true;
                        }

                        //기존 위치의 객체를 교체
                        _lists[j] = item;
                    }
                    //기존 리스트 이외의 경우에만 리스트에 추가
                    else
                    {
                        //리스트에 빈공간이 발생하지 않아, 바로 추가
                        _lists.Add(item);
                        is_validated = true;
                    }
                    #region OnUpdateItem로 이루어지는 코드 추가
                    if (is_validated == true)
                    {
                        // This returns whatever item is shown at j. OnUpdateItemInfo ignores null,
                        // which covers rows that are off-screen.
                        var value = _view.GetShownItemByItemIndex(j);
                        OnUpdateItemInfo(value, j);
                    }
                    #endregion
                    j++;
                }

                //이전 요청에 있다면 더미 데이터(null)로 만들기 위해, 마지막 인덱스 위치에서부터 gap길이 만큼 길이 추가, prev를 제외하고 더미데이터(null)로 표시한다
                if (_lists.Count < cc_cnt)
                {
                    for (int i = cc_cnt - _lists.Count; i > 0 ; i--)
                    {
                        _lists.Add(null);
                    }
                }
                #endregion
            }

            if (total != _lists.Count)
            {
                // One slot is added beyond the data for the hidden trailing item. An empty list
                // stays at 0 so no slot is shown.
                _view.SetListItemCount(_lists.Count == 0 ? _lists.Count : _lists.Count + 1, false);
            }

            // This checks straight away whether the current scroll position already needs the next
            // page.
            GetServerDataForScroll();
        }
    }
}
