/*
 * Wraps one club list data packet as an item model, holding it unchanged.
 */
using static ClubPackets;

public class ClubListDataMessage : ItemModel
{
	public P_Club_TLB_List_Data _data;

	public ClubListDataMessage(P_Club_TLB_List_Data data)
	{
		_data = data;
	}
}
