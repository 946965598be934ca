/*
 * Drives a vertically scrolling club lobby list on the OSA adapter. Item 0 is the club info row, 1
 * the filter row and 2 the create-game row, followed by one row per game from the selected
 * sub-data; the last index is an empty filler row whose height pads short lists. GetModelSafe maps
 * item indexes to models held by ClubLobbyManager, and CreateViewsHolder and CollectItemsSizes
 * turn those models into views and sizes. Update drives two frame-by-frame expand/collapse
 * animations, one for a single game row and one for the filter row. Paging runs once a second
 * through PacketToServer and _send_packet_event, and SetDisp merges server pages back into
 * GameData and asks for whatever is still missing.
 */
using System;

using System.Collections.Generic;

using UnityEngine;
using UnityEngine.UI;
using Com.TheFallenGames.OSA.Core;
using Com.TheFallenGames.OSA.CustomParams;
using Com.TheFallenGames.OSA.DataHelpers;
using Com.TheFallenGames.OSA.Util.Animations;
using UnityEngine.Events;
using DG.Tweening;

namespace RALVEREL
{
    public class Lobby_Club_Game_List_Scroll : OSA<ClubLobbyParams, GameListHolderBase>, IFilterView
    {
        // 이벤트 호출 인자에 대한 직렬화 가능한 클래스
        [System.Serializable]
        public class MyIntEvent : UnityEvent<int, int, bool, bool> { }

        /// <summary>
        /// The three header rows sit at these fixed item indexes ahead of the game rows, so game
        /// data index d lives at item index d + HeaderViewCount. FixedViewCount adds the trailing
        /// filler row; for example, 6 games give 10 items with the filler at index 9.
        /// </summary>
        private const int ClubInfoIndex = 0;
        private const int FilterIndex = 1;
        private const int CreateGameIndex = 2;
        private const int HeaderViewCount = 3;
        private const int FixedViewCount = 4;

        [SerializeField] public Lobby_Club_Game_List_Item_Expand _origin;    // 홀덤 테이블 리스트 생성 오브젝트
        [SerializeField] private Lobby_Club_Game_List_StickyHeader _stick_header;
        [SerializeField] private GameObject _no_data_obj;
        /// <summary>
        /// Invoked with (start index, row count, bool, bool). PacketToServer passes the adjusted
        /// visible start and page size with true and beginOrEnd. RequestRemainData passes the
        /// received count and three pages' worth of rows with false, false. The filter expand
        /// passes the last sent index and page size with true, true.
        /// </summary>
        [SerializeField] public MyIntEvent _send_packet_event = new MyIntEvent();    // 스크롤 요청 이벤트    
        private Lobby_Club_Game_List_Item_Expand _expand;            // 홀덤 테이블 리스트 더보기 생성 오브젝트 
        public bool _multiview_scroll_yn = false;      // 단일화면 또는 멀티화면 선택 표시
        /// <summary>
        /// Sum of all item sizes, rebuilt on every RESET pass of CollectItemsSizes.
        /// </summary>
        private double _total_height;
        /// <summary>
        /// Animation for the one game row being opened or closed. Its itemIndex is an item index,
        /// not a data index. Setting the field to null stops Update from driving it but leaves the
        /// row's ExpandedAmount where it was.
        /// </summary>
        private ExpandCollapseAnimationState _ExpandCollapseAnimation_game;
        /// <summary>
        /// Item index of the fully expanded game row, or -1 when none. Only ExpandCollapse,
        /// ResetGameExpand, ResetScroll and a finished animation in
        /// ApplyExpandOrCollapsePauseBehaviour change it, so during an expand animation it still
        /// names the previously open row.
        /// </summary>
        private int _ViewIndexOfCurrentlyExpandedItem = -1;
        /// <summary>
        /// Settled filter state, set when a filter animation completes or is forced. isFilterExpand
        /// and IsFilterExpand report it whenever no filter animation is running.
        /// </summary>
        private bool _expand_filter_yn;
        private ExpandCollapseAnimationState _ExpandCollapseAnimation_filter;
        private int _c_cl_page_count = 0;   // 한 화면 표시의 표시 row수 
        /// <summary>
        /// Start value last handed to _send_packet_event. The value -1 means nothing has been sent
        /// since the last reset, which makes the next PacketToServer call fire unless its adjusted
        /// start is itself -1.
        /// </summary>
        private int _sended_view_index = -1;
        private int _page_cnt = 0;          // 한 화면 표시의 표시 page  
        /// <summary>
        /// Recomputed every frame in Update from the first visible holder. It goes negative while
        /// header rows are visible; for example, it is -3 when the club info row is on top.
        /// </summary>
        private int _view_index = 0;    // 화면에 보이는 스크롤뷰의 첫번째 index
        /// <summary>
        /// In the code this tracks how far contiguous pages have arrived: SetDisp advances it to
        /// the end of each page, and RequestRemainData clamps it to the list length.
        /// </summary>
        private int _recv_total_cnt = 0;    // 서버에서 받아오는 토탈수량
        /// <summary>
        /// Handle returned by StartClubRgDetail for the pending detail request; 0 means none.
        /// SendDetailRequest(false) ends a request only when this is non-zero.
        /// </summary>
        private ushort _request_uid = 0;
        private static float ani_secs = 0.2f;       // 확장/수축 애니메이션 시간
        /// <summary>
        /// Keys (tour_no, table_no) of the row the user opened, or -1 when none. SetDisp uses them
        /// to find the row again after a page moves it; ResetInfo, Draw_CloseExpand and OnDisable
        /// clear them.
        /// </summary>
        public int _expand_tour_no = -1;
        public int _expand_table_no = -1;
        /// <summary>
        /// Last detail packet received. Wait-list responses are applied only when their table_no
        /// matches this packet's.
        /// </summary>
        public ClubPackets3.P_Club_RG_Detail_Update_INFO _detail_pk;
        /// <summary>
        /// Game row count below which the filler row gets a non-zero height; OnInitialized counts
        /// it up from the layout sizes.
        /// </summary>
        public int _sticky_min_item_cnt;

        /// <summary>
        /// Key for every ClubLobbyManager lookup in this class. GetModelSafe and all size
        /// calculations read lobby data through it, so it has to be set before the adapter
        /// initializes.
        /// </summary>
        private int _clubNo;
        public void SetClubNo(int pClubNo)
        {
            _clubNo = pClubNo;
        }

        private MessageSubscriber _appSubscriber;
        /// <summary>
        /// Set by either OnApplicationQuit overload; OnDisable then skips collapsing the game and
        /// filter rows.
        /// </summary>
        private bool _isApplicationQuit = false;
        // 데이터 인덱스를 뷰 인덱스로 변환 -----------------------
        private int GetViewsHolderIndex(int itemIndex)
        {
            // Example: data index 4 becomes item index 7; iToD performs the reverse.
            return itemIndex + HeaderViewCount;
        }

        /// <summary>
        /// Toggles a game row, given by item index, with a 0.2 s animation whose direction comes
        /// from the row's current ExpandYn. It clears AutoExpand first, so the pause behaviour then
        /// runs on every frame of this animation.
        /// </summary>
        public void DoExpandOrCollapse(int itemIndexToExpand)
        {
            AutoExpand = false;
            ClubGameDataHolder targetRow = GetModelSafe(itemIndexToExpand) as ClubGameDataHolder;
            if (targetRow == null || targetRow._data == null || _Params == null)
                return;

            // 즉시 확장/축소 처리 -------------------
            if (_ExpandCollapseAnimation_game != null)
            {
                // A running animation is completed instantly before the new one starts. If it was
                // expanding, the previously open row shuts and the animated row jumps fully open;
                // if it was collapsing, that row jumps shut. This keeps at most one game row
                // animating.
                int old_view_index = _ExpandCollapseAnimation_game.itemIndex;
                bool cur_expand_yn = _ExpandCollapseAnimation_game.IsExpanding;
                _ExpandCollapseAnimation_game = null;
                if (cur_expand_yn)
                {
                    if (-1 != ViewIndexOfCurrentlyExpandedItem)
                        ExpandCollapse(ViewIndexOfCurrentlyExpandedItem, false);
                    ExpandCollapse(old_view_index, true);
                }
                else
                    ExpandCollapse(old_view_index, false);
            }
            ExpandCollapseAnimationState animState = new ExpandCollapseAnimationState(_Params.UseUnscaledTime);
            animState.duration = ani_secs;
            // An expanded row animates from 1 to 0 and a closed one from 0 to 1.
            animState.targetExpandedAmount = targetRow.ExpandYn ? 0f : 1f;
            animState.initialExpandedAmount = targetRow.ExpandYn ? 1f : 0f;
            animState.itemIndex = itemIndexToExpand;
            _ExpandCollapseAnimation_game = animState;

            if (!targetRow.ExpandYn)
            {
                // The model is marked expanded at amount 0 right away, so the view switches to its
                // expanded layout while its height still starts at the collapsed size. The
                // recorded keys let SetDisp locate this row after paging.
                targetRow.SetExpanded(true, 0f);
                _expand_tour_no = targetRow._data.tour_no;  // 대회확장할 pk 설정
                _expand_table_no = targetRow._data.table_no;  // 확장할 pk 설정 
                GameListHolderBase holder = GetItemViewsHolderIfVisible(itemIndexToExpand);
                if (holder != null && UnityExtensions.IsValid(holder.root))
                {
                    if (holder.root.TryGetComponent<Lobby_Club_Game_List_Item>(out Lobby_Club_Game_List_Item item))
                        item.SetExpand(true);
                }
            }

            if (GameData != null && GameData.games != null)
            {
                // The filler height depends on the expanded row's extra height, so it is
                // recomputed once the new state is in place.
                UpdateEmptyItemSize(GameData.games.Count, true);
            }
        }

        public Lobby_Club_Game_List_Item_Expand ExpandView()
        {
            // Creates the expand panel lazily from _origin under this transform, and creates it
            // again if the previous instance was destroyed. GetExpand follows the same steps.
            if (_expand == null || !UnityExtensions.IsValid(_expand))
            {
                _expand = Instantiate<Lobby_Club_Game_List_Item_Expand>(_origin);   // 생성
                _expand.transform.SetParent(this.transform);
            }
            return _expand;
        }

        private int ViewIndexOfCurrentlyExpandedItem
        {
            get { return _ViewIndexOfCurrentlyExpandedItem; }
            set { _ViewIndexOfCurrentlyExpandedItem = value; }
        }
        private int iToD(int iItemIndex)
        {
            // Example: item index 3 becomes data index 0, and item index 0 (club info) becomes -3.
            return iItemIndex - HeaderViewCount;
        }

        public void ResetScrollByFilter()
        {
            // Resets paging but, unlike ResetInfo, keeps the recorded expanded-row keys. Because
            // _sended_view_index is now -1, the following PacketToServer sends the first range
            // again.
            ScrollInfo();
            PacketToServer(false);
        }

        private void ScrollInfo()
        {
            _sended_view_index = -1;
            _c_cl_page_count = NumberFormatting.CalcPageCount(_Params.AllRectTransforms);
            _view_index = 0;
            _recv_total_cnt = 0;
        }

        // 필터화면 홀덤 선택(토너먼트, 홀덤)(_game_type_button_index)
        public void SetGameFilterView(int game_type_button_index)
        {
            ClubViewModel2 clubs = Singleton2<ClubLobbyManager>.Instance.GetLobbyData(_clubNo);
            // The chosen game type also selects the filter's expanded height in
            // GetModelCurrentSize. The filter is therefore collapsed instantly before the row and
            // sticky header are redrawn and the list is rebuilt through ResetScroll(true, true).
            clubs.Filter._game_type_button_index = game_type_button_index;
            ResetFilterExpand();
            GameListHolderBase holder = GetItemViewsHolderIfVisible(FilterIndex);
            if (holder != null)
                holder.UpdateViews2(clubs.Filter);
            _stick_header.UpdateHeaderViews();
            ResetScroll(true, true);
        }

        public void RenameClub(int club_no)
        {
            // Acts only when the shown club's number equals club_no. The name is copied from
            // ClubLobbyManager's lobby data, and the club info row is redrawn if it is visible.
            if (Singleton2<ClubLobbyManager>.Instance.GetLobbyData(_clubNo).CurrentClubInfo.club_data is null)
                return;

            if (Singleton2<ClubLobbyManager>.Instance.GetLobbyData(_clubNo).CurrentClubInfo.club_data.club_no == club_no)
            {
                ClubPackets._s_club_lobby_data temp = Singleton2<ClubLobbyManager>.Instance.GetClubLobbyData(club_no);
                if (temp != null)
                {
                    Singleton2<ClubLobbyManager>.Instance.GetLobbyData(_clubNo).CurrentClubInfo.club_data.club_name = temp.club_name;
                    GameListHolderBase holder = GetItemViewsHolderIfVisible(ClubInfoIndex);
                    if (holder != null)
                        holder.UpdateViews2(Singleton2<ClubLobbyManager>.Instance.GetLobbyData(_clubNo).CurrentClubInfo);
                }
            }

        }


        public void PrevDispCreateGameViewHolder()
        {
            // Index 2 is the create-game row. Nothing happens when that row is off screen or holds
            // another holder type.
            GameListHolderBase holder = GetItemViewsHolderIfVisible(2);
            if (holder != null)
            {
                GameListCreateGameHolder target = holder as GameListCreateGameHolder;
                if (target != null)
                    target.ShowPreviousGameItemOther(_clubNo, false);
            }
        }

        // 테이블 클로징 이벤트 처리
        public void Draw_CloseExpand(int table_no, bool c_btn_yn = false)
        {
            // Passing true returns only a row that is expanded or still expanding, so a row
            // already collapsing is left alone. The table_no check ignores close events for any
            // other table. Passing c_btn_yn as true also ends the pending detail request.
            int c_game_exp_idx = GetCurGameExpandViewIdx(true);
            if (-1 != c_game_exp_idx)
            {
                int d_idx = iToD(c_game_exp_idx);
                // Bounds check on the data index, because the item index can point at a row that
                // was removed by a later page.
                if (0 <= d_idx && d_idx < GameData.games.Count && GameData.games[d_idx]._data.table_no == table_no)
                {
                    ResetGameExpand();
                    _expand_tour_no = -1;
                    _expand_table_no = -1;
                    if (c_btn_yn)
                        SendDetailRequest(false);
                }
            }
        }

        /// <summary>
        /// 클럽 담당자가 클럽 이름을 변한 경우  
        /// </summary>
        public void UpdateViewsClubInfoViewHolder()
        {
            GameListHolderBase holder = GetItemViewsHolderIfVisible(ClubInfoIndex);
            if (holder != null)
            {
                // Rebinding is followed by a size refresh because ComputeTableHeight can give a
                // different club info height after the data changes.
                ClubListItemView target = holder as ClubListItemView;
                if (target != null)
                {
                    target.UpdateViews2(Singleton2<ClubLobbyManager>.Instance.GetLobbyData(_clubNo).CurrentClubInfo);
                    RefreshVisibleItemSize(ClubInfoIndex, Singleton2<ClubLobbyManager>.Instance.GetLobbyData(_clubNo).CurrentClubInfo);
                }
            }
        }

        // 화면에 보이는 대회/테이블 아이템 찾기
        private GameListHolderBase GetExtendsViewHolder(int tour_no, int table_no)
        {
            // Scans only the visible holders and skips the header rows. The filler row's model is
            // not a ClubGameDataHolder, so it is skipped too. Returns null when the matching row
            // is scrolled away.
            for (int i = 0; i < VisibleItemsCount; i++)
            {
                GameListHolderBase holder = GetItemViewsHolder(i);
                if (HeaderViewCount <= holder.ItemIndex)
                {
                    ClubGameDataHolder extends_row = GetModelSafe(holder.ItemIndex) as ClubGameDataHolder;
                    if (extends_row != null && extends_row._data != null)
                    {
                        if (extends_row._data.tour_no == tour_no && extends_row._data.table_no == table_no)
                            return holder;
                    }
                }
            }
            return null;
        }

        public void SetDispFilter(ClubPackets3.P_Club_Game_List_Update_INFO info)
        {
            ClubViewModel2 clubs = Singleton2<ClubLobbyManager>.Instance.GetLobbyData(_clubNo);
            // Stores the game list info on the shared filter model, so a recycled filter holder
            // shows it later even if the row is off screen now.
            clubs.Filter._club_game_list = info;
            GameListHolderBase holder = GetItemViewsHolderIfVisible(FilterIndex);
            if (holder != null)
                holder.UpdateViews2(clubs.Filter);
        }

        // Empty 사이즈
        private float GetEmpty(int cur_row_cnt)
        {
            // Once the game row count reaches _sticky_min_item_cnt, the rows fill the view and the
            // filler height is 0.
            if (cur_row_cnt >= _sticky_min_item_cnt)
                return 0;

            float f_size = GetModelCurrentSize(Singleton2<ClubLobbyManager>.Instance.GetLobbyData(_clubNo).Filter);
            float c_size = GetModelCurrentSize(Singleton2<ClubLobbyManager>.Instance.GetLobbyData(_clubNo).CreateGameInfo);
            // Worked example: with a content height of 1000 and filter and create-game rows of 100
            // each, 800 remains. Two 150-high rows then leave 500 for the filler.
            float result = Content.rect.height - f_size - c_size;
            float cal = _Params.GameTable.Height * cur_row_cnt;

            // An expanded or animating row adds its extra height. With a collapsed height of 150,
            // an expanded height of 400 and ExpandedAmount 0.5, Lerp gives 275, so another 125 is
            // subtracted.
            int c_cur_exp_idx = GetCurGameExpandViewIdx();
            if (-1 != c_cur_exp_idx)
            {
                ClubGameDataHolder row = GetModelSafe(c_cur_exp_idx) as ClubGameDataHolder;
                if (row != null)
                    cal += (Mathf.Lerp(_Params.GameTable.Height, _Params.expandableItemExpandFactor_game, row.ExpandedAmount) - _Params.GameTable.Height);
            }
            result -= cal;
            // Clamped at zero, so the filler never takes a negative size while rows overflow the
            // view.
            if (0 > result)
                return 0;
            return result;
        }

        private int TotalCount
        {
            get
            {
                // Four extra items: three header rows plus the filler row.
                return GameData.games.Count + FixedViewCount;
            }
        }

        // 대회정보수정(예약/취소상태 갱신처리)
        public void Draw_P_Club_RG_Detail_Update_INFO(ClubPackets3.P_Club_RG_Detail_Update_INFO pk)
        {
            if (pk is null)
                return;

            // The wait-list handlers below compare their table_no against this stored packet. The
            // signal then broadcasts only the table number.
            _detail_pk = pk;    // 더보기 상세페이지로 갔다오면서 변경된 정보를 공유하기 위함 
            EventRouter.Dispatch(SignalNames.UpdateClubLobbyScrollRGDetail, new HSVariant2().SetInt("table_no", pk.table_no));
        }

        public void OpenTourDetailPopup(ClubPackets._s_club_game_data item_data)
        {
            if (item_data is null)
                return;

            // Any open multi-table or tournament info popup is closed first, so only the new
            // tournament info popup stays open.
            Singleton2<PopupManager3>.Instance.ClosePopup(PopupType2.InGameMultiTable, false);
            Singleton2<PopupManager3>.Instance.ClosePopup(PopupType2.TourInfo, false);

            Singleton2<PopupManager3>.Instance.ShowTournamentInfo(-1L, _clubNo, item_data.tour_no, item_data.name, item_data.start_time, item_data.SiteNo, item_data.satellite_stage, item_data.multiday_step, item_data.private_yn, false, -1);
        }

        public void UpdateViewsCreateGameViewHolder()
        {
            GameListHolderBase holder = GetItemViewsHolderIfVisible(2);
            if (holder != null)
            {
                GameListCreateGameHolder target = holder as GameListCreateGameHolder;
                if (target != null)
                {
                    target.UpdateViews2(Singleton2<ClubLobbyManager>.Instance.GetLobbyData(_clubNo).CreateGameInfo);
                    RefreshVisibleItemSize(CreateGameIndex, Singleton2<ClubLobbyManager>.Instance.GetLobbyData(_clubNo).CreateGameInfo);
                }
            }
        }

        // 서버에서 받은(원하는) 1개의 확장시키기
        private void ExpandCollapse(int itemIndex, bool bExpanded = false)
        {
            // Sets a game row instantly to fully open or fully shut and updates
            // ViewIndexOfCurrentlyExpandedItem to match. It also syncs the visible item's expand
            // state and pushes the new height into the layout. A running game animation would
            // overwrite ExpandedAmount on the next frame, so callers clear or finish it first.
            ClubGameDataHolder row = GetModelSafe(itemIndex) as ClubGameDataHolder;
            if (row != null)
            {
                if (!bExpanded)
                {
                    row.SetExpanded(false, 0f);
                    ViewIndexOfCurrentlyExpandedItem = -1;
                }
                else
                {
                    row.SetExpanded(true, 1f);
                    ViewIndexOfCurrentlyExpandedItem = itemIndex;
                }

                // 화면에 출력되고 있는 녀석을 골라낸다
                GameListHolderBase holder = GetItemViewsHolderIfVisible(itemIndex);
                if (holder != null)
                {
                    if (!bExpanded)
                        holder.root.GetComponent<Lobby_Club_Game_List_Item>().SetExpand(false);
                    else if (!holder.root.GetComponent<Lobby_Club_Game_List_Item>().IsExpanded())
                        holder.root.GetComponent<Lobby_Club_Game_List_Item>().SetExpand(true);
                }
                RefreshVisibleItemSize(itemIndex, row);
            }
        }

        // 클럽 이름 갱신(재전송을 하지 않음으로써 네트워크 트래픽 줄임)
        public void EditTourName(int tour_no)
        {
            // Follows the same flow as RenameClub, but the null test goes through GetClubInfo()
            // and the club number is matched against tour_no.
            if (Singleton2<ClubLobbyManager>.Instance.GetLobbyData(_clubNo).CurrentClubInfo.GetClubInfo() is null)
                return;

            if (Singleton2<ClubLobbyManager>.Instance.GetLobbyData(_clubNo).CurrentClubInfo.club_data.club_no == tour_no)
            {
                ClubPackets._s_club_lobby_data temp = Singleton2<ClubLobbyManager>.Instance.GetClubLobbyData(tour_no);
                if (temp != null)
                {
                    // 이름 변경
                    Singleton2<ClubLobbyManager>.Instance.GetLobbyData(_clubNo).CurrentClubInfo.GetClubInfo().club_name = temp.club_name;
                    GameListHolderBase holder = GetItemViewsHolderIfVisible(ClubInfoIndex);
                    if (holder != null)
                        holder.UpdateViews2(Singleton2<ClubLobbyManager>.Instance.GetLobbyData(_clubNo).CurrentClubInfo);
                }
            }
        }

        /// <summary>
        /// New rows inside the received page get their packet; every other new row gets a holder
        /// with null data. DoExpandOrCollapse and the click handler ignore such rows until a later
        /// page fills them. Example: with start 20 and 10 games, index 25 takes games[5] and index
        /// 30 gets null data.
        /// </summary>
        private ClubGameDataHolder GetExtendsModel(int iItemIndex, int rqData_Start, ref List<ClubPackets._s_club_game_data> games)
        {
            // start_idx != 0 일때는  m_club_list[start_idx]의 값이 들어가 있다
            if (rqData_Start <= iItemIndex && iItemIndex < rqData_Start + games.Count)
                return new ClubGameDataHolder(games[iItemIndex - rqData_Start]);

            // 로딩중일 경우는 이쪽에 들어옴
            return new ClubGameDataHolder(null);
        }

        public void RefreshVisibleItems()
        {
            // Rebinds every visible holder to its current model without changing any size.
            for (int i = 0; i < VisibleItemsCount; i++)
            {
                GameListHolderBase holder = GetItemViewsHolder(i);
                if (holder != null)
                    holder.UpdateViews2(GetModelSafe(holder.ItemIndex));
            }
        }

        protected override void CancelUserAnimations()
        {
            // Both states are dropped so Update stops driving them; the row models keep whatever
            // ExpandedAmount they had reached.
            _ExpandCollapseAnimation_game = null;
            _ExpandCollapseAnimation_filter = null;
            base.CancelUserAnimations();
        }

        /// <summary>
        /// When true, the expand animation skips ApplyExpandOrCollapsePauseBehaviour until it is done, and scrolls
        /// the row into view when it finishes. It is cleared after that, or on any manual toggle.
        /// </summary>
        private bool AutoExpand { get; set; } // 대회확장시킬 pk로 자동 확장시키는 여부

        // 대회 확장 생성
        public void DoExpandOrCollapse(int itemIndexToExpand, bool expand_yn)
        {
            // Unlike the toggling overload, the direction is passed in and the duration is 0.
            // Expanding sets AutoExpand, which defers the pause behaviour until the animation is
            // done and scrolls the row into view. Collapsing clears AutoExpand and ends any
            // pending detail request.
            ClubGameDataHolder targetRow = GetModelSafe(itemIndexToExpand) as ClubGameDataHolder;
            if (targetRow == null || targetRow._data == null || _Params == null)
            {
                AutoExpand = false; // 자동확장이 아니면 무조건 바로 꺼짐
                return;
            }

            // 즉시 확장/축소 처리 -------------------
            if (_ExpandCollapseAnimation_game != null)
            {
                int old_view_index = _ExpandCollapseAnimation_game.itemIndex;
                bool cur_expand_yn = _ExpandCollapseAnimation_game.IsExpanding;
                _ExpandCollapseAnimation_game = null;
                if (cur_expand_yn)
                {
                    if (-1 != ViewIndexOfCurrentlyExpandedItem)
                        ExpandCollapse(ViewIndexOfCurrentlyExpandedItem, false);
                    ExpandCollapse(old_view_index, true);
                }
                else
                    ExpandCollapse(old_view_index, false);
            }


            ExpandCollapseAnimationState animState = new ExpandCollapseAnimationState(_Params.UseUnscaledTime);
            animState.duration = 0;
            animState.targetExpandedAmount = !expand_yn ? 0f : 1f;
            animState.initialExpandedAmount = !expand_yn ? 1f : 0f;
            animState.itemIndex = itemIndexToExpand;
            _ExpandCollapseAnimation_game = animState;

            if (expand_yn)
            {
                targetRow.SetExpanded(true, 0f);
                _expand_tour_no = targetRow._data.tour_no;  // 대회확장할 pk 설정
                _expand_table_no = targetRow._data.table_no;  // 확장할 pk 설정

                GameListHolderBase holder = GetItemViewsHolderIfVisible(itemIndexToExpand);
                if (holder != null && UnityExtensions.IsValid(holder.root))
                {
                    if (holder.root.TryGetComponent<Lobby_Club_Game_List_Item>(out Lobby_Club_Game_List_Item item))
                        item.SetExpandForce();
                }

                AutoExpand = true;  // 자동확장시킨 옵션 표시   
            }
            else
            {
                AutoExpand = false; // 자동확장이 아니면 무조건 바로 꺼짐   
                SendDetailRequest(false);
            }

            if (GameData != null && GameData.games != null)
            {
                UpdateEmptyItemSize(GameData.games.Count, true);
            }
        }

        // 서버에서 받은 게임 목록 표시
        public void SetDisp(int total_cnt, int start_idx, List<ClubPackets._s_club_game_data> games)
        {
            // Merges one server page: start_idx is the data index of games[0] and total_cnt the
            // full row count. Setting recv_data_yn lets ResetScroll show the no-data object later.
            GameData.recv_data_yn = true;
            _no_data_obj?.SetActive(0 == total_cnt);

            // 받은 범위의 변경된 정보만 갱신
            for (int i = 0; i < games.Count; i++)
            {
                int data_idx = start_idx + i;
                // Only rows already in the list are updated in this loop; rows past the end are
                // added below through GetExtendsModel.
                if (GameData.games.Count <= data_idx)
                    break;

                // IsSameAs limits redraws to rows whose packet changed.
                if (!games[i].IsSameAs(ref GameData.games[data_idx]._data, false))
                {
                    GameData.games[data_idx]._data = games[i];
                    GameListHolderBase holder = GetItemViewsHolderIfVisible(GetViewsHolderIndex(data_idx));
                    if (holder != null)
                        holder.UpdateViews2(GameData.games[data_idx]);
                }
            }

            // 전체 수량에 맞춰 추가/삭제
            if (total_cnt > GameData.games.Count)
            {
                // Example: 5 rows and a total_cnt of 8 give add_cnt 3 for data indexes 5 to 7.
                int add_cnt = total_cnt - GameData.games.Count;
                int first_idx = GameData.games.Count;
                ClubGameDataHolder[] added = new ClubGameDataHolder[add_cnt];
                for (int i = 0; i < add_cnt; i++)
                    added[i] = GetExtendsModel(first_idx + i, start_idx, ref games);

                GameData.games.InsertRange(GameData.games.Count, added);
                // New rows go in at GetItemsCount() - 1, the filler's slot, so the filler stays
                // last. With 5 games (9 items), the 3 new items go in at index 8.
                if (InsertAtIndexSupported)
                    InsertItems(GetItemsCount() - 1, added.Length, false, true);
                else
                    ResetItems(TotalCount, false, true);
            }
            else if (total_cnt < GameData.games.Count)
            {
                // Rows are trimmed from the tail. Example: 10 games (14 items) shrinking to 7
                // removes 3 items starting at 14 - 3 - 1 = 10, which are data rows 7 to 9, and the
                // filler stays last.
                int remove_cnt = GameData.games.Count - total_cnt;
                GameData.games.RemoveRange(GameData.games.Count - remove_cnt, remove_cnt);
                if (RemoveFromIndexSupported)
                    RemoveItems(GetItemsCount() - remove_cnt - 1, remove_cnt, false, true);
                else
                    ResetItems(TotalCount, false, true);
            }

            // 확장된 아이템이 바뀐 경우 다시 확장시킨다
            int cur_exp_idx = GetCurGameExpandViewIdx();
            // After a page shifts the rows, the item index of the open row may now hold a
            // different game. That mismatch is detected by comparing the stored keys.
            if (-1 != cur_exp_idx)
            {
                ClubGameDataHolder row = GetModelSafe(cur_exp_idx) as ClubGameDataHolder;
                if (row != null && row._data != null)
                {
                    if (_expand_tour_no != row._data.tour_no || _expand_table_no != row._data.table_no)
                    {
                        // expanding_idx equals cur_exp_idx unless a collapse animation is running,
                        // so a row that is being closed is not reopened.
                        int expanding_idx = GetCurGameExpandViewIdx(true);
                        ResetGameExpand();
                        if (cur_exp_idx == expanding_idx)
                        {
                            // The recorded keys survive ResetGameExpand, so the row reopens at its
                            // new item index when it is part of this page.
                            for (int i = 0; i < games.Count; i++)
                            {
                                if (games[i].tour_no == _expand_tour_no && games[i].table_no == _expand_table_no)
                                    ExpandCollapse(GetViewsHolderIndex(start_idx + i), true);
                            }
                        }
                    }
                }
            }

            UpdateEmptyItemSize(GameData.games.Count, true);
            // Example: a page starting at 20 with 10 games while 25 are recorded gives 29 >= 25,
            // so the count becomes 30.
            if (start_idx + games.Count - 1 >= _recv_total_cnt)
                _recv_total_cnt = start_idx + games.Count;
            RequestRemainData();
        }

        // 확장 상세정보 요청 / 이전 요청 취소
        private void SendDetailRequest(bool request_yn, int table_no = 0)
        {
            // false ends the pending request only when a handle exists and then zeroes it. true
            // starts a request for table_no, and the new handle is written into _request_uid.
            if (!request_yn)
            {
                if (_request_uid != 0)
                {
                    NetworkHub.Sender.EndClubRgDetail(_request_uid);
                    _request_uid = 0;
                }
            }
            else
                NetworkHub.Sender.StartClubRgDetail(_clubNo, table_no, out _request_uid);
        }

        // (대회확장 어뎁터)
        // dynamically generate the views
        protected override GameListHolderBase CreateViewsHolder(int itemIndex)
        {
            // get prefab by type and instantiate
            if (GetModelSafe(itemIndex) == null)
                return null;

            // The model's type picks both the prefab and the holder class, so each row kind keeps
            // its own layout. Headers and game rows get _parent so they can call back into this
            // adapter.
            Type targetType = GetModelSafe(itemIndex).CachedType;
            if (targetType == typeof(ClubLobbyModel))
            {
                // clubinfo view_holder
                ClubListItemView viewHolder_club = new ClubListItemView();
                viewHolder_club.Init(_Params.ClubInfo.Origin, _Params.Content, itemIndex);
                viewHolder_club.ShowPrevClubItemFour(_clubNo, true);
                return viewHolder_club;
            }
            else if (targetType == typeof(ClubGameFilter))
            {
                // filter view_holder
                FilterItemBinder viewHolder_filter = new FilterItemBinder();
                viewHolder_filter.Init(_Params.Filter.Origin, _Params.Content, itemIndex);
                viewHolder_filter._parent = this;
                return viewHolder_filter;
            }
            else if (targetType == typeof(CreateGameModel))
            {
                // createGame view_holder
                GameListCreateGameHolder viewHolder_createGame = new GameListCreateGameHolder();
                viewHolder_createGame.Init(_Params.CreateGame.Origin, _Params.Content, itemIndex);
                viewHolder_createGame._parent = this;
                return viewHolder_createGame;
            }
            else if (targetType == typeof(ClubGameDataHolder))
            {
                // tabletournaments view_holder
                ClubGameListItemView viewHolder_table = new ClubGameListItemView();
                viewHolder_table.Init(_Params.GameTable.Origin, _Params.Content, itemIndex);
                viewHolder_table._parent = this;
                return viewHolder_table;
            }
            else if (targetType == typeof(HeightLimiter))
            {
                // empty view_holder
                MessageRouter viewHolder_empty = new MessageRouter();
                viewHolder_empty.Init(_Params.Empty.Origin, _Params.Content, itemIndex);
                return viewHolder_empty;
            }

            // Any model type not listed here is treated as a programming error.
            throw new InvalidOperationException("Unrecognized model type: " + targetType.Name);
        }

        // game_cnt 수정처리 -> offset처리
        private void UpdateEmptyItemSize(int cur_game_cnt, bool wait_list_yn = true)
        {
            // Stores the new filler height from GetEmpty. The last item is resized in the layout
            // only when TrySetHeight reports true, wait_list_yn is true and items exist.
            // ResetScroll passes false because its ResetItems rereads the height in
            // CollectItemsSizes.
            ClubViewModel2 clubs = Singleton2<ClubLobbyManager>.Instance.GetLobbyData(_clubNo);
            if (clubs.Empty.TrySetHeight(GetEmpty(cur_game_cnt))
                && true == wait_list_yn && 0 < GetItemsCount())
                RefreshVisibleItemSize(GetItemsCount() - 1, clubs.Empty);
        }

        public void ResetScroll(bool fromPacket = false, bool beginOrEnd = false)
        {
            // With fromPacket false, the list is cleared and shown empty before data is requested.
            // With true, the current GameData is kept and all views are rebuilt from it.
            // beginOrEnd is forwarded in the page request.
            if (false == IsInitialized)
                return;

            // Paging values and the expanded-row keys are cleared, and any open game row is shut.
            // CollectItemsSizes sizes game rows at their collapsed height, so nothing should be
            // left open.
            ResetInfo(true);
            ResetGameExpand();
            if (_ExpandCollapseAnimation_filter != null)
            {
                // A collapsing filter animation ends fully shut, while an expanding one jumps
                // fully open and stays open across the reset.
                if (0 == _ExpandCollapseAnimation_filter.targetExpandedAmount)
                    ResetFilterExpand();
                else
                {
                    _ExpandCollapseAnimation_filter.ForceFinish();
                    _ExpandCollapseAnimation_filter = null;
                    Singleton2<ClubLobbyManager>.Instance.GetLobbyData(_clubNo).Filter.ExpandedAmount = 1;
                    _expand_filter_yn = true;
                }
            }

            if (!fromPacket)
            {
                _no_data_obj?.SetActive(false);
                // The filler is sized for zero rows before the reset, so CollectItemsSizes reads a
                // full-height filler.
                UpdateEmptyItemSize(0, true);
                // 맨 마지막 게임 정보(+1 게임 정보)를 reset처리
                if (0 < GameData.games.Count)
                {
                    GameData.games.Clear();
                    ResetItems(TotalCount, contentPanelEndEdgeStationary: false, true);
                }
                // 1개 있을때는 empty 부분만 처리하면 된다
                else
                {
                    // With no games, the item count is already just the headers and the filler, so
                    // only the filler view is rebound.
                    int last_idx = EmptyIndex;
                    GameListHolderBase holder = GetItemViewsHolderIfVisible(last_idx);
                    if (holder != null)
                        holder.UpdateViews2(Singleton2<ClubLobbyManager>.Instance.GetLobbyData(_clubNo).Empty);
                }
            }
            else
            {
                int hunmanChangeGameExpandIndex = GetCurGameExpandViewIdx(); ;
                if (-1 != hunmanChangeGameExpandIndex)
                    GameData.games[iToD(hunmanChangeGameExpandIndex)].ExpandedAmount = 0;

                ViewIndexOfCurrentlyExpandedItem = -1;

                // 응답을 받은 적도 없으면 no_data_obj는 비활성 상태로 간다.
                if (false == GameData.recv_data_yn)
                    _no_data_obj?.SetActive(false);
                else
                    _no_data_obj?.SetActive(0 < GameData.games.Count ? false : true);

                // The filler height is stored without a layout refresh because ResetItems right
                // after rereads every size.
                ClearVisibleItems();
                UpdateEmptyItemSize(GameData.games.Count, false);
                ResetItems(TotalCount, contentPanelEndEdgeStationary: false, true);
            }
            // The request goes out because ResetInfo set _sended_view_index to -1.
            PacketToServer(beginOrEnd);
        }

        // 현재 화면에서 보여지고 있는 녀석을 서버로 보낸다    
        private void PacketToServer(bool beginOrEnd)
        {
            // NumberFormatting.GetDataHandleCountPacketValue can rewrite both start and count
            // through ref. The event fires only when that start differs from the last one sent, so
            // the once-a-second OnSecond call sends only after the user scrolls into a new range.
            int send_val = _view_index;    // 시작할 index
            int page_count = _c_cl_page_count;
            NumberFormatting.GetDataHandleCountPacketValue(ref send_val, ref page_count);

            if (send_val != _sended_view_index)
            {
                _sended_view_index = send_val;
                _send_packet_event?.Invoke(_sended_view_index, page_count, true, beginOrEnd);
            }
        }

        protected override void Start()
        {
            // Item count and size changes are told not to cancel user animations. Otherwise
            // InsertItems, RemoveItems and the per-frame resizes would call CancelUserAnimations
            // and drop both expand states.
            Com.TheFallenGames.OSA.Core.Data.Animations.AnimationCancelling cancel_params = _Params.Animation.Cancel;
            cancel_params.UserAnimations.OnCountChanges = false;
            cancel_params.UserAnimations.OnSizeChanges = false;

            // 어플종료 Message 수신
            _appSubscriber = new MessageSubscriber(AppEnvironment.Messenger);
            // Receiving this message type sets _isApplicationQuit through the matching overload
            // below.
            _appSubscriber.Subscribe<WalletProviders.ThirdWalletProvider>(OnApplicationQuit);

            base.Start();
        }

        protected override void OnDisable()
        {
            // The per-second resend stops while the list is hidden; OnEnable hooks it back up.
            TimeEvents.onSecond.RemoveListener(OnSecond);

            if (false == _isApplicationQuit)
            {
                // On a normal disable the game and filter rows are collapsed, so the list reopens
                // shut; on quit this is skipped.
                ResetGameExpand();
                ResetFilterExpand();
            }

            _expand_tour_no = -1;
            _expand_table_no = -1;

            // 닫히기 전에 request_uid가 있으면 이전 packet를 취소한다
            SendDetailRequest(false);

            base.OnDisable();
        }

        /// <summary>
        /// Hooked to TimeEvents.onSecond only while enabled, so the range check runs once per
        /// second rather than every frame.
        /// </summary>
        private void OnSecond()
        {
            // 재전송
            PacketToServer(false);
        }

        // 초기화 / 리셋
        void ResetInfo(bool reset_send_val = false)
        {
            // Unlike ScrollInfo, this also clears the expanded-row keys. Clearing
            // _sended_view_index is optional here, and only when it is cleared does the next
            // PacketToServer resend for the same range.
            if (reset_send_val)
                _sended_view_index = -1;
            _c_cl_page_count = NumberFormatting.CalcPageCount(_Params.AllRectTransforms);
            _view_index = 0;
            _recv_total_cnt = 0;
            _expand_tour_no = -1;
            _expand_table_no = -1;
        }

        // 테이블 정보 표시(명세가 바뀜에 따라 Lobby_Club_Game_List_clubinfo_Item로 옮겨줌)
        public void Draw_P_Club_Main_Lobby_InGame_RES(ClubPackets3.P_Club_Main_Lobby_InGame_RES pData)
        {
            // Index 0 is the club info row; nothing happens when it is off screen.
            GameListHolderBase holder = GetItemViewsHolderIfVisible(0);
            if (holder != null)
                holder.root.GetComponent<Lobby_Club_Game_List_clubinfo_Item>().Draw_P_Club_Main_Lobby_InGame_RES(pData);
        }

        protected override void OnEnable()
        {
            base.OnEnable();
            // The listener is added after base.OnEnable so that it is only registered once the
            // adapter has run its own enable steps.
            TimeEvents.onSecond.AddListener(OnSecond);
        }

        public Lobby_Club_Game_List_Item_Expand GetExpand()
        {
            if (_expand == null || !UnityExtensions.IsValid(_expand))
            {
                _expand = Instantiate<Lobby_Club_Game_List_Item_Expand>(_origin);   // 생성
                _expand.transform.SetParent(this.transform);
            }
            return _expand;
        }

        protected TypeCacheBase GetModelSafe(int itemIndex)
        {
            // In case the adapter was cleared and GetItemCount() returns 0 but the Views Holders are updated after that (batched or in coroutines), GetTargetAtIndex will get reqested with an index that doesn't have a target
            if (itemIndex < 0 || itemIndex >= TotalCount)
            {
                return null;
            }

            // Indexes 0, 1 and 2 map to the header models, and the last index maps to the filler.
            // Every other index reads GameData.games at index minus three.
            ClubViewModel2 clubs = Singleton2<ClubLobbyManager>.Instance.GetLobbyData(_clubNo);
            if (itemIndex == 0)
                return clubs.CurrentClubInfo;
            else if (itemIndex == 1)
                return clubs.Filter;
            else if (itemIndex == 2)
                return clubs.CreateGameInfo;
            else if (itemIndex == EmptyIndex)
                return clubs.Empty;

            // Example: with 6 games, TotalCount is 10, index 9 is the filler and index 4 returns
            // games[1].
            return GameData.games[itemIndex - HeaderViewCount];
        }

        public void ClearVisibleAllItems()
        {
            base.ClearVisibleItems();
        }

        // IFilterView interface -------------------------------
        public void UpdateModels(IItemSelectable itemsHolder)
        {
            // Hands the shared filter model and this view to the selector, so a selection there
            // changes the same model this list draws.
            itemsHolder.OnItemSelected(Singleton2<ClubLobbyManager>.Instance.GetLobbyData(_clubNo).Filter, this);
        }

        public float GetModelCurrentSize(TypeCacheBase model)
        {
            switch (model)
            {
                case ClubLobbyModel clubInfoRow: return clubInfoRow.ComputeTableHeight(_multiview_scroll_yn);
                // The expanded height comes from a table indexed by the selected game type button,
                // so each game type opens the filter to its own height.
                case ClubGameFilter ihrRow: return Mathf.Lerp(_Params.Filter.Height, _Params.expandableItemExpandFactor_filter[ihrRow._game_type_button_index], ihrRow.ExpandedAmount);
                case CreateGameModel createGameRow: return createGameRow.ComputeTableHeight(_multiview_scroll_yn);
                // Example: with a collapsed height of 150, an expanded height of 400 and amount
                // 0.25, the size is 212.5.
                case ClubGameDataHolder gameRow: return Mathf.Lerp(_Params.GameTable.Height, _Params.expandableItemExpandFactor_game, gameRow.ExpandedAmount);
                case HeightLimiter emptyRow: return emptyRow.GetHeight();
            }
            // Null and unknown models get size 0.
            return 0;
        }
        // ------------------------------------------------------

        public int GetPageCnt()
        {
            return _page_cnt;
        }

        // 화면에서 확장되서 움직이는 처리 
        void Update_OneGameExpand()
        {
            // Runs each frame while a game row animates. It writes the current amount into the row
            // model and resizes the row and the filler, ordered so the content never overshoots
            // its end.
            if (_ExpandCollapseAnimation_game == null)
                return;

            int itemInd = _ExpandCollapseAnimation_game.itemIndex;
            ClubGameDataHolder targetRowModel = GetModelSafe(itemInd) as ClubGameDataHolder;
            if (targetRowModel == null)
                return;

            targetRowModel.ExpandedAmount = _ExpandCollapseAnimation_game.CurrentExpandedAmount;
            // When collapsing, we update the sizes at the beginning, so that the Content sees that it needs to scroll *before* resizing, so that we 
            // get empty space visible
            // Expanding does the reverse. We don't want the Content to go beyond its end, so we resize the item first, then update the new sizes in its LayoutGroup
            if (0f == _ExpandCollapseAnimation_game.targetExpandedAmount)
            {
                UpdateEmptyItemSize(GameData.games.Count);
                RefreshVisibleItemSize(itemInd, targetRowModel);
            }
            else
            {
                RefreshVisibleItemSize(itemInd, targetRowModel);
                UpdateEmptyItemSize(GameData.games.Count);
            }
            // With AutoExpand set, the previous row is collapsed and the final state recorded only
            // when the animation is done, not on every frame.
            if (!AutoExpand || _ExpandCollapseAnimation_game.IsDone)
                ApplyExpandOrCollapsePauseBehaviour(); // 자동확장 옵션시에는 완료시에만 체크

            if (_ExpandCollapseAnimation_game != null && _ExpandCollapseAnimation_game.IsDone)
            {
                // IsExpanding is read before the state is nulled, because
                // ApplyExpandOrCollapsePauseBehaviour has already stored the new expanded index.
                bool wasExpanding = _ExpandCollapseAnimation_game.IsExpanding;
                _ExpandCollapseAnimation_game = null;

                if (wasExpanding)
                {
                    GameListHolderBase targetHolder = GetItemViewsHolderIfVisible(ViewIndexOfCurrentlyExpandedItem);
                    if (targetHolder != null)
                    {
                        // 대회확장시킨 곳 화면에 보여지지 않는 경우 처리
                        if (-Content.rect.height > targetHolder.root.anchoredPosition.y - _Params.expandableItemExpandFactor_game)
                        {
                            ScrollByAbstractDelta((targetHolder.root.anchoredPosition.y - _Params.expandableItemExpandFactor_game) - -Content.rect.height);
                        }
                        else if (-_Params.Filter.Origin.rect.height < targetHolder.root.anchoredPosition.y)
                        {
                            ScrollByAbstractDelta(targetHolder.root.anchoredPosition.y - -_Params.Filter.Origin.rect.height);
                        }
                    }
                    // AutoExpand lasts only until the first completed expand, so later toggles
                    // behave as manual ones.
                    AutoExpand = false; // 자동확장 초기화
                }
            }
        }

        public bool isFilterExpand()
        {
            // Returns true while a filter animation runs in either direction; otherwise it returns
            // the settled flag. IsFilterExpand returns the same thing.
            if (_ExpandCollapseAnimation_filter != null)
                return true;

            return _expand_filter_yn;
        }

        protected override void OnDestroy()
        {
            // The subscription is disposed here, so the quit handler is not called once this
            // object is destroyed.
            _appSubscriber.Dispose();

            base.OnDestroy();
        }

        // 대기 테이블 취소(체크모드 Off)
        public void Draw_P_Club_RG_Detail_Wait_List_Cancel_RES(ClubPackets3.P_Club_RG_Detail_Wait_List_Cancel_RES pData)
        {
            // Ignored unless a detail packet is stored for the same table. The stored packet's
            // wait-list fields are updated before the visible item is redrawn.
            if (_detail_pk is null)
                return;

            if (_detail_pk.table_no != pData.table_no)
                return;

            _detail_pk.wait_list_on = pData.wait_list_on;
            _detail_pk.wait_user_cnt = pData.wait_user_cnt;
            // Tour number 0 is passed, so only table rows whose tour_no is 0 can match; nothing is
            // drawn when that row is off screen.
            GameListHolderBase holder = GetExtendsViewHolder(0, pData.table_no);
            holder?.root.GetComponent<Lobby_Club_Game_List_Item>().Draw_P_Club_RG_Detail_Wait_List_Cancel_RES(pData);
        }

        protected override void Update()
        {
            base.Update();
            // Nothing below runs until OSA has initialized, because GetItemViewsHolder and the
            // models are not ready before then.
            if (!IsInitialized)
                return;

            // 처음에 보여진 아이템을 검사한다(첫번째 인덱스를 찾는다)
            if (0 < VisibleItemsCount)
                _view_index = iToD(GetItemViewsHolder(0).ItemIndex);
            else
                _view_index = 0;

            // 확장화면 처리
            if (_ExpandCollapseAnimation_game != null)
                Update_OneGameExpand();

            // 필터화면 처리 -------------------
            if (_ExpandCollapseAnimation_filter != null)
                Update_FilterGameExpand();
        }

        // 필터버튼 확장 처리여부
        public bool IsFilterExpand()
        {
            if (_ExpandCollapseAnimation_filter != null)
                return true;

            return _expand_filter_yn;
        }

        public void PrevDispClubInfoViewHolder()
        {
            GameListHolderBase holder = GetItemViewsHolderIfVisible(ClubInfoIndex);
            if (holder != null)
            {
                ClubListItemView target = holder as ClubListItemView;
                if (target != null)
                    target.ShowPrevClubItemFour(_clubNo, false);
            }
        }

        // 더보기 버튼을 누른 경우 실행 (대회확장 어뎁터)
        public void OnExpandCollapseButtonClicked(ClubGameListItemView viewsHolder)
        {
            if (viewsHolder is null)
                return;

            // viewsHolder.ItemIndex is an item index, so it feeds GetModelSafe and the expand
            // state directly.
            int viewIndex = viewsHolder.ItemIndex;
            ClubGameDataHolder targetRowModel = GetModelSafe(viewIndex) as ClubGameDataHolder;
            if (targetRowModel == null || targetRowModel._data == null)
                return;

            int currentlyExpandedIndex = GetCurGameExpandViewIdx();

            // A click on any row other than the open one means expanding. A click on the open row
            // also counts as expanding when that row is in the middle of collapsing.
            bool willBeExpending = viewIndex != currentlyExpandedIndex;
            if (false == willBeExpending && _ExpandCollapseAnimation_game != null 
                && false == _ExpandCollapseAnimation_game.IsExpanding)
            {
                willBeExpending = true;
            }
            if (willBeExpending)    // 확장하기
            {
                // The expand path here only starts the detail request; no animation is started by
                // this method.
                SendDetailRequest(true, targetRowModel._data.table_no);
            }
            else    // 축소하기
            {
                SendDetailRequest(false);
                // Collapsing ends the pending request and runs the toggling animation, which
                // closes the row because its ExpandYn is set.
                DoExpandOrCollapse(viewsHolder.ItemIndex);  // 애니메이션 처리 
            }
        }

        // 오픈 대회 상세 정보보기 팝업
        public void TourOpenDetailPopup(int c_tour_no)
        {
            // Opens the popup for the first row with this tour number and table_no 0; nothing
            // happens if none is loaded.
            for (int i = 0; i < GameData.games.Count; i++)
            {
                ClubGameDataHolder m = GameData.games[i];
                if (m._data != null && m._data.tour_no == c_tour_no && m._data.table_no == 0)
                {
                    OpenTourDetailPopup(m._data);
                    return;
                }
            }
        }

        public int GetClubNo()
        {
            return _clubNo;
        }

        // 대회확장시킨 테이블(리스트 더보기된 것 기준이 된다)
        public int GetCurGameExpandViewIdx(bool bIsExpanding = false)
        {
            // A running animation takes precedence over the settled index. When bIsExpanding is
            // true, a collapsing animation reports -1.
            if (_ExpandCollapseAnimation_game != null)
            {
                if (bIsExpanding && !_ExpandCollapseAnimation_game.IsExpanding)
                    return -1;

                return _ExpandCollapseAnimation_game.itemIndex;
            }
            return ViewIndexOfCurrentlyExpandedItem;
        }

        private int EmptyIndex
        {
            // The filler row is always the last item.
            get { return TotalCount - 1; }
        }

        // 대기 테이블 등록(체크모드 On) - 확장 홀덤 블라인드 정보 보기 패킷 응답 처리 함수
        public void Draw_P_Club_RG_Detail_Wait_List_Add_RES(ClubPackets3.P_Club_RG_Detail_Wait_List_Add_RES pData)
        {
            // Applied only when the stored detail packet belongs to the same table; the reg order
            // number is copied before the visible item is redrawn.
            if (_detail_pk is null)
                return;

            if (_detail_pk.table_no != pData.table_no)
                return;

            _detail_pk.reg_order_num = pData.reg_order_num;
            GameListHolderBase holder = GetExtendsViewHolder(0, pData.table_no);
            holder?.root.GetComponent<Lobby_Club_Game_List_Item>().Draw_P_Club_RG_Detail_Wait_List_Add_RES(pData);
        }

        // 대회 패킷정보에 대한 확장처리여부
        public void ExpandRGItem(int table_no)
        {
            // Searches table rows, those with tour_no 0, for table_no.
            for (int i = 0; i < GameData.games.Count; i++)
            {
                ClubGameDataHolder m = GameData.games[i];
                if (m._data != null && m._data.tour_no == 0 && m._data.table_no == table_no)
                {
                    int idx = GetViewsHolderIndex(i);
                    // If that row is already open or animating, the loop stops without toggling,
                    // so a repeated request does not close it.
                    if (idx == GetCurGameExpandViewIdx())
                        break;
                    DoExpandOrCollapse(idx);
                    return;
                }
            }
        }

        // 아이템 사이즈 수집(어뎁터)
        protected override void CollectItemsSizes(ItemCountChangeMode changeMode, int itemsCount, int firstIndex, ItemsDescriptor itemsDesc)
        {
            // The custom sizes are filled only on RESET; inserts and removals keep the base sizes,
            // and the new rows' sizes then come from later refreshes.
            base.CollectItemsSizes(changeMode, itemsCount, firstIndex, itemsDesc);

            if (changeMode != ItemCountChangeMode.RESET)
                return;

            if (itemsCount == 0)
                return;

            int start = 0, count = start + itemsCount;
            _total_height = 0;
            itemsDesc.BeginChangingItemsSizes(start);
            // _total_height is incremented in the loop step, after each body has written
            // itemsDesc[i], so every new size is included.
            for (int i = start; i < count; _total_height += itemsDesc[i], ++i)
            {
                TypeCacheBase model = GetModelSafe(i);

                switch (model)
                {
                    case ClubLobbyModel clubInfoRow:
                        itemsDesc[i] = (double)clubInfoRow.ComputeTableHeight(_multiview_scroll_yn);
                        break;
                    case ClubGameFilter _:
                        itemsDesc[i] = Mathf.Lerp(_Params.Filter.Height, _Params.expandableItemExpandFactor_filter[Singleton2<ClubLobbyManager>.Instance.GetLobbyData(_clubNo).Filter._game_type_button_index]
                            , Singleton2<ClubLobbyManager>.Instance.GetLobbyData(_clubNo).Filter.ExpandedAmount);
                        break;
                    case CreateGameModel createGameRow:
                        itemsDesc[i] = (double)createGameRow.ComputeTableHeight(_multiview_scroll_yn);
                        break;
                    // Game rows are sized collapsed on a reset, which matches ResetScroll shutting
                    // any open row before it calls ResetItems.
                    case ClubGameDataHolder _:
                        itemsDesc[i] = (double)_Params.GameTable.Height;
                        break;
                    case HeightLimiter _:
                        itemsDesc[i] = (double)Singleton2<ClubLobbyManager>.Instance.GetLobbyData(_clubNo).Empty.GetHeight();
                        break;
                }
            }
            itemsDesc.EndChangingItemsSizes();
        }
        #region Special Models Update Logic

        // 필터화면 처리 -------------------
        void Update_FilterGameExpand()
        {
            // 필터쪽 움직임 처리
            int item_ind = _ExpandCollapseAnimation_filter.itemIndex;
            // Runs each frame while the filter animates. The filter model's amount is updated
            // first, then the filter row and filler are resized in the same order as for game
            // rows.
            ClubGameFilter filter_model = Singleton2<ClubLobbyManager>.Instance.GetLobbyData(_clubNo).Filter;

            // 출력되서 움직일 row 사이즈
            filter_model.ExpandedAmount = _ExpandCollapseAnimation_filter.CurrentExpandedAmount;

            // When collapsing, we update the sizes at the beginning, so that the Content sees that it needs to scroll *before* resizing, so that we 
            // get empty space visible
            // Expanding does the reverse. We don't want the Content to go beyond its end, so we resize the item first, then update the new sizes in its LayoutGroup
            if (0f == _ExpandCollapseAnimation_filter.targetExpandedAmount)
            {
                // 대기테이블 사이즈(height) 재계산
                // 형태가 유동적으로 변해서 처리해줌
                UpdateEmptyItemSize(GameData.games.Count);

                // 변경될 값을 넣어두고 실제 height를 적용시킴
                RefreshVisibleItemSize(item_ind, filter_model);
            }
            else
            {
                // 변경될 값을 넣어두고 실제 height를 적용시킴
                RefreshVisibleItemSize(item_ind, filter_model);

                // 대기테이블 사이즈(height) 재계산
                // 형태가 유동적으로 변해서 처리해줌
                UpdateEmptyItemSize(GameData.games.Count);
            }

            // 최상단 필터 라인의 맨 뒤쪽 배경을 stick_header 스크립트에서 처리
            _stick_header.UpdateHeaderViews();

            // Animation Completed ?
            if (_ExpandCollapseAnimation_filter != null && _ExpandCollapseAnimation_filter.IsDone)
            {
                // The settled flag follows the animation's target: a target of 0 gives false,
                // anything else gives true.
                _expand_filter_yn = (0f == _ExpandCollapseAnimation_filter.targetExpandedAmount ? false : true);
                _ExpandCollapseAnimation_filter = null;

                GameListHolderBase targetHolder = GetItemViewsHolderIfVisible(item_ind);
                if (targetHolder != null)
                    targetHolder.UpdateViews2(Singleton2<ClubLobbyManager>.Instance.GetLobbyData(_clubNo).Filter);
            }
            // The sticky header is refreshed once more after the state is cleared, so a completed
            // animation is drawn in its final form.
            _stick_header.UpdateHeaderViews();
        }

        void OnApplicationQuit()
        {
            // Unity calls this on quit; it sets the same flag as the messenger handler.
            _isApplicationQuit = true;
        }

        void ApplyExpandOrCollapsePauseBehaviour()
        {
            // While a new row expands, the previously open row shrinks in step with it. When the
            // new row finishes, the old one is shut outright with ExpandCollapse.
            if (ViewIndexOfCurrentlyExpandedItem != -1 && _ExpandCollapseAnimation_game.IsExpanding)
            {// (_ExpandCollapseAnimation_game.IsExpanding, we can expect that the currently open one reached its max expansion yet)
                if (_ExpandCollapseAnimation_game.IsDone)
                    ExpandCollapse(ViewIndexOfCurrentlyExpandedItem, false);
                else
                {// we shrink it while a new one is expanding
                    ClubGameDataHolder row = GetModelSafe(ViewIndexOfCurrentlyExpandedItem) as ClubGameDataHolder;
                    if (row != null)
                    {
                        // The old row takes the inverse of the new row's amount, so it shrinks as
                        // the new one grows.
                        row.ExpandedAmount = _ExpandCollapseAnimation_game.CurrentExpandedAmountInverse;

                        RefreshVisibleItemSize(ViewIndexOfCurrentlyExpandedItem, row);
                    }
                }
            }

            // Once done, a collapse clears the expanded index and shuts the row's model and view.
            // An expand records its item index as the new open row.
            if (_ExpandCollapseAnimation_game.IsDone)
            {
                if (!_ExpandCollapseAnimation_game.IsExpanding)
                {
                    ViewIndexOfCurrentlyExpandedItem = -1;
                    (GetModelSafe(_ExpandCollapseAnimation_game.itemIndex) as ClubGameDataHolder)?.SetExpanded(false, 0f);
                    GetItemViewsHolderIfVisible(_ExpandCollapseAnimation_game.itemIndex)?.root.GetComponent<Lobby_Club_Game_List_Item>().SetExpand(false);
                }
                else
                    ViewIndexOfCurrentlyExpandedItem = _ExpandCollapseAnimation_game.itemIndex;
            }
        }

        // P_Club_Game_List_Start_RES로 필터 리스트만 업데이트 
        public void SetDispFilter(ClubPackets3.P_Club_Game_List_Start_RES pData)
        {
            // Only responses flagged as carrying the blind list update the filter.
            if (!pData.is_req_rg_blind_list)
                return;

            ClubViewModel2 clubs = Singleton2<ClubLobbyManager>.Instance.GetLobbyData(_clubNo);
            clubs.Filter._rg_blind_list = pData.rg_blind_list;
            GameListHolderBase holder = GetItemViewsHolderIfVisible(FilterIndex);
            if (holder != null)
                holder.UpdateViews2(clubs.Filter);
        }

        public void UpdateFilterNavigationBtn()
        {
            // Index 1 is the filter row and index 0 the club info row; both call
            // UpdateNavigationBtn on a Lobby_Club_Game_List_clubinfo_Item component, with true
            // here and false below.
            GameListHolderBase holder = GetItemViewsHolderIfVisible(1);
            if (holder != null)
                holder.root.GetComponent<Lobby_Club_Game_List_clubinfo_Item>().UpdateNavigationBtn(true);
        }

        public void UpdateNavigationBtn()
        {
            GameListHolderBase holder = GetItemViewsHolderIfVisible(0);
            if (holder != null)
                holder.root.GetComponent<Lobby_Club_Game_List_clubinfo_Item>().UpdateNavigationBtn(false);
        }

        protected override bool IsRecyclable(GameListHolderBase potentiallyRecyclable, int newItemDataIndex, double viewSize)
        {
            // A holder is reused only for a model type it accepts, so header, game and filler
            // prefabs are never swapped. A null model gives false.
            TypeCacheBase model = GetModelSafe(newItemDataIndex);
            if (model == null)
                return false;

            return potentiallyRecyclable.AcceptsDataType(model.CachedType);
        }

        // 더보기 버튼 클릭시
        public void OnFilterExpandCollapseButtonClicked()
        {
            // A running filter animation is snapped to its end and that size applied, so the
            // toggle below starts from a settled amount.
            if (_ExpandCollapseAnimation_filter != null)
            {
                _ExpandCollapseAnimation_filter.ForceFinish();
                Singleton2<ClubLobbyManager>.Instance.GetLobbyData(_clubNo).Filter.ExpandedAmount = _ExpandCollapseAnimation_filter.CurrentExpandedAmount;
                RefreshVisibleItemSize(FilterIndex, Singleton2<ClubLobbyManager>.Instance.GetLobbyData(_clubNo).Filter);
                _ExpandCollapseAnimation_filter = null;
                _stick_header.UpdateHeaderViews();
            }
            ExpandCollapseAnimationState animState = new ExpandCollapseAnimationState(_Params.UseUnscaledTime);
            animState.initialExpandedAmount = Singleton2<ClubLobbyManager>.Instance.GetLobbyData(_clubNo).Filter.ExpandedAmount;
            animState.duration = ani_secs;
            // A fully open filter, amount 1, collapses to 0; any other amount starts expanding
            // toward 1.
            if (Math.Abs(Singleton2<ClubLobbyManager>.Instance.GetLobbyData(_clubNo).Filter.ExpandedAmount - 1) < float.Epsilon)
                animState.targetExpandedAmount = 0f;
            else
            {
                Singleton2<ClubLobbyManager>.Instance.GetLobbyData(_clubNo).Filter.ExpandedAmount
                    = 0.001f; // very close to zero; zero avoided to keep managers active, it 'pops' when refreshed at animation end, from very low to 0
                animState.targetExpandedAmount = 1f;
            }
            animState.itemIndex = FilterIndex;
            // Recorded before the animation begins, because only an expand sends a request at the
            // end of this method.
            bool willBeExpanding = Mathf.Abs(1f - animState.targetExpandedAmount) < float.Epsilon;

            _ExpandCollapseAnimation_filter = animState;

            // The filler is resized before the filter row, so the content has room for the growing
            // filter.
            UpdateEmptyItemSize(GameData.games.Count);

            GetItemViewsHolderIfVisible(FilterIndex)?.root.GetComponent<Lobby_Club_Game_List_filter_Item>().SetExpand(true);

            // 변경될 값을 넣어두고 실제 height를 적용시킴
            RefreshVisibleItemSize(FilterIndex, Singleton2<ClubLobbyManager>.Instance.GetLobbyData(_clubNo).Filter);

            // 최상단 필터 라인의 맨 뒤쪽 배경을 stick_header 스크립트에서 처리
            _stick_header.UpdateHeaderViews();

            // 확장되는 경우는 여기로 들어온다(위에서 체크하지 않는다)
            if (willBeExpanding)
                _send_packet_event?.Invoke(_sended_view_index, _c_cl_page_count, true, true);
        }

        // 모델 변화 창 업데이트(객체정보 갱신)
        protected override void UpdateViewsHolder(GameListHolderBase newOrRecycled)
        {
            // Binds whatever model the item index maps to now, so a recycled holder always shows
            // current data.
            TypeCacheBase prefs = GetModelSafe(newOrRecycled.ItemIndex);
            newOrRecycled.UpdateViews2(prefs);
        }

        // 받은 수량이 목록과 다르면 나머지를 요청한다
        private void RequestRemainData()
        {
            // Example: with 50 rows listed and 30 received, rows are requested from 30 with three
            // pages' worth of rows. If the list is shorter than the received count, the count is
            // clamped and nothing is sent.
            if (GameData.games.Count == _recv_total_cnt)
                return;

            if (GameData.games.Count < _recv_total_cnt)
            {
                _recv_total_cnt = GameData.games.Count;
                return;
            }

            _send_packet_event?.Invoke(_recv_total_cnt, _c_cl_page_count * 3, false, false);
        }

        // 변경된 사이즈를 적용하고 화면을 갱신한다
        private void RefreshVisibleItemSize(int itemIndex, TypeCacheBase model)
        {
            // The size comes from the model's current state, so the row model must be updated
            // before this is called. Rows that are off screen are still resized in the layout.
            float size = GetModelCurrentSize(model);
            bool correctItemPosition = false;
            RequestChangeItemSizeAndUpdateLayout(itemIndex, size, _Params.freezeItemEndEdgeWhenResizing, true, correctItemPosition, false);

            GameListHolderBase holder = GetItemViewsHolderIfVisible(itemIndex);
            if (holder != null)
            {
                // 레이아웃 재계산 유도
                Vector3 scale = holder.root.localScale;
                holder.root.localScale = scale * 0.99f;
                holder.root.localScale = scale;
            }
        }

        // 확장 더보기 축소 처리
        public void ResetGameExpand()
        {
            // A running animation is ended with its row shut. If it was expanding, the previously
            // open row is shut as well. Otherwise only the settled open row is shut.
            if (_ExpandCollapseAnimation_game != null)
            {
                int rdNum = _ExpandCollapseAnimation_game.itemIndex;
                if (_ExpandCollapseAnimation_game.IsExpanding && -1 != ViewIndexOfCurrentlyExpandedItem)
                    ExpandCollapse(ViewIndexOfCurrentlyExpandedItem, false);

                _ExpandCollapseAnimation_game = null;
                ExpandCollapse(rdNum, false);
            }
            else if (-1 != ViewIndexOfCurrentlyExpandedItem)
                ExpandCollapse(ViewIndexOfCurrentlyExpandedItem, false);

            _ExpandCollapseAnimation_game = null;
            ViewIndexOfCurrentlyExpandedItem = -1;
        }

        private GameListState GameData
        {
            get
            {
                // Read from ClubLobbyManager on every access, so selecting another sub-data there
                // changes which rows this list reads.
                return Singleton2<ClubLobbyManager>.Instance.GetLobbyData(_clubNo).GetSelectedSubData();
            }
        }
        #endregion
        protected override void OnInitialized()
        {
            base.OnInitialized();

            // The sticky header builds its own FilterItemBinder holder from this adapter.
            _stick_header.InitWithCustomItemViewsHolder<FilterItemBinder>(this);

            // Worked example: a content height of 1000 with 100-high filter and create-game rows
            // leaves 800. Starting from 0 with 150-high rows, the loop stops at 6, because 900 is
            // the first multiple over 800.
            double firstHeight = this.Content.rect.height - _Params.Filter.Height - _Params.CreateGame.Height;
            do
            {
                ++_sticky_min_item_cnt;
            } while (firstHeight >= _Params.GameTable.Height * _sticky_min_item_cnt);

            // The first layout is built from the current GameData, and the first page request is
            // sent.
            ResetScroll(true, true);
        }

        public void ResetFilterExpand()
        {
            // A running filter animation is forced to its end and its size applied. The filter
            // model is then set fully shut without any animation.
            if (_ExpandCollapseAnimation_filter != null)
            {
                _ExpandCollapseAnimation_filter.ForceFinish();
                RefreshVisibleItemSize(FilterIndex, Singleton2<ClubLobbyManager>.Instance.GetLobbyData(_clubNo).Filter);
                _ExpandCollapseAnimation_filter = null;
            }
            _expand_filter_yn = false;
            Singleton2<ClubLobbyManager>.Instance.GetLobbyData(_clubNo).Filter.ExpandedAmount = 0;
        }

        private void OnApplicationQuit(WalletProviders.ThirdWalletProvider message)
        {
            // Messenger handler for the type subscribed in Start; it has the same effect as
            // Unity's OnApplicationQuit.
            _isApplicationQuit = true;
        }
    }
}
