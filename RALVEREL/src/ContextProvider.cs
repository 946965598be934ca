using System.Diagnostics;

/// <summary>
/// The id of this process, which the lobby and table windows exchange to find each other's windows.
/// </summary>
public static class ContextProvider
{
    private static readonly int _processId = Process.GetCurrentProcess().Id;

    public static int GetCurrentProcessId()
    {
        return _processId;
    }

    public static int GetProcessId()
    {
        return _processId;
    }

    public static int GetOwnProcessId()
    {
        return _processId;
    }
}
