/// <summary>
/// Turns a hand-history detail response into a P_Hnd_Hst_Data. stage_no is copied, and each game
/// entry becomes one _s_data with its log code, two sub codes and five text fields, appended in the
/// response's order.
/// </summary>
public static class HandHistoryExtensions
{
	public static PokerMessages.P_Hnd_Hst_Data ToHandHistoryData(this ProfileMessages.P_Hnd_Hst_Detail_RES response)
	{
		var tmp = new PokerMessages.P_Hnd_Hst_Data();

		tmp.stage_no = response.stage_no;
		foreach (ClubPackets.P_Hnd_Hst_Game_Data item in response.datas)
		{
			var sdata = new PokerMessages.P_Hnd_Hst_Data._s_data();
			sdata.logCode = item.logCode;
			sdata.SubCode1 = item.SubCode1;
			sdata.SubCode2 = item.SubCode2;
			sdata.Text1 = item.Text1;
			sdata.Text2 = item.Text2;
			sdata.Text3 = item.Text3;
			sdata.Text4 = item.Text4;
			sdata.Text5 = item.Text5;
			tmp.data_list.Add(sdata);
		}
		return tmp;
	}
}
