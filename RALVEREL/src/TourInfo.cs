/// <summary>
/// Holds a flat tournament summary built from either a club game packet or an open-tour packet.
/// </summary>
public class TourInfo {
    public int TourNo;
    public string Name;
    public long StartTime;
    public TableTypeId SiNo;
    public LevelStage SatelliteStage;
    public DayStage MultidayStep;
    public bool IsPrivate;
    public static TourInfo FromClubGameStage(ClubPackets._s_club_game_data data) {
        return new TourInfo(){TourNo = data.tour_no, Name = data.name, StartTime = data.start_time, SiNo = data.SiteNo, SatelliteStage = data.satellite_stage, MultidayStep = data.multiday_step, IsPrivate = data.private_yn};
    }
    public static TourInfo FromOpenTourStage(PokerPackets2._s_open_tour_base data) {
        // Open-tour packets supply only five fields. `SatelliteStage` and `MultidayStep` keep
        // their enums' default values, and `IsPrivate` stays false.
        return new TourInfo(){TourNo = data.tour_no, Name = data.name, StartTime = data.time_start, SiNo = data.si_no};
    }
}
