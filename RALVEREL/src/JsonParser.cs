using Newtonsoft.Json.Linq;

/// <summary>
/// Reads JSON text into a JsonNode2; malformed text throws Newtonsoft.Json.JsonReaderException.
/// </summary>
public static class JsonParser
{
    public static JsonNode2 Parse(string json)
    {
        return new JsonNode2(JToken.Parse(json));
    }
}
