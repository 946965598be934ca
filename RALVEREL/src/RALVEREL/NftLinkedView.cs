/*
 * Shows the user's NFT wallet address and sends an avatar NFT search built from that address and
 * two input fields. The address comes from the UserAccount singleton, in Start and again on
 * Refresh. SearchNft, TriggerNftSearch, RequestNftLookup and OnSearchClicked each send the same
 * request through NetworkHub.Sender.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace RALVEREL
{
    public class NftLinkedView : UIMonoBehaviour
    {

        [SerializeField] private Text _wallet_address_text;
        [SerializeField] private UnityEvent<bool> _onChangeBtnEnableView = new();
        [SerializeField] public InputField _contact_address_input;
        [SerializeField] public InputField _token_id_input;


        public void ImageCropComplete(string str)
        {

        }

        public void OnTokenIdChanged(string value)
        {
        }

        public void OnContactAddressChanged(string value)
        {
        }

        /// <summary>
        /// The wallet address is read fresh at send time rather than from the label, and both input
        /// texts are sent as they are, so empty fields go out as empty strings.
        /// </summary>
        public void SearchNft()
        {
            NetworkHub.Sender.SearchProfileAvatarNft(Singleton2<UserAccount>.Instance.GetNftWalletAddress(), _contact_address_input.text,
                _token_id_input.text);
        }

        /// <summary>
        /// Only the two search fields are emptied; the wallet label is left as it is.
        /// </summary>
        public void ClearInput()
        {
            _contact_address_input.text = "";
            _token_id_input.text = "";
        }

        private void Start()
        {
            // The wallet address is read at start; a later change shows only after Refresh.
            _wallet_address_text.text = Singleton2<UserAccount>.Instance.GetNftWalletAddress();
        }

        public void Refresh()
        {
            _wallet_address_text.text = Singleton2<UserAccount>.Instance.GetNftWalletAddress();
        }

        /// <summary>
        /// Sends the identical request to SearchNft.
        /// </summary>
        public void TriggerNftSearch()
        {
            NetworkHub.Sender.SearchProfileAvatarNft(Singleton2<UserAccount>.Instance.GetNftWalletAddress(), _contact_address_input.text,
                _token_id_input.text);
        }

        public void RequestNftLookup()
        {
            NetworkHub.Sender.SearchProfileAvatarNft(Singleton2<UserAccount>.Instance.GetNftWalletAddress(), _contact_address_input.text,
                _token_id_input.text);
        }

        public void OnSearchClicked()
        {
            NetworkHub.Sender.SearchProfileAvatarNft(Singleton2<UserAccount>.Instance.GetNftWalletAddress(), _contact_address_input.text,
                _token_id_input.text);
        }
    }
}
