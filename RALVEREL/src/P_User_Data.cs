/*
 * Holds a user's full profile: the same six leading fields as P_User_Base in the same order, then
 * chip count, client label and club number. ReadContent and WriteContent walk these nine fields in
 * one fixed order, handing the avatar to its own reader and writer on the shared offset and
 * buffer. Any added field must go in the same position in both. IsProfileEqual checks all nine
 * fields, and the short helpers each test one, returning false when other is null.
 */
using System.Collections;
using tortenia;

public partial class PokerMessages {
	[System.Serializable]
	public partial class P_User_Data : pk_encoder {
		// The comparisons that the user packets call: the same user, or the named part changed.
		public bool IsSameUserAs(ref P_User_Data other, bool flag = false)
		{
			return other != null && user_no == other.user_no;
		}
		public bool IsProfileNickDiffers(ref P_User_Data other, bool flag = false)
		{
			return other != null && nickname != other.nickname;
		}
		public bool IsProfileAvatarChanged(ref P_User_Data other, bool flag = false)
		{
			// The flag is handed to the avatar comparison as its deep setting, the same way
			// IsProfileEqual passes deep.
			return other != null && !avatar.IsEquivalentTo(ref other.avatar, flag);
		}
		public bool IsProfileLabelDiff(ref P_User_Data other, bool flag = false)
		{
			return other != null && label != other.label;
		}

		public long user_no;
		public string user_id;
		public string nickname;
		public string country_code;
		public TicketTier user_membership;
		public PokerPackets.P_AVATAR avatar;
		public long user_chip;
		public ClientLabel label;
		public int club_no;
		
		/// <summary>
		/// The strings start empty and the avatar is created here, because ReadContent,
		/// WriteContent and the comparisons call into avatar without a null check.
		/// </summary>
		public P_User_Data() {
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
			if(!read_wstring( ref nickname,buffer,ref _offset ))
				return false;
			if(!read_string( ref country_code,buffer,ref _offset ))
				return false;
			if(!read_byte<TicketTier>( ref user_membership,buffer,ref _offset ))
				return false;
			if(!avatar.ReadContent( buffer,ref _offset ))
				return false;
			if(!read_long( ref user_chip,buffer,ref _offset ))
				return false;
			// The label travels as one byte: WriteContent casts it to byte, and this reads it back
			// as ClientLabel.
			if(!read_byte<ClientLabel>( ref label,buffer,ref _offset ))
				return false;
			if(!read_int<int>( ref club_no,buffer,ref _offset ))
				return false;
			// Fails if the offset ended past the buffer's end after all nine fields.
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
			if(!write_long( buffer,user_chip ))
				return false;
			if(!write_byte( buffer,(byte)label ))
				return false;
			if(!write_int( buffer,club_no ))
				return false;
			return true;
		}

		public bool IsProfileEqual(ref P_User_Data other,bool deep = false) {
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
			if(user_chip != other.user_chip)
				return false;
			if(label != other.label)
				return false;
			if(club_no != other.club_no)
				return false;
			return true;
		}
	}
}
