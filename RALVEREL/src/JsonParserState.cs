/// <summary>
/// Mutable holder of an int count, three boolean flags and an int padding, with no logic.
/// </summary>
internal class JsonParserState
{
    public int Count;
    public bool InArray;
    public bool InObject;
    public bool ExpectingValue;
    public int Padding;
}
