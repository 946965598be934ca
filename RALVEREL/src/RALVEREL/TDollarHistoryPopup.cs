/*
 * Full-screen popup listing T-dollar history grouped by day, with a balance line, a filter
 * selector and a redeem button shown on demand. ShowPopup subscribes to balance updates, shows the
 * balance, sets the filter display to its first entry and initializes the panel; ClosePopup
 * unsubscribes. SendUpdate requests a page from the server tagged with a view id.
 * Draw_P_ME_TDollar_History_RES merges matching replies into a list where each new day starts with
 * a header entry before its items, then hands that list to the panel.
 */
using UnityEngine;

namespace RALVEREL
{
    public class TDollarHistoryPopup : BasePopupMonoBehaviour
    {
        [SerializeField]
        private TDollarHistoryPopup_Panel _panel;
        [SerializeField]
        private GGTextWithIcn _currency_dollar_text;
        [SerializeField]
        private GameObject _redeemBtnObj; 

        /// <summary>
        /// Tags requests so replies to older requests can be dropped; it is replaced on every
        /// first-page request.
        /// </summary>
        private int _view_uid = 0;
        private long _db_start_idx = 0;

        /// <summary>
        /// Number of day header entries in _group_list, so _group_list.Count minus this is the
        /// number of history items stored.
        /// </summary>
        private int _group_item_count = 0;
        private ReviewStatus _verified_of_kyc;

        [SerializeField]
        private UIFilter _filter;
        private FilterInfo _filterInfo;
        private int _selectFilterIdx = 0;

        private PrizeState _ft_history_ty = PrizeState.All2;
        private System.Collections.Generic.List<HistoryState> _group_list = new();

        private System.Collections.IEnumerator Close_Routine()
        {
            FullScreenPopupOpenAnimator _fsAnimator = gameObject.GetComponent<FullScreenPopupOpenAnimator>();
            // Waits for the slide-out animation when the animator is present; otherwise the popup
            // closes at once.
            if(_fsAnimator != null) yield return StartCoroutine(_fsAnimator.MoveOutFullScreen());

            ClosePopup();
        }

        public void OnSignalUpdateBalance(HSVariant2 signal) {
            UpdateBalanceText();
            _panel.ChangeFilter();
        }

        void UpdateBalanceText(){
            _currency_dollar_text.SetText(NumberFormatting.FormatSignedChips(Singleton2<UserAccount>.Instance.GetTDollarBalance(), false, ScalingMode.NotScaled), 720f, 208f, 0f, null, true);
        }

        private void Start() {
            _filter._button.onClick.AddListener(OnClickSelectList);
        }

        public override PopupType2 PopupType => PopupType2.TDollarHistoryPopup;

        private void Set_Register_TDollarUpdate(bool on_off){
            EventRouter.Register( on_off, SignalNames.UpdateBalance, OnSignalUpdateBalance );
        }

        private void OnSelectFilterHandle(int index)
        {
            _filter.SetFilterData(_filterInfo.data[index]);
            _selectFilterIdx = index;
            // The chosen entry's etc value becomes the history state sent with later requests.
            _ft_history_ty = (PrizeState)_filterInfo.data[index].etc;
            _panel.ChangeFilter();
        }

        public override bool ShowPopup() {

            RectTransform rt = transform.GetComponent<RectTransform>();
            if(rt != null) 
                UiTextHelpers.ResetOffsets(rt);

            Set_Register_TDollarUpdate(true);

            UpdateBalanceText();

            _filterInfo = FilterBuilder.GetFilterInfo(DataCategory.TDollarHistory);
            FilterInfo.Data filter = _filterInfo.data[0];
            _filter.SetFilterData(filter);

            _panel.gameObject.SetActive(true);
            _panel.Init();

            _redeemBtnObj.SetActive(DataManager.Instance.ShowRedeemBtn);
            return true;
        }
        
        public override void OnClickClose() {
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData( SoundService.SoundEvent.buttun_click, -1 );

            StartCoroutine( Close_Routine() );
            
        }

        void OnClickSelectList()
        {
            Singleton2<PopupManager3>.Instance.ShowFilterPopup(_filterInfo, _selectFilterIdx, OnSelectFilterHandle, ThemeMode.Light);
        }

        public void OnClickTDollarRedeem(){
            Singleton2<PopupManager3>.Instance.ShowTDollarRedeem();
        }

        public void SendUpdate(int s_idx, bool first = false ){

            // A first request takes a fresh view id, so replies to earlier requests fail the view
            // id check in the response handler. It also restarts the server cursor at 0.
            if(first) {
                _view_uid = DataManager.Instance.alloc_sequential_key();
                _db_start_idx = 0;
            }
            
            NetworkHub.Sender.GetMeTDollarHistory(_view_uid, _ft_history_ty, s_idx, _panel.GetPageCnt(), _db_start_idx );

        }

        public override void ClosePopup(bool force = false)
        {
            base.ClosePopup(force);
            Set_Register_TDollarUpdate(false);
        }

        public void HandleBalanceUpdated(HSVariant2 signal) {
            UpdateBalanceText();
            _panel.ChangeFilter();
        }
        
        public void Draw_P_ME_TDollar_History_RES(ProfileMessages.P_ME_TDollar_History_RES msg)
        {
            if(msg.view_uid != _view_uid) return;

            _verified_of_kyc = msg.kyc_state;

            // The server cursor from each reply is sent back on the next SendUpdate call.
            _db_start_idx = msg.db_start_idx;
            if(msg.s_idx == 0){
                _group_list.Clear();
                _group_item_count = 0;
            }

            HistoryState group_item;
            for(int i=0; i < msg.datas.Count; i++){
                int real_pos = msg.s_idx + i;
                // A page may not start past the end of the stored items. With 3 items stored,
                // s_idx 3 is accepted, but s_idx 5 is logged and the rest of the reply is dropped
                // without updating the panel.
                if(real_pos != 0 && real_pos > (_group_list.Count - _group_item_count)) {
                    Logger.LogError("TDollar_History", $"Draw_P_ME_TDollar_History_RES real_pos:{real_pos} pre_list_cnt:{_group_list.Count - _group_item_count}");
                    return;  
                } 

                // Example: items on days A, A, B yield header A, item, item, header B, item, so
                // _group_item_count is 2 and the list has 5 entries.
                if(real_pos == 0 || !TimeHelpers.IsSameDay( _group_list[_group_list.Count-1].list.log_time, msg.datas[i].log_time) ){

                    group_item = new();
                    group_item.is_main = true;
                    group_item.list = msg.datas[i];
                    _group_list.Add(group_item);
                    _group_item_count++;
                }

                group_item = new();
                group_item.is_main = false;
                group_item.list = msg.datas[i];
                _group_list.Add(group_item);
            } 

            // Passes the server's item total plus the header count, since the list given to the
            // panel holds both.
            _panel.SetDisp(msg,
                (msg.total_cnt + _group_item_count),  // total_count
                0,      // start_index
                _group_list);
        }
    }
}
