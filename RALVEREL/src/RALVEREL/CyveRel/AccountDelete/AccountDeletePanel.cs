/*
 * Binds the account-deletion panel's controls to its view model. The policy and confirm buttons go
 * to commands, and the agree toggle and password field are two-way. Once, at bind time, it shows
 * the password group for non-social accounts and the agree group for social ones.
 */
using RALVEREL;
using Loxodon.Framework.Binding;
using Loxodon.Framework.Binding.Builder;
using Loxodon.Framework.Commands;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL.CyveRel.AccountDelete
{
    /// <summary>
    /// 계정 삭제 패널
    /// </summary>
    public class AccountDeletePanel : PanelBase<DeleteAccountViewModel>
    {
        [SerializeField] private Button _policyButton;
        [SerializeField] private Button _confirmButton;
        [SerializeField] private Toggle _agreeToggle;
        [SerializeField] private InputField _passwordInput;
        
        [SerializeField] private GameObjectWrapper _passwordGo;
        [SerializeField] private GameObjectWrapper _agreeGo;
        
        protected override void BindRowFields(BindingSet<ViewBase<DeleteAccountViewModel>, DeleteAccountViewModel> bindingSet)
        {
            base.BindRowFields(bindingSet);
            bindingSet.Bind(_policyButton).For(v => v.onClick).To(vm => vm.PolicyCommand);
            bindingSet.Bind(_confirmButton).For(v => v.onClick).To(vm => vm.ConfirmCommand);
            // TwoWay with onValueChanged as the update event writes toggle changes back to
            // IsAgree, and IsAgree changes back to the toggle.
            bindingSet.Bind(_agreeToggle).For(v => v.isOn, v => v.onValueChanged).To(vm => vm.IsAgree).TwoWay();
            bindingSet.Bind(_passwordInput).For(v => v.text, v => v.onValueChanged).To(vm => vm.Password).TwoWay();
            
            // OneTime means these visibilities are set from IsSocial at bind time and do not
            // follow later changes.
            bindingSet.Bind(_passwordGo).For(v => v.Active).ToExpression(vm => !vm.IsSocial).OneTime();
            bindingSet.Bind(_agreeGo).For(v => v.Active).To(vm => vm.IsSocial).OneTime();
        }
    }
}
