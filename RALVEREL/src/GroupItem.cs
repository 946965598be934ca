/// <summary>
/// One row of the ticket history: a day header when is_main is set, else the entry itself.
/// </summary>
public class GroupItem
{
    public bool is_main;
    public ClubPackets.P_Ticket_History list;
}
