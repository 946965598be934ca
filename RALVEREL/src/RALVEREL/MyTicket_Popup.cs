/*
 * Bottom popup that shows the player's ticket list page by page. Each page-request method sends
 * GetMyTicketList with the requested page index and the page size that _body reports. Each reply
 * handler passes the response's total count, start index and tickets straight to _body.SetDisp.
 * ShowPopup resets the list's scroll after showing the popup and playing its sound, and the
 * confirm button closes it.
 */
namespace RALVEREL
{
    public class MyTicket_Popup : BottomPopupMonoBehaviour
    {
        [UnityEngine.SerializeField]
        private MyTicket_List _body = null;
        [UnityEngine.SerializeField]
        private UnityEngine.UI.Button _buttonConfirm = null;

        /// <summary>
        /// This and the other page-request methods (selected, changed, tapped, refresh, SendUpdate)
        /// send the identical request.
        /// </summary>
        public void OnTicketPageRequested(int pageIndex)
        {
            NetworkHub.Sender.GetMyTicketList(pageIndex, _body.GetPageCnt());
        }

        protected override void Awake()
        {
            base.Awake();
            // Registered once in Awake, so the confirm button closes the popup for the life of
            // this object.
            _buttonConfirm.onClick.AddListener(OnClickClose);
        }

        /// <summary>
        /// This and every other reply handler here forward the same three fields unchanged; s_idx
        /// tells the list where the page belongs and total_cnt its overall length.
        /// </summary>
        public void HandleTicketListReply(LiveTourPackets.P_My_Ticket_List_RES res)
        {
            _body.SetDisp(res.total_cnt, res.s_idx, res.tickets);
        }
        public void HandleTicketListUpdated(LiveTourPackets.P_My_Ticket_List_RES res)
        {
            _body.SetDisp(res.total_cnt, res.s_idx, res.tickets);
        }
        public void HandleTicketListRefresh(LiveTourPackets.P_My_Ticket_List_RES res)
        {
            _body.SetDisp(res.total_cnt, res.s_idx, res.tickets);
        }
        public void HandleTicketListLoaded(LiveTourPackets.P_My_Ticket_List_RES res)
        {
            _body.SetDisp(res.total_cnt, res.s_idx, res.tickets);
        }
        public void Draw_P_My_Ticket_List_RES(LiveTourPackets.P_My_Ticket_List_RES res)
        {
            _body.SetDisp(res.total_cnt, res.s_idx, res.tickets);
        }

        /// <summary>
        /// Identifies this popup as My_Ticket_Popup.
        /// </summary>
        public override PopupType2 PopupType
        {
            get
            {
                return PopupType2.My_Ticket_Popup;
            }
        }

        public void OnTicketPageSelected(int pageIndex)
        {
            NetworkHub.Sender.GetMyTicketList(pageIndex, _body.GetPageCnt());
        }
        public void OnTicketPageChanged(int pageIndex)
        {
            NetworkHub.Sender.GetMyTicketList(pageIndex, _body.GetPageCnt());
        }
        public void HandleTicketListChanged(LiveTourPackets.P_My_Ticket_List_RES res)
        {
            _body.SetDisp(res.total_cnt, res.s_idx, res.tickets);
        }
        public void OnTicketPageTapped(int pageIndex)
        {
            NetworkHub.Sender.GetMyTicketList(pageIndex, _body.GetPageCnt());
        }
        public void HandleTicketListSync(LiveTourPackets.P_My_Ticket_List_RES res)
        {
            _body.SetDisp(res.total_cnt, res.s_idx, res.tickets);
        }
        public void SendUpdate(int pageIndex)
        {
            NetworkHub.Sender.GetMyTicketList(pageIndex, _body.GetPageCnt());
        }

        public override bool ShowPopup()
        {
            base.ShowPopup();
            // -1L is passed unchanged as PlayInfoData's second argument.
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.show_popup, -1L);
            // Runs after the base show and sound so the list starts from a fresh scroll each time
            // the popup opens; the result is true whatever the base call returned.
            _body.InitScroll();
            return true;
        }

        public void OnTicketPageRefresh(int pageIndex)
        {
            NetworkHub.Sender.GetMyTicketList(pageIndex, _body.GetPageCnt());
        }
    }

}
