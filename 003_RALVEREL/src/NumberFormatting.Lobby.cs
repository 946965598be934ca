/// <summary>
/// Theme choice between the lobby's light popups (the _W prefabs) and the dark in-game ones.
/// </summary>
public static partial class NumberFormatting
{
    /// <summary>
    /// True while no lobby layout is shown, as in a table window or while a table covers the
    /// lobby; dark prefabs and frame colours are used then.
    /// </summary>
    public static bool ShouldBlockClubLobby()
    {
        RALVEREL.PageController page = Singleton2<GameViewRegistry>.Instance.GetPageController();
        return page == null || !page.IsLobbyLayoutActive();
    }
}
