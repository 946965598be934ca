/*
 * A popup that shows one NFT listing. ShowPopup shows a loading popup and starts GetInfo for the
 * "user_id" parameter. GetInfo sends the request and passes the outcome back through the
 * NftDetailInfo signal. GetInfoResult handles that signal while the popup is enabled: on success
 * it fills the text fields, stores the permalink and starts loading the image; on failure it
 * closes the popup and shows a warning. The two link buttons open the stored permalink in a
 * browser.
 */
using System;
using Cysharp.Threading.Tasks;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Networking;
using Debug = UnityEngine.Debug;

namespace RALVEREL
{
    public class NFTDetailPopup : CenterHorizonPopupMonoBehaviour
    {
        [SerializeField] private TableWaitPopup _loading;
        [SerializeField] private Text _title_text;
        [SerializeField] private Text _owned_by_text;
        [SerializeField] private Text _price_text;
        [SerializeField] private Text _create_by_text;
        [SerializeField] private Image _image;
        /// <summary>
        /// This stays empty until a successful result arrives, and both link handlers open whatever
        /// it holds.
        /// </summary>
        private string _permalink = "";

        public override bool ShowPopup()
        {
            base.ShowPopup();

            _loading.ShowPopup();
            // Forget starts the request without waiting for it, so ShowPopup returns at once.
            GetInfo(_vParam.GetText("user_id")).Forget();
            return true;
        }

        /// <summary>
        /// Registers the result handler when value is true and removes it when false. OnEnable and
        /// OnDisable call it, so results are handled only while the popup is enabled.
        /// </summary>
        private void SetEvent(bool value)
        {
            EventRouter.Register(value, SignalNames.NftDetailInfo, GetInfoResult);
        }

        public override PopupType2 PopupType => PopupType2.NFTDetailPopup;

        public override void ClosePopup(bool isPush = false)
        {
            // Unity's overloaded == also treats a destroyed object as null, so a popup that is
            // already gone is only logged.
            if (gameObject == null) {
                Logger.LogError("BuyInPopup", "ClosePopup - gameObject is null");
                return;
            }

            base.ClosePopup(isPush);
        }

        private async UniTaskVoid GetInfo(string userId)
        {
            var response = await ApiClient.Listings.NftOpenSea.PostListing(userId, false);
            // On a failed request a failure signal goes out, so GetInfoResult hides the loading
            // popup and takes its close-and-warn path.
            if (response.IsSucceeded == false) {
                EventRouter.Dispatch(SignalNames.NftDetailInfo, new HSVariant2().SetBool("api_succeeded", false)
                    .Set("result", response.Resp));
                return;
            }

            // A successful request still counts as a failure unless the response's result code is
            // 0.
            EventRouter.Dispatch(SignalNames.NftDetailInfo, new HSVariant2().SetBool("api_succeeded",
                response.IsSucceeded && response.Resp.result == 0).Set("result", response.Resp));
        }

        private async UniTaskVoid LoadImage(string url)
        {
            var result = await ApiClient.SendRequestToUrl(url, null, false, "DownloadImageAsync");

            if (result.IsSucceeded) {
                var texture = result.Tex;
                // The download can finish after the popup is gone, so the sprite is set only when
                // both the texture and the Image pass IsValid. The 0.5, 0.5 pivot centres it.
                if (UnityExtensions.IsValid(texture) && UnityExtensions.IsValid(_image)) {
                    _image.sprite = Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height),
                        new Vector2(0.5f, 0.5f));
                }
            }
        }

        public override void OnClickClose()
        {
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click, -1L);
            ClosePopup();
        }

        private void OnDisable()
        {
            SetEvent(false);
        }

        private void OnEnable()
        {
            SetEvent(true);
        }

        public void OnShowMoreDetail()
        {
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click, -1L);
            // Windows opens the link through OpenInBrowser, and every other platform uses
            // OpenExternalUrl.
            if ( AppEnvironment.IsWindowsPlatform() )
            {
                ApiClient.OpenInBrowser( _permalink );
            }
            else
            {
                ApiClient.OpenExternalUrl( _permalink );
            }
        }

        private void GetInfoResult(HSVariant2 arg1)
        {
            bool isSucceeded = arg1.IsTrue("api_succeeded");
            var result = arg1.Get<ApiClient.Listings.NftOpenSea.ListingItem>("result");

            _loading.HidePopup();
            // A null listing is treated like a failed call. The popup closes first, and then the
            // warning message box is shown.
            if (isSucceeded == false || result == null) {
                OnClickClose();
                Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(
                    Singleton2<LocalizationManager>.Instance.Translate("msg_nft_failed_load_error"), MessageBoxKind.Warning, -1L);
            } else {
                _title_text.text = result.name;
                _owned_by_text.text = result.owner;
                _price_text.text = result.price;
                _create_by_text.text = result.creator;
                _permalink = result.permalink;
                // The image loads in the background after the texts are set, so the details appear
                // before the picture.
                LoadImage(result.image_url).Forget();
            }
        }

        /// <summary>
        /// Works like OnShowMoreDetail but plays the popup_open sound instead of the button click.
        /// </summary>
        public void OnClickViewPermalink()
        {
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.popup_open, -1L);
            if ( AppEnvironment.IsWindowsPlatform() )
            {
                ApiClient.OpenInBrowser( _permalink );
            }
            else
            {
                ApiClient.OpenExternalUrl( _permalink );
            }
        }
    }
}
