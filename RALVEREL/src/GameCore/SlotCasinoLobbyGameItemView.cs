/*
 * Lobby row view for a game entry, adding one-way bindings on top of the base row fields. The
 * image URL goes to the lobby image, the maintenance flag to the overlay's active state, and the
 * click command to the button.
 */
using Loxodon.Framework.Binding.Builder;
using UnityEngine;

namespace RALVEREL
{
    public class SlotCasinoLobbyGameItemView : SlotCasinoLobbyItemView
    {
        [SerializeField]
        private SlotCasinoLobbyImage _lobbyImage;
        
        [SerializeField]
        private GameObjectWrapper _maintenanceImage;
        
        [SerializeField]
        private UnityEngine.UI.Button _button;
        
        protected override void BindRowFields(BindingSet<ViewBase<SlotCasinoLobbyGameItem>, SlotCasinoLobbyGameItem> bindingSet)
        {
            // Base bindings are applied first so the shared row fields are still wired.
            base.BindRowFields(bindingSet);
            bindingSet.Bind(_lobbyImage).For(v => v.Url).To(vm => vm.ImageUrl).OneWay();
            bindingSet.Bind(_maintenanceImage).For(v => v.Active).To(vm => vm.OnMaintenance).OneWay();
            bindingSet.Bind(_button).For(v => v.onClick).To(vm => vm.ClickCommand).OneWay();
        }
    }
}
