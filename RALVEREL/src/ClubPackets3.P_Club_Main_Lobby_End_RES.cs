/*
 * Defines the reply to ending the club main lobby. Its only payload is an error code, written and
 * read as an int.
 */
using System.Collections;
public partial class ClubPackets3
{
    [System.Serializable]
    public class P_Club_Main_Lobby_End_RES : tortenia.pk_encoder
    {
        public ErrorCode2 err_cd;

		public override bool ReadContent(byte[] array, ref int current_read_buf_offset)
		{
			// The error code is read back into the ErrorCode2 enum, matching the int cast used
			// when it is written.
			if (!read_int<ErrorCode2>(ref err_cd, array, ref current_read_buf_offset)) return false;
			// Fails if the read offset has moved past the buffer end; for a 10-byte array, an
			// offset of exactly 10 still passes.
			if (array.Length < current_read_buf_offset) { return false; }
			return true;
		}

		public P_Club_Main_Lobby_End_RES()
        {
			_pk_type = tortenia._e_packet_type.Res;
			set(Club_Main_Lobby_End_RES);
		}

		public override bool WriteContent(ArrayList buf)
		{
			if (!write_int(buf, (int)err_cd)) return false;
			return true;
		}
    }
}
