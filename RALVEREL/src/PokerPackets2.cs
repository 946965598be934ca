/*
 * Defines fixed-layout binary records that derive from pk_encoder and serialize themselves one
 * field at a time. WriteContent appends each field to an ArrayList through the base writer
 * helpers. ReadContent takes the same fields back from a byte array and advances a cursor that the
 * caller passes by ref. Both methods stop at the first helper that returns false. Several records
 * repeat one run of user and avatar fields with small insertions, and _s_agent_statistics nests a
 * list of _s_agent_statistics_date_data rows through read_list and write_list. Many of the records
 * also define an IsEquivalentTo method.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using tortenia;

/// <summary>
/// A container for nested record types that share one pattern. Each has a ReadContent and a
/// WriteContent that must mirror each other field by field, including width and string encoding.
/// </summary>
public class PokerPackets2
{
	/// <summary>
	/// Nested types are reached through the class name, as in PokerPackets2.P_AVATAR. No instance
	/// of this outer class is needed to build, write or read any record.
	/// </summary>
	public PokerPackets2()
	{
	}

	/// <summary>
	/// The layout is one byte for the avatar kind, an int id, then the url string. These three
	/// fields reappear, under other names, as the avatar_ty, avatar_id and avatar_url run at the
	/// end of the user records below. They keep the same order and the same helpers there.
	/// </summary>
	[Serializable]
	public class P_AVATAR : pk_encoder
	{
		public P_AVATAR()
		{
			// Every record in this file sets the same packet type value. These records are nested
			// payloads with no identity of their own, so the type does not tell them apart on the
			// wire.
			this._pk_type = (_e_packet_type)5;
			// The string fields start as "" rather than null, so a freshly built record can be
			// written before every field has been assigned.
			this.url = "";
		}

		/// <summary>
		/// Fields are read in exactly the order WriteContent writes them, and each reader advances
		/// _pos. Reordering, adding or retyping a field on one side only shifts every later field
		/// and corrupts the whole record.
		/// </summary>
		public override bool ReadContent(byte[] _buff, ref int _pos)
		{
			// The avatar kind travels as a single byte, so only enum values from 0 to 255 survive
			// a round trip. WriteContent casts with (byte) and silently truncates anything larger.
			if (!read_byte<AvatarKind>(ref this.AvatarType, _buff, ref _pos))
			{
				return false;
			}
			if (!read_int<int>(ref this.id, _buff, ref _pos))
			{
				return false;
			}
			if (!read_string(ref this.url, _buff, ref _pos))
			{
				return false;
			}
			// The final check fails the read if the cursor has moved past the end of the buffer.
			// Bytes left over after the last field still count as success, so a caller may read
			// several records back to back from one buffer.
			if (_buff.Length >= _pos)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Returns false on the first field that fails to write, and stops there. Fields already
		/// appended stay in _pk_data, so a caller that gets false should discard the list rather
		/// than reuse it.
		/// </summary>
		public override bool WriteContent(ArrayList _pk_data)
		{
			if (!write_byte(_pk_data, (byte)this.AvatarType))
			{
				return false;
			}
			if (!write_int(_pk_data, this.id))
			{
				return false;
			}
			if (!write_string(_pk_data, this.url))
			{
				return false;
			}
			return true;
		}

		public AvatarKind AvatarType;

		public int id;

		public string url;

		/// <summary>
		/// Compares the three serialized fields in wire order and returns false at the first one
		/// that differs. The url comparison uses string ==, so it compares contents rather than
		/// references, and two null urls count as equal. other is compared with == null before any
		/// field is touched, so passing null returns false instead of throwing.
		/// </summary>
		public bool IsEquivalentTo(ref PokerPackets2.P_AVATAR other, bool reserved = false)
		{
			if (other == null) return false;

			// The comparison is between enum values, not the bytes that would be sent. For
			// example, AvatarType 256 and AvatarType 0 are unequal here, but both are written as
			// the byte 0 and would read back identical.
			if (AvatarType != other.AvatarType) return false;
			if (id != other.id) return false;
			if (url != other.url) return false;

			return true;
		}
	}

	/// <summary>
	/// The layout is user_no as a long, user_id, nickname through the wide-string helpers,
	/// country_code, then the avatar run shared with P_AVATAR. This record has no membership byte,
	/// unlike P_Other_User_Data, so a buffer written by one of the two cannot be read correctly by
	/// the other.
	/// </summary>
	[Serializable]
	public class P_User_Data : pk_encoder
	{
		public override bool ReadContent(byte[] _buff, ref int _pos)
		{
			if (!read_long(ref this.user_no, _buff, ref _pos))
			{
				return false;
			}
			if (!read_string(ref this.user_id, _buff, ref _pos))
			{
				return false;
			}
			// The nickname is read with read_wstring while the identifiers use read_string. The
			// two use different encodings, so switching one side alone garbles the name, or every
			// field after it.
			if (!read_wstring(ref this.nickname, _buff, ref _pos))
			{
				return false;
			}
			if (!read_string(ref this.country_code, _buff, ref _pos))
			{
				return false;
			}
			// From here to the end the fields match P_AVATAR's whole record in order and helpers.
			// A change to the avatar layout has to be made here too, and in every other record
			// that carries this run.
			if (!read_byte<AvatarKind>(ref this.avatar_ty, _buff, ref _pos))
			{
				return false;
			}
			if (!read_int<int>(ref this.avatar_id, _buff, ref _pos))
			{
				return false;
			}
			if (!read_string(ref this.avatar_url, _buff, ref _pos))
			{
				return false;
			}
			if (_buff.Length >= _pos)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Writes the seven fields in the order ReadContent reads them. avatar_ty is cast to a byte
		/// exactly as in P_AVATAR.
		/// </summary>
		public override bool WriteContent(ArrayList _pk_data)
		{
			if (!write_long(_pk_data, this.user_no))
			{
				return false;
			}
			if (!write_string(_pk_data, this.user_id))
			{
				return false;
			}
			if (!write_wstring(_pk_data, this.nickname))
			{
				return false;
			}
			if (!write_string(_pk_data, this.country_code))
			{
				return false;
			}
			if (!write_byte(_pk_data, (byte)this.avatar_ty))
			{
				return false;
			}
			if (!write_int(_pk_data, this.avatar_id))
			{
				return false;
			}
			if (!write_string(_pk_data, this.avatar_url))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Only the four strings get starting values. user_no, avatar_ty and avatar_id keep their
		/// default of zero, so a fresh record writes zero for each of them.
		/// </summary>
		public P_User_Data()
		{
			this._pk_type = (_e_packet_type)5;
			this.user_id = "";
			this.nickname = "";
			this.country_code = "";
			this.avatar_url = "";
		}

		public long user_no;

		public string user_id;

		public string nickname;

		public string country_code;

		public AvatarKind avatar_ty;

		public int avatar_id;

		public string avatar_url;

		/// <summary>
		/// Covers all seven serialized fields in wire order. A mismatch in any of them returns
		/// false without checking the fields after it.
		/// </summary>
		public bool IsEquivalentTo(ref PokerPackets2.P_User_Data other, bool reserved = false)
		{
			if (other == null) return false;

			if (user_no != other.user_no) return false;
			if (user_id != other.user_id) return false;
			if (nickname != other.nickname) return false;
			if (country_code != other.country_code) return false;
			if (avatar_ty != other.avatar_ty) return false;
			if (avatar_id != other.avatar_id) return false;
			if (avatar_url != other.avatar_url) return false;

			return true;
		}
	}

	/// <summary>
	/// Holds the same fields as P_User_Data with user_membership inserted after country_code, for
	/// eight fields in total. The insertion is why the two types do not share one reader.
	/// </summary>
	[Serializable]
	public class P_Other_User_Data : pk_encoder
	{
		public P_Other_User_Data()
		{
			this._pk_type = (_e_packet_type)5;
			this.user_id = "";
			this.nickname = "";
			this.country_code = "";
			this.avatar_url = "";
		}

		public override bool ReadContent(byte[] _buff, ref int _pos)
		{
			if (!read_long(ref this.user_no, _buff, ref _pos))
			{
				return false;
			}
			if (!read_string(ref this.user_id, _buff, ref _pos))
			{
				return false;
			}
			if (!read_wstring(ref this.nickname, _buff, ref _pos))
			{
				return false;
			}
			if (!read_string(ref this.country_code, _buff, ref _pos))
			{
				return false;
			}
			// The membership byte sits between the country code and the avatar kind. That makes
			// this layout one byte longer than P_User_Data and shifts everything after it.
			if (!read_byte<TicketTier>(ref this.user_membership, _buff, ref _pos))
			{
				return false;
			}
			if (!read_byte<AvatarKind>(ref this.avatar_ty, _buff, ref _pos))
			{
				return false;
			}
			if (!read_int<int>(ref this.avatar_id, _buff, ref _pos))
			{
				return false;
			}
			if (!read_string(ref this.avatar_url, _buff, ref _pos))
			{
				return false;
			}
			if (_buff.Length >= _pos)
			{
				return true;
			}
			return false;
		}

		public override bool WriteContent(ArrayList _pk_data)
		{
			if (!write_long(_pk_data, this.user_no))
			{
				return false;
			}
			if (!write_string(_pk_data, this.user_id))
			{
				return false;
			}
			if (!write_wstring(_pk_data, this.nickname))
			{
				return false;
			}
			if (!write_string(_pk_data, this.country_code))
			{
				return false;
			}
			// The membership byte must be written at this spot, between country_code and
			// avatar_ty, to match ReadContent. The byte cast keeps only the low eight bits, so a
			// TicketTier of 300 is sent as 44.
			if (!write_byte(_pk_data, (byte)this.user_membership))
			{
				return false;
			}
			if (!write_byte(_pk_data, (byte)this.avatar_ty))
			{
				return false;
			}
			if (!write_int(_pk_data, this.avatar_id))
			{
				return false;
			}
			if (!write_string(_pk_data, this.avatar_url))
			{
				return false;
			}
			return true;
		}

		public long user_no;

		public string user_id;

		public string nickname;

		public string country_code;

		public TicketTier user_membership;

		public AvatarKind avatar_ty;

		public int avatar_id;

		public string avatar_url;

		/// <summary>
		/// Unlike P_User_Data's comparison, this one also checks user_membership, in the same
		/// position it holds on the wire.
		/// </summary>
		public bool IsEquivalentTo(ref PokerPackets2.P_Other_User_Data other, bool reserved = false)
		{
			if (other == null) return false;

			if (user_no != other.user_no) return false;
			if (user_id != other.user_id) return false;
			if (nickname != other.nickname) return false;
			if (country_code != other.country_code) return false;
			if (user_membership != other.user_membership) return false;
			if (avatar_ty != other.avatar_ty) return false;
			if (avatar_id != other.avatar_id) return false;
			if (avatar_url != other.avatar_url) return false;

			return true;
		}
	}


	/// <summary>
	/// Has the same layout as P_Other_User_Data without the leading user_no long, so the record
	/// starts directly with the user_id string. If a P_Other_User_Data buffer were read through
	/// this type, the user_no bytes would be taken as the start of user_id.
	/// </summary>
	[Serializable]
	public class P_User_Data_A : pk_encoder
	{
		public P_User_Data_A()
		{
			this._pk_type = (_e_packet_type)5;
			this.user_id = "";
			this.nickname = "";
			this.country_code = "";
			this.avatar_url = "";
		}

		public override bool ReadContent(byte[] _buff, ref int _pos)
		{
			if (!read_string(ref this.user_id, _buff, ref _pos))
			{
				return false;
			}
			if (!read_wstring(ref this.nickname, _buff, ref _pos))
			{
				return false;
			}
			if (!read_string(ref this.country_code, _buff, ref _pos))
			{
				return false;
			}
			if (!read_byte<TicketTier>(ref this.user_membership, _buff, ref _pos))
			{
				return false;
			}
			if (!read_byte<AvatarKind>(ref this.avatar_ty, _buff, ref _pos))
			{
				return false;
			}
			if (!read_int<int>(ref this.avatar_id, _buff, ref _pos))
			{
				return false;
			}
			if (!read_string(ref this.avatar_url, _buff, ref _pos))
			{
				return false;
			}
			if (_buff.Length >= _pos)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Mirrors ReadContent field for field. There is no long before user_id here, so adding
		/// user_no back on only one side would shift every later field.
		/// </summary>
		public override bool WriteContent(ArrayList _pk_data)
		{
			if (!write_string(_pk_data, this.user_id))
			{
				return false;
			}
			if (!write_wstring(_pk_data, this.nickname))
			{
				return false;
			}
			if (!write_string(_pk_data, this.country_code))
			{
				return false;
			}
			if (!write_byte(_pk_data, (byte)this.user_membership))
			{
				return false;
			}
			if (!write_byte(_pk_data, (byte)this.avatar_ty))
			{
				return false;
			}
			if (!write_int(_pk_data, this.avatar_id))
			{
				return false;
			}
			if (!write_string(_pk_data, this.avatar_url))
			{
				return false;
			}
			return true;
		}

		public string user_id;

		public string nickname;

		public string country_code;

		public TicketTier user_membership;

		public AvatarKind avatar_ty;

		public int avatar_id;

		public string avatar_url;

		public bool IsEquivalentTo(ref PokerPackets2.P_User_Data_A other, bool reserved = false)
		{
			if (other == null) return false;

			if (user_id != other.user_id) return false;
			if (nickname != other.nickname) return false;
			if (country_code != other.country_code) return false;
			if (user_membership != other.user_membership) return false;
			if (avatar_ty != other.avatar_ty) return false;
			if (avatar_id != other.avatar_id) return false;
			if (avatar_url != other.avatar_url) return false;

			return true;
		}
	}

	/// <summary>
	/// Extends the P_Other_User_Data layout with a role string between the name and country_code.
	/// The display name is called user_name here, but it uses the same wide-string helpers that
	/// nickname uses in the other records.
	/// </summary>
	[Serializable]
	public class P_CLUB_USER_DATA : pk_encoder
	{
		/// <summary>
		/// The written order is user_no, user_id, user_name, role, country_code, user_membership,
		/// avatar_ty, avatar_id, avatar_url. This method comes before ReadContent in the source.
		/// Only the order of the calls inside each method sets the wire layout.
		/// </summary>
		public override bool WriteContent(ArrayList _pk_data)
		{
			if (!write_long(_pk_data, this.user_no))
			{
				return false;
			}
			if (!write_string(_pk_data, this.user_id))
			{
				return false;
			}
			if (!write_wstring(_pk_data, this.user_name))
			{
				return false;
			}
			// role goes through write_string, not write_wstring, and is paired with read_string in
			// ReadContent. Only user_name in this record uses the wide helpers.
			if (!write_string(_pk_data, this.role))
			{
				return false;
			}
			if (!write_string(_pk_data, this.country_code))
			{
				return false;
			}
			if (!write_byte(_pk_data, (byte)this.user_membership))
			{
				return false;
			}
			if (!write_byte(_pk_data, (byte)this.avatar_ty))
			{
				return false;
			}
			if (!write_int(_pk_data, this.avatar_id))
			{
				return false;
			}
			if (!write_string(_pk_data, this.avatar_url))
			{
				return false;
			}
			return true;
		}

		public override bool ReadContent(byte[] _buff, ref int _pos)
		{
			if (!read_long(ref this.user_no, _buff, ref _pos))
			{
				return false;
			}
			if (!read_string(ref this.user_id, _buff, ref _pos))
			{
				return false;
			}
			if (!read_wstring(ref this.user_name, _buff, ref _pos))
			{
				return false;
			}
			if (!read_string(ref this.role, _buff, ref _pos))
			{
				return false;
			}
			if (!read_string(ref this.country_code, _buff, ref _pos))
			{
				return false;
			}
			if (!read_byte<TicketTier>(ref this.user_membership, _buff, ref _pos))
			{
				return false;
			}
			if (!read_byte<AvatarKind>(ref this.avatar_ty, _buff, ref _pos))
			{
				return false;
			}
			if (!read_int<int>(ref this.avatar_id, _buff, ref _pos))
			{
				return false;
			}
			if (!read_string(ref this.avatar_url, _buff, ref _pos))
			{
				return false;
			}
			if (_buff.Length >= _pos)
			{
				return true;
			}
			return false;
		}

		public P_CLUB_USER_DATA()
		{
			this._pk_type = (_e_packet_type)5;
			this.user_id = "";
			this.user_name = "";
			this.role = "";
			this.country_code = "";
			this.avatar_url = "";
		}

		public long user_no;

		public string user_id;

		public string user_name;

		public string role;

		public string country_code;

		public TicketTier user_membership;

		public AvatarKind avatar_ty;

		public int avatar_id;

		public string avatar_url;

		public bool IsEquivalentTo(ref PokerPackets2.P_CLUB_USER_DATA other, bool reserved = false)
		{
			if (other == null) return false;

			if (user_no != other.user_no) return false;
			if (user_id != other.user_id) return false;
			if (user_name != other.user_name) return false;
			if (role != other.role) return false;
			if (country_code != other.country_code) return false;
			if (user_membership != other.user_membership) return false;
			if (avatar_ty != other.avatar_ty) return false;
			if (avatar_id != other.avatar_id) return false;
			if (avatar_url != other.avatar_url) return false;

			return true;
		}
	}

	/// <summary>
	/// Holds only numbers: an int hand count followed by four longs. The constructor sets nothing
	/// but the packet type, so every field starts at zero.
	/// </summary>
	[Serializable]
	public class _s_club_statistics : pk_encoder
	{
		public override bool WriteContent(ArrayList _pk_data)
		{
			if (!write_int(_pk_data, this.hands))
			{
				return false;
			}
			// hands is written with write_int here, while _s_agent_statistics_date_data writes its
			// own hands with write_long. The two records are not interchangeable even though they
			// share field names.
			if (!write_long(_pk_data, this.rake_fee))
			{
				return false;
			}
			if (!write_long(_pk_data, this.winnings))
			{
				return false;
			}
			if (!write_long(_pk_data, this.send_out))
			{
				return false;
			}
			if (!write_long(_pk_data, this.claim_back))
			{
				return false;
			}
			return true;
		}

		public _s_club_statistics()
		{
			this._pk_type = (_e_packet_type)5;
		}

		public override bool ReadContent(byte[] _buff, ref int _pos)
		{
			if (!read_int<int>(ref this.hands, _buff, ref _pos))
			{
				return false;
			}
			if (!read_long(ref this.rake_fee, _buff, ref _pos))
			{
				return false;
			}
			if (!read_long(ref this.winnings, _buff, ref _pos))
			{
				return false;
			}
			if (!read_long(ref this.send_out, _buff, ref _pos))
			{
				return false;
			}
			if (!read_long(ref this.claim_back, _buff, ref _pos))
			{
				return false;
			}
			if (_buff.Length >= _pos)
			{
				return true;
			}
			return false;
		}

		public int hands;

		public long rake_fee;

		public long winnings;

		public long send_out;

		public long claim_back;

		public bool IsEquivalentTo(ref PokerPackets2._s_club_statistics other, bool reserved = false)
		{
			if (other == null) return false;

			if (hands != other.hands) return false;
			if (rake_fee != other.rake_fee) return false;
			if (winnings != other.winnings) return false;
			if (send_out != other.send_out) return false;
			if (claim_back != other.claim_back) return false;

			return true;
		}
	}

	/// <summary>
	/// Relates to P_CLUB_USER_DATA the same way P_User_Data_A relates to P_Other_User_Data: the
	/// leading user_no long is dropped and everything else stays in the same order.
	/// </summary>
	[Serializable]
	public class P_CLUB_VIEW_USER_DATA : pk_encoder
	{
		public override bool ReadContent(byte[] _buff, ref int _pos)
		{
			if (!read_string(ref this.user_id, _buff, ref _pos))
			{
				return false;
			}
			if (!read_wstring(ref this.user_name, _buff, ref _pos))
			{
				return false;
			}
			if (!read_string(ref this.role, _buff, ref _pos))
			{
				return false;
			}
			if (!read_string(ref this.country_code, _buff, ref _pos))
			{
				return false;
			}
			if (!read_byte<TicketTier>(ref this.user_membership, _buff, ref _pos))
			{
				return false;
			}
			if (!read_byte<AvatarKind>(ref this.avatar_ty, _buff, ref _pos))
			{
				return false;
			}
			if (!read_int<int>(ref this.avatar_id, _buff, ref _pos))
			{
				return false;
			}
			if (!read_string(ref this.avatar_url, _buff, ref _pos))
			{
				return false;
			}
			if (_buff.Length >= _pos)
			{
				return true;
			}
			return false;
		}

		public P_CLUB_VIEW_USER_DATA()
		{
			this._pk_type = (_e_packet_type)5;
			this.user_id = "";
			this.user_name = "";
			this.role = "";
			this.country_code = "";
			this.avatar_url = "";
		}

		/// <summary>
		/// Writes the same eight fields ReadContent reads, starting with the user_id string. role
		/// and country_code both use the narrow string helper.
		/// </summary>
		public override bool WriteContent(ArrayList _pk_data)
		{
			if (!write_string(_pk_data, this.user_id))
			{
				return false;
			}
			if (!write_wstring(_pk_data, this.user_name))
			{
				return false;
			}
			if (!write_string(_pk_data, this.role))
			{
				return false;
			}
			if (!write_string(_pk_data, this.country_code))
			{
				return false;
			}
			if (!write_byte(_pk_data, (byte)this.user_membership))
			{
				return false;
			}
			if (!write_byte(_pk_data, (byte)this.avatar_ty))
			{
				return false;
			}
			if (!write_int(_pk_data, this.avatar_id))
			{
				return false;
			}
			if (!write_string(_pk_data, this.avatar_url))
			{
				return false;
			}
			return true;
		}

		public string user_id;

		public string user_name;

		public string role;

		public string country_code;

		public TicketTier user_membership;

		public AvatarKind avatar_ty;

		public int avatar_id;

		public string avatar_url;

		public bool IsEquivalentTo(ref PokerPackets2.P_CLUB_VIEW_USER_DATA other, bool reserved = false)
		{
			if (other == null) return false;

			if (user_id != other.user_id) return false;
			if (user_name != other.user_name) return false;
			if (role != other.role) return false;
			if (country_code != other.country_code) return false;
			if (user_membership != other.user_membership) return false;
			if (avatar_ty != other.avatar_ty) return false;
			if (avatar_id != other.avatar_id) return false;
			if (avatar_url != other.avatar_url) return false;

			return true;
		}
	}

	/// <summary>
	/// Holds two longs, buyin then fee. If the two were swapped on one side only, every read would
	/// still succeed because both have the same type, but the values would arrive exchanged without
	/// any error.
	/// </summary>
	[Serializable]
	public class P_MTT_Buyin_Cost : pk_encoder
	{
		public P_MTT_Buyin_Cost()
		{
			this._pk_type = (_e_packet_type)5;
		}

		public override bool ReadContent(byte[] _buff, ref int _pos)
		{
			if (!read_long(ref this.buyin, _buff, ref _pos))
			{
				return false;
			}
			if (!read_long(ref this.fee, _buff, ref _pos))
			{
				return false;
			}
			if (_buff.Length >= _pos)
			{
				return true;
			}
			return false;
		}

		public override bool WriteContent(ArrayList _pk_data)
		{
			// The && chain stops at the first failed write, just like the if chains in the other
			// records.
			return write_long(_pk_data, this.buyin) && write_long(_pk_data, this.fee);
		}

		public long buyin;

		public long fee;

		public bool IsEquivalentTo(ref PokerPackets2.P_MTT_Buyin_Cost other, bool reserved = false)
		{
			if (other == null) return false;

			if (buyin != other.buyin) return false;
			if (fee != other.fee) return false;

			return true;
		}
	}

	/// <summary>
	/// Holds an item kind byte, a long amount and a currency byte. Both enums travel as single
	/// bytes through the (byte) casts in WriteContent.
	/// </summary>
	[Serializable]
	public class P_MTT_Multi_Pirze : pk_encoder
	{
		public override bool ReadContent(byte[] _buff, ref int _pos)
		{
			if (!read_byte<ItemKind>(ref this.PrizeType, _buff, ref _pos))
			{
				return false;
			}
			if (!read_long(ref this.amount, _buff, ref _pos))
			{
				return false;
			}
			// curr_symbol is the last field and is read as one byte. A CurrencyCode above 255
			// would arrive as its low byte only.
			if (!read_byte<CurrencyCode>(ref this.curr_symbol, _buff, ref _pos))
			{
				return false;
			}
			if (_buff.Length >= _pos)
			{
				return true;
			}
			return false;
		}

		public P_MTT_Multi_Pirze()
		{
			this._pk_type = (_e_packet_type)5;
		}

		public override bool WriteContent(ArrayList _pk_data)
		{
			if (!write_byte(_pk_data, (byte)this.PrizeType))
			{
				return false;
			}
			if (!write_long(_pk_data, this.amount))
			{
				return false;
			}
			if (!write_byte(_pk_data, (byte)this.curr_symbol))
			{
				return false;
			}
			return true;
		}

		public ItemKind PrizeType;

		public long amount;

		public CurrencyCode curr_symbol;
	}

	/// <summary>
	/// A key and value pair. conf_ty is a PopupType carried in an unsigned 16-bit slot, and value
	/// is a plain string that starts as "".
	/// </summary>
	[Serializable]
	public class P_User_Config : pk_encoder
	{
		public override bool WriteContent(ArrayList _pk_data)
		{
			// The config key travels as an unsigned 16-bit value, so only PopupType values from 0
			// to 65535 round-trip.
			return write_ushort(_pk_data, (ushort)this.conf_ty) && write_string(_pk_data, this.value);
		}

		public P_User_Config()
		{
			this._pk_type = (_e_packet_type)5;
			this.value = "";
		}

		public override bool ReadContent(byte[] _buff, ref int _pos)
		{
			// read_ushort is the reading partner of write_ushort in WriteContent. Reading this key
			// with read_byte would consume one byte too few and shift value.
			if (!read_ushort<PopupType>(ref this.conf_ty, _buff, ref _pos))
			{
				return false;
			}
			if (!read_string(ref this.value, _buff, ref _pos))
			{
				return false;
			}
			if (_buff.Length >= _pos)
			{
				return true;
			}
			return false;
		}

		public PopupType conf_ty;

		public string value;

		public bool IsEquivalentTo(ref PokerPackets2.P_User_Config other, bool reserved = false)
		{
			if (other == null) return false;

			if (conf_ty != other.conf_ty) return false;
			if (value != other.value) return false;

			return true;
		}
	}

	/// <summary>
	/// Location record made of a status byte and a coordinate pair. The constructor sets no
	/// coordinates, so a record that was never filled writes a latitude and longitude of zero and
	/// the default status.
	/// </summary>
	[Serializable]
	public class P_Gps_info : pk_encoder
	{
		public override bool WriteContent(ArrayList _pk_data)
		{
			// A status byte comes first, followed by two doubles, latitude then longitude. The
			// record is 1 + 8 + 8 = 17 bytes.
			return write_byte(_pk_data, (byte)this.gpsTy) && write_double(_pk_data, this.latitude) && write_double(_pk_data, this.longitude);
		}

		public P_Gps_info()
		{
			this._pk_type = (_e_packet_type)5;
		}

		public override bool ReadContent(byte[] _buff, ref int _pos)
		{
			if (!read_byte<LocationStatus>(ref this.gpsTy, _buff, ref _pos))
			{
				return false;
			}
			// latitude comes before longitude in both methods. Since both are doubles, swapping
			// them on one side would still read without error and give transposed coordinates.
			if (!read_double(ref this.latitude, _buff, ref _pos))
			{
				return false;
			}
			if (!read_double(ref this.longitude, _buff, ref _pos))
			{
				return false;
			}
			if (_buff.Length >= _pos)
			{
				return true;
			}
			return false;
		}

		public LocationStatus gpsTy;

		public double latitude;

		public double longitude;

		public bool IsEquivalentTo(ref PokerPackets2.P_Gps_info other, bool reserved = false)
		{
			if (other == null) return false;

			if (gpsTy != other.gpsTy) return false;
			// Doubles are compared with !=, so a NaN in either record always counts as different,
			// even when the other side is also NaN. Any other pair of equal doubles matches
			// exactly.
			if (latitude != other.latitude) return false;
			if (longitude != other.longitude) return false;

			return true;
		}
	}

	/// <summary>
	/// Tournament summary with ten fields that mix numbers, strings, byte-sized enums and a bool.
	/// name is the only field using the wide-string helpers. name_color and buyin_txt use the
	/// narrow ones.
	/// </summary>
	[Serializable]
	public class _s_open_tour_base : pk_encoder
	{
		public _s_open_tour_base()
		{
			this._pk_type = (_e_packet_type)5;
			this.name = "";
			this.name_color = "";
			this.buyin_txt = "";
		}

		public override bool ReadContent(byte[] _buff, ref int _pos)
		{
			// si_no is read as an unsigned 16-bit value into TableTypeId. WriteContent casts it
			// with (ushort), so values above 65535 lose their upper bits: 65536 arrives as 0.
			if (!read_ushort<TableTypeId>(ref this.si_no, _buff, ref _pos))
			{
				return false;
			}
			if (!read_int<int>(ref this.tour_no, _buff, ref _pos))
			{
				return false;
			}
			if (!read_wstring(ref this.name, _buff, ref _pos))
			{
				return false;
			}
			if (!read_string(ref this.name_color, _buff, ref _pos))
			{
				return false;
			}
			// time_start is a long in memory, but it is read and written with the time helpers,
			// not read_long and write_long. Keep the helpers paired so the encoding stays
			// consistent.
			if (!read_time(ref this.time_start, _buff, ref _pos))
			{
				return false;
			}
			if (!read_string(ref this.buyin_txt, _buff, ref _pos))
			{
				return false;
			}
			// The three stage bytes come in a fixed order: group, stage, then day step. All three
			// are one byte wide, so swapping two of them on one side reads without error and mixes
			// up their values.
			if (!read_byte<TableGroup>(ref this.satellite_group, _buff, ref _pos))
			{
				return false;
			}
			if (!read_byte<LevelStage>(ref this.satellite_stage, _buff, ref _pos))
			{
				return false;
			}
			if (!read_byte<DayStage>(ref this.multiday_step, _buff, ref _pos))
			{
				return false;
			}
			// private_yn is the last field. Anything appended to this record must be added after
			// it in both methods.
			if (!read_bool(ref this.private_yn, _buff, ref _pos))
			{
				return false;
			}
			if (_buff.Length >= _pos)
			{
				return true;
			}
			return false;
		}

		public override bool WriteContent(ArrayList _pk_data)
		{
			if (!write_ushort(_pk_data, (ushort)this.si_no))
			{
				return false;
			}
			if (!write_int(_pk_data, this.tour_no))
			{
				return false;
			}
			if (!write_wstring(_pk_data, this.name))
			{
				return false;
			}
			if (!write_string(_pk_data, this.name_color))
			{
				return false;
			}
			if (!write_time(_pk_data, this.time_start))
			{
				return false;
			}
			if (!write_string(_pk_data, this.buyin_txt))
			{
				return false;
			}
			if (!write_byte(_pk_data, (byte)this.satellite_group))
			{
				return false;
			}
			if (!write_byte(_pk_data, (byte)this.satellite_stage))
			{
				return false;
			}
			if (!write_byte(_pk_data, (byte)this.multiday_step))
			{
				return false;
			}
			if (!write_bool(_pk_data, this.private_yn))
			{
				return false;
			}
			return true;
		}

		public TableTypeId si_no;

		public int tour_no;

		public string name;

		public string name_color;

		/// <summary>
		/// Holds the value exchanged through read_time and write_time. Code that fills it must use
		/// whatever form those helpers expect, since they handle it rather than the plain long
		/// helpers.
		/// </summary>
		public long time_start;

		public string buyin_txt;

		public TableGroup satellite_group;

		public LevelStage satellite_stage;

		public DayStage multiday_step;

		/// <summary>
		/// private_yn goes through read_bool and write_bool. It is the only bool field among these
		/// records.
		/// </summary>
		public bool private_yn;
	}

	/// <summary>
	/// The layout is rank as an int, a reward kind byte, reward_amount as a long, and reward_txt as
	/// a wide string. P_Club_TLB_My_Rank and P_Club_TLB_Rank reuse this sequence with extra fields
	/// around it, so none of the three can read another's bytes.
	/// </summary>
	[Serializable]
	public class P_Club_TLB_Reward : pk_encoder
	{
		public override bool WriteContent(ArrayList _pk_data)
		{
			if (!write_int(_pk_data, this.rank))
			{
				return false;
			}
			if (!write_byte(_pk_data, (byte)this.reward_ty))
			{
				return false;
			}
			if (!write_long(_pk_data, this.reward_amount))
			{
				return false;
			}
			if (!write_wstring(_pk_data, this.reward_txt))
			{
				return false;
			}
			return true;
		}

		public override bool ReadContent(byte[] _buff, ref int _pos)
		{
			if (!read_int<int>(ref this.rank, _buff, ref _pos))
			{
				return false;
			}
			if (!read_byte<ItemKind>(ref this.reward_ty, _buff, ref _pos))
			{
				return false;
			}
			if (!read_long(ref this.reward_amount, _buff, ref _pos))
			{
				return false;
			}
			if (!read_wstring(ref this.reward_txt, _buff, ref _pos))
			{
				return false;
			}
			if (_buff.Length >= _pos)
			{
				return true;
			}
			return false;
		}

		public P_Club_TLB_Reward()
		{
			this._pk_type = (_e_packet_type)5;
			this.reward_txt = "";
		}

		public int rank;

		public ItemKind reward_ty;

		public long reward_amount;

		public string reward_txt;
	}

	/// <summary>
	/// Inserts lb_point, a long, between rank and the reward kind. It also appends reward_grade as
	/// a TicketTier byte after the text.
	/// </summary>
	[Serializable]
	public class P_Club_TLB_My_Rank : pk_encoder
	{
		public P_Club_TLB_My_Rank()
		{
			this._pk_type = (_e_packet_type)5;
			this.reward_txt = "";
		}

		public override bool ReadContent(byte[] _buff, ref int _pos)
		{
			if (!read_int<int>(ref this.rank, _buff, ref _pos))
			{
				return false;
			}
			if (!read_long(ref this.lb_point, _buff, ref _pos))
			{
				return false;
			}
			if (!read_byte<ItemKind>(ref this.reward_ty, _buff, ref _pos))
			{
				return false;
			}
			if (!read_long(ref this.reward_amount, _buff, ref _pos))
			{
				return false;
			}
			if (!read_wstring(ref this.reward_txt, _buff, ref _pos))
			{
				return false;
			}
			// reward_grade sits after reward_txt in both methods. Moving it earlier on one side
			// only would make every field after the change misaligned.
			if (!read_byte<TicketTier>(ref this.reward_grade, _buff, ref _pos))
			{
				return false;
			}
			if (_buff.Length >= _pos)
			{
				return true;
			}
			return false;
		}

		public override bool WriteContent(ArrayList _pk_data)
		{
			if (!write_int(_pk_data, this.rank))
			{
				return false;
			}
			if (!write_long(_pk_data, this.lb_point))
			{
				return false;
			}
			if (!write_byte(_pk_data, (byte)this.reward_ty))
			{
				return false;
			}
			if (!write_long(_pk_data, this.reward_amount))
			{
				return false;
			}
			if (!write_wstring(_pk_data, this.reward_txt))
			{
				return false;
			}
			if (!write_byte(_pk_data, (byte)this.reward_grade))
			{
				return false;
			}
			return true;
		}

		public int rank;

		public long lb_point;

		public ItemKind reward_ty;

		public long reward_amount;

		public string reward_txt;

		public TicketTier reward_grade;
	}

	/// <summary>
	/// Adds club_name and nickname as wide strings right after rank. After them it follows the
	/// P_Club_TLB_My_Rank order from lb_point through reward_grade, for eight fields in total.
	/// </summary>
	[Serializable]
	public class P_Club_TLB_Rank : pk_encoder
	{
		public P_Club_TLB_Rank()
		{
			this._pk_type = (_e_packet_type)5;
			this.club_name = "";
			this.nickname = "";
			this.reward_txt = "";
		}

		public override bool WriteContent(ArrayList _pk_data)
		{
			if (!write_int(_pk_data, this.rank))
			{
				return false;
			}
			if (!write_wstring(_pk_data, this.club_name))
			{
				return false;
			}
			if (!write_wstring(_pk_data, this.nickname))
			{
				return false;
			}
			if (!write_long(_pk_data, this.lb_point))
			{
				return false;
			}
			if (!write_byte(_pk_data, (byte)this.reward_ty))
			{
				return false;
			}
			if (!write_long(_pk_data, this.reward_amount))
			{
				return false;
			}
			if (!write_wstring(_pk_data, this.reward_txt))
			{
				return false;
			}
			if (!write_byte(_pk_data, (byte)this.reward_grade))
			{
				return false;
			}
			return true;
		}

		public override bool ReadContent(byte[] _buff, ref int _pos)
		{
			if (!read_int<int>(ref this.rank, _buff, ref _pos))
			{
				return false;
			}
			if (!read_wstring(ref this.club_name, _buff, ref _pos))
			{
				return false;
			}
			if (!read_wstring(ref this.nickname, _buff, ref _pos))
			{
				return false;
			}
			if (!read_long(ref this.lb_point, _buff, ref _pos))
			{
				return false;
			}
			if (!read_byte<ItemKind>(ref this.reward_ty, _buff, ref _pos))
			{
				return false;
			}
			if (!read_long(ref this.reward_amount, _buff, ref _pos))
			{
				return false;
			}
			if (!read_wstring(ref this.reward_txt, _buff, ref _pos))
			{
				return false;
			}
			if (!read_byte<TicketTier>(ref this.reward_grade, _buff, ref _pos))
			{
				return false;
			}
			if (_buff.Length >= _pos)
			{
				return true;
			}
			return false;
		}

		public int rank;

		public string club_name;

		public string nickname;

		public long lb_point;

		public ItemKind reward_ty;

		public long reward_amount;

		public string reward_txt;

		public TicketTier reward_grade;

		/// <summary>
		/// Checks all eight serialized fields in wire order and returns false at the first
		/// difference, including both wide strings and reward_grade.
		/// </summary>
		public bool IsEquivalentTo(ref PokerPackets2.P_Club_TLB_Rank other, bool reserved = false)
		{
			if (other == null) return false;

			if (rank != other.rank) return false;
			if (club_name != other.club_name) return false;
			if (nickname != other.nickname) return false;
			if (lb_point != other.lb_point) return false;
			if (reward_ty != other.reward_ty) return false;
			if (reward_amount != other.reward_amount) return false;
			if (reward_txt != other.reward_txt) return false;
			if (reward_grade != other.reward_grade) return false;

			return true;
		}
	}

	/// <summary>
	/// Starts like P_MTT_Multi_Pirze with a kind byte and a long amount. It then carries a wide
	/// name and a second long, added_amount, in place of a currency byte.
	/// </summary>
	[Serializable]
	public class P_Rank_Prize : pk_encoder
	{
		public override bool ReadContent(byte[] _buff, ref int _pos)
		{
			if (!read_byte<ItemKind>(ref this.PrizeType, _buff, ref _pos))
			{
				return false;
			}
			if (!read_long(ref this.amount, _buff, ref _pos))
			{
				return false;
			}
			if (!read_wstring(ref this.name, _buff, ref _pos))
			{
				return false;
			}
			// added_amount is read as its own long after name. This code does not combine it with
			// amount.
			if (!read_long(ref this.added_amount, _buff, ref _pos))
			{
				return false;
			}
			if (_buff.Length >= _pos)
			{
				return true;
			}
			return false;
		}

		public P_Rank_Prize()
		{
			this._pk_type = (_e_packet_type)5;
			this.name = "";
		}

		public override bool WriteContent(ArrayList _pk_data)
		{
			if (!write_byte(_pk_data, (byte)this.PrizeType))
			{
				return false;
			}
			if (!write_long(_pk_data, this.amount))
			{
				return false;
			}
			if (!write_wstring(_pk_data, this.name))
			{
				return false;
			}
			if (!write_long(_pk_data, this.added_amount))
			{
				return false;
			}
			return true;
		}

		public ItemKind PrizeType;

		public long amount;

		public string name;

		public long added_amount;

		public bool IsEquivalentTo(ref PokerPackets2.P_Rank_Prize other, bool reserved = false)
		{
			if (other == null) return false;

			if (PrizeType != other.PrizeType) return false;
			if (amount != other.amount) return false;
			if (name != other.name) return false;
			if (added_amount != other.added_amount) return false;

			return true;
		}
	}

	/// <summary>
	/// A single period row: a PeriodKind byte followed by three longs. It is the element type that
	/// _s_agent_statistics reads and writes as a list.
	/// </summary>
	[Serializable]
	public class _s_agent_statistics_date_data : pk_encoder
	{
		public override bool WriteContent(ArrayList _pk_data)
		{
			if (!write_byte(_pk_data, (byte)this.date_type))
			{
				return false;
			}
			// write_long must be paired with read_long. An int writer on one side would shorten
			// the record by four bytes.
			if (!write_long(_pk_data, this.hands))
			{
				return false;
			}
			if (!write_long(_pk_data, this.rake_fee))
			{
				return false;
			}
			if (!write_long(_pk_data, this.winnings))
			{
				return false;
			}
			return true;
		}

		public _s_agent_statistics_date_data()
		{
			this._pk_type = (_e_packet_type)5;
		}

		public override bool ReadContent(byte[] _buff, ref int _pos)
		{
			if (!read_byte<PeriodKind>(ref this.date_type, _buff, ref _pos))
			{
				return false;
			}
			if (!read_long(ref this.hands, _buff, ref _pos))
			{
				return false;
			}
			if (!read_long(ref this.rake_fee, _buff, ref _pos))
			{
				return false;
			}
			if (!read_long(ref this.winnings, _buff, ref _pos))
			{
				return false;
			}
			if (_buff.Length >= _pos)
			{
				return true;
			}
			return false;
		}

		public PeriodKind date_type;

		public long hands;

		public long rake_fee;

		public long winnings;
	}

	/// <summary>
	/// Wraps a list of period rows. Its entire content on the wire is whatever write_list and
	/// read_list produce for data_list, with no other field before or after it.
	/// </summary>
	[Serializable]
	public class _s_agent_statistics : pk_encoder
	{
		public override bool WriteContent(ArrayList _pk_data)
		{
			return write_list<PokerPackets2._s_agent_statistics_date_data>(_pk_data, this.data_list);
		}

		public _s_agent_statistics()
		{
			this._pk_type = (_e_packet_type)5;
			// The list starts out empty rather than null, so an untouched record writes an empty
			// list.
			this.data_list = new List<PokerPackets2._s_agent_statistics_date_data>();
		}

		public override bool ReadContent(byte[] _buff, ref int _pos)
		{
			// The end check runs only after the whole list has been read, and the && stops at the
			// first failure.
			return read_list<PokerPackets2._s_agent_statistics_date_data>(ref this.data_list, _buff, ref _pos) && _buff.Length >= _pos;
		}

		/// <summary>
		/// ReadContent passes this field by ref to read_list, so after a read it may refer to a
		/// different list object than the one the constructor created.
		/// </summary>
		public List<PokerPackets2._s_agent_statistics_date_data> data_list;

		public bool IsEquivalentTo(ref PokerPackets2._s_agent_statistics other, bool reserved = false)
		{
			if (other == null) return false;

			if (data_list.Count != other.data_list.Count) return false;

			return true;
		}
	}

	/// <summary>
	/// Holds a start time handled by the time helpers, then an int end_blind_level. Like time_start
	/// in _s_open_tour_base, start_dt is a long in memory but is carried with read_time and
	/// write_time.
	/// </summary>
	[Serializable]
	public class P_Multiday_Day2_More : pk_encoder
	{
		public override bool WriteContent(ArrayList _pk_data)
		{
			// Because of the &&, end_blind_level is not written when write_time fails. Only the
			// failed start time's partial output, if any, is left in the list.
			return write_time(_pk_data, this.start_dt) && write_int(_pk_data, this.end_blind_level);
		}

		public P_Multiday_Day2_More()
		{
			this._pk_type = (_e_packet_type)5;
		}

		public override bool ReadContent(byte[] _buff, ref int _pos)
		{
			if (!read_time(ref this.start_dt, _buff, ref _pos))
			{
				return false;
			}
			if (!read_int<int>(ref this.end_blind_level, _buff, ref _pos))
			{
				return false;
			}
			if (_buff.Length >= _pos)
			{
				return true;
			}
			return false;
		}

		public long start_dt;

		public int end_blind_level;
	}

	/// <summary>
	/// A pair of ints, club_no then union_no. The constructor sets only the packet type, so both
	/// numbers start at zero.
	/// </summary>
	[Serializable]
	public class P_Club_Union : pk_encoder
	{
		public override bool WriteContent(ArrayList _pk_data)
		{
			// club_no is written before union_no. Both are ints, so reversing them on one side
			// would read without error and swap the two numbers.
			return write_int(_pk_data, this.club_no) && write_int(_pk_data, this.union_no);
		}

		public override bool ReadContent(byte[] _buff, ref int _pos)
		{
			// Reads club_no and then union_no, each a 32-bit int, for eight bytes in total.
			return read_int<int>(ref this.club_no, _buff, ref _pos) && read_int<int>(ref this.union_no, _buff, ref _pos) && _buff.Length >= _pos;
		}

		public P_Club_Union()
		{
			this._pk_type = (_e_packet_type)5;
		}

		public int club_no;

		public int union_no;

		/// <summary>
		/// Compares the two ints in wire order and returns false at the first one that differs.
		/// </summary>
		public bool IsEquivalentTo(ref PokerPackets2.P_Club_Union other, bool reserved = false)
		{
			if (other == null) return false;

			if (club_no != other.club_no) return false;
			if (union_no != other.union_no) return false;

			return true;
		}
	}

	/// <summary>
	/// A wide-string nickname followed by the same avatar run as P_AVATAR: kind byte, int id and
	/// url string. It carries no user number or identifier of its own.
	/// </summary>
	[Serializable]
	public class P_Club_Jackpot_Winner : pk_encoder
	{
		public P_Club_Jackpot_Winner()
		{
			this._pk_type = (_e_packet_type)5;
			this.nickname = "";
			this.avatar_url = "";
		}

		/// <summary>
		/// Reads the nickname first with the wide helper, then the avatar run with the same helpers
		/// P_AVATAR uses. That keeps the avatar bytes identical in layout across both records.
		/// </summary>
		public override bool ReadContent(byte[] _buff, ref int _pos)
		{
			if (!read_wstring(ref this.nickname, _buff, ref _pos))
			{
				return false;
			}
			if (!read_byte<AvatarKind>(ref this.avatar_ty, _buff, ref _pos))
			{
				return false;
			}
			if (!read_int<int>(ref this.avatar_id, _buff, ref _pos))
			{
				return false;
			}
			if (!read_string(ref this.avatar_url, _buff, ref _pos))
			{
				return false;
			}
			if (_buff.Length >= _pos)
			{
				return true;
			}
			return false;
		}

		public override bool WriteContent(ArrayList _pk_data)
		{
			if (!write_wstring(_pk_data, this.nickname))
			{
				return false;
			}
			if (!write_byte(_pk_data, (byte)this.avatar_ty))
			{
				return false;
			}
			if (!write_int(_pk_data, this.avatar_id))
			{
				return false;
			}
			if (!write_string(_pk_data, this.avatar_url))
			{
				return false;
			}
			return true;
		}

		public string nickname;

		public AvatarKind avatar_ty;

		public int avatar_id;

		public string avatar_url;
	}
}
