/*
 * Holds a received-data flag and a list of games. Every method empties the list; SetReceived and
 * SetRefreshed then set the flag true, and the four reset methods set it false.
 */
using System.Collections.Generic;

public class GameListState
{
	public bool recv_data_yn;
	public List<ClubGameDataHolder> games = new List<ClubGameDataHolder>();

	public void SetReceived()
	{
		recv_data_yn = true;
		games.Clear();
	}

	public void ResetState()
	{
		recv_data_yn = false;
		games.Clear();
	}

	public void ResetForLobby()
	{
		recv_data_yn = false;
		games.Clear();
	}

	public void ResetForTable()
	{
		recv_data_yn = false;
		games.Clear();
	}

	public void ResetForReconnect()
	{
		recv_data_yn = false;
		games.Clear();
	}

	public void SetRefreshed()
	{
		recv_data_yn = true;
		games.Clear();
	}
}
