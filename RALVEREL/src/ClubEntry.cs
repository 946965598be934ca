/*
 * Holds one club's lobby record and, once one arrives, the lobby view-start response for that
 * club. The club number, union number and id accessors all read from the lobby record.
 * ApplyStartResponse and ApplyClubUnion copy the response's union number into that record and keep
 * the response. After either call, every union number read returns the applied value, and both
 * detail getters return the stored response. Before either call, the detail getters return the
 * field's default.
 */
using RALVEREL;

public class ClubEntry
{
    /// <summary>
    /// Set only by the constructor; the apply methods change its union_no member in place rather
    /// than replacing it.
    /// </summary>
    public ClubPackets._s_club_lobby_data LobbyData { get; private set; }
    private ClubPackets3.P_Club_Lobby_View_Start_RES _detailData;

    public ClubPackets3.P_Club_Lobby_View_Start_RES GetDetailResponse()
    {
        return _detailData;
    }

    public int ReadClubNo()
    {
        return LobbyData.club_no;
    }

    public int ClubNo
    {
        get
        {
            return LobbyData.club_no;
        }
    }

    public int UnionNo
    {
        get
        {
            return LobbyData.union_no;
        }
    }

    public string ClubId
    {
        get
        {
            return LobbyData.club_id;
        }
    }

    public int ReadUnionNo()
    {
        return LobbyData.union_no;
    }

    public int ReadUnionNoAlt()
    {
        return LobbyData.union_no;
    }

    public int ReadClubNoAlt()
    {
        return LobbyData.club_no;
    }

    /// <summary>
    /// Does the same work as ApplyStartResponse. It overwrites the union number before storing the
    /// response, so union reads and the detail data agree after the call.
    /// </summary>
    public void ApplyClubUnion(ClubPackets3.P_Club_Lobby_View_Start_RES inData)
    {
        LobbyData.union_no = inData.club_data.union_no;
        DetailData = inData;
    }

    /// <summary>
    /// The record passed in becomes the source for every club number, union number and id read.
    /// </summary>
    public ClubEntry(ClubPackets._s_club_lobby_data kids)
    {
        LobbyData = kids;
    }

    public void ApplyStartResponse(ClubPackets3.P_Club_Lobby_View_Start_RES inData)
    {
        LobbyData.union_no = inData.club_data.union_no;
        DetailData = inData;
    }

    public ClubPackets3.P_Club_Lobby_View_Start_RES DetailData
    {
        get
        {
            return _detailData;
        }
        private set
        {
            _detailData = value;
        }
    }

    public ClubPackets3.P_Club_Lobby_View_Start_RES GetDetailResponseAlt()
    {
        return _detailData;
    }

    public int ReadUnionNoFromLobby()
    {
        return LobbyData.union_no;
    }

    public int ReadUnionNoFromLobbyAlt()
    {
        return LobbyData.union_no;
    }
}
