/// <summary>
/// Wraps one live tour packet item so it can be handled as a TypeCacheBase2.
/// </summary>
public class LiveTourItemHolder : TypeCacheBase2
{
    public ClubPackets.P_Live_Tour_Item _data;

    public LiveTourItemHolder(ClubPackets.P_Live_Tour_Item data)
    {
        _data = data;
    }
}
