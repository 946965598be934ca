/// <summary>
/// ClientInfo2 aimed at the Game target with gameParam as param; a null gameParam throws.
/// </summary>
public class GameStopRoute : ClientInfo2
{
	public GameStopRoute(string gameParam)
	{
		type = ClientInfo2.NavigationTarget.Game;
		param = gameParam.ToString();
	}
}
