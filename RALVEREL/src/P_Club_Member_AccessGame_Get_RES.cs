/*
 * Carries the reply to the access-game lookup: an error code, the club and target club numbers,
 * three maximum values for different game types, and a list of restriction entries. WriteContent
 * appends these to the outgoing ArrayList in a fixed order and stops with false at the first
 * encoder failure. IsSameAsResponse compares two replies field by field.
 */
using System.Collections;
using System;

public partial class ClubPackets3
{
    // 패킷 클래스정의
    [System.Serializable]
    public partial class P_Club_Member_AccessGame_Get_RES : tortenia.pk_encoder
    {
        public ErrorCode2 err_cd; // 비정상값
        public int club_no; // 클럽 고유번호
        public int target_club_no; // 변경유저클럽번호
        public long ring_default_max; // 클럽 방만들때 참여가능한 최대위험머니
        public long mtt_default_max; // 클럽 방만들때 참여가능한 최대위험머니
        public long sng_default_max; // 클럽 방만들때 참여가능한 최대위험머니
        public System.Collections.Generic.List<ClubPackets.P_Club_RestrictGame>   datas;
        public P_Club_Member_AccessGame_Get_RES()
                :base()//아무초기화도하지않고 부모 클래스호출
        {
            _pk_type=tortenia._e_packet_type.Res;
            base.set(ClubPackets3.Club_Member_AccessGame_Get_RES);
            // The list starts empty rather than null, so callers can add restriction entries to a
            // new reply directly.
            datas = new System.Collections.Generic.List<ClubPackets.P_Club_RestrictGame>();
        }

        public override bool WriteContent(ArrayList s_packet)
        {
            // The enum goes out as an int and depends on the same ErrorCode2 numbering on both
            // sides.
            if (false == tortenia.pk_encoder.write_int(s_packet, (int)err_cd)) // ErrorCode2
            {
                return false;
            }
            if (false == tortenia.pk_encoder.write_int(s_packet, club_no)) // int
            {
                return false;
            }
            if (false == tortenia.pk_encoder.write_int(s_packet, target_club_no)) // int
            {
                return false;
            }
            // The three long maxima go out in the order ring, mtt, sng. The reader must take them
            // in this same order, since all three have the same type and a swap would not show up
            // as a decode failure.
            if (false == tortenia.pk_encoder.write_long(s_packet, ring_default_max)) // long
            {
                return false;
            }
            if (false == tortenia.pk_encoder.write_long(s_packet, mtt_default_max)) // long
            {
                return false;
            }
            if (false == tortenia.pk_encoder.write_long(s_packet, sng_default_max)) // long
            {
                return false;
            }
            if (false == tortenia.pk_encoder.write_list(s_packet, datas)) // List<ClubPackets.P_Club_RestrictGame>
            {
                return false;
            }
 
            return true;
        }
		public bool IsSameAsResponse(ref P_Club_Member_AccessGame_Get_RES _val_, bool __null_check_outer__ = false)
		{
			if(_val_ == null)return false;
			// Returns false on a null argument or at the first differing scalar field, checked in
			// the order the fields are written.
			if(err_cd != _val_.err_cd) return false;
			if(club_no != _val_.club_no) return false;
			if(target_club_no != _val_.target_club_no) return false;
			if(ring_default_max != _val_.ring_default_max) return false;
			if(mtt_default_max != _val_.mtt_default_max) return false;
			if(sng_default_max != _val_.sng_default_max) return false;
			return true;
		}

    }
}
