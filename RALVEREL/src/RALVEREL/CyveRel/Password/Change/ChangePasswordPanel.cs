/*
 * Binds the password-change panel to its view model and turns the view model's check results into
 * on-screen feedback. The three input fields and the view model's password properties update each
 * other, and the confirm button fires the view model's confirm command. The view model reports
 * results through two interaction requests, each carrying a Result flag set. The update request
 * sets the six rule animators, and the confirm request shows or hides the three input warnings.
 */
using Loxodon.Framework.Binding.Builder;
using Loxodon.Framework.Interactivity;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL.CyveRel.Password.Change
{
    public class ChangePasswordPanel : PanelBase<PasswordChangeViewModel>
    {
        [SerializeField] private InputField _oldInput;
        [SerializeField] private InputField _newInput;
        [SerializeField] private InputField _repeatInput;
        [SerializeField] private Animator[] _policyAnimators;
        [SerializeField] private GameObject _emptyOldPolicy;
        [SerializeField] private GameObject _emptyPolicy;
        [SerializeField] private GameObject _notMatchPolicy;

        [SerializeField] private Button _confirmButton;

        [SerializeField] private Text[] _lengthRuleText;

        [SerializeField] private GameObjectWrapper _alphabetRuleGo;
        [SerializeField] private GameObjectWrapper _numberRuleGo;
        [SerializeField] private GameObjectWrapper _upperLowerRuleGo;
        [SerializeField] private GameObjectWrapper _specialRuleGo;
        [SerializeField] private GameObjectWrapper _nicknameRuleGo;

        /// <summary>
        /// Hashed once and shared by every instance, so the STATE parameter is not re-hashed on
        /// each SetInteger call.
        /// </summary>
        private static readonly int State = Animator.StringToHash("STATE");

        /// <summary>
        /// Maps each rule flag to a fixed animator slot in this order: Length, Alphabet,
        /// UpperLower, Number, Special, Nickname. STATE becomes 1 when the flag is set and 2 when
        /// it is not. For example, Length|Number gives slots 0 and 3 the value 1 and the other four
        /// the value 2. _policyAnimators needs at least six entries or the indexing throws.
        /// </summary>
        private void OnChangePolicyAnimation(object sender, InteractionEventArgs args)
        {
            // A null context, or a context of any other type, makes the pattern fail, so nothing
            // changes.
            if (args.Context is not PasswordChangeViewModel.Result policy)
            {
                return;
            }
            _policyAnimators[0].SetInteger(State, policy.HasFlag(PasswordChangeViewModel.Result.Length) ? 1 : 2);
            _policyAnimators[1].SetInteger(State, policy.HasFlag(PasswordChangeViewModel.Result.Alphabet) ? 1 : 2);
            _policyAnimators[2].SetInteger(State, policy.HasFlag(PasswordChangeViewModel.Result.UpperLower) ? 1 : 2);
            _policyAnimators[3].SetInteger(State, policy.HasFlag(PasswordChangeViewModel.Result.Number) ? 1 : 2);
            _policyAnimators[4].SetInteger(State, policy.HasFlag(PasswordChangeViewModel.Result.Special) ? 1 : 2);
            _policyAnimators[5].SetInteger(State, policy.HasFlag(PasswordChangeViewModel.Result.Nickname) ? 1 : 2);
        }

        /// <summary>
        /// The three fields are typed into the view model, whose checks come back as the rule marks and warnings;
        /// a rule's line shows when the server's rule asks for it.
        /// </summary>
        protected override void BindRowFields(BindingSet<ViewBase<PasswordChangeViewModel>, PasswordChangeViewModel> bindingSet)
        {
            // The base bindings are registered before this panel's own bindings.
            base.BindRowFields(bindingSet);
            // Because onValueChanged is the change event, every keystroke is pushed to the view
            // model, and view-model changes flow back into the field.
            bindingSet.Bind(_oldInput).For(v => v.text, v => v.onValueChanged).To(vm => vm.OldPassword).TwoWay();
            bindingSet.Bind(_newInput).For(v => v.text, v => v.onValueChanged).To(vm => vm.NewPassword).TwoWay();
            bindingSet.Bind(_repeatInput).For(v => v.text, v => v.onValueChanged).To(vm => vm.RepeatPassword).TwoWay();
            bindingSet.Bind(_confirmButton).For(v => v.onClick).To(vm => vm.ConfirmCommand);
            // Binding a handler to an interaction request makes each raise of CheckUpdateRequest
            // call OnChangePolicyAnimation with the request's context.
            bindingSet.Bind(this).For(v => v.OnChangePolicyAnimation).To(vm => vm.CheckUpdateRequest);
            bindingSet.Bind(this).For(v => v.OnShowInputPolicies).To(vm => vm.CheckConfirmRequest);
            // Each rule line's visibility only follows the view model; the panel never writes
            // these flags back.
            bindingSet.Bind(_alphabetRuleGo).For(v => v.Active).To(vm => vm.PasswordIncludeAlphabet).OneWay();
            bindingSet.Bind(_numberRuleGo).For(v => v.Active).To(vm => vm.PasswordIncludeNumber).OneWay();
            bindingSet.Bind(_upperLowerRuleGo).For(v => v.Active).To(vm => vm.PasswordIncludeBothUpperLowerCase).OneWay();
            bindingSet.Bind(_specialRuleGo).For(v => v.Active).To(vm => vm.PasswordIncludeSpecialCharacter).OneWay();
            bindingSet.Bind(_nicknameRuleGo).For(v => v.Active).To(vm => vm.PasswordAllowedUsername).OneWay();
        }

        /// <summary>
        /// Reads only Empty, OldEmpty and NotMatch and ignores the other flags. Each warning is set
        /// on or off on every call, so a warning from an earlier confirm is hidden once its flag is
        /// gone.
        /// </summary>
        private void OnShowInputPolicies(object sender, InteractionEventArgs args)
        {
            if (args.Context is not PasswordChangeViewModel.Result policy)
            {
                return;
            }
            _emptyPolicy.SetActive(policy.HasFlag(PasswordChangeViewModel.Result.Empty));
            _emptyOldPolicy.SetActive(policy.HasFlag(PasswordChangeViewModel.Result.OldEmpty));
            _notMatchPolicy.SetActive(policy.HasFlag(PasswordChangeViewModel.Result.NotMatch));
        }
    }
}
