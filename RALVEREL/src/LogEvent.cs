/// <summary>
/// Kinds and actions of the UI events sent to the remote log; they travel by name.
/// </summary>
public static class LogEvent
{
    public enum RumCategory : int
    {
        None = 0,
        Popup = 1,
    }

    public enum RumAction : int
    {
        None = 0,
        Open = 1,
        Close = 2,
    }
}
