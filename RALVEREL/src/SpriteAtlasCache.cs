/*
 * Keeps one sprite per name from a single SpriteAtlas in a dictionary, so the atlas is asked at
 * most once per name that it answers without throwing. Every single-name method (LoadSprite,
 * GetSprite, FindSprite, ResolveSprite and the rest) runs the same steps: dictionary hit, else
 * atlas lookup, store, return. Every two-name method tries a primary name through one of these
 * and, on a null result, looks up the backup name through another. All of them share the one
 * dictionary, so a name cached through any method is seen by all the others.
 */
using UnityEngine;
using UnityEngine.U2D;

public class SpriteAtlasCache
{
    /// <summary>
    /// Gets its result from the cache first; on a miss it asks the atlas and stores whatever comes
    /// back under that name, so the next call for the same name, through this or any sibling
    /// method, returns the same stored object.
    /// </summary>
    public UnityEngine.Sprite LoadSprite(string spriteName)
    {
        UnityEngine.Sprite spr;
        // This lookup sits outside the try, so a null spriteName throws ArgumentNullException to
        // the caller instead of being logged.
        if (_dictSprite.TryGetValue(spriteName , out spr))
        {
            return spr;
        }
        else
        {
            try
            {
                spr = _atlas.GetSprite(spriteName);
                // A null from the atlas for an unknown name is stored too, so later calls return
                // null from the dictionary without asking the atlas again. Add cannot hit a
                // duplicate key here, because TryGetValue has just missed.
                _dictSprite.Add(spriteName , spr);
                return spr;
            }
            catch(System.Exception e)
            {
                // Reached when _atlas is null or GetSprite throws; Add has not run yet, so nothing
                // is cached and the next call for this name asks the atlas again.
                Debug.LogWarning(e);
            }
            return null;
        }
    }
    public UnityEngine.Sprite LoadCachedSprite(string spriteName)
    {
        UnityEngine.Sprite spr;
        if (_dictSprite.TryGetValue(spriteName , out spr))
        {
            return spr;
        }
        else
        {
            try
            {
                spr = _atlas.GetSprite(spriteName);
                _dictSprite.Add(spriteName , spr);
                return spr;
            }
            catch(System.Exception e)
            {
                Debug.LogWarning(e);
            }
            return null;
        }
    }
    /// <summary>
    /// For example, if "icon_a" resolves to null, the result comes from "icon_b". If both resolve
    /// to null, null is returned and both names end up cached as null.
    /// </summary>
    public UnityEngine.Sprite GetSpriteOrFallback(string spriteName , string backupName)
    {
        UnityEngine.Sprite o = GetSprite(spriteName);
        // This is UnityEngine.Object's overloaded comparison, so a cached sprite that has since
        // been destroyed also counts as missing and sends the lookup on to the backup name.
        if (o != null)
            return o;
        else
            return GetSprite(backupName);
    }
    public UnityEngine.Sprite LoadSpriteFromCache(string spriteName)
    {
        UnityEngine.Sprite spr;
        if (_dictSprite.TryGetValue(spriteName , out spr))
        {
            return spr;
        }
        else
        {
            try
            {
                spr = _atlas.GetSprite(spriteName);
                _dictSprite.Add(spriteName , spr);
                return spr;
            }
            catch(System.Exception e)
            {
                Debug.LogWarning(e);
            }
            return null;
        }
    }
    public UnityEngine.Sprite FetchSprite(string spriteName)
    {
        UnityEngine.Sprite spr;
        if (_dictSprite.TryGetValue(spriteName , out spr))
        {
            return spr;
        }
        else
        {
            try
            {
                spr = _atlas.GetSprite(spriteName);
                _dictSprite.Add(spriteName , spr);
                return spr;
            }
            catch(System.Exception e)
            {
                Debug.LogWarning(e);
            }
            return null;
        }
    }
    public UnityEngine.Sprite GetSpriteOrBackup(string spriteName , string backupName)
    {
        // The primary name goes through LoadSpriteFromCache and the backup through GetSprite. Both
        // use the same shared dictionary, so either may return an entry stored by another method.
        UnityEngine.Sprite o = LoadSpriteFromCache(spriteName);
        if (o != null)
            return o;
        else
            return GetSprite(backupName);
    }
    public UnityEngine.Sprite ReadSprite(string spriteName)
    {
        UnityEngine.Sprite spr;
        if (_dictSprite.TryGetValue(spriteName , out spr))
        {
            return spr;
        }
        else
        {
            try
            {
                spr = _atlas.GetSprite(spriteName);
                _dictSprite.Add(spriteName , spr);
                return spr;
            }
            catch(System.Exception e)
            {
                Debug.LogWarning(e);
            }
            return null;
        }
    }
    public UnityEngine.Sprite GetSpriteOrFetchBackup(string spriteName , string backupName)
    {
        UnityEngine.Sprite o = LoadSpriteFromCache(spriteName);
        if (o != null)
            return o;
        else
            return LoadSprite(backupName);
    }
    /// <summary>
    /// The backup lookup in several fallback methods goes through here, so a backup name cached by
    /// any caller is returned from the dictionary without touching the atlas.
    /// </summary>
    public UnityEngine.Sprite GetSprite(string spriteName)
    {
        UnityEngine.Sprite spr;
        if (_dictSprite.TryGetValue(spriteName , out spr))
        {
            return spr;
        }
        else
        {
            try
            {
                spr = _atlas.GetSprite(spriteName);
                _dictSprite.Add(spriteName , spr);
                return spr;
            }
            catch(System.Exception e)
            {
                Debug.LogWarning(e);
            }
            return null;
        }
    }
    public UnityEngine.Sprite TryGetSprite(string spriteName)
    {
        UnityEngine.Sprite spr;
        if (_dictSprite.TryGetValue(spriteName , out spr))
        {
            return spr;
        }
        else
        {
            try
            {
                spr = _atlas.GetSprite(spriteName);
                _dictSprite.Add(spriteName , spr);
                return spr;
            }
            catch(System.Exception e)
            {
                Debug.LogWarning(e);
            }
            return null;
        }
    }
    public UnityEngine.Sprite GetSpriteOrLoadBackup(string spriteName , string backupName)
    {
        UnityEngine.Sprite o = GetSprite(spriteName);
        if (o != null)
            return o;
        else
            return LoadSprite(backupName);
    }
    public UnityEngine.Sprite ResolveSpriteOrTryBackup(string spriteName , string backupName)
    {
        // The backup name is tried only when the primary result is null; a thrown and logged atlas
        // error also leads here, since that path returns null.
        UnityEngine.Sprite o = ResolveSprite(spriteName);
        if (o != null)
            return o;
        else
            return TryGetSprite(backupName);
    }
    public UnityEngine.Sprite TryGetSpriteOrTryBackup(string spriteName , string backupName)
    {
        UnityEngine.Sprite o = TryGetSprite(spriteName);
        if (o != null)
            return o;
        else
            return TryGetSprite(backupName);
    }
    public UnityEngine.Sprite GetCachedSpriteOrReadBackup(string spriteName , string backupName)
    {
        UnityEngine.Sprite o = LoadCachedSprite(spriteName);
        if (o != null)
            return o;
        else
            return ReadSprite(backupName);
    }
    public UnityEngine.Sprite TryGetSpriteOrGetBackup(string spriteName , string backupName)
    {
        UnityEngine.Sprite o = TryGetSprite(spriteName);
        if (o != null)
            return o;
        else
            return GetSprite(backupName);
    }
    public UnityEngine.Sprite FindSpriteOrLoadBackup(string spriteName , string backupName)
    {
        UnityEngine.Sprite o = FindSprite(spriteName);
        if (o != null)
            return o;
        else
            return LoadSprite(backupName);
    }
    /// <summary>
    /// Used for the primary name by FindSpriteOrLoadBackup, whose backup goes through LoadSprite;
    /// both read and fill the same dictionary.
    /// </summary>
    public UnityEngine.Sprite FindSprite(string spriteName)
    {
        UnityEngine.Sprite spr;
        if (_dictSprite.TryGetValue(spriteName , out spr))
        {
            return spr;
        }
        else
        {
            try
            {
                spr = _atlas.GetSprite(spriteName);
                _dictSprite.Add(spriteName , spr);
                return spr;
            }
            catch(System.Exception e)
            {
                Debug.LogWarning(e);
            }
            return null;
        }
    }
    public UnityEngine.Sprite GetCachedSpriteOrFromCache(string spriteName , string backupName)
    {
        // A primary name that is already cached as null still falls through to the backup on every
        // call, because the null comes straight from the dictionary.
        UnityEngine.Sprite o = LoadCachedSprite(spriteName);
        if (o != null)
            return o;
        else
            return LoadSpriteFromCache(backupName);
    }
    public UnityEngine.Sprite ResolveSprite(string spriteName)
    {
        UnityEngine.Sprite spr;
        if (_dictSprite.TryGetValue(spriteName , out spr))
        {
            return spr;
        }
        else
        {
            try
            {
                spr = _atlas.GetSprite(spriteName);
                _dictSprite.Add(spriteName , spr);
                return spr;
            }
            catch(System.Exception e)
            {
                Debug.LogWarning(e);
            }
            return null;
        }
    }

    /// <summary>
    /// Read on every cache miss; it is assigned only in the constructor.
    /// </summary>
    private UnityEngine.U2D.SpriteAtlas _atlas = null;
    /// <summary>
    /// Keys are exact, case-sensitive sprite names; values may be null for names the atlas returned
    /// no sprite for. Entries are never removed, so the cache grows with each distinct name asked
    /// for.
    /// </summary>
    private System.Collections.Generic.Dictionary<string, UnityEngine.Sprite> _dictSprite = new System.Collections.Generic.Dictionary<string, UnityEngine.Sprite>();
    public SpriteAtlasCache(UnityEngine.U2D.SpriteAtlas atlas)
    {
        // A null atlas is accepted here; every later miss then throws inside the try, logs a
        // warning and returns null without caching.
        _atlas = atlas;
    }
    public UnityEngine.Sprite ReadSpriteOrFromCache(string spriteName , string backupName)
    {
        // ReadSprite handles the primary name and LoadSpriteFromCache the backup, both over the
        // same dictionary.
        UnityEngine.Sprite o = ReadSprite(spriteName);
        if (o != null)
            return o;
        else
            return LoadSpriteFromCache(backupName);
    }
}
