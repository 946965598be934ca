// Stand-in for Unity (UnityEngine): live objects, activation messages and end-of-frame destruction.
using System;
using System.Collections.Generic;

namespace UnityEngine.StandIn
{
    /// <summary>
    /// Keeps static lists of live GameObjects and behaviours, sends Awake, OnEnable, OnDisable and
    /// OnDestroy as objects are activated, deactivated, enabled, disabled or destroyed, and holds
    /// destroy requests in pending and timed queues until ProcessDestroys carries them out and
    /// prunes destroyed entries from both lists.
    /// </summary>
    internal static class Lifecycle
    {
        private static readonly List<GameObject> s_GameObjects = new List<GameObject>();
        private static readonly List<MonoBehaviour> s_Behaviours = new List<MonoBehaviour>();
        private static readonly List<Object> s_PendingDestroy = new List<Object>();
        private static readonly List<KeyValuePair<Object, float>> s_TimedDestroy = new List<KeyValuePair<Object, float>>();

        internal static void Register(GameObject go) => s_GameObjects.Add(go);
        private static readonly Dictionary<Type, int> s_Order = new Dictionary<Type, int>();

        // Script execution order: [DefaultExecutionOrder], then creation order.
        internal static int OrderOf(Type t)
        {
            if (!s_Order.TryGetValue(t, out int order))
            {
                object[] attrs = t.GetCustomAttributes(typeof(DefaultExecutionOrder), true);
                order = attrs.Length > 0 ? ((DefaultExecutionOrder)attrs[0]).order : 0;
                s_Order[t] = order;
            }
            return order;
        }

        internal static void Register(MonoBehaviour mb)
        {
            int order = OrderOf(mb.GetType());
            int i = s_Behaviours.Count;
            // The insert point only moves past strictly greater orders, so scripts with equal
            // order run in the order they were registered. Unity leaves the relative order of such
            // scripts unspecified. This stub also reads only [DefaultExecutionOrder] and ignores
            // the project's Script Execution Order settings, which Unity applies.
            while (i > 0 && OrderOf(s_Behaviours[i - 1].GetType()) > order)
            {
                i--;
            }
            s_Behaviours.Insert(i, mb);
        }

        internal static IEnumerable<GameObject> AllGameObjects()
        {
            foreach (GameObject go in s_GameObjects.ToArray())
            {
                if (!go.m_Destroyed)
                {
                    yield return go;
                }
            }
        }

        internal static MonoBehaviour[] Behaviours() => s_Behaviours.ToArray();

        internal static IEnumerable<Object> FindAll(Type type, bool includeInactive)
        {
            foreach (GameObject go in AllGameObjects())
            {
                if ((!includeInactive && !go.activeInHierarchy) || go.transform.root.m_GameObject.m_SceneHandle == 0)
                {
                    continue;
                }
                if (type.IsInstanceOfType(go))
                {
                    yield return go;
                    continue;
                }
                foreach (Component c in go.m_Components.ToArray())
                {
                    if (!c.m_Destroyed && type.IsInstanceOfType(c))
                    {
                        yield return c;
                    }
                }
            }
        }

        internal static void Activate(GameObject go)
        {
            foreach (Component c in go.m_Components.ToArray())
            {
                if (!go.activeInHierarchy)
                {
                    return;
                }
                Activate(c);
            }
            foreach (Transform child in go.transform.m_Children.ToArray())
            {
                if (child.m_GameObject.activeInHierarchy)
                {
                    Activate(child.m_GameObject);
                }
            }
        }

        internal static void Activate(Component c)
        {
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb == null || mb.m_Destroyed)
            {
                return;
            }
            if (!mb.m_Awoken)
            {
                mb.m_Awoken = true;
                Messages.Call(mb, "Awake");
            }
            if (!mb.m_Destroyed && mb.m_Enabled && !mb.m_OnEnableCalled && mb.m_GameObject.activeInHierarchy)
            {
                mb.m_OnEnableCalled = true;
                Messages.Call(mb, "OnEnable");
            }
        }

        internal static void Deactivate(GameObject go)
        {
            foreach (Component c in go.m_Components.ToArray())
            {
                if (c is MonoBehaviour mb)
                {
                    Coroutines.StopAll(mb);
                    Disable(mb);
                }
            }
            foreach (Transform child in go.transform.m_Children.ToArray())
            {
                Deactivate(child.m_GameObject);
            }
        }

        private static void Disable(MonoBehaviour mb)
        {
            if (mb.m_OnEnableCalled)
            {
                mb.m_OnEnableCalled = false;
                Messages.Call(mb, "OnDisable");
            }
        }

        internal static void EnabledChanged(Behaviour b)
        {
            if (!(b is MonoBehaviour mb) || mb.m_Destroyed || mb.m_GameObject == null || !mb.m_GameObject.activeInHierarchy)
            {
                return;
            }
            if (mb.m_Enabled)
            {
                Activate(mb);
            }
            else
            {
                Disable(mb);
            }
        }

        internal static void ScheduleDestroy(Object obj, float t)
        {
            if (t > 0f)
            {
                s_TimedDestroy.Add(new KeyValuePair<Object, float>(obj, Time.time + t));
            }
            else if (!s_PendingDestroy.Contains(obj))
            {
                s_PendingDestroy.Add(obj);
            }
        }

        internal static void ProcessDestroys()
        {
            for (int i = s_TimedDestroy.Count - 1; i >= 0; i--)
            {
                if (s_TimedDestroy[i].Value <= Time.time)
                {
                    s_PendingDestroy.Add(s_TimedDestroy[i].Key);
                    s_TimedDestroy.RemoveAt(i);
                }
            }
            while (s_PendingDestroy.Count > 0)
            {
                Object[] batch = s_PendingDestroy.ToArray();
                s_PendingDestroy.Clear();
                foreach (Object o in batch)
                {
                    if (!o.m_Destroyed)
                    {
                        DestroyNow(o);
                    }
                }
            }
            s_GameObjects.RemoveAll(go => go.m_Destroyed);
            s_Behaviours.RemoveAll(mb => mb.m_Destroyed);
        }

        internal static void DestroyNow(Object obj)
        {
            if (obj.m_Destroyed)
            {
                return;
            }
            if (obj is GameObject go)
            {
                if (go.activeInHierarchy)
                {
                    Deactivate(go);
                }
                DestroyTree(go);
                go.transform.m_Parent?.m_Children.Remove(go.transform);
                return;
            }
            if (obj is Transform t && t.m_GameObject != null && !t.m_GameObject.m_Destroyed)
            {
                Debug.LogError("Destroying the transform component is not permitted. Destroy the GameObject instead.");
                return;
            }
            if (obj is Component c)
            {
                if (c is MonoBehaviour mb)
                {
                    Coroutines.StopAll(mb);
                    Invocations.Cancel(mb, null);
                    Disable(mb);
                    if (mb.m_Awoken)
                    {
                        Messages.Call(mb, "OnDestroy");
                    }
                }
                c.m_Destroyed = true;
                c.m_GameObject?.m_Components.Remove(c);
                return;
            }
            Messages.Call(obj, "OnDisable");
            Messages.Call(obj, "OnDestroy");
            obj.m_Destroyed = true;
        }

        private static void DestroyTree(GameObject go)
        {
            foreach (Component c in go.m_Components.ToArray())
            {
                if (c is MonoBehaviour mb)
                {
                    Coroutines.StopAll(mb);
                    Invocations.Cancel(mb, null);
                    if (mb.m_Awoken && !mb.m_Destroyed)
                    {
                        Messages.Call(mb, "OnDestroy");
                    }
                }
            }
            go.m_Destroyed = true;
            foreach (Component c in go.m_Components)
            {
                c.m_Destroyed = true;
            }
            foreach (Transform child in go.transform.m_Children.ToArray())
            {
                DestroyTree(child.m_GameObject);
            }
        }
    }
}
