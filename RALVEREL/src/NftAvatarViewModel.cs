/*
 * Drives a panel that links a wallet and makes an NFT image the user's avatar. The constructor
 * reads the stored wallet address to choose Linked or Explorer mode, and it subscribes to search,
 * connect-info and disconnect messages. A search sends the wallet address, ContactAddress and
 * TokenId. Its response yields an image URL, which is downloaded and passed to the gallery's image
 * processing. When OnImagePicked gets result 0, it posts the image to the avatar-change API. On
 * success it caches the bytes, updates the account's avatar and closes the panel. The connect and
 * disconnect handlers update the stored wallet address and switch the view mode.
 */
using System.IO;
using System.Reflection;
using Cysharp.Threading.Tasks;
using UnityEngine;

public class NftAvatarViewModel : PanelViewModel
{
	private BrowserMode _nftAvatarView;

	private string _walletAddress;

	private string _contactAddress;

	private string _tokenId;

	public readonly Loxodon.Framework.Commands.SimpleCommand ConnectCommand;

	public readonly Loxodon.Framework.Commands.SimpleCommand SearchCommand;

	public readonly Loxodon.Framework.Commands.SimpleCommand DisconnectWalletCommand;

	public string WalletAddress
	{
		get
		{
			return _walletAddress;
		}
		set
		{
			Set(ref _walletAddress, value, "WalletAddress");
		}
	}

	public BrowserMode NftAvatarView
	{
		get
		{
			return _nftAvatarView;
		}
		set
		{
			Set(ref _nftAvatarView, value, "NftAvatarView");
		}
	}

	public string ContactAddress
	{
		get
		{
			return _contactAddress;
		}
		set
		{
			Set(ref _contactAddress, value, "ContactAddress");
		}
	}

	public string TokenId
	{
		get
		{
			return _tokenId;
		}
		set
		{
			Set(ref _tokenId, value, "TokenId");
		}
	}

	public NftAvatarViewModel(Loxodon.Framework.Services.IServiceContainer container, long panelId = -1L)
		: base(container, panelId)
	{
		WalletAddress = Singleton2<UserAccount>.Instance.GetNftWalletAddress();
		// A null, empty or whitespace address selects Explorer mode; any other value selects
		// Linked.
		NftAvatarView = (!string.IsNullOrWhiteSpace(WalletAddress)) ? BrowserMode.Linked : BrowserMode.Explorer;
		ConnectCommand = new Loxodon.Framework.Commands.SimpleCommand(OnConnect);
		DisconnectWalletCommand = new Loxodon.Framework.Commands.SimpleCommand(OnDisconnectWallet);
		// This starts disabled. RaisePropertyChanged enables it only while both TokenId and
		// ContactAddress are non-blank.
		SearchCommand = new Loxodon.Framework.Commands.SimpleCommand(OnSearch)
		{
			Enabled = false
		};
		_socketSubscriber.Subscribe<ProfileMessages.P_Profile_Avatar_Nft_Search_RES>(OnSearchResponse).Subscribe<ProfileMessages.P_Profile_Avatar_Nft_Connect_INFO>(OnConnectInfo).Subscribe<ProfileMessages.P_Profile_Avatar_Nft_Disconnect_RES>(OnDisconnectResponse);
	}

	private void OnSearch()
	{
		// Without a linked wallet, nothing is sent and no message is shown.
		if (!string.IsNullOrWhiteSpace(WalletAddress))
		{
			NetworkHub.Sender.SearchProfileAvatarNft(WalletAddress, _contactAddress, _tokenId);
		}
	}

	private void OnDisconnectResponse(ProfileMessages.P_Profile_Avatar_Nft_Disconnect_RES response)
	{
		// On failure, the popup also gets the server's cyverel_code after translation, and account
		// state and view mode stay unchanged.
		if (response.err_cd != ErrorCode2.no_error)
		{
			ErrorPopups.ShowErrorCode(response.err_cd, MethodInfo.GetCurrentMethod().Name, -1, -1L, Singleton2<LocalizationManager>.Instance.Translate(response.cyverel_code));
			return;
		}
		// Clears the stored address, then applies the avatar returned in the response, both on the
		// account and in the bound properties.
		Singleton2<UserAccount>.Instance.SetNftWalletAddress(string.Empty);
		Singleton2<UserAccount>.Instance.SetAvatar(response.avatar.id, response.avatar.url, response.avatar.AvatarType);
		Singleton2<UserAccount>.Instance.ChangeAvatarImage(response.avatar.url);
		WalletAddress = string.Empty;
		NftAvatarView = BrowserMode.Explorer;
	}

	private async void OnImagePicked(int result, string path, Texture2D texture)
	{
		// Result 0 takes the upload path; any other result only clears the search fields.
		if (result == 0)
		{
			// The same encoded bytes serve as the upload payload and as the local file written
			// after success.
			byte[] imageBytes = Singleton2<OptionsManager>.Instance.Gallery.EncodeTexture(texture, true);
			ApiClient.ApiResult<ApiClient.AccountApi.AvatarChangeApi.AvatarResponse> http_response = await ApiClient.AccountApi.AvatarChangeApi.PostAsync(Singleton2<UserAccount>.Instance.GetUserNo(), Singleton2<UserAccount>.Instance.GetOtpLoginSessionKey(), _contactAddress, _tokenId, new ApiClient.BinaryPayload("file", imageBytes, "custom_avatar.jpg", "image/jpeg"), true);
			if (!http_response.IsSucceeded)
			{
				// On a transport failure, the panel stays open and the search fields keep their
				// values.
				Singleton2<PopupManager3>.Instance.ShowApiError((int)http_response.ErrorType);
			}
			else if (ErrorPopups.TryHandleErrorCode(http_response.Resp.result, http_response.Resp.code, "", null, ""))
			{
				// The cached file name is the last path segment of the returned avatar URL.
				await ManagedFolderCleaner.WriteBytesAsyncOne(ClubImageExtensions.ResolveFolderPath(Path.GetFileName(http_response.Resp.avatar_url), AssetCategory.AvatarCustom, false), imageBytes, imageBytes.Length);
				Singleton2<UserAccount>.Instance.SetAvatar(http_response.Resp.avatar_id, http_response.Resp.avatar_url, AvatarKind.nft);
				Singleton2<UserAccount>.Instance.ChangeAvatarImage(http_response.Resp.avatar_url);
				Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_avatar_change_success"), MessageBoxKind.Confirm, -1L);
				CloseAndDispose();
			}
		}
		else
		{
			ClearSearchInput();
		}
	}

	private void ClearSearchInput()
	{
		ContactAddress = string.Empty;
		TokenId = string.Empty;
	}

	private void OnDisconnectWallet()
	{
		// Only a Yes answer sends the disconnect request. State changes wait for
		// OnDisconnectResponse.
		Singleton2<PopupManager3>.Instance.ShowMessageBox(DialogButtons.YesNo, Singleton2<LocalizationManager>.Instance.Translate("title_disconnect_wallet"), Singleton2<LocalizationManager>.Instance.Translate("msg_disconnect_wallet"), Singleton2<LocalizationManager>.Instance.Translate("btn_confirm"), Singleton2<LocalizationManager>.Instance.Translate("btn_cancel"), (YesNoUnknown code, object data) =>
		{
			if (code == YesNoUnknown.Yes)
			{
				NetworkHub.Sender.DisconnectProfileAvatarNft();
			}
		}, null, SizeCategory.Small, PopupCode.Common);
	}

	private void OnConnectInfo(ProfileMessages.P_Profile_Avatar_Nft_Connect_INFO response)
	{
		if (response.err_cd != ErrorCode2.no_error)
		{
			ErrorPopups.ShowErrorCode(response.err_cd, MethodInfo.GetCurrentMethod().Name, -1, -1L, "");
			return;
		}
		// The address is saved on the account as well as in the bound property, matching how the
		// disconnect handler clears both.
		Singleton2<UserAccount>.Instance.SetNftWalletAddress(response.wallet_address);
		WalletAddress = response.wallet_address;
		NftAvatarView = BrowserMode.Linked;
	}

	private async UniTaskVoid DownloadImageAsync(string url)
	{
		ApiClient.ApiOutcome outcome = await ApiClient.SendRequestToUrl(url, null, true, "DownloadImageAsync");
		// If the request fails or returns no texture, a load-failure popup appears and the search
		// fields are cleared.
		if (!outcome.IsSucceeded || outcome.Tex == null)
		{
			Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_nft_failed_load_error"), MessageBoxKind.Confirm, -1L);
			ClearSearchInput();
		}
		else
		{
			// OnImagePicked receives the processed result and continues the upload.
			Singleton2<OptionsManager>.Instance.Gallery.ProcessImageFireAndForgetB(1, url, outcome.IsSucceeded ? outcome.Tex : null, OnImagePicked);
		}
	}

	private void OnSearchResponse(ProfileMessages.P_Profile_Avatar_Nft_Search_RES response)
	{
		if (response.err_cd != ErrorCode2.no_error)
		{
			ErrorPopups.ShowErrorCode(response.err_cd, MethodInfo.GetCurrentMethod().Name, -1, -1L, "");
		}
		else
		{
			// The handler returns without waiting. The download reports its outcome through a
			// popup or OnImagePicked.
			DownloadImageAsync(response.img_url).Forget();
		}
	}

	protected override void RaisePropertyChanged(System.ComponentModel.PropertyChangedEventArgs e)
	{
		// The base notification runs first, so bindings see the new value before the command's
		// state is recomputed.
		base.RaisePropertyChanged(e);
		switch (e.PropertyName)
		{
		case "TokenId":
		case "ContactAddress":
			// Example: with TokenId "12" and a blank ContactAddress, search stays disabled;
			// filling in both enables it.
			SearchCommand.Enabled = !(string.IsNullOrWhiteSpace(TokenId) || string.IsNullOrWhiteSpace(ContactAddress));
			break;
		}
	}

	public void SetNftAvatarView(BrowserMode view)
	{
		// Writes the same field as the NftAvatarView setter and raises the same change
		// notification.
		Set(ref _nftAvatarView, view, "NftAvatarView");
	}

	private void OnConnect()
	{
		Singleton2<PopupManager3>.Instance.ShowCoinBasePopup();
	}

	/// <summary>
	/// Returns the current _tokenId, the same value GetTokenId returns.
	/// </summary>
	public string GetTokenIdCopy()
	{
		return _tokenId;
	}

	public string GetTokenId()
	{
		return _tokenId;
	}

	/// <summary>
	/// Returns the current _walletAddress, like GetWalletAddressSnapshot and GetWalletAddress.
	/// </summary>
	public string GetWalletAddressCopy()
	{
		return _walletAddress;
	}

	public string GetWalletAddressSnapshot()
	{
		return _walletAddress;
	}

	public string GetWalletAddress()
	{
		return _walletAddress;
	}
}
