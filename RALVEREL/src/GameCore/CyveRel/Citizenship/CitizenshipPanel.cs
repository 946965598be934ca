/*
 * Scroll panel whose rows bind to citizenship change view models. After the base row bindings, it
 * wires the confirm button's click to the row's confirm command.
 */
using Loxodon.Framework.Binding;
using Loxodon.Framework.Binding.Builder;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL.CyveRel.Citizenship
{
    public class CitizenshipPanel : PanelScrollBase<CitizenshipChangeViewModel>
    {
        [SerializeField] private Button _confirmButton;

        protected override void BindRowFields(BindingSet<ViewBase<CitizenshipChangeViewModel>, CitizenshipChangeViewModel> bindingSet)
        {
            base.BindRowFields(bindingSet);
            bindingSet.Bind(_confirmButton).For(v => v.onClick).To(vm => vm.ConfirmCommand);
        }
    }
}
