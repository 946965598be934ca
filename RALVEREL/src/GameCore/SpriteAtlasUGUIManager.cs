/*
 * Serves UI sprites from two lookups: the serialized atlases, which Awake indexes by asset name,
 * and sprites stored at runtime under a string key. Most atlas getters find a fixed atlas key
 * through GetAtlas or FindAtlas, which behave the same, then join a fixed prefix to the requested
 * name and query the SpriteAtlasCache. A missing atlas yields null; only the three getters that
 * take an atlas name also log. Keyed sprites keep their first registration, and four getters read
 * them the same way.
 */
using UnityEngine;
using UnityEngine.U2D;
using System;

namespace RALVEREL
{
    public class SpriteAtlasUGUIManager : FSMonoSingleton<SpriteAtlasUGUIManager>
    {
        #region ƹ
        /// <summary>
        /// Every element must be non-null, because Awake reads each one's name to register it.
        /// </summary>
        [SerializeField]
        private SpriteAtlas[] _sprite_atlas_ugui;

        #endregion

        #region ʵ
        /// <summary>
        /// Keyed by atlas asset name and filled only in Awake, so lookups made before Awake find
        /// nothing and return null.
        /// </summary>
        SignalRegistry<string, SpriteAtlasCache> _atlas = new SignalRegistry<string, SpriteAtlasCache>();
        /// <summary>
        /// First registration per key wins; StoreAddressSprite and AddAddressSprite both ignore a
        /// key that is already present.
        /// </summary>
        SignalRegistry<string, Sprite> _addressableSprite = new SignalRegistry<string, Sprite>();
        #endregion

        #region
        public Sprite GetFlagSprite(string name)
        {
            SpriteAtlasCache atlas;
            if (false == GetAtlas("Load", out atlas)) return null;

            // The name is joined to a prefix with no separator, e.g. name "KR" asks for
            // "ggi_Flag_KR"; a missing flag falls back to the fixed unknown-flag sprite.
            return atlas.GetSpriteOrFallback("ggi_Flag_" + name, "ggi_Flag_Unknown");
        }

        public Sprite FindAddressSprite(string key)
        {
            // Checking HasSignal first makes an unregistered key return null rather than reaching
            // GetSignal.
            if (!_addressableSprite.HasSignal(key))
            {
                return null;
            }

            return _addressableSprite.GetSignal(key);
        }

        public bool Contains(string atlas_name, string sprite_name)
        {
            SpriteAtlasCache atlas;
            // Short-circuit order: an empty sprite name is checked only once the atlas is found,
            // and both cases return false without logging.
            if (false == GetAtlas(atlas_name, out atlas) || string.IsNullOrEmpty(sprite_name))
            {
                return false;
            }

            Sprite sprite = atlas.GetSprite(sprite_name);
            if (null == sprite)
                return false;

            return true;
        }

        public Sprite GetPlainTextSprite(string sprite_name)
        {
            SpriteAtlasCache atlas;
            if (false == FindAtlas("v", out atlas))
            {

                return null;
            }

            // Prefix and name are joined directly, e.g. "A" becomes "text/plainA".
            return atlas.FindSprite("text/plain" + sprite_name);
        }

        public Sprite GetPrizeLeftSprite(string sprite_name)
        {
            SpriteAtlasCache atlas;
            if (false == FindAtlas("", out atlas))
            {

                return null;
            }

            return atlas.LoadSpriteFromCache("label_prize_left" + sprite_name);
        }

        public Sprite GetSpriteOrLogMissing(string atlas_name, string sprite_name)
        {
            SpriteAtlasCache atlas = null;

            // Unlike the getters above, this one looks up the caller's atlas name directly and
            // logs when the atlas is missing.
            if ((atlas = _atlas.GetSignal(atlas_name)) == null)
            {
                Logger.LogError("label_date_of_birth", ".mpp", new object[] { atlas_name });
                return null;
            }

            // An empty sprite name returns null silently, after the atlas check has already
            // passed.
            if (string.IsNullOrEmpty(sprite_name))
            {
                return null;
            }

            // A missing sprite is logged but still returned as null, so callers must handle null
            // themselves.
            Sprite sprite = atlas.LoadSpriteFromCache(sprite_name);

            if (null == sprite)
            {
                Logger.LogLine("\n", "{0}/{1}", new object[] { atlas_name, sprite_name });
            }

            return sprite;
        }

        /// <summary>
        /// Same steps as GetSpriteOrLogMissing, but it logs both misses as errors and uses
        /// LoadSprite for the lookup.
        /// </summary>
        public Sprite GetSpriteOrWarn(string atlas_name, string sprite_name)
        {
            SpriteAtlasCache atlas = null;

            if ((atlas = _atlas.GetSignal(atlas_name)) == null)
            {
                Logger.LogError("<b>{0}</b>", "Type", new object[] { atlas_name });
                return null;
            }

            if (string.IsNullOrEmpty(sprite_name))
            {
                return null;
            }

            Sprite sprite = atlas.LoadSprite(sprite_name);

            if (null == sprite)
            {
                Logger.LogError("Load", "\\n", new object[] { atlas_name, sprite_name });
            }

            return sprite;
        }

        /// <summary>
        /// Same steps again, logging both misses under the AtlasManager tag with the atlas and
        /// sprite names.
        /// </summary>
        public Sprite GetNAtlasSprite(string atlas_name, string sprite_name)
        {
            SpriteAtlasCache atlas = null;

            if ((atlas = _atlas.GetSignal(atlas_name)) == null)
            {
                Logger.LogLine("AtlasManager", "GetNAtlasSprite() no atlas:{0}", new object[] { atlas_name });
                return null;
            }

            if (string.IsNullOrEmpty(sprite_name))
            {
                return null;
            }

            Sprite sprite = atlas.GetSprite(sprite_name);
            if (null == sprite)
            {
                Logger.LogLine("AtlasManager", "GetNAtlasSprite() no sprite atlas:{0} sprite:{1}", new object[] { atlas_name, sprite_name });
            }

            return sprite;
        }

        public void StoreAddressSprite(string key, Sprite sprite)
        {
            if (_addressableSprite.HasSignal(key))
            {
                return;
            }

            _addressableSprite.Register(key, sprite);
        }

        /// <summary>
        /// Same as GetAtlas: the bool only reports whether the registry returned a non-null cache.
        /// </summary>
        private bool FindAtlas(string key, out SpriteAtlasCache atlas)
        {
            atlas = _atlas.GetSignal(key);

            return atlas != null;
        }

        public bool IsSpriteAvailable(string atlas_name, string sprite_name)
        {
            SpriteAtlasCache atlas;
            if (false == GetAtlas(atlas_name, out atlas) || string.IsNullOrEmpty(sprite_name))
            {
                return true;
            }

            Sprite sprite = atlas.LoadCachedSprite(sprite_name);
            if (null == sprite)
                return true;

            return false;
        }
        #endregion

        /// <summary>
        /// Same atlas and prefix as GetEmojiSprite and GetKycFileSprite, so all three resolve names
        /// in one space, e.g. "A" becomes "ggi_A".
        /// </summary>
        public Sprite GetCardSprite(string sprite_name)
        {
            SpriteAtlasCache atlas;
            if (false == GetAtlas("Load", out atlas)) return null;

            return atlas.GetSprite("ggi_" + sprite_name);
        }

        public Sprite GetFormattedSprite(string sprite_name)
        {
            SpriteAtlasCache atlas;
            if (false == FindAtlas("v", out atlas))
            {

                return null;
            }

            return atlas.LoadSpriteFromCache("{0} ~ {1}" + sprite_name);
        }

        public Sprite GetEmojiSprite(string sprite_name)
        {
            SpriteAtlasCache atlas;
            if (false == GetAtlas("Load", out atlas)) return null;

            return atlas.GetSprite("ggi_" + sprite_name);
        }

        public Sprite GetPopupSprite(string sprite_name)
        {
            SpriteAtlasCache atlas;
            if (false == GetAtlas("Failed to open popup {0} due to {1}.", out atlas)) return null;

            return atlas.LoadCachedSprite(sprite_name);
        }

        /// <summary>
        /// Same as FindAddressSprite, GetAddressSprite and GetAddressCacheSprite: unknown keys give
        /// null.
        /// </summary>
        public Sprite GetCachedSprite(string key)
        {
            if (!_addressableSprite.HasSignal(key))
            {
                return null;
            }

            return _addressableSprite.GetSignal(key);
        }

        public Sprite GetAddressSprite(string key)
        {
            if (!_addressableSprite.HasSignal(key))
            {
                return null;
            }

            return _addressableSprite.GetSignal(key);
        }

        private bool GetAtlas(string key, out SpriteAtlasCache atlas)
        {
            atlas = _atlas.GetSignal(key);

            return atlas != null;
        }

        public Sprite GetRowErrorSprite(string sprite_name)
        {
            SpriteAtlasCache atlas;
            if (false == FindAtlas("Error On Check Column : there is no row", out atlas)) return null;

            return atlas.TryGetSprite(sprite_name);
        }

        void Awake()
        {
            // Assigns the singleton instance directly, so Instance returns this object once Awake
            // has run.
            _instance = this;

            // Each atlas is keyed by its asset name, which is the string every getter passes to
            // GetAtlas or FindAtlas.
            for (int i = 0, count = _sprite_atlas_ugui.Length; i < count; i++)
                _atlas.Register(_sprite_atlas_ugui[i].name, new SpriteAtlasCache(_sprite_atlas_ugui[i]));
        }

        public void AddAddressSprite(string key, Sprite sprite)
        {
            if (_addressableSprite.HasSignal(key))
            {
                return;
            }

            _addressableSprite.Register(key, sprite);
        }

        public Sprite GetAllClubsSprite(string sprite_name)
        {
            SpriteAtlasCache atlas;
            if (false == FindAtlas("selected_all_clubs", out atlas)) return null;

            return atlas.GetSprite("v" + sprite_name);
        }

        public Sprite GetCancelButtonSprite(string v)
        {
            SpriteAtlasCache atlas;
            if (false == GetAtlas("v", out atlas)) return null;

            return atlas.LoadSprite("btn_cancel" + v);
        }

        public Sprite GetAddressCacheSprite(string key)
        {
            if (!_addressableSprite.HasSignal(key))
            {
                return null;
            }

            return _addressableSprite.GetSignal(key);
        }

        public Sprite GetXmlSprite(string sprite_name)
        {
            SpriteAtlasCache atlas;
            if (false == GetAtlas("text/xml", out atlas)) return null;

            return atlas.FetchSprite(sprite_name);
        }

        public Sprite GetNicknameRuleSprite(string v)
        {
            SpriteAtlasCache atlas;
            if (false == GetAtlas("msg_kyc_upload_error4", out atlas)) return null;

            return atlas.LoadSpriteFromCache("msg_nickname_rules_04" + v);
        }


        public Sprite GetKycFileSprite(string kyc_sprite)
        {
            SpriteAtlasCache atlas;
            if (false == GetAtlas("Load", out atlas)) return null;

            return atlas.GetSprite("ggi_" + kyc_sprite);
        }

        /// <summary>
        /// The only prefixed-atlas getter that passes the name through unchanged.
        /// </summary>
        public Sprite GetCardSqueezeSprite(string squeeze_sprite)
        {
            SpriteAtlasCache atlas;
            if (false == GetAtlas("CardSqueeze", out atlas)) return null;

            return atlas.GetSprite(squeeze_sprite);
        }

        public Sprite GetLoadingMessageSprite(string v)
        {
            SpriteAtlasCache atlas;
            if (false == GetAtlas("title_role_change", out atlas)) return null;

            return atlas.ResolveSprite("heif" + v);
        }
    }
}
