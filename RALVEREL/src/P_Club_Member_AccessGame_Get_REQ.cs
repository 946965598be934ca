/*
 * Builds the request packet that names a club and a target member by user number and club number.
 * It writes the three values with the tortenia encoder in a fixed order and reads them back in
 * that same order. Each write and read stops at the first failing step and returns false.
 */
using System.Collections;
using System;

public partial class ClubPackets3
{
    // 패킷 클래스정의
    [System.Serializable]
    public class P_Club_Member_AccessGame_Get_REQ : tortenia.pk_encoder
    {
        public int club_no; // 클럽 고유번호
        public long target_user_no; // 변경유저번호
        public int target_club_no; // 변경유저클럽번호
        public P_Club_Member_AccessGame_Get_REQ()
                :base()//아무초기화도하지않고 부모 클래스호출
        {
            // Marks the packet as a request and registers its packet id with the base encoder,
            // before any content is written.
            _pk_type=tortenia._e_packet_type.Req;
            base.set(ClubPackets3.Club_Member_AccessGame_Get_REQ);

        }

        public override bool WriteContent(ArrayList s_packet)
        {
            // This field order must match ReadContent and the peer's decoder, because reordering
            // shifts every later value.
            if (false == tortenia.pk_encoder.write_int(s_packet, club_no)) // int
            {
                return false;
            }
            if (false == tortenia.pk_encoder.write_long(s_packet, target_user_no)) // long
            {
                return false;
            }
            if (false == tortenia.pk_encoder.write_int(s_packet, target_club_no)) // int
            {
                return false;
            }
 
            return true;
        }
        public override bool ReadContent(byte[] s_packet, ref int i_p)
        {
            if (false == tortenia.pk_encoder.read_int(ref club_no, s_packet, ref i_p)) // int
            {
                return false;
            }
            if (false == tortenia.pk_encoder.read_long(ref target_user_no, s_packet, ref i_p)) // long
            {
                return false;
            }
            if (false == tortenia.pk_encoder.read_int(ref target_club_no, s_packet, ref i_p)) // int
            {
                return false;
            }

 
            // Final bounds test on the read position: with a 16-byte array, i_p ending at 16
            // passes and i_p ending at 17 fails.
            if (s_packet.Length >= i_p)return true;
            return false;
        }


		public bool IsSameAsRequest(ref P_Club_Member_AccessGame_Get_REQ _val_, bool __null_check_outer__ = false)
		{
			if(_val_ == null)return false;
			if(club_no != _val_.club_no) return false;
			if(target_user_no != _val_.target_user_no) return false;
			if(target_club_no != _val_.target_club_no) return false;
			return true;
		}

	}
}
