/// <summary>
/// Connection stages by rising value, from none through login_complete to disconnect.
/// </summary>
public enum ConnectionState2
{
    none = 0,
    wait = 1,
    connecting = 2,
    connected = 3,
    login_complete = 4,
    disconnect = 5
}
