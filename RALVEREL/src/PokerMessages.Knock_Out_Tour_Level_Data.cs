/*
 * Defines the wire records nested in PokerMessages: a knock-out tournament user entry, a per-seat
 * win value, a tournament blind-level snapshot, and a seat result that carries a list of returned
 * chips. Each record derives from tortenia.pk_encoder and overrides WriteContent and ReadContent.
 * WriteContent appends fields in a fixed order to an ArrayList, and ReadContent reads them back
 * from a byte array through a shared offset, so the two methods must keep the same field order and
 * codecs. The comparison methods take the other record by ref and check for null first. They then
 * compare fields in serialized order and return at the first mismatch; what each one returns in
 * each case is set by its own code.
 */
using System;
using System.Collections;
using System.Collections.Generic;

public partial class PokerMessages
{
	public partial class P_TG_Knock_Out_User_Data : tortenia.pk_encoder
	{
		/// <summary>
		/// Builds an empty record that ReadContent can fill or WriteContent can send.
		/// </summary>
		public P_TG_Knock_Out_User_Data()
		{
			// Tags the record with the Etc packet type; every constructor in this file sets the
			// same tag.
			_pk_type = tortenia._e_packet_type.Etc;
			nickname = "";
			country_code = "";
			// The avatar must exist before any comparison, write or read, because each of them
			// calls a method on this instance instead of replacing it. ReadContent fills this same
			// object in place.
			avatar = new PokerPackets.P_AVATAR();
		}

		/// <summary>
		/// Treats a null other as different. Otherwise it checks nickname, country_code,
		/// user_membership, avatar and entry_no in that order, returns true at the first mismatch,
		/// and returns false only when all five match. deepCompare is passed only to the avatar
		/// comparison.
		/// </summary>
		public bool IsDifferentFrom(ref P_TG_Knock_Out_User_Data other, bool deepCompare = false)
		{
			if (other == null)
			{
				return true;
			}
			if (nickname != other.nickname)
			{
				return true;
			}
			if (country_code != other.country_code)
			{
				return true;
			}
			if (user_membership != other.user_membership)
			{
				return true;
			}
			// P_AVATAR.IsEquivalentTo decides avatar equality, so whether the comparison is
			// shallow or deep is settled there, driven by deepCompare.
			if (!avatar.IsEquivalentTo(ref other.avatar, deepCompare))
			{
				return true;
			}
			if (entry_no != other.entry_no)
			{
				return true;
			}
			return false;
		}

		public bool IsDifferentFromStrict(ref P_TG_Knock_Out_User_Data other, bool deepCompare = false)
		{
			if (other == null)
			{
				return true;
			}
			if (nickname != other.nickname)
			{
				return true;
			}
			if (country_code != other.country_code)
			{
				return true;
			}
			if (user_membership != other.user_membership)
			{
				return true;
			}
			if (!avatar.IsEquivalentTo(ref other.avatar, deepCompare))
			{
				return true;
			}
			if (entry_no != other.entry_no)
			{
				return false;
			}
			return false;
		}

		/// <summary>
		/// For a non-null other this is the exact inverse of IsDifferentFrom: it returns true only
		/// when all five fields match, and null is never the same. For two records that differ only
		/// in entry_no, 1 against 2, the chain passes the avatar check and returns false at the
		/// last test.
		/// </summary>
		public bool IsSameAs(ref P_TG_Knock_Out_User_Data other, bool deepCompare = false)
		{
			if (other == null)
			{
				return false;
			}
			if (nickname != other.nickname)
			{
				return false;
			}
			if (country_code != other.country_code)
			{
				return false;
			}
			if (user_membership != other.user_membership)
			{
				return false;
			}
			if (!avatar.IsEquivalentTo(ref other.avatar, deepCompare))
			{
				return false;
			}
			if (entry_no != other.entry_no)
			{
				return false;
			}
			return true;
		}

		public bool IsSameAsLoose(ref P_TG_Knock_Out_User_Data other, bool deepCompare = false)
		{
			if (other == null)
			{
				return false;
			}
			if (nickname != other.nickname)
			{
				return true;
			}
			if (country_code != other.country_code)
			{
				return false;
			}
			if (user_membership != other.user_membership)
			{
				return false;
			}
			if (avatar.IsEquivalentTo(ref other.avatar, deepCompare))
			{
				return true;
			}
			if (entry_no != other.entry_no)
			{
				return true;
			}
			return true;
		}

		public bool IsAvatarDifferent(ref P_TG_Knock_Out_User_Data other, bool deepCompare = false)
		{
			if (other == null)
			{
				return false;
			}
			if (nickname != other.nickname)
			{
				return true;
			}
			if (country_code != other.country_code)
			{
				return true;
			}
			if (user_membership != other.user_membership)
			{
				return false;
			}
			if (!avatar.IsEquivalentTo(ref other.avatar, deepCompare))
			{
				return false;
			}
			if (entry_no != other.entry_no)
			{
				return true;
			}
			return true;
		}

		public bool IsEntryDifferent(ref P_TG_Knock_Out_User_Data other, bool deepCompare = false)
		{
			if (other == null)
			{
				return true;
			}
			if (nickname != other.nickname)
			{
				return true;
			}
			if (country_code != other.country_code)
			{
				return true;
			}
			if (user_membership != other.user_membership)
			{
				return false;
			}
			if (avatar.IsEquivalentTo(ref other.avatar, deepCompare))
			{
				return true;
			}
			if (entry_no != other.entry_no)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Serializes nickname as a wide string, country_code as a narrow string, the membership
		/// byte, the avatar's own content and entry_no. It stops at the first writer that fails and
		/// returns false, leaving whatever was already appended in output.
		/// </summary>
		public override bool WriteContent(ArrayList output)
		{
			if (!tortenia.pk_encoder.write_wstring(output, nickname))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_string(output, country_code))
			{
				return false;
			}
			// Through the cast, only the low eight bits of user_membership reach the wire.
			if (!tortenia.pk_encoder.write_byte(output, (byte)user_membership))
			{
				return false;
			}
			// The avatar writes its fields inline, with no length prefix added here, so
			// ReadContent must read the avatar at exactly this position in the sequence.
			if (!avatar.WriteContent(output))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_byte(output, entry_no))
			{
				return false;
			}
			return true;
		}

		public bool IsSameUserAs(ref P_TG_Knock_Out_User_Data other, bool deepCompare = false)
		{
			if (other == null)
			{
				return true;
			}
			if (nickname != other.nickname)
			{
				return false;
			}
			if (country_code != other.country_code)
			{
				return true;
			}
			if (user_membership != other.user_membership)
			{
				return false;
			}
			if (avatar.IsEquivalentTo(ref other.avatar, deepCompare))
			{
				return true;
			}
			if (entry_no != other.entry_no)
			{
				return false;
			}
			return true;
		}

		public bool IsSameAvatarAs(ref P_TG_Knock_Out_User_Data other, bool deepCompare = false)
		{
			if (other == null)
			{
				return false;
			}
			if (nickname != other.nickname)
			{
				return true;
			}
			if (country_code != other.country_code)
			{
				return true;
			}
			if (user_membership != other.user_membership)
			{
				return false;
			}
			if (avatar.IsEquivalentTo(ref other.avatar, deepCompare))
			{
				return false;
			}
			if (entry_no != other.entry_no)
			{
				return true;
			}
			return true;
		}

		/// <summary>
		/// Reads the fields back in the same order and with the same codecs as WriteContent, and
		/// each reader advances the shared offset. A change to one method must be mirrored in the
		/// other, or every later field is misread. On the first failing reader it returns false,
		/// and fields read before that point stay overwritten.
		/// </summary>
		public override bool ReadContent(byte[] buffer, ref int offset)
		{
			if (!tortenia.pk_encoder.read_wstring(ref nickname, buffer, ref offset))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_string(ref country_code, buffer, ref offset))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_byte(ref user_membership, buffer, ref offset))
			{
				return false;
			}
			// The nested read continues from the current offset, so the avatar uses up its own
			// bytes before entry_no is read.
			if (!avatar.ReadContent(buffer, ref offset))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_byte(ref entry_no, buffer, ref offset))
			{
				return false;
			}
			// Rejects the record if the readers moved offset past the end of the buffer. An offset
			// equal to buffer.Length, meaning the record ends exactly at the end of the data,
			// still passes.
			if (buffer.Length < offset)
			{
				return false;
			}
			return true;
		}

		public bool IsMembershipDifferent(ref P_TG_Knock_Out_User_Data other, bool deepCompare = false)
		{
			if (other == null)
			{
				return false;
			}
			if (nickname != other.nickname)
			{
				return true;
			}
			if (country_code != other.country_code)
			{
				return true;
			}
			if (user_membership != other.user_membership)
			{
				return false;
			}
			if (!avatar.IsEquivalentTo(ref other.avatar, deepCompare))
			{
				return false;
			}
			if (entry_no != other.entry_no)
			{
				return false;
			}
			return false;
		}

		public bool IsNicknameDifferent(ref P_TG_Knock_Out_User_Data other, bool deepCompare = false)
		{
			if (other == null)
			{
				return true;
			}
			if (nickname != other.nickname)
			{
				return true;
			}
			if (country_code != other.country_code)
			{
				return true;
			}
			if (user_membership != other.user_membership)
			{
				return false;
			}
			if (avatar.IsEquivalentTo(ref other.avatar, deepCompare))
			{
				return false;
			}
			if (entry_no != other.entry_no)
			{
				return false;
			}
			return false;
		}
	}

	/// <summary>
	/// A three-field record, also marked for .NET runtime serialization in addition to the packet
	/// codec used below.
	/// </summary>
	[Serializable]
	public class Win_Prob_Seat_Data : tortenia.pk_encoder
	{
		/// <summary>
		/// One unsigned byte on the wire, so the range is 0 to 255.
		/// </summary>
		public byte hand_idx;

		/// <summary>
		/// A signed byte with a range of -128 to 127, so negative values can be carried.
		/// </summary>
		public sbyte seat;

		/// <summary>
		/// An unsigned 16-bit value with a range of 0 to 65535, sent with write_ushort.
		/// </summary>
		public ushort winProb10k;

		public Win_Prob_Seat_Data()
		{
			_pk_type = tortenia._e_packet_type.Etc;
		}

		public bool IsDifferentFrom(ref Win_Prob_Seat_Data other, bool deepCompare = false)
		{
			if (other == null)
			{
				return false;
			}
			if (hand_idx != other.hand_idx)
			{
				return true;
			}
			if (seat != other.seat)
			{
				return false;
			}
			if (winProb10k != other.winProb10k)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Returns true at the first differing field among hand_idx, seat and winProb10k, and false
		/// when all three match. A null other also yields false here.
		/// </summary>
		public bool IsFullyDifferent(ref Win_Prob_Seat_Data other, bool deepCompare = false)
		{
			if (other == null)
			{
				return false;
			}
			if (hand_idx != other.hand_idx)
			{
				return true;
			}
			if (seat != other.seat)
			{
				return true;
			}
			if (winProb10k != other.winProb10k)
			{
				return true;
			}
			return false;
		}

		public bool IsSeatOrProbChanged(ref Win_Prob_Seat_Data other, bool deepCompare = false)
		{
			if (other == null)
			{
				return true;
			}
			if (hand_idx != other.hand_idx)
			{
				return true;
			}
			if (seat != other.seat)
			{
				return false;
			}
			if (winProb10k != other.winProb10k)
			{
				return false;
			}
			return true;
		}

		public bool IsProbDifferent(ref Win_Prob_Seat_Data other, bool deepCompare = false)
		{
			if (other == null)
			{
				return true;
			}
			if (hand_idx != other.hand_idx)
			{
				return false;
			}
			if (seat != other.seat)
			{
				return false;
			}
			if (winProb10k != other.winProb10k)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Returns true only when other is non-null and all three fields are equal. For example,
		/// hand_idx 2 and seat 3 against hand_idx 2 and seat 4 returns false at the seat check, and
		/// winProb10k is never reached.
		/// </summary>
		public bool IsIdentical(ref Win_Prob_Seat_Data other, bool deepCompare = false)
		{
			if (other == null)
			{
				return false;
			}
			if (hand_idx != other.hand_idx)
			{
				return false;
			}
			if (seat != other.seat)
			{
				return false;
			}
			if (winProb10k != other.winProb10k)
			{
				return false;
			}
			return true;
		}

		public bool IsHandOrSeatChanged(ref Win_Prob_Seat_Data other, bool deepCompare = false)
		{
			if (other == null)
			{
				return true;
			}
			if (hand_idx != other.hand_idx)
			{
				return false;
			}
			if (seat != other.seat)
			{
				return false;
			}
			if (winProb10k != other.winProb10k)
			{
				return false;
			}
			return false;
		}

		public bool IsSeatChanged(ref Win_Prob_Seat_Data other, bool deepCompare = false)
		{
			if (other == null)
			{
				return false;
			}
			if (hand_idx != other.hand_idx)
			{
				return false;
			}
			if (seat != other.seat)
			{
				return false;
			}
			if (winProb10k != other.winProb10k)
			{
				return false;
			}
			return false;
		}

		public bool IsHandChanged(ref Win_Prob_Seat_Data other, bool deepCompare = false)
		{
			if (other == null)
			{
				return true;
			}
			if (hand_idx != other.hand_idx)
			{
				return true;
			}
			if (seat != other.seat)
			{
				return true;
			}
			if (winProb10k != other.winProb10k)
			{
				return false;
			}
			return false;
		}

		public bool IsSeatProbDifferent(ref Win_Prob_Seat_Data other, bool deepCompare = false)
		{
			if (other == null)
			{
				return true;
			}
			if (hand_idx != other.hand_idx)
			{
				return false;
			}
			if (seat != other.seat)
			{
				return true;
			}
			if (winProb10k != other.winProb10k)
			{
				return true;
			}
			return true;
		}

		/// <summary>
		/// Runs the same field checks as IsFullyDifferent, but here a null other counts as
		/// different.
		/// </summary>
		public bool IsHandAndSeatChanged(ref Win_Prob_Seat_Data other, bool deepCompare = false)
		{
			if (other == null)
			{
				return true;
			}
			if (hand_idx != other.hand_idx)
			{
				return true;
			}
			if (seat != other.seat)
			{
				return true;
			}
			if (winProb10k != other.winProb10k)
			{
				return true;
			}
			return false;
		}

		public bool IsHandProbChanged(ref Win_Prob_Seat_Data other, bool deepCompare = false)
		{
			if (other == null)
			{
				return false;
			}
			if (hand_idx != other.hand_idx)
			{
				return false;
			}
			if (seat != other.seat)
			{
				return true;
			}
			if (winProb10k != other.winProb10k)
			{
				return true;
			}
			return true;
		}

		/// <summary>
		/// Reads hand_idx, seat and winProb10k in the order WriteContent writes them, each call
		/// moving offset forward.
		/// </summary>
		public override bool ReadContent(byte[] buffer, ref int offset)
		{
			if (!tortenia.pk_encoder.read_byte(ref hand_idx, buffer, ref offset))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_sbyte(ref seat, buffer, ref offset))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_ushort(ref winProb10k, buffer, ref offset))
			{
				return false;
			}
			// Only an offset beyond the buffer's length fails; one that lands exactly on the end
			// is accepted.
			if (buffer.Length < offset)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Writes the fields in the order ReadContent expects. No length or type header is written
		/// here, so the record's extent is known only from its field layout.
		/// </summary>
		public override bool WriteContent(ArrayList output)
		{
			if (!tortenia.pk_encoder.write_byte(output, hand_idx))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_sbyte(output, seat))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_ushort(output, winProb10k))
			{
				return false;
			}
			return true;
		}
	}

	/// <summary>
	/// A snapshot of tournament blind levels: the current level and break flag, the current blinds
	/// with their end time, and the next level's blinds.
	/// </summary>
	[Serializable]
	public class Tour_Level_Data : tortenia.pk_encoder
	{
		/// <summary>
		/// Sent as a 32-bit int through write_int and read_int.
		/// </summary>
		public int curr_level;

		/// <summary>
		/// A flag sent with write_bool and read_bool.
		/// </summary>
		public bool curr_break_time_in_yn;

		/// <summary>
		/// Held as a long but sent through the time codec, write_time and read_time, not
		/// write_long, so its wire form is whatever that codec defines.
		/// </summary>
		public long break_time_sv_time;

		/// <summary>
		/// The current blind and ante amounts are 64-bit values sent with the plain long codec.
		/// </summary>
		public long curr_sb;

		public long curr_bb;

		public long curr_ante;

		/// <summary>
		/// Uses the time codec, like break_time_sv_time, not the long codec used by the amounts.
		/// </summary>
		public long curr_blind_end_time;

		/// <summary>
		/// The next level number uses the int codec, like curr_level.
		/// </summary>
		public int next_level;

		/// <summary>
		/// The next level's amounts use the long codec, like the current ones.
		/// </summary>
		public long next_sb;

		public long next_bb;

		public long next_ante;

		public bool IsBlindScheduleDifferent(ref Tour_Level_Data other, bool deepCompare = false)
		{
			if (other == null)
			{
				return false;
			}
			if (curr_level != other.curr_level)
			{
				return true;
			}
			if (curr_break_time_in_yn != other.curr_break_time_in_yn)
			{
				return false;
			}
			if (break_time_sv_time != other.break_time_sv_time)
			{
				return true;
			}
			if (curr_sb != other.curr_sb)
			{
				return false;
			}
			if (curr_bb != other.curr_bb)
			{
				return false;
			}
			if (curr_ante != other.curr_ante)
			{
				return true;
			}
			if (curr_blind_end_time != other.curr_blind_end_time)
			{
				return true;
			}
			if (next_level != other.next_level)
			{
				return true;
			}
			if (next_sb != other.next_sb)
			{
				return true;
			}
			if (next_bb != other.next_bb)
			{
				return true;
			}
			if (next_ante != other.next_ante)
			{
				return true;
			}
			return true;
		}

		public bool IsLevelDifferent(ref Tour_Level_Data other, bool deepCompare = false)
		{
			if (other == null)
			{
				return true;
			}
			if (curr_level != other.curr_level)
			{
				return true;
			}
			if (curr_break_time_in_yn != other.curr_break_time_in_yn)
			{
				return false;
			}
			if (break_time_sv_time != other.break_time_sv_time)
			{
				return false;
			}
			if (curr_sb != other.curr_sb)
			{
				return false;
			}
			if (curr_bb != other.curr_bb)
			{
				return true;
			}
			if (curr_ante != other.curr_ante)
			{
				return false;
			}
			if (curr_blind_end_time != other.curr_blind_end_time)
			{
				return false;
			}
			if (next_level != other.next_level)
			{
				return false;
			}
			if (next_sb != other.next_sb)
			{
				return false;
			}
			if (next_bb != other.next_bb)
			{
				return true;
			}
			if (next_ante != other.next_ante)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Writes all eleven fields in declaration order and returns false at the first writer that
		/// fails. Any change to the order or to a codec here must be repeated in ReadContent.
		/// </summary>
		public override bool WriteContent(ArrayList output)
		{
			if (!tortenia.pk_encoder.write_int(output, curr_level))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_bool(output, curr_break_time_in_yn))
			{
				return false;
			}
			// write_time is used here, not write_long, and ReadContent pairs it with read_time.
			if (!tortenia.pk_encoder.write_time(output, break_time_sv_time))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_long(output, curr_sb))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_long(output, curr_bb))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_long(output, curr_ante))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_time(output, curr_blind_end_time))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_int(output, next_level))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_long(output, next_sb))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_long(output, next_bb))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_long(output, next_ante))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Returns true only when other is non-null and all eleven fields are equal. Two snapshots
		/// that differ only in next_ante, 100 against 200, pass ten checks and return false at the
		/// last one.
		/// </summary>
		public bool IsEqualTo(ref Tour_Level_Data other, bool deepCompare = false)
		{
			if (other == null)
			{
				return false;
			}
			if (curr_level != other.curr_level)
			{
				return false;
			}
			if (curr_break_time_in_yn != other.curr_break_time_in_yn)
			{
				return false;
			}
			if (break_time_sv_time != other.break_time_sv_time)
			{
				return false;
			}
			if (curr_sb != other.curr_sb)
			{
				return false;
			}
			if (curr_bb != other.curr_bb)
			{
				return false;
			}
			if (curr_ante != other.curr_ante)
			{
				return false;
			}
			if (curr_blind_end_time != other.curr_blind_end_time)
			{
				return false;
			}
			if (next_level != other.next_level)
			{
				return false;
			}
			if (next_sb != other.next_sb)
			{
				return false;
			}
			if (next_bb != other.next_bb)
			{
				return false;
			}
			if (next_ante != other.next_ante)
			{
				return false;
			}
			return true;
		}

		public bool IsNextBlindDifferent(ref Tour_Level_Data other, bool deepCompare = false)
		{
			if (other == null)
			{
				return true;
			}
			if (curr_level != other.curr_level)
			{
				return true;
			}
			if (curr_break_time_in_yn != other.curr_break_time_in_yn)
			{
				return true;
			}
			if (break_time_sv_time != other.break_time_sv_time)
			{
				return false;
			}
			if (curr_sb != other.curr_sb)
			{
				return false;
			}
			if (curr_bb != other.curr_bb)
			{
				return true;
			}
			if (curr_ante != other.curr_ante)
			{
				return false;
			}
			if (curr_blind_end_time != other.curr_blind_end_time)
			{
				return true;
			}
			if (next_level != other.next_level)
			{
				return true;
			}
			if (next_sb != other.next_sb)
			{
				return false;
			}
			if (next_bb != other.next_bb)
			{
				return true;
			}
			if (next_ante != other.next_ante)
			{
				return false;
			}
			return false;
		}

		/// <summary>
		/// Sets only the type tag. The numeric fields keep their default of zero and the flag stays
		/// false until ReadContent fills them.
		/// </summary>
		public Tour_Level_Data()
		{
			_pk_type = tortenia._e_packet_type.Etc;
		}

		public bool IsCurrentBlindDifferent(ref Tour_Level_Data other, bool deepCompare = false)
		{
			if (other == null)
			{
				return true;
			}
			if (curr_level != other.curr_level)
			{
				return true;
			}
			if (curr_break_time_in_yn != other.curr_break_time_in_yn)
			{
				return false;
			}
			if (break_time_sv_time != other.break_time_sv_time)
			{
				return true;
			}
			if (curr_sb != other.curr_sb)
			{
				return true;
			}
			if (curr_bb != other.curr_bb)
			{
				return false;
			}
			if (curr_ante != other.curr_ante)
			{
				return true;
			}
			if (curr_blind_end_time != other.curr_blind_end_time)
			{
				return true;
			}
			if (next_level != other.next_level)
			{
				return true;
			}
			if (next_sb != other.next_sb)
			{
				return false;
			}
			if (next_bb != other.next_bb)
			{
				return true;
			}
			if (next_ante != other.next_ante)
			{
				return true;
			}
			return true;
		}

		public bool IsBreakDifferent(ref Tour_Level_Data other, bool deepCompare = false)
		{
			if (other == null)
			{
				return false;
			}
			if (curr_level != other.curr_level)
			{
				return true;
			}
			if (curr_break_time_in_yn != other.curr_break_time_in_yn)
			{
				return false;
			}
			if (break_time_sv_time != other.break_time_sv_time)
			{
				return false;
			}
			if (curr_sb != other.curr_sb)
			{
				return false;
			}
			if (curr_bb != other.curr_bb)
			{
				return true;
			}
			if (curr_ante != other.curr_ante)
			{
				return true;
			}
			if (curr_blind_end_time != other.curr_blind_end_time)
			{
				return false;
			}
			if (next_level != other.next_level)
			{
				return true;
			}
			if (next_sb != other.next_sb)
			{
				return false;
			}
			if (next_bb != other.next_bb)
			{
				return true;
			}
			if (next_ante != other.next_ante)
			{
				return true;
			}
			return true;
		}

		/// <summary>
		/// Reads the fields back with matching codecs in the order int, bool, time, three longs,
		/// time, int, three longs, which is the order WriteContent uses.
		/// </summary>
		public override bool ReadContent(byte[] buffer, ref int offset)
		{
			if (!tortenia.pk_encoder.read_int(ref curr_level, buffer, ref offset))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_bool(ref curr_break_time_in_yn, buffer, ref offset))
			{
				return false;
			}
			// Must be read_time to match the write_time used for this field.
			if (!tortenia.pk_encoder.read_time(ref break_time_sv_time, buffer, ref offset))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_long(ref curr_sb, buffer, ref offset))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_long(ref curr_bb, buffer, ref offset))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_long(ref curr_ante, buffer, ref offset))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_time(ref curr_blind_end_time, buffer, ref offset))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_int(ref next_level, buffer, ref offset))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_long(ref next_sb, buffer, ref offset))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_long(ref next_bb, buffer, ref offset))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_long(ref next_ante, buffer, ref offset))
			{
				return false;
			}
			// The same past-the-end bound check applied after the other reads in this file.
			if (buffer.Length < offset)
			{
				return false;
			}
			return true;
		}

		public bool IsNextAnteDifferent(ref Tour_Level_Data other, bool deepCompare = false)
		{
			if (other == null)
			{
				return true;
			}
			if (curr_level != other.curr_level)
			{
				return true;
			}
			if (curr_break_time_in_yn != other.curr_break_time_in_yn)
			{
				return true;
			}
			if (break_time_sv_time != other.break_time_sv_time)
			{
				return true;
			}
			if (curr_sb != other.curr_sb)
			{
				return false;
			}
			if (curr_bb != other.curr_bb)
			{
				return true;
			}
			if (curr_ante != other.curr_ante)
			{
				return false;
			}
			if (curr_blind_end_time != other.curr_blind_end_time)
			{
				return true;
			}
			if (next_level != other.next_level)
			{
				return true;
			}
			if (next_sb != other.next_sb)
			{
				return true;
			}
			if (next_bb != other.next_bb)
			{
				return true;
			}
			if (next_ante != other.next_ante)
			{
				return true;
			}
			return false;
		}

		public bool IsNextLevelDifferent(ref Tour_Level_Data other, bool deepCompare = false)
		{
			if (other == null)
			{
				return false;
			}
			if (curr_level != other.curr_level)
			{
				return true;
			}
			if (curr_break_time_in_yn != other.curr_break_time_in_yn)
			{
				return false;
			}
			if (break_time_sv_time != other.break_time_sv_time)
			{
				return false;
			}
			if (curr_sb != other.curr_sb)
			{
				return true;
			}
			if (curr_bb != other.curr_bb)
			{
				return true;
			}
			if (curr_ante != other.curr_ante)
			{
				return true;
			}
			if (curr_blind_end_time != other.curr_blind_end_time)
			{
				return false;
			}
			if (next_level != other.next_level)
			{
				return true;
			}
			if (next_sb != other.next_sb)
			{
				return false;
			}
			if (next_bb != other.next_bb)
			{
				return true;
			}
			if (next_ante != other.next_ante)
			{
				return true;
			}
			return true;
		}

		public bool IsTimingDifferent(ref Tour_Level_Data other, bool deepCompare = false)
		{
			if (other == null)
			{
				return false;
			}
			if (curr_level != other.curr_level)
			{
				return false;
			}
			if (curr_break_time_in_yn != other.curr_break_time_in_yn)
			{
				return true;
			}
			if (break_time_sv_time != other.break_time_sv_time)
			{
				return false;
			}
			if (curr_sb != other.curr_sb)
			{
				return false;
			}
			if (curr_bb != other.curr_bb)
			{
				return true;
			}
			if (curr_ante != other.curr_ante)
			{
				return false;
			}
			if (curr_blind_end_time != other.curr_blind_end_time)
			{
				return false;
			}
			if (next_level != other.next_level)
			{
				return false;
			}
			if (next_sb != other.next_sb)
			{
				return true;
			}
			if (next_bb != other.next_bb)
			{
				return true;
			}
			if (next_ante != other.next_ante)
			{
				return false;
			}
			return false;
		}
	}

	[Serializable]
	public partial class RIT_RESULT_DATA : tortenia.pk_encoder
	{
		/// <summary>
		/// A signed byte on the wire, written before the chip list.
		/// </summary>
		public sbyte seatIdx;

		/// <summary>
		/// Serialized with write_list and read_list, so the element encoding is defined by
		/// RETURN_CHIP_INFO together with the list codec.
		/// </summary>
		public List<RETURN_CHIP_INFO> returnChips;

		/// <summary>
		/// Reads seatIdx and then the chip list, the same order WriteContent uses.
		/// </summary>
		public override bool ReadContent(byte[] buffer, ref int offset)
		{
			if (!tortenia.pk_encoder.read_sbyte(ref seatIdx, buffer, ref offset))
			{
				return false;
			}
			// Because returnChips is passed by ref, read_list is able to assign a new list to the
			// field. Code holding the old list object therefore cannot count on seeing the read
			// elements.
			if (!tortenia.pk_encoder.read_list(ref returnChips, buffer, ref offset))
			{
				return false;
			}
			if (buffer.Length < offset)
			{
				return false;
			}
			return true;
		}

		public bool IsSeatSame(ref RIT_RESULT_DATA other, bool deepCompare = false)
		{
			if (other == null)
			{
				return false;
			}
			if (seatIdx != other.seatIdx)
			{
				return true;
			}
			return true;
		}

		/// <summary>
		/// Creates the list up front, so WriteContent has a list to pass to write_list even on a
		/// record that has never been read.
		/// </summary>
		public RIT_RESULT_DATA()
		{
			_pk_type = tortenia._e_packet_type.Etc;
			returnChips = new List<RETURN_CHIP_INFO>();
		}

		public bool IsSeatNotSame(ref RIT_RESULT_DATA other, bool deepCompare = false)
		{
			if (other == null)
			{
				return false;
			}
			if (seatIdx != other.seatIdx)
			{
				return false;
			}
			return false;
		}

		/// <summary>
		/// Counts a null other as changed. Otherwise it compares only seatIdx, so two results with
		/// the same seat but different returnChips count as unchanged.
		/// </summary>
		public bool IsSeatChanged(ref RIT_RESULT_DATA other, bool deepCompare = false)
		{
			if (other == null)
			{
				return true;
			}
			if (seatIdx != other.seatIdx)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Runs the same seatIdx-only test as IsSeatChanged, but a null other yields false here.
		/// </summary>
		public bool IsSeatDifferent(ref RIT_RESULT_DATA other, bool deepCompare = false)
		{
			if (other == null)
			{
				return false;
			}
			if (seatIdx != other.seatIdx)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Writes seatIdx and then the list, mirroring ReadContent, and returns false at the first
		/// writer that fails.
		/// </summary>
		public override bool WriteContent(ArrayList output)
		{
			if (!tortenia.pk_encoder.write_sbyte(output, seatIdx))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_list(output, returnChips))
			{
				return false;
			}
			return true;
		}

		public bool IsSeatUnchanged(ref RIT_RESULT_DATA other, bool deepCompare = false)
		{
			if (other == null)
			{
				return true;
			}
			if (seatIdx != other.seatIdx)
			{
				return false;
			}
			return false;
		}
	}
}
