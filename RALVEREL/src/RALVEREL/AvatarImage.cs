/*
 * Shows a named avatar or icon in a UI Image, taking it from one of three sources: a sprite atlas,
 * an addressable asset queued through ImageLoader, or a download from LoaderManager's AvatarCustom
 * channel that answers through Receive. _imageName holds the name last asked for. The public
 * setters skip a repeat of that name, and the async callbacks (Receive and
 * SpriteCallbackState.ShowIfMatching) act only while their name still equals it, so an answer for
 * an older request is dropped. Enabling subscribes to DownloadCustomAvatar; disabling unsubscribes
 * and cancels pending downloads.
 */
using System;
using RALVEREL.UI;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class AvatarImage : ImageCacheReceiver
    {
        /// <summary>
        /// Reset fills this from the Image on the same GameObject when the component is added or
        /// reset in the editor.
        /// </summary>
        [SerializeField] private Image         _image;
        /// <summary>
        /// Last successful download result; set to null whenever a new download starts or a sprite
        /// is applied directly.
        /// </summary>
        private                  TextureSprite _spriteCache;
        /// <summary>
        /// Set to empty by the direct sprite setters and by OpenCustomAvatarSetting, so that a
        /// later setter call with the same name is not skipped as a repeat.
        /// </summary>
        private                  string        _imageName;
        private void OnEnable()
        {
            // The true flag subscribes; OnDisable passes false with the same handler to remove it.
            EventRouter.Register(true, SignalNames.DownloadCustomAvatar, OpenCustomAvatarSetting);
        }
        /// <summary>
        /// Guards, in order: an empty name, a destroyed image or a repeat name returns with nothing
        /// changed. Then the old request is torn down, the name is recorded, and one source is
        /// chosen: an atlas name is shown at once from the "vm" atlas, a name with no addressable
        /// key is downloaded, and any other name is loaded as an addressable with the true flag.
        /// </summary>
        public void LoadAvatarByNameVm(string name)
        {
            if (string.IsNullOrEmpty(name)) return;

            if (!UnityExtensions.IsValid(_image)) return;
            // Example: a second call with "a" while _imageName is "a" returns here and reloads
            // nothing.
            if (name.Equals(_imageName)) return;

            // Drops any download still pending for this receiver before the name changes.
            Singleton2<LoaderManager>.Instance.AvatarCustom.CancelRequestsFor(this);

            // A LoaderSprite left from an earlier addressable load is cancelled here only when its
            // state is Fail, then passed to ImageLoader.RemoveLoader.
            if (_image.TryGetComponent<LoaderSprite>(out var loader))
            {
                if (loader.State == LoaderAddressable.LoadState.Fail)
                {
                    loader.Cancel();
                }

                Singleton2<ImageLoader>.Instance.RemoveLoader(loader);
            }
            // Recorded before loading starts, so the callbacks of the new request match it.
            _imageName = name;

            if (ClubImageExtensions.IsInAtlas(name))
            {
                // UI Icon
                _image.sprite = FSMonoSingleton<SpriteAtlasUGUIManager>.Instance.GetSpriteOrWarn("vm", name);
                // Atlas sprites arrive synchronously, so the image can be shown at once.
                _image.gameObject.SetActive(true);
            }
            else if (!ClubImageExtensions.HasAddressableKey(name))
            {
                // download
                _image.gameObject.SetActive(false);
                // The image stays hidden until Receive answers for this name.
                _spriteCache = null;
                Singleton2<LoaderManager>.Instance.AvatarCustom.RequestImage(this, _imageName);
            }
            else
            {
                LoadAvatarResources(_imageName, _image);
            }
        }
        /// <summary>
        /// Same flow as LoadAvatarByNameVm, except it uses the "title" atlas and hands the old
        /// loader to ReleaseLoader.
        /// </summary>
        public void LoadTitleAvatar(string name)
        {
            if (string.IsNullOrEmpty(name)) return;

            if (!UnityExtensions.IsValid(_image)) return;
            if (name.Equals(_imageName)) return;

            Singleton2<LoaderManager>.Instance.AvatarCustom.CancelRequestsFor(this);

            if (_image.TryGetComponent<LoaderSprite>(out var loader))
            {
                if (loader.State == LoaderAddressable.LoadState.Fail)
                {
                    loader.Cancel();
                }

                Singleton2<ImageLoader>.Instance.ReleaseLoader(loader);
            }
            _imageName = name;

            if (ClubImageExtensions.IsInAtlas(name))
            {
                // UI Icon
                _image.sprite = FSMonoSingleton<SpriteAtlasUGUIManager>.Instance.GetSpriteOrLogMissing("title", name);
                _image.gameObject.SetActive(true);
            }
            else if (!ClubImageExtensions.HasAddressableKey(name))
            {
                // download
                _image.gameObject.SetActive(false);
                _spriteCache = null;
                Singleton2<LoaderManager>.Instance.AvatarCustom.RequestImage(this, _imageName);
            }
            else
            {
                LoadAvatarResources(_imageName, _image);
            }
        }
        /// <summary>
        /// Differs from the other setters: it cancels a loader in the Init state, keeps the image
        /// visible while a download runs, and loads addressables with the false flag.
        /// </summary>
        public void SetAvatarAtlasA(string name)
        {
            if (string.IsNullOrEmpty(name)) return;

            if (!UnityExtensions.IsValid(_image)) return;
            if (name.Equals(_imageName)) return;

            Singleton2<LoaderManager>.Instance.AvatarCustom.CancelRequestsFor(this);

            if (_image.TryGetComponent<LoaderSprite>(out var loader))
            {
                if (loader.State == LoaderAddressable.LoadState.Init)
                {
                    loader.Cancel();
                }

                Singleton2<ImageLoader>.Instance.RemoveLoader(loader);
            }
            _imageName = name;

            if (ClubImageExtensions.IsInAtlas(name))
            {
                // UI Icon
                _image.sprite = FSMonoSingleton<SpriteAtlasUGUIManager>.Instance.GetSpriteOrWarn("A", name);
                _image.gameObject.SetActive(true);
            }
            else if (!ClubImageExtensions.HasAddressableKey(name))
            {
                // download
                _image.gameObject.SetActive(true);
                _spriteCache = null;
                Singleton2<LoaderManager>.Instance.AvatarCustom.RequestImage(this, _imageName);
            }
            else
            {
                LoadAvatarInstantResources(_imageName, _image);
            }
        }

        /// <summary>
        /// Cancels a loader that is still Loading and releases it. Atlas sprites come through
        /// GetNAtlasSprite with "total_buyin", downloads hide the image, and addressables use the
        /// false flag.
        /// </summary>
        public void SetTotalBuyinAvatar(string name)
        {
            if (string.IsNullOrEmpty(name)) return;

            if (!UnityExtensions.IsValid(_image)) return;
            if (name.Equals(_imageName)) return;

            Singleton2<LoaderManager>.Instance.AvatarCustom.CancelRequestsFor(this);

            if (_image.TryGetComponent<LoaderSprite>(out var loader))
            {
                if (loader.State == LoaderAddressable.LoadState.Loading)
                {
                    loader.Cancel();
                }

                Singleton2<ImageLoader>.Instance.ReleaseLoader(loader);
            }
            _imageName = name;

            if (ClubImageExtensions.IsInAtlas(name))
            {
                // UI Icon
                _image.sprite = FSMonoSingleton<SpriteAtlasUGUIManager>.Instance.GetNAtlasSprite("total_buyin", name);
                _image.gameObject.SetActive(true);
            }
            else if (!ClubImageExtensions.HasAddressableKey(name))
            {
                // download
                _image.gameObject.SetActive(false);
                _spriteCache = null;
                Singleton2<LoaderManager>.Instance.AvatarCustom.RequestImage(this, _imageName);
            }
            else
            {
                LoadAvatarInstantResources(_imageName, _image);
            }
        }
        /// <summary>
        /// Cancels a loader in the Complete state and releases it. Uses the
        /// "label_mtt_info_next_break" atlas, and addressables use the true flag.
        /// </summary>
        public void SetNextBreakAvatar(string name)
        {
            if (string.IsNullOrEmpty(name)) return;

            if (!UnityExtensions.IsValid(_image)) return;
            if (name.Equals(_imageName)) return;

            Singleton2<LoaderManager>.Instance.AvatarCustom.CancelRequestsFor(this);

            if (_image.TryGetComponent<LoaderSprite>(out var loader))
            {
                if (loader.State == LoaderAddressable.LoadState.Complete)
                {
                    loader.Cancel();
                }

                Singleton2<ImageLoader>.Instance.ReleaseLoader(loader);
            }
            _imageName = name;

            if (ClubImageExtensions.IsInAtlas(name))
            {
                // UI Icon
                _image.sprite = FSMonoSingleton<SpriteAtlasUGUIManager>.Instance.GetSpriteOrLogMissing("label_mtt_info_next_break", name);
                _image.gameObject.SetActive(true);
            }
            else if (!ClubImageExtensions.HasAddressableKey(name))
            {
                // download
                _image.gameObject.SetActive(false);
                _spriteCache = null;
                Singleton2<LoaderManager>.Instance.AvatarCustom.RequestImage(this, _imageName);
            }
            else
            {
                LoadAvatarResources(_imageName, _image);
            }
        }
        /// <summary>
        /// Cancels a loader that is still Loading and removes it. Atlas sprites come through
        /// GetNAtlasSprite with "Load", and addressables use the false flag.
        /// OpenCustomAvatarSetting reloads through this path, whichever setter made the first
        /// request.
        /// </summary>
        public void SetAvatarImage(string name)
        {
            if (string.IsNullOrEmpty(name)) return;

            if (!UnityExtensions.IsValid(_image)) return;
            if (name.Equals(_imageName)) return;

            Singleton2<LoaderManager>.Instance.AvatarCustom.CancelRequestsFor(this);

            if (_image.TryGetComponent<LoaderSprite>(out var loader))
            {
                if (loader.State == LoaderAddressable.LoadState.Loading)
                {
                    loader.Cancel();
                }

                Singleton2<ImageLoader>.Instance.RemoveLoader(loader);
            }
            _imageName = name;

            if (ClubImageExtensions.IsInAtlas(name))
            {
                // UI Icon
                _image.sprite = FSMonoSingleton<SpriteAtlasUGUIManager>.Instance.GetNAtlasSprite("Load", name);
                _image.gameObject.SetActive(true);
            }
            else if (!ClubImageExtensions.HasAddressableKey(name))
            {
                // download
                _image.gameObject.SetActive(false);
                _spriteCache = null;
                Singleton2<LoaderManager>.Instance.AvatarCustom.RequestImage(this, _imageName);
            }
            else
            {
                LoadAvatarInstantResources(_imageName, _image);
            }
        }
        /// <summary>
        /// _imageName is kept, so after re-enabling, a setter call with the same name still returns
        /// early even though its download was cancelled here.
        /// </summary>
        private void OnDisable()
        {
            EventRouter.Register(false, SignalNames.DownloadCustomAvatar, OpenCustomAvatarSetting);
            Singleton2<LoaderManager>.Instance.AvatarCustom.CancelRequestsFor(this);
        }
        private void Reset()
        {
            _image = GetComponent<Image>();
        }
        /// <summary>
        /// When the event names the current avatar, _imageName is cleared first so that
        /// SetAvatarImage does not skip it as a repeat. Example: if the current name is "x", an
        /// event for "x" reloads it and an event for "y" is ignored.
        /// </summary>
        private void OpenCustomAvatarSetting(HSVariant2 args)
        {
            string model = args.GetText("name");
            if(model.Equals(_imageName))
            {
                _imageName = string.Empty;
                SetAvatarImage(model);
            }
        }
        /// <summary>
        /// Puts the name and image in a state object whose ShowIfMatching becomes the load
        /// callback. Differs from LoadAvatarInstantResources only in passing true as the last
        /// argument.
        /// </summary>
        private void LoadAvatarResources(string spriteName, Image image)
        {
            SpriteCallbackState im = new SpriteCallbackState();
            im.spriteName = spriteName;
            im.Avatar = this;
            im.image = image;
            if (Singleton2<ImageLoader>.Instance.QueueSpriteForAddress(
                im.spriteName,
                im.image,
                im.ShowIfMatching,
                true))
            {
                // When the load is queued, the image is hidden until ShowIfMatching runs for a
                // name that still matches.
                im.image.gameObject.SetActive(false);
            }
        }
        private void LoadAvatarInstantResources(string spriteName, Image image)
        {
            SpriteCallbackState im = new SpriteCallbackState();
            im.spriteName = spriteName;
            im.Avatar = this;
            im.image = image;
            if (Singleton2<ImageLoader>.Instance.QueueSpriteForAddress(
                im.spriteName,
                im.image,
                im.ShowIfMatching,
                false))
            {
                im.image.gameObject.SetActive(false);
            }
        }
        /// <summary>
        /// ApplySpriteDirect and SetSprite do the same three steps. Clearing the name makes Receive
        /// and ShowIfMatching ignore answers for the earlier request, and it lets the next setter
        /// call load any name.
        /// </summary>
        public void ApplySprite(Sprite sprite)
        {
            _imageName = string.Empty;
            _spriteCache = null;
            _image.sprite = sprite;
        }
        public void ApplySpriteDirect(Sprite sprite)
        {
            _imageName = string.Empty;
            _spriteCache = null;
            _image.sprite = sprite;
        }
        public void SetSprite(Sprite sprite)
        {
            _imageName = string.Empty;
            _spriteCache = null;
            _image.sprite = sprite;
        }
        public override void Receive(bool success, string name, TextureSprite sprite)
        {
            // A stale answer returns here, for example a download for "a" that arrives after the
            // name has changed to "b".
            if (!UnityExtensions.IsValid(_image) || !name.Equals(_imageName)) return;

            // The download branch of most setters hid the image, so it is shown again on both
            // success and failure.
            if (!_image.gameObject.activeSelf)
            {
                _image.gameObject.SetActive(true);
            }

            if (success)
            {
                _spriteCache = sprite;
                // The displayed sprite is the Value of the cached TextureSprite.
                _image.sprite = _spriteCache.Value;
                return;
            }

            // On failure the name is switched to the default avatar, so any later answer for the
            // failed name fails the name check. The default is then loaded as an addressable with
            // the false flag.
            _imageName = "ggi_avata_default";
            LoadAvatarInstantResources(_imageName, _image);
        }

        /// <summary>
        /// Records the name as it was at request time. At callback time it is compared with
        /// Avatar._imageName, so a load that finishes after the name has changed leaves the
        /// visibility as the newer request set it.
        /// </summary>
        private sealed class SpriteCallbackState
        {
            public string      spriteName;
            public AvatarImage Avatar;
            public Image       image;

            internal void ShowIfMatching()
            {
                if (!spriteName.Equals(Avatar._imageName)) return;

                image.gameObject.SetActive(true);
            }
        }
    }
}
