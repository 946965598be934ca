/*
 * Defines a request packet that carries a club number and a wide-string name. ReadContent reads
 * them from a byte array at an advancing position, and WriteContent appends them to a list in the
 * same order.
 */
using System;
using System.Collections;
using tortenia;

public partial class ClubPackets3
{
    [System.Serializable]
    public class P_Club_Union_Create_REQ : pk_encoder
    {
        public int                club_no;
        public string            uinon_name;

        public override bool ReadContent(byte[] a_pkt, ref int a_read_pos)
        {
            if( true != read_int(ref club_no, a_pkt, ref a_read_pos) )
                return false;
            if( true != read_wstring(ref uinon_name, a_pkt, ref a_read_pos) )
                return false;

			// Succeeds only if the advanced read position is still within the buffer. Leftover
			// unread bytes do not cause failure.
			return (a_pkt.Length >= a_read_pos);
        }

        public override bool WriteContent(System.Collections.ArrayList ss)
        {
            if( true != write_int(ss, club_no) )
                return false;
            if( true != write_wstring(ss, uinon_name) )
                return false;

            return true;
        }

        /// <summary>
        /// Marked as a request type, unlike the two replies, which are marked Res.
        /// </summary>
        public P_Club_Union_Create_REQ()
        {
            _pk_type = tortenia._e_packet_type.Req;
            set(ClubPackets3.Club_Union_Create_REQ);
            // Starts the name as an empty string instead of null.
            uinon_name = "";
        }
    }
}
