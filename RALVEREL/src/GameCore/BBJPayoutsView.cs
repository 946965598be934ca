/*
 * Payouts view whose only binding copies the controller's Payouts into the layout item holder's
 * Items one way, from view model to view.
 */
using UnityEngine;

namespace RALVEREL
{
    public class BBJPayoutsView : ViewBase<PayoutListController>
    {
        [SerializeField] LoxodonLayoutItemHolder _layoutItemHolder;

        protected override void BindRowFields(Loxodon.Framework.Binding.Builder.BindingSet<ViewBase<PayoutListController>, PayoutListController> bindingSet)
        {
            bindingSet.Bind(_layoutItemHolder).For(v => v.Items).To(vm => vm.Payouts).OneWay();
        }
    }
}
