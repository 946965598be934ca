// Stand-in for Unity (UnityEngine): GameObject holding its components, hierarchy, active state, name and tag.
using System;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine.StandIn;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> m_Components = new List<Component>();
        internal bool m_ActiveSelf = true;
        internal bool m_Building;
        internal int m_SceneHandle;
        private string m_Tag = "Untagged";

        public GameObject()
            : this("New Game Object")
        {
        }

        public GameObject(string name)
        {
            base.name = name;
            m_SceneHandle = SceneManager.ActiveHandle;
            AddComponentRaw(typeof(Transform));
            Lifecycle.Register(this);
        }

        public GameObject(string name, params Type[] components)
            : this(name)
        {
            foreach (Type t in components)
            {
                AddComponent(t);
            }
        }

        internal GameObject(string name, bool building)
            : this(name)
        {
            m_Building = building;
        }

        public override string name
        {
            get { return base.name; }
            set { base.name = value; }
        }

        public Transform transform => m_Components.Count > 0 ? (Transform)m_Components[0] : null;
        public GameObject gameObject => this;
        public bool activeSelf => m_ActiveSelf;
        public bool activeInHierarchy
        {
            get
            {
                for (Transform t = transform; t != null; t = t.m_Parent)
                {
                    GameObject go = t.m_GameObject;
                    if (!go.m_ActiveSelf || go.m_Building || go.m_Destroyed)
                    {
                        return false;
                    }
                }
                return true;
            }
        }

        internal bool activeForSearch
        {
            get
            {
                for (Transform t = transform; t != null; t = t.m_Parent)
                {
                    if (!t.m_GameObject.m_ActiveSelf || t.m_GameObject.m_Destroyed)
                    {
                        return false;
                    }
                }
                return true;
            }
        }

        public bool active
        {
            get { return activeInHierarchy; }
            set { SetActive(value); }
        }

        /// <summary>
        /// Any int is kept; Unity accepts only layers 0 to 31 and logs an error for others.
        /// </summary>
        public int layer { get; set; }
        public bool isStatic { get; set; }

        public string tag
        {
            get { return m_Tag; }
            // Any non-empty string becomes the tag and null or empty gives Untagged; Unity throws
            // for a tag that is not defined in the project.
            set { m_Tag = string.IsNullOrEmpty(value) ? "Untagged" : value; }
        }

        public Scene scene => new Scene(transform.root.gameObject.m_SceneHandle);

        public bool CompareTag(string tag) => m_Tag == tag;

        public void SetActive(bool value)
        {
            if (m_ActiveSelf == value)
            {
                return;
            }
            bool was = activeInHierarchy;
            m_ActiveSelf = value;
            bool now = activeInHierarchy;
            if (!was && now)
            {
                Lifecycle.Activate(this);
            }
            else if (was && !now)
            {
                Lifecycle.Deactivate(this);
            }
        }

        internal void MoveToScene(int handle)
        {
            m_SceneHandle = handle;
        }

        internal Component AddComponentRaw(Type type)
        {
            GameObject previous = Component.s_Constructing;
            Component.s_Constructing = this;
            Component c;
            try
            {
                c = (Component)Activator.CreateInstance(type, true);
            }
            finally
            {
                Component.s_Constructing = previous;
            }
            c.m_GameObject = this;
            m_Components.Add(c);
            if (c is MonoBehaviour mb)
            {
                Serialized.InitEmpty(mb);
                Lifecycle.Register(mb);
            }
            return c;
        }

        internal void ReplaceTransform(RectTransform rt)
        {
            Transform old = transform;
            rt.CopyFrom(old);
            m_Components[0] = rt;
            old.m_Destroyed = true;
        }

        internal Component AddComponentSilently(Type type)
        {
            if (type == typeof(Transform))
            {
                return transform;
            }
            if (type == typeof(RectTransform))
            {
                if (transform is RectTransform existing)
                {
                    return existing;
                }
                GameObject previous = Component.s_Constructing;
                Component.s_Constructing = this;
                RectTransform rt;
                try
                {
                    rt = new RectTransform();
                }
                finally
                {
                    Component.s_Constructing = previous;
                }
                rt.m_GameObject = this;
                ReplaceTransform(rt);
                return rt;
            }
            if (type.IsAbstract || !typeof(Component).IsAssignableFrom(type))
            {
                Debug.LogError("Cannot add component of type " + type.Name);
                return null;
            }
            if (type.IsDefined(typeof(DisallowMultipleComponent), true) && GetComponent(type) != null)
            {
                Debug.LogError("Can't add component '" + type.Name + "' to " + name + " because such a component is already added to the game object!");
                return null;
            }
            foreach (RequireComponent req in (RequireComponent[])type.GetCustomAttributes(typeof(RequireComponent), true))
            {
                foreach (Type rt in new[] { req.m_Type0, req.m_Type1, req.m_Type2 })
                {
                    if (rt != null && GetComponent(rt) == null && !rt.IsAbstract)
                    {
                        AddComponentSilently(rt);
                    }
                }
            }
            return AddComponentRaw(type);
        }

        public Component AddComponent(Type componentType)
        {
            int before = m_Components.Count;
            Component c = AddComponentSilently(componentType);
            if (c != null && activeInHierarchy)
            {
                for (int i = before; i < m_Components.Count; i++)
                {
                    Lifecycle.Activate(m_Components[i]);
                }
            }
            return c;
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public T GetComponent<T>()
        {
            foreach (Component c in m_Components)
            {
                if (c is T t && !c.m_Destroyed)
                {
                    return t;
                }
            }
            return default(T);
        }

        public Component GetComponent(Type type)
        {
            foreach (Component c in m_Components)
            {
                if (type.IsInstanceOfType(c) && !c.m_Destroyed)
                {
                    return c;
                }
            }
            return null;
        }

        public Component GetComponent(string type)
        {
            foreach (Component c in m_Components)
            {
                if ((c.GetType().Name == type || c.GetType().FullName == type) && !c.m_Destroyed)
                {
                    return c;
                }
            }
            return null;
        }

        public bool TryGetComponent<T>(out T component)
        {
            component = GetComponent<T>();
            return component != null;
        }

        public bool TryGetComponent(Type type, out Component component)
        {
            component = GetComponent(type);
            return component != null;
        }

        public T[] GetComponents<T>()
        {
            List<T> list = new List<T>();
            GetComponents(list);
            return list.ToArray();
        }

        public void GetComponents<T>(List<T> results)
        {
            results.Clear();
            foreach (Component c in m_Components)
            {
                if (c is T t && !c.m_Destroyed)
                {
                    results.Add(t);
                }
            }
        }

        public Component[] GetComponents(Type type)
        {
            List<Component> list = new List<Component>();
            foreach (Component c in m_Components)
            {
                if (type.IsInstanceOfType(c) && !c.m_Destroyed)
                {
                    list.Add(c);
                }
            }
            return list.ToArray();
        }

        public T GetComponentInChildren<T>() => GetComponentInChildren<T>(false);

        public T GetComponentInChildren<T>(bool includeInactive)
        {
            List<T> list = new List<T>();
            Collect(this, includeInactive, list, true);
            return list.Count > 0 ? list[0] : default(T);
        }

        public Component GetComponentInChildren(Type type) => GetComponentInChildren(type, false);

        public Component GetComponentInChildren(Type type, bool includeInactive)
        {
            foreach (Component c in GetComponentsInChildren(type, includeInactive))
            {
                return c;
            }
            return null;
        }

        public T[] GetComponentsInChildren<T>() => GetComponentsInChildren<T>(false);

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            List<T> list = new List<T>();
            Collect(this, includeInactive, list, false);
            return list.ToArray();
        }

        public void GetComponentsInChildren<T>(List<T> results) => GetComponentsInChildren(false, results);

        public void GetComponentsInChildren<T>(bool includeInactive, List<T> results)
        {
            results.Clear();
            Collect(this, includeInactive, results, false);
        }

        public Component[] GetComponentsInChildren(Type type, bool includeInactive = false)
        {
            List<Component> list = new List<Component>();
            Collect(this, includeInactive, list, false);
            return list.FindAll(type.IsInstanceOfType).ToArray();
        }

        private static bool Collect<T>(GameObject go, bool includeInactive, List<T> list, bool first)
        {
            if (!includeInactive && !go.activeForSearch)
            {
                return false;
            }
            foreach (Component c in go.m_Components)
            {
                if (c is T t && !c.m_Destroyed)
                {
                    list.Add(t);
                    if (first)
                    {
                        return true;
                    }
                }
            }
            foreach (Transform child in go.transform.m_Children)
            {
                if (Collect(child.m_GameObject, includeInactive, list, first) && first)
                {
                    return true;
                }
            }
            return false;
        }

        public T GetComponentInParent<T>() => GetComponentInParent<T>(false);

        public T GetComponentInParent<T>(bool includeInactive)
        {
            for (Transform t = transform; t != null; t = t.m_Parent)
            {
                if (includeInactive || t.m_GameObject.activeForSearch)
                {
                    T c = t.m_GameObject.GetComponent<T>();
                    if (c != null)
                    {
                        return c;
                    }
                }
            }
            return default(T);
        }

        public Component GetComponentInParent(Type type) => GetComponentInParent(type, false);

        public Component GetComponentInParent(Type type, bool includeInactive)
        {
            for (Transform t = transform; t != null; t = t.m_Parent)
            {
                if (includeInactive || t.m_GameObject.activeForSearch)
                {
                    Component c = t.m_GameObject.GetComponent(type);
                    if (c != null)
                    {
                        return c;
                    }
                }
            }
            return null;
        }

        public T[] GetComponentsInParent<T>() => GetComponentsInParent<T>(false);

        public T[] GetComponentsInParent<T>(bool includeInactive)
        {
            List<T> list = new List<T>();
            GetComponentsInParent(includeInactive, list);
            return list.ToArray();
        }

        public void GetComponentsInParent<T>(bool includeInactive, List<T> results)
        {
            results.Clear();
            for (Transform t = transform; t != null; t = t.m_Parent)
            {
                if (includeInactive || t.m_GameObject.activeForSearch)
                {
                    foreach (Component c in t.m_GameObject.m_Components)
                    {
                        if (c is T x && !c.m_Destroyed)
                        {
                            results.Add(x);
                        }
                    }
                }
            }
        }

        public void SendMessage(string methodName) => SendMessage(methodName, null, SendMessageOptions.RequireReceiver);
        public void SendMessage(string methodName, object value) => SendMessage(methodName, value, SendMessageOptions.RequireReceiver);
        public void SendMessage(string methodName, SendMessageOptions options) => SendMessage(methodName, null, options);

        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            bool found = false;
            foreach (Component c in m_Components.ToArray())
            {
                if (c is MonoBehaviour mb && !c.m_Destroyed)
                {
                    found |= Messages.Send(mb, methodName, value);
                }
            }
            if (!found && options == SendMessageOptions.RequireReceiver)
            {
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
            }
        }

        public void BroadcastMessage(string methodName, object parameter = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            // The options argument is ignored, so a broadcast that nobody receives stays silent;
            // Unity logs an error then when RequireReceiver, the default, is passed.
            SendMessage(methodName, parameter, SendMessageOptions.DontRequireReceiver);
            foreach (Transform child in transform.m_Children.ToArray())
            {
                if (child.m_GameObject.activeInHierarchy)
                {
                    child.m_GameObject.BroadcastMessage(methodName, parameter, SendMessageOptions.DontRequireReceiver);
                }
            }
        }

        public static GameObject Find(string name)
        {
            if (name.Contains("/"))
            {
                string path = name.TrimStart('/');
                int slash = path.IndexOf('/');
                string rootName = slash < 0 ? path : path.Substring(0, slash);
                foreach (GameObject go in Lifecycle.AllGameObjects())
                {
                    if (go.transform.m_Parent == null && go.name == rootName && go.activeInHierarchy)
                    {
                        if (slash < 0)
                        {
                            return go;
                        }
                        Transform t = go.transform.Find(path.Substring(slash + 1));
                        if (t != null && t.gameObject.activeInHierarchy)
                        {
                            return t.gameObject;
                        }
                    }
                }
                return null;
            }
            foreach (GameObject go in Lifecycle.AllGameObjects())
            {
                if (go.name == name && go.activeInHierarchy)
                {
                    return go;
                }
            }
            return null;
        }

        public static GameObject FindWithTag(string tag) => FindGameObjectWithTag(tag);

        public static GameObject FindGameObjectWithTag(string tag)
        {
            foreach (GameObject go in Lifecycle.AllGameObjects())
            {
                if (go.m_Tag == tag && go.activeInHierarchy)
                {
                    return go;
                }
            }
            return null;
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            List<GameObject> list = new List<GameObject>();
            foreach (GameObject go in Lifecycle.AllGameObjects())
            {
                if (go.m_Tag == tag && go.activeInHierarchy)
                {
                    list.Add(go);
                }
            }
            return list.ToArray();
        }
    }
}
