/*
 * Binds the expand button's click to the view model's ClickExpandCommand and passes the
 * inspector-assigned dropdown transform as the command parameter; the button has no other
 * behaviour of its own.
 */
using RALVEREL;
using Loxodon.Framework.Binding;
using Loxodon.Framework.Binding.Builder;
using Loxodon.Framework.Commands;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class SmartHUDPrizeGuideButton : ViewBase<ViewModelBase4>
    {
        [SerializeField]
        private Button _buttonExpand;

        [SerializeField]
        private Transform _dropdownPos;

        protected override void BindRowFields(BindingSet<ViewBase<ViewModelBase4>, ViewModelBase4> bindingSet)
        {
            bindingSet.Bind(_buttonExpand)
                .For(v => v.onClick)
                .To(vm => vm.ClickExpandCommand)
                .CommandParameter(() => _dropdownPos);
        }
    }
}
