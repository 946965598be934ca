/*
 * Binds the panel's confirm button and nickname input to a NicknameChangeView view model through
 * Loxodon data binding, after the base class adds its own bindings.
 */
using RALVEREL.Rum;
using Loxodon.Framework.Binding.Builder;
using UnityEngine.UI;

namespace RALVEREL.CyveRel.NickName.Reset
{
    public class ResetNickNamePanel : PanelBase<NicknameChangeView>
    {
        public ResetNickNamePanel() : base()
        {
        }

        [UnityEngine.SerializeField] private Button _confirmButton = default;
        [UnityEngine.SerializeField] private InputField _nickNameInput = null;

        protected override void BindRowFields(BindingSet<ViewBase<NicknameChangeView>, NicknameChangeView> bindSet)
        {
            base.BindRowFields(bindSet);

            bindSet.Bind(_confirmButton).For(v => v.onClick).To(vm => vm.ConfirmCommand);
            // Two-way: the view-model value fills the input, and onValueChanged writes edits back
            // to ChangeNickName.
            bindSet.Bind(_nickNameInput).For(v => v.text, v => v.onValueChanged).To(vm => vm.ChangeNickName).TwoWay();
        }
    }
}
