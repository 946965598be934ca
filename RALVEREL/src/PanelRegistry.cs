using Loxodon.Framework.Services;
using RALVEREL;

/// <summary>
/// Inbox popup model: the system, club and ticket lists of a club, the system message detail, and
/// the club's inbox badges, which are the club's notification flags themselves. A system message's
/// detail, asked by clicking the message, opens the detail panel when it arrives.
/// </summary>
public class PanelRegistry : PanelHostBase<PanelRegistry.PanelKind>
{
    public enum PanelKind
    {
        System,
        Club,
        Ticket,
        SystemDetail,
    }

    public readonly InboxPresenter SystemVM;
    public readonly ClubInboxListPresenter ClubVM;
    public readonly ClubTicketListController TicketVM;
    public readonly InBoxDetailViewModel SystemDetailVM;

    public readonly ObsProperty<bool> IsSystemNotification;
    public readonly ObsProperty<bool> IsClubNotification;
    public readonly ObsProperty<bool> IsTicketNotification;

    public PanelRegistry(int clubNo, IServiceContainer container) : base(container, -1L)
    {
        SystemVM = new InboxPresenter(clubNo, container);
        ClubVM = new ClubInboxListPresenter(clubNo, container);
        TicketVM = new ClubTicketListController(clubNo, container);
        SystemDetailVM = new InBoxDetailViewModel(container);

        ClubNotificationViewModel notification = container.Resolve<SessionController>().GetViewModel(clubNo);
        IsSystemNotification = notification.IsInboxSystem;
        IsClubNotification = notification.IsInboxClub;
        IsTicketNotification = notification.IsInboxTicket;

        SelectPanelName = PanelKind.System.ToString();
        _socketSubscriber.Subscribe<ProfileMessages.P_Inbox_System_Detail_RES>(OnSystemDetail);
    }

    private void OnSystemDetail(ProfileMessages.P_Inbox_System_Detail_RES res)
    {
        if (ErrorCode2.no_error == res.err_cd)
        {
            SelectPanelName = PanelKind.SystemDetail.ToString();
        }
    }

    protected override void UnsubscribeAll()
    {
        base.UnsubscribeAll();
        SystemDetailVM.Dispose();
        TicketVM.Dispose();
        ClubVM.Dispose();
        SystemVM.Dispose();
    }
}
