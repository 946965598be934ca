/*
 * Defines the reply to opening the club main lobby. It echoes the request's club number, union
 * number and list flag, and adds an error code and a list of lobby entries. The wire order differs
 * from the order the fields are declared in: error code, the two ints, the bool, then the list.
 */
using System.Collections;
using System.Collections.Generic;
public partial class ClubPackets3
{
    [System.Serializable]
    public class P_Club_Main_Lobby_Start_RES : tortenia.pk_encoder
    {
        public List<ClubPackets._s_club_lobby_data> list;
        public ErrorCode2 err_cd;
        public int center_club_no;
        public int center_union_no;
        public bool is_requset_club_list;

		/// <summary>
		/// The error code is written first even though it is declared after the list; any
		/// reordering here must be repeated in ReadContent.
		/// </summary>
		public override bool WriteContent(ArrayList buf)
        {
			if (!write_int(buf, (int)err_cd)) return false;
			if (!write_int(buf, center_club_no)) return false;
			if (!write_int(buf, center_union_no)) return false;
			if (!write_bool(buf, is_requset_club_list)) return false;
			if (!write_list<ClubPackets._s_club_lobby_data>(buf, list)) return false;
			return true;
		}

		public P_Club_Main_Lobby_Start_RES()
        {
			_pk_type = tortenia._e_packet_type.Res;
			set(Club_Main_Lobby_Start_RES);
			// The list starts empty rather than null, so write_list has a list even when nothing
			// is added.
			list = new List<ClubPackets._s_club_lobby_data>();
		}

		public override bool ReadContent(byte[] array, ref int current_read_buf_offset)
        {
			if (!read_int<ErrorCode2>(ref err_cd, array, ref current_read_buf_offset)) return false;
			if (!read_int<int>(ref center_club_no, array, ref current_read_buf_offset)) return false;
			if (!read_int<int>(ref center_union_no, array, ref current_read_buf_offset)) return false;
			if (!read_bool(ref is_requset_club_list, array, ref current_read_buf_offset)) return false;
			// The list is read last, after the fixed-size fields, to match WriteContent.
			if (!read_list<ClubPackets._s_club_lobby_data>(ref list, array, ref current_read_buf_offset)) return false;
			if (array.Length < current_read_buf_offset) { return false; }
			return true;
		}
    }
}
