/*
 * Defines an update message carrying a list of club lobby update entries. The list is its only
 * field, written and read with the same list helpers.
 */
using System.Collections;
using System.Collections.Generic;
public partial class ClubPackets3
{
    [System.Serializable]
    public class P_Club_Main_Lobby_Update_INFO : tortenia.pk_encoder
    {
        public List<ClubPackets._s_club_lobby_update_data> list;
		public override bool WriteContent(ArrayList buf)
		{
			if (!write_list<ClubPackets._s_club_lobby_update_data>(buf, list)) return false;
			return true;
		}
		public override bool ReadContent(byte[] array, ref int current_read_buf_offset)
		{
			if (!read_list<ClubPackets._s_club_lobby_update_data>(ref list, array, ref current_read_buf_offset)) return false;
			if (array.Length < current_read_buf_offset) { return false; }
			return true;
		}

		public P_Club_Main_Lobby_Update_INFO()
        {
			// Typed as Info, not as a request or a response.
			_pk_type = tortenia._e_packet_type.Info;
			set(Club_Main_Lobby_Update_INFO);
			// An empty list is created up front, so an update built without entries still has a
			// list to serialize.
			list = new List<ClubPackets._s_club_lobby_update_data>();
		}
    }
}
