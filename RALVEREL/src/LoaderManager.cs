/*
 * Singleton that holds one ImageCache for each of five asset categories, all created in the
 * constructor. The Club cache gets a ".jpg" extension, and the other four get an empty string. The
 * properties look up the dictionary, and the three queries scan all caches for their idle or
 * running state.
 */
using System.Collections.Generic;
using UnityEngine;

public class LoaderManager : Singleton2<LoaderManager>
{
    private readonly Dictionary<AssetCategory, ImageCache> _loaders = new Dictionary<AssetCategory, ImageCache>();

    public LoaderManager()
    {
        _loaders.Add(AssetCategory.Club, new ImageCache(AssetCategory.Club, ".jpg"));
        _loaders.Add(AssetCategory.Banner, new ImageCache(AssetCategory.Banner, string.Empty));
        _loaders.Add(AssetCategory.AvatarCustom, new ImageCache(AssetCategory.AvatarCustom, string.Empty));
        _loaders.Add(AssetCategory.Brand, new ImageCache(AssetCategory.Brand, string.Empty));
        _loaders.Add(AssetCategory.SlotCasino, new ImageCache(AssetCategory.SlotCasino, string.Empty));
    }

    public ImageCache Club => _loaders[AssetCategory.Club];
    public ImageCache Banner => _loaders[AssetCategory.Banner];
    public ImageCache AvatarCustom => _loaders[AssetCategory.AvatarCustom];
    public ImageCache Brand => _loaders[AssetCategory.Brand];
    public ImageCache SlotCasino => _loaders[AssetCategory.SlotCasino];

    /// <summary>
    /// True only when every cache reports idle.
    /// </summary>
    public bool IsAllLoaded()
    {
        foreach (KeyValuePair<AssetCategory, ImageCache> pair in _loaders)
        {
            if (!pair.Value.IsIdle()) return false;
        }
        return true;
    }

    /// <summary>
    /// Returns true as soon as any one cache is not running.
    /// </summary>
    public bool HasPendingLoader()
    {
        foreach (KeyValuePair<AssetCategory, ImageCache> pair in _loaders)
        {
            if (!pair.Value.IsRunning()) return true;
        }
        return false;
    }

    /// <summary>
    /// Exact inverse of IsAllLoaded: true when any cache is not idle.
    /// </summary>
    public bool HasUnloadedLoader()
    {
        foreach (KeyValuePair<AssetCategory, ImageCache> pair in _loaders)
        {
            if (!pair.Value.IsIdle()) return true;
        }
        return false;
    }
}
