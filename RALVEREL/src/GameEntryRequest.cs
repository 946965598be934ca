/// <summary>
/// Entry request carrying an optional private-game check flag and tournament entry data.
/// </summary>
public class GameEntryRequest : EntryBase
{
	public bool? CheckPrivateGame;

	public TourInfo EntryData;
}
