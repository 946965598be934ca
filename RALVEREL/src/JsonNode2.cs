using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using Newtonsoft.Json.Linq;

/// <summary>
/// A parsed JSON value (object, array or scalar), read by key or index. A key the object does not
/// hold throws KeyNotFoundException, so callers check ContainsKey first.
/// </summary>
public class JsonNode2 : IEnumerable<KeyValuePair<string, JsonNode2>>
{
    private readonly JToken _token;

    public JsonNode2(JToken token)
    {
        _token = token ?? JValue.CreateNull();
    }

    public bool IsObject => _token.Type == JTokenType.Object;
    public bool IsArray => _token.Type == JTokenType.Array;

    public int Count => _token is JContainer container ? container.Count : 0;

    public JsonNode2 this[string key]
    {
        get
        {
            JToken value;
            if (!(_token is JObject obj) || !obj.TryGetValue(key, out value))
                throw new KeyNotFoundException(key);
            return new JsonNode2(value);
        }
    }

    public JsonNode2 this[int index] => new JsonNode2(((JArray)_token)[index]);

    public bool ContainsKey(string key) => _token is JObject obj && obj.ContainsKey(key);

    /// <summary>
    /// A number, or a string holding one: 5 and "5" both give 5.
    /// </summary>
    public static int ToInt(JsonNode2 node)
    {
        JToken token = node._token;
        if (token.Type == JTokenType.String)
            return int.Parse((string)token, NumberStyles.Integer, CultureInfo.InvariantCulture);
        return token.ToObject<int>();
    }

    public static int ConvertInt(JsonNode2 node) => ToInt(node);

    /// <summary>
    /// The text of a string value, the JSON text of anything else, null for a null node.
    /// </summary>
    public static string AsString(JsonNode2 node)
    {
        if (node == null || node._token.Type == JTokenType.Null)
            return null;
        return node._token.Type == JTokenType.String ? (string)node._token : node._token.ToString(Newtonsoft.Json.Formatting.None);
    }

    public override string ToString() => AsString(this);

    public IEnumerator<KeyValuePair<string, JsonNode2>> GetEnumerator()
    {
        if (_token is JObject obj)
        {
            foreach (KeyValuePair<string, JToken> pair in obj)
                yield return new KeyValuePair<string, JsonNode2>(pair.Key, new JsonNode2(pair.Value));
        }
        else if (_token is JArray array)
        {
            for (int i = 0; i < array.Count; i++)
                yield return new KeyValuePair<string, JsonNode2>(i.ToString(CultureInfo.InvariantCulture), new JsonNode2(array[i]));
        }
    }

    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
}
