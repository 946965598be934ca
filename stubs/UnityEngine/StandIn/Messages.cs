// Stand-in for Unity (UnityEngine): Unity's messages (Awake, Update, ...) found and called by reflection.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine.StandIn
{
    internal static class Messages
    {
        private const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        private static readonly Dictionary<Type, Dictionary<string, MethodInfo>> s_Cache = new Dictionary<Type, Dictionary<string, MethodInfo>>();

        internal static MethodInfo Find(Type type, string name)
        {
            Dictionary<string, MethodInfo> methods;
            lock (s_Cache)
            {
                if (!s_Cache.TryGetValue(type, out methods))
                {
                    methods = new Dictionary<string, MethodInfo>();
                    s_Cache[type] = methods;
                }
                if (methods.TryGetValue(name, out MethodInfo cached))
                {
                    return cached;
                }
                MethodInfo found = null;
                for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
                {
                    foreach (MethodInfo m in t.GetMethods(Flags))
                    {
                        if (m.Name == name && !m.IsGenericMethodDefinition && m.GetParameters().Length <= 1)
                        {
                            if (found == null || m.GetParameters().Length == 0)
                            {
                                found = m;
                            }
                        }
                    }
                    if (found != null)
                    {
                        break;
                    }
                }
                methods[name] = found;
                return found;
            }
        }

        internal static bool Has(object target, string name) => Find(target.GetType(), name) != null;

        // Calls the message if the target declares it; exceptions are logged like Unity does.
        internal static object Call(object target, string name, object arg = null)
        {
            MethodInfo m = Find(target.GetType(), name);
            if (m == null)
            {
                return null;
            }
            return Invoke(target, m, arg);
        }

        internal static object Invoke(object target, MethodInfo m, object arg)
        {
            try
            {
                ParameterInfo[] ps = m.GetParameters();
                return m.Invoke(target, ps.Length == 0 ? null : new[] { arg ?? (ps[0].ParameterType.IsValueType ? Activator.CreateInstance(ps[0].ParameterType) : null) });
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException ?? e, target as Object);
                return null;
            }
        }

        internal static bool Send(object target, string name, object arg)
        {
            MethodInfo m = Find(target.GetType(), name);
            if (m == null)
            {
                return false;
            }
            Invoke(target, m, arg);
            return true;
        }

        internal static object InvokeByName(object target, string name, object arg, bool logMissing)
        {
            MethodInfo m = Find(target.GetType(), name);
            if (m == null)
            {
                if (logMissing)
                {
                    Debug.LogError("Trying to Invoke method: " + target.GetType().Name + "." + name + " couldn't be called.");
                }
                return null;
            }
            return Invoke(target, m, arg);
        }
    }
}
