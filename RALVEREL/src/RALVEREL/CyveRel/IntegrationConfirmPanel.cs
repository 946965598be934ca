using Loxodon.Framework.Binding.Builder;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL.CyveRel
{
    /// <summary>
    /// Panel for the confirm step: shows the nickname the account will keep, chosen or typed, and
    /// sends it on continue.
    /// </summary>
    public class IntegrationConfirmPanel : PanelBase<IntegrationViewModel>
    {
        [SerializeField] private Text _nickNameText;
        [SerializeField] private Button _continueButton;

        protected override void BindRowFields(BindingSet<ViewBase<IntegrationViewModel>, IntegrationViewModel> bindingSet)
        {
            base.BindRowFields(bindingSet);
            bindingSet.Bind(_nickNameText).For(v => v.text).To(vm => vm.ConfirmNickName).OneWay();
            bindingSet.Bind(_continueButton).For(v => v.onClick).To(vm => vm.ContinueConfirmCommand);
        }

        public override string PanelName => IntegrationViewModel.IntegrationPanel.Confirm.ToString();
    }
}
