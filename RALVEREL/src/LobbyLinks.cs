/// <summary>
/// Nested enums choosing how a lobby link opens and whether it targets slot or casino.
/// </summary>
public static class LobbyLinks
{
    public enum UrlAction
    {
        None = 0,
        LaunchUrl = 1,
        LoadHttp = 2
    }

    public enum LinkTarget
    {
        None = 0,
        Slot = 1,
        Casino = 2
    }
}
