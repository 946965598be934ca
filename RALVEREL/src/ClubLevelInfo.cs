/// <summary>
/// Plain data record with public fields for a club level and its blind, adding no logic to
/// ObservableModel.
/// </summary>
public class ClubLevelInfo : ObservableModel
{
	public int clubNo;

	public TableTypeId si_no;

	public bool isCurrentLv;

	public int lv;

	public int multiDay;

	public ClubPackets.P_Blind blind;
}
