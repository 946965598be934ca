/// <summary>
/// One colour theme (dark or white) of ColorTheme3; the club game list reads its colours here.
/// </summary>
public class ColorTheme2
{
    public GameProfileResolver CLUB_GAME_LIST;
}
