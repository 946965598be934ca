/// <summary>
/// Wraps one club game data packet in an expandable item and keeps it in a public field.
/// </summary>
public class ClubGameDataHolder : ExpandableItem { 
    public ClubPackets._s_club_game_data _data;

    public ClubGameDataHolder(ClubPackets._s_club_game_data data) {
        _data = data;
    }
}
