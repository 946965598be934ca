/// <summary>
/// Registry root path under SOFTWARE, plus value names for the client version and the client and
/// launcher process ids.
/// </summary>
public static class RegistryKeys
{
    public const string REG_ROOT = "SOFTWARE\\QUALATIX Limited\\AlraNo_CORE";
    public const string CLIENT_REG_KEY_VERSION = "CLIENT_VERSION";
    public const string CLIENT_REG_KEY_PROC_ID = "CLIENT_PROC_ID";
    public const string LAUNCHER_REG_KEY_PROC_ID = "LAUNCHER_PROC_ID";
}
