/*
 * Connects a password-reset panel to PasswordChangeViewModel through Loxodon bindings. Both input
 * fields are bound two-way to NewPassword and RepeatPassword, and the button is bound to
 * ConfirmCommand. The view model's CheckUpdateRequest and CheckConfirmRequest interactions are
 * routed to OnSetState and OnShowErrorMessage. Both handlers read a PasswordChangeViewModel.Result
 * flag value from the request context and do nothing when the context is anything else.
 */
using Loxodon.Framework.Binding;
using Loxodon.Framework.Interactivity;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL.CyveRel.Password.Reset
{
public class ResetPasswordPanel : PanelBase<PasswordChangeViewModel>
{
	[SerializeField] private InputField _passwordInput;
	[SerializeField] private InputField _repeatInput;
	/// <summary>
	/// OnSetState uses indices 0 to 5, so this array needs at least six entries. Their order is
	/// Length, Alphabet, UpperLower, Number, Special, Nickname; a shorter array throws
	/// IndexOutOfRangeException.
	/// </summary>
	[SerializeField] private Animator[] _policyAnimators;
	[SerializeField] private GameObject _emptyPolicy;
	[SerializeField] private GameObject _notMatchPolicy;
	[SerializeField] private Button _confirmButton;

	[SerializeField] private Text[] _lengthRuleText;
	[SerializeField] private GameObjectWrapper _alphabetRuleGo;
	[SerializeField] private GameObjectWrapper _numberRuleGo;
	[SerializeField] private GameObjectWrapper _upperLowerRuleGo;
	[SerializeField] private GameObjectWrapper _specialRuleGo;
	[SerializeField] private GameObjectWrapper _nicknameRuleGo;

	private void OnShowErrorMessage(object sender, InteractionEventArgs args)
	{
		if (args.Context is not PasswordChangeViewModel.Result state)
			return;

		// Each message is toggled by its own flag bit, so both can show at once; for example,
		// Empty|NotMatch activates both objects.
		_emptyPolicy.SetActive((state & PasswordChangeViewModel.Result.Empty) != 0);
		_notMatchPolicy.SetActive((state & PasswordChangeViewModel.Result.NotMatch) != 0);
	}

	protected override void BindRowFields(Loxodon.Framework.Binding.Builder.BindingSet<ViewBase<PasswordChangeViewModel>, PasswordChangeViewModel> bindingSet)
	{
		base.BindRowFields(bindingSet);
		// Because the binding listens to onValueChanged, the view model is updated on every edit,
		// not only when editing ends.
		bindingSet.Bind(_passwordInput).For(v => v.text, v => v.onValueChanged).To(vm => vm.NewPassword).TwoWay();
		bindingSet.Bind(_repeatInput).For(v => v.text, v => v.onValueChanged).To(vm => vm.RepeatPassword).TwoWay();
		bindingSet.Bind(_confirmButton).For(v => v.onClick).To(vm => vm.ConfirmCommand);
		bindingSet.Bind(this).For(v => v.OnShowErrorMessage).To(vm => vm.CheckConfirmRequest);
		bindingSet.Bind(this).For(v => v.OnSetState).To(vm => vm.CheckUpdateRequest);
	}

	/// <summary>
	/// The parameter hash is computed once, so each SetInteger call avoids hashing the string
	/// again.
	/// </summary>
	private static readonly int State = Animator.StringToHash("STATE");

	private void OnSetState(object sender, InteractionEventArgs args)
	{
		if (args.Context is not PasswordChangeViewModel.Result state)
			return;

		// Each animator gets STATE 1 when its flag bit is set and 2 otherwise; for example, a
		// state of Length|Number gives 1 to animators 0 and 3 and 2 to the rest.
		_policyAnimators[0].SetInteger(State, (state & PasswordChangeViewModel.Result.Length) != 0 ? 1 : 2);
		_policyAnimators[1].SetInteger(State, (state & PasswordChangeViewModel.Result.Alphabet) != 0 ? 1 : 2);
		_policyAnimators[2].SetInteger(State, (state & PasswordChangeViewModel.Result.UpperLower) != 0 ? 1 : 2);
		_policyAnimators[3].SetInteger(State, (state & PasswordChangeViewModel.Result.Number) != 0 ? 1 : 2);
		_policyAnimators[4].SetInteger(State, (state & PasswordChangeViewModel.Result.Special) != 0 ? 1 : 2);
		_policyAnimators[5].SetInteger(State, (state & PasswordChangeViewModel.Result.Nickname) != 0 ? 1 : 2);
	}

	public ResetPasswordPanel()
	{
	}

	public override string PanelName => "Reset";
}
}
