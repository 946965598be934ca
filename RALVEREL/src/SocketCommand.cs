/// <summary>
/// Socket command to issue: connect or ping; 0 is none.
/// </summary>
public enum SocketCommand
{
    None = 0,
    Connect = 1,
    Ping = 2
}
