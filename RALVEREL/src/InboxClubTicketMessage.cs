/// <summary>
/// Observable model that wraps one club-ticket inbox packet; the parameterless constructor leaves
/// Ticket null.
/// </summary>
public class InboxClubTicketMessage : ObservableModel
{
	public ClubPackets.P_Inbox_Club_Ticket_Info Ticket;

	public InboxClubTicketMessage()
	{
	}

	public InboxClubTicketMessage(ClubPackets.P_Inbox_Club_Ticket_Info _Ticket) : base()
	{
		Ticket = _Ticket;
	}
}
