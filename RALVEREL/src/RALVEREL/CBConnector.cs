/*
 * Wallet-connect view: SetWallet shows the wallet on its link icon with a translated prompt, and
 * Connect starts the icon's connecting animation, then opens a popup.
 */
namespace RALVEREL
{
    using UnityEngine;

    public class CBConnector : NftConnectViewBase
    {
        [SerializeField] private NftLinkIcon _nftLinkIcon;

        public override void SetWallet(AppLinkInfo wallet)
        {
            _nftLinkIcon.SetWallet(wallet);
            // The bolded wallet name fills the translated string's first placeholder.
            _infoText.text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("msg_wallet_connect_mo"), "<b>" + wallet.name + "</b>");
        }

        public override void Connect(string requestId)
        {
            _nftLinkIcon.AnimConnecting();

            Singleton2<PopupManager3>.Instance.ShowCoinBasePopup();
        }
    }
}
