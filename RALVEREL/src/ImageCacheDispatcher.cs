/*
 * Delivers one image, described by Setting, to a set of receiver components. It reads the image
 * from the local file cache when the file exists, and otherwise loads it asynchronously through
 * ClubImageExtensions into the shared TextureCache. The five public prepare, reload, refresh and
 * apply methods all take this same path. Receivers live in a list guarded by one lock, and a
 * delivery, or finding no valid receiver, clears that list. Each registration is therefore served
 * at most one result, and receivers added later wait for the next call.
 */
using Cysharp.Threading.Tasks;
using RALVEREL;
using System;
using System.Collections.Generic;

public class ImageCacheDispatcher
{
    private TextureCache _cacheContainer;
    public readonly CustomImageLoadSetting Setting;

    public async UniTask PrepareImageAsync()
    {
        if (ClubImageExtensions.FileExists(Setting.LocalPath))
        {
            SendCachedSprite();
            return;
        }

        await LoadSpriteAsync();
    }

    public async UniTask PrepareImageAsyncCore()
    {
        if (ClubImageExtensions.FileExists(Setting.LocalPath))
        {
            SendCachedSprite();
            return;
        }

        await LoadSpriteAsync();
    }

    public async UniTask ReloadImageAsync()
    {
        if (ClubImageExtensions.FileExists(Setting.LocalPath))
        {
            SendCachedSprite();
            return;
        }

        await LoadSpriteAsync();
    }

    public async UniTask RefreshImageAsync()
    {
        if (ClubImageExtensions.FileExists(Setting.LocalPath))
        {
            SendCachedSprite();
            return;
        }

        await LoadSpriteAsync();
    }

    public async UniTask ApplyImageAsync()
    {
        if (ClubImageExtensions.FileExists(Setting.LocalPath))
        {
            SendCachedSprite();
            return;
        }

        await LoadSpriteAsync();
    }

    /// <summary>
    /// Turns true as soon as one receiver passes UnityExtensions.IsValid; an exception thrown by
    /// the check is swallowed and that receiver counts as invalid.
    /// </summary>
    private bool AnyAssignedReceiver
    {
        get
        {
            lock (_receiversLock)
            {
                foreach (var receiver in _receivers)
                {
                    try
                    {
                        if (UnityExtensions.IsValid(receiver))
                        {
                            return true;
                        }
                    }
                    catch
                    {
                    }
                }
            }
            return false;
        }
    }

    /// <summary>
    /// Returns true whether the receiver was new or already present, and a duplicate is never
    /// stored.
    /// </summary>
    public bool AddReceiver(ImageCacheReceiver db)
    {
        lock (_receiversLock)
        {
            if (_receivers.Contains(db))
            {
                return true;
            }
            _receivers.Add(db);
        }
        return true;
    }

    /// <summary>
    /// Unlike AddReceiver, returns false when the receiver is already registered.
    /// </summary>
    public bool TryAddReceiver(ImageCacheReceiver db)
    {
        lock (_receiversLock)
        {
            if (_receivers.Contains(db))
            {
                return false;
            }
            _receivers.Add(db);
        }
        return true;
    }

    public bool RemoveReceiverLocked(ImageCacheReceiver db)
    {
        lock (_receiversLock)
        {
            if (false == _receivers.Contains(db))
            {
                return false;
            }

            _receivers.Remove(db);
        }

        return false;
    }

    /// <summary>
    /// Reports true both when the receiver was removed and when it was not registered.
    /// </summary>
    public bool RemoveReceiver(ImageCacheReceiver db)
    {
        lock (_receiversLock)
        {
            if (!_receivers.Contains(db))
            {
                return true;
            }

            _receivers.Remove(db);
        }

        return true;
    }

    /// <summary>
    /// Returns true only when a registered receiver was actually removed.
    /// </summary>
    public bool TryRemoveReceiver(ImageCacheReceiver db)
    {
        lock (_receiversLock)
        {
            if (!_receivers.Contains(db))
            {
                return false;
            }

            _receivers.Remove(db);
        }

        return true;
    }

    private async UniTask LoadSpriteAsync()
    {
        // With no valid receiver left, the list is emptied and no load starts, so nothing is
        // fetched for components that are gone.
        if (!AnyAssignedReceiver)
        {
            lock (_receiversLock)
            {
                _receivers.Clear();
            }
            return;
        }

        // The load is awaited outside the lock, so receivers added while it runs also get this
        // result.
        var findResult = await ClubImageExtensions.LoadClubImageAsync(Setting, _cacheContainer);
        SendToReceiver(findResult.IsSucceeded, Setting.SendName, findResult.SpriteCache);
    }

    private void SendCachedSprite()
    {
        if (!AnyAssignedReceiver)
        {
            lock (_receiversLock)
            {
                _receivers.Clear();
            }
            return;
        }
        TextureSprite findSprite;
        if (ClubImageExtensions.TryLoadImage(Setting, _cacheContainer, out findSprite))
        {
            SendToReceiver(true, Setting.SendName, findSprite);
            return;
        }
        // The file exists but TryLoadImage produced no sprite, so receivers get a failure notice
        // with a null sprite.
        SendToReceiver(false, Setting.SendName, null);
    }

    /// <summary>
    /// 리시버 컴포넌트에 다운로드된 파일을 전달합니다.(또는 실패 통보)
    /// </summary>
    private void SendToReceiver
    (
        Boolean isSuccess, String imageName, TextureSprite sprite
    )
    {
        lock (_receiversLock)
        {
            // An exception from one receiver is logged and the remaining receivers are still
            // served; the list is emptied afterwards either way.
            foreach (var receiver in _receivers)
            {
                try
                {
                    if (UnityExtensions.IsValid(receiver))
                    {
                        receiver.Receive(isSuccess, imageName, sprite);
                    }
                }
                catch (Exception e)
                {
                    Logger.LogError("DownloadImage", "exception on SendToReceiver\n{0}", new object[] { e });
                }
            }
            _receivers.Clear();
        }
    }

    /// <summary>
    /// Every shown read and write of this list happens under _receiversLock.
    /// </summary>
    List<ImageCacheReceiver> _receivers = new List<ImageCacheReceiver>();
    private readonly object _receiversLock = new object();

    /// <summary>
    /// Receivers passed here are added without the duplicate check used by TryAddReceiver.
    /// </summary>
    public ImageCacheDispatcher(TextureCache cacheContainer, CustomImageLoadSetting setting, params ImageCacheReceiver[] receivers)
    {
        _cacheContainer = cacheContainer;
        Setting = setting;
        lock (_receiversLock)
        {
            foreach (var db in receivers)
            {
                _receivers.Add(db);
            }
        }
    }
}
