/*
 * Shows one club banner in a home scroll list. SetDisplay stores the banner data and requests its
 * image from the shared banner loader only when the image name changed or no sprite is cached. The
 * image stays hidden until Receive gets a successful result for the latest requested path. Pending
 * requests are cancelled on disable and before each new request. OnClickBanner acts on the stored
 * banner's link type.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class Home_Club_Banner_Scroll_Item : ImageCacheReceiver
    {
        [SerializeField] private Image _banner_image; //배너 이미지 표시

        /// <summary>
        /// Null until a load succeeds. A null value forces SetDisplay to request the image again
        /// even when the name is unchanged.
        /// </summary>
        private TextureSprite _spriteCache;
        /// <summary>
        /// Path of the most recent request; Receive compares incoming paths against it to drop late
        /// results for earlier images.
        /// </summary>
        private string _imageName;
        private ClubPackets.P_Banner _info;

        private void OnDisable()
        {
            Singleton2<LoaderManager>.Instance.Banner.CancelRequestsFor(this);
        }

        /// <summary>
        /// 배너 타입에 따라 동작을 달리 합니다.
        /// </summary>
        public void OnClickBanner()
        {
            // Url banners open link_txt, and shop banners only close the current popup. Tour,
            // satellite and brand tour banners send their link fields to the server. Popup banners
            // act only when link_txt is "wsoppevent", and other types do nothing.
            switch (_info.banner_ty)
            {
                case LinkTargetType.url:
                    Singleton2<PopupManager3>.Instance.OpenUrlCallback("BMM", _info.link_txt);
                    break;

                case LinkTargetType.shop:
                    Singleton2<PopupManager3>.Instance.SendClosePopup();
                    break;

                case LinkTargetType.tour:
                case LinkTargetType.satellite:
                case LinkTargetType.brand_tour:
                    NetworkHub.Sender.GetBannerTour(_info.banner_ty, _info.link_no, _info.link_stage, _info.link_txt);
                    break;

                case LinkTargetType.popup:
                    if (_info.link_txt.Equals("wsoppevent"))
                        Singleton2<PopupManager3>.Instance.ShowInviteEarnPopup();
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// 배너 이미지를 설정하며 배너의 타입을 가지고 Load/Loading을 설정합니다.
        /// </summary>
        /// <param name="banner">배너 정보</param>
        public void SetDisplay(ClubPackets.P_Banner banner)
        {
            // Reload happens on the first display, on a changed image, or when no sprite has
            // loaded yet. With the same img and a cached sprite, only _info and the button state
            // are updated.
            if (_info == null || _info.img != banner.img || _spriteCache == null)
            {
                Singleton2<LoaderManager>.Instance.Banner.CancelRequestsFor(this);

                if (!UnityExtensions.IsValid(_banner_image))
                {
                    return;
                }

                _imageName = banner.img;
                // The old image is hidden and the cache is cleared so a previous banner's sprite
                // is not shown while the new one loads.
                _banner_image.gameObject.SetActive(false);
                _spriteCache = null;
                Singleton2<LoaderManager>.Instance.Banner.RequestImage(this, _imageName);

            }
            _info = banner;
            // Url banners get a non-interactable button; every other type stays clickable.
            gameObject.GetComponent<Button>().interactable = _info.banner_ty != LinkTargetType.url;


        }
        public override void Receive(bool isSuccess, string path, TextureSprite sprite)
        {
            // Results for another path or for a destroyed image are ignored. A failed load leaves
            // the image hidden and the cache null, so the next SetDisplay retries.
            if (!UnityExtensions.IsValid(_banner_image) || !path.Equals(_imageName))
            {
                return;
            }
            if (!isSuccess)
            {
                return;
            }
            if (!_banner_image.gameObject.activeSelf)
            {
                _banner_image.gameObject.SetActive(true);
            }
            _spriteCache = sprite;
            _banner_image.sprite = _spriteCache.Value;

        }
    }
}
