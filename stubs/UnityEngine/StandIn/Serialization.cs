// Stand-in for Unity (UnityEngine): which fields Unity serializes, blank scene references, and Instantiate's deep copy.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.Events;

namespace UnityEngine.StandIn
{
    internal static class Serialized
    {
        private const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        private static readonly Dictionary<Type, FieldInfo[]> s_Serialized = new Dictionary<Type, FieldInfo[]>();
        private static readonly Dictionary<Type, FieldInfo[]> s_All = new Dictionary<Type, FieldInfo[]>();

        internal static bool IsEngineBase(Type t) => t == typeof(Object) || t == typeof(Component) || t == typeof(Behaviour) || t == typeof(MonoBehaviour) || t == typeof(Transform) || t == typeof(RectTransform) || t == typeof(ScriptableObject) || t == typeof(object);

        internal static bool IsSerializedField(FieldInfo f)
        {
            if (f.IsStatic || f.IsInitOnly || f.IsLiteral || f.IsNotSerialized)
            {
                return false;
            }
            if (!f.IsPublic && !f.IsDefined(typeof(SerializeField), true) && !f.IsDefined(typeof(SerializeReference), true))
            {
                return false;
            }
            return IsSerializableType(f.FieldType) || f.IsDefined(typeof(SerializeReference), true);
        }

        internal static bool IsSerializableType(Type t)
        {
            if (t.IsArray)
            {
                return t.GetArrayRank() == 1 && IsSerializableElement(t.GetElementType());
            }
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                return IsSerializableElement(t.GetGenericArguments()[0]);
            }
            return IsSerializableElement(t);
        }

        private static bool IsSerializableElement(Type t)
        {
            if (t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t))
            {
                return true;
            }
            if (t.IsInterface || t.IsAbstract || typeof(Delegate).IsAssignableFrom(t) || t.IsArray || t.IsPointer)
            {
                return false;
            }
            if (t.Assembly == typeof(object).Assembly || t.Assembly == typeof(Uri).Assembly)
            {
                return false;
            }
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                return false;
            }
            return t.IsSerializable || (t.IsValueType && t.Namespace != null && t.Namespace.StartsWith("UnityEngine", StringComparison.Ordinal));
        }

        // Serialized fields of a type, its bases included (the engine's own bases left out).
        internal static FieldInfo[] Of(Type type)
        {
            lock (s_Serialized)
            {
                if (!s_Serialized.TryGetValue(type, out FieldInfo[] fields))
                {
                    List<FieldInfo> list = new List<FieldInfo>();
                    for (Type t = type; t != null && !IsEngineBase(t); t = t.BaseType)
                    {
                        foreach (FieldInfo f in t.GetFields(Flags))
                        {
                            if (IsSerializedField(f))
                            {
                                list.Add(f);
                            }
                        }
                    }
                    fields = list.ToArray();
                    s_Serialized[type] = fields;
                }
                return fields;
            }
        }

        // Fields Instantiate copies: the serialized ones, and every field of the stand-in's own components.
        internal static FieldInfo[] Copied(Type type)
        {
            lock (s_All)
            {
                if (!s_All.TryGetValue(type, out FieldInfo[] fields))
                {
                    List<FieldInfo> list = new List<FieldInfo>();
                    for (Type t = type; t != null && !IsEngineBase(t); t = t.BaseType)
                    {
                        bool standIn = t.Assembly == typeof(Object).Assembly;
                        foreach (FieldInfo f in t.GetFields(Flags))
                        {
                            if (standIn ? !f.IsStatic && !f.IsLiteral && !typeof(Delegate).IsAssignableFrom(f.FieldType) : IsSerializedField(f))
                            {
                                list.Add(f);
                            }
                        }
                    }
                    fields = list.ToArray();
                    s_All[type] = fields;
                }
                return fields;
            }
        }

        // A new behaviour, as Unity's serializer leaves it: its null strings, arrays and lists empty (no objects made).
        internal static void InitEmpty(object target)
        {
            foreach (FieldInfo f in Of(target.GetType()))
            {
                Type ft = f.FieldType;
                if (f.GetValue(target) == null && (ft == typeof(string) || ft.IsArray || ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>)))
                {
                    f.SetValue(target, ft == typeof(string) ? "" : ft.IsArray ? Array.CreateInstance(ft.GetElementType(), 0) : Activator.CreateInstance(ft));
                }
            }
        }

        internal static object NewInstance(Type t)
        {
            try
            {
                return Activator.CreateInstance(t, true);
            }
            catch (MissingMethodException)
            {
                return System.Runtime.Serialization.FormatterServices.GetUninitializedObject(t);
            }
        }
    }

    internal static class SceneFiller
    {
        private const int MaxDepth = 4;
        private const int MaxObjects = 4000;
        private static int s_Budget;

        internal static void Fill(Component component)
        {
            s_Budget = MaxObjects;
            FillObject(component, component.GetType(), component, 0, new HashSet<Type> { component.GetType() }, null, component.GetType().FullName);
            Wire(component);
        }

        // What the start says the scene wires beyond the fields (listeners, groups), once the fields are filled.
        internal static void Wire(Component component)
        {
            if (Player.SceneWiring.TryGetValue(component.GetType().FullName, out Action<Component> wire))
            {
                wire(component);
            }
        }

        // A scene's root object or a prefab: a RectTransform and these behaviours, each filled as a loaded scene fills it.
        internal static void AddFilled(GameObject go, Type[] components)
        {
            go.AddComponentSilently(typeof(RectTransform));
            foreach (Type t in components)
            {
                Component c = go.AddComponentSilently(t);
                if (c != null)
                {
                    Fill(c);
                }
            }
        }

        internal static void FillAsset(object asset)
        {
            s_Budget = MaxObjects;
            FillObject(asset, asset.GetType(), null, 0, new HashSet<Type> { asset.GetType() });
        }

        // within_: the field holding target ("Type.field"), a serializable class or a blank component made for it, so that a scene
        // field of it may be named by where it stands ("Type.field.itsField") as well as by its class ("Class.itsField");
        // route_: the whole way down from the scene's or prefab's behaviour ("Type.field.field.itsField", "Type.field[i].itsField").
        private static void FillObject(object target, Type type, Component owner, int depth, HashSet<Type> path, string within_ = null, string route_ = null)
        {
            foreach (FieldInfo f in Serialized.Of(type))
            {
                object value = f.GetValue(target);
                Type ft = f.FieldType;
                string at = null == route_ ? null : route_ + "." + f.Name;
                // An element of an array field stands at "Type.field[i]", and as any element at "Type.field".
                if (at != null && Player.SceneFields.TryGetValue(at, out string[] given)
                    || within_ != null && (Player.SceneFields.TryGetValue(within_ + "." + f.Name, out given)
                        || within_.EndsWith("]") && Player.SceneFields.TryGetValue(within_.Substring(0, within_.LastIndexOf('[')) + "." + f.Name, out given))
                    || Player.SceneFields.TryGetValue(f.DeclaringType.FullName + "." + f.Name, out given)
                    || Player.SceneFields.TryGetValue(type.FullName + "." + f.Name, out given))
                {
                    // What the start says the scene (or an asset) gives the field: prefabs by Resources path, "" for an own blank object,
                    // "./path" for an own instance of that prefab (a prefab nested in the owner's), "." for the owner's own object
                    // (or its component of the field's type); a value for a number or text; none for a field left empty.
                    if (value is UnityEventBase wired)
                    {
                        // "Type.Method" for each persistent listener: that method of the nearest behaviour of that type, the owner or above it.
                        foreach (string call in given)
                        {
                            int dot = call.LastIndexOf('.');
                            Type targetType = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(call.Substring(0, dot))).First(t => t != null);
                            Component listener = owner.GetComponent(targetType) ?? Above(owner.transform.parent, targetType);
                            if (listener != null)
                            {
                                wired.m_PersistentCalls.Add(new KeyValuePair<Object, string>(listener, call.Substring(dot + 1)));
                            }
                        }
                        continue;
                    }
                    Type element = ft.IsArray ? ft.GetElementType() : ft;
                    Array values = Array.CreateInstance(element, given.Length);
                    for (int i = 0; i < given.Length; i++)
                    {
                        values.SetValue(!typeof(Object).IsAssignableFrom(element) ? (element.IsEnum ? Enum.Parse(element, given[i]) : element.IsPrimitive || element == typeof(string) ? Convert.ChangeType(given[i], element, System.Globalization.CultureInfo.InvariantCulture) : Part(element, given[i], owner, depth, path, at))
                            : given[i] == "" ? Blank(element, f.Name + "[" + i + "]", owner, depth, path, Where(f, target) + (ft.IsArray ? "[" + i + "]" : ""), ft.IsArray && at != null ? at + "[" + i + "]" : at)
                            : given[i] == "." ? (element == typeof(GameObject) ? owner.gameObject : (Object)owner.GetComponent(element))
                            : given[i].StartsWith("./") ? Nested(given[i].Substring(2), element, ft.IsArray ? f.Name + "[" + i + "]" : f.Name, owner)
                            : Resources.Load(given[i], element), i);
                    }
                    f.SetValue(target, ft.IsArray ? values : values.Length > 0 ? values.GetValue(0) : null);
                }
                else if (typeof(Object).IsAssignableFrom(ft))
                {
                    if (Object.IsAlive(value as Object))
                    {
                        continue;
                    }
                    // A field of the game's own type of a behaviour above the owner is wired to it, as the prefab wires it.
                    Component above = owner != null && typeof(Component).IsAssignableFrom(ft) && ft.Assembly != typeof(Object).Assembly ? Above(owner.transform.parent, ft) : null;
                    if (above != null)
                    {
                        f.SetValue(target, above);
                        continue;
                    }
                    if (depth >= MaxDepth || s_Budget <= 0 || path.Contains(ft))
                    {
                        continue;
                    }
                    if (owner == null && (ft == typeof(GameObject) || typeof(Component).IsAssignableFrom(ft)))
                    {
                        continue;
                    }
                    Object blank = Blank(ft, f.Name, owner, depth, path, Where(f, target), at);
                    if (blank != null)
                    {
                        f.SetValue(target, blank);
                    }
                }
                else if (value == null)
                {
                    f.SetValue(target, Default(ft, owner, depth, path, Where(f, target), at));
                }
                else if (!ft.IsValueType && !ft.IsArray && !ft.IsGenericType && !(value is string) && !path.Contains(ft) && depth < MaxDepth)
                {
                    // A nested object its field's initializer made: the scene fills its fields as well, as the owner's own.
                    path.Add(ft);
                    FillObject(value, ft, owner, depth, path, Where(f, target), at);
                    path.Remove(ft);
                }
            }
        }

        // An element of a plain serializable class (a tab with its panel): its components come from a copy of the prefab
        // given, a child of the owner as the prefab's own part would be; the rest is filled as Default fills it.
        private static object Part(Type element, string prefab, Component owner, int depth, HashSet<Type> path, string route_)
        {
            object part = Serialized.NewInstance(element);
            if (prefab != "")
            {
                GameObject copy = (GameObject)Object.Instantiate(Resources.Load(prefab), owner.transform);
                foreach (FieldInfo f in Serialized.Of(element))
                {
                    if (typeof(Component).IsAssignableFrom(f.FieldType) && copy.GetComponent(f.FieldType) is Component c)
                    {
                        f.SetValue(part, c);
                    }
                }
            }
            FillObject(part, element, owner, depth + 1, path, null, route_);
            return part;
        }

        private static object Default(Type ft, Component owner, int depth, HashSet<Type> path, string within_, string route_)
        {
            if (ft == typeof(string))
            {
                return "";
            }
            if (ft.IsArray)
            {
                return Array.CreateInstance(ft.GetElementType(), 0);
            }
            if (ft.IsValueType || ft.IsAbstract || ft.IsInterface)
            {
                return null;
            }
            if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>))
            {
                return Activator.CreateInstance(ft);
            }
            if (path.Contains(ft) || depth >= MaxDepth)
            {
                return null;
            }
            object o = Serialized.NewInstance(ft);
            path.Add(ft);
            FillObject(o, ft, owner, depth + 1, path, within_, route_);
            path.Remove(ft);
            return o;
        }

        // within_: the field the blank is made for, so that the scene fields of its component may be named by it as well.
        private static Object Blank(Type ft, string fieldName, Component owner, int depth, HashSet<Type> path, string within_ = null, string route_ = null)
        {
            s_Budget--;
            if (ft == typeof(GameObject))
            {
                return NewChild(owner, fieldName).gameObject;
            }
            if (typeof(Component).IsAssignableFrom(ft))
            {
                if (ft.IsAbstract)
                {
                    return null;
                }
                Transform child = NewChild(owner, fieldName);
                if (ft == typeof(Transform) || ft == typeof(RectTransform))
                {
                    return ft == typeof(RectTransform) ? child.gameObject.AddComponentSilently(typeof(RectTransform)) : child;
                }
                Component c = child.gameObject.AddComponentSilently(ft);
                if (c != null)
                {
                    // The components it requires came with it, and are filled as well.
                    foreach (Component each in child.gameObject.GetComponents<Component>())
                    {
                        if (!(each is Transform))
                        {
                            path.Add(ft);
                            FillObject(each, each.GetType(), each, depth + 1, path, within_, each == c ? route_ : null);
                            path.Remove(ft);
                            Wire(each);
                        }
                    }
                }
                return c;
            }
            return Assets.Blank(ft, fieldName);
        }

        // A field by its class and name; one of a generic base class by the class of the object holding it.
        private static string Where(FieldInfo f, object target)
        {
            return (f.DeclaringType.IsGenericType ? target.GetType() : f.DeclaringType).FullName + "." + f.Name;
        }

        private static Component Above(Transform at, Type type)
        {
            for (; at != null; at = at.parent)
            {
                Component c = at.GetComponent(type);
                if (c != null)
                {
                    return c;
                }
            }
            return null;
        }

        // A prefab nested in the owner's: its behaviours on a new child of the owner, filled there, so that its references to the
        // behaviours above it are wired as the outer prefab wires them.
        private static Object Nested(string prefab, Type type, string fieldName, Component owner)
        {
            GameObject go = NewChild(owner, fieldName).gameObject;
            AddFilled(go, Resources.RegisteredComponents(prefab));
            Resources.Built(prefab, go);
            return type == typeof(GameObject) ? go : (Object)go.GetComponent(type);
        }

        private static Transform NewChild(Component owner, string fieldName)
        {
            // A UI game's scene objects are laid out by RectTransforms.
            GameObject go = new GameObject(fieldName);
            go.AddComponentSilently(typeof(RectTransform));
            go.transform.SetParentRaw(owner.transform);
            return go.transform;
        }
    }

    internal static class Cloner
    {
        internal static Object Instantiate(Object original, Transform parent, bool worldPositionStays, Vector3? position, Quaternion? rotation)
        {
            if (!Object.IsAlive(original))
            {
                throw new ArgumentException("The Object you want to instantiate is null.");
            }
            GameObject source = original as GameObject ?? (original as Component)?.gameObject;
            if (source == null)
            {
                Object copy = (Object)Serialized.NewInstance(original.GetType());
                CopyFields(original, copy, new Dictionary<object, object>());
                copy.name = original.name + "(Clone)";
                return copy;
            }
            Dictionary<object, object> map = new Dictionary<object, object>();
            GameObject clone = CloneTree(source, map);
            clone.m_Building = true;
            clone.name = source.name + "(Clone)";
            foreach (KeyValuePair<object, object> pair in new List<KeyValuePair<object, object>>(map))
            {
                if (pair.Key is Component c && !(c is Transform))
                {
                    CopyFields(c, pair.Value, map);
                }
            }
            if (parent != null)
            {
                if (worldPositionStays)
                {
                    clone.transform.SetParentRaw(parent);
                    clone.transform.position = source.transform.position;
                    clone.transform.rotation = source.transform.rotation;
                }
                else
                {
                    clone.transform.SetParentRaw(parent);
                }
            }
            if (position.HasValue)
            {
                clone.transform.position = position.Value;
                clone.transform.rotation = rotation.Value;
            }
            // What the start wires of a prefab beyond its fields (persistent listeners, references) comes with each copy,
            // made on the copy where it is placed (once: what it finds above itself is there then).
            foreach (object copy in new List<object>(map.Values))
            {
                if (copy is Component c && !(c is Transform))
                {
                    SceneFiller.Wire(c);
                }
            }
            clone.m_Building = false;
            if (clone.activeInHierarchy)
            {
                Lifecycle.Activate(clone);
            }
            return (Object)map[original];
        }

        private static GameObject CloneTree(GameObject src, Dictionary<object, object> map)
        {
            GameObject dst = new GameObject(src.name, true);
            dst.m_ActiveSelf = src.m_ActiveSelf;
            dst.tag = src.tag;
            dst.layer = src.layer;
            map[src] = dst;
            if (src.transform is RectTransform)
            {
                dst.AddComponentSilently(typeof(RectTransform));
            }
            Transform st = src.transform, dt = dst.transform;
            dt.CopyValues(st);
            map[st] = dt;
            foreach (Component c in src.m_Components)
            {
                if (c is Transform || c.m_Destroyed)
                {
                    continue;
                }
                map[c] = dst.AddComponentRaw(c.GetType());
            }
            foreach (Transform child in st.m_Children)
            {
                if (child.m_GameObject.m_Destroyed)
                {
                    continue;
                }
                GameObject cc = CloneTree(child.m_GameObject, map);
                cc.transform.SetParentRaw(dt);
                cc.m_Building = false;
            }
            return dst;
        }

        internal static void CopyFields(object src, object dst, Dictionary<object, object> map)
        {
            foreach (FieldInfo f in Serialized.Copied(src.GetType()))
            {
                f.SetValue(dst, Copy(f.GetValue(src), map, 0));
            }
        }

        private static object Copy(object value, Dictionary<object, object> map, int depth)
        {
            if (value == null)
            {
                return null;
            }
            if (value is Object o)
            {
                return map.TryGetValue(o, out object mapped) ? mapped : o;
            }
            Type t = value.GetType();
            if (t.IsPrimitive || t.IsEnum || value is string || t.IsValueType || depth > 8)
            {
                return value;
            }
            if (value is UnityEventBase wiredEvent)
            {
                // Runtime listeners stay behind; persistent ones come along, pointed at the copies of their targets.
                UnityEventBase copy = (UnityEventBase)Activator.CreateInstance(t);
                foreach (KeyValuePair<Object, string> call in wiredEvent.m_PersistentCalls)
                {
                    copy.m_PersistentCalls.Add(new KeyValuePair<Object, string>(map.TryGetValue(call.Key, out object target) ? (Object)target : call.Key, call.Value));
                }
                return copy;
            }
            if (value is Array a)
            {
                Array copy = Array.CreateInstance(t.GetElementType(), a.Length);
                for (int i = 0; i < a.Length; i++)
                {
                    copy.SetValue(Copy(a.GetValue(i), map, depth + 1), i);
                }
                return copy;
            }
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                IList copy = (IList)Activator.CreateInstance(t);
                foreach (object item in (IList)value)
                {
                    copy.Add(Copy(item, map, depth + 1));
                }
                return copy;
            }
            if (t.IsSerializable && !(value is Delegate) && t.Assembly != typeof(object).Assembly)
            {
                object copy = Serialized.NewInstance(t);
                foreach (FieldInfo f in Serialized.Of(t))
                {
                    f.SetValue(copy, Copy(f.GetValue(value), map, depth + 1));
                }
                return copy;
            }
            return value;
        }
    }
}
