/*
 * Binds the nickname-choice panel: it keeps the base scroll row bindings and adds a continue
 * button whose clicks run the view model's ContinueChooseCommand.
 */
using Loxodon.Framework.Binding.Builder;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL.CyveRel
{
    public class IntegrationChooseNickPanel : PanelScrollBase<NickSelectorPanel>
    {
        [SerializeField] Button _continueButton;

        protected override void BindRowFields(BindingSet<ViewBase<NickSelectorPanel>, NickSelectorPanel> bindingSet)
        {
            base.BindRowFields(bindingSet);
            bindingSet.Bind(_continueButton).For(v => v.onClick).To(vm => vm.ContinueChooseCommand);
        }

        /// <summary>
        /// The panel name is the text of the ChooseNick enum member.
        /// </summary>
        public override string PanelName => IntegrationViewModel.IntegrationPanel.ChooseNick.ToString();
    }
}
