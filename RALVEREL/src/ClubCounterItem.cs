/// <summary>
/// Observable model pairing one club game data record with a club number.
/// </summary>
public class ClubCounterItem : ObservableModel
{
    public ClubPackets._s_club_game_data game;

    public int clubNo;
}
