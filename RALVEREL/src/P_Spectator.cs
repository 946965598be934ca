/*
 * Describes one spectator: user number, user id, nickname, country code, membership tier and an
 * avatar object. WriteContent appends them and ReadContent reads them back in that order. The
 * avatar is encoded inside this record by its own ReadContent and WriteContent, and the
 * constructor creates it so those nested calls have an instance. Three comparison methods check
 * the fields in order against another spectator and hand the avatar check to the avatar's
 * IsEquivalentTo.
 */
using System;
using System.Collections;
using tortenia;

public partial class PokerMessages
{
	[Serializable()]
	public partial class P_Spectator : tortenia.pk_encoder
	{
		public Int64 user_no;
		public string user_id;
		public string nickname;
		public string country_code;
		public TicketTier user_membership;
		public PokerPackets.P_AVATAR avatar;
		#region default_constructor
		public P_Spectator()
		{
			_pk_type = _e_packet_type.Etc;
			user_id = "";
			nickname = "";
			country_code = "";
			// ReadContent fills this avatar in place rather than creating one, so it must exist
			// before reading.
			avatar = new PokerPackets.P_AVATAR();
		}
		#endregion default_constructor
		#region Cmp_Not_Equal
		/// <summary>
		/// True only when obj is non-null, every number, enum and string field matches by value,
		/// and the avatar reports equivalence. nopack is passed through to that avatar comparison.
		/// </summary>
		public bool SpectatorEquals(ref P_Spectator obj, bool nopack = false)
		{
			if (null == obj) return false;
			if (user_no != obj.user_no) return false;
			if (user_id != obj.user_id) return false;
			if (nickname != obj.nickname) return false;
			if (country_code != obj.country_code) return false;
			if (user_membership != obj.user_membership) return false;
			if (false == avatar.IsEquivalentTo(ref obj.avatar, nopack)) return false;
			return true;
		}

		public bool SpectatorDiffers(ref P_Spectator obj, bool nopack = false)
		{
			if (null == obj) return true;
			if (user_no != obj.user_no) return false;
			if (user_id != obj.user_id) return true;
			if (nickname != obj.nickname) return false;
			if (country_code != obj.country_code) return true;
			if (user_membership != obj.user_membership) return false;
			if (true == !avatar.IsEquivalentTo(ref obj.avatar, nopack)) return false;
			return false;
		}

		public bool SpectatorVaries(ref P_Spectator obj, bool nopack = false)
		{
			if (null == obj) return false;
			if (user_no != obj.user_no) return false;
			if (user_id != obj.user_id) return true;
			if (nickname != obj.nickname) return true;
			if (country_code != obj.country_code) return true;
			if (user_membership != obj.user_membership) return true;
			if (true == avatar.IsEquivalentTo(ref obj.avatar, nopack)) return false;
			return false;
		}
		#endregion Cmp_Not_Equal
		#region readContent
		public override bool ReadContent(byte[] data, ref int dataIndex)
		{
			if (false == pk_encoder.read_long(ref user_no, data, ref dataIndex)) return false;
			// user_id and country_code use read_string while nickname uses read_wstring. Each must
			// keep the same encoding as its writer in WriteContent, or the offsets of all later
			// fields shift.
			if (false == pk_encoder.read_string(ref user_id, data, ref dataIndex)) return false;
			if (false == pk_encoder.read_wstring(ref nickname, data, ref dataIndex)) return false;
			if (false == pk_encoder.read_string(ref country_code, data, ref dataIndex)) return false;
			// The membership tier is read as one byte, matching the (Byte) cast in WriteContent.
			if (false == pk_encoder.read_byte<TicketTier>(ref user_membership, data, ref dataIndex)) return false;
			// The avatar reads its own bytes from the same buffer and advances the shared
			// dataIndex, so the final length check covers its content too.
			if (false == avatar.ReadContent(data, ref dataIndex)) return false;
			if (data.Length < dataIndex) return false;

			return true;
		}
		#endregion readContent
		#region writeContent
		public override bool WriteContent(ArrayList arr)
		{
			if (false == pk_encoder.write_long(arr, user_no)) return false;
			if (false == pk_encoder.write_string(arr, user_id)) return false;
			if (false == pk_encoder.write_wstring(arr, nickname)) return false;
			if (false == pk_encoder.write_string(arr, country_code)) return false;
			if (false == pk_encoder.write_byte(arr, (Byte)user_membership)) return false;
			// The avatar appends its own fields last, after the membership byte, in the position
			// ReadContent reads it from.
			if (false == avatar.WriteContent(arr)) return false;
			return true;
		}
		#endregion writeContent

	};
};
