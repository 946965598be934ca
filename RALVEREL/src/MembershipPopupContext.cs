using RALVEREL;

/// <summary>
/// Keeps the membership purchase result until the lobby runs the membership-complete popup
/// condition.
/// </summary>
public class MembershipPopupContext
{
    public PopupManager3 Owner;
    public GetMemberShip_CompletePopup.MembershipCompleteType type;
    public TicketTier membership;
    public bool kycProofOfIdentityPopup;
    public int ticketCnt;
    public bool isRewardCasinoChip;

    public void ShowMembershipResult()
    {
        Owner.OpenMembershipComplete(type, membership, kycProofOfIdentityPopup, ticketCnt, isRewardCasinoChip);
    }
}
