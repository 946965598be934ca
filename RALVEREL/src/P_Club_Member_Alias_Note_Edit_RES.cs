/*
 * Holds the reply to editing a club member's alias and note: an error code, the club number, the
 * member's user and club numbers, then the two strings. WriteContent and ReadContent walk the same
 * six fields in the same order through the tortenia encoder, and each returns false at the first
 * failing step. IsSameAsEdit compares two replies field by field.
 */
using System.Collections;

public partial class ClubPackets3
{
    // 패킷 클래스정의
    public partial class P_Club_Member_Alias_Note_Edit_RES : tortenia.pk_encoder
    {
        public P_Club_Member_Alias_Note_Edit_RES()
                :base()//아무초기화도하지않고 부모 클래스호출
        {
            // Tags this as a response and registers its packet id; alias and note start as empty
            // strings rather than null, so a new reply has defined text.
            _pk_type=tortenia._e_packet_type.Res;
            base.set(ClubPackets3.Club_Member_Alias_Note_Edit_RES);
            alias = "";
            note = "";

        }

        public override bool WriteContent(ArrayList s_packet)
        {
            // The enum is sent as its int value, so both sides must agree on the ErrorCode2
            // numbering.
            if (false == tortenia.pk_encoder.write_int(s_packet, (int)err_cd)) // ErrorCode2
            {
                return false;
            }
            if (false == tortenia.pk_encoder.write_int(s_packet, club_no)) // int
            {
                return false;
            }
            if (false == tortenia.pk_encoder.write_long(s_packet, member_user_no)) // long
            {
                return false;
            }
            if (false == tortenia.pk_encoder.write_int(s_packet, member_club_no)) // int
            {
                return false;
            }
            // Strings use the wide-string writer, and ReadContent uses read_wstring for the same
            // two fields in the same order.
            if (false == tortenia.pk_encoder.write_wstring(s_packet, alias)) // string
            {
                return false;
            }
            if (false == tortenia.pk_encoder.write_wstring(s_packet, note)) // string
            {
                return false;
            }
 
            return true;
        }
        public override bool ReadContent(byte[] s_packet, ref int i_p)
        {
            // err_cd is read straight into the enum through read_int, which mirrors the int cast
            // used when writing.
            if (false == tortenia.pk_encoder.read_int(ref err_cd, s_packet, ref i_p)) // ErrorCode2
            {
                return false;
            }
            if (false == tortenia.pk_encoder.read_int(ref club_no, s_packet, ref i_p)) // int
            {
                return false;
            }
            if (false == tortenia.pk_encoder.read_long(ref member_user_no, s_packet, ref i_p)) // long
            {
                return false;
            }
            if (false == tortenia.pk_encoder.read_int(ref member_club_no, s_packet, ref i_p)) // int
            {
                return false;
            }
            if (false == tortenia.pk_encoder.read_wstring(ref alias, s_packet, ref i_p)) // string
            {
                return false;
            }
            if (false == tortenia.pk_encoder.read_wstring(ref note, s_packet, ref i_p)) // string
            {
                return false;
            }

 
            // Final bounds test: i_p equal to the buffer length passes, and one past the length
            // fails.
            if (s_packet.Length >= i_p)return true;
            return false;
        }


		public bool IsSameAsEdit(ref P_Club_Member_Alias_Note_Edit_RES _val_, bool __null_check_outer__ = false)
		{
			if(_val_ == null)return false;
			if(err_cd != _val_.err_cd) return false;
			if(club_no != _val_.club_no) return false;
			if(member_user_no != _val_.member_user_no) return false;
			if(member_club_no != _val_.member_club_no) return false;
			// String inequality in C# compares content, not reference, so two replies whose alias
			// and note hold equal text still match.
			if(alias != _val_.alias) return false;
			if(note != _val_.note) return false;
			return true;
		}

	}
}
