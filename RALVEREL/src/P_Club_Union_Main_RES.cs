/*
 * Encodes and decodes the union main reply. It has eleven fields: an error code, club and union
 * numbers, the union name and id, three counts, two flags and a time-zone value in minutes.
 * ReadContent and WriteContent go through the same fields in the same order with matching types.
 * Each returns false at the first field that fails, so the two methods must be changed together.
 */
using System.Collections;
using tortenia;

public partial class ClubPackets3
{
    public partial class P_Club_Union_Main_RES : pk_encoder
    {
        public override bool ReadContent(byte[] a_pkt, ref int a_read_pos)
        {
            // The error code is read as an int, which matches the int cast used for it in
            // WriteContent.
            if( true != read_int(ref err_cd, a_pkt, ref a_read_pos) )
                return false;
            if( true != read_int(ref club_no, a_pkt, ref a_read_pos) )
                return false;
            if( true != read_int(ref union_no, a_pkt, ref a_read_pos) )
                return false;
            // The union name uses the wide-string reader and the union id uses the plain-string
            // reader. WriteContent pairs them the same way, so swapping either one would misalign
            // every field after it.
            if( true != read_wstring(ref union_name, a_pkt, ref a_read_pos) )
                return false;
            if( true != read_string(ref union_id, a_pkt, ref a_read_pos) )
                return false;
            if( true != read_int(ref club_cnt, a_pkt, ref a_read_pos) )
                return false;
            if( true != read_int(ref member_cnt, a_pkt, ref a_read_pos) )
                return false;
            if( true != read_int(ref game_cnt, a_pkt, ref a_read_pos) )
                return false;
            if( true != read_bool(ref is_union_master_club, a_pkt, ref a_read_pos) )
                return false;
            if( true != read_bool(ref is_applicant_noti, a_pkt, ref a_read_pos) )
                return false;
            // The time-zone value is the last field and is read as a short, to match write_short
            // at the end of WriteContent.
            if( true != read_short(ref time_zone_minute, a_pkt, ref a_read_pos) )
                return false;

			// Fails only if reading went past the buffer length. Extra trailing bytes are still
			// accepted.
			return (a_pkt.Length >= a_read_pos);
        }

        public override bool WriteContent(System.Collections.ArrayList ss)
        {
            if( true != write_int(ss, (int)err_cd) )
                return false;
            if( true != write_int(ss, club_no) )
                return false;
            if( true != write_int(ss, union_no) )
                return false;
            if( true != write_wstring(ss, union_name) )
                return false;
            if( true != write_string(ss, union_id) )
                return false;
            if( true != write_int(ss, club_cnt) )
                return false;
            if( true != write_int(ss, member_cnt) )
                return false;
            if( true != write_int(ss, game_cnt) )
                return false;
            if( true != write_bool(ss, is_union_master_club) )
                return false;
            if( true != write_bool(ss, is_applicant_noti) )
                return false;
            if( true != write_short(ss, time_zone_minute) )
                return false;

            return true;
        }

        public P_Club_Union_Main_RES()
        {
            _pk_type = tortenia._e_packet_type.Res;
            set(ClubPackets3.Club_Union_Main_RES);
            // Both strings start empty instead of null.
            union_name = "";
            union_id = "";
        }
    }
}
