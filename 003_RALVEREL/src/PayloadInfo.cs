/// <summary>
/// Launcher情報取得
/// </summary>
public class PayloadInfo : ArgumentPayload
{
    /// <summary>引数の数</summary>
    public const int PreferredArgumentCount = 6;

    // Launcher.exeのプロセスID
    public readonly int LauncherPID;

    /// <summary>
    /// パースを試行する
    /// </summary>
    /// <param name="args">引数</param>
    /// <returns>パース出来たらtrue</returns>
    public static bool TryParseSixArgs(string[] args, out PayloadInfo info)
    {
        info = null;
        // Exactly six arguments are required, though only args[1] is read. A null args array
        // throws here and is not caught.
        if (PreferredArgumentCount != args.Length)
        {
            return false;
        }

        try
        {
            // Non-numeric or out-of-range text throws, which is logged and returns false with info
            // null. A null args[1] converts to 0.
            int pid = System.Convert.ToInt32 (args[1]);
            info = new PayloadInfo(pid);
        }
        catch (System.Exception exception)
        {
            UnityEngine.Debug.LogWarning(exception);
            return false;
        }

        return true;
    }

    private PayloadInfo(int pid)
    {
        LauncherPID = pid;
    }
}
