/*
 * Panel for sending club tickets and vouchers: applying a ClubPanel2 view model hands its chip,
 * ticket and voucher sub-models to the matching child views, and registers the ticket and voucher
 * views with the panel controller under the panel view model.
 */
using System.Collections.Generic;
using AlraNo.Script.Core.UI;
using UnityEngine;

namespace RALVEREL
{
    /// <summary>
    /// 클럽 전표/접대성 티켓 전송 패널
    /// </summary>
    public class CounterSendTicketPanel : PanelBase<ClubPanel2>, IUiPanel
    {
        [SerializeField] private UITab _tab;
        
        [SerializeField, Header("Panel")] 
        private PanelController _panelController;

        [SerializeField] 
        private CounterSendTicketPanel_Ticket _ticket;
        [SerializeField] 
        private CounterSendTicketPanel_Voucher _voucher;
        
        [SerializeField, Header("UI")] 
        private MyClubChipView _clubChipView;
        

        #region MVVM

        protected override void ApplyDataContext(ClubPanel2 vm)
        {
            base.ApplyDataContext(vm);
            
            _clubChipView.SetViewModel(vm.ClubChipVM);
            _ticket.SetViewModel(vm.Ticket);
            _voucher.SetViewModel(vm.Voucher);
            
            // The ticket view precedes the voucher view in the list given to the panel controller.
            List<IUiPanel> bindingViews = new List<IUiPanel>() { _ticket, _voucher };
            _panelController.SetBindingViewModel(bindingViews, vm.PanelViewModel);
        }

        #endregion     
        
        public override string PanelName => PanelCatalog.CounterPanelKind.SendTicket.ToString();

        public UITab Tab => _tab;

        GameObject IUiPanel.gameObject => gameObject;
    }
}
