/// <summary>
/// Pairs one club-selection packet with a flag saying whether it is selected; the flag defaults to
/// false.
/// </summary>
public class ClubSelectItem : CachedTypeBase2
{
    public bool selected_yn;
    public ClubPackets.P_Club_TLB_SelectClub _data;

    public ClubSelectItem(ClubPackets.P_Club_TLB_SelectClub data, bool selected = false)
    {
        selected_yn = selected;
        _data = data;
    }
}
