/*
 * Shows the NFT tab of the avatar page and keeps it in sync with an NftAvatarViewModel through
 * Loxodon data binding. The view model's browser mode flows one way into the NftAvatarView setter,
 * which shows either the explorer or the linked layout along with its matching buttons. Button
 * clicks invoke view model commands, the wallet label mirrors the view model, and the two input
 * fields exchange text with it in both directions.
 */
using Loxodon.Framework.Binding.Builder;
using Loxodon.Framework.Binding.Converters;
using Loxodon.Framework.Commands;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL.CyveRel.Avatar;

public class AvatarNftPanel : PanelBase<NftAvatarViewModel>
{
	[SerializeField]
	private Button _connectWalletButton;

	[SerializeField]
	private Button _disconnectWalletButton;

	[SerializeField]
	private Button _searchNftButton;

	[SerializeField]
	private InputField _contactAddressInput;

	[SerializeField]
	private InputField _tokenIdInput;

	[SerializeField]
	private Text _walletText;

	[SerializeField]
	private GameObject _explorerView;

	[SerializeField]
	private GameObject _linkedView;

	private BrowserMode _nftAvatarView;

	/// <summary>
	/// The panel name is the enum member name of AvatarPageState.Nft, so renaming that member
	/// changes this name too.
	/// </summary>
	public override string PanelName => AvatarPageState.Nft.ToString();

	public BrowserMode NftAvatarView
	{
		get
		{
			return _nftAvatarView;
		}
		set
		{
			// The field is stored before the toggles so the getter already returns the new mode. A
			// mode other than Explorer or Linked hides both views and all three buttons.
			_nftAvatarView = value;
			_explorerView.SetActive(_nftAvatarView == BrowserMode.Explorer);
			_linkedView.SetActive(_nftAvatarView == BrowserMode.Linked);
			_connectWalletButton.gameObject.SetActive(_nftAvatarView == BrowserMode.Explorer);
			_disconnectWalletButton.gameObject.SetActive(_nftAvatarView == BrowserMode.Linked);
			_searchNftButton.gameObject.SetActive(_nftAvatarView == BrowserMode.Linked);
		}
	}

	protected override void BindRowFields(BindingSet<ViewBase<NftAvatarViewModel>, NftAvatarViewModel> bindingSet)
	{
		// Base bindings are registered first, then the NFT-specific ones are added to the same
		// set.
		base.BindRowFields(bindingSet);
		// One-way binding: a change to the view model's mode runs the setter above, which swaps
		// the visible layout.
		bindingSet.Bind(this).For((AvatarNftPanel v) => v.NftAvatarView).To((NftAvatarViewModel vm) => vm.NftAvatarView)
			.OneWay();
		bindingSet.Bind(_connectWalletButton).For((Button v) => v.onClick).To((NftAvatarViewModel vm) => vm.ConnectCommand);
		bindingSet.Bind(_disconnectWalletButton).For((Button v) => v.onClick).To((NftAvatarViewModel vm) => vm.DisconnectWalletCommand);
		bindingSet.Bind(_searchNftButton).For((Button v) => v.onClick).To((NftAvatarViewModel vm) => vm.SearchCommand);
		bindingSet.Bind(_walletText).For((Text v) => v.text).To((NftAvatarViewModel vm) => vm.WalletAddress)
			.OneWay();
		// Two-way binding listens to onValueChanged, so each keystroke updates ContactAddress, and
		// view model changes rewrite the field's text.
		bindingSet.Bind(_contactAddressInput).For((InputField v) => v.text, (InputField v) => v.onValueChanged).To((NftAvatarViewModel vm) => vm.ContactAddress)
			.TwoWay();
		bindingSet.Bind(_tokenIdInput).For((InputField v) => v.text, (InputField v) => v.onValueChanged).To((NftAvatarViewModel vm) => vm.TokenId)
			.TwoWay();
	}
}
