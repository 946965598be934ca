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
        // The out value must be set on every path, so it starts null and is replaced only after a
        // successful parse.
        info = null;
        // Only exactly six arguments are accepted, and the process ID is read from args[1].
        if (PreferredArgumentCount != args.Length)
        {
            return false;
        }

        try
        {
            // Convert.ToInt32 throws on text such as "abc" or "99999999999", and the catch turns
            // that into a logged warning and a false return.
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

    // The other argument forms: the count each takes and where the launcher's process ID stands.
    public static bool TryParseSixArgsFirst(string[] args, out PayloadInfo info) => TryParseAt(args, 6 == args.Length, 1, out info);
    /// <summary>
    /// Reads the last element, which is args[5] when there are six.
    /// </summary>
    public static bool TryParseSixArgsLast(string[] args, out PayloadInfo info) => TryParseAt(args, 6 == args.Length, args.Length - 1, out info);
    public static bool TryParseFiveArgs(string[] args, out PayloadInfo info) => TryParseAt(args, 5 == args.Length, 1, out info);
    public static bool TryParseFiveArgsAlt(string[] args, out PayloadInfo info) => TryParseAt(args, 5 == args.Length, args.Length - 1, out info);
    public static bool TryParseSevenArgs(string[] args, out PayloadInfo info) => TryParseAt(args, 7 == args.Length, 1, out info);
    /// <summary>
    /// Accepts exactly two elements and reads the ID from args[1].
    /// </summary>
    public static bool TryParseOneArg(string[] args, out PayloadInfo info) => TryParseAt(args, 2 == args.Length, 1, out info);
    /// <summary>
    /// Accepts any count except eight; with fewer than two elements the ID falls back to 0 in
    /// TryParseAt instead of failing.
    /// </summary>
    public static bool TryParseNotEight(string[] args, out PayloadInfo info) => TryParseAt(args, 8 != args.Length, 1, out info);

    /// <summary>
    /// With no arguments there is no launcher, so the process ID is 0.
    /// </summary>
    public static bool TryParseNoArgs(string[] args, out PayloadInfo info)
    {
        // Any other count, including an empty array, yields null and false.
        info = 1 == args.Length ? new PayloadInfo(0) : null;
        return info != null;
    }

    private static bool TryParseAt(string[] args, bool countMatches, int pidIndex, out PayloadInfo info)
    {
        info = null;
        if (!countMatches)
        {
            return false;
        }
        try
        {
            // An index past the end gives 0 instead of throwing, so once the count matches only
            // unparsable text makes this fail.
            info = new PayloadInfo(pidIndex < args.Length ? System.Convert.ToInt32(args[pidIndex]) : 0);
        }
        catch (System.Exception exception)
        {
            UnityEngine.Debug.LogWarning(exception);
            return false;
        }
        return true;
    }

    /// <summary>
    /// Private, so instances come only from the parse methods.
    /// </summary>
    private PayloadInfo(int pid)
    {
        LauncherPID = pid;
    }
}
