/*
 * Full-screen popup that shows a paged history of live ticket records, grouped by day. ShowPopup
 * loads the LiveTicketHistory filter options, shows the first one and initializes the panel, and
 * Start wires the filter button to a filter-choice popup. The panel requests pages through
 * SendUpdate using the current view key, ticket number, bonus filter and start index.
 * Draw_P_ME_Live_Ticket_History_RES drops any response whose view key is not current, appends the
 * records to _group_list with a header row wherever the day changes, and hands the whole list back
 * to the panel. Filter or ticket changes go through _panel.ChangeFilter.
 */
using System.Collections;
using System.Collections.Generic;
using Cysharp.Threading.Tasks;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace RALVEREL
{
    public class LiveTicketHistoryPopup : BasePopupMonoBehaviour
    {
        [SerializeField] private LiveTicketHistoryPopup_UpperScroll _scroll;
        [SerializeField] private LiveTicketHistoryPopup_Panel _panel;

        private BonusFilter _ft_history_ty = BonusFilter.all;

        /// <summary>
        /// Tags the current request series. A reset allocates a new key, so replies to requests
        /// made before the reset fail the match in the draw handler.
        /// </summary>
        private int _view_uid    = 0;
        private long _db_start_idx = 0;
        /// <summary>
        /// Number of day-header rows in _group_list, so _group_list.Count minus this value is the
        /// number of real records stored.
        /// </summary>
        private int _group_item_count = 0;
        private int _ticket_no = 0;
        
        private List<TicketHistoryModel> _group_list = new List<TicketHistoryModel>();
        [SerializeField] private UIFilter _filter;
        
        private FilterInfo _filterInfo;
        private int _selectFilterIdx;
        /// <summary>
        /// True only until the first SendUpdate, so the ticket list is requested once per popup
        /// instance, including across resets.
        /// </summary>
        private bool _is_request_ticket_list = true;

        public override PopupType2 PopupType => PopupType2.LiveTicketHistoryPopup;

        private void HandleOnClickFilter()
        {
            Singleton2<PopupManager3>.Instance.ShowFilterPopup(_filterInfo, _selectFilterIdx,
                new UnityAction<int>((no) =>
                {
                    _filter.SetFilterData(_filterInfo.data[no]);
                    _selectFilterIdx = no;
                    // The chosen filter entry's etc value is cast directly to BonusFilter.
                    _ft_history_ty = (BonusFilter)_filterInfo.data[no].etc;
                    _panel.ChangeFilter();
                }), ThemeMode.Light);
        }

        IEnumerator ClosePopupAfterAnimation()
        {
            FullScreenPopupOpenAnimator openAnimator = this.gameObject.GetComponent<FullScreenPopupOpenAnimator>();
            // Without the animator component the popup closes at once, with no exit animation.
            if (openAnimator != null)
             yield return StartCoroutine(openAnimator.MoveOutFullScreen());
            
            ClosePopup(false);
        }

        public override bool ShowPopup()
        {
            RectTransform rectTransform = transform.GetComponent<RectTransform>();
            if (rectTransform != null)
            {
                UiTextHelpers.ResetOffsets(rectTransform);
            }
            
            _filterInfo = FilterBuilder.GetFilterInfo(DataCategory.LiveTicketHistory);
            // Requires at least one filter entry. The first entry is displayed, while
            // _ft_history_ty and _selectFilterIdx keep their defaults (all and 0).
            var first = _filterInfo.data[0];
            _filter.SetFilterData(first);
            
            _panel.gameObject.SetActive(true);
            _panel.Init();
            
            return true;
        }
        
        public override void ClosePopup(bool isImmediate = false)
        {
            base.ClosePopup(isImmediate);
        }

        public override void OnClickClose()
        {
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click, -1L);
            StartCoroutine(ClosePopupAfterAnimation());
        }

        public void ChangedTicketNo(int ticketNo)
        {
            // Re-selecting the current ticket is ignored, so it triggers no panel refresh.
            if (_ticket_no == ticketNo)
            {
                return;
            }

            _ticket_no = ticketNo;
            _panel.ChangeFilter();
        }
        
        void Start ()
        {
            _filter._button.onClick.AddListener(HandleOnClickFilter);
        }

        public void SendUpdate(int search_ty, bool is_reset = false)
        {
            if (is_reset)
            {
                // A fresh key invalidates in-flight replies, and the paging state restarts from
                // index 0 with an empty list.
                _view_uid = DataManager.Instance.alloc_sequential_key();
                _db_start_idx = 0;
                _group_list.Clear();
                _group_item_count = 0;
            }

            NetworkHub.Sender.GetMeLiveTicketHistory(_view_uid, _ticket_no, _ft_history_ty, search_ty, _panel.GetPageCnt(), _db_start_idx, _is_request_ticket_list);
            _is_request_ticket_list = false;
        }

        public void Draw_P_ME_Live_Ticket_History_RES(ProfileMessages.P_ME_Live_Ticket_History_RES Rcvd_P)
        {
            if(_view_uid != Rcvd_P.view_uid)
            {
                return;
            }

            // The server's start index and ticket number replace the local ones, so the next
            // SendUpdate continues from where this reply ended.
            _db_start_idx = Rcvd_P.db_start_idx;
            _ticket_no = Rcvd_P.live_ticket_no;

            if (Rcvd_P.is_request_ticket_list)
            {
                _scroll.SetDisp(Rcvd_P.ticket_list);
            }

            for (int i = 0; i < Rcvd_P.datas.Count; i++)
            {
                TicketHistoryModel itemRecord = null;
                int real_pos = Rcvd_P.s_idx + i;
                
                // real_pos must not exceed the count of records already stored. Example: 10
                // records plus 3 headers gives 13 entries, so a page at s_idx 10 is accepted and
                // one at s_idx 12 is logged and dropped. Rows appended earlier in this loop
                // remain, and the panel is not updated.
                if (real_pos != 0 && real_pos > (_group_list.Count - _group_item_count))
                {
                    Logger.LogError("TDollar_History", string.Format("Draw_P_ME_Live_Ticket_History_RES real_pos:{0} pre_list_cnt:{1}", real_pos, _group_list.Count - _group_item_count));
                    return;
                }
                
                // A header row is added for the very first record, or when this record's day
                // differs from the last entry. A header holds the same record as the row after it,
                // so comparing against a header also works.
                if (real_pos == 0 || !TimeHelpers.IsSameDay(_group_list[_group_list.Count - 1].list.log_time, Rcvd_P.datas[i].log_time))
                {
                    itemRecord = new TicketHistoryModel();
                    itemRecord.is_main = true;
                    itemRecord.list = Rcvd_P.datas[i];
                    _group_list.Add(itemRecord);

                    _group_item_count++;
                }

                itemRecord = new TicketHistoryModel();
                itemRecord.is_main = false;
                itemRecord.list = Rcvd_P.datas[i];
                _group_list.Add(itemRecord);
            }
            
            // The total passed on counts headers as well: for example, total_cnt 50 with 4 headers
            // gives 54.
            _panel.SetDisp(Rcvd_P, Rcvd_P.total_cnt + _group_item_count, 0, _group_list);
        }
    }
}
