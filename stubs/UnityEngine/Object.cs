// Stand-in for Unity (UnityEngine): Object with Unity's null semantics for destroyed objects.
using System;
using System.Collections.Generic;
using System.Threading;
using UnityEngine.SceneManagement;
using UnityEngine.StandIn;

namespace UnityEngine
{
    /// <summary>
    /// Keeps an instance ID and a destroyed flag on each object, so == and the bool conversion
    /// treat destroyed objects as null. Destroying, cloning and finding objects are passed on to
    /// Lifecycle and Cloner.
    /// </summary>
    [Flags]
    public enum HideFlags
    {
        None = 0,
        HideInHierarchy = 1,
        HideInInspector = 2,
        DontSaveInEditor = 4,
        NotEditable = 8,
        DontSaveInBuild = 16,
        DontUnloadUnusedAsset = 32,
        DontSave = 52,
        HideAndDontSave = 61
    }

    public enum FindObjectsSortMode
    {
        None,
        InstanceID
    }

    public enum FindObjectsInactive
    {
        Exclude,
        Include
    }

    public class Object
    {
        private static int s_NextId;
        private readonly int m_InstanceID = Interlocked.Increment(ref s_NextId);
        internal bool m_Destroyed;
        private string m_Name = "";

        public virtual string name
        {
            get { return m_Name; }
            set { m_Name = value ?? ""; }
        }

        public HideFlags hideFlags { get; set; }

        public int GetInstanceID() => m_InstanceID;

        public override int GetHashCode() => m_InstanceID;

        public override bool Equals(object other) => other is Object o ? this == o : other == null && !IsAlive(this);

        public override string ToString() => IsAlive(this) ? name + " (" + GetType().FullName + ")" : "null";

        internal static bool IsAlive(Object o) => (object)o != null && !o.m_Destroyed;

        public static bool operator ==(Object x, Object y)
        {
            bool xAlive = IsAlive(x), yAlive = IsAlive(y);
            if (!xAlive || !yAlive)
            {
                return !xAlive && !yAlive;
            }
            return ReferenceEquals(x, y);
        }

        public static bool operator !=(Object x, Object y) => !(x == y);

        public static implicit operator bool(Object exists) => IsAlive(exists);

        public static void Destroy(Object obj) => Destroy(obj, 0f);

        public static void Destroy(Object obj, float t)
        {
            if (IsAlive(obj))
            {
                Lifecycle.ScheduleDestroy(obj, t);
            }
        }

        public static void DestroyImmediate(Object obj) => DestroyImmediate(obj, false);

        /// <summary>
        /// allowDestroyingAssets is ignored here, unlike Unity, which refuses to destroy assets
        /// unless it is true.
        /// </summary>
        public static void DestroyImmediate(Object obj, bool allowDestroyingAssets)
        {
            if (IsAlive(obj))
            {
                Lifecycle.DestroyNow(obj);
            }
        }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target as Component)?.gameObject;
            if (IsAlive(go))
            {
                go.transform.root.gameObject.MoveToScene(SceneManager.DontDestroyOnLoadHandle);
            }
        }

        public static T Instantiate<T>(T original) where T : Object => (T)Cloner.Instantiate(original, null, false, null, null);
        public static T Instantiate<T>(T original, Transform parent) where T : Object => (T)Cloner.Instantiate(original, parent, false, null, null);
        public static T Instantiate<T>(T original, Transform parent, bool worldPositionStays) where T : Object => (T)Cloner.Instantiate(original, parent, worldPositionStays, null, null);
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object => (T)Cloner.Instantiate(original, null, false, position, rotation);
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object => (T)Cloner.Instantiate(original, parent, false, position, rotation);
        public static Object Instantiate(Object original) => Cloner.Instantiate(original, null, false, null, null);
        public static Object Instantiate(Object original, Transform parent) => Cloner.Instantiate(original, parent, false, null, null);
        public static Object Instantiate(Object original, Transform parent, bool instantiateInWorldSpace) => Cloner.Instantiate(original, parent, instantiateInWorldSpace, null, null);
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) => Cloner.Instantiate(original, null, false, position, rotation);
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation, Transform parent) => Cloner.Instantiate(original, parent, false, position, rotation);

        public static T FindObjectOfType<T>() where T : Object => (T)FindObjectOfType(typeof(T), false);
        public static T FindObjectOfType<T>(bool includeInactive) where T : Object => (T)FindObjectOfType(typeof(T), includeInactive);
        public static Object FindObjectOfType(Type type) => FindObjectOfType(type, false);
        public static T FindFirstObjectByType<T>() where T : Object => (T)FindObjectOfType(typeof(T), false);
        public static T FindAnyObjectByType<T>() where T : Object => (T)FindObjectOfType(typeof(T), false);

        public static Object FindObjectOfType(Type type, bool includeInactive)
        {
            foreach (Object o in Lifecycle.FindAll(type, includeInactive))
            {
                return o;
            }
            return null;
        }

        public static T[] FindObjectsOfType<T>() where T : Object => FindObjectsOfType<T>(false);

        public static T[] FindObjectsOfType<T>(bool includeInactive) where T : Object
        {
            List<T> list = new List<T>();
            foreach (Object o in Lifecycle.FindAll(typeof(T), includeInactive))
            {
                list.Add((T)o);
            }
            return list.ToArray();
        }

        /// <summary>
        /// sortMode is ignored, so the order is whatever Lifecycle.FindAll yields, unlike Unity,
        /// which sorts by instance ID when InstanceID is requested.
        /// </summary>
        public static T[] FindObjectsByType<T>(FindObjectsSortMode sortMode) where T : Object => FindObjectsOfType<T>(false);

        public static T[] FindObjectsByType<T>(FindObjectsInactive findObjectsInactive, FindObjectsSortMode sortMode) where T : Object
        {
            return FindObjectsOfType<T>(findObjectsInactive == FindObjectsInactive.Include);
        }

        public static Object[] FindObjectsOfType(Type type) => new List<Object>(Lifecycle.FindAll(type, false)).ToArray();
    }
}
