/*
 * Shows a brand image that is loaded by name through the Brand loader and delivered back through
 * Receive. Setting a name hides the image when the name is blank. Otherwise it cancels this
 * receiver's pending requests and asks for the new image. Receive keeps only replies that match
 * the current name. OnDisable cancels outstanding requests.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class BrandImage : ImageCacheReceiver
    {
        [SerializeField] private Image _image;
        
        private string _imageName;
        private TextureSprite _spriteCache;

        public override void Receive(bool success, string imageName, TextureSprite sprite)
        {
            // A reply for a name other than the current _imageName is dropped, so a late reply for
            // an earlier name cannot replace the newer image.
            if (!UnityExtensions.IsValid(_image) || !imageName.Equals(_imageName))
                return;
            
            // On failure the image keeps whatever sprite and enabled state it already had.
            if (!success)
            {
                return;
            }
            
            _spriteCache = sprite;
            _image.sprite = _spriteCache.Value;
            _image.enabled = true;
        }

        public void SetImageNameRaw(string value)
        {
            _imageName = value;
            // A blank name hides the image and requests nothing; pending requests are not
            // cancelled here.
            if (string.IsNullOrWhiteSpace(_imageName))
            {
                _image.enabled = false;
                return;
            }

            LoadImageAlt(_imageName);
        }

        private void LoadBrandImage(string imageName)
        {
            if (!string.IsNullOrEmpty(imageName))
            {
                // Cancelling first leaves only one request for this receiver in flight.
                Singleton2<LoaderManager>.Instance.Brand.CancelRequestsFor(this);
                // 혹시나하는 방어 코드
                if (!UnityExtensions.IsValid(_image))    
                    return;
                _imageName = imageName;
                // The previous sprite stays on the Image until a matching reply replaces it.
                _spriteCache = null;
                Singleton2<LoaderManager>.Instance.Brand.RequestImage(this, _imageName);
            }
        }

        public string GetImageName()
        {
            return _imageName;
        }

        public string ImageName
        {
            get => _imageName;
            set
            {
                _imageName = value;
                if (string.IsNullOrWhiteSpace(_imageName))
                {
                    _image.enabled = false;
                    return;
                }
                
                LoadBrandImage(_imageName);
            }
        }

        public void SetImageNameValue(string value)
        {
            _imageName = value;
            if (string.IsNullOrWhiteSpace(_imageName))
            {
                _image.enabled = false;
                return;
            }
                
            LoadBrandImage(_imageName);
        }

        private void LoadImageAlt(string imageName)
        {
            if (!string.IsNullOrEmpty(imageName))
            {
                Singleton2<LoaderManager>.Instance.Brand.CancelRequestsFor(this);
                // 혹시나하는 방어 코드
                if (!UnityExtensions.IsValid(_image))    
                    return;
                _imageName = imageName;
                _spriteCache = null;
                Singleton2<LoaderManager>.Instance.Brand.RequestImage(this, _imageName);
            }
        }

        public string GetImageNameValue()
        {
            return _imageName;
        }

        /// <summary>
        /// Prevents replies from arriving while the component is disabled.
        /// </summary>
        private void OnDisable()
        {
            Singleton2<LoaderManager>.Instance.Brand.CancelRequestsFor(this);
        }
    }
}
