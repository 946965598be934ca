/*
 * Keeps a paged list of chip requests for one club and the club's auto-reject setting in step with
 * the server. Pages are asked for through LoadPageData, and the reply comes back asynchronously to
 * the list handler, which fills the items, the totals and the two bulk commands. Every socket
 * handler ignores packets whose club number differs from this club. RequestMarker is checked
 * before approve-all, reject-all and auto-reject requests go out, and it is cleared when the
 * approve or auto-reject reply arrives. Approve-all and reject-all send the last request index
 * saved from the latest list reply, so they depend on a list having loaded first.
 */
using static ClubPackets3;
using Loxodon.Framework.Commands;
using Loxodon.Framework.Interactivity;
using Loxodon.Framework.Services;

public class ClubChipRequestViewModel : ClubViewModelBase<ChipRequestPagingModel>, IPanelCommands
{
    public readonly ClubChipViewModel TotalRequestChip;
    public readonly ClubChipViewModel2 ClubChipVM;
    public readonly SimpleCommand ApproveAllCommand;
    public readonly SimpleCommand RejectAllCommand;
    /// <summary>
    /// Set from last_chip_request_idx of each list reply and sent with approve-all and reject-all;
    /// it stays 0 until the first list reply arrives.
    /// </summary>
    private int _lastRequestIdx;
    public readonly InteractionRequest<bool> ChangedAutoRejectRequest;
    public readonly ActionMarker RequestMarker = new ActionMarker();
    public readonly RALVEREL.ObsProperty<bool> AutoRejected = new RALVEREL.ObsProperty<bool>();

    public ClubChipRequestViewModel(ClubViewModel clubInfo, ClubChipViewModel2 clubChipVM, IServiceContainer container) :
        base(clubInfo.ClubNo, container)
    {
        ClubChipVM = clubChipVM;
        TotalRequestChip = new ClubChipViewModel(Club);

        // Each subscription sends the reply type to the handler of the same name below.
        _socketSubscriber
            .Subscribe<P_Club_Chip_Request_List_RES>(P_Club_Chip_Request_List_RES)
            .Subscribe<P_Club_Chip_Request_Approve_RES>(P_Club_Chip_Request_Approve_RES)
            .Subscribe<P_Club_Chip_Request_Set_Auto_Reject_RES>(P_Club_Chip_Request_Set_Auto_Reject_RES)
            .Subscribe<P_Club_Chip_Request_Noti_INFO>(P_Club_Chip_Request_Noti_INFO);

        // Both commands start disabled and are switched on only by a list reply that has total_cnt
        // > 0 and auto-reject off.
        ApproveAllCommand = new SimpleCommand(ApproveAllCommandFunc, false);
        RejectAllCommand = new SimpleCommand(RejectAllCommandFunc, false);

        ChangedAutoRejectRequest = new InteractionRequest<bool>(this);

        ApproveAllCommand.Enabled = false;
        RejectAllCommand.Enabled = false;
    }

    protected override ChipRequestPagingModel CreateItemViewModel()
    {
        return new ChipRequestPagingModel(Club.ClubNo, _container);
    }

    protected override void LoadPageData(int sIdx, int lastIdx)
    {
        NetworkHub.Sender.GetClubChipRequestList(Club.ClubNo, sIdx, lastIdx);
    }

    private void ApproveAllCommandFunc()
    {
        // While an earlier request is still marked, a second click does nothing, so the server
        // never gets two bulk requests at once.
        if (RequestMarker.Marked)
        {
            return;
        }

        RequestMarker.MarkSetNext();

        // The reply comes back in P_Club_Chip_Request_Approve_RES, which clears the marker.
        NetworkHub.Sender.ApproveClubChipRequest(Club.ClubNo, true, _lastRequestIdx, ReviewDecision.approve);
    }

    private void RejectAllCommandFunc()
    {
        if (RequestMarker.Marked)
        {
            return;
        }

        RequestMarker.MarkSetNext();

        NetworkHub.Sender.ApproveClubChipRequest(Club.ClubNo, true, _lastRequestIdx, ReviewDecision.reject);
    }

    public void SetAutoRejectMode(bool pIsAutoReject)
    {
        // While a request is pending, only the view is set to the requested value and nothing is
        // sent; SetAutoRejectFromUi instead puts the view back to the opposite value.
        if (RequestMarker.IsMarked())
        {
            setAutoRejectView(pIsAutoReject == true);

            return;
        }

        RequestMarker.MarkSet();

        NetworkHub.Sender.SetChipRequestAutoReject(Club.ClubNo, pIsAutoReject);
    }

    /// <summary>
    /// Raising the interaction request along with the property change lets bound UI elements such
    /// as a toggle follow the new value.
    /// </summary>
    private void setAutoRejectView(bool pIsAutoReject)
    { 
        AutoRejected.Value = pIsAutoReject;
        ChangedAutoRejectRequest?.Raise(pIsAutoReject);
    }

    private void P_Club_Chip_Request_Noti_INFO(P_Club_Chip_Request_Noti_INFO data)
    {
        if (data.club_no != Club.ClubNo)
        {
            return;
        }

        // A notification resets the paging state only when the list is empty at that moment and
        // req_ty is not its default value.
        if (data.req_ty != default && IsEmpty.Value)
        {
            ResetScrollState();
        }
    }

    private void P_Club_Chip_Request_Set_Auto_Reject_RES(P_Club_Chip_Request_Set_Auto_Reject_RES response)
    {
        if (Club.ClubNo != response.club_no)
        {
            return;
        }

        RequestMarker.ClearMark();

        // When the reply has an error, the view shows the opposite of is_auto_reject from the
        // reply.
        if (response.err_cd != ErrorCode2.no_error)
        {
            setAutoRejectView(!response.is_auto_reject);

            return;
        }

        // The confirmation popup appears only when items were in the list; the list is then
        // emptied whether auto-reject was switched on or off.
        if (Items.Count > 0)
        {
            Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_req_reject"), MessageBoxKind.Confirm, -1L);
        }

        setAutoRejectView(response.is_auto_reject);

        ClearItems();
        IsEmpty.Value = true;

        // Switching auto-reject off leaves the commands as they were until the next list reply
        // sets them.
        if (response.is_auto_reject)
        {
            ApproveAllCommand.Enabled = false;
            RejectAllCommand.Enabled = false;
        }
    }

    private void P_Club_Chip_Request_List_RES(P_Club_Chip_Request_List_RES response)
    {
        if (response.club_no != Club.ClubNo)
        {
            return;
        }

        if (response.err_cd != ErrorCode2.no_error)
        {
            return;
        }

        // The auto-reject flag is applied before the data_list null check, so it updates even when
        // a reply carries no data.
        setAutoRejectView(response.is_auto_rejected);

        if (response.is_auto_rejected)
        {
            IsEmpty.Value = true;
        }

        if (response.data_list == null)
        {
            return;
        }

        // A reply for the first page (s_idx 0) that has results, arriving while items are already
        // shown, asks the view to reset its scroll position.
        if (response.total_cnt > 0 && response.s_idx == 0)
        {
            if (Items.Count > 0)
            {
                ResetPosScrollRequest.Raise();
            }
        }

        // dataList stays null when data_list is empty, and ApplyItemData gets that null together
        // with the totals.
        ChipRequestMessage[] dataList = null;

        if (response.data_list.Count > 0)
        {
            dataList = new ChipRequestMessage[response.data_list.Count];

            for (int i = 0; i < response.data_list.Count; i++)
            {
                dataList[i] = new ChipRequestMessage(response.data_list[i]);
            }
        }

        _lastRequestIdx = response.last_chip_request_idx;

        // For example, total_cnt 3 with auto-reject off enables both commands; total_cnt 0 or
        // auto-reject on disables them.
        ApproveAllCommand.Enabled = !response.is_auto_rejected && response.total_cnt > 0;
        RejectAllCommand.Enabled = !response.is_auto_rejected && response.total_cnt > 0;

        TotalRequestChip.Value = response.total_request_balance;
        Club.ClubChip.Balance.Value = response.club_balance;

        ApplyItemData(response.total_cnt, response.s_idx, dataList);
    }

    private void P_Club_Chip_Request_Approve_RES(P_Club_Chip_Request_Approve_RES response)
    {
        if (Club.ClubNo != response.club_no)
        {
            return;
        }

        RequestMarker.ClearMark();

        if (response.err_cd != ErrorCode2.no_error)
        {
            return;
        }

        // approve_ty picks the popup text: approve shows "msg_req_approve" and any other value
        // shows "msg_req_reject".
        Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate(response.approve_ty == ReviewDecision.approve ? "msg_req_approve" : "msg_req_reject"), MessageBoxKind.Confirm, -1L);

        // A successful approve or reject resets the paging state.
        ResetScrollState();
    }

    public void SetAutoRejectFromUi(bool pIsAutoReject)
    {
        // While a request is pending, the toggle is set back to the value it had before the user
        // changed it.
        if (RequestMarker.Marked)
        {
            setAutoRejectView(!pIsAutoReject);

            return;
        }

        RequestMarker.MarkSetNext();

        NetworkHub.Sender.SetChipRequestAutoReject(Club.ClubNo, pIsAutoReject);
    }
}
