/*
 * Popup that passes each new view model to its serialized panel after the base class has handled
 * it, so the panel shows the popup's current model.
 */
using UnityEngine;

namespace RALVEREL.CyveRel.Password.Change
{
    public class ChangePasswordPopup : FullPopup<ChangePasswordViewModel>
    {
        [SerializeField] private ChangePasswordPanel _panel;
        
        public override PopupType2 PopupType => PopupType2.GGPassChangePassword;

        protected override void onChangeViewModel(ChangePasswordViewModel viewModel)
        {
            base.onChangeViewModel(viewModel);
            _panel.SetViewModel(viewModel);
        }
    }
}
