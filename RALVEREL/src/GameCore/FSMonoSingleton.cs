/*
 * Gives each MonoBehaviour type T one shared instance, found or created on first access. Instance
 * first searches the loaded scene for an existing T, and only when none exists does it build a new
 * GameObject carrying T and keep it across scene loads. Once applicationIsQuitting is set,
 * Instance returns null instead of creating anything.
 */
using UnityEngine;

namespace RALVEREL
{
    /// <summary>
    /// 싱글톤
    /// </summary>
    public class FSMonoSingleton<T> : MonoBehaviour where T : MonoBehaviour
    {
        protected static T _instance;
        private static object _lock = new object();
        public static bool applicationIsQuitting = false;

        /// <summary>
        /// Reads Instance only for its side effect, so the lookup or creation happens now rather
        /// than on first real use.
        /// </summary>
        public static void Preload() { var _ = Instance; }
	    /// <summary>
	    /// 인스턴스 반환
	    /// </summary>
	    public static T Instance
        {
            get
            {
                if (applicationIsQuitting)
                {
                    return null;
                }
                lock (_lock)
                {
                    if (_instance == null)
                    {
                        _instance = (T)FindObjectOfType(typeof(T));
                        // When several T objects exist, the first one found is returned as it is,
                        // with no new object created or kept across loads.
                        if (FindObjectsOfType(typeof(T)).Length > 1)
                        {
                            return _instance;
                        }
                        if (_instance == null)
                        {
                            var t = typeof(T);

                            GameObject go = new GameObject();
                            _instance = go.AddComponent<T>();
                            go.name = $"(singleton) {t}";
                            DontDestroyOnLoad(go);
                        }
                    }
                    return _instance;
                }
            }
        }

	    /// <summary>
	    /// 인스턴스 검사
	    /// </summary>
	    public static bool IsAssigned()
        {
            return _instance.IsValid();
        }

        public static bool IsAlive { get { return !applicationIsQuitting; } }

        public void SetInstanceName(string name)
        {
            if (_instance == null)
                return;
            _instance.name = name;
        }

        public void Terminate()
        {
            _instance = default(T);
            _lock = null;
        }
    }
}
