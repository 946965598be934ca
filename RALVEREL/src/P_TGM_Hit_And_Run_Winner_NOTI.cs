/*
 * Notice packet that carries a nickname and two long stack amounts. The write order is the
 * nickname as a wide string, then winner_stack, then target_stack, and it mirrors the read order,
 * so both methods must change together.
 */
using tortenia;

public partial class TournamentPackets
{
	[System.Serializable]
	public class P_TGM_Hit_And_Run_Winner_NOTI : pk_encoder
	{
		public string nickname = "";
		public long winner_stack = 0;
		public long target_stack = 0;

		public override bool ReadContent(byte[] buffer, ref int offset)
		{
			if (!read_wstring(ref nickname, buffer, ref offset))
				return false;

			if (!read_long(ref winner_stack, buffer, ref offset))
				return false;

			if (!read_long(ref target_stack, buffer, ref offset))
				return false;

			// Returns false if the reads moved offset beyond the buffer length.
			if (buffer.Length < offset)
				return false;

			return true;
		}
		public override bool WriteContent(System.Collections.ArrayList output)
		{
			if (!write_wstring(output, nickname))
				return false;

			if (!write_long(output, winner_stack))
				return false;

			if (!write_long(output, target_stack))
				return false;

			return true;
		}
		public P_TGM_Hit_And_Run_Winner_NOTI()
		{
			_pk_type = _e_packet_type.Notice;
			set(TournamentPackets.TGM_Hit_And_Run_Winner_NOTI);

			nickname = "";
		}
	}
}
