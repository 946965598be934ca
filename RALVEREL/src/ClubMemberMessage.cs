/// <summary>
/// Wraps one _s_club_member_sel packet as an observable model; the parameterless constructor keeps
/// a fresh, empty packet instead.
/// </summary>
public class ClubMemberMessage : ObservableModel
{
    public readonly ClubPackets._s_club_member_sel Member = new ClubPackets._s_club_member_sel();

    public ClubMemberMessage(ClubPackets._s_club_member_sel club_member_sel)
    {
        Member = club_member_sel;
    }

    public ClubMemberMessage()
    {
    }
}
