/*
 * Shows the confirmation step for registering in a live event. Bindings are one-way from the view
 * model: LDollar feeds two text fields, Ticket and Eligible feed their own texts, and
 * IsEnableTicket sets whether the ticket objects are visible. The register button runs
 * RegisterCommand. Each tab's highlight follows SelectAmount, and each tab's button sends its own
 * tabType to ChangeAmountCommand. When a data context is applied, the nested message view receives
 * only the Message part of the model.
 */
using AlraNo.Script.Scene.Lobby.View.Popup.Tournament.Info.Detail;
using RALVEREL;
using Loxodon.Framework.Binding;
using Loxodon.Framework.Binding.Builder;
using UnityEngine;
using UnityEngine.UI;

namespace AlraNo.Script.Scene.Lobby.View.Popup.LiveEvent
{
    public class LiveEventRegisterConfirmPanel : PanelBase<LiveTourPurchaseViewModel>, IUiPanel
    {
        [SerializeField] private Text _lDollarText;
        [SerializeField] private Text _lDollar2Text;
        [SerializeField] private Text _ticketText;
        [SerializeField] private Text _eligibleText;
        [SerializeField] private FieldView _msgView;
        [SerializeField] private UITab[] _tabs;
        [SerializeField] private GameObjectsWrapper _ticketGo;
        
        [SerializeField] private Button _registerButton;

        protected override void ApplyDataContext(LiveTourPurchaseViewModel viewModel)
        {
            // The base step runs first, then the message sub-view is handed viewModel.Message
            // rather than the whole purchase model.
            base.ApplyDataContext(viewModel);
            _msgView.SetViewModel(viewModel.Message);
        }

        public UITab AmountTab() => null;
        public UITab TicketTab() => null;
        public UITab ConfirmTab() => null;
        public UITab CancelTab() => null;

        /// <summary>
        /// The name comes from the RegisterConfirm enum member's text, so anything that looks
        /// panels up by that tab value's name will find this panel.
        /// </summary>
        public override string PanelName => LiveTourViewModel.TourTab.RegisterConfirm.ToString();

        protected override void BindRowFields(BindingSet<ViewBase<LiveTourPurchaseViewModel>, LiveTourPurchaseViewModel> bindingSet)
        {
            base.BindRowFields(bindingSet);
            
            // 컴펌창에서 사용하는 바인딩
            bindingSet.Bind(_lDollarText).For(v => v.text).To(vm => vm.LDollar).OneWay();
            // The same LDollar value is shown in two places, so both texts always show the same
            // amount.
            bindingSet.Bind(_lDollar2Text).For(v => v.text).To(vm => vm.LDollar).OneWay();
            bindingSet.Bind(_ticketText).For(v => v.text).To(vm => vm.Ticket).OneWay();
            bindingSet.Bind(_eligibleText).For(v => v.text).To(vm => vm.Eligible).OneWay();
            // Ticket objects are shown or hidden as IsEnableTicket changes.
            bindingSet.Bind(_ticketGo).For(v => v.Active).To(vm => vm.IsEnableTicket).OneWay();
            
            // 컴펌창 버튼
            bindingSet.Bind(_registerButton).For(v => v.onClick).To(vm => vm.RegisterCommand);

            // Every tab gets two bindings: its selected state mirrors SelectAmount, and a click
            // passes that tab's own tabType as the command parameter.
            foreach (var tab in _tabs)
            {
                bindingSet.Bind(tab).For(v => v.SelectTab).To(vm => vm.SelectAmount).OneWay();
                bindingSet.Bind(tab.button).For(v => v.onClick).To(vm => vm.ChangeAmountCommand).CommandParameter(tab.tabType);
            }
        }

        public UITab Tab => null;
        /// <summary>
        /// The explicit interface member exposes the component's own GameObject through IUiPanel.
        /// </summary>
        GameObject IUiPanel.gameObject => base.gameObject;
    }
}
