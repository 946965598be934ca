using Loxodon.Framework.Services;

/// <summary>
/// The jackpot top-up history popup of one club; its list is the paged ScrollModel.
/// </summary>
public class BBJSettingTopUpHistoryViewModel : ClubCommandBase
{
    public readonly ScrollModel ScrollViewModel;

    protected override void UnsubscribeAll()
    {
        base.UnsubscribeAll();

        ScrollViewModel.Dispose();
    }

    public BBJSettingTopUpHistoryViewModel(int clubNo, IServiceContainer container) : base(clubNo, container)
    {
        ScrollViewModel = new ScrollModel(clubNo, container);
    }
}
