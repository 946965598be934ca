/*
 * Stores a main-history flag with its history message, and declares an empty scene controller.
 */
using Messages = ClubPackets;


public class HistoryState
{
    public bool is_main;
    public Messages.P_TDollar_History list;
}

namespace RALVEREL
{
	public class GameTableController : UnityEngine.MonoBehaviour
	{
	}
}
