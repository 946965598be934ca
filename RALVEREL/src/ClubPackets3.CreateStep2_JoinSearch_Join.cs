/*
 * Defines the request and response packets for the second club-creation step, for searching for a
 * club to join, and for joining a club, each deriving from tortenia.pk_encoder. Each class here
 * that serializes implements WriteContent and ReadContent. WriteContent appends the fields to an
 * ArrayList buffer in a fixed order, and ReadContent reads the same fields back from a byte array
 * while advancing a shared offset, so the two orders and encodings must stay identical.
 * Constructors set the packet direction, pass the class's packet constant to the base set method,
 * and give string and nested fields non-null starting values. The other methods compare a packet
 * field by field against another instance of the same type, and only the nested club_info
 * comparison makes use of deep.
 */
using System.Collections;

#pragma warning disable 1591
public partial class ClubPackets3
{
	public partial class P_Club_Create_Step2_REQ : tortenia.pk_encoder
	{
		public bool IsDifferent(ref ClubPackets3.P_Club_Create_Step2_REQ other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (this.club_name != other.club_name)
			{
				return true;
			}
			if (this.club_notice != other.club_notice)
			{
				return true;
			}
			if (this.club_img != other.club_img)
			{
				return true;
			}
			return this.club_cover_img != other.club_cover_img || true;
		}
		/// <summary>
		/// Returns true only when other is non-null and club_name, club_notice, club_img and
		/// club_cover_img all compare equal with their types' equality operators. The first
		/// mismatch returns false without checking the remaining fields.
		/// </summary>
		public bool IsSameAs(ref ClubPackets3.P_Club_Create_Step2_REQ other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (this.club_name != other.club_name)
			{
				return false;
			}
			if (this.club_notice != other.club_notice)
			{
				return false;
			}
			if (this.club_img != other.club_img)
			{
				return false;
			}
			return this.club_cover_img == other.club_cover_img;
		}
	}

	/// <summary>
	/// Response for the second creation step: an error code, the creation cost and a jewel amount
	/// as 64-bit values, and the created club's details in a nested club_info record that the
	/// constructor allocates.
	/// </summary>
	[System.Serializable]
	public class P_Club_Create_Step2_RES : tortenia.pk_encoder
	{
		public P_Club_Create_Step2_RES()
		{
			// Marks this instance as a response before handing the packet constant to the base set
			// method; the request classes in this file use _e_packet_type.Req instead.
			this._pk_type = tortenia._e_packet_type.Res;
			base.@set(ClubPackets3.Club_Create_Step2_RES);
			// club_info is created up front because ReadContent, WriteContent and the comparison
			// methods call into it without a null check. Assigning null to it later would make
			// those calls throw NullReferenceException.
			this.club_info = new ClubPackets._s_club_info();
		}


		/// <summary>
		/// Goes on the wire as a 32-bit int through a cast and is read back with
		/// read_int&lt;ErrorCode2&gt;, so the numeric values of the ErrorCode2 members are part of
		/// the packet format.
		/// </summary>
		public ErrorCode2 err_cd;
		public long club_create_cost;
		public long jewel;
		/// <summary>
		/// Serialized after jewel through its own WriteContent and ReadContent, so the number of
		/// bytes it takes on the wire is decided by its type, not by this class.
		/// </summary>
		public ClubPackets._s_club_info club_info;
		public bool HasChangedValue(ref ClubPackets3.P_Club_Create_Step2_RES other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (this.err_cd != other.err_cd)
			{
				return false;
			}
			if (this.club_create_cost != other.club_create_cost)
			{
				return false;
			}
			if (this.jewel != other.jewel)
			{
				return true;
			}
			return !this.club_info.IsEqualTo(ref other.club_info, deep) && false;
		}
		public bool HasAnyChange(ref ClubPackets3.P_Club_Create_Step2_RES other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (this.err_cd != other.err_cd)
			{
				return false;
			}
			if (this.club_create_cost != other.club_create_cost)
			{
				return true;
			}
			if (this.jewel != other.jewel)
			{
				return true;
			}
			bool flag = this.club_info.IsEqualTo(ref other.club_info, deep);
			return !flag;
		}
		/// <summary>
		/// Checks err_cd, club_create_cost and jewel first and calls club_info.IsEqualTo only if
		/// all three match. For example, two responses with equal scalars but different club_info
		/// contents return whatever IsEqualTo reports for that nested record, with deep passed
		/// straight through.
		/// </summary>
		public bool IsSameAs(ref ClubPackets3.P_Club_Create_Step2_RES other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (this.err_cd != other.err_cd)
			{
				return false;
			}
			if (this.club_create_cost != other.club_create_cost)
			{
				return false;
			}
			if (this.jewel != other.jewel)
			{
				return false;
			}
			return this.club_info.IsEqualTo(ref other.club_info, deep);
		}
		/// <summary>
		/// Writes err_cd as an int, then club_create_cost and jewel as longs, then lets club_info
		/// append its own bytes to the same buffer. It returns false at the first writer that
		/// fails, and ReadContent consumes the same four items in the same order.
		/// </summary>
		public override bool WriteContent(ArrayList buffer)
		{
			if (!tortenia.pk_encoder.write_int(buffer, (int)this.err_cd))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_long(buffer, this.club_create_cost))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_long(buffer, this.jewel))
			{
				return false;
			}
			return this.club_info.WriteContent(buffer);
		}
		public override bool ReadContent(byte[] data, ref int offset)
		{
			// The && chain stops at the first read that returns false, so later fields are left
			// untouched by this call. The final data.Length >= offset test rejects a parse whose
			// offset moved past the end of the array, while bytes left after the offset are
			// accepted.
			return tortenia.pk_encoder.read_int<ErrorCode2>(ref this.err_cd, data, ref offset) && tortenia.pk_encoder.read_long(ref this.club_create_cost, data, ref offset) && tortenia.pk_encoder.read_long(ref this.jewel, data, ref offset) && this.club_info.ReadContent(data, ref offset) && data.Length >= offset;
		}
		public bool HasChangedJewel(ref ClubPackets3.P_Club_Create_Step2_RES other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (this.err_cd != other.err_cd)
			{
				return true;
			}
			if (this.club_create_cost != other.club_create_cost)
			{
				return false;
			}
			if (this.jewel != other.jewel)
			{
				return true;
			}
			return this.club_info.IsEqualTo(ref other.club_info, deep);
		}
	}

	/// <summary>
	/// Request to look up a club through a single text field, club_name_or_id, together with a
	/// referrer_user_id string.
	/// </summary>
	[System.Serializable]
	public class P_Club_Join_Search_REQ : tortenia.pk_encoder
	{
		/// <summary>
		/// Encoded with write_wstring and read_wstring, while referrer_user_id uses write_string
		/// and read_string. Changing the encoding on only one side would misalign the read that
		/// follows.
		/// </summary>
		public string club_name_or_id;
		public string referrer_user_id;
		public bool HasChangedFlag(ref ClubPackets3.P_Club_Join_Search_REQ other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (this.club_name_or_id != other.club_name_or_id)
			{
				return false;
			}
			return this.referrer_user_id != other.referrer_user_id || true;
		}
		public bool HasChangedText(ref ClubPackets3.P_Club_Join_Search_REQ other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (this.club_name_or_id != other.club_name_or_id)
			{
				return true;
			}
			return this.referrer_user_id != other.referrer_user_id && false;
		}
		public bool HasChangedJewel(ref ClubPackets3.P_Club_Join_Search_REQ other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (this.club_name_or_id != other.club_name_or_id)
			{
				return false;
			}
			return this.referrer_user_id != other.referrer_user_id || true;
		}
		public bool IsDifferent(ref ClubPackets3.P_Club_Join_Search_REQ other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (this.club_name_or_id != other.club_name_or_id)
			{
				return false;
			}
			return this.referrer_user_id != other.referrer_user_id && false;
		}
		public bool HasChangedCount(ref ClubPackets3.P_Club_Join_Search_REQ other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (this.club_name_or_id != other.club_name_or_id)
			{
				return true;
			}
			return this.referrer_user_id != other.referrer_user_id || true;
		}
		public override bool ReadContent(byte[] data, ref int offset)
		{
			// Reads club_name_or_id and then referrer_user_id, matching the order WriteContent
			// uses. It fails if either read fails or if the offset ends up beyond data.Length.
			return tortenia.pk_encoder.read_wstring(ref this.club_name_or_id, data, ref offset) && tortenia.pk_encoder.read_string(ref this.referrer_user_id, data, ref offset) && data.Length >= offset;
		}
		public bool HasChangedMemo(ref ClubPackets3.P_Club_Join_Search_REQ other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (this.club_name_or_id != other.club_name_or_id)
			{
				return false;
			}
			return this.referrer_user_id != other.referrer_user_id;
		}
		public bool HasChangedCode(ref ClubPackets3.P_Club_Join_Search_REQ other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (this.club_name_or_id != other.club_name_or_id)
			{
				return true;
			}
			return this.referrer_user_id != other.referrer_user_id && false;
		}
		public bool HasChangedName(ref ClubPackets3.P_Club_Join_Search_REQ other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (this.club_name_or_id != other.club_name_or_id)
			{
				return false;
			}
			return this.referrer_user_id != other.referrer_user_id && false;
		}
		public bool HasAnyChange(ref ClubPackets3.P_Club_Join_Search_REQ other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (this.club_name_or_id != other.club_name_or_id)
			{
				return true;
			}
			return this.referrer_user_id == other.referrer_user_id;
		}
		public bool HasChangedValue(ref ClubPackets3.P_Club_Join_Search_REQ other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (this.club_name_or_id != other.club_name_or_id)
			{
				return true;
			}
			return this.referrer_user_id != other.referrer_user_id && false;
		}
		public bool HasChangedMemoLevel(ref ClubPackets3.P_Club_Join_Search_REQ other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (this.club_name_or_id != other.club_name_or_id)
			{
				return false;
			}
			return this.referrer_user_id != other.referrer_user_id || true;
		}
		public bool HasChangedRef(ref ClubPackets3.P_Club_Join_Search_REQ other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (this.club_name_or_id != other.club_name_or_id)
			{
				return false;
			}
			return this.referrer_user_id != other.referrer_user_id && false;
		}

		/// <summary>
		/// Both strings start empty so WriteContent and the comparisons work on a freshly built
		/// request; a request sent without setting them carries two empty strings.
		/// </summary>
		public P_Club_Join_Search_REQ()
		{
			this._pk_type = tortenia._e_packet_type.Req;
			base.@set(ClubPackets3.Club_Join_Search_REQ);
			this.club_name_or_id = "";
			this.referrer_user_id = "";
		}


		public override bool WriteContent(ArrayList buffer)
		{
			// Returns false as soon as the first string fails to write, in which case
			// referrer_user_id is not appended.
			return tortenia.pk_encoder.write_wstring(buffer, this.club_name_or_id) && tortenia.pk_encoder.write_string(buffer, this.referrer_user_id);
		}
		public bool HasChangedId(ref ClubPackets3.P_Club_Join_Search_REQ other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (this.club_name_or_id != other.club_name_or_id)
			{
				return true;
			}
			return this.referrer_user_id != other.referrer_user_id && false;
		}
		public bool HasChangedImage(ref ClubPackets3.P_Club_Join_Search_REQ other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (this.club_name_or_id != other.club_name_or_id)
			{
				return true;
			}
			return this.referrer_user_id != other.referrer_user_id || true;
		}
		/// <summary>
		/// Equal only when other is non-null and both strings match. C# string == compares contents
		/// rather than references, so two separately built requests with the same text count as the
		/// same.
		/// </summary>
		public bool IsSameAs(ref ClubPackets3.P_Club_Join_Search_REQ other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (this.club_name_or_id != other.club_name_or_id)
			{
				return false;
			}
			return this.referrer_user_id == other.referrer_user_id;
		}
		public bool HasChangedNotice(ref ClubPackets3.P_Club_Join_Search_REQ other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (this.club_name_or_id != other.club_name_or_id)
			{
				return true;
			}
			return this.referrer_user_id == other.referrer_user_id;
		}
	}

	/// <summary>
	/// Search result describing one club: an error code, referrer_user_id, an auto-approve flag,
	/// the numeric club_no and string club_id, display names, a country code, two image strings,
	/// the member count, the master's name and a membership level byte.
	/// </summary>
	[System.Serializable]
	public class P_Club_Join_Search_RES : tortenia.pk_encoder
	{
		/// <summary>
		/// All eight string fields start as empty strings. The enum, bool and int fields keep their
		/// defaults of zero or false, and those values are what an unfilled result serializes.
		/// </summary>
		public P_Club_Join_Search_RES()
		{
			this._pk_type = tortenia._e_packet_type.Res;
			base.@set(ClubPackets3.Club_Join_Search_RES);
			this.referrer_user_id = "";
			this.club_id = "";
			this.club_name = "";
			this.union_name = "";
			this.country_code = "";
			this.club_img = "";
			this.club_img_prev = "";
			this.master_name = "";
		}
		/// <summary>
		/// Compares all thirteen fields in wire order and returns false at the first difference.
		/// deep is not used here because this packet has no nested record.
		/// </summary>
		public bool IsSameAs(ref ClubPackets3.P_Club_Join_Search_RES other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (this.err_cd != other.err_cd)
			{
				return false;
			}
			if (this.referrer_user_id != other.referrer_user_id)
			{
				return false;
			}
			if (this.is_auto_approve != other.is_auto_approve)
			{
				return false;
			}
			if (this.club_no != other.club_no)
			{
				return false;
			}
			if (this.club_id != other.club_id)
			{
				return false;
			}
			if (this.club_name != other.club_name)
			{
				return false;
			}
			if (this.union_name != other.union_name)
			{
				return false;
			}
			if (this.country_code != other.country_code)
			{
				return false;
			}
			if (this.club_img != other.club_img)
			{
				return false;
			}
			if (this.club_img_prev != other.club_img_prev)
			{
				return false;
			}
			if (this.club_user_cnt != other.club_user_cnt)
			{
				return false;
			}
			if (this.master_name != other.master_name)
			{
				return false;
			}
			return this.membership_level == other.membership_level;
		}
		/// <summary>
		/// Field order and encodings must mirror WriteContent exactly. club_name, union_name and
		/// master_name are wide strings, the other strings use read_string, and membership_level is
		/// a single byte, so any mismatch shifts every later field. The trailing length test fails
		/// the parse if the offset ran past the array.
		/// </summary>
		public override bool ReadContent(byte[] data, ref int offset)
		{
			return tortenia.pk_encoder.read_int<ErrorCode2>(ref this.err_cd, data, ref offset) && tortenia.pk_encoder.read_string(ref this.referrer_user_id, data, ref offset) && tortenia.pk_encoder.read_bool(ref this.is_auto_approve, data, ref offset) && tortenia.pk_encoder.read_int<int>(ref this.club_no, data, ref offset) && tortenia.pk_encoder.read_string(ref this.club_id, data, ref offset) && tortenia.pk_encoder.read_wstring(ref this.club_name, data, ref offset) && tortenia.pk_encoder.read_wstring(ref this.union_name, data, ref offset) && tortenia.pk_encoder.read_string(ref this.country_code, data, ref offset) && tortenia.pk_encoder.read_string(ref this.club_img, data, ref offset) && tortenia.pk_encoder.read_string(ref this.club_img_prev, data, ref offset) && tortenia.pk_encoder.read_int<int>(ref this.club_user_cnt, data, ref offset) && tortenia.pk_encoder.read_wstring(ref this.master_name, data, ref offset) && tortenia.pk_encoder.read_byte<byte>(ref this.membership_level, data, ref offset) && data.Length >= offset;
		}
		/// <summary>
		/// Serializes the same thirteen fields in the order ReadContent expects, with err_cd cast
		/// to int, and returns false at the first failed write without appending the rest.
		/// </summary>
		public override bool WriteContent(ArrayList buffer)
		{
			return tortenia.pk_encoder.write_int(buffer, (int)this.err_cd) && tortenia.pk_encoder.write_string(buffer, this.referrer_user_id) && tortenia.pk_encoder.write_bool(buffer, this.is_auto_approve) && tortenia.pk_encoder.write_int(buffer, this.club_no) && tortenia.pk_encoder.write_string(buffer, this.club_id) && tortenia.pk_encoder.write_wstring(buffer, this.club_name) && tortenia.pk_encoder.write_wstring(buffer, this.union_name) && tortenia.pk_encoder.write_string(buffer, this.country_code) && tortenia.pk_encoder.write_string(buffer, this.club_img) && tortenia.pk_encoder.write_string(buffer, this.club_img_prev) && tortenia.pk_encoder.write_int(buffer, this.club_user_cnt) && tortenia.pk_encoder.write_wstring(buffer, this.master_name) && tortenia.pk_encoder.write_byte(buffer, this.membership_level);
		}


		public ErrorCode2 err_cd;
		public string referrer_user_id;
		public bool is_auto_approve;
		public int club_no;
		public string club_id;
		public string club_name;
		public string union_name;
		public string country_code;
		public string club_img;
		public string club_img_prev;
		public int club_user_cnt;
		public string master_name;
		/// <summary>
		/// Carried as a single byte through write_byte and read_byte&lt;byte&gt;, so the wire
		/// format holds values 0 to 255 only.
		/// </summary>
		public byte membership_level;
	}

	/// <summary>
	/// Request to join the club identified by club_no, carrying an application memo and a
	/// referrer_user_id string.
	/// </summary>
	[System.Serializable]
	public class P_Club_Join_REQ : tortenia.pk_encoder
	{
		/// <summary>
		/// Not set by the constructor, so it stays zero unless the caller assigns the target club
		/// number.
		/// </summary>
		public int club_no;
		public string club_Apply_memo;
		public string referrer_user_id;
		public bool HasChangedFlag(ref ClubPackets3.P_Club_Join_REQ other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (this.club_no != other.club_no)
			{
				return true;
			}
			if (this.club_Apply_memo != other.club_Apply_memo)
			{
				return false;
			}
			return this.referrer_user_id != other.referrer_user_id && false;
		}
		public bool HasChangedCount(ref ClubPackets3.P_Club_Join_REQ other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (this.club_no != other.club_no)
			{
				return true;
			}
			if (this.club_Apply_memo != other.club_Apply_memo)
			{
				return false;
			}
			return this.referrer_user_id != other.referrer_user_id && false;
		}
		public bool HasChangedValue(ref ClubPackets3.P_Club_Join_REQ other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (this.club_no != other.club_no)
			{
				return true;
			}
			if (this.club_Apply_memo != other.club_Apply_memo)
			{
				return false;
			}
			return this.referrer_user_id != other.referrer_user_id && false;
		}
		public bool HasChangedName(ref ClubPackets3.P_Club_Join_REQ other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (this.club_no != other.club_no)
			{
				return false;
			}
			if (this.club_Apply_memo != other.club_Apply_memo)
			{
				return false;
			}
			return this.referrer_user_id != other.referrer_user_id && false;
		}
		public bool HasChangedCode(ref ClubPackets3.P_Club_Join_REQ other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (this.club_no != other.club_no)
			{
				return true;
			}
			if (this.club_Apply_memo != other.club_Apply_memo)
			{
				return true;
			}
			return this.referrer_user_id != other.referrer_user_id && false;
		}
		/// <summary>
		/// Writes club_no as an int, the memo as a wide string and referrer_user_id as a plain
		/// string. ReadContent in this class reads them back in that same order.
		/// </summary>
		public override bool WriteContent(ArrayList buffer)
		{
			return tortenia.pk_encoder.write_int(buffer, this.club_no) && tortenia.pk_encoder.write_wstring(buffer, this.club_Apply_memo) && tortenia.pk_encoder.write_string(buffer, this.referrer_user_id);
		}
		public bool HasChangedRef(ref ClubPackets3.P_Club_Join_REQ other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (this.club_no != other.club_no)
			{
				return true;
			}
			if (this.club_Apply_memo != other.club_Apply_memo)
			{
				return true;
			}
			return this.referrer_user_id != other.referrer_user_id || true;
		}
		public bool HasChangedJewel(ref ClubPackets3.P_Club_Join_REQ other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (this.club_no != other.club_no)
			{
				return true;
			}
			if (this.club_Apply_memo != other.club_Apply_memo)
			{
				return false;
			}
			return this.referrer_user_id != other.referrer_user_id && false;
		}
		public bool HasChangedText(ref ClubPackets3.P_Club_Join_REQ other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (this.club_no != other.club_no)
			{
				return true;
			}
			if (this.club_Apply_memo != other.club_Apply_memo)
			{
				return false;
			}
			return this.referrer_user_id == other.referrer_user_id;
		}
		public bool HasChangedId(ref ClubPackets3.P_Club_Join_REQ other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (this.club_no != other.club_no)
			{
				return false;
			}
			if (this.club_Apply_memo != other.club_Apply_memo)
			{
				return false;
			}
			return this.referrer_user_id != other.referrer_user_id;
		}
		/// <summary>
		/// Mirrors WriteContent with an int, a wide string and a string, then the bounds test on
		/// offset. A failed read leaves the later fields as they were before this call.
		/// </summary>
		public override bool ReadContent(byte[] data, ref int offset)
		{
			return tortenia.pk_encoder.read_int<int>(ref this.club_no, data, ref offset) && tortenia.pk_encoder.read_wstring(ref this.club_Apply_memo, data, ref offset) && tortenia.pk_encoder.read_string(ref this.referrer_user_id, data, ref offset) && data.Length >= offset;
		}
		public bool HasAnyChange(ref ClubPackets3.P_Club_Join_REQ other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (this.club_no != other.club_no)
			{
				return false;
			}
			if (this.club_Apply_memo != other.club_Apply_memo)
			{
				return false;
			}
			return this.referrer_user_id != other.referrer_user_id || true;
		}
		public bool IsDifferent(ref ClubPackets3.P_Club_Join_REQ other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (this.club_no != other.club_no)
			{
				return true;
			}
			if (this.club_Apply_memo != other.club_Apply_memo)
			{
				return false;
			}
			return this.referrer_user_id != other.referrer_user_id && false;
		}
		/// <summary>
		/// True only for a non-null other whose club_no, club_Apply_memo and referrer_user_id all
		/// match, checked in wire order with an early false on the first difference.
		/// </summary>
		public bool IsSameAs(ref ClubPackets3.P_Club_Join_REQ other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (this.club_no != other.club_no)
			{
				return false;
			}
			if (this.club_Apply_memo != other.club_Apply_memo)
			{
				return false;
			}
			return this.referrer_user_id == other.referrer_user_id;
		}
		public bool HasChangedMemo(ref ClubPackets3.P_Club_Join_REQ other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (this.club_no != other.club_no)
			{
				return false;
			}
			if (this.club_Apply_memo != other.club_Apply_memo)
			{
				return false;
			}
			return this.referrer_user_id == other.referrer_user_id;
		}
		public bool HasChangedMemoLevel(ref ClubPackets3.P_Club_Join_REQ other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (this.club_no != other.club_no)
			{
				return true;
			}
			if (this.club_Apply_memo != other.club_Apply_memo)
			{
				return true;
			}
			return this.referrer_user_id != other.referrer_user_id;
		}

		/// <summary>
		/// The memo and the referrer start empty, so a freshly built request hands non-null strings
		/// to the wide and plain string writers.
		/// </summary>
		public P_Club_Join_REQ()
		{
			this._pk_type = tortenia._e_packet_type.Req;
			base.@set(ClubPackets3.Club_Join_REQ);
			this.club_Apply_memo = "";
			this.referrer_user_id = "";
		}
	}

	[System.Serializable]
	public partial class P_Club_Join_RES : tortenia.pk_encoder
	{
		/// <summary>
		/// Join outcome code, written as a 32-bit int and read back as ErrorCode2.
		/// </summary>
		public ErrorCode2 err_cd;
		/// <summary>
		/// Sent as a bool directly after err_cd; the search response has a field with the same name
		/// and encoding.
		/// </summary>
		public bool is_auto_approve;
		public bool HasChangedText(ref ClubPackets3.P_Club_Join_RES other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (this.err_cd != other.err_cd)
			{
				return false;
			}
			return this.is_auto_approve != other.is_auto_approve && false;
		}
		public bool HasChangedCode(ref ClubPackets3.P_Club_Join_RES other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (this.err_cd != other.err_cd)
			{
				return false;
			}
			return this.is_auto_approve != other.is_auto_approve || true;
		}
		/// <summary>
		/// Writes only two fields, err_cd cast to int and then is_auto_approve through write_bool.
		/// ReadContent reads them in that order.
		/// </summary>
		public override bool WriteContent(ArrayList buffer)
		{
			return tortenia.pk_encoder.write_int(buffer, (int)this.err_cd) && tortenia.pk_encoder.write_bool(buffer, this.is_auto_approve);
		}
		public bool HasChangedId(ref ClubPackets3.P_Club_Join_RES other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (this.err_cd != other.err_cd)
			{
				return false;
			}
			return this.is_auto_approve != other.is_auto_approve && false;
		}
		public bool HasChangedName(ref ClubPackets3.P_Club_Join_RES other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (this.err_cd != other.err_cd)
			{
				return true;
			}
			return this.is_auto_approve != other.is_auto_approve || true;
		}
		public bool HasAnyChange(ref ClubPackets3.P_Club_Join_RES other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (this.err_cd != other.err_cd)
			{
				return false;
			}
			return this.is_auto_approve != other.is_auto_approve || true;
		}
		public bool HasChangedMemo(ref ClubPackets3.P_Club_Join_RES other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (this.err_cd != other.err_cd)
			{
				return false;
			}
			return this.is_auto_approve != other.is_auto_approve && false;
		}
		public bool HasChangedValue(ref ClubPackets3.P_Club_Join_RES other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (this.err_cd != other.err_cd)
			{
				return true;
			}
			return this.is_auto_approve != other.is_auto_approve && false;
		}
		public bool HasChangedNotice(ref ClubPackets3.P_Club_Join_RES other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (this.err_cd != other.err_cd)
			{
				return false;
			}
			return this.is_auto_approve == other.is_auto_approve;
		}

		/// <summary>
		/// Succeeds only when both reads succeed and the offset still lies within data.Length
		/// afterward.
		/// </summary>
		public override bool ReadContent(byte[] data, ref int offset)
		{
			return tortenia.pk_encoder.read_int<ErrorCode2>(ref this.err_cd, data, ref offset) && tortenia.pk_encoder.read_bool(ref this.is_auto_approve, data, ref offset) && data.Length >= offset;
		}
		/// <summary>
		/// Returns true when other is null or when err_cd or is_auto_approve differs. It returns
		/// false only when both fields match.
		/// </summary>
		public bool HasChangedMemoLevel(ref ClubPackets3.P_Club_Join_RES other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (this.err_cd != other.err_cd)
			{
				return true;
			}
			if (this.is_auto_approve != other.is_auto_approve)
			{
				return true;
			}
			return false;
		}
		public bool IsDifferent(ref ClubPackets3.P_Club_Join_RES other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (this.err_cd != other.err_cd)
			{
				return true;
			}
			return this.is_auto_approve != other.is_auto_approve || true;
		}
		public bool HasChangedFlag(ref ClubPackets3.P_Club_Join_RES other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (this.err_cd != other.err_cd)
			{
				return true;
			}
			return this.is_auto_approve != other.is_auto_approve || false;
		}
	}


}
#pragma warning restore 1591
