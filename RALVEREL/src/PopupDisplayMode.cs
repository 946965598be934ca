/// <summary>
/// Popup display modes; Default shares the value 1 with Show.
/// </summary>
public enum PopupDisplayMode
{
    None = 0,
    Show = 1,
    DoNotShow = 2,
    CloseAndShow = 3,
    Default = 1
}
