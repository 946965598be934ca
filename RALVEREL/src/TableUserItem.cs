/// <summary>
/// One player row of a tournament table list, with the table's big blind, bounty type and club
/// that the row formats with.
/// </summary>
public class TableUserItem
{
    public long BB;
    public CountryGroup BountyType;
    public int ClubNo;
    public ClubPackets.P_MTT_Table_User_Change UserChange;
    public int ScrollIdx;
}
