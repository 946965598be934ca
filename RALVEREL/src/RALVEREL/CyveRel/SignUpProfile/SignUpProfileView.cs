/*
 * Sign-up profile screen: the nickname and referral inputs sync both ways with the view model, the
 * country label follows it, the confirm button runs its sign-up command, and the avatar widget
 * gets the model's avatar when a data context is applied.
 */
using RALVEREL;
using Loxodon.Framework.Binding;
using Loxodon.Framework.Binding.Builder;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL.CyveRel.SignUpProfile
{
    public class SignUpProfileView : ViewBase<SignupViewModel>
    {
        [SerializeField] private UIAvatar _avatar;
        [SerializeField] private InputField _nickInput;
        [SerializeField] private Text _countryText;
        [SerializeField] private Image _countryImage;
        [SerializeField] private InputField _referralInput;
        [SerializeField] private Button _confirm;

        // The nickname and referral code typed, the country shown, the confirm button sending them.
        protected override void BindRowFields(BindingSet<ViewBase<SignupViewModel>, SignupViewModel> bindingSet)
        {
            base.BindRowFields(bindingSet);
            // onValueChanged carries each edit back to NickName, while text is where model changes
            // are written.
            bindingSet.Bind(_nickInput).For(v => v.text, v => v.onValueChanged).To(vm => vm.NickName).TwoWay();
            bindingSet.Bind(_referralInput).For(v => v.text, v => v.onValueChanged).To(vm => vm.ReferralCode).TwoWay();
            bindingSet.Bind(_countryText).For(v => v.text).To(vm => vm.CountryName).OneWay();
            bindingSet.Bind(_confirm).For(v => v.onClick).To(vm => vm.SignupUpdateAccountCommand);
        }

        protected override void ApplyDataContext(SignupViewModel viewModel)
        {
            base.ApplyDataContext(viewModel);

            // The avatar is handed over directly rather than bound, so it is set again whenever a
            // new view model is applied.
            _avatar.SetViewModel(viewModel.Avatar);
        }
    }
}
