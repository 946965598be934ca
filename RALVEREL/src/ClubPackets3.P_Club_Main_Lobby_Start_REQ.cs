/*
 * Defines the request that opens the club main lobby. It carries a club number, a union number and
 * a flag asking for the club list. Fields are written as int, int, bool, and ReadContent reads
 * them back in that same order.
 */
using System.Collections;
public partial class ClubPackets3
{
    [System.Serializable]
    public class P_Club_Main_Lobby_Start_REQ : tortenia.pk_encoder
    {
        public int center_club_no;
        public int center_union_no;
        /// <summary>
        /// Whether the club list is being requested; the name is spelled as it is used in other
        /// code.
        /// </summary>
        public bool is_requset_club_list;
		public override bool WriteContent(ArrayList buf)
		{
			if (!write_int(buf, center_club_no)) return false;
			if (!write_int(buf, center_union_no)) return false;
			if (!write_bool(buf, is_requset_club_list)) return false;
			return true;
		}
		public override bool ReadContent(byte[] array, ref int current_read_buf_offset)
        {
			if (!read_int<int>(ref center_club_no, array, ref current_read_buf_offset)) return false;
			if (!read_int<int>(ref center_union_no, array, ref current_read_buf_offset)) return false;
			if (!read_bool(ref is_requset_club_list, array, ref current_read_buf_offset)) return false;
			// Only an offset beyond the array end fails; ending exactly at the array length is
			// accepted.
			if (array.Length < current_read_buf_offset) { return false; }
			return true;
		}

		public P_Club_Main_Lobby_Start_REQ()
        {
			_pk_type = tortenia._e_packet_type.Req;
			set(Club_Main_Lobby_Start_REQ);
		}
    }
}
