/// <summary>
/// Holds one club table list packet, which the constructor stores unchanged in _data.
/// </summary>
public class ClubTableListViewModel : CachedTypeBase2
{
    public ClubPackets.P_Club_TLB_List_Data_Manage _data;

    public ClubTableListViewModel(ClubPackets.P_Club_TLB_List_Data_Manage data)
    {
        _data = data;
    }
}
