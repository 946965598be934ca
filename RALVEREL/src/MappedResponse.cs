/// <summary>
/// What an IResponseMapper makes of a server response for display.
/// </summary>
public class MappedResponse
{
}
