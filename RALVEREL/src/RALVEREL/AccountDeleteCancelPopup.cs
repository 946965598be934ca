/*
 * Shows a popup for cancelling an account deletion and binds its confirm and cancel buttons to the
 * matching commands on the confirm-popup view model.
 */
using DG.Tweening;
using Loxodon.Framework.Binding.Builder;
using UnityEngine.UI;
using Button = UnityEngine.UI.Button;

namespace RALVEREL
{
    public class AccountDeleteCancelPopup : CenterPopup<ConfirmPopupViewModel>
    {
        public override PopupType2 PopupType => PopupType2.GGPassAccountDeleteCancel;

        protected override void OnCreateBindings(BindingSet<PopupBase<ConfirmPopupViewModel>, ConfirmPopupViewModel> bindingSet)
        {
            // The base bindings are created first, and the two button bindings below are added to
            // the same binding set.
            base.OnCreateBindings(bindingSet);
            bindingSet.Bind(_confirmButton).For(v => v.onClick).To(vm => vm.ClickConfirmCommand);
            bindingSet.Bind(_cancelButton).For(v => v.onClick).To(vm => vm.ClickCancelCommand);
        }
    }
}
