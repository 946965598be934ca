// Stand-in for Unity (UnityEngine and small modules): screen capture, graphics, quality settings, asset bundles, sprite atlases, pools, assertions, platform bridges.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine.StandIn;

namespace UnityEngine
{
    public class UnityException : Exception
    {
        public UnityException()
        {
        }

        public UnityException(string message)
            : base(message)
        {
        }

        public UnityException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }

    // Nothing is rendered, so a capture is a blank image of the screen's size.
    public static class ScreenCapture
    {
        public static Texture2D CaptureScreenshotAsTexture() => CaptureScreenshotAsTexture(1);

        public static Texture2D CaptureScreenshotAsTexture(int superSize)
        {
            int s = Math.Max(1, superSize);
            return new Texture2D(Screen.width * s, Screen.height * s, TextureFormat.RGB24, false);
        }

        public static void CaptureScreenshot(string filename) => CaptureScreenshot(filename, 1);

        public static void CaptureScreenshot(string filename, int superSize)
        {
            Texture2D tex = CaptureScreenshotAsTexture(superSize);
            Player.Post(() => File.WriteAllBytes(filename, tex.EncodeToPNG()));
        }
    }

    public static class Graphics
    {
        // A render texture holds no pixels.
        public static void Blit(Texture source, RenderTexture dest)
        {
        }

    }

    public static class QualitySettings
    {
        /// <summary>
        /// This is only a stored value, and setting it changes no frame timing. In Unity,
        /// vSyncCount makes rendering wait for the display's vertical blanks, and its starting
        /// value comes from the project's quality settings.
        /// </summary>
        public static int vSyncCount { get; set; } = 1;

    }

    // Screen space is world space on an overlay canvas (no camera); with a camera, its projection.
    public static class RectTransformUtility
    {
        public static Vector2 WorldToScreenPoint(Camera cam, Vector3 worldPoint)
        {
            return cam == null ? new Vector2(worldPoint.x, worldPoint.y) : (Vector2)cam.WorldToScreenPoint(worldPoint);
        }

    }

    // Unity's bundle format is not read: a bundle opened from a file holds blank assets under the names asked.
    public class AssetBundle : Object
    {
        private readonly Dictionary<string, Object> m_Loaded = new Dictionary<string, Object>();

        public static AssetBundle LoadFromFile(string path)
        {
            return File.Exists(path) ? new AssetBundle { name = Path.GetFileName(path) } : null;
        }

        public T LoadAsset<T>(string name) where T : Object => (T)LoadAsset(name, typeof(T));

        public Object LoadAsset(string name) => LoadAsset(name, typeof(Object));

        public Object LoadAsset(string name, Type type)
        {
            string key = type.FullName + ":" + name;
            if (!m_Loaded.TryGetValue(key, out Object o))
            {
                o = Assets.Blank(type, name);
                m_Loaded[key] = o;
            }
            return o;
        }

        // Sprites packed in Unity's bundle format can't be read out.
        public T[] LoadAllAssets<T>() where T : Object => new T[0];

        public void Unload(bool unloadAllLoadedObjects)
        {
            if (unloadAllLoadedObjects)
            {
                foreach (Object o in m_Loaded.Values)
                {
                    Destroy(o);
                }
            }
            m_Loaded.Clear();
            Destroy(this);
        }

    }

    public class AndroidJavaProxy
    {
        public readonly string javaInterface;

        public AndroidJavaProxy(string javaInterface)
        {
            this.javaInterface = javaInterface;
        }
    }
}

namespace UnityEngine.U2D
{
    // Sprites are not packed: each sprite asked for by name is a blank placeholder kept by the atlas.
    public class SpriteAtlas : Object
    {
        private readonly Dictionary<string, Sprite> m_Sprites = new Dictionary<string, Sprite>();

        public Sprite GetSprite(string name)
        {
            if (!m_Sprites.TryGetValue(name, out Sprite s))
            {
                s = Sprite.Blank(name);
                m_Sprites[name] = s;
            }
            return Instantiate(s);
        }

    }
}

namespace UnityEngine.Pool
{
    public interface IObjectPool<T> where T : class
    {
        int CountInactive { get; }
        T Get();
        PooledObject<T> Get(out T v);
        void Release(T element);
        void Clear();
    }

    public struct PooledObject<T> : IDisposable where T : class
    {
        private readonly T m_ToReturn;
        private readonly IObjectPool<T> m_Pool;

        internal PooledObject(T value, IObjectPool<T> pool)
        {
            m_ToReturn = value;
            m_Pool = pool;
        }

        void IDisposable.Dispose() => m_Pool.Release(m_ToReturn);
    }

    public class ObjectPool<T> : IObjectPool<T>, IDisposable where T : class
    {
        private readonly Stack<T> m_Stack;
        private readonly Func<T> m_CreateFunc;
        private readonly Action<T> m_ActionOnGet;
        private readonly Action<T> m_ActionOnRelease;
        private readonly Action<T> m_ActionOnDestroy;
        private readonly int m_MaxSize;
        private readonly bool m_CollectionCheck;

        public ObjectPool(Func<T> createFunc, Action<T> actionOnGet = null, Action<T> actionOnRelease = null, Action<T> actionOnDestroy = null, bool collectionCheck = true, int defaultCapacity = 10, int maxSize = 10000)
        {
            m_CreateFunc = createFunc ?? throw new ArgumentNullException(nameof(createFunc));
            m_ActionOnGet = actionOnGet;
            m_ActionOnRelease = actionOnRelease;
            m_ActionOnDestroy = actionOnDestroy;
            m_CollectionCheck = collectionCheck;
            // A maxSize of zero or less is accepted here, where Unity's constructor throws
            // ArgumentException. With maxSize 0, Release finds CountInactive 0 not below 0, so
            // every element goes to actionOnDestroy.
            m_MaxSize = maxSize;
            m_Stack = new Stack<T>(defaultCapacity);
        }

        public int CountInactive => m_Stack.Count;

        public T Get()
        {
            T element;
            if (m_Stack.Count == 0)
            {
                element = m_CreateFunc();
            }
            else
            {
                element = m_Stack.Pop();
            }
            m_ActionOnGet?.Invoke(element);
            return element;
        }

        public PooledObject<T> Get(out T v) => new PooledObject<T>(v = Get(), this);

        public void Release(T element)
        {
            if (m_CollectionCheck && m_Stack.Contains(element))
            {
                throw new InvalidOperationException("Trying to release an object that has already been released to the pool.");
            }
            m_ActionOnRelease?.Invoke(element);
            if (CountInactive < m_MaxSize)
            {
                m_Stack.Push(element);
            }
            else
            {
                m_ActionOnDestroy?.Invoke(element);
            }
        }

        public void Clear()
        {
            if (m_ActionOnDestroy != null)
            {
                foreach (T item in m_Stack)
                {
                    m_ActionOnDestroy(item);
                }
            }
            m_Stack.Clear();
        }

        public void Dispose() => Clear();
    }
}

namespace UnityEngine.Assertions
{
    public class AssertionException : Exception
    {
        public AssertionException(string message, string userMessage)
            : base(userMessage == null ? message : message + "\n" + userMessage)
        {
        }
    }

    // Failed assertions are logged, as in a player build.
    public static class Assert
    {
        private static void Fail(string message, string userMessage)
        {
            Debug.LogAssertion(new AssertionException(message, userMessage).Message);
        }

        public static void IsTrue(bool condition, string message = null)
        {
            if (!condition)
            {
                Fail("Value was False", message);
            }
        }

    }
}

namespace UnityEngine.Diagnostics
{
    public enum ForcedCrashCategory
    {
        AccessViolation,
        FatalError,
        Abort,
        PureVirtualFunction,
        MonoAbort
    }

    public static class Utils
    {
        public static void ForceCrash(ForcedCrashCategory crashCategory)
        {
            // Every category ends the process the same way, through Environment.FailFast. Unity
            // raises the kind of crash the category names, such as an access violation or an
            // abort.
            Environment.FailFast("ForceCrash: " + crashCategory);
        }

    }
}

namespace UnityEngine.Android
{
    // A Windows player has no Android permissions to grant.
    public struct Permission
    {
        public const string Camera = "android.permission.CAMERA";
        public const string ExternalStorageRead = "android.permission.READ_EXTERNAL_STORAGE";
        public const string ExternalStorageWrite = "android.permission.WRITE_EXTERNAL_STORAGE";

        public static bool HasUserAuthorizedPermission(string permission) => false;

    }
}

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        bool authenticated { get; }
        string userName { get; }
        string id { get; }
    }
}

namespace UnityEngine.Playables
{
    public enum PlayState
    {
        Paused,
        Playing
    }
}
