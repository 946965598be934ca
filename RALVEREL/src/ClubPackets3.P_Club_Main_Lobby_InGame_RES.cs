/*
 * Defines the reply to the in-game lobby request. It holds an error code followed by a list of
 * in-game lobby entries. WriteContent and ReadContent handle these fields in the same order, so
 * the two stay compatible on the wire.
 */
using System.Collections;
using System.Collections.Generic;

public partial class ClubPackets3
{
    [System.Serializable]
    public class P_Club_Main_Lobby_InGame_RES : tortenia.pk_encoder
    {
        public List<ClubPackets._s_club_lobby_ingame_data> list;
        public ErrorCode2 err_cd;
		public override bool WriteContent(ArrayList buf)
		{
			// The error code goes first and the list second; ReadContent reads them in exactly
			// this order.
			if (!write_int(buf, (int)err_cd)) return false;
			if (!write_list<ClubPackets._s_club_lobby_ingame_data>(buf, list)) return false;
			return true;
		}
		public override bool ReadContent(byte[] array, ref int current_read_buf_offset)
		{
			if (!read_int<ErrorCode2>(ref err_cd, array, ref current_read_buf_offset)) return false;
			if (!read_list<ClubPackets._s_club_lobby_ingame_data>(ref list, array, ref current_read_buf_offset)) return false;
			// Rejects the packet if reading the list moved the offset beyond the array length.
			if (array.Length < current_read_buf_offset) { return false; }
			return true;
		}

		public P_Club_Main_Lobby_InGame_RES()
		{
			_pk_type = tortenia._e_packet_type.Res;
			set(Club_Main_Lobby_InGame_RES);
			// Starts with an empty list rather than null, so a reply with no entries can still be
			// written.
			list = new List<ClubPackets._s_club_lobby_ingame_data>();
		}
    }
}
