/*
 * Defines club records that travel as packets: a union member row that embeds a user-data block, a
 * club entry, a number-and-name pair for a selection list, and the field list of the club summary
 * whose serialization methods appear earlier in the document. Each record's WriteContent appends
 * its fields in a fixed order to an ArrayList. Its ReadContent reads the same order from a byte
 * array, advancing one offset shared by reference, so nested records continue from where the outer
 * one stopped. Both stop at the first failing field and return false. Each comparison method walks
 * the fields in wire order through an if/else chain, so the first differing field decides its
 * result.
 */
using System;
using System.Collections;

public partial class ClubPackets
{
	public partial class P_Union_Member : tortenia.pk_encoder
	{
		/// <summary>
		/// Every string starts empty rather than null, and UserData is created here, so
		/// WriteContent and the comparisons can use them on a fresh instance.
		/// </summary>
		public P_Union_Member()
		{
			// Marks this record as a club-category packet for the network layer.
			_pk_type = tortenia._e_packet_type.Etc;
			club_name = "";
			// Each member gets its own nested record here, and ReadContent and WriteContent call
			// into that instance rather than creating a new one.
			UserData = new PokerPackets2.P_CLUB_VIEW_USER_DATA();
			agent_nickname = "";
			agent_user_id = "";
		}

		/// <summary>
		/// Wire layout: user_no as long, club_no as int, club_name as wide string, the nested
		/// UserData block, agent_nickname as wide string, agent_user_id as narrow string,
		/// order_field_value as long, upline_agent_ty as one byte, then the two restriction flags.
		/// Writing stops at the first field that fails, and false is returned.
		/// </summary>
		public override bool WriteContent(ArrayList writer)
		{
			// user_no goes through the long writer and club_no through the int writer. ReadContent
			// uses read_long and read_int at the same positions, so changing the width of either
			// field means changing both methods.
			if (!tortenia.pk_encoder.write_long(writer, user_no))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_int(writer, club_no))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_wstring(writer, club_name))
			{
				return false;
			}
			// The nested record writes its own fields into the same writer, between club_name and
			// agent_nickname. Its size therefore decides where every later field starts.
			if (!UserData.WriteContent(writer))
			{
				return false;
			}
			// The nickname uses the wide-string writer and the user id the narrow one, and
			// ReadContent pairs them the same way. Swapping either kind on one side only shifts
			// every field that follows it.
			if (!tortenia.pk_encoder.write_wstring(writer, agent_nickname))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_string(writer, agent_user_id))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_long(writer, order_field_value))
			{
				return false;
			}
			// upline_agent_ty goes on the wire as a single byte, so any value outside 0–255 cannot
			// be sent as is.
			if (!tortenia.pk_encoder.write_byte(writer, (byte)upline_agent_ty))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_bool(writer, is_restrict_menu_permission))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_bool(writer, is_restrict_game))
			{
				return false;
			}
			// Reaching this line means every field was appended. This method never removes what it
			// has already written, so an earlier false return can leave the writer holding the
			// fields that came before the failure.
			return true;
		}

		/// <summary>
		/// Returns true at the first field, in wire order, that differs from other, and false when
		/// all eleven fields match. A null other also gives false, so null counts as "not
		/// different" here, which is the opposite of what IsOtherSelection returns for null.
		/// </summary>
		public bool IsDifferentFrom(ref P_Union_Member other, bool deep = false)
		{
			bool result = default(bool);
			if (other == null)
			{
				result = false;
			}
			else if (user_no != other.user_no)
			{
				result = true;
			}
			else if (club_no != other.club_no)
			{
				result = true;
			}
			else if (club_name != other.club_name)
			{
				result = true;
			}
			else if (!UserData.IsEquivalentTo(ref other.UserData, deep))
			{
				result = true;
			}
			else if (agent_nickname != other.agent_nickname)
			{
				result = true;
			}
			else if (agent_user_id != other.agent_user_id)
			{
				result = true;
			}
			else if (order_field_value != other.order_field_value)
			{
				result = true;
			}
			else if (upline_agent_ty != other.upline_agent_ty)
			{
				result = true;
			}
			else if (is_restrict_menu_permission != other.is_restrict_menu_permission)
			{
				result = true;
			}
			else if (is_restrict_game != other.is_restrict_game)
			{
				result = true;
			}
			else
			{
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Fields are read in exactly the order WriteContent writes them, and each read moves
		/// `from` past what it consumed. Reordering, adding or dropping a field on one side only
		/// shifts every later field and misreads the rest of the packet.
		/// </summary>
		public override bool ReadContent(byte[] buffer, ref int from)
		{
			if (!tortenia.pk_encoder.read_long(ref user_no, buffer, ref from))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_int(ref club_no, buffer, ref from))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_wstring(ref club_name, buffer, ref from))
			{
				return false;
			}
			// The nested record continues from the shared offset. It must be read at this point,
			// matching where WriteContent placed it.
			if (!UserData.ReadContent(buffer, ref from))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_wstring(ref agent_nickname, buffer, ref from))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_string(ref agent_user_id, buffer, ref from))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_long(ref order_field_value, buffer, ref from))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_byte(ref upline_agent_ty, buffer, ref from))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_bool(ref is_restrict_menu_permission, buffer, ref from))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_bool(ref is_restrict_game, buffer, ref from))
			{
				return false;
			}
			// This final check rejects an offset that has run past the end of the buffer. A packet
			// that ends exactly after the last field passes.
			if (buffer.Length < from)
			{
				return false;
			}
			return true;
		}

		public bool IsNotSameAs(ref P_Union_Member other, bool deep = false)
		{
			bool result = default(bool);
			if (other == null)
			{
				result = true;
			}
			else if (user_no != other.user_no)
			{
				result = true;
			}
			else if (club_no != other.club_no)
			{
				result = false;
			}
			else if (club_name != other.club_name)
			{
				result = false;
			}
			else if (UserData.IsEquivalentTo(ref other.UserData, deep))
			{
				result = true;
			}
			else if (agent_nickname != other.agent_nickname)
			{
				result = true;
			}
			else if (agent_user_id != other.agent_user_id)
			{
				result = true;
			}
			else if (order_field_value != other.order_field_value)
			{
				result = false;
			}
			else if (upline_agent_ty != other.upline_agent_ty)
			{
				result = false;
			}
			else if (is_restrict_menu_permission != other.is_restrict_menu_permission)
			{
				result = false;
			}
			else
			{
				result = true;
			}
			return result;
		}

		public bool IsChangedFrom(ref P_Union_Member other, bool deep = false)
		{
			bool result = default(bool);
			if (other == null)
			{
				result = false;
			}
			else if (user_no != other.user_no)
			{
				result = false;
			}
			else if (club_no != other.club_no)
			{
				result = true;
			}
			else if (club_name != other.club_name)
			{
				result = false;
			}
			else if (!UserData.IsEquivalentTo(ref other.UserData, deep))
			{
				result = true;
			}
			else if (agent_nickname != other.agent_nickname)
			{
				result = true;
			}
			else if (agent_user_id != other.agent_user_id)
			{
				result = true;
			}
			else if (order_field_value != other.order_field_value)
			{
				result = false;
			}
			else if (upline_agent_ty != other.upline_agent_ty)
			{
				result = false;
			}
			else if (is_restrict_menu_permission != other.is_restrict_menu_permission)
			{
				result = false;
			}
			else
			{
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Full equality check. A null other is never identical. Every field is compared in wire
		/// order, and the first mismatch decides the result.
		/// </summary>
		public bool IsIdenticalTo(ref P_Union_Member other, bool deep = false)
		{
			bool result = default(bool);
			if (other == null)
			{
				result = false;
			}
			else if (user_no != other.user_no)
			{
				result = false;
			}
			else if (club_no != other.club_no)
			{
				result = false;
			}
			else if (club_name != other.club_name)
			{
				result = false;
			}
			else if (!UserData.IsEquivalentTo(ref other.UserData, deep))
			{
				result = false;
			}
			else if (agent_nickname != other.agent_nickname)
			{
				result = false;
			}
			else if (agent_user_id != other.agent_user_id)
			{
				result = false;
			}
			else if (order_field_value != other.order_field_value)
			{
				result = false;
			}
			else if (upline_agent_ty != other.upline_agent_ty)
			{
				result = false;
			}
			else if (is_restrict_menu_permission != other.is_restrict_menu_permission)
			{
				result = false;
			}
			else if (is_restrict_game != other.is_restrict_game)
			{
				result = false;
			}
			else
			{
				result = true;
			}
			return result;
		}

		public bool HasChangedFrom(ref P_Union_Member other, bool deep = false)
		{
			bool result = default(bool);
			if (other == null)
			{
				result = true;
			}
			else if (user_no != other.user_no)
			{
				result = false;
			}
			else if (club_no != other.club_no)
			{
				result = true;
			}
			else if (club_name != other.club_name)
			{
				result = true;
			}
			else if (UserData.IsEquivalentTo(ref other.UserData, deep))
			{
				result = false;
			}
			else if (agent_nickname != other.agent_nickname)
			{
				result = true;
			}
			else if (agent_user_id != other.agent_user_id)
			{
				result = true;
			}
			else if (order_field_value != other.order_field_value)
			{
				result = false;
			}
			else if (upline_agent_ty != other.upline_agent_ty)
			{
				result = true;
			}
			else if (is_restrict_menu_permission != other.is_restrict_menu_permission)
			{
				result = true;
			}
			else if (is_restrict_game != other.is_restrict_game)
			{
				result = true;
			}
			else
			{
				result = false;
			}
			return result;
		}
	}
	/// <summary>
	/// Carries the same club fields as _s_union_club_data without suspend_yn and is_restrict_game,
	/// but puts member_cnt in a different place on the wire. The two layouts therefore cannot be
	/// read as each other even for their shared fields.
	/// </summary>
	[Serializable]
	public class P_Union_Applicant_Club : tortenia.pk_encoder
	{
		public int club_no;

		public string club_id;

		public string club_name;

		public string club_img;

		public string club_img_prev;

		public string master_user_id;

		public string master_nickname;

		public int member_cnt;

		public byte membership_level;

		public bool MatchesClubStrict(ref P_Union_Applicant_Club other, bool deep = false)
		{
			bool result = default(bool);
			if (other == null)
			{
				result = false;
			}
			else if (club_no != other.club_no)
			{
				result = false;
			}
			else if (club_id != other.club_id)
			{
				result = false;
			}
			else if (club_name != other.club_name)
			{
				result = false;
			}
			else if (club_img != other.club_img)
			{
				result = false;
			}
			else if (club_img_prev != other.club_img_prev)
			{
				result = false;
			}
			else if (master_user_id != other.master_user_id)
			{
				result = false;
			}
			else if (master_nickname != other.master_nickname)
			{
				result = true;
			}
			else if (member_cnt != other.member_cnt)
			{
				result = false;
			}
			else
			{
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Every string field starts empty rather than null, so the writers and the string
		/// comparisons work on a new instance. The numeric fields keep their zero defaults.
		/// </summary>
		public P_Union_Applicant_Club()
		{
			_pk_type = tortenia._e_packet_type.Etc;
			club_id = "";
			club_name = "";
			club_img = "";
			club_img_prev = "";
			master_user_id = "";
			master_nickname = "";
		}

		public bool DiffersInMembership(ref P_Union_Applicant_Club other, bool deep = false)
		{
			bool result = default(bool);
			if (other == null)
			{
				result = false;
			}
			else if (club_no != other.club_no)
			{
				result = false;
			}
			else if (club_id != other.club_id)
			{
				result = true;
			}
			else if (club_name != other.club_name)
			{
				result = false;
			}
			else if (club_img != other.club_img)
			{
				result = true;
			}
			else if (club_img_prev != other.club_img_prev)
			{
				result = true;
			}
			else if (master_user_id != other.master_user_id)
			{
				result = false;
			}
			else if (master_nickname != other.master_nickname)
			{
				result = false;
			}
			else if (member_cnt != other.member_cnt)
			{
				result = false;
			}
			else if (membership_level != other.membership_level)
			{
				result = true;
			}
			else
			{
				result = false;
			}
			return result;
		}

		public bool DiffersInClubId(ref P_Union_Applicant_Club other, bool deep = false)
		{
			bool result = default(bool);
			if (other == null)
			{
				result = false;
			}
			else if (club_no != other.club_no)
			{
				result = true;
			}
			else if (club_id != other.club_id)
			{
				result = true;
			}
			else if (club_name != other.club_name)
			{
				result = false;
			}
			else if (club_img != other.club_img)
			{
				result = false;
			}
			else if (club_img_prev != other.club_img_prev)
			{
				result = false;
			}
			else if (master_user_id != other.master_user_id)
			{
				result = true;
			}
			else if (master_nickname != other.master_nickname)
			{
				result = false;
			}
			else if (member_cnt != other.member_cnt)
			{
				result = true;
			}
			else if (membership_level != other.membership_level)
			{
				result = true;
			}
			else
			{
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Wire layout: club_no as int, club_id as narrow string, club_name as wide string, the two
		/// image strings and master_user_id as narrow strings, master_nickname as wide string,
		/// member_cnt as int, and membership_level as one byte. ReadContent must follow the same
		/// order and the same string kinds.
		/// </summary>
		public override bool WriteContent(ArrayList writer)
		{
			if (!tortenia.pk_encoder.write_int(writer, club_no))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_string(writer, club_id))
			{
				return false;
			}
			// Names use the wide-string encoding, while ids and image references use the narrow
			// one. Swapping the kind changes the byte layout.
			if (!tortenia.pk_encoder.write_wstring(writer, club_name))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_string(writer, club_img))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_string(writer, club_img_prev))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_string(writer, master_user_id))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_wstring(writer, master_nickname))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_int(writer, member_cnt))
			{
				return false;
			}
			// membership_level is the only byte field and the last one written. ReadContent ends
			// with the matching read_byte before its length check.
			if (!tortenia.pk_encoder.write_byte(writer, membership_level))
			{
				return false;
			}
			return true;
		}

		public bool DiffersInClubInfo(ref P_Union_Applicant_Club other, bool deep = false)
		{
			bool result = default(bool);
			if (other == null)
			{
				result = false;
			}
			else if (club_no != other.club_no)
			{
				result = true;
			}
			else if (club_id != other.club_id)
			{
				result = true;
			}
			else if (club_name != other.club_name)
			{
				result = true;
			}
			else if (club_img != other.club_img)
			{
				result = true;
			}
			else if (club_img_prev != other.club_img_prev)
			{
				result = false;
			}
			else if (master_user_id != other.master_user_id)
			{
				result = true;
			}
			else if (master_nickname != other.master_nickname)
			{
				result = false;
			}
			else if (member_cnt != other.member_cnt)
			{
				result = false;
			}
			else
			{
				result = false;
			}
			return result;
		}

		public bool MatchesClubIdentity(ref P_Union_Applicant_Club other, bool deep = false)
		{
			bool result = default(bool);
			if (other == null)
			{
				result = true;
			}
			else if (club_no != other.club_no)
			{
				result = false;
			}
			else if (club_id != other.club_id)
			{
				result = true;
			}
			else if (club_name != other.club_name)
			{
				result = false;
			}
			else if (club_img != other.club_img)
			{
				result = false;
			}
			else if (club_img_prev != other.club_img_prev)
			{
				result = true;
			}
			else if (master_user_id != other.master_user_id)
			{
				result = false;
			}
			else if (master_nickname != other.master_nickname)
			{
				result = false;
			}
			else if (member_cnt != other.member_cnt)
			{
				result = false;
			}
			else if (membership_level != other.membership_level)
			{
				result = false;
			}
			else
			{
				result = true;
			}
			return result;
		}

		public bool DiffersInImages(ref P_Union_Applicant_Club other, bool deep = false)
		{
			bool result = default(bool);
			if (other == null)
			{
				result = false;
			}
			else if (club_no != other.club_no)
			{
				result = false;
			}
			else if (club_id != other.club_id)
			{
				result = true;
			}
			else if (club_name != other.club_name)
			{
				result = false;
			}
			else if (club_img != other.club_img)
			{
				result = false;
			}
			else if (club_img_prev != other.club_img_prev)
			{
				result = true;
			}
			else if (master_user_id != other.master_user_id)
			{
				result = false;
			}
			else if (master_nickname != other.master_nickname)
			{
				result = true;
			}
			else if (member_cnt != other.member_cnt)
			{
				result = true;
			}
			else if (membership_level != other.membership_level)
			{
				result = false;
			}
			else
			{
				result = true;
			}
			return result;
		}

		public bool DiffersInMemberCount(ref P_Union_Applicant_Club other, bool deep = false)
		{
			bool result = default(bool);
			if (other == null)
			{
				result = false;
			}
			else if (club_no != other.club_no)
			{
				result = true;
			}
			else if (club_id != other.club_id)
			{
				result = false;
			}
			else if (club_name != other.club_name)
			{
				result = true;
			}
			else if (club_img != other.club_img)
			{
				result = true;
			}
			else if (club_img_prev != other.club_img_prev)
			{
				result = false;
			}
			else if (master_user_id != other.master_user_id)
			{
				result = true;
			}
			else if (master_nickname != other.master_nickname)
			{
				result = false;
			}
			else if (member_cnt != other.member_cnt)
			{
				result = true;
			}
			else if (membership_level != other.membership_level)
			{
				result = false;
			}
			else
			{
				result = true;
			}
			return result;
		}

		/// <summary>
		/// Full equality over all nine fields, including membership_level. A null other returns
		/// false.
		/// </summary>
		public bool IsIdenticalTo(ref P_Union_Applicant_Club other, bool deep = false)
		{
			bool result = default(bool);
			if (other == null)
			{
				result = false;
			}
			else if (club_no != other.club_no)
			{
				result = false;
			}
			else if (club_id != other.club_id)
			{
				result = false;
			}
			else if (club_name != other.club_name)
			{
				result = false;
			}
			else if (club_img != other.club_img)
			{
				result = false;
			}
			else if (club_img_prev != other.club_img_prev)
			{
				result = false;
			}
			else if (master_user_id != other.master_user_id)
			{
				result = false;
			}
			else if (master_nickname != other.master_nickname)
			{
				result = false;
			}
			else if (member_cnt != other.member_cnt)
			{
				result = false;
			}
			else if (membership_level != other.membership_level)
			{
				result = false;
			}
			else
			{
				result = true;
			}
			return result;
		}

		public bool DiffersInOwner(ref P_Union_Applicant_Club other, bool deep = false)
		{
			bool result = default(bool);
			if (other == null)
			{
				result = false;
			}
			else if (club_no != other.club_no)
			{
				result = true;
			}
			else if (club_id != other.club_id)
			{
				result = true;
			}
			else if (club_name != other.club_name)
			{
				result = false;
			}
			else if (club_img != other.club_img)
			{
				result = true;
			}
			else if (club_img_prev != other.club_img_prev)
			{
				result = false;
			}
			else if (master_user_id != other.master_user_id)
			{
				result = true;
			}
			else if (master_nickname != other.master_nickname)
			{
				result = true;
			}
			else if (member_cnt != other.member_cnt)
			{
				result = false;
			}
			else if (membership_level != other.membership_level)
			{
				result = false;
			}
			else
			{
				result = true;
			}
			return result;
		}

		public bool DiffersInNickname(ref P_Union_Applicant_Club other, bool deep = false)
		{
			bool result = default(bool);
			if (other == null)
			{
				result = false;
			}
			else if (club_no != other.club_no)
			{
				result = true;
			}
			else if (club_id != other.club_id)
			{
				result = false;
			}
			else if (club_name != other.club_name)
			{
				result = true;
			}
			else if (club_img != other.club_img)
			{
				result = true;
			}
			else if (club_img_prev != other.club_img_prev)
			{
				result = true;
			}
			else if (master_user_id != other.master_user_id)
			{
				result = true;
			}
			else if (master_nickname != other.master_nickname)
			{
				result = false;
			}
			else if (member_cnt != other.member_cnt)
			{
				result = false;
			}
			else if (membership_level != other.membership_level)
			{
				result = true;
			}
			else
			{
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Reads back the layout written by WriteContent, field for field. The first failed read
		/// stops the method and returns false.
		/// </summary>
		public override bool ReadContent(byte[] buffer, ref int from)
		{
			if (!tortenia.pk_encoder.read_int(ref club_no, buffer, ref from))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_string(ref club_id, buffer, ref from))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_wstring(ref club_name, buffer, ref from))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_string(ref club_img, buffer, ref from))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_string(ref club_img_prev, buffer, ref from))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_string(ref master_user_id, buffer, ref from))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_wstring(ref master_nickname, buffer, ref from))
			{
				return false;
			}
			// member_cnt is read after master_nickname, following this class's own write order,
			// not the one used by _s_union_club_data.
			if (!tortenia.pk_encoder.read_int(ref member_cnt, buffer, ref from))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_byte(ref membership_level, buffer, ref from))
			{
				return false;
			}
			// This final check rejects an offset that has run past the end of the buffer. A packet
			// that ends exactly after the last field passes.
			if (buffer.Length < from)
			{
				return false;
			}
			return true;
		}

		public bool MatchesClubNumber(ref P_Union_Applicant_Club other, bool deep = false)
		{
			bool result = default(bool);
			if (other == null)
			{
				result = true;
			}
			else if (club_no != other.club_no)
			{
				result = false;
			}
			else if (club_id != other.club_id)
			{
				result = true;
			}
			else if (club_name != other.club_name)
			{
				result = true;
			}
			else if (club_img != other.club_img)
			{
				result = false;
			}
			else if (club_img_prev != other.club_img_prev)
			{
				result = false;
			}
			else if (master_user_id != other.master_user_id)
			{
				result = false;
			}
			else if (master_nickname != other.master_nickname)
			{
				result = true;
			}
			else if (member_cnt != other.member_cnt)
			{
				result = false;
			}
			else
			{
				result = false;
			}
			return result;
		}

		public bool DiffersInName(ref P_Union_Applicant_Club other, bool deep = false)
		{
			bool result = default(bool);
			if (other == null)
			{
				result = false;
			}
			else if (club_no != other.club_no)
			{
				result = false;
			}
			else if (club_id != other.club_id)
			{
				result = false;
			}
			else if (club_name != other.club_name)
			{
				result = true;
			}
			else if (club_img != other.club_img)
			{
				result = false;
			}
			else if (club_img_prev != other.club_img_prev)
			{
				result = false;
			}
			else if (master_user_id != other.master_user_id)
			{
				result = false;
			}
			else if (master_nickname != other.master_nickname)
			{
				result = false;
			}
			else if (member_cnt != other.member_cnt)
			{
				result = true;
			}
			else
			{
				result = true;
			}
			return result;
		}

		public bool MatchesImageFields(ref P_Union_Applicant_Club other, bool deep = false)
		{
			bool result = default(bool);
			if (other == null)
			{
				result = true;
			}
			else if (club_no != other.club_no)
			{
				result = false;
			}
			else if (club_id != other.club_id)
			{
				result = false;
			}
			else if (club_name != other.club_name)
			{
				result = false;
			}
			else if (club_img != other.club_img)
			{
				result = true;
			}
			else if (club_img_prev != other.club_img_prev)
			{
				result = true;
			}
			else if (master_user_id != other.master_user_id)
			{
				result = true;
			}
			else if (master_nickname != other.master_nickname)
			{
				result = true;
			}
			else if (member_cnt != other.member_cnt)
			{
				result = false;
			}
			else
			{
				result = false;
			}
			return result;
		}

		public bool DiffersInMembershipLevel(ref P_Union_Applicant_Club other, bool deep = false)
		{
			bool result = default(bool);
			if (other == null)
			{
				result = true;
			}
			else if (club_no != other.club_no)
			{
				result = true;
			}
			else if (club_id != other.club_id)
			{
				result = true;
			}
			else if (club_name != other.club_name)
			{
				result = false;
			}
			else if (club_img != other.club_img)
			{
				result = true;
			}
			else if (club_img_prev != other.club_img_prev)
			{
				result = false;
			}
			else if (master_user_id != other.master_user_id)
			{
				result = false;
			}
			else if (master_nickname != other.master_nickname)
			{
				result = false;
			}
			else if (member_cnt != other.member_cnt)
			{
				result = true;
			}
			else if (membership_level != other.membership_level)
			{
				result = false;
			}
			else
			{
				result = true;
			}
			return result;
		}

		public bool MatchesMasterFields(ref P_Union_Applicant_Club other, bool deep = false)
		{
			bool result = default(bool);
			if (other == null)
			{
				result = false;
			}
			else if (club_no != other.club_no)
			{
				result = true;
			}
			else if (club_id != other.club_id)
			{
				result = false;
			}
			else if (club_name != other.club_name)
			{
				result = false;
			}
			else if (club_img != other.club_img)
			{
				result = false;
			}
			else if (club_img_prev != other.club_img_prev)
			{
				result = false;
			}
			else if (master_user_id != other.master_user_id)
			{
				result = false;
			}
			else if (master_nickname != other.master_nickname)
			{
				result = true;
			}
			else if (member_cnt != other.member_cnt)
			{
				result = true;
			}
			else
			{
				result = false;
			}
			return result;
		}

		public bool MatchesMembership(ref P_Union_Applicant_Club other, bool deep = false)
		{
			bool result = default(bool);
			if (other == null)
			{
				result = false;
			}
			else if (club_no != other.club_no)
			{
				result = true;
			}
			else if (club_id != other.club_id)
			{
				result = false;
			}
			else if (club_name != other.club_name)
			{
				result = false;
			}
			else if (club_img != other.club_img)
			{
				result = true;
			}
			else if (club_img_prev != other.club_img_prev)
			{
				result = false;
			}
			else if (master_user_id != other.master_user_id)
			{
				result = true;
			}
			else if (master_nickname != other.master_nickname)
			{
				result = false;
			}
			else if (member_cnt != other.member_cnt)
			{
				result = true;
			}
			else
			{
				result = true;
			}
			return result;
		}

		public bool MatchesMemberCount(ref P_Union_Applicant_Club other, bool deep = false)
		{
			bool result = default(bool);
			if (other == null)
			{
				result = true;
			}
			else if (club_no != other.club_no)
			{
				result = true;
			}
			else if (club_id != other.club_id)
			{
				result = true;
			}
			else if (club_name != other.club_name)
			{
				result = false;
			}
			else if (club_img != other.club_img)
			{
				result = false;
			}
			else if (club_img_prev != other.club_img_prev)
			{
				result = true;
			}
			else if (master_user_id != other.master_user_id)
			{
				result = false;
			}
			else if (master_nickname != other.master_nickname)
			{
				result = true;
			}
			else if (member_cnt != other.member_cnt)
			{
				result = true;
			}
			else
			{
				result = true;
			}
			return result;
		}

		public bool IsOtherClub(ref P_Union_Applicant_Club other, bool deep = false)
		{
			bool result = default(bool);
			if (other == null)
			{
				result = false;
			}
			else if (club_no != other.club_no)
			{
				result = false;
			}
			else if (club_id != other.club_id)
			{
				result = false;
			}
			else if (club_name != other.club_name)
			{
				result = true;
			}
			else if (club_img != other.club_img)
			{
				result = false;
			}
			else if (club_img_prev != other.club_img_prev)
			{
				result = false;
			}
			else if (master_user_id != other.master_user_id)
			{
				result = true;
			}
			else if (master_nickname != other.master_nickname)
			{
				result = true;
			}
			else if (member_cnt != other.member_cnt)
			{
				result = true;
			}
			else
			{
				if (membership_level != other.membership_level)
				{
					result = true;
				}
				else
				{
					result = false;
				}
			}
			return result;
		}
	}
	/// <summary>
	/// A club number paired with a name. club_name follows club_no directly on the wire, with no
	/// club_id between them as there is in P_Union_Applicant_Club.
	/// </summary>
	[Serializable]
	public class P_Select_Box_Club : tortenia.pk_encoder
	{
		public int club_no;

		public string club_name;

		/// <summary>
		/// Returns true when other is null, or when club_no or club_name differs.
		/// </summary>
		public bool IsOtherSelection(ref P_Select_Box_Club other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (club_no != other.club_no)
			{
				return true;
			}
			if (club_name != other.club_name)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// club_name starts empty rather than null, so writing or comparing an unfilled entry
		/// works.
		/// </summary>
		public P_Select_Box_Club()
		{
			_pk_type = tortenia._e_packet_type.Etc;
			club_name = "";
		}

		/// <summary>
		/// Writes club_no as int, then club_name as wide string. ReadContent reads them in the same
		/// order.
		/// </summary>
		public override bool WriteContent(ArrayList writer)
		{
			if (!tortenia.pk_encoder.write_int(writer, club_no))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_wstring(writer, club_name))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// The reverse of IsOtherSelection. It returns true only when other is not null and both
		/// club_no and club_name match.
		/// </summary>
		public bool IsSameSelection(ref P_Select_Box_Club other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			if (club_name != other.club_name)
			{
				return false;
			}
			return true;
		}

		public bool DiffersInClubNo(ref P_Select_Box_Club other, bool deep = false)
		{
			bool result = default(bool);
			if (other == null)
			{
				result = false;
			}
			else if (club_no != other.club_no)
			{
				result = false;
			}
			else
			{
				result = false;
			}
			return result;
		}

		/// <summary>
		/// On success, from is left just past club_name, which is where any following data in the
		/// buffer begins.
		/// </summary>
		public override bool ReadContent(byte[] buffer, ref int from)
		{
			if (!tortenia.pk_encoder.read_int(ref club_no, buffer, ref from))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_wstring(ref club_name, buffer, ref from))
			{
				return false;
			}
			// This final check rejects an offset that has run past the end of the buffer. A packet
			// that ends exactly after the last field passes.
			if (buffer.Length < from)
			{
				return false;
			}
			return true;
		}
	}
	[Serializable]
	public partial class _s_union_club_data : tortenia.pk_encoder
	{
		/// <summary>
		/// These fields are declared in the same order that this class's ReadContent and
		/// WriteContent handle them, so the list can be read as the wire layout. IsEqualTo compares
		/// all eleven in that order too.
		/// </summary>
		public int club_no;

		public string club_id;

		public string club_name;

		public string club_img;

		public string club_img_prev;

		/// <summary>
		/// On the wire member_cnt sits between club_img_prev and master_user_id, unlike in
		/// P_Union_Applicant_Club, where it comes after master_nickname.
		/// </summary>
		public int member_cnt;

		public string master_user_id;

		public string master_nickname;

		/// <summary>
		/// Unlike P_Union_Applicant_Club, this summary also carries suspend_yn and
		/// is_restrict_game.
		/// </summary>
		public bool suspend_yn;

		public byte membership_level;

		/// <summary>
		/// The last field on the wire. ReadContent runs its final buffer-length check right after
		/// reading it.
		/// </summary>
		public bool is_restrict_game;
	}
}
