/// <summary>
/// Row model of the create-game slot in the club game list, filled from the lobby start reply.
/// </summary>
public class CreateGameModel : TypeCacheBase
{
    public int ClubNo;
    public bool CanCreateGame;

    public void LoadLobbyStartData(ClubPackets3.P_Club_Lobby_View_Start_RES response)
    {
        ClubNo = response.club_data.club_no;
        CanCreateGame = response.user_data != null && response.user_data.is_can_create_game;
    }

    /// <summary>
    /// The multi-table view (isOpen) has the shorter row.
    /// </summary>
    public float ComputeTableHeight(bool isOpen)
    {
        return isOpen ? 100f : 150f;
    }
}
