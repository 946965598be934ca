/// <summary>
/// Immutable description of the hold'em table to create: club, SiNo, GsNo, tour, table number, seat
/// count, final-table flag and bounty type. Each constructor copies these from a different packet
/// type. Constructors for packets that lack a field fill it with a default: IsFinalTable false,
/// BountyType CountryGroup.None2, or TourNo 0. The string constructor parses the same eight values
/// from a token array.
/// </summary>
public class HoldemTableCreateData : TableCreateData
{
    /// <summary>
    /// 클럽 넘버
    /// </summary>
    public readonly int ClubNo;
    /// <summary>
    /// 시트 넘버
    /// </summary>
    public readonly TableTypeId SiNo;
    public readonly int GsNo;
    /// <summary>
    /// 토너먼트 No
    /// </summary>
    public readonly int TourNo;
    /// <summary>
    /// 테이블 넘버
    /// </summary>
    public readonly int TableNo;
    /// <summary>
    /// 최대 인원
    /// </summary>
    public readonly int MaxSeat;
    public readonly bool IsFinalTable;
    public readonly CountryGroup BountyType;

    public HoldemTableCreateData(int clubNo, TableTypeId siNo, int gsNo, int tourNo, int tableNo, int maxSeat, bool isFinalTable, CountryGroup bountyType)
    {
        ClubNo = clubNo;
        SiNo = siNo;
        GsNo = gsNo;
        TourNo = tourNo;
        TableNo = tableNo;
        MaxSeat = maxSeat;
        IsFinalTable = isFinalTable;
        BountyType = bountyType;
    }

    public HoldemTableCreateData(ClubPackets.P_CONN_LockList resInfo)
    {
        ClubNo = resInfo.club_no;
        SiNo = resInfo.si_no;
        GsNo = resInfo.gs_no;
        TourNo = resInfo.tour_no;
        TableNo = resInfo.table_no;
        MaxSeat = resInfo.max_seat;
        IsFinalTable = resInfo.is_final_table;
        BountyType = resInfo.bounty_ty;
    }

    public HoldemTableCreateData(int clubNo, ClubPackets._s_club_game_data resInfo)
    {
        ClubNo = clubNo;
        SiNo = resInfo.SiteNo;
        GsNo = resInfo.GameServerNo;
        TourNo = resInfo.tour_no;
        TableNo = resInfo.table_no;
        MaxSeat = resInfo.max_seat;
        IsFinalTable = resInfo.is_final_table;
        BountyType = resInfo.bounty_ty;
    }

    /// <summary>
    /// Takes SiNo from the packet's SeatNo. The final-table flag and bounty type are fixed to false
    /// and None2.
    /// </summary>
    public HoldemTableCreateData(ClubPackets3.P_Club_Autho_Buyin_Approve_INFO resInfo)
    {
        ClubNo = resInfo.club_no;
        SiNo = resInfo.SeatNo;
        GsNo = resInfo.GameServerNo;
        TourNo = resInfo.tour_no;
        TableNo = resInfo.table_no;
        MaxSeat = resInfo.max_seat;
        IsFinalTable = false;
        BountyType = CountryGroup.None2;
    }

    /// <summary>
    /// TableNo comes from relay_table_no rather than a table_no field.
    /// </summary>
    public HoldemTableCreateData(LiveTourPackets.P_MTT_Tour_Enter_RES resInfo)
    {
        ClubNo = resInfo.club_no;
        SiNo = resInfo.Seat;
        GsNo = resInfo.GsNo;
        TourNo = resInfo.tour_no;
        TableNo = resInfo.relay_table_no;
        MaxSeat = resInfo.max_seat;
        IsFinalTable = resInfo.is_final_table;
        BountyType = resInfo.bounty_ty;
    }


    /// <summary>
    /// The club number is passed in separately, and GsNo is taken from the packet's GroupNo.
    /// </summary>
    public HoldemTableCreateData(int clubNo, LiveTourPackets.P_MTT_Tour_Enter_CMD resInfo)
    {
        ClubNo = clubNo;
        SiNo = resInfo.Seat;
        GsNo = resInfo.GroupNo;
        TourNo = resInfo.tour_no;
        TableNo = resInfo.table_no;
        MaxSeat = resInfo.max_seat;
        IsFinalTable = false;
        BountyType = CountryGroup.None2;
    }

    /// <summary>
    /// Ring-entry packets carry no tour number, so TourNo is set to 0.
    /// </summary>
    public HoldemTableCreateData(ProfileMessages.P_Ring_Enter_CMD resInfo)
    {
        ClubNo = resInfo.club_no;
        SiNo = resInfo.si_no;
        GsNo = resInfo.gs_no;
        TourNo = 0;
        TableNo = resInfo.table_no;
        MaxSeat = resInfo.max_seat;
        IsFinalTable = false;
        BountyType = CountryGroup.None2;
    }

    /// <summary>
    /// Reads eight consecutive tokens from tokens[offset] through tokens[offset + 7]; with offset 2
    /// that is tokens[2] to tokens[9]. Fewer tokens throw IndexOutOfRangeException, and a
    /// non-numeric token makes Convert.ToInt32 throw.
    /// </summary>
    public HoldemTableCreateData(string[] tokens, int offset)
    {
        ClubNo = System.Convert.ToInt32(tokens[offset]);
        // The value is narrowed to 16 bits before the enum cast; for example, 70000 becomes 4464
        // in the default unchecked context.
        SiNo = (TableTypeId)(System.UInt16)System.Convert.ToInt32(tokens[offset + 1]);
        GsNo = System.Convert.ToInt32(tokens[offset + 2]);
        TourNo = System.Convert.ToInt32(tokens[offset + 3]);
        TableNo = System.Convert.ToInt32(tokens[offset + 4]);
        MaxSeat = System.Convert.ToInt32(tokens[offset + 5]);
        // Only the token "1" gives true; "0" or "2" both give false.
        IsFinalTable = (1 == System.Convert.ToInt32(tokens[offset + 6]));
        // Narrowed to byte, so only the low 8 bits select the CountryGroup value.
        BountyType = (CountryGroup)(byte)System.Convert.ToInt32(tokens[offset + 7]);
    }
}
