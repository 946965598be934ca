/*
 * Connector view that starts a wallet link. Connect shows the icon's connecting animation and
 * opens the NFT page, passing Stop so the icon returns to idle when that page calls back.
 */
using UnityEngine;

namespace RALVEREL
{
    public class WCConnector : NftConnectViewBase
    {
        [SerializeField] private NftLinkIcon _nftLinkIcon;

        public override void Connect(string includedFeatures)
        {
            _nftLinkIcon.AnimConnecting();

            Singleton2<PopupManager3>.Instance.OpenNftPage(Stop, includedFeatures, false);
        }

        private void Stop()
        {
            _nftLinkIcon.AnimStop();
        }

        public override void SetWallet(AppLinkInfo wallet)
        {
            _nftLinkIcon.SetWallet(wallet);
            // Wraps the wallet name in bold tags and inserts it into the translated message.
            _infoText.text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("msg_wallet_connect_mo"), "<b>" + wallet.name + "</b>");
        }
    }
}
