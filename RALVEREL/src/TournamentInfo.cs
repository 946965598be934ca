/// <summary>
/// Observable wrapper that carries one open tournament entry of a satellite list.
/// </summary>
public class TournamentInfo : ObservableModel
{
	public ClubPackets._s_open_tour_info info;
}
