/*
 * Bottom popup for two-factor authentication that passes each new view model to its panel and then
 * sets input field focus.
 */
using UnityEngine;


namespace RALVEREL.CyveRel.Mfa
{
    public class MfaPopup : BottomPopup<TwoFactorAuthViewModel>
    {
        [SerializeField] private MfaPanel _panel;
        public override PopupType2 PopupType => PopupType2.GGPassMfa;

        protected override void onChangeViewModel(TwoFactorAuthViewModel data)
        {
            base.onChangeViewModel(data);

            _panel.SetViewModel(data);
            _panel.InitInputFieldFocus();
        }
    }
}
