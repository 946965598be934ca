/// <summary>
/// The JSON writer that IJsonNode and the exporter delegates (ValueChangedHandler,
/// ItemEventHandler) hand values to; none of their callers writes through it yet.
/// </summary>
public class JsonNode
{
}
