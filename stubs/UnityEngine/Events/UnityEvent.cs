// Stand-in for Unity (UnityEngine.Events): UnityEvent and UnityAction with runtime and persistent listeners.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);
    public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);
    public delegate void UnityAction<T0, T1, T2>(T0 arg0, T1 arg1, T2 arg2);
    public delegate void UnityAction<T0, T1, T2, T3>(T0 arg0, T1 arg1, T2 arg2, T3 arg3);

    public enum PersistentListenerMode
    {
        EventDefined,
        Void,
        Object,
        Int,
        Float,
        String,
        Bool
    }

    public enum UnityEventCallState
    {
        Off,
        EditorAndRuntime,
        RuntimeOnly
    }

    [Serializable]
    public abstract class UnityEventBase
    {
        private readonly List<Delegate> m_Listeners = new List<Delegate>();

        // Persistent listeners, as a scene or prefab wires them: a method of a target object, called with the event's arguments.
        internal readonly List<KeyValuePair<Object, string>> m_PersistentCalls = new List<KeyValuePair<Object, string>>();

        protected void AddDelegate(Delegate d)
        {
            if (d != null)
            {
                m_Listeners.Add(d);
            }
        }

        protected void RemoveDelegate(Delegate d)
        {
            // Only the last matching copy goes, so a listener added twice still runs once; Unity's
            // RemoveListener drops every call with the same target and method.
            int i = m_Listeners.LastIndexOf(d);
            if (i >= 0)
            {
                m_Listeners.RemoveAt(i);
            }
        }

        protected void InvokeAll(params object[] args)
        {
            foreach (KeyValuePair<Object, string> call in m_PersistentCalls.ToArray())
            {
                // Every live persistent call runs; Unity skips those whose call state is Off and
                // passes the argument fixed by each call's listener mode.
                if (Object.IsAlive(call.Key))
                {
                    // The event's arguments, or none for a method that takes none (Unity's void listeners).
                    MethodInfo method = call.Key.GetType().GetMethods().First(m => m.Name == call.Value && (m.GetParameters().Length == args.Length || m.GetParameters().Length == 0));
                    method.Invoke(call.Key, method.GetParameters().Length == 0 ? new object[0] : args);
                }
            }
            foreach (Delegate d in m_Listeners.ToArray())
            {
                Call(d, args);
            }
        }

        protected abstract void Call(Delegate d, object[] args);

        public void RemoveAllListeners() => m_Listeners.Clear();

        internal int ListenerCount => m_Listeners.Count;
    }

    [Serializable]
    public class UnityEvent : UnityEventBase
    {
        public void AddListener(UnityAction call) => AddDelegate(call);
        public void RemoveListener(UnityAction call) => RemoveDelegate(call);
        public void Invoke() => InvokeAll();
        protected override void Call(Delegate d, object[] args) => ((UnityAction)d)();
    }

    [Serializable]
    public class UnityEvent<T0> : UnityEventBase
    {
        public void AddListener(UnityAction<T0> call) => AddDelegate(call);
        public void RemoveListener(UnityAction<T0> call) => RemoveDelegate(call);
        public void Invoke(T0 arg0) => InvokeAll(arg0);
        protected override void Call(Delegate d, object[] args) => ((UnityAction<T0>)d)((T0)args[0]);
    }

    [Serializable]
    public class UnityEvent<T0, T1> : UnityEventBase
    {
        public void AddListener(UnityAction<T0, T1> call) => AddDelegate(call);
        public void RemoveListener(UnityAction<T0, T1> call) => RemoveDelegate(call);
        public void Invoke(T0 arg0, T1 arg1) => InvokeAll(arg0, arg1);
        protected override void Call(Delegate d, object[] args) => ((UnityAction<T0, T1>)d)((T0)args[0], (T1)args[1]);
    }

    [Serializable]
    public class UnityEvent<T0, T1, T2> : UnityEventBase
    {
        public void AddListener(UnityAction<T0, T1, T2> call) => AddDelegate(call);
        public void RemoveListener(UnityAction<T0, T1, T2> call) => RemoveDelegate(call);
        public void Invoke(T0 arg0, T1 arg1, T2 arg2) => InvokeAll(arg0, arg1, arg2);
        protected override void Call(Delegate d, object[] args) => ((UnityAction<T0, T1, T2>)d)((T0)args[0], (T1)args[1], (T2)args[2]);
    }

    [Serializable]
    public class UnityEvent<T0, T1, T2, T3> : UnityEventBase
    {
        public void AddListener(UnityAction<T0, T1, T2, T3> call) => AddDelegate(call);
        public void RemoveListener(UnityAction<T0, T1, T2, T3> call) => RemoveDelegate(call);
        public void Invoke(T0 arg0, T1 arg1, T2 arg2, T3 arg3) => InvokeAll(arg0, arg1, arg2, arg3);
        protected override void Call(Delegate d, object[] args) => ((UnityAction<T0, T1, T2, T3>)d)((T0)args[0], (T1)args[1], (T2)args[2], (T3)args[3]);
    }
}
