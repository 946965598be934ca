/*
 * Full-screen popup for setting a password that binds two tab panels: the first to the reset view
 * model inside vm, the second to vm itself.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL.CyveRel.Password.Set
{
    public class SetPasswordPopup : FullPopup<ResetPasswordPanel2>
    {
        public override PopupType2 PopupType => PopupType2.GGPassSetPassword;

        [SerializeField]
        private GameObjectWrapper  _closeGo;
        
        protected override void onChangeViewModel(ResetPasswordPanel2 vm)
        {
            base.onChangeViewModel(vm);
            _tabPanels[0].BindingPanel.SetViewModel(vm.ResetVM);
            _tabPanels[1].BindingPanel.SetViewModel(vm);
        }
    }
}
