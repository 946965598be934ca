/*
 * Redeem panel that takes the amount from a keypad popup and a nickname from an input field. Each
 * edit refreshes the view, and the redeem button is enabled only when the nickname is not empty
 * and the amount is above zero. Once the base pre-redeem validation accepts the server response,
 * it opens the live event redeem popup with the brand, amount and nickname.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    /// <summary>
    /// Redeem panel for the ralverel brand that also needs a nickname before redeeming.
    /// </summary>
    public class PassportPanel_GalleVan : PassportPanel_Redeem
    {
        [SerializeField] private Button _keypadButton;
        [SerializeField] private GGInputField _nickNameInputField;
        

        private void onClickKeyPadButton()
        {
            // The current amount is passed to the keypad, and OnCallBackKeypad receives the edited
            // value.
            Singleton2<PopupManager3>.Instance.ShowRedeemKeypad(_redeemAmount, OnCallBackKeypad, true);
        }

        private void onValueChanged_NickNameInputField(string text)
        {
            RefreshRedeemView();
        }
        
        private void OnCallBackKeypad(long changeValue)
        {
            // The keypad value replaces the amount as it is, and the refresh then decides whether
            // redeeming is allowed.
            _redeemAmount = changeValue;
            RefreshRedeemView();
        }

        protected override bool ValidateRedeemBefore(LiveTourPackets.P_Live_Tour_Redeem_Before_RES res)
        {
            if (!base.ValidateRedeemBefore(res))
            {
                // A failed base check stops here, and no redeem popup is shown.
                return false;
            }

            // The final argument is always an empty string here.
            Singleton2<PopupManager3>.Instance.ShowLiveEventRedeemPopup(_brand, _redeemAmount, _nickNameInputField.text, string.Empty);
            return true;
        }
        
        protected override void Start()
        {
            base.Start();
            // The brand and title key are fixed in Start, after the base setup, and the listeners
            // are attached only afterwards.
            _brand = PaymentProvider.ralverel;
            _redeemTitle = "title_ralverel_td_redeem";
            _keypadButton.onClick.AddListener(onClickKeyPadButton);
            _nickNameInputField.onValueChanged.AddListener(onValueChanged_NickNameInputField);
        }
        
        protected override void RefreshRedeemView()
        {
            _redeemText.text = NumberFormatting.FormatSignedChips(_redeemAmount, false, ScalingMode.NotScaled);
            // For example, nickname "a" with amount 0 leaves the button disabled, and nickname "a"
            // with amount 500 enables it.
            _redeemButton.interactable = _nickNameInputField.text.Length > 0 && _redeemAmount > 0;
        }
    }
}
