/// <summary>
/// Keeps the referee's ticket count until the lobby runs the refer-a-friend popup condition.
/// </summary>
public class ReferralPopupState
{
    public PopupManager3 Owner;
    public int ticketCount;

    public void ApplyTicketCount()
    {
        Owner.OpenReferAFriendReward(false, -1, ticketCount);
    }
}
