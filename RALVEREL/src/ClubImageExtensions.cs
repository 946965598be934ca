/*
 * Helpers for finding, loading and storing images by asset category. ResolveFolderPath builds a
 * local file path for an image, and ToFolderName gives each category a folder name. TryLoadImage
 * reads an image that is already on disk at the setting's LocalPath. LoadClubImageAsync downloads
 * the image through an API call chosen by category, writes the bytes to LocalPath and adds the
 * texture to the TextureCache. Both loaders key the cache by SendName. HasAddressableKey and
 * IsInAtlas check two other places an image name can come from: the Addressables locators and the
 * sprite atlas manager's "Load" set.
 */
using System;
using System.Linq;
using Cysharp.Threading.Tasks;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.Networking;
using RALVEREL;
using System.IO;

public static class ClubImageExtensions
{
    /// <summary>
    /// Scans every registered Addressables locator and returns true at the first one whose keys
    /// contain an object equal to the name. It returns false when none matches, including when no
    /// locators are loaded.
    /// </summary>
    public static bool HasAddressableKey(this string avatarImageName)
    {
        foreach (var locator in Addressables.ResourceLocators)
        {
            if (locator.Keys.Where(x => x.Equals(avatarImageName)).Count() > 0)
            {
                return true;
            }
        }
        return false;
    }
    
    /// <summary>
    /// Loads the file with a maximum size of 1024 and no mipmaps. Any exception is swallowed, so
    /// every failure, including an invalid texture, ends in false with imageResource left null.
    /// </summary>
    public static bool TryLoadImage(this CustomImageLoadSetting setting, TextureCache cacheContainer, out TextureSprite imageResource)
    {
        imageResource = null;
        try
        {
            var tex = NativeGallery.LoadImageAtPath(setting.LocalPath, 1024, false, false, false);
            if (!UnityExtensions.IsValid(tex))
            {
                return false;
            }
            tex.name = setting.ToString();
            // The cache is keyed by SendName, while the texture name comes from the setting's
            // ToString, so the two can differ.
            imageResource = cacheContainer.GetOrAddTexture(setting.SendName, tex);

            return true;
        }
        catch
        {

        }
        return false;
    }

    /// <summary>
    /// Club id 0 maps to the bare "club_image"; any other id gets an underscore suffix, so 42
    /// becomes "club_image_42".
    /// </summary>
    public static string ToClubImageName(this int clubId)
    {
        if (clubId != 0)
        {
            return string.Format("club_image_{0}", clubId);
        }
        return "club_image";
    }

    public static async UniTask<ImageLoadResult> LoadClubImageAsync(this CustomImageLoadSetting setting, TextureCache cacheContainer)
    {
        ApiClient.ApiOutcome outcome = null;
        // Splash, and any category not listed here, leaves outcome null, so the method returns a
        // failed result without making any request.
        switch (setting.Category)
        {
            case AssetCategory.Club:
            case AssetCategory.Banner:
            case AssetCategory.Brand:
            case AssetCategory.Common:
                outcome = await ApiClient.ImageApi.ImageRequests.LoadImageAsync(setting.FolderName, setting.FileName + setting.Extension);
                break;
            case AssetCategory.SlotCasino:
                outcome = await ApiClient.CasinoApi.CertificateApi.RequestInsecure(setting.Url);
                break;
            case AssetCategory.AvatarCustom:
                outcome = await ApiClient.CertificateApi.CertificatePost.SendWithCertificate(setting.Url);
                break;
        }

        if (outcome == null || !outcome.IsSucceeded)
        {
            return new ImageLoadResult(false, null);
        }
        else
        {
            var tex = outcome.Tex;
            tex.name = setting.ToString();
            // The downloaded bytes are written to LocalPath, using DownloadBytes cast to int as
            // the length. A failed write is only logged, so the caller still gets success and the
            // cached texture.
            var isSuccessWrite = await ManagedFolderCleaner.WriteBytesAsyncOne(setting.LocalPath, outcome.Data, (int)outcome.DownloadBytes);
            if (!isSuccessWrite)
            {
                Logger.LogDebugNoOp("DownloadImage", "failed to write file {0}", setting.FileName);
            }
            return new ImageLoadResult(true, cacheContainer.GetOrAddTexture(setting.SendName, tex));
        }
    }

    /// <summary>
    /// For Club, names that already start with "club_image" resolve under "persistant" and all
    /// others under "club_image". For AvatarCustom, an explicit isMyAvatar wins; otherwise the name
    /// is compared with the current user's avatar URL, and a match resolves under "persistent" and
    /// anything else under "avatar".
    /// </summary>
    public static string ResolveFolderPath(this string fileName, AssetCategory category, bool? isMyAvatar = null)
    {
        switch (category)
        {
            case AssetCategory.Club:
                return NumberFormatting.ResolveAppFilePathWithSuffix(fileName.StartsWith("club_image") ? "persistant" : "club_image", fileName);
            case AssetCategory.AvatarCustom:
                return NumberFormatting.ResolveAppFilePathWithSuffix((isMyAvatar ?? fileName.Equals(Singleton2<UserAccount>.Instance.GetAvatarUrl())) ? "persistent" : "avatar", fileName);
            case AssetCategory.Banner:
                return NumberFormatting.ResolveAppFilePathWithSuffix("banner", fileName);
            case AssetCategory.Brand:
                return NumberFormatting.ResolveAppFilePathWithSuffix("brand", fileName);
            case AssetCategory.SlotCasino:
                return NumberFormatting.ResolveAppFilePathWithSuffix("slotcasino", fileName);
            case AssetCategory.Splash:
                return NumberFormatting.ResolveAppFilePathWithSuffix("splash", fileName);
            default:
                return NumberFormatting.ResolveAppFilePathWithSuffix("common", fileName);
        }
    }

    public static bool FileExists(this string pathOfFile) => File.Exists(pathOfFile);

    /// <summary>
    /// Maps each category to a fixed folder name, with unlisted categories falling back to
    /// "common". Club and AvatarCustom get names here that differ from those used by
    /// ResolveFolderPath.
    /// </summary>
    public static string ToFolderName(this AssetCategory category)
    {
        switch (category)
        {
            case AssetCategory.Club:
                return "club";
            case AssetCategory.AvatarCustom:
                return "avatarcustom";
            case AssetCategory.Banner:
                return "banner";
            case AssetCategory.Brand:
                return "brand";
            case AssetCategory.SlotCasino:
                return "slotcasino";
            case AssetCategory.Splash:
                return "splash";
            default:
                return "common";
        }
    }

    /// <summary>
    /// Result of LoadClubImageAsync. SpriteCache is null whenever IsSucceeded is false.
    /// </summary>
    public class ImageLoadResult
    {
        public readonly bool IsSucceeded;
        public readonly TextureSprite SpriteCache;
        public ImageLoadResult(bool r, TextureSprite p)
        {
            IsSucceeded = r;
            SpriteCache = p;
        }
    }

    public static bool IsInAtlas(this string imageName) => FSMonoSingleton<SpriteAtlasUGUIManager>.Instance.Contains("Load", imageName);
}
