/// <summary>
/// Message box callbacks of PopupManager3 that need no state.
/// </summary>
public class PopupCallbacks
{
    public static readonly PopupCallbacks Default = new PopupCallbacks();

    /// <summary>
    /// A forced update is confirmed by quitting, so the launcher can install the new version.
    /// </summary>
    public void OnStartSequenceResult(YesNoUnknown result, object data)
    {
        AppEnvironment.ShutdownSafely();
    }

    /// <summary>
    /// A network error box closes the app once confirmed, like the other -1002 error boxes.
    /// </summary>
    public void OnErrorConfirmed(YesNoUnknown result, object data)
    {
        AppEnvironment.ShutdownSafely();
    }
}
