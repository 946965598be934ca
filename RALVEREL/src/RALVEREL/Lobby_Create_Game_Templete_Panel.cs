/*
 * Shows a club's game templates in an OSA recycling scroll list with five tabs: three ring
 * variants, SNG and MTT. InitScroll, ChangeFilter, OnEnable and tab clicks reset the paging state,
 * and most of them ask the parent popup for data from _view_index. SetDisp merges each received
 * page into _lists, then either rebuilds all views or refreshes only the changed ones.
 * UpdateViewsHolder draws each item. Every frame, Update checks the last visible index against the
 * fetched window and requests a new window when the user scrolls outside it. Creation uses either
 * the single selected index or the multi-selection in RING_CREATE_TABLE_LISTS, which takes
 * priority when it has entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.TheFallenGames.OSA.Core;
using Com.TheFallenGames.OSA.CustomParams;
using Com.TheFallenGames.OSA.DataHelpers;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace RALVEREL
{
    /// <summary>
    /// Item data comes only from _lists; OSA builds views through CreateViewsHolder and fills them
    /// through UpdateViewsHolder.
    /// </summary>
    public class Lobby_Create_Game_Templete_Panel : OSA<BaseParamsWithPrefab, BaseItemViewsHolder>
    {
        [SerializeField]
        private Lobby_Create_Game_Templete_Item _goItem;
        [SerializeField]
        private Lobby_Create_Game_Popup _goParent;
        [SerializeField]
        private GameObject _no_data_content_base;

        [SerializeField]
        private Toggle[] _template_tab_buttons;
        [SerializeField]
        private Button start_create_button;

        /// <summary>
        /// Set once in InitScroll from the item prefab; ListRefresh multiplies it by 5, 3 and 1 to
        /// size and offset fetch windows.
        /// </summary>
        private int _c_cl_page_count = 0;  //  종류에 따라 한 페이지에 출력되는 개수 ( 추가 로딩 호출을 위해)
        /// <summary>
        /// Together with _view_index this defines the fetched range _view_index to _view_index +
        /// _page_cnt - 1 that ListRefresh checks.
        /// </summary>
        private int _page_cnt = 0;  //  로딩 호출 갯수
        private int _view_index = 0;    //  서버 리퀘스트 보낼 index
        private int _button_tab_index = 0;  //  선택한 탭 index

        /// <summary>
        /// 표시용 리스트 아이템 개수 -> 제한 없이 창 별로 누적
        /// </summary>
        public List<ClubPackets._s_club_templ_base> _lists = new List<ClubPackets._s_club_templ_base>();
        /// <summary>
        /// Multi-selection keyed by template_no; while it has entries it decides item highlighting
        /// and what OnClickCreateTempleteGame sends.
        /// </summary>
        public List<RING_CREATE_TABLE_LIST_INFO> RING_CREATE_TABLE_LISTS { get; private set; } = new List<RING_CREATE_TABLE_LIST_INFO>();
        public int _table_count_set = 1; //  몇개 생성하는지
        int _club_no = -1;
        /// <summary>
        /// -1 means nothing is selected; the value indexes _lists, not the visible views.
        /// </summary>
        int _selected_item_idx = -1;

        [SerializeField]
        private Text _template_create_game_button_text;

        /// <summary>
        /// Reflects only the single selection; AddRingTable and SubRingTable set the button from
        /// the multi-selection instead.
        /// </summary>
        public void CreateButtonStatus()
        {
            if (-1 == _selected_item_idx)
                start_create_button.interactable = false;
            else
                start_create_button.interactable = true;
        }

        /// <summary>
        /// Does nothing if the index is out of range, the slot is a null placeholder, or the
        /// template was never added.
        /// </summary>
        public void ModifyRingTable(int idx, int count)
        {
            var select_item = GetItemData(idx);
            if (select_item == null)
                return;

            var search_item = RING_CREATE_TABLE_LISTS.Find(x => x.DATA.template_no == select_item.template_no);
            if (search_item != null)
            {
                search_item.COUNT = count;
            }
        }

        #region [더보기 UI 세팅]

        /// <summary>
        /// 처음 데이터 셋팅하는 곳
        /// 이전에 요청한 값이랑 비교해서 뒤에 있는 데이터는 삭제함
        /// </summary>
        /// <param name="resetCnt">이전 요청 횟수</param>
        /// <param name="startIndex">다음 요청 시작 index</param>
        /// <param name="data">리스트에 들어갈 값</param>
        public void SetDisp(int resetCnt, int startIndex, List<ClubPackets._s_club_templ_base> data)
        {
            // The placeholder depends only on this response's count, not on the accumulated list.
            _no_data_content_base.SetActive(0 < data.Count ? false : true);

            // Count before merging; compared at the end to choose between ResetItems and per-item
            // refresh.
            int currnetCnt = _lists.Count;
            // With resetCnt 0 the list is only emptied and _view_index reset, and data is not
            // merged.
            if (resetCnt == 0)
            {
                _lists.Clear();
                _view_index = 0;
            }
            else
            {
                //  이전에 요청한 데이터는 안보이는 index부터 제거
                var remove_cnt = currnetCnt - resetCnt;
                // Trims the tail to resetCnt items; a zero or negative remove_cnt removes nothing.
                // Example: 30 items and resetCnt 20 removes 10.
                for (int i = 0; i < remove_cnt; i++)
                {
                    _lists.RemoveAt(_lists.Count - 1);
                }

                //  기존 플레이어 목록 갯수보다 시작 인덱스가 크면 보이지 않는 영역인데도 플레이어 슬롯이 생성되는 현상 있음
                //  리스트의 앞 쪽을 비어진 칸으로 채워서 방지하기 위한 코드
                if (_lists.Count < startIndex)
                {
                    // Example: 5 items and startIndex 8 inserts 4 nulls at the front, giving 9
                    // items so index 8 exists; GetItemData returns null for these slots.
                    var remove_cnt2 = (startIndex + 1) - _lists.Count;
                    for (int i = 0; i < remove_cnt2; i++)
                    {
                        _lists.Insert(0, null);
                    }
                }

                //  A유저 닉네임 변경시 같은 영역에 A유저 슬롯이 생성되는 현상 발생하여 변경(갯수와 인덱스가 같지만 데이터는 다르면 다시 호출)
                var idx = startIndex;
                // Writes received items at consecutive positions from startIndex, overwriting
                // existing slots and appending past the end.
                foreach (var item in data)
                {
                    bool needView = false;
                    if (_lists.Count > idx)
                    {
                        if (null == _lists[idx] || _lists[idx] != item)
                            needView = true;
                        _lists[idx] = item;
                    }
                    else
                    {
                        _lists.Add(item);
                        needView = true;
                    }
                    if (currnetCnt == _lists.Count)     //  리스트 개수와 다르면 어차피 resetItem 호출에서 업데이트됨
                    {
                        if (needView)
                            ForceUpdateViewsHolderIfVisible(idx);
                    }
                    ++idx;
                }

                // Pads the tail with nulls so the list keeps at least the previously requested
                // length when fewer items come back.
                if (_lists.Count < resetCnt)
                {
                    var moreCnt = resetCnt - _lists.Count;
                    for (int i = 0; i < moreCnt; i++)
                    {
                        _lists.Add(null);
                    }
                }
            }

            // A changed count rebuilds every view at the new size; otherwise only the slots
            // refreshed in the loop change.
            if (currnetCnt != _lists.Count)//  기존 창 값 과 다르면
            {
                ResetItems(_lists.Count);
            }

            //  그렇지 않으면 UpdateViewsHolder 에서 뿌림
        }
        /// <summary>
        /// With no multi-selection entries, the single selected index decides the highlight;
        /// otherwise an item is marked when its template_no is in RING_CREATE_TABLE_LISTS.
        /// </summary>
        private void UpdateViewsHolderTabType1(BaseItemViewsHolder holder, int itemIndex)    //  각 아이템에 데이터 입력
        {
            if (holder == null)
                return;

            Lobby_Create_Game_Templete_Item temp1 = holder.root.GetComponent<Lobby_Create_Game_Templete_Item>();
            if (null != temp1)
            {
                if (RING_CREATE_TABLE_LISTS.Count == 0)
                {
                    temp1.SetDisp(itemIndex, _club_no, GetItemData(itemIndex), (itemIndex == _selected_item_idx));
                }
                else
                {
                    var item = GetItemData(itemIndex);
                    if (item == null) return;
                    var search = RING_CREATE_TABLE_LISTS.Exists(x => x.DATA.template_no == item.template_no);
                    temp1.SetDisp(itemIndex, _club_no, item, search);
                }
            }
        }

        /// <summary>
        /// The holder is looked up again by index, so a holder that is not visible yields null and
        /// gets no data.
        /// </summary>
        protected override void UpdateViewsHolder(BaseItemViewsHolder newOrRecycled)
        {
            var holder = GetItemViewsHolderIfVisible(newOrRecycled.ItemIndex); 

            UpdateViewsHolderTabType1(holder, newOrRecycled.ItemIndex);
        }


        /// <summary>
        /// Returns null for any index outside _lists, including -1 for no selection.
        /// </summary>
        private ClubPackets._s_club_templ_base GetItemData(int _index)  //  현재 데이터 밖이면 오류로 인한 -1 값 윈격방지
        {
          
              if (_index < 0 || _lists.Count <= _index)
                    return null;

            return _lists[_index];
        }

        /// <summary>
        /// Re-clicking the active tab is ignored; otherwise both kinds of selection are cleared
        /// before the list reloads.
        /// </summary>
        public void OnClickTempleteTab(int idx)
        {
            if (_button_tab_index == idx)
                return;

            RING_CREATE_TABLE_LISTS.Clear();

            _button_tab_index = idx;
            _selected_item_idx = -1;
            CreateButtonStatus();
            // TabSwitch updates the label and toggle first; ChangeFilter then empties the list and
            // requests from index 0.
            TabSwitch();
            ChangeFilter();
        }

        /// <summary>
        /// 목록 갱신
        /// </summary>
        /// <param name="view_index">리스폰스 리스트에서 몇번째 부터</param>
        private void ListRefresh(int view_index)
        {
            // The last visible index is above the fetched range: fetch five pages, placed to leave
            // three pages of margin. Example: page count 10, 8 visible, index 40 gives start
            // max(0, 40-8+1-30) = 3.
            if (_view_index > view_index)
            {
                _page_cnt = _c_cl_page_count * 5;
                _view_index = Math.Max(0, view_index - VisibleItemsCount + 1 - (_c_cl_page_count * 3));
                _goParent.SendUpdate(_view_index); //  php 업데이트(아이템 선택시 미리 요청)
                return;
            }

            // The last visible index is past the range end: fetch five pages with one page of
            // margin. Example: start 0, window 10, index 12, 8 visible, page count 10 gives start
            // max(0, -5) = 0 and window 50.
            if (view_index > _view_index + _page_cnt - 1)
            {
                _page_cnt = _c_cl_page_count * 5;
                _view_index = Math.Max(0, view_index - VisibleItemsCount + 1 - (_c_cl_page_count * 1));
                _goParent.SendUpdate(_view_index); //  php 업데이트(아이템 선택시 미리 요청)
            }
        }

        /// <summary>
        /// Called every frame from Update; the last visible holder's item index drives ListRefresh,
        /// and with no visible views nothing is requested.
        /// </summary>
        private void SetParent()
        {
            int currentIndex = -1; //  == the view holder not created yet

            if (VisibleItemsCount > 0)    //  보이는 플레이어들 체크
            {
                currentIndex = GetItemViewsHolder(VisibleItemsCount -1).ItemIndex;
                ListRefresh(currentIndex);
            }
        }

        /// <summary>
        /// Removes the item's template from the multi-selection; the create button stays enabled
        /// only while entries remain.
        /// </summary>
        public void SubRingTable(int idx)
        {
            var item = GetItemData(idx);
            if (item == null)
                return;

            var search = RING_CREATE_TABLE_LISTS.Find(x => x.DATA.template_no == item.template_no);

            if (search == null)
                return;

            RING_CREATE_TABLE_LISTS.Remove(search);

            if (RING_CREATE_TABLE_LISTS.Count == 0)
            {
                start_create_button.interactable = false;
            }
            else
            {
                start_create_button.interactable = true;
            }
        }

        /// <summary>
        /// Adds the template with its count unless the same template_no is already present, so each
        /// template appears at most once.
        /// </summary>
        public void AddRingTable(int idx, int count)
        {
            var item = GetItemData(idx);
            if (item == null)
                return;

            var search = RING_CREATE_TABLE_LISTS.Exists(x => x.DATA.template_no == item.template_no);

            if (search)
                return;

            RING_CREATE_TABLE_LISTS.Add(new RING_CREATE_TABLE_LIST_INFO() { DATA = item, COUNT = count });

            if (RING_CREATE_TABLE_LISTS.Count == 0)
            {
                start_create_button.interactable = false;
            }
            else
            {
                start_create_button.interactable = true;
            }
        }
        #endregion

        /// <summary>
        /// With multi-selection entries, only the first is sent as a ring game, with its count
        /// capped at 10; a count of 0 sends nothing.
        /// </summary>
        public void OnClickCreateTempleteGame()
        {
            if (0 < RING_CREATE_TABLE_LISTS.Count)
            {
                var first = RING_CREATE_TABLE_LISTS.First();
                if (first == null || first.DATA == null || first.COUNT == 0)
                    return;

                if (10 < first.COUNT)
                    first.COUNT = 10;

                Singleton2<PopupManager3>.Instance.ShowCreateTemplateLock();
                NetworkHub.Sender.CreateRingTemplateGame(_club_no, first.DATA.si_no, first.DATA.template_no, first.COUNT);
            }
            else
            {
                // Single-selection path: tabs 0 to 2 create one ring table, tab 3 creates an SNG,
                // and tab 4 opens a time setting popup instead of sending.
                var item = GetItemData(_selected_item_idx);
                if (item == null)
                    return;

                if (0 == _button_tab_index
                    || 1 == _button_tab_index
                    || 2 == _button_tab_index)
                {
                    Singleton2<PopupManager3>.Instance.ShowCreateTemplateLock();
                    NetworkHub.Sender.CreateRingTemplateGame(_club_no, item.si_no, item.template_no, 1);
                }
                else if (3 == _button_tab_index)
                {
                    Singleton2<PopupManager3>.Instance.ShowCreateTemplateLock();
                    NetworkHub.Sender.CreateSngTemplateGame(_club_no, item.si_no, item.template_no, 1L, 0);
                }
                else if (4 == _button_tab_index)
                {
                    // Both times start at 0 when the popup opens.
                    long end_time = 0;
                    long reg_time = 0;

                    Singleton2<PopupManager3>.Instance.OpenTimeSetting(TimeSelectPopup.PopupMode.create_templ, 0, 0, 0, end_time, reg_time, 0);
                }
            }
        }

        /// <summary>
        /// Sends the MTT creation for the single selected item with the given times; does nothing
        /// if the selection is empty.
        /// </summary>
        public void TimePickerConfirm(long end_time, long reg_time)
        {
            var item = GetItemData(_selected_item_idx);
            if (item == null)
                return;

            NetworkHub.Sender.CreateMttTemplateGame(_club_no, item.si_no, item.template_no, end_time, reg_time);
        }

        protected override void Start()
        {
            // Sets the gallery effect amount to 0 before base.Start initializes OSA.
            _Params.effects.Gallery.OverallAmount = 0;
            base.Start();
        }

        /// <summary>
        /// Redraws the previous selection's view so its highlight is dropped, then updates the
        /// create button.
        /// </summary>
        public void SelectToggle(int idx)    //  이전 선택 해제, 다음 선택
        {
            int oldSelect = _selected_item_idx;
            _selected_item_idx = idx;
            ForceUpdateViewsHolderIfVisible(oldSelect);
            CreateButtonStatus();
        }

        /// <summary>
        /// SetParent reads view holders, so polling waits until OSA is initialized.
        /// </summary>
        protected override void Update()
        {
            base.Update();
            if (!IsInitialized)
                return;

            SetParent();
        }

        /// <summary>
        /// Clearing the selection here means a re-enabled panel starts with nothing selected.
        /// </summary>
        protected override void OnDisable()
        {
            StopMovement();
            _selected_item_idx = -1;
        }

        /// <summary>
        /// Resets the list, fetch start and tab; ResetItems runs only after OSA is initialized, and
        /// no request is sent here.
        /// </summary>
        protected override void OnEnable()
        {
            _view_index = 0;
            _lists.Clear();
            if (IsInitialized)
            {
                ResetItems(_lists.Count);
            }
            _no_data_content_base.SetActive(false);

            _button_tab_index = 0;
            CreateButtonStatus();
        }

        /// <summary>
        /// When an insert or remove shifts an item's index, its view is refilled for the new index.
        /// </summary>
        protected override void OnItemIndexChangedDueInsertOrRemove(BaseItemViewsHolder shiftedViewsHolder, int oldItemIndex, bool wasItemInsertedOrRemoved, int itemIndexDelta)
        {
            base.OnItemIndexChangedDueInsertOrRemove(shiftedViewsHolder, oldItemIndex, wasItemInsertedOrRemoved, itemIndexDelta);
            var holder = GetItemViewsHolderIfVisible(shiftedViewsHolder.ItemIndex);

            UpdateViewsHolderTabType1(holder, shiftedViewsHolder.ItemIndex);
        }

        /// <summary>
        /// Each holder is built from the item prefab and placed under the content transform.
        /// </summary>
        protected override BaseItemViewsHolder CreateViewsHolder(int itemIndex)
        {
            var instance = new BaseItemViewsHolder();
            instance.Init(_Params.ItemPrefab, _Params.Content, itemIndex);

            return instance;
        }

        /// <summary>
        /// Tabs 0 to 2 map to ring kinds, 3 to SNG and 4 to MTT; any other value falls back to the
        /// first ring kind.
        /// </summary>
        public TournamentKind3 GetTempleteGameType()
        {
            if (_button_tab_index == 0)
            {
                return TournamentKind3.nlh_ring;
            }
            if (_button_tab_index == 1)
            {
                return TournamentKind3.plo_ring;
            }
            else if (_button_tab_index == 2)
            {
                return TournamentKind3.sho_ring;
            }
            else if (_button_tab_index == 3)
            {
                return TournamentKind3.Sng;
            }
            else if (_button_tab_index == 4)
            {
                return TournamentKind3.Mtt;
            }
            return TournamentKind3.nlh_ring;
        }

        /// <summary>
        /// Tab 4 relabels the button for setting a start time; the toggle is switched on without
        /// firing its value-changed callbacks.
        /// </summary>
        public void TabSwitch()
        {
            if (4 == _button_tab_index)
            {
                _template_create_game_button_text.text = Singleton2<LocalizationManager>.Instance.Translate("btn_setting_start_time");
            }
            else
            {
                _template_create_game_button_text.text = Singleton2<LocalizationManager>.Instance.Translate("label_create_table");
            }

            _template_tab_buttons[_button_tab_index].SetIsOnWithoutNotify(true);
        }

        /// <summary>
        /// Picks the starting tab from the table type: MTT gives 4, SNG 3, otherwise the variant
        /// decides (six plus 2, Omaha kinds 1, else 0). Other session kinds keep the previous tab.
        /// </summary>
        public void InitScroll(int club_no, TableTypeId subType)
        {
            _club_no = club_no;
            // Computed from the item prefab; this is both the initial window size and the unit for
            // later fetch windows.
            _c_cl_page_count = NumberFormatting.CalcPageCount(_goItem.gameObject);
            _page_cnt = _c_cl_page_count;
            switch (PokerGameExtensions.GetTourKind(subType))
            {
                case GameSessionKind.mtt_game:
                    _button_tab_index = 4;
                    break;
                case GameSessionKind.sng_game:
                    _button_tab_index = 3;
                    break;
                case GameSessionKind.None2:
                    switch (PokerGameExtensions.GetVariant(subType))
                    {
                        case GameVariant2.SixPlusHo:
                            _button_tab_index = 2; break;
                        case GameVariant2.Omaha4:
                        case GameVariant2.Omaha5:
                        case GameVariant2.Omaha6:
                        case GameVariant2.Omaha4HL:
                        case GameVariant2.Omaha5HL:
                        case GameVariant2.Omaha6HL:
                            _button_tab_index = 1;
                            break;
                        case GameVariant2.Holdem:
                        default:
                            _button_tab_index = 0;
                            break;
                    }
                    break;
            }

            CreateButtonStatus();
            TabSwitch();
            _goParent.SendUpdate(_view_index); //  php 업데이트(아이템 선택시 미리 요청)
        }

        /// <summary>
        /// Restarts paging at index 0 with a one-page window, empties the list and requests fresh
        /// data.
        /// </summary>
        public void ChangeFilter()
        {
            _view_index = 0;
            _page_cnt = _c_cl_page_count;
            _lists.Clear();
            if (IsInitialized)
            {
                ResetItems(_lists.Count, true);
            }
            _goParent.SendUpdate(_view_index); //  php 업데이트(아이템 선택시 미리 요청)
        }

        /// <summary>
        /// Performs the same reset and reload as ChangeFilter.
        /// </summary>
        public void DeleteCompleteTemplete()
        {
            _view_index = 0;
            _page_cnt = _c_cl_page_count;
            _lists.Clear();
            if (IsInitialized)
            {
                ResetItems(_lists.Count, true);
            }
            _goParent.SendUpdate(_view_index);
        }

        /// <summary>
        /// Current fetch window size: one page after a reset, five after ListRefresh moves the
        /// window.
        /// </summary>
        public int GetPageCnt()
        {
            return _page_cnt;
        }

        /// <summary>
        /// One multi-selection entry: a template and how many tables to create from it.
        /// </summary>
        public class RING_CREATE_TABLE_LIST_INFO
        {
            public ClubPackets._s_club_templ_base DATA { get; set; }
            public int COUNT { get; set; }
        }
    }
}
