// Stand-in for Unity (UnityEngine.SceneManagement): scenes from the table the start fills; a scene is its root behaviours.
using System;
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine.StandIn;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode
    {
        Single,
        Additive
    }

    public enum UnloadSceneOptions
    {
        None,
        UnloadAllEmbeddedSceneObjects
    }

    public struct Scene : IEquatable<Scene>
    {
        private readonly int m_Handle;

        internal Scene(int handle)
        {
            m_Handle = handle;
        }

        public int handle => m_Handle;
        public string name => SceneManager.NameOf(m_Handle);
        /// <summary>
        /// The folder is always Assets/Scenes here, whatever the scene, while Unity gives the
        /// scene's real asset path.
        /// </summary>
        public string path => "Assets/Scenes/" + name + ".unity";
        public int buildIndex => SceneManager.BuildIndexOf(m_Handle);
        public bool isLoaded => SceneManager.IsLoaded(m_Handle);
        public bool IsValid() => m_Handle != 0;
        public int rootCount => GetRootGameObjects().Length;

        public GameObject[] GetRootGameObjects()
        {
            List<GameObject> list = new List<GameObject>();
            GetRootGameObjects(list);
            return list.ToArray();
        }

        /// <summary>
        /// If the scene is not loaded or not valid, this stub clears the list and leaves it empty,
        /// while Unity throws an ArgumentException.
        /// </summary>
        public void GetRootGameObjects(List<GameObject> rootGameObjects)
        {
            rootGameObjects.Clear();
            foreach (GameObject go in Lifecycle.AllGameObjects())
            {
                if (go.transform.m_Parent == null && go.m_SceneHandle == m_Handle)
                {
                    rootGameObjects.Add(go);
                }
            }
        }

        public static bool operator ==(Scene a, Scene b) => a.m_Handle == b.m_Handle;
        public static bool operator !=(Scene a, Scene b) => a.m_Handle != b.m_Handle;
        public bool Equals(Scene other) => m_Handle == other.m_Handle;
        public override bool Equals(object obj) => obj is Scene s && Equals(s);
        public override int GetHashCode() => m_Handle;
    }

    public static class SceneManager
    {
        internal const int DontDestroyOnLoadHandle = -1;
        private const int UntitledHandle = 1;
        private static readonly List<string> s_Names = new List<string>();
        private static readonly List<Type[][]> s_Roots = new List<Type[][]>();
        private static readonly List<KeyValuePair<int, int>> s_Loaded = new List<KeyValuePair<int, int>> { new KeyValuePair<int, int>(UntitledHandle, -1) };
        private static readonly List<Action> s_Pending = new List<Action>();
        private static int s_NextHandle = UntitledHandle + 1;
        private static bool s_Loading;

        internal static int ActiveHandle { get; private set; } = UntitledHandle;

        public static event UnityAction<Scene, LoadSceneMode> sceneLoaded;
        public static event UnityAction<Scene> sceneUnloaded;
        public static event UnityAction<Scene, Scene> activeSceneChanged;

        public static int sceneCount => s_Loaded.Count;
        public static int sceneCountInBuildSettings => s_Names.Count;

        // rootObjects: the components of each root object of the scene.
        internal static void Register(string name, Type[][] rootObjects)
        {
            int i = s_Names.IndexOf(name);
            if (i >= 0)
            {
                s_Roots[i] = rootObjects ?? new Type[0][];
                return;
            }
            s_Names.Add(name);
            s_Roots.Add(rootObjects ?? new Type[0][]);
        }

        internal static string NameOf(int handle)
        {
            if (handle == DontDestroyOnLoadHandle)
            {
                return "DontDestroyOnLoad";
            }
            int index = BuildIndexOf(handle);
            return index >= 0 ? s_Names[index] : "";
        }

        internal static int BuildIndexOf(int handle)
        {
            foreach (KeyValuePair<int, int> s in s_Loaded)
            {
                if (s.Key == handle)
                {
                    return s.Value;
                }
            }
            return -1;
        }

        internal static bool IsLoaded(int handle) => handle == DontDestroyOnLoadHandle || s_Loaded.Exists(s => s.Key == handle);

        public static Scene GetActiveScene() => new Scene(ActiveHandle);

        public static bool SetActiveScene(Scene scene)
        {
            if (!s_Loaded.Exists(s => s.Key == scene.handle))
            {
                return false;
            }
            Scene old = GetActiveScene();
            ActiveHandle = scene.handle;
            activeSceneChanged?.Invoke(old, scene);
            return true;
        }

        public static Scene GetSceneAt(int index) => new Scene(s_Loaded[index].Key);

        public static Scene GetSceneByName(string name)
        {
            foreach (KeyValuePair<int, int> s in s_Loaded)
            {
                if (s.Value >= 0 && s_Names[s.Value] == name)
                {
                    return new Scene(s.Key);
                }
            }
            return new Scene(0);
        }

        public static Scene GetSceneByBuildIndex(int buildIndex)
        {
            foreach (KeyValuePair<int, int> s in s_Loaded)
            {
                if (s.Value == buildIndex)
                {
                    return new Scene(s.Key);
                }
            }
            return new Scene(0);
        }

        /// <summary>
        /// Any object is accepted here, and its whole root hierarchy moves. Unity only moves root
        /// objects and rejects a child object.
        /// </summary>
        public static void MoveGameObjectToScene(GameObject go, Scene scene)
        {
            go.transform.root.gameObject.MoveToScene(scene.handle);
        }

        private static int IndexOf(string sceneName)
        {
            int i = s_Names.IndexOf(sceneName);
            if (i < 0)
            {
                i = s_Names.FindIndex(n => n.EndsWith("/" + sceneName, StringComparison.Ordinal) || sceneName.EndsWith("/" + n + ".unity", StringComparison.Ordinal));
            }
            return i;
        }

        public static void LoadScene(string sceneName) => LoadScene(IndexOf(sceneName), LoadSceneMode.Single, sceneName);
        public static void LoadScene(string sceneName, LoadSceneMode mode) => LoadScene(IndexOf(sceneName), mode, sceneName);
        public static void LoadScene(int sceneBuildIndex) => LoadScene(sceneBuildIndex, LoadSceneMode.Single, null);
        public static void LoadScene(int sceneBuildIndex, LoadSceneMode mode) => LoadScene(sceneBuildIndex, mode, null);

        private static void LoadScene(int index, LoadSceneMode mode, string asked)
        {
            if (!CheckIndex(index, asked))
            {
                return;
            }
            // A load asked in a frame, or by a behaviour of a scene being loaded, comes at the next frame.
            if (Player.InFrame || s_Loading)
            {
                s_Pending.Add(() => Load(index, mode));
            }
            else
            {
                // Outside a frame, and when no load is running, the scene loads before LoadScene
                // returns. Unity always finishes a LoadScene in the next frame.
                s_Loading = true;
                try
                {
                    Load(index, mode);
                }
                finally
                {
                    s_Loading = false;
                }
            }
        }

        public static AsyncOperation LoadSceneAsync(string sceneName) => LoadSceneAsync(IndexOf(sceneName), LoadSceneMode.Single, sceneName);
        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode) => LoadSceneAsync(IndexOf(sceneName), mode, sceneName);
        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex) => LoadSceneAsync(sceneBuildIndex, LoadSceneMode.Single, null);
        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex, LoadSceneMode mode) => LoadSceneAsync(sceneBuildIndex, mode, null);

        private static AsyncOperation LoadSceneAsync(int index, LoadSceneMode mode, string asked)
        {
            if (!CheckIndex(index, asked))
            {
                return null;
            }
            AsyncOperation op = new AsyncOperation();
            // Progress is 0.9 from the start here, while in Unity it rises from 0 as the scene
            // loads.
            op.progress = 0.9f;
            Action step = null;
            step = () =>
            {
                if (!op.allowSceneActivation)
                {
                    s_Pending.Add(step);
                    return;
                }
                Load(index, mode);
                op.Complete();
            };
            s_Pending.Add(step);
            return op;
        }

        public static AsyncOperation UnloadSceneAsync(Scene scene) => Unload(scene.handle);
        public static AsyncOperation UnloadSceneAsync(string sceneName) => Unload(GetSceneByName(sceneName).handle);
        public static AsyncOperation UnloadSceneAsync(int sceneBuildIndex) => Unload(GetSceneByBuildIndex(sceneBuildIndex).handle);
        /// <summary>
        /// The options argument is ignored here, so UnloadAllEmbeddedSceneObjects has no effect,
        /// unlike in Unity.
        /// </summary>
        public static AsyncOperation UnloadSceneAsync(Scene scene, UnloadSceneOptions options) => Unload(scene.handle);

        private static AsyncOperation Unload(int handle)
        {
            if (!s_Loaded.Exists(s => s.Key == handle) || s_Loaded.Count < 2)
            {
                return null;
            }
            AsyncOperation op = new AsyncOperation();
            s_Pending.Add(() =>
            {
                UnloadNow(handle);
                op.Complete();
            });
            return op;
        }

        private static bool CheckIndex(int index, string asked)
        {
            if (index >= 0 && index < s_Names.Count)
            {
                return true;
            }
            Debug.LogError("Scene '" + (asked ?? index.ToString()) + "' couldn't be loaded because it has not been added to the build settings or the AssetBundle has not been loaded.");
            return false;
        }

        internal static void ProcessPending()
        {
            if (s_Pending.Count == 0)
            {
                return;
            }
            Action[] batch = s_Pending.ToArray();
            s_Pending.Clear();
            foreach (Action a in batch)
            {
                a();
            }
        }

        private static void UnloadNow(int handle)
        {
            foreach (GameObject go in new Scene(handle).GetRootGameObjects())
            {
                Lifecycle.DestroyNow(go);
            }
            s_Loaded.RemoveAll(s => s.Key == handle);
            sceneUnloaded?.Invoke(new Scene(handle));
            if (ActiveHandle == handle && s_Loaded.Count > 0)
            {
                ActiveHandle = s_Loaded[0].Key;
            }
        }

        private static void Load(int index, LoadSceneMode mode)
        {
            Scene old = GetActiveScene();
            int handle = s_NextHandle++;
            if (mode == LoadSceneMode.Single)
            {
                // Objects made before the first scene loads (RuntimeInitializeOnLoadMethod) go into that scene.
                foreach (GameObject go in new Scene(UntitledHandle).GetRootGameObjects())
                {
                    go.MoveToScene(handle);
                }
                foreach (KeyValuePair<int, int> s in s_Loaded.ToArray())
                {
                    UnloadNow(s.Key);
                }
            }
            s_Loaded.Add(new KeyValuePair<int, int>(handle, index));
            if (mode == LoadSceneMode.Single)
            {
                ActiveHandle = handle;
            }
            List<GameObject> roots = new List<GameObject>();
            List<Type[]> objects = new List<Type[]>(s_Roots[index]);
            objects.Sort((a, b) => Lifecycle.OrderOf(a[0]).CompareTo(Lifecycle.OrderOf(b[0])));
            foreach (Type[] types in objects)
            {
                GameObject go = new GameObject(types[0].Name, true);
                go.MoveToScene(handle);
                SceneFiller.AddFilled(go, types);
                roots.Add(go);
            }
            foreach (GameObject go in roots)
            {
                go.m_Building = false;
            }
            foreach (GameObject go in roots)
            {
                if (!go.m_Destroyed && go.activeInHierarchy)
                {
                    Lifecycle.Activate(go);
                }
            }
            Time.levelLoadTime = Time.time;
            sceneLoaded?.Invoke(new Scene(handle), mode);
            if (mode == LoadSceneMode.Single)
            {
                activeSceneChanged?.Invoke(old, new Scene(handle));
            }
        }
    }
}
