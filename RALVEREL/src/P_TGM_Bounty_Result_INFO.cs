/*
 * Info packet with a list of sbyte values and a list of bounty result entries. WriteContent writes
 * them in the same order ReadContent reads them: bust_out_list first, then datas.
 */
using tortenia;
using System.Collections.Generic;

public partial class TournamentPackets
{
	[System.Serializable]
	public class P_TGM_Bounty_Result_INFO : pk_encoder
	{
		public List<sbyte> bust_out_list = new List<sbyte>();
		public List<PokerMessages.P_Bounty_Result_Data> datas = new List<PokerMessages.P_Bounty_Result_Data>();

		public override bool WriteContent(System.Collections.ArrayList output)
		{
			if (!write_sbytes(output, bust_out_list))
				return false;

			if (!write_list(output, datas))
				return false;

			return true;
		}
		public override bool ReadContent(byte[] buffer, ref int offset)
		{
			// Any failed read returns false at once and leaves the later fields unread.
			if (!read_sbytes(ref bust_out_list, buffer, ref offset))
				return false;

			if (!read_list(ref datas, buffer, ref offset))
				return false;

			if (buffer.Length < offset)
				return false;

			return true;
		}
		public P_TGM_Bounty_Result_INFO()
		{
			_pk_type = _e_packet_type.Info;
			set(TournamentPackets.TGM_Bounty_Result_INFO);
		}
	}
}
