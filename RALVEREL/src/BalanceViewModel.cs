/*
 * Holds two club chip amounts and a currency symbol for binding. Both chip models are built from
 * the same club view model, and releasing resources sets both amounts to zero but leaves the
 * symbol as it is.
 */
using RALVEREL;
using Loxodon.Framework.Messaging;
using Loxodon.Framework.Services;

public class BalanceViewModel : SocketViewModel
{
    public readonly ClubChipViewModel Balance;
    public readonly ClubChipViewModel ClubChip;
    public readonly ObsProperty<CurrencyCode> Symbol = new ObsProperty<CurrencyCode>(0);

    public BalanceViewModel(IMessenger messenger, IServiceContainer context, ClubViewModel clubViewModel) : base(messenger, context)
    {
        Balance = new ClubChipViewModel(clubViewModel);
        ClubChip = new ClubChipViewModel(clubViewModel);
    }

    public override void ReleaseResources()
    {
        Balance.Value = 0L;
        ClubChip.Value = 0L;
    }
}
