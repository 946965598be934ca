/// <summary>
/// Client info whose type is preset to the Start navigation target.
/// </summary>
public class StartPacket : ClientInfo2
{
    public StartPacket()
    {
        type = NavigationTarget.Start;
    }
}
