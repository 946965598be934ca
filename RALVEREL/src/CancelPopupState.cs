using System;

/// <summary>
/// Keeps the optional update prompt's cancel action until the prompt answers: No goes on without
/// the update, Yes takes the update as a forced one would.
/// </summary>
public class CancelPopupState
{
    public Action onCancel;

    public void OnStartCancelResult(YesNoUnknown result, object data)
    {
        if (result == YesNoUnknown.Yes)
        {
            PopupCallbacks.Default.OnStartSequenceResult(result, data);
            return;
        }
        onCancel?.Invoke();
    }
}
