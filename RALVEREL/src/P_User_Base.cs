/*
 * Holds a user's summary (number, id, nickname, country, membership tier and avatar) and moves it
 * to and from a byte stream. ReadContent consumes the fields in the same order that WriteContent
 * emits them. The avatar's own ReadContent and WriteContent are called in the middle of that
 * sequence, on the shared offset and buffer. IsSummaryEqual compares every field, and the two
 * short helpers each test a single field.
 */
using System.Collections;
using tortenia;

public partial class PokerMessages {
	[System.Serializable]
	public class P_User_Base : pk_encoder {
		// The comparisons that the user packets call: the same user, or a changed country.
		public bool IsSummaryLooseEqual(ref P_User_Base other, bool flag = false)
		{
			return other != null && user_no == other.user_no;
		}
		public bool IsSummaryCountryDiff(ref P_User_Base other, bool flag = false)
		{
			return other != null && country_code != other.country_code;
		}

		public long user_no;
		public string user_id;
		public string nickname;
		public string country_code;
		public TicketTier user_membership;
		public PokerPackets.P_AVATAR avatar;
		
		/// <summary>
		/// The strings start as empty and the avatar is created here rather than left null, because
		/// ReadContent, WriteContent and IsSummaryEqual call into avatar without a null check.
		/// </summary>
		public P_User_Base() {
			_pk_type = _e_packet_type.Etc;
			user_id = string.Empty;
			nickname = string.Empty;
			country_code = string.Empty;
			avatar = new PokerPackets.P_AVATAR();
		}
		
		public override bool ReadContent(byte[] buffer,ref int _offset) {
			if(!read_long( ref user_no,buffer,ref _offset ))
				return false;
			if(!read_string( ref user_id,buffer,ref _offset ))
				return false;
			// The nickname goes through the wstring helpers while user_id and country_code use the
			// plain string helpers, and WriteContent pairs them the same way.
			if(!read_wstring( ref nickname,buffer,ref _offset ))
				return false;
			if(!read_string( ref country_code,buffer,ref _offset ))
				return false;
			if(!read_byte<TicketTier>( ref user_membership,buffer,ref _offset ))
				return false;
			if(!avatar.ReadContent( buffer,ref _offset ))
				return false;
			if(buffer.Length < _offset)
				return false;
			return true;
		}

		public override bool WriteContent(ArrayList buffer) {
			if(!write_long( buffer,user_no ))
				return false;
			if(!write_string( buffer,user_id ))
				return false;
			if(!write_wstring( buffer,nickname ))
				return false;
			if(!write_string( buffer,country_code ))
				return false;
			if(!write_byte( buffer,(byte)user_membership ))
				return false;
			if(!avatar.WriteContent( buffer ))
				return false;
			return true;
		}

		public bool IsSummaryEqual(ref P_User_Base other,bool deep = false) {
			if(other == null)
				return false;
			if(user_no != other.user_no)
				return false;
			if(user_id != other.user_id)
				return false;
			if(nickname != other.nickname)
				return false;
			if(country_code != other.country_code)
				return false;
			if(user_membership != other.user_membership)
				return false;
			if(!avatar.IsEquivalentTo( ref other.avatar,deep ))
				return false;
			return true;
		}
	}
}
