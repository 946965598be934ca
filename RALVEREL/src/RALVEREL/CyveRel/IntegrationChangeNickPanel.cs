/*
 * Shows the change-nickname step of the integration flow. The panel's name comes from the
 * ChangeNick value of the view model's panel enum. The panel binds the nickname field and the
 * continue button to that view model.
 */
using RALVEREL.CyveRel;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL.CyveRel
{
    public class IntegrationChangeNickPanel : PanelBase<IntegrationViewModel>
    {
        /// <summary>
        /// The panel is found by this enum name, so renaming the enum member changes the name too.
        /// </summary>
        public override string PanelName => IntegrationViewModel.IntegrationPanel.ChangeNick.ToString();

        public IntegrationChangeNickPanel()
        {

        }

        [SerializeField] private Button _continueButton;
        [SerializeField] private InputField _nickNameInput;
        [SerializeField] private GameObjectWrapper _backGo;

        // The nickname typed goes to the view model, whose continue checks it before the confirm step.
        protected override void BindRowFields(Loxodon.Framework.Binding.Builder.BindingSet<ViewBase<IntegrationViewModel>, IntegrationViewModel> bindingSet)
        {
            base.BindRowFields(bindingSet);
            // Bound on onValueChanged, so each keystroke reaches ChangeNickName, and being
            // two-way, model changes show in the field.
            bindingSet.Bind(_nickNameInput).For(v => v.text, v => v.onValueChanged).To(vm => vm.ChangeNickName).TwoWay();
            bindingSet.Bind(_continueButton).For(v => v.onClick).To(vm => vm.ContinueChangeCommand);
        }
    }

}
