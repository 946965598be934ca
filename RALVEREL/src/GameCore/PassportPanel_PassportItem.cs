/*
 * Sets a passport item's background from a brand record's SecondaryBrand. _image_name caches the
 * last applied name, so calls that repeat the same brand skip reloading. It first tries an
 * asset-bundle sprite. If that returns null, it falls back to ImageLoader with the default key,
 * hiding the image until the loader's callback shows it again.
 */
using static ClubPackets;
using UnityEngine.UI;
using UnityEngine;

namespace RALVEREL
{
	public class PassportPanel_PassportItem : MonoBehaviour
	{
	    [SerializeField]
	    private Image _passport_bg_image;

	    private string _image_name = "no_image";

        private void Awake()
        {
        }

        public void SetItemData(P_Live_Brand info)
        {
            // A null record clears the sprite and resets the cache, so the next record whose
            // SecondaryBrand differs reloads.
            if (info == null)
            {
                if (_passport_bg_image)
                    _passport_bg_image.sprite = null;
                _image_name = "no_image";
                return;
            }

            if (_image_name != info.SecondaryBrand)
            {
                // The cache is updated before loading. If the load falls back, a repeat call with
                // the same brand does not retry.
                _image_name = info.SecondaryBrand;

                Sprite qwerty = null;
    
                // For example, SecondaryBrand "x" loads "BG_Main_x" from bundle "x". Null or empty
                // uses bundle "allliveevents".
                if (!string.IsNullOrEmpty(info.SecondaryBrand))
                    qwerty = Singleton2<AssetBundleManager>.Instance.LoadSprite(info.SecondaryBrand, $"BG_Main_{info.SecondaryBrand}");
                else
                    qwerty = Singleton2<AssetBundleManager>.Instance.LoadSprite("allliveevents", $"BG_Main_{"allliveevents"}");

                if(qwerty != null)
                {
                    _passport_bg_image.sprite = qwerty;
                    return;
                }

                SetImageSprite("BG_Main_default", _passport_bg_image);
            }
        }

        private void SetImageSprite(string key, Image targetImage)
        {
            ImageHolder uiImageLoadResultCallback = new ImageHolder();
            uiImageLoadResultCallback.image = targetImage;
            // Only when the loader accepts the request is the image hidden; ShowImage reactivates
            // it from the callback.
            if (Singleton2<ImageLoader>.Instance.TryQueueSpriteForAddress(key, uiImageLoadResultCallback.image, uiImageLoadResultCallback.ShowImage, false))
            {
                uiImageLoadResultCallback.image.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// Holds the target image so the callback delegate can reach it.
        /// </summary>
        private sealed class ImageHolder
        {
            public Image image;

            internal void ShowImage()
            {
                image.gameObject.SetActive(true);
            }
        }
    }
}
