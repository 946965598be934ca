/*
 * Full-screen popup for the Coinbase NFT web view; each new view model goes to the base popup and
 * then to every tab panel's binding.
 */
namespace RALVEREL.WebView.CoinBase
{
    public class CoinBaseWebPopup : FullPopup<NftConnectPanel>
    {
        protected override void onChangeViewModel(NftConnectPanel viewModel)
        {
            base.onChangeViewModel(viewModel);

            foreach (var tab in _tabPanels)
            {
                tab.BindingPanel.SetViewModel(viewModel);
            }
        }

        public override PopupType2 PopupType { get { return PopupType2.User_Nft_Coinbase_WebView; } }
    }
}
