/*
 * Shows a paged ticket history list with a date header row before each new day. ShowPopup reads
 * the popup parameters, selects the first filter and starts the panel. SendUpdate asks the server
 * for a page. Draw_P_ME_Ticket_History_RES accepts only replies that carry the current view token,
 * adds their rows to _group_list and hands the list to the panel. Changing the filter or the
 * ticket number calls _panel.ChangeFilter with the new state.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Collections;

namespace RALVEREL
{
    public class TicketHistoryPopup : BasePopupMonoBehaviour
    {
        [SerializeField] TicketHistoryPopup_UpperScroll _scroll = null;
        [SerializeField] TicketHistoryPopup_Panel _panel = null;
        /// <summary>
        /// Token for the current request stream; replies with any other value are dropped, and
        /// paging allocates a new one.
        /// </summary>
        int _view_uid = 0;
        /// <summary>
        /// Server cursor; each accepted reply overwrites it and the next request sends it back.
        /// </summary>
        long _db_start_idx = 0;
        /// <summary>
        /// Number of date header rows in _group_list; subtracting it from the list count gives the
        /// number of data rows held.
        /// </summary>
        int _group_item_count = 0;
        /// <summary>
        /// Taken from the popup parameters and passed to the scroll when the ticket list arrives.
        /// </summary>
        int _panel_s_idx = 0;
        ClaimFilter _ft_history_ty = ClaimFilter.all;

        int _ticket_no = 0;
        List<GroupItem> _group_list = new List<GroupItem>();
        /// <summary>
        /// True only until the first SendUpdate, so the ticket list is requested just once per
        /// popup instance.
        /// </summary>
        bool _is_request_ticket_list = true;

        [SerializeField] UIFilter _filter = null;
        private void Start()
        {
            _filter._button.onClick.AddListener(OnClickFilter);
        }

        private void OnClickFilter()
        {
            Singleton2<PopupManager3>.Instance.ShowFilterPopup(_filterInfo, _selectFilterIdx, ChangeFilter, ThemeMode.Light);
        }
        FilterInfo _filterInfo;
        int _selectFilterIdx;

        void ChangeFilter(int fdx)
        {
            _filter.SetFilterData(_filterInfo.data[fdx]);
            _selectFilterIdx = fdx;
            // The filter entry's etc value is cast straight to ClaimFilter, so it must hold a
            // valid enum value.
            _ft_history_ty = (ClaimFilter)_filterInfo.data[fdx].etc;
            _panel.ChangeFilter();
        }

        public override PopupType2 PopupType => PopupType2.TicketHistoryPopup;

        public override void ClosePopup(bool is_esc_btn = false)
        {
            base.ClosePopup(is_esc_btn);
        }
        /// <summary>
        /// 패널 매뉴얼 호출 
        /// </summary>
        /// <param name="page_idx"></param>
        /// <param name="is_paging_btn"></param>
        public void SendUpdate(int page_idx, bool is_paging_btn = false)
        {
            // A paging request starts a new stream: the new token makes late replies from the old
            // stream get dropped, and the cleared list restarts the day grouping.
            if (is_paging_btn)
            {
                _view_uid = FSMonoSingleton<DataManager>.Instance.alloc_sequential_key();
                _db_start_idx = 0;
                _group_list.Clear();
                _group_item_count = 0;
            }

            NetworkHub.Sender.GetMeTicketHistory(
                _view_uid,
                _ticket_no,
                _ft_history_ty,
                page_idx,
                _panel.GetPageCnt(),
                _db_start_idx,
                _is_request_ticket_list
                );
            _is_request_ticket_list = false;
        }

        /// <summary>
        /// 패널 티켓 정렬값 변경에 의해 리셋
        /// </summary>
        /// <param name="ticket_no"></param>
        public void ChangedTicketNo(int ticket_no)
        {
            // Choosing the ticket that is already selected does nothing, so the panel is not
            // reset.
            if (_ticket_no == ticket_no) return;

            _ticket_no = ticket_no;
            _panel.ChangeFilter();
        }

        IEnumerator IEClosePopup()
        {
            FullScreenPopupOpenAnimator ani = gameObject.GetComponent<FullScreenPopupOpenAnimator>();
            if (ani != null)
            {
                // Waits for the slide-out animation before closing; without the animator it closes
                // at once.
                yield return StartCoroutine(ani.MoveOutFullScreen());
            }

            ClosePopup();
        }
        public override void OnClickClose()
        {
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click, -1);
            StartCoroutine(IEClosePopup());
        }

        public override bool ShowPopup()
        {
            var rect = transform.GetComponent<RectTransform>();
            if (rect != null)
            {
                UiTextHelpers.ResetOffsets(rect);
            }

            _panel_s_idx = _vParam.GetInt("panel_s_idx");               // 서버로 요청하는 인덱스에 사용
            _ticket_no = _vParam.GetInt("ticket_idx");
            _filterInfo = FilterBuilder.GetFilterInfo(DataCategory.TicketHistory);

            // The first entry is the default, which matches _selectFilterIdx starting at 0.
            var current = _filterInfo.data[0];
            _filter.SetFilterData(current);


            _panel.gameObject.SetActive(true);
            _panel.Init();
            return true;
        }

        public void Draw_P_ME_Ticket_History_RES(ProfileMessages.P_ME_Ticket_History_RES recv)
        {
            // Discards replies to an older stream, so they cannot add rows to the current list.
            if (recv.view_uid != _view_uid) return;


            _db_start_idx = recv.db_start_idx;
            _ticket_no = recv.ticket_no;

            // Set only on the first request, so the upper scroll is filled once.
            if (recv.is_request_ticket_list)
            {
                _scroll.SetDisp(recv.ticket_list, _panel_s_idx);
            }

            for (int i = 0; i < recv.datas.Count; i++)
            {
                // Absolute index of this row. It must not be past the data rows already held. For
                // example, with 13 items of which 3 are headers, 10 are data rows, so s_idx 10 is
                // accepted but s_idx 20 is logged and the rest of the reply is skipped.
                int real_pos = recv.s_idx + i;
                if (real_pos != 0 && real_pos > _group_list.Count - _group_item_count)
                {
                    Logger.LogLine("TDollar_History", string.Format("Draw_P_ME_Ticket_History_RES real_pos:{0} pre_list_cnt:{1}", real_pos, _group_list.Count - _group_item_count));
                    return;
                }

                // A header goes in before the first row overall and whenever this row's day
                // differs from the last item's day; headers copy their row, so the last item
                // always carries a valid time.
                if (real_pos == 0 || TimeHelpers.IsSameDay(_group_list[_group_list.Count - 1].list.log_time, recv.datas[i].log_time) == false)
                {
                    GroupItem t_single_grp = new GroupItem();
                    t_single_grp.is_main = true;
                    t_single_grp.list = recv.datas[i];
                    _group_list.Add(t_single_grp);
                    _group_item_count++;
                }
                GroupItem single_grp = new GroupItem();
                single_grp.is_main = false;
                single_grp.list = recv.datas[i];
                _group_list.Add(single_grp);
            }

            // The total count adds the header rows, so the panel sizes for data rows plus headers.
            _panel.SetDisp(recv, recv.total_cnt + _group_item_count, 0, _group_list);
        }

    }

}
