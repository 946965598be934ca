/// <summary>
/// Holds the client and launcher executable names with and without the .exe extension, the last
/// protocol version string, and two delegate types.
/// </summary>
public static class ClientProcessNames
{
    public const string CLIENT_EXE_NAME = "AlraNo.exe";
    public const string LAUNCHER_EXE_NAME = "launcher.exe";
    public const string CLIENT_PROC_NAME = "AlraNo";
    public const string LAUNCHER_PROC_NAME = "launcher";
}

internal static class ProtocolInfo
{
    public const string Last_Protocol_Version = "2.4.5.7";
}

internal delegate object ObjectConverter(object value);

public delegate IJsonNode ResultProvider();
