/*
 * Shows the nickname-change full popup and, each time its view model changes, lets the base popup
 * handle the model first and then hands it to the serialized panel.
 */
using UnityEngine;

namespace RALVEREL.CyveRel.NickName.Change
{
    public class ChangeNickNamePopup : FullPopup<NicknameChangeViewModel>
    {
        public override PopupType2 PopupType => PopupType2.GGPassChangeNickName;
        
        [SerializeField] private ChangeNickNamePanel _panel;
        
        protected override void onChangeViewModel(NicknameChangeViewModel viewModel)
        {
            base.onChangeViewModel(viewModel);
            
            _panel.SetViewModel(viewModel);
        }
    }
}
