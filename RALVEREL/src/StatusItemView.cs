/*
 * Item view model for an account, holding a selection flag and a KycStatus parsed from the
 * account's status string.
 */
using RALVEREL;

public class StatusItemView : ViewModelBase3<AccountInfo>
{
    public ObsProperty<bool> IsSelect = new ObsProperty<bool>();
    public ObsProperty<KycStatus> State = new ObsProperty<KycStatus>();

    public StatusItemView(Loxodon.Framework.Services.IServiceContainer container) : base(container, -1L) { }

    public override void Initialize(AccountInfo data)
    {
        base.Initialize(data);
        KycStatus status;
        // An unparsable status falls back to KycStatus's default value instead of throwing.
        this.State.Value = System.Enum.TryParse(data.status, out status) ? status : default(KycStatus);
    }
}
