/*
 * Shows the final step of the password-reset flow. It binds the email label one-way to the view
 * model's Email. It binds the confirm button to the view model's close-popup command.
 */
using Loxodon.Framework.Binding;
using Loxodon.Framework.Binding.Builder;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL.CyveRel.Password.Set
{
    public class SetPasswordCompletePanel : PanelBase<ResetPasswordPanel2>
    {
        [SerializeField] private Text _emailText;
        [SerializeField] private Button _confirmButton;
        
        protected override void BindRowFields(BindingSet<ViewBase<ResetPasswordPanel2>, ResetPasswordPanel2> bindingSet)
        {
            // Calls the base first so its bindings are in the set before this panel's own.
            base.BindRowFields(bindingSet);
            
            bindingSet.Bind(_emailText).For(v => v.text).To(vm => vm.Email).OneWay();
            bindingSet.Bind(_confirmButton).For(v => v.onClick).To(vm => vm.ClosePopupCommand);
        }

        public override string PanelName
        {
            // Returns the enum member's name, "Complete", as the panel's name.
            get { return ResetPasswordPanel2.ResetStep.Complete.ToString(); }
        }
    }
}
