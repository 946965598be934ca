// Stand-in for Unity (UnityEngine): Resources read from a folder; a missing asset is a blank placeholder of the asked type (a missing TextAsset is null, as in Unity).
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine.StandIn;

namespace UnityEngine
{
    public static class Resources
    {
        private static readonly Dictionary<string, Object> s_Cache = new Dictionary<string, Object>();
        private static readonly string[] s_TextExtensions = { ".txt", ".json", ".csv", ".bytes", ".xml", ".html", ".htm", ".yaml", ".yml", ".fnt" };
        private static readonly string[] s_ImageExtensions = { ".png", ".jpg", ".jpeg" };

        // The Resources folder: UNITY_RESOURCES_PATH, else Resources under Application.dataPath.
        public static string Folder => Environment.GetEnvironmentVariable("UNITY_RESOURCES_PATH") ?? Path.Combine(Application.dataPath, "Resources");

        private static readonly Dictionary<string, Type[]> s_Prefabs = new Dictionary<string, Type[]>();

        // A prefab the start names by its path (prefab files are not written): an asset object holding these behaviours.
        public static void RegisterPrefab(string path, params Type[] components)
        {
            s_Prefabs[path] = components;
        }

        private static readonly Dictionary<string, Action<GameObject>> s_Built = new Dictionary<string, Action<GameObject>>();

        // built: what the prefab holds beyond blanks (the start's values), given to it once it is built.
        public static void RegisterPrefab(string path, Type[] components, Action<GameObject> built)
        {
            s_Prefabs[path] = components;
            s_Built[path] = built;
        }

        internal static Type[] RegisteredComponents(string path) => s_Prefabs[path];

        internal static void Built(string path, GameObject prefab)
        {
            if (s_Built.TryGetValue(path, out Action<GameObject> values))
            {
                values?.Invoke(prefab);
            }
        }

        public static T Load<T>(string path) where T : Object => (T)Load(path, typeof(T));

        public static Object Load(string path) => Load(path, typeof(Object));

        public static Object Load(string path, Type systemTypeInstance)
        {
            string key = systemTypeInstance.FullName + ":" + path;
            if (s_Cache.TryGetValue(key, out Object cached) && cached != null)
            {
                return cached;
            }
            Object asset = FromFile(path, systemTypeInstance) ?? Registered(path, systemTypeInstance) ?? Placeholder(path, systemTypeInstance);
            if (asset != null)
            {
                s_Cache[key] = asset;
            }
            return asset;
        }

        /// <summary>
        /// Only the cache entries that hold this exact object are removed, so the next Load of that
        /// path builds a new object, while the unloaded object itself stays usable; Unity instead
        /// frees the asset's memory.
        /// </summary>
        public static void UnloadAsset(Object assetToUnload)
        {
            foreach (KeyValuePair<string, Object> kv in new List<KeyValuePair<string, Object>>(s_Cache))
            {
                if ((object)kv.Value == assetToUnload)
                {
                    s_Cache.Remove(kv.Key);
                }
            }
        }

        public static AsyncOperation UnloadUnusedAssets()
        {
            // Nothing is unloaded here, and the cache keeps every asset, unlike Unity, which frees
            // assets that are no longer referenced; the returned operation is only completed
            // through Player.Post.
            AsyncOperation op = new AsyncOperation();
            Player.Post(op.Complete);
            return op;
        }

        private static string FindFile(string path, string[] extensions)
        {
            string basePath = Path.Combine(Folder, path);
            foreach (string ext in extensions)
            {
                if (File.Exists(basePath + ext))
                {
                    return basePath + ext;
                }
            }
            return null;
        }

        private static Object FromFile(string path, Type type)
        {
            string name = Path.GetFileName(path);
            if (typeof(ScriptableObject).IsAssignableFrom(type))
            {
                // An asset's serialized fields as JsonUtility writes them; what the file leaves out stays blank.
                string file = FindFile(path, new[] { ".json" });
                if (file != null)
                {
                    Object asset = Placeholder(path, type);
                    JsonUtility.FromJsonOverwrite(File.ReadAllText(file), asset);
                    return asset;
                }
            }
            if (type.IsAssignableFrom(typeof(TextAsset)))
            {
                string file = FindFile(path, s_TextExtensions);
                if (file != null)
                {
                    return new TextAsset(File.ReadAllBytes(file)) { name = name };
                }
            }
            if (type.IsAssignableFrom(typeof(Texture2D)) || type == typeof(Sprite))
            {
                string file = FindFile(path, s_ImageExtensions);
                if (file != null)
                {
                    Texture2D tex = new Texture2D(2, 2) { name = name };
                    tex.LoadImage(File.ReadAllBytes(file));
                    if (type == typeof(Sprite))
                    {
                        Sprite s = Sprite.Create(tex, new Rect(0f, 0f, tex.width, tex.height), new Vector2(0.5f, 0.5f));
                        s.name = name;
                        return s;
                    }
                    return tex;
                }
            }
            return null;
        }

        private static Object Registered(string path, Type type)
        {
            if (!s_Prefabs.TryGetValue(path, out Type[] components) || !(type == typeof(Object) || type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type)))
            {
                return null;
            }
            string key = typeof(GameObject).FullName + ":" + path;
            GameObject prefab = s_Cache.TryGetValue(key, out Object built) && built != null ? (GameObject)built : null;
            if (prefab == null)
            {
                s_Cache[key] = prefab = Assets.NewPrefab(Path.GetFileName(path));
                SceneFiller.AddFilled(prefab, components);
                Built(path, prefab);
            }
            return typeof(Component).IsAssignableFrom(type) ? (Object)prefab.GetComponent(type) : prefab;
        }

        // What a missing asset gives: null for a text asset, as Unity gives; else a blank of the asked type; a prefab asked as a component type is an asset object holding that component.
        private static Object Placeholder(string path, Type type)
        {
            string name = Path.GetFileName(path);
            if (type == typeof(TextAsset))
            {
                return null;
            }
            if (type == typeof(Object))
            {
                // Unity's Resources.Load returns null here without logging; this stub also logs a
                // warning before it returns null.
                Debug.LogWarning("Resources.Load: no asset at '" + path + "'");
                return null;
            }
            if (type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type))
            {
                if (type.IsAbstract && type != typeof(Component))
                {
                    return null;
                }
                GameObject prefab = Assets.NewPrefab(name);
                if (type == typeof(GameObject))
                {
                    return prefab;
                }
                Component c = prefab.AddComponentSilently(type);
                if (c != null)
                {
                    SceneFiller.Fill(c);
                }
                return c;
            }
            Object blank = Assets.Blank(type, name);
            if (blank is ScriptableObject)
            {
                SceneFiller.FillAsset(blank);
            }
            return blank;
        }
    }
}
