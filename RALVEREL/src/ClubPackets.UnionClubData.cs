/*
 * Defines binary packet records for a union club, a club's detail within a union, a currency log
 * entry and a level with blinds and ante. Each record appends its fields to an ArrayList of
 * buffers and decodes them back from a byte array through a shared read cursor. Reading and
 * writing walk the fields in the same fixed order and stop with false at the first helper call
 * that fails. The detail record embeds a club record and hands the read, write and full comparison
 * to it before handling its own fields. Comparison methods check field by field, and the detail
 * record adds narrower checks over chosen fields.
 */
using System;
using System.Collections;
using tortenia;

public partial class ClubPackets 
{
	public partial class _s_union_club_data : pk_encoder
	{
		/// <summary>
		/// Decodes fields in exactly the order WriteContent emits them, moving read past each one;
		/// reordering either side shifts every later field and corrupts the decode.
		/// </summary>
		public override bool ReadContent(byte[] buffer, ref int read)
		{
			if (!read_int(ref club_no, buffer, ref read)) return false;
			if (!read_string(ref club_id, buffer, ref read)) return false;
			// club_name and master_nickname go through the wstring helpers while ids and image
			// fields use the plain string helpers; each must stay paired with the same kind of
			// write call.
			if (!read_wstring(ref club_name, buffer, ref read)) return false;
			if (!read_string(ref club_img, buffer, ref read)) return false;
			if (!read_string(ref club_img_prev, buffer, ref read)) return false;
			if (!read_int(ref member_cnt, buffer, ref read)) return false;
			if (!read_string(ref master_user_id, buffer, ref read)) return false;
			if (!read_wstring(ref master_nickname, buffer, ref read)) return false;
			if (!read_bool(ref suspend_yn, buffer, ref read)) return false;
			if (!read_byte(ref membership_level, buffer, ref read)) return false;
			if (!read_bool(ref is_restrict_game, buffer, ref read)) return false;
			
			// Final guard: if the cursor ended past the buffer, e.g. read at 12 on a 10-byte
			// array, the decode is rejected; ending exactly at Length passes.
			if (buffer.Length < read) return false;
			
			return true;
		}
		
		/// <summary>
		/// Appends fields in read order; on the first failing helper it returns false, and fields
		/// already appended are not removed here.
		/// </summary>
		public override bool WriteContent(ArrayList buffers)
		{
			if (!write_int(buffers, club_no)) return false;
			if (!write_string(buffers, club_id)) return false;
			if (!write_wstring(buffers, club_name)) return false;
			if (!write_string(buffers, club_img)) return false;
			if (!write_string(buffers, club_img_prev)) return false;
			if (!write_int(buffers, member_cnt)) return false;
			if (!write_string(buffers, master_user_id)) return false;
			if (!write_wstring(buffers, master_nickname)) return false;
			if (!write_bool(buffers, suspend_yn)) return false;
			if (!write_byte(buffers, membership_level)) return false;
			if (!write_bool(buffers, is_restrict_game)) return false;
			
			return true;
		}

		public _s_union_club_data()
		{
			_pk_type = _e_packet_type.Etc;
			// Strings start empty rather than null, so a new record writes and compares empty
			// values.
			club_id = "";
			club_name = "";
			club_img = "";
			club_img_prev = "";
			master_user_id = "";
			master_nickname = "";
		}
		
		/// <summary>
		/// Returns false for a null argument, otherwise true only when all eleven serialized fields
		/// match.
		/// </summary>
		public bool IsEqualTo(ref _s_union_club_data buf, bool b_except_timstamp = false)
		{
			if (buf == null) return false;
			
			if (club_no != buf.club_no) return false;
			if (club_id != buf.club_id) return false;
			if (club_name != buf.club_name) return false;
			if (club_img != buf.club_img) return false;
			if (club_img_prev != buf.club_img_prev) return false;
			if (member_cnt != buf.member_cnt) return false;
			if (master_user_id != buf.master_user_id) return false;
			if (master_nickname != buf.master_nickname) return false;
			if (suspend_yn != buf.suspend_yn) return false;
			if (membership_level != buf.membership_level) return false;
			if (is_restrict_game != buf.is_restrict_game) return false;
			
			return true;
		}
	}

	[Serializable]
	public class _s_union_club_detail_data : pk_encoder
	{
		// The comparisons that the union club packets call: the whole record, or the named fields.
		public bool CompareAll(ref _s_union_club_detail_data other, bool flag = false)
		{
			// Full comparison with the same result as IsEqualTo, including the nested club record.
			return IsEqualTo(ref other, flag);
		}
		public bool CompareFees(ref _s_union_club_detail_data other, bool flag = false)
		{
			// True only when both Fee and insurance match; hands_cnt, winloss, join_date and the
			// nested record are not compared.
			return other != null && Fee == other.Fee && insurance == other.insurance;
		}
		public bool CheckFeeMismatch(ref _s_union_club_detail_data other, bool flag = false)
		{
			// Inverted sense: true when the fees differ, and false for a null argument, so null
			// never counts as a mismatch.
			return other != null && Fee != other.Fee;
		}
		public bool CheckWinOrFee(ref _s_union_club_detail_data other, bool flag = false)
		{
			// Both winloss and Fee must be equal for true.
			return other != null && winloss == other.winloss && Fee == other.Fee;
		}
		public bool CheckGameFlag(ref _s_union_club_detail_data other, bool flag = false)
		{
			return other != null && can_create_union_game == other.can_create_union_game;
		}
		public bool CheckJoinFields(ref _s_union_club_detail_data other, bool flag = false)
		{
			return other != null && join_date == other.join_date;
		}
		public bool MatchesClubAndJoin(ref _s_union_club_detail_data other, bool flag = false)
		{
			return other != null && data.IsSameAs(ref other.data, flag) && join_date == other.join_date;
		}

		/// <summary>
		/// Nested club record created by the constructor; IsEqualTo, WriteContent and ReadContent
		/// dereference it without a null check.
		/// </summary>
		public _s_union_club_data data;
		public Int64 hands_cnt;/**< 클럽 핸드 수 */
		public Int64 Fee;/**< 클럽 수수료 */
		public Int64 insurance;/**< 클럽 보험료 */
		public Int64 winloss;
		public bool can_create_union_game; // 클럽 게임 생성 가능 여부
		public Int64 join_date;/**< 가입일 */
		
		//Equals 구현
		public bool IsEqualTo(ref _s_union_club_detail_data buf, bool b_except_timstamp = false)
		{
			if (buf == null) return false;
			
			// The nested club record is compared first, with b_except_timstamp passed through.
			if (data.IsEqualTo(ref buf.data, b_except_timstamp) == false) return false;
			if (hands_cnt != buf.hands_cnt) return false;
			if (Fee != buf.Fee) return false;
			if (insurance != buf.insurance) return false;
			if (winloss != buf.winloss) return false;
			if (can_create_union_game != buf.can_create_union_game) return false;
			if (join_date != buf.join_date) return false;
			
			return true;
		}

		public _s_union_club_detail_data()
		{
			_pk_type = _e_packet_type.Etc;
			// data must exist before any read, write or comparison of this record.
			data = new _s_union_club_data();
		}
		
		/// <summary>
		/// Wire layout: the nested club record's bytes, then hands_cnt, Fee, insurance and winloss
		/// as longs, the game flag, then join_date.
		/// </summary>
		public override bool WriteContent(ArrayList buffers)
		{
			if (!data.WriteContent(buffers)) return false;
			if (!write_long(buffers, hands_cnt)) return false;
			if (!write_long(buffers, Fee)) return false;
			if (!write_long(buffers, insurance)) return false;
			if (!write_long(buffers, winloss)) return false;
			if (!write_bool(buffers, can_create_union_game)) return false;
			// join_date is written by the time helper, not write_long, and ReadContent reads it
			// with read_time to match.
			if (!write_time(buffers, join_date)) return false;
			
			return true;
		}
		
		public override bool ReadContent(byte[] buffer, ref int read)
		{
			// The nested record advances the same cursor, so the detail fields start right where
			// the club record ended.
			if (!data.ReadContent(buffer, ref read)) return false;
			if (!read_long(ref hands_cnt, buffer, ref read)) return false;
			if (!read_long(ref Fee, buffer, ref read)) return false;
			if (!read_long(ref insurance, buffer, ref read)) return false;
			if (!read_long(ref winloss, buffer, ref read)) return false;
			if (!read_bool(ref can_create_union_game, buffer, ref read)) return false;
			if (!read_time(ref join_date, buffer, ref read)) return false;

			
			// Same end-of-buffer guard as the club record, applied after the nested and detail
			// fields.
			if (buffer.Length < read) return false;
			
			return true;
		}
	}
	
	[Serializable]
	public class _s_currency_log : pk_encoder
	{
		public Int32 code; // 요청 사유 코드
		
		public Int64 money;
		public Int64 sv_time;
		
		/// <summary>
		/// Null gives false; otherwise code, money and sv_time must all match.
		/// </summary>
		public bool IsIdentical(ref _s_currency_log buf, bool b_except_timstamp = false)
		{
			if (buf == null) return false;
			
			if (code != buf.code) return false;
			
			if (money != buf.money) return false;
			if (sv_time != buf.sv_time) return false;
			
			return true;
		}
		
		/// <summary>
		/// Layout is code as an int, then money and sv_time as longs; ReadContent reads them in
		/// that order.
		/// </summary>
		public override bool WriteContent(ArrayList buffers)
		{
			if (!write_int(buffers, code)) return false;
			
			if (!write_long(buffers, money)) return false;
			if (!write_long(buffers, sv_time)) return false;
			
			return true;
		}
		
		public override bool ReadContent(byte[] buffer, ref int read)
		{
			if (!read_int(ref code, buffer, ref read)) return false;
			if (!read_long(ref money, buffer, ref read)) return false;
			if (!read_long(ref sv_time, buffer, ref read)) return false;
			
			// Rejects the decode if the cursor ended past the end of the buffer.
			if (buffer.Length < read) return false;
			
			return true;
		}
		
		public _s_currency_log()
		{
			// Only the packet type is set; code, money and sv_time keep their default of zero
			// until read.
			_pk_type = _e_packet_type.Etc;
		}
	}
	
	[Serializable]
	public partial class _s_level : pk_encoder
	{
		public Int32 level;
		public Int32 SmallBlind;
		public Int32 BigBlind;
		public Int32 ante;
		public Int32 interval;
		
		//Equals 구현
		public bool IsEqualTo(ref _s_level buf, bool b_except_timstamp = false)
		{
			if (buf == null) return false;
			
			if (level != buf.level) return false;
			if (SmallBlind != buf.SmallBlind) return false;
			if (BigBlind != buf.BigBlind) return false;
			if (ante != buf.ante) return false;
			if (interval != buf.interval) return false;
			
			return true;
		}
		
		/// <summary>
		/// Writes the five ints in declaration order; ReadContent mirrors that order.
		/// </summary>
		public override bool WriteContent(ArrayList buffers)
		{
			if (!write_int(buffers, level)) return false;
			if (!write_int(buffers, SmallBlind)) return false;
			if (!write_int(buffers, BigBlind)) return false;
			if (!write_int(buffers, ante)) return false;
			if (!write_int(buffers, interval)) return false;
			
			return true;
		}
		
		public override bool ReadContent(byte[] buffer, ref int read)
		{
			if (!read_int(ref level, buffer, ref read)) return false;
			if (!read_int(ref SmallBlind, buffer, ref read)) return false;
			if (!read_int(ref BigBlind, buffer, ref read)) return false;
			if (!read_int(ref ante, buffer, ref read)) return false;
			if (!read_int(ref interval, buffer, ref read)) return false;
			
			// Rejects the decode if the cursor ended past the end of the buffer.
			if (buffer.Length < read) return false;
			
			return true;
		}
	}
}
