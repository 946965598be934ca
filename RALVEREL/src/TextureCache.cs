using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
/// <summary>
/// Keeps downloaded textures strongly and their sprites weakly, destroying textures whose sprites
/// have been collected or died.
/// </summary>
public class TextureCache
{
    /// <summary>
    /// The clean interval is floored at this many seconds, so smaller constructor values are
    /// ignored.
    /// </summary>
    private const float MinCoolTimeSecClean = 10;

    private CooldownTimer _cleanTimer;

    private Dictionary<string, WeakReference<TextureSprite>> _dictCache = new Dictionary<string, WeakReference<TextureSprite>>();

    private Dictionary<string, Texture2D> _dictTexture = new Dictionary<string, Texture2D>();

    public TextureCache(float inCleanCoolTime = 10)
    {
        _cleanTimer = new CooldownTimer(Math.Max(MinCoolTimeSecClean, inCleanCoolTime), true, true);
        _cleanTimer.RestartNow();
    }

    /// <summary>
    /// Cleans up cached resources that can no longer be recovered.
    /// </summary>
    /// <remarks>This method checks if the cooldown period for cleaning has elapsed. If so, it restarts the
    /// cooldown  and iterates through the cached resources. Any cache entries whose sprite is gone or no longer
    /// alive are removed, and their associated textures are destroyed.</remarks>
    public void PruneUnused()
    {
        // Pruning runs at most once per cooldown, and every cache hit or add restarts it, so
        // steady use postpones cleanup.
        if (!_cleanTimer.IsExpired())
            return;

        _cleanTimer.RestartNow();
        // Since deletion inside iteration is not possible, iterate over a copy of the keys.
        foreach (var key in _dictCache.Keys.ToArray())
        {
            // A collected or dead sprite means nothing displays this texture anymore, so the
            // texture itself is destroyed.
            if (!_dictCache[key].TryGetTarget(out var texture) || !texture.IsSpriteValid())
            {
                _dictCache.Remove(key);
                if (_dictTexture.TryGetValue(key, out var destroyTexture)) _dictTexture.Remove(key);
                if (destroyTexture.IsValid())
                    UnityEngine.Object.DestroyImmediate(destroyTexture);
            }
        }
    }

    /// <summary>
    /// Attempts to retrieve a cached sprite associated with the specified unique identifier.
    /// </summary>
    /// <remarks>If the sprite is not found in the cache but a corresponding texture exists,  a new sprite is
    /// created from the texture and cached for future use. In cases  where neither the cached sprite nor the texture is
    /// available,  the method returns <see langword="false"/>.</remarks>
    /// <param name="inStrUID">The unique identifier of the sprite to retrieve.</param>
    /// <param name="outSprite">When this method returns, contains the retrieved <see cref="TextureSprite"/> if the operation succeeds.</param>
    /// <returns><see langword="true"/> if the sprite is successfully retrieved from the cache or recreated from the associated
    /// texture;  otherwise, <see langword="false"/>.</returns>
    public bool TryGetEntry(string inStrUID, out TextureSprite outSprite)
    {
        outSprite = null;
        // An entry missing from the sprite map is a miss even if a texture with that key is still
        // held.
        if (!_dictCache.ContainsKey(inStrUID))
            return false;
        if (_dictCache[inStrUID].TryGetTarget(out outSprite) && outSprite.IsSpriteValid())
        {
            _cleanTimer.RestartNow();// Reset the time to take an action after the cache hit is finished
            return true;
        }

        // The sprite was collected but its texture survived, so a fresh sprite is rebuilt instead
        // of downloading again.
        if (_dictTexture.TryGetValue(inStrUID, out var texture) && texture.IsValid())
        {
            outSprite = new TextureSprite(texture);
            _dictCache[inStrUID] = new WeakReference<TextureSprite>(outSprite);
            _cleanTimer.RestartNow();
            return true;
        }

        // Neither sprite nor texture is usable, so the stale key is dropped.
        _dictCache.Remove(inStrUID);
        return false;
    }

    /// <summary>
    /// Caches or retrieves a sprite associated with the specified unique identifier.
    /// </summary>
    /// <remarks>This method first checks if a sprite with the specified identifier is already cached. If the
    /// cached sprite is valid, it is returned directly.  Otherwise, the texture is used to create a new sprite, which is
    /// then cached for future retrieval. The method ensures that the cache is updated appropriately, and if a new
    /// texture is provided that differs from the cached one,  the provided texture is destroyed to avoid memory leaks.</remarks>
    /// <param name="inStrUID">The unique identifier for the sprite to be retrieved or cached. This value serves as the key in the cache.</param>
    /// <param name="inTexture">The texture to use for creating the sprite if it is not already cached. If a cached sprite exists for the
    /// specified identifier, this texture is ignored.</param>
    /// <returns>A <see cref="TextureSprite"/> object associated with the specified identifier. If a valid cached sprite exists, it is
    /// returned; otherwise, a new sprite is created from the provided texture and returned.</returns>
    public TextureSprite GetOrAddTexture(string inStrUID, Texture2D inTexture)
    {
        _cleanTimer.RestartNow();// 캐시 작업 작업이 발생했으므로 시간을 다시 설정합니다.
        if (TryGetEntry(inStrUID, out var outSprite) && outSprite.IsSpriteValid())
        {
            // The incoming texture is destroyed when a live sprite already uses a different one,
            // so the caller must not use it after this call.
            if (inTexture != outSprite.Value.texture)
                UnityEngine.Object.DestroyImmediate(inTexture);
            return outSprite;
        }
        // Any older texture under this key is destroyed before the new one replaces it.
        if (_dictTexture.ContainsKey(inStrUID))
        {
            if (_dictTexture.TryGetValue(inStrUID, out var destroyTexture) && _dictTexture.Remove(inStrUID) && destroyTexture.IsValid())
                UnityEngine.Object.DestroyImmediate(destroyTexture);
        }

        if (_dictTexture.ContainsKey(inStrUID))
            _dictTexture[inStrUID] = inTexture;
        else
            _dictTexture.Add(inStrUID, inTexture);

        outSprite = new TextureSprite(inTexture);
        if (_dictCache.ContainsKey(inStrUID))
            _dictCache[inStrUID] = new WeakReference<TextureSprite>(outSprite);
        else
            _dictCache.Add(inStrUID, new WeakReference<TextureSprite>(outSprite));

        return outSprite;
    }
}
