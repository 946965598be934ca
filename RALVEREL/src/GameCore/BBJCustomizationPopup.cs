/*
 * Full-screen popup for BBJ customization that is driven by one ClubJackpotRulePopup view model.
 * The confirm button's click is bound one way to the model's ConfirmCommand. Each time the view
 * model changes, the base class handles it first and then the same instance is passed to the
 * triggers and payouts sub-views, so all three work on one model.
 */
using Loxodon.Framework.Binding;
using Loxodon.Framework.Binding.Builder;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class BBJCustomizationPopup : FullPopup<ClubJackpotRulePopup>
    {
        public override PopupType2 PopupType => PopupType2.BBJCustomization;

        [SerializeField] private Button _confirmButton;
        [SerializeField] private BBJCustomizationTriggersView _triggersView;
        [SerializeField] private BBJCustomizationPayoutsView _payoutsView;

        protected override void OnCreateBindings(BindingSet<PopupBase<ClubJackpotRulePopup>, ClubJackpotRulePopup> bindingSet)
        {
            base.OnCreateBindings(bindingSet);
            bindingSet.Bind(_confirmButton).For(v => v.onClick).To(vm => vm.ConfirmCommand).OneWay();
        }

        protected override void onChangeViewModel(ClubJackpotRulePopup viewModel)
        {
            base.onChangeViewModel(viewModel);
            _triggersView.SetViewModel(viewModel);
            _payoutsView.SetViewModel(viewModel);
        }
    }
}
