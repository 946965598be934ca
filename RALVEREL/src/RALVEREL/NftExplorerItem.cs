/*
 * Displays one explorer link entry as a button with a name and icon, and reports clicks back with
 * the entry's data. SetDisp stores the entry and callback; one particular id uses the serialized
 * built-in sprite, while other ids hide the image and ask WebImageManager to load the image URL,
 * which later arrives through Receive. Disabling the item unlinks it from the manager.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class NftExplorerItem : ImageCacheReceiver
    {
        [SerializeField]
        private Button _button;

        [SerializeField]
        private Image _image;

        [SerializeField]
        private Text _name;

        [SerializeField]
        private Sprite _spriteCoinbase;
        
        private TextureSprite _spriteCache;
        
        private AppLinkInfo _data;
        private Action<AppLinkInfo> _onClick;
        
        private void Reset()
        {
            _image = GetComponent<Image>();
        }

        private void Awake()
        {
            _button.onClick.AddListener(OnClickBtn);
        }

        private void OnDisable()
        {
            FSMonoSingleton<WebImageManager>.Instance.UnlinkReceiver(this);
        }

        private void OnClickBtn()
        {
            // Clicks before any entry has been set are ignored.
            if(_data == null)
                return;
            
            _onClick?.Invoke(_data);
        }

        public void SetDisp(AppLinkInfo explorer, Action<AppLinkInfo> onClick)
        {
            if(explorer == null)
                return;

            _data = explorer;
            _onClick = onClick;

            _name.text = explorer.name;

            if(!UnityExtensions.IsValid(_image))
                return;
            
            if (string.Equals(explorer.id, "coinbase"))
            {
                _image.sprite = _spriteCoinbase;
                _image.enabled = true;
                _image.gameObject.SetActive(true);
            }
            else
            {
                // Hides the image while loading so the previous entry's picture does not stay
                // visible; the cached sprite is cleared as well.
                _image.gameObject.SetActive(false);
                _image.enabled = false;

                _image.sprite = null;
                _spriteCache = null;

                FSMonoSingleton<WebImageManager>.Instance.SetSprite(_data.imageUrl, this, _data.name);
            }
        }

        #region ImageCacheReceiver

        public override void Receive(bool isSuccess, string url, TextureSprite takeSprite)
        {
            if(!isSuccess)
                return;

            // A finished load for any URL other than the current entry's image URL is ignored, so
            // a late reply for an earlier entry cannot overwrite the icon.
            if(!url.Equals(_data.imageUrl))
                return;
            
            if(!UnityExtensions.IsValid(_image))
                return;

            if(!_image.gameObject.activeSelf)
                _image.gameObject.SetActive(true);
            
            _image.enabled = true;
           _spriteCache = takeSprite;
           _image.sprite = _spriteCache.Value;
        }

        #endregion
    }
}
