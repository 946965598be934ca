// Stand-in for Unity (UnityEngine): JsonUtility as real JSON of the fields Unity serializes (public or [SerializeField]).
using System;
using System.Collections.Generic;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using UnityEngine.StandIn;

namespace UnityEngine
{
    public static class JsonUtility
    {
        private sealed class UnityFieldsResolver : DefaultContractResolver
        {
            protected override List<MemberInfo> GetSerializableMembers(Type objectType)
            {
                List<MemberInfo> members = new List<MemberInfo>();
                foreach (FieldInfo f in Serialized.Of(objectType))
                {
                    members.Add(f);
                }
                return members;
            }

            protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization)
            {
                JsonProperty p = base.CreateProperty(member, memberSerialization);
                p.Readable = true;
                p.Writable = true;
                Type t = p.PropertyType;
                Type item = t.IsArray ? t.GetElementType() : t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>) ? t.GetGenericArguments()[0] : null;
                if (t == typeof(string) || t.IsArray || item != null)
                {
                    p.ValueProvider = new NullAsEmptyValueProvider(p.ValueProvider, t);
                }
                if (typeof(Object).IsAssignableFrom(t))
                {
                    p.Converter = new ObjectReferenceConverter();
                }
                else if (item != null && typeof(Object).IsAssignableFrom(item))
                {
                    p.ItemConverter = new ObjectReferenceConverter();
                }
                return p;
            }
        }

        // A UnityEngine.Object inside a serialized object is written as its instance id, as Unity does.
        private sealed class ObjectReferenceConverter : JsonConverter
        {
            public override bool CanConvert(Type objectType) => typeof(Object).IsAssignableFrom(objectType);

            public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
            {
                writer.WriteStartObject();
                writer.WritePropertyName("instanceID");
                writer.WriteValue(value is Object o && o != null ? o.GetInstanceID() : 0);
                writer.WriteEndObject();
            }

            public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
            {
                serializer.Deserialize(reader);
                return existingValue;
            }
        }

        // Unity writes a null string as "" and a null array or list as [].
        private sealed class NullAsEmptyValueProvider : IValueProvider
        {
            private readonly IValueProvider m_Inner;
            private readonly Type m_Type;

            internal NullAsEmptyValueProvider(IValueProvider inner, Type type)
            {
                m_Inner = inner;
                m_Type = type;
            }

            public object GetValue(object target)
            {
                object v = m_Inner.GetValue(target);
                if (v != null)
                {
                    return v;
                }
                return m_Type == typeof(string) ? "" : m_Type.IsArray ? Array.CreateInstance(m_Type.GetElementType(), 0) : Activator.CreateInstance(m_Type);
            }

            public void SetValue(object target, object value) => m_Inner.SetValue(target, value);
        }

        private static readonly JsonSerializerSettings s_Settings = new JsonSerializerSettings
        {
            ContractResolver = new UnityFieldsResolver(),
            ReferenceLoopHandling = ReferenceLoopHandling.Ignore,
            ObjectCreationHandling = ObjectCreationHandling.Replace,
            NullValueHandling = NullValueHandling.Include
        };

        private static JsonSerializer Serializer => JsonSerializer.Create(s_Settings);

        public static string ToJson(object obj) => ToJson(obj, false);

        public static string ToJson(object obj, bool prettyPrint)
        {
            if (obj == null)
            {
                return "";
            }
            if (obj is Object o && o == null)
            {
                return "";
            }
            return JsonConvert.SerializeObject(obj, prettyPrint ? Formatting.Indented : Formatting.None, s_Settings);
        }

        public static T FromJson<T>(string json) => (T)FromJson(json, typeof(T));

        public static object FromJson(string json, Type type)
        {
            if (string.IsNullOrEmpty(json))
            {
                return null;
            }
            if (typeof(Object).IsAssignableFrom(type))
            {
                throw new ArgumentException("Cannot deserialize JSON to new instances of type '" + type.Name + ".'");
            }
            object target = Serialized.NewInstance(type);
            // Malformed JSON fails here with Newtonsoft.Json's own exception, where Unity's
            // JsonUtility throws ArgumentException for a parse error.
            JsonConvert.PopulateObject(json, target, s_Settings);
            return target;
        }

        public static void FromJsonOverwrite(string json, object objectToOverwrite)
        {
            if (string.IsNullOrEmpty(json) || objectToOverwrite == null)
            {
                return;
            }
            using (System.IO.StringReader sr = new System.IO.StringReader(json))
            using (JsonTextReader reader = new JsonTextReader(sr))
            {
                JsonSerializer serializer = Serializer;
                JsonObjectContract contract = (JsonObjectContract)serializer.ContractResolver.ResolveContract(objectToOverwrite.GetType());
                Newtonsoft.Json.Linq.JObject data = Newtonsoft.Json.Linq.JObject.Load(reader);
                foreach (JsonProperty p in contract.Properties)
                {
                    if (data.TryGetValue(p.PropertyName, out Newtonsoft.Json.Linq.JToken token) && !typeof(Object).IsAssignableFrom(p.PropertyType))
                    {
                        p.ValueProvider.SetValue(objectToOverwrite, token.ToObject(p.PropertyType, serializer));
                    }
                }
            }
        }
    }
}
