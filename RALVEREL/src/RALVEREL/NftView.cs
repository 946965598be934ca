/*
 * Switches between an explorer panel and a linked panel for NFT browsing. On enable it shows the
 * linked panel when the user account has a non-blank wallet address, and the explorer otherwise.
 * SetPanel hides both panels before showing one, then raises a UnityEvent with the chosen mode.
 * Most other methods forward to the linked view or ask NetworkHub.Sender to disconnect the profile
 * avatar NFT.
 */
using UnityEngine;
using UnityEngine.UI;
using RALVEREL;
using UnityEngine.Events;

namespace RALVEREL { public class NftView : UIMonoBehaviour { [SerializeField] private NftExplorerView _explorerView; [SerializeField] private NftLinkedView _linkedView;
public void ResetView() { } private void OnEnable() { if (string.IsNullOrWhiteSpace(Singleton2<UserAccount>.Instance.GetNftWalletAddress())) { SetPanel(BrowserMode.Explorer); return; } SetPanel(BrowserMode.Linked); } public void RefreshLinkedView() { _linkedView.Refresh(); } private AppLinkInfo _sel_wallet; public void OnSelectWallet(AppLinkInfo wallet) { _sel_wallet = wallet; }
public void OnUnlinkClicked() { NetworkHub.Sender.DisconnectProfileAvatarNft(); } public void SearchNft() { _linkedView.SearchNft(); }
public void OnUnlinkTapped() { NetworkHub.Sender.DisconnectProfileAvatarNft(); }
public void RetryLink() { }
public void ClearLinkedView() { _linkedView.ClearInput(); }
private void HideAllPanels() { _explorerView.SetActive(false); _linkedView.SetActive(false); }
/// <summary>
/// Any mode other than Explorer or Linked leaves both panels hidden, but listeners are still told
/// of it.
/// </summary>
[SerializeField] private UnityEvent<BrowserMode> _onChangeView = new UnityEvent<BrowserMode>(); public void SetPanel(BrowserMode mode) { HideAllPanels(); switch (mode) { case BrowserMode.Explorer: _explorerView.SetActive(true); break; case BrowserMode.Linked: _linkedView.SetActive(true); break; } _onChangeView?.Invoke(mode); }
public void SetSelectedWalletInfo(AppLinkInfo wallet) { _sel_wallet = wallet; }
public void OnUnlinkPressed() { NetworkHub.Sender.DisconnectProfileAvatarNft(); }
public void DisconnectWallet() { NetworkHub.Sender.DisconnectProfileAvatarNft(); }
public void ImageCropComplete(string imagePath) { _linkedView.ImageCropComplete(imagePath); }
public void ReloadLinkedView() { _linkedView.Refresh(); } } }
