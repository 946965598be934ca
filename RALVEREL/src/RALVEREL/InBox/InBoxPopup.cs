/*
 * Inbox popup that shows the system, club and ticket notification markers from its PanelRegistry
 * view model, and hands each tab panel its own sub view model whenever the view model changes.
 */
using System.Linq.Expressions;
using Loxodon.Framework.Binding.Builder;
using UnityEngine;

namespace RALVEREL.InBox
{
    public class InBoxPopup : FullPopup<PanelRegistry>
    {
        public override PopupType2 PopupType => PopupType2.InBox;

        [SerializeField]
        [Header("UI")]
        private GameObjectWrapper _systemNotification;
        [SerializeField]private GameObjectWrapper _clubNotification;
        [SerializeField]private GameObjectWrapper _ticketNotification;

        protected override void OnCreateBindings(BindingSet<PopupBase<PanelRegistry>, PanelRegistry> bindingSet)
        {
            base.OnCreateBindings(bindingSet);

            // One-way bindings: the view model's flags switch the markers on and off, and the view
            // never writes back.
            bindingSet.Bind(_systemNotification).For(v => v.Active).To(vm => vm.IsSystemNotification).OneWay();
            bindingSet.Bind(_clubNotification).For(v => v.Active).To(vm => vm.IsClubNotification).OneWay();
            bindingSet.Bind(_ticketNotification).For(v => v.Active).To(vm => vm.IsTicketNotification).OneWay();
        }

        protected override void onChangeViewModel(PanelRegistry item)
        {
            base.onChangeViewModel(item);
            // Tabs are matched by position, so _tabPanels must stay in the order system, club,
            // ticket, then system detail.
            _tabPanels[0].BindingPanel.SetViewModel(item.SystemVM);
            _tabPanels[1].BindingPanel.SetViewModel(item.ClubVM);
            _tabPanels[2].BindingPanel.SetViewModel(item.TicketVM);
            _tabPanels[3].BindingPanel.SetViewModel(item.SystemDetailVM);
        }
    }
}
