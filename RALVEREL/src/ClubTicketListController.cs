/*
 * Shows a paged list of club tickets and, when one is picked, asks the server to move that ticket
 * and then starts the tournament named in the reply. Page requests go out through LoadPageData,
 * and each matching inbox reply is checked, converted and handed to ApplyItemData. A marker blocks
 * further selections until the move reply arrives, and that reply clears it whether or not it
 * reports an error.
 */
using Loxodon.Framework.Services;
using RALVEREL;

public class ClubTicketListController : ClubViewModelBase<TicketListItem>
{
    protected override void OnItemSelected(TicketListItem m)
    {
        // A pending move request blocks any new selection; only OnResNtfTicketMove clears the
        // mark.
        if (ItemMarker.Marked)
        {
            return;
        }

        ItemMarker.MarkSetNext();

        NetworkHub.Sender.MoveClubSendTicket(
            Club.ClubNo,
            (int)this.Club.UnionNo,
            m.Data.Ticket.tour_no,
            m.Data.Ticket.total_buyin);
    }

    protected override TicketListItem CreateItemViewModel()
    {
        return new TicketListItem(this.Club.ClubNo, _container);
    }

    protected override void LoadPageData(int next_limit_index, int req_item_count)
    {
        NetworkHub.Sender.GetInboxClubTickets(Club.ClubNo, next_limit_index,
            req_item_count);
    }

    private readonly ActionMarker ItemMarker = new ActionMarker();

    public ClubTicketListController(int clubNo, global::Loxodon.Framework.Services.IServiceContainer container) : base(clubNo, container) 
    {
        // These two handlers are the only code here that fills the list and clears the selection
        // marker.
        this._socketSubscriber
            .Subscribe<ProfileMessages.P_Inbox_Club_Tickets_RES>(OnResClubMoney)
            .Subscribe<ClubPackets3.P_Club_Send_Ticket_Move_RES>(OnResNtfTicketMove);
    }

    private void OnResClubMoney(ProfileMessages.P_Inbox_Club_Tickets_RES res)
    {
        if (res.err_cd != ErrorCode2.no_error)
        {
            return;
        }

        if (res.datas == null)
        {
            return;
        }

        // Ignores replies whose club number differs from this list's club.
        if (res.club_no != this.Club.ClubNo)
        {
            return;
        }

        // A reply that starts at index 0 and has results, arriving while items are already shown,
        // is treated as a reload, so the scroll position is reset before the data is applied.
        if (res.total_cnt > 0 && res.s_idx == 0 && this.Items.Count > 0)
        {
            this.ResetPosScrollRequest.Raise();
        }

        // datas stays null when the reply has no entries, so ApplyItemData receives null rather
        // than an empty array, along with total_cnt and s_idx.
        InboxClubTicketMessage[] datas = null;
        if (res.datas.Count > 0)
        {
            datas = new InboxClubTicketMessage[res.datas.Count];
            for (int i = 0; i < res.datas.Count; i++)
            {
                datas[i] = new InboxClubTicketMessage(res.datas[i]);
            }
        }

        ApplyItemData(res.total_cnt, res.s_idx, datas);
    }

    private void OnResNtfTicketMove(ClubPackets3.P_Club_Send_Ticket_Move_RES res)
    {
        // The mark is cleared before the error check so a failed move still lets the user select
        // again.
        if (ItemMarker.Marked)
        {
            ItemMarker.ClearMark();
        }

        if (res.err_cd != ErrorCode2.no_error)
        {
            return;
        }

        // Exactly one tournament is expected; a null list, no entries or several entries all show
        // the warning popup instead.
        if (res.tour_one == null || res.tour_one.Count != 1)
        {
            Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_no_tournament"), MessageBoxKind.Warning, -1L);
            return;
        }

        PokerPackets2._s_open_tour_base _tourInfo = res.tour_one[0];
        // A public tournament, or a private one whose key is registered for this tour number,
        // starts with tour info built from the reply; any other starts with the second-to-last
        // flag set and null tour info.
        if (!_tourInfo.private_yn || ClubPermissions.KeyRegistry.IsRegistered(_tourInfo.tour_no, 0))
        {
            NetworkHub.Sender.StartMttState(
                -1,
                _tourInfo.tour_no,
                Singleton2<TournamentRegistry>.Instance.GetEntryNo(_tourInfo.tour_no),
                _tourInfo.si_no,
                ClubPermissions.IsManagerOrMaster((string)this.Club.Role),
                res.union_no,
                res.club_no,
                RALVEREL.FSMonoSingleton<RALVEREL.DataManager>.Instance.alloc_sequential_key(),
                true,
                false,
                TourInfo.FromOpenTourStage(_tourInfo));
        }
        else
        {
            NetworkHub.Sender.StartMttState(
                -1,
                _tourInfo.tour_no,
                Singleton2<TournamentRegistry>.Instance.GetEntryNo(_tourInfo.tour_no),
                _tourInfo.si_no,
                ClubPermissions.IsManagerOrMaster((string)this.Club.Role),
                res.union_no,
                res.club_no,
                RALVEREL.FSMonoSingleton<RALVEREL.DataManager>.Instance.alloc_sequential_key(),
                true,
                true,
                null);
        }
    }
}
