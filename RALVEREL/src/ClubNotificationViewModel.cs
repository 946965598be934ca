/*
 * Keeps one club's notification badge flags in sync with server packets. Each subscribed handler
 * drops responses that carry an error code or another club number, then sets the flags it covers.
 * Each flag that feeds the badge is wired to OnChangedValue. That method folds the three inbox
 * flags into IsInbox, then combines it with applicants, chip requests and lead-board news into
 * AnyInMenu. The lead-board flag is copied from the shared NotificationBadge_VM only while
 * IsMasterOrManager is true. ReleaseResources clears the flags, and Key exposes ClubNo.
 */
using RALVEREL;
using Loxodon.Framework.Observables;

public class ClubNotificationViewModel : SocketViewModel, IKeyedResource<int>, System.IDisposable
{
    public readonly int ClubNo;

    public readonly ObsProperty<bool> AnyInMenu = new ObsProperty<bool>(false);
    public readonly ObsProperty<bool> IsInbox = new ObsProperty<bool>(false);
    public readonly ObsProperty<bool> IsInboxClub = new ObsProperty<bool>(false);
    public readonly ObsProperty<bool> IsInboxSystem = new ObsProperty<bool>(false);
    public readonly ObsProperty<bool> IsInboxTicket = new ObsProperty<bool>(false);
    public readonly ObsProperty<bool> IsApplicant = new ObsProperty<bool>(false);
    public readonly ObsProperty<bool> IsRequestChip = new ObsProperty<bool>(false);
    public readonly ObsProperty<bool> IsNewLeadBoard = new ObsProperty<bool>(false);
    public readonly ObsProperty<bool> IsUnionApplicant = new ObsProperty<bool>(false);
    public readonly ObservableProperty<bool> IsMasterOrManager = new ObservableProperty<bool>(false);

    public ClubNotificationViewModel(Loxodon.Framework.Messaging.IMessenger messenger, int clubNo, Loxodon.Framework.Services.IServiceContainer container, NotificationBadge_VM model) : base(messenger, container)
    {
        ClubNo = clubNo;

        // Several packet types write the same flag, so a flag holds whatever arrived last for this
        // club.
        _socketSubscriber.Subscribe<ProfileMessages.P_Notification_RES>(Recv_P_Notification_RES)
                         .Subscribe<ClubPackets3.P_Club_Counter_Main_RES>(Recv_P_Club_Counter_Main_RES)
                         .Subscribe<ClubPackets3.P_Club_Chip_Request_List_RES>(Recv_P_Club_Chip_Request_List_RES)
                         .Subscribe<ClubPackets3.P_Club_Lobby_View_Start_RES>(Recv_P_Club_Lobby_View_Start_RES)
                         .Subscribe<ClubPackets3.P_Club_Union_Main_RES>(Recv_P_Club_Union_Main_RES)
                         .Subscribe<ClubPackets3.P_Club_Join_INFO>(Recv_P_Club_Join_INFO)
                         .Subscribe<ClubPackets3.P_Club_Chip_Request_Noti_INFO>(Recv_P_Club_Chip_Request_Noti_INFO)
                         .Subscribe<ClubPackets3.P_Club_Applicants_RES>(Recv_P_Club_Applicants_RES)
                         .Subscribe<ClubPackets3.P_Club_Chip_Request_Set_Auto_Reject_RES>(Recv_P_Club_Set_Auto_Reject_Quest_RES);

        // IsInbox and AnyInMenu are not watched because OnChangedValue writes them, and
        // IsUnionApplicant stays out of the aggregate.
        IsRequestChip.ValueChanged += OnChangedValue;
        IsInboxClub.ValueChanged += OnChangedValue;
        IsInboxSystem.ValueChanged += OnChangedValue;
        IsInboxTicket.ValueChanged += OnChangedValue;
        IsNewLeadBoard.ValueChanged += OnChangedValue;
        IsApplicant.ValueChanged += OnChangedValue;

        _notificationModel = model;
        // A change to either the shared lead-board flag or the role flag re-evaluates
        // IsNewLeadBoard, which then re-runs the aggregation through its own handler.
        _notificationModel.IsNewLeadBoard.ValueChanged += OnNotificationChanged;
        IsMasterOrManager.ValueChanged += OnNotificationChanged;
        // Computes the aggregates once from the initial false values; IsNewLeadBoard is taken from
        // the model only after one of its two watched sources changes.
        OnChangedValue(null, null);
    }

    private readonly NotificationBadge_VM _notificationModel;

    protected override void OnDisposed()
    {
        base.OnDisposed();

        // Detaches from the shared model so its event stops calling into this instance once
        // disposed.
        _notificationModel.IsNewLeadBoard.ValueChanged -= OnNotificationChanged;
    }

    private void OnChangedValue(object sender, System.EventArgs e)
    {
        // Example: if only IsInboxTicket is true, IsInbox is true and so is AnyInMenu, even with
        // no applicants or chip requests.
        IsInbox.Value = IsInboxSystem.Value || IsInboxClub.Value || IsInboxTicket.Value;
        AnyInMenu.Value = IsInbox.Value || IsApplicant.Value || IsRequestChip.Value || IsNewLeadBoard.Value;
    }

    public override void ReleaseResources()
    {
        IsRequestChip.Value = false;
        IsApplicant.Value = false;
        IsUnionApplicant.Value = false;
        IsInboxClub.Value = false;
        IsInboxSystem.Value = false;
        IsInboxTicket.Value = false;
        // IsInbox and AnyInMenu are cleared directly, so their final value does not rely on the
        // change events firing.
        IsInbox.Value = false;
        AnyInMenu.Value = false;
        IsNewLeadBoard.Value = false;
    }

    void Recv_P_Notification_RES(ProfileMessages.P_Notification_RES recvData)
    {
        if (recvData.err_cd != ErrorCode2.no_error) return;

        if (recvData.club_no != ClubNo) return;

        IsInboxClub.Value = recvData.inbox_club_new_yn;
        IsInboxSystem.Value = recvData.inbox_sys_new_yn;
        IsInboxTicket.Value = recvData.inbox_club_ticket_new_yn;
    }

    void Recv_P_Club_Lobby_View_Start_RES(ClubPackets3.P_Club_Lobby_View_Start_RES recvData)
    {
        if (recvData.err_cd != ErrorCode2.no_error) return;
        if (recvData.club_data.club_no != ClubNo) return;

        // One lobby response carries the per-user chip request, applicant, club inbox and union
        // applicant flags, replacing what earlier packets set.
        IsRequestChip.Value = recvData.user_data.is_chip_request_noti;
        IsApplicant.Value = recvData.user_data.is_applicant_noti;
        IsInboxClub.Value = recvData.user_data.is_inbox_noti;
        IsUnionApplicant.Value = recvData.user_data.is_union_applicant_noti;
    }

    void Recv_P_Club_Chip_Request_List_RES(ClubPackets3.P_Club_Chip_Request_List_RES resData)
    {
        if (resData.err_cd != ErrorCode2.no_error) return;
        if (resData.club_no != ClubNo) return;

        // A total_cnt of 3 turns the flag on; an empty list (0) turns it off.
        IsRequestChip.Value = 0 < resData.total_cnt;
    }

    void Recv_P_Club_Union_Main_RES(ClubPackets3.P_Club_Union_Main_RES recvData)
    {
        if (recvData.err_cd != ErrorCode2.no_error) return;
        if (recvData.club_no != ClubNo) return;

        IsUnionApplicant.Value = recvData.is_applicant_noti;
    }

    void Recv_P_Club_Join_INFO(ClubPackets3.P_Club_Join_INFO recvData)
    {
        if (recvData.club_no != ClubNo) return;

        // Join notices carry no error code and only raise the flag; the applicants, counter or
        // lobby responses clear it again.
        IsApplicant.Value = true;
    }

    void Recv_P_Club_Chip_Request_Noti_INFO(ClubPackets3.P_Club_Chip_Request_Noti_INFO recvData)
    {
        if (recvData.club_no != ClubNo) return;
        // Notices with PaymentType.none are ignored, so only a typed chip request lights the flag.
        if (recvData.req_ty == PaymentType.none) return;

        IsRequestChip.Value = true;
    }

    void Recv_P_Club_Counter_Main_RES(ClubPackets3.P_Club_Counter_Main_RES recvData)
    {
        if (recvData.err_cd != ErrorCode2.no_error) return;
        // Counter responses not marked as a club-counter request are skipped before the club
        // check.
        if (false == recvData.is_request_of_club_counter) return;
        if (recvData.club_no != ClubNo) return;

        // Only the first counter entry is read; an empty list clears both flags.
        if (0 < recvData.counter_data.Count)
        {
            IsRequestChip.Value = recvData.counter_data[0].is_chip_request_noti;
            IsApplicant.Value = recvData.counter_data[0].is_applicant_noti;
        }
        else
        {
            IsRequestChip.Value = false;
            IsApplicant.Value = false;
        }
    }

    void Recv_P_Club_Applicants_RES(ClubPackets3.P_Club_Applicants_RES recvData)
    {
        if (recvData.err_cd != ErrorCode2.no_error) return;
        if (recvData.club_no != ClubNo) return;

        IsApplicant.Value = 0 < recvData.total_cnt;
    }

    void OnNotificationChanged(object sender, System.EventArgs e)
    {
        // Example: with IsMasterOrManager false the flag is forced false even if the model reports
        // news; once the role becomes true, the model's value is copied.
        IsNewLeadBoard.Value = IsMasterOrManager ? ObsProperty<bool>.ImplicitToValue(_notificationModel.IsNewLeadBoard) : false;
    }

    void Recv_P_Club_Set_Auto_Reject_Quest_RES(ClubPackets3.P_Club_Chip_Request_Set_Auto_Reject_RES recvData)
    {
        if (recvData.err_cd != ErrorCode2.no_error) return;
        if (recvData.club_no != ClubNo) return;
        // Only enabling auto-reject clears pending chip requests; disabling it leaves the flag as
        // it was.
        if (false == recvData.is_auto_reject) return;

        IsRequestChip.Value = false;
    }

    public int Key => ClubNo;
}
