/*
 * Bundles the table's Loxodon interaction requests: seat rotation with no payload, an info display
 * flag, and table and tournament packets covering data, final table entry, notices and levels. All
 * seven are created in the constructor with the same owner and are readonly, so subscribers bound
 * to one instance keep the same request objects.
 */
using Loxodon.Framework.Interactivity;

public class TableRequests
{
	public readonly InteractionRequest RotateSeat;
	public readonly InteractionRequest<bool> DisplayInfo;
	public readonly InteractionRequest<PokerPackets3.P_Table_Data_INFO> TableDataInfo;
	public readonly InteractionRequest<TournamentPackets.P_TGM_Tour_Data_Info> DataInfo;
	public readonly InteractionRequest<TournamentPackets.P_TGM_Enter_Final_Table_INFO> FinalTableInfo;
	public readonly InteractionRequest<TournamentPackets.P_TGM_Notice_NOTI> NoticeNoti;
	public readonly InteractionRequest<TournamentPackets.P_TGM_Level_NOTI> LevelNoti;
	
	public TableRequests(object owner)
	{
		RotateSeat  = new InteractionRequest(owner);
		DisplayInfo = new InteractionRequest<bool>(owner);
		TableDataInfo  = new InteractionRequest<PokerPackets3.P_Table_Data_INFO>(owner);
		DataInfo = new InteractionRequest<TournamentPackets.P_TGM_Tour_Data_Info>(owner);
		FinalTableInfo = new InteractionRequest<TournamentPackets.P_TGM_Enter_Final_Table_INFO>(owner);
		NoticeNoti = new InteractionRequest<TournamentPackets.P_TGM_Notice_NOTI>(owner);
		LevelNoti = new InteractionRequest<TournamentPackets.P_TGM_Level_NOTI>(owner);
	}
}
