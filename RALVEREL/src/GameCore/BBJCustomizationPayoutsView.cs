/*
 * Binds the jackpot rule popup's payout list into two layout holders and its reset-payouts command
 * to the reset button, with every binding one-way from the view model to the view.
 */
using Loxodon.Framework.Binding;
using Loxodon.Framework.Binding.Builder;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
public class BBJCustomizationPayoutsView : ViewBase<ClubJackpotRulePopup>
{
    /// <summary>
    /// Set in the Unity inspector through SerializeField; the null initializers only make the
    /// default explicit.
    /// </summary>
    [SerializeField] private Button _buttonReset = null;
    [SerializeField] private LoxodonLayoutItemHolder _blinds = null;
    [SerializeField] private LoxodonLayoutItemHolder _payouts = null;

    protected override void BindRowFields(BindingSet<ViewBase<ClubJackpotRulePopup>, ClubJackpotRulePopup> bindingSet)
    {
        bindingSet.Bind(_payouts).For(v => v.Items).To(vm => vm.Payouts).OneWay();
        // Both holders show the same payout list, so blinds and payouts always have matching
        // items.
        bindingSet.Bind(_blinds).For(v => v.Items).To(vm => vm.Payouts).OneWay();
        bindingSet.Bind(_buttonReset).For(v => v.onClick).To(vm => vm.ResetPayoutsCommand).OneWay();
    }
}
}
