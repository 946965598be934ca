/// <summary>
/// The hex colours of one game kind in the club game list: its text, the selection line that marks
/// the player's own position, and the buy-in text with its outline.
/// </summary>
public class GameProfile
{
    public readonly string COMMON_TEXT;
    public readonly string SELECTION_LINE;
    public readonly string BUYIN_TEXT;
    public readonly string BUYIN_LINE_TEXT;

    public GameProfile(string commonText, string selectionLine, string buyinText, string buyinLineText)
    {
        COMMON_TEXT = commonText;
        SELECTION_LINE = selectionLine;
        BUYIN_TEXT = buyinText;
        BUYIN_LINE_TEXT = buyinLineText;
    }
}
