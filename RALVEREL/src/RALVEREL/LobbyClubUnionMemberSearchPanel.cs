/*
 * Shows a paged, filterable list of members across a club union. Init builds both filters and
 * applies their first entries, and it must run before the filter buttons are used, because both
 * click handlers read the filter data it creates. Tab changes, filter choices, search text and
 * several member-edit responses all lead to RefreshList, which requests the first page. Scrolling
 * then requests further pages, starting from the number of rows already received. The last
 * requested start index is stored so that one scroll position sends only one request.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using tortenia;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class LobbyClubUnionMemberSearchPanel : BaseView
    {
        [SerializeField] protected LobbyClubUnionMemberSearchScroll _scroll;
        [SerializeField] protected ClubTabRoleGroup _tabGroup;

        /// <summary>
        /// Start index of the last request. -1 means none, so a following request from 0 is never
        /// skipped.
        /// </summary>
        protected int _sendDataIdx = -1;
        /// <summary>
        /// Number of rows received so far, which is also the start index of the next page.
        /// </summary>
        protected int _recvDataIdx;

        [SerializeField] private UIFilter _clubFilter;
        private FilterInfo _filterInfoClub;
        private int _selectFilterIdxClub;
        private int _targetClubNo;
        [SerializeField] private UIFilter _orderFilter;
        private FilterInfo _filterInfoOrder;
        private int _selectFilterIdxOrder;
        private string _orderField;
        private byte _orderKey;
        [SerializeField] private InputField _searchInput;

        private string _searchText = string.Empty;
        private string _role = string.Empty;
        public override void ResDataInfo(pk_encoder packet)
        {
            switch (packet)
            {
                case ClubPackets3.P_Club_Union_Member_List_RES res:
                    OnRecvItemList(res);
                    break;
                case ClubPackets3.P_Club_Union_Club_List_All_RES res:
                    OnRecvClubList(res);
                    break;
                case ClubPackets3.P_Club_Member_Detail_Send_Membership_RES res:
                    OnRecvFreeze(res);
                    break;
                // Responses to member edits made elsewhere reload the list from the first page.
                case ClubPackets3.P_Club_Member_Role_Edit_RES _: 
                case ClubPackets3.P_Club_Member_Del_RES _: 
                case ClubPackets3.P_Club_Member_Agent_Upline_Link_RES _: 
                case ClubPackets3.P_Club_Agent_Downline_Edit_RES _:
                case ClubPackets3.P_Club_Member_Detail_MenuPermission_Set_RES _:
                case ClubPackets3.P_Club_Member_AccessGame_Set_RES _:
                    RefreshList();
                    break;
            }
        }
        
        private void OnChangeV_tab(string role)
        {
            _role = role;
            RefreshList();
        }
        
        /// <summary>
        /// 클럽 필터
        /// </summary>
        private void OnRecvClubList(ClubPackets3.P_Club_Union_Club_List_All_RES response)
        {
            // Rebuilt with one extra slot. Slot 0 is the "all clubs" entry with club number 0, and
            // the response's clubs follow in order.
            _filterInfoClub = new FilterInfo()
            {
                title = Singleton2<LocalizationManager>.Instance.Translate("title_sort_filter"),
                data = new FilterInfo.Data[response.datas.Count + 1]
            };
            _filterInfoClub.data[0] = new FilterInfo.Data()
            {
                field = Singleton2<LocalizationManager>.Instance.Translate("label_club_filter_all_club"),
                etc = 0 // klub_no
            };
            for (var i = 0; i < response.datas.Count; i++)
            {
                _filterInfoClub.data[i + 1] =
                    new FilterInfo.Data()
                    {
                        field = response.datas[i].club_name,
                        etc = response.datas[i].club_no
                    };
            }

            Singleton2<PopupManager3>.Instance.ShowFilterPopup(_filterInfoClub, _selectFilterIdxClub, OnSetClubFilter, ThemeMode.Dark);
        }

        private void OnChangeScroll(int lastIndex)
        {
            // Runs once the last visible index reaches the received count. For example, with 20
            // rows received and index 20 shown, the next page starts at 20, and repeated calls at
            // that position are dropped by UpdateUnionMemberInfo.
            if (_recvDataIdx <= lastIndex)
                UpdateUnionMemberInfo(_recvDataIdx);
        }

        protected virtual void Start()
        {
            _scroll.onChangeLastIndex += OnChangeScroll;
            _searchInput.onValueChanged.AddListener(ValueChanged_search);
            _clubFilter._button.onClick.AddListener(OnClubFilter);
            _orderFilter._button.onClick.AddListener(OnOrderFilter);
            _tabGroup.OnSelectTab.AddListener(OnChangeV_tab);
        }

        /// <summary>
        /// 클럽 필터 적용
        /// </summary>
        private void OnSetClubFilter(int index)
        {
            _clubFilter.SetFilterData(_filterInfoClub.data[index]);
            _selectFilterIdxClub = index;
            // etc holds the club number as a boxed object, so it is unboxed to int. A value of 0
            // selects all clubs.
            _targetClubNo = (int)_filterInfoClub.data[_selectFilterIdxClub].etc;
			
            RefreshList();
        }
        private void OnChangeTab(string role)
        {
            _role = role;
            RefreshList();	
        }

        /// <summary>
        /// 정렬 필터 적용
        /// </summary>
        private void OnSetOrderFilter(int index)
        {
            _orderFilter.SetFilterData(_filterInfoOrder.data[index]);
            _selectFilterIdxOrder = index;
            // For sort entries, etc holds the field name as a string, and order holds the
            // direction byte sent with each request.
            _orderField = (string)_filterInfoOrder.data[index].etc;
            _orderKey = _filterInfoOrder.data[index].order;
			
            RefreshList();
        }

        private void OnRecvItemList(ClubPackets3.P_Club_Union_Member_List_RES response)
        {
            // A page that starts at 0 begins a fresh list, so the received count restarts instead
            // of adding to the old total.
            if (response.s_idx == 0)
                _recvDataIdx = 0;

            _recvDataIdx += response.datas.Count;

            List<LobbyClubUnionMemberSearchScroll.MemberData> dataList = new();
            foreach (var data in response.datas)
            {
                dataList.Add(new LobbyClubUnionMemberSearchScroll.MemberData
                {
                    data = data,
                    clubNo = _clubNo,
                    orderField = response.order_field
                });
            }

            _scroll.SetDisp(response.total_cnt, response.s_idx, dataList);
        }
        private void OnClubFilter()
        {
            // Having only the placeholder entry means the club list is not loaded yet, and the
            // list response opens the popup. If the union returns no clubs, the next click
            // requests the list again.
            if (_filterInfoClub.data.Length > 1)
            {
                Singleton2<PopupManager3>.Instance.ShowFilterPopup(_filterInfoClub, _selectFilterIdxClub, OnSetClubFilter, ThemeMode.Dark);
                return;
            }

            NetworkHub.Sender.GetClubUnionClubListAll(_clubNo);
        }

        public override void Enter()
        {
            RefreshList();
        }

        protected virtual void RefreshList()
        {
            // Nothing is requested while the scroll has no data list.
            if (_scroll.Data == null) 
                return;

            _sendDataIdx = -1;
            UpdateUnionMemberInfo(0);
        }

        /// <summary>
        /// 클럽 필터
        /// </summary>
        public override void Init(int clubNo)
        {
            base.Init(clubNo);
            // Starts with only the "all clubs" entry. The real club list is fetched on the first
            // click of the club filter.
            _filterInfoClub = new FilterInfo()
            {
                title = Singleton2<LocalizationManager>.Instance.Translate("title_sort_filter"),
                data = new FilterInfo.Data[1]
            };
            _filterInfoClub.data[0] = new FilterInfo.Data()
            {
                field = Singleton2<LocalizationManager>.Instance.Translate("label_club_filter_all_club"),
                etc = 0 // klub_no
            };
			
            // Sort options come from FilterBuilder, and their first entry becomes the default
            // order.
            _filterInfoOrder = FilterBuilder.GetFilterInfo(DataCategory.UnionMember);
			
            var clubFilterInitialData = _filterInfoClub.data[0];
            _clubFilter.SetFilterData(clubFilterInitialData);
            _targetClubNo = (int)clubFilterInitialData.etc;
            var orderFilterInitialData = _filterInfoOrder.data[0];
            _orderFilter.SetFilterData(orderFilterInitialData);
            _orderField = (string)orderFilterInitialData.etc;
            _orderKey = orderFilterInitialData.order;
        }

        /// <summary>
        /// 정렬 필터
        /// </summary>
        private void OnOrderFilter()
        {
            Singleton2<PopupManager3>.Instance.ShowFilterPopup(_filterInfoOrder, _selectFilterIdxOrder,
                OnSetOrderFilter, ThemeMode.Dark);
        }
        private void UpdateUnionMemberInfo(int startIndex)
        {
            if (_sendDataIdx == startIndex)
                return;

            _sendDataIdx = startIndex;
            // The first page asks for one page of rows, and each later request asks for three
            // pages' worth.
            NetworkHub.Sender.GetClubUnionMemberList(_clubNo, _role, _orderField, _orderKey, startIndex,
                _sendDataIdx == 0 ? _scroll.GetPageCount() : _scroll.GetPageCount() * 3, _searchText,
                _targetClubNo);
        }

        /// <summary>
        /// 멤버십 얼림 응답 수신
        /// </summary>
        private void OnRecvFreeze(ClubPackets3.P_Club_Member_Detail_Send_Membership_RES response)
        {
            // Membership responses for other clubs are ignored.
            if (_clubNo != response.club_no)
                return;

            var item = _scroll.Data.FirstOrDefault(x =>
                x.data != null && x.data.data.user_no == response.member_user_no);
            if (item == null)
                return;

            // The grade is written into the existing row and the items are redrawn in place,
            // without requesting the list again.
            item.data.data.UserData.user_membership = response.member_grade;
            _scroll.ResetItems(_scroll.Data.Count, false, false);
        }

        protected virtual void BindEvents()
        {
            _scroll.onChangeLastIndex += OnChangeScroll;
            _searchInput.onValueChanged.AddListener(ValueChanged_search);
            _clubFilter._button.onClick.AddListener(OnClubFilter);
            _orderFilter._button.onClick.AddListener(OnOrderFilter);
            _tabGroup.OnSelectTab.AddListener(OnChangeTab);
        }

        private void ValueChanged_search(string text)
        {
            text = text.Trim('\u200B');
            var len = text.Length;
            // Trimmed text of one or two characters is ignored. Empty text clears the search, and
            // three or more characters start a new search from the first page. For example, "ab"
            // changes nothing, while "abc" requests a new list.
            if (len > 0 && len < 3) return;
            _searchText = text;
            RefreshList();
        }
    }
}
