/*
 * Scroll item view for slot casino lobby game entries; its row binding override is empty, so it
 * adds no field bindings.
 */
using RALVEREL;
using UnityEngine;
using Loxodon.Framework.Binding.Builder;
using Loxodon.Framework.Binding;
using Loxodon.Framework.ViewModels;
using Loxodon.Framework.Views;

namespace RALVEREL
{
    public class SlotCasinoLobbyItemView : LoxodonOSAScrollItemFixedView<SlotCasinoLobbyGameItem>
    {
        protected override void BindRowFields(BindingSet<ViewBase<SlotCasinoLobbyGameItem>, SlotCasinoLobbyGameItem> bindingSet) 
        {
        }
    }
}
