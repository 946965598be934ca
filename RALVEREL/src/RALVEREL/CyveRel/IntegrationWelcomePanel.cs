/*
 * Binds the welcome panel's continue button click to the view model's ContinueWelcomeCommand on
 * top of the base row bindings, and uses the name of the Welcome member of IntegrationPanel as
 * this panel's name.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL.CyveRel
{
    public class IntegrationWelcomePanel : PanelBase<IntegrationViewModel>
    {
        [SerializeField] private Button _continueButton;

        protected override void BindRowFields(Loxodon.Framework.Binding.Builder.BindingSet<ViewBase<IntegrationViewModel>, IntegrationViewModel> bindingset)
        {
            base.BindRowFields(bindingset);

            bindingset.Bind(_continueButton)
                .For(v => v.onClick)
                .To(vm => vm.ContinueWelcomeCommand);
        }

        public override string PanelName => IntegrationViewModel.IntegrationPanel.Welcome.ToString();
    }
}
