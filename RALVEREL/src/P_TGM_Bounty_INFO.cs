/*
 * Network packet, marked as the Info type, that holds a list of bounty entries. ReadContent and
 * WriteContent handle that one list with the pk_encoder list helpers.
 */
using tortenia;
using System.Collections.Generic;

public partial class TournamentPackets
{
	[System.Serializable]
	public class P_TGM_Bounty_INFO : pk_encoder
	{
		public List<PokerMessages.P_Bounty_Data> datas = new List<PokerMessages.P_Bounty_Data>();

		public P_TGM_Bounty_INFO()
		{
			_pk_type = _e_packet_type.Info;
			set(TournamentPackets.TGM_Bounty_INFO);
		}

		public override bool ReadContent(byte[] buffer, ref int offset)
		{
			if (!read_list(ref datas, buffer, ref offset))
				return false;

			// Fails if reading moved offset past the end of buffer.
			if (buffer.Length < offset)
				return false;

			return true;
		}

		public override bool WriteContent(System.Collections.ArrayList output)
		{
			if (!write_list(output, datas))
				return false;

			return true;
		}
	}
}
