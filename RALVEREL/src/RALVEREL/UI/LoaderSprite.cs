/*
 * Puts a sprite, looked up by its address key, onto the Image on the same GameObject. PreLoad
 * first checks the shared cache in SpriteAtlasUGUIManager. If the sprite is not there, Load starts
 * an asynchronous Addressables load. Its completion callback sets the sprite, updates State, and
 * then either runs OnLoadComplete or shows the GameObject again. An earlier handle is released
 * only when IsRelease is set.
 */
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.ResourceManagement.AsyncOperations;
using UnityEngine.UI;

namespace RALVEREL.UI
{
    [RequireComponent(typeof(Image))]
    public class LoaderSprite : LoaderAddressable
    {
        private  AsyncOperationHandle<Sprite> _operationHandle;

        private Image _image;

        /// <summary>
        /// A failed load or a destroyed Image sets State to Fail and stops. If State became Cancel
        /// during the load, the handle is released and State goes back to Init without the sprite
        /// being used.
        /// </summary>
        private void  OnSpriteLoaded(AsyncOperationHandle<Sprite> handle)
        {
            if (handle.Status != AsyncOperationStatus.Succeeded)
            {
                Logger.LogError("Addressable",
                    $"Load Fail : {AddressKey} {handle.Status} {handle.DebugName}" );
                State = LoadState.Fail;
                return;
            }

            //  图片外部已被销毁 回池前已经设置Image.Destroy 
            if (!UnityExtensions.IsValid(_image))
            {
                Logger.LogError("Addressable",
                    $"image destory : {AddressKey} {handle.Status} {handle.DebugName}" );
                State = LoadState.Fail;
                return;
            }

            //  取消加载后返回
            if (State== LoadState.Cancel)
            {
                ReleaseAddressable();
                State = LoadState.Init;
                return;
            }
            
            _image.sprite = handle.Result;
            
            State = LoadState.Complete;
            
            // Only loaders whose handle is not released add the sprite to the shared cache that
            // PreLoad reads.
            if (!IsRelease)
            {
                SpriteAtlasUGUIManager.Instance.AddAddressSprite(AddressKey, handle.Result);
            }

            if (OnLoadComplete!=null)
            {
                OnLoadComplete.Invoke();
            }    
            else
            {
                _image.gameObject.SetActive(true);
            }  
            
        }

        /// <summary>
        /// The handle is released only when IsRelease is set and the handle is still valid;
        /// otherwise it stays as it is.
        /// </summary>
        protected virtual void ReleaseAddressable()
        {
            if (IsRelease)
            {
                if (_operationHandle.IsValid())
                {
                    Addressables.Release(_operationHandle);
                }
            }
        }

        public override void Load()
        {
            _image = GetComponent<Image>();
            
            //  图片外部被销毁
            if (!UnityExtensions.IsValid(_image))
            {
                Logger.LogError("Addressable", "image destory : " + AddressKey);
                State = LoadState.Fail;
                ReleaseAddressable();
                return;
            }

            // With no callback, the GameObject stays hidden while loading, and OnSpriteLoaded
            // shows it again on success.
            if (OnLoadComplete==null)
            {
                _image.gameObject.SetActive(false);    
            }  
            
            // Frees the handle from any earlier Load before it is replaced.
            ReleaseAddressable();
            _operationHandle = Addressables.LoadAssetAsync<Sprite>(AddressKey);
            _operationHandle.Completed += OnSpriteLoaded ;
            base.Load();
        }

        /// <summary>
        /// Returns false when a cached sprite for AddressKey was applied at once, and true when
        /// Load still has to run.
        /// </summary>
        public override bool PreLoad()
        {
            Sprite address =  SpriteAtlasUGUIManager.Instance.GetAddressSprite(AddressKey);

            if (UnityExtensions.IsValid(address))
            {
                Image image = GetComponent<Image>();
                image.sprite = address;

                if (OnLoadComplete!=null)
                {
                    OnLoadComplete.Invoke();
                }    
                else
                {
                    image.gameObject.SetActive(true);
                }    
                return false;
            }

            return true;
        }
    }
}
