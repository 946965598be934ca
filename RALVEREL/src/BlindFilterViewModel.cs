/*
 * Wraps a MaxBlindSelector as a blind filter dialog: the confirm command passes the selector's
 * target number and chosen blind values to the caller's callback when the selection changed, then
 * closes the dialog.
 */
using RALVEREL;

public class BlindFilterViewModel : ClubCommandBase
{
    private readonly System.Action<int, int, int> _confirmCallback;

    public readonly Loxodon.Framework.Commands.SimpleCommand
        ConfirmCommand;

    public readonly MaxBlindSelector
        ScrollViewModel;

    protected override void UnsubscribeAll()
    {
        base.UnsubscribeAll();

        // The selector is created by this view model's constructor, so it is disposed here after
        // the base unsubscribes.
        ScrollViewModel.Dispose();
    }

    private void OnConfirm()
    {
        if (ScrollViewModel.Changed)
        {
            _confirmCallback?.Invoke(ScrollViewModel.TargetNo, ScrollViewModel.SelectedMaxBB, ScrollViewModel.SelectedNextMaxBB);
        }

        // Closes even when nothing changed, so confirming an untouched selection acts like a
        // cancel with no callback.
        Close();
    }

    public BlindFilterViewModel(int eventNo, int targetNo, int minValue, int maxValue, ClubPermissions.BlindStructure blindStructure, System.Action<int, int, int> confirmHandler, int position, Loxodon.Framework.Services.IServiceContainer serviceContainer, long guid = -1) : base(position, serviceContainer, guid)
    {
        _confirmCallback = confirmHandler;

        ConfirmCommand = new Loxodon.Framework.Commands.SimpleCommand(OnConfirm, false);
        ScrollViewModel = new MaxBlindSelector(eventNo, targetNo, minValue, maxValue, blindStructure, Club.Converters.ClubChip, serviceContainer);
    }
}
