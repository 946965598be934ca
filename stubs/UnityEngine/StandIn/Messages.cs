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

        // A message's method: declared on the type or a base, with no parameter, or with one when that is asked (paramCount 1) or allowed (-1).
        internal static MethodInfo Find(Type type, string name, int paramCount = 0)
        {
            string key = name + "/" + paramCount;
            Dictionary<string, MethodInfo> methods;
            lock (s_Cache)
            {
                if (!s_Cache.TryGetValue(type, out methods))
                {
                    methods = new Dictionary<string, MethodInfo>();
                    s_Cache[type] = methods;
                }
                if (methods.TryGetValue(key, out MethodInfo cached))
                {
                    return cached;
                }
                MethodInfo found = null;
                for (Type t = type; t != null && t != typeof(object) && found == null; t = t.BaseType)
                {
                    foreach (MethodInfo m in t.GetMethods(Flags))
                    {
                        int n = m.GetParameters().Length;
                        if (m.Name == name && !m.IsGenericMethodDefinition && (n == paramCount || (paramCount < 0 && n <= 1)))
                        {
                            if (found == null || n == 0)
                            {
                                found = m;
                            }
                        }
                    }
                }
                methods[key] = found;
                return found;
            }
        }

        // Calls the message if the target declares it; exceptions are logged like Unity does.
        internal static object Call(object target, string name)
        {
            MethodInfo m = Find(target.GetType(), name);
            return m == null ? null : Invoke(target, m, null);
        }

        internal static object Call(object target, string name, bool arg)
        {
            MethodInfo m = Find(target.GetType(), name, 1);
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
            catch (ArgumentException e)
            {
                Debug.LogException(e, target as Object);
                return null;
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException ?? e, target as Object);
                return null;
            }
        }

        internal static bool Send(object target, string name, object arg)
        {
            MethodInfo m = Find(target.GetType(), name, -1);
            if (m == null)
            {
                return false;
            }
            Invoke(target, m, arg);
            return true;
        }

        internal static object InvokeByName(object target, string name, object arg, bool logMissing)
        {
            MethodInfo m = Find(target.GetType(), name, -1);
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
