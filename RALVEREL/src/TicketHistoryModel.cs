/// <summary>
/// Holds a live ticket history packet in list, together with an is_main flag.
/// </summary>
public class TicketHistoryModel
{
    public bool is_main;
    public ClubPackets.P_Live_Ticket_History list = null;
    
    public TicketHistoryModel()
    {
        
    }
}
