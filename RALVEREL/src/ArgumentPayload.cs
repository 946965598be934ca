/// <summary>
/// What a process was started with: the launcher's arguments (PayloadInfo) or a table window's
/// (GameProcessLaunchInfo).
/// </summary>
public abstract class ArgumentPayload
{
}
