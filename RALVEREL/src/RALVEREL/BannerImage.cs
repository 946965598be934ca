/*
 * Shows a banner sprite fetched through the Banner loader of LoaderManager. Each public setter
 * cancels this receiver's pending requests, records the wanted name, clears the cached sprite and
 * issues a new request, and Receive later applies the result. The five public setters run
 * identical steps. _imageName is the shared state that lets Receive ignore answers for any name
 * but the latest, and OnDisable cancels outstanding requests so none land on a disabled banner.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class BannerImage : ImageCacheReceiver
    {
        [SerializeField] private Image _image;

        /// <summary>
        /// Name of the most recent request; Receive applies only results whose name equals it.
        /// </summary>
        private string _imageName;

        /// <summary>
        /// Holds the loaded TextureSprite whose Value is shown, and is set to null whenever a new
        /// name is requested.
        /// </summary>
        private TextureSprite _spriteCache;

        public void ResetAndLinkImage(string spriteName)
        {
            // An empty or null name returns before cancelling, so any request already in flight
            // keeps running and may still be applied.
            if (string.IsNullOrEmpty(spriteName))
            {
                return;
            }

            // Cancelling comes before the image check, so even with no valid Image the pending
            // requests are dropped while _imageName stays as it was.
            Singleton2<LoaderManager>.Instance.Banner.CancelRequestsFor(this);
            if (!UnityExtensions.IsValid(_image))
            {
                return;
            }

            _imageName = spriteName;
            _spriteCache = null;

            Singleton2<LoaderManager>.Instance.Banner.RequestImage(this, _imageName);
        }

        public void SetImage(string spriteName)
        {
            if (string.IsNullOrEmpty(spriteName))
            {
                return;
            }

            Singleton2<LoaderManager>.Instance.Banner.CancelRequestsFor(this);
            if (!UnityExtensions.IsValid(_image))
            {
                return;
            }

            _imageName = spriteName;
            _spriteCache = null;

            Singleton2<LoaderManager>.Instance.Banner.RequestImage(this, _imageName);
        }

        public void ReplaceLinkedImage(string spriteName)
        {
            if (string.IsNullOrEmpty(spriteName))
            {
                return;
            }

            Singleton2<LoaderManager>.Instance.Banner.CancelRequestsFor(this);
            if (!UnityExtensions.IsValid(_image))
            {
                return;
            }

            _imageName = spriteName;
            _spriteCache = null;

            Singleton2<LoaderManager>.Instance.Banner.RequestImage(this, _imageName);
        }

        public void ResetAndRequestImage(string spriteName)
        {
            if (string.IsNullOrEmpty(spriteName))
            {
                return;
            }

            Singleton2<LoaderManager>.Instance.Banner.CancelRequestsFor(this);
            if (!UnityExtensions.IsValid(_image))
            {
                return;
            }

            _imageName = spriteName;
            _spriteCache = null;
            Singleton2<LoaderManager>.Instance.Banner.RequestImage(this, _imageName);
        }

        private void OnDisable()
        {
            Singleton2<LoaderManager>.Instance.Banner.CancelRequestsFor(this);
        }

        public override void Receive(bool succeeded, string imageName, TextureSprite spriteCache)
        {
            if (!UnityExtensions.IsValid(_image) || !imageName.Equals(_imageName))
            {
                return;
            }

            // A failed load leaves the previously shown sprite in place.
            if (!succeeded)
            {
                return;
            }

            _spriteCache = spriteCache;
            _image.sprite = _spriteCache.Value;
        }

        public void SetImageViaService(string spriteName)
        {
            if (string.IsNullOrEmpty(spriteName))
            {
                return;
            }

            Singleton2<LoaderManager>.Instance.Banner.CancelRequestsFor(this);
            if (!UnityExtensions.IsValid(_image))
            {
                return;
            }

            _imageName = spriteName;
            _spriteCache = null;

            Singleton2<LoaderManager>.Instance.Banner.RequestImage(this, _imageName);
        }
    }
}
