/*
 * List item view model for a club ticket inbox message. It shows the ticket's title, count, expiry
 * date and multi-day stage, and raises a click request carrying the message.
 */
using System;
using Loxodon.Framework.Interactivity;

public class TicketListItem : ClubViewModel3<InboxClubTicketMessage>
{
    public InteractionRequest<InboxClubTicketMessage> ClickRequest;

    public RALVEREL.ObsProperty<string> Title = new RALVEREL.ObsProperty<string>();
    public RALVEREL.ObsProperty<int> Count = new RALVEREL.ObsProperty<int>();
    public RALVEREL.ObsProperty<DateTime> ExpireDate = new RALVEREL.ObsProperty<DateTime>();
    public RALVEREL.ObsProperty<DayStage> MultiDayStep = new RALVEREL.ObsProperty<DayStage>();

    protected override void OnItemClick()
    {
        base.OnItemClick();
        // Raised after the base click handling, with this item as sender.
        ClickRequest.Raise(Data);
    }

    public override void Initialize(InboxClubTicketMessage d)
    {
        // Base initialization runs first. The fields below then read d.Ticket, so d and its Ticket
        // must be non-null.
        base.Initialize(d);

        // A ticket with a nonzero tour number shows its name. Otherwise the title is the total
        // buy-in formatted by the club chip converter.
        Title.Value = d.Ticket.tour_no != 0 ? d.Ticket.name : Club.Converters.ClubChip.Convert(d.Ticket.total_buyin);
        Count.Value = d.Ticket.ticket_cnt;
        // The ticket's Unix timestamp is converted to a local date.
        ExpireDate.Value = TimeHelpers.UnixToLocalDate(d.Ticket.ticket_exp_dt, false);
        MultiDayStep.Value = d.Ticket.multiday_step;
    }

    public TicketListItem(int index, Loxodon.Framework.Services.IServiceContainer container) : base(index, container)
    {
        // Created here, not at the field, because it needs this as its sender.
        ClickRequest = new InteractionRequest<InboxClubTicketMessage>(this);
    }
}
