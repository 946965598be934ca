/*
 * Defines several binary packet types used in club and jackpot messages, each deriving from
 * pk_encoder. WriteContent appends fields to an ArrayList in a fixed order, and ReadContent pulls
 * the same fields back out of a byte array in that order. The read offset is passed by reference,
 * so nested readers and later readers all advance one shared cursor. P_Club_Jackpot_Pool embeds a
 * P_Club_Union and hands both reading and writing to it before handling its own field. The many
 * comparison helpers look only at in-memory fields and never touch a stream.
 */
using System.Collections;
using System.Collections.Generic;
using tortenia;
using UnityEngine;
using System;
using static PokerPackets2;


public partial class ClubPackets
{
	/// <summary>
	/// Tournament summary packet holding a display name and a cumulative buy-in. Its constructor
	/// gives it the Info packet type, unlike the other classes here, which use None.
	/// </summary>
	[System.Serializable]
	public class P_Target_Tour_Info : pk_encoder
	{
		public string name;
		public long total_buyin;

		/// <summary>
		/// The writes go name first, then total_buyin, which is the exact order ReadContent
		/// expects. Reordering either side alone would make a reader decode the buy-in bytes as
		/// part of the string. The method returns false at the first helper that fails, and later
		/// fields are not attempted.
		/// </summary>
		public override bool WriteContent(ArrayList compress_stream)
		{
			if (false == write_wstring(compress_stream, name))
				return false;
			if (false == write_long(compress_stream, total_buyin))
				return false;
			return true;

		}

		public bool IsEqualToLoose(ref P_Target_Tour_Info other, bool is_log = false)
		{
			if (other == null)
				return true;
			if (name != other.name)
				return false;
			return true;
		}

		public bool IsNotEqualToLoose(ref P_Target_Tour_Info other, bool is_log = false)
		{
			if (other == null)
				return true;
			if (name != other.name)
				return true;
			return true;
		}

		/// <summary>
		/// This is the only comparison in the class that checks both fields and treats a null other
		/// as unequal. For example, two infos both named "A" with buy-ins 100 and 200 get past the
		/// name check and return false at total_buyin.
		/// </summary>
		public bool IsEqualTo(ref P_Target_Tour_Info other, bool is_log = false)
		{
			if (other == null)
				return false;
			if (name != other.name)
				return false;
			if (total_buyin != other.total_buyin)
				return false;
			return true;
		}

		/// <summary>
		/// Starting name as "" rather than null means a new instance has a real string to write and
		/// to compare with != before any read fills it.
		/// </summary>
		public P_Target_Tour_Info()
		{
			_pk_type = _e_packet_type.Info;

			name = "";
		}

		public bool IsDifferentFrom(ref P_Target_Tour_Info other, bool is_log = false)
		{
			if (other == null)
				return true;
			if (name != other.name)
				return true;
			return true;
		}

		public bool MatchesLoosely(ref P_Target_Tour_Info other, bool is_log = false)
		{
			if (other == null)
				return true;
			if (name != other.name)
				return false;
			return false;
		}

		/// <summary>
		/// Reads mirror WriteContent's order: a wide string, then a long. Each helper advances
		/// offset past what it consumed, so offset must point at the start of this packet's bytes
		/// on entry.
		/// </summary>
		public override bool ReadContent(byte[] was_stream, ref int offset)
		{
			if (false == read_wstring(ref name, was_stream, ref offset))
				return false;
			if (false == read_long(ref total_buyin, was_stream, ref offset))
				return false;
			// This final check only confirms that the cursor has not run past the buffer. Bytes
			// left after offset are allowed, which lets the packet sit in the middle of a larger
			// buffer that a caller keeps reading from.
			if (was_stream.Length >= offset)
				return true;
			return false;
		}

		public bool IsStrictlyDifferent(ref P_Target_Tour_Info other, bool is_log = false)
		{
			if (other == null)
				return false;
			if (name != other.name)
				return false;
			if (total_buyin != other.total_buyin)
				return false;
			return true;
		}
	}

	[System.Serializable]
	public partial class P_Club_Jackpot_Prize_History : pk_encoder
	{
		/// <summary>
		/// Filled through read_time rather than read_long, so the timestamp follows that helper's
		/// wire format even though it is stored as a long.
		/// </summary>
		public long jackpot_dt;
		/// <summary>
		/// Filled by read_list, which reads the winner entries at the current cursor position. It
		/// comes second, so its length on the wire decides where SeatNo starts.
		/// </summary>
		public List<PokerPackets2.P_Club_Jackpot_Winner> winners;
		/// <summary>
		/// Read as a 16-bit value and converted to TableTypeId, matching how P_Club_RestrictGame
		/// handles its Seat field.
		/// </summary>
		public TableTypeId SeatNo;
		public int SmallBlind;
		public int BigBlind;
		public int ante;
		public long FirstPrize;
		public long SecondPrize;
		public int prize_2_cnt;
		public long stage_no;
		public int option_no;
		public string name;
		public byte max_seat;
		/// <summary>
		/// Thirteen fields are read strictly in declaration order. One failed read aborts the
		/// method and leaves offset wherever that helper stopped, so the caller should not trust
		/// fields after the point of failure.
		/// </summary>
		public override bool ReadContent(byte[] was_stream, ref int offset)
		{
			if (false == read_time(ref jackpot_dt, was_stream, ref offset))
				return false;
			if (false == read_list(ref winners, was_stream, ref offset))
				return false;
			if (false == read_ushort<TableTypeId>(ref SeatNo, was_stream, ref offset))
				return false;
			if (false == read_int(ref SmallBlind, was_stream, ref offset))
				return false;
			if (false == read_int(ref BigBlind, was_stream, ref offset))
				return false;
			if (false == read_int(ref ante, was_stream, ref offset))
				return false;
			if (false == read_long(ref FirstPrize, was_stream, ref offset))
				return false;
			if (false == read_long(ref SecondPrize, was_stream, ref offset))
				return false;
			if (false == read_int(ref prize_2_cnt, was_stream, ref offset))
				return false;
			if (false == read_long(ref stage_no, was_stream, ref offset))
				return false;
			if (false == read_int(ref option_no, was_stream, ref offset))
				return false;
			if (false == read_wstring(ref name, was_stream, ref offset))
				return false;
			if (false == read_byte(ref max_seat, was_stream, ref offset))
				return false;
			if (was_stream.Length >= offset)
				return true;
			return false;
		}
	}

	/// <summary>
	/// Pairs a club union with its jackpot pool amount. The union is serialized inline, ahead of
	/// the pool, on the same stream.
	/// </summary>
	[System.Serializable]
	public class P_Club_Jackpot_Pool : pk_encoder
	{
		/// <summary>
		/// Created in the constructor, and reassigned nowhere in this class. ReadContent,
		/// WriteContent and every comparison call members on it without a null check, so setting it
		/// to null would make those calls throw.
		/// </summary>
		public P_Club_Union club_union;
		public long jackpot_pool;
		public bool DiffersInPoolStrict(ref P_Club_Jackpot_Pool other, bool is_log = false)
		{
			if (other == null)
				return true;
			if (false == club_union.IsEquivalentTo(ref other.club_union, is_log))
				return false;
			return false;
		}

		public bool DiffersInPool(ref P_Club_Jackpot_Pool other, bool is_log = false)
		{
			if (other == null)
				return false;
			if (false == club_union.IsEquivalentTo(ref other.club_union, is_log))
				return false;
			if (jackpot_pool != other.jackpot_pool)
				return true;
			return false;
		}

		/// <summary>
		/// The union writes its own fields first, then the pool long follows. A reader must
		/// therefore consume the whole union before it reaches jackpot_pool.
		/// </summary>
		public override bool WriteContent(ArrayList compress_stream)
		{
			if (false == club_union.WriteContent(compress_stream))
				return false;
			if (false == write_long(compress_stream, jackpot_pool))
				return false;
			return true;
		}

		public bool MatchesPoolLoose(ref P_Club_Jackpot_Pool other, bool is_log = false)
		{
			if (other == null)
				return false;
			if (false == club_union.IsEquivalentTo(ref other.club_union, is_log))
				return true;
			if (jackpot_pool != other.jackpot_pool)
				return false;
			return true;
		}

		/// <summary>
		/// Full equality check. The union is tested first through IsEquivalentTo, with is_log
		/// passed through, and the pool is only compared once the unions match. For example,
		/// equivalent unions with pools 500 and 700 return false at the second check.
		/// </summary>
		public bool MatchesPool(ref P_Club_Jackpot_Pool other, bool is_log = false)
		{
			if (other == null)
				return false;
			if (false == club_union.IsEquivalentTo(ref other.club_union, is_log))
				return false;
			if (jackpot_pool != other.jackpot_pool)
				return false;
			return true;
		}

		public bool DiffersInPoolLoose(ref P_Club_Jackpot_Pool other, bool is_log = false)
		{
			if (other == null)
				return true;
			if (false == club_union.IsEquivalentTo(ref other.club_union, is_log))
				return false;
			if (jackpot_pool != other.jackpot_pool)
				return true;
			return false;
		}

		public bool MatchesPoolStrict(ref P_Club_Jackpot_Pool other, bool is_log = false)
		{
			if (other == null)
				return true;
			if (false == club_union.IsEquivalentTo(ref other.club_union, is_log))
				return false;
			if (jackpot_pool != other.jackpot_pool)
				return false;
			return true;
		}

		public bool CompareNotEqualPool(ref P_Club_Jackpot_Pool other, bool is_log = false)
		{
			if (other == null)
				return false;
			if (false == club_union.IsEquivalentTo(ref other.club_union, is_log))
				return false;
			return false;
		}

		public bool IgnoresPoolMismatch(ref P_Club_Jackpot_Pool other, bool is_log = false)
		{
			if (other == null)
				return false;
			if (false == club_union.IsEquivalentTo(ref other.club_union, is_log))
				return true;
			return false;
		}

		public bool DiffersInPoolAlt(ref P_Club_Jackpot_Pool other, bool is_log = false)
		{
			if (other == null)
				return false;
			if (false == club_union.IsEquivalentTo(ref other.club_union, is_log))
				return false;
			if (jackpot_pool != other.jackpot_pool)
				return true;
			return false;
		}

		public bool IgnoresPoolDiff(ref P_Club_Jackpot_Pool other, bool is_log = false)
		{
			if (other == null)
				return false;
			if (false == club_union.IsEquivalentTo(ref other.club_union, is_log))
				return true;
			return false;
		}

		public bool MatchesPoolOrDefault(ref P_Club_Jackpot_Pool other, bool is_log = false)
		{
			if (other == null)
				return true;
			if (false == !club_union.IsEquivalentTo(ref other.club_union, is_log))
				return false;
			return true;
		}

		/// <summary>
		/// The nested club_union.ReadContent advances the same offset, so jackpot_pool is read
		/// right after the union's last byte. If the union read fails, the method returns false
		/// before the pool is touched.
		/// </summary>
		public override bool ReadContent(byte[] was_stream, ref int offset)
		{
			if (false == club_union.ReadContent(was_stream, ref offset))
				return false;
			if (false == read_long(ref jackpot_pool, was_stream, ref offset))
				return false;
			if (was_stream.Length >= offset)
				return true;
			return false;
		}

		public bool PoolAlwaysMatchesUnion(ref P_Club_Jackpot_Pool other, bool is_log = false)
		{
			if (other == null)
				return false;
			if (false == club_union.IsEquivalentTo(ref other.club_union, is_log))
				return true;
			return true;
		}

		public bool MatchesPoolUnionStrict(ref P_Club_Jackpot_Pool other, bool is_log = false)
		{
			if (other == null)
				return false;
			if (false == !club_union.IsEquivalentTo(ref other.club_union, is_log))
				return false;
			if (jackpot_pool != other.jackpot_pool)
				return false;
			return true;
		}

		public bool DiffersUnionStrict(ref P_Club_Jackpot_Pool other, bool is_log = false)
		{
			if (other == null)
				return false;
			if (false == !club_union.IsEquivalentTo(ref other.club_union, is_log))
				return false;
			if (jackpot_pool != other.jackpot_pool)
				return false;
			return true;
		}

		public bool IgnoresPoolOnUnion(ref P_Club_Jackpot_Pool other, bool is_log = false)
		{
			if (other == null)
				return false;
			if (false == club_union.IsEquivalentTo(ref other.club_union, is_log))
				return true;
			return true;
		}

		public bool PoolAlwaysChanged(ref P_Club_Jackpot_Pool other, bool is_log = false)
		{
			if (other == null)
				return true;
			if (false == club_union.IsEquivalentTo(ref other.club_union, is_log))
				return true;
			return true;
		}

		public bool DiffersFromPoolStrict(ref P_Club_Jackpot_Pool other, bool is_log = false)
		{
			if (other == null)
				return true;
			if (false == !club_union.IsEquivalentTo(ref other.club_union, is_log))
				return true;
			if (jackpot_pool != other.jackpot_pool)
				return true;
			return false;
		}

		/// <summary>
		/// The union instance has to exist before ReadContent runs, because reading fills the
		/// existing object in place rather than creating a new one.
		/// </summary>
		public P_Club_Jackpot_Pool()
		{
			_pk_type = _e_packet_type.None;

			club_union = new P_Club_Union();
		}

		/// <summary>
		/// Returns true when other is null, when the unions are not equivalent, or when the pool
		/// amounts differ, and false only when both parts match. This is the exact negation of
		/// MatchesPool for a non-null other. With the 500 and 700 example above, it returns true.
		/// </summary>
		public bool DiffersPoolAndUnion(ref P_Club_Jackpot_Pool other, bool is_log = false)
		{
			if (other == null)
				return true;
			if (false == club_union.IsEquivalentTo(ref other.club_union, is_log))
				return true;
			if (jackpot_pool != other.jackpot_pool)
				return true;
			return false;
		}

		public bool MatchesPoolWithUnion(ref P_Club_Jackpot_Pool other, bool is_log = false)
		{
			if (other == null)
				return false;
			if (false == !club_union.IsEquivalentTo(ref other.club_union, is_log))
				return false;
			return true;
		}
	}

	/// <summary>
	/// Payout band with a number and two big-blind bounds, each stored as an int. WriteContent and
	/// ReadContent both handle the fields in the order payout_no, min_bb, max_bb.
	/// </summary>
	[System.Serializable]
	public class P_Club_Jackpot_Payout : pk_encoder
	{
		public int payout_no;
		public int min_bb;
		public int max_bb;
		/// <summary>
		/// Three int reads on the shared cursor. The closing check works the same way as in the
		/// other packets, so trailing bytes after max_bb are allowed.
		/// </summary>
		public override bool ReadContent(byte[] was_stream, ref int offset)
		{
			if (false == read_int(ref payout_no, was_stream, ref offset))
				return false;
			if (false == read_int(ref min_bb, was_stream, ref offset))
				return false;
			if (false == read_int(ref max_bb, was_stream, ref offset))
				return false;
			if (was_stream.Length >= offset)
				return true;
			return false;
		}
		public bool ChangedAtMinBlind(ref P_Club_Jackpot_Payout other, bool is_log = false)
		{
			if (other == null)
				return false;
			if (payout_no != other.payout_no)
				return false;
			if (min_bb != other.min_bb)
				return true;
			if (max_bb != other.max_bb)
				return false;
			return true;
		}

		public bool ChangedAtPayoutNo(ref P_Club_Jackpot_Payout other, bool is_log = false)
		{
			if (other == null)
				return true;
			if (payout_no != other.payout_no)
				return true;
			if (min_bb != other.min_bb)
				return false;
			return false;
		}

		public bool DiffersAtPayoutNo(ref P_Club_Jackpot_Payout other, bool is_log = false)
		{
			if (other == null)
				return true;
			if (payout_no != other.payout_no)
				return true;
			if (min_bb != other.min_bb)
				return false;
			return false;
		}
		public bool MatchesPayoutLoose(ref P_Club_Jackpot_Payout other, bool is_log = false)
		{
			if (other == null)
				return false;
			if (payout_no != other.payout_no)
				return false;
			if (min_bb != other.min_bb)
				return true;
			return true;
		}

		public bool ChangedAtAnyBlind(ref P_Club_Jackpot_Payout other, bool is_log = false)
		{
			if (other == null)
				return false;
			if (payout_no != other.payout_no)
				return true;
			if (min_bb != other.min_bb)
				return true;
			return false;
		}

		public bool DiffersAtMaxBlind(ref P_Club_Jackpot_Payout other, bool is_log = false)
		{
			if (other == null)
				return false;
			if (payout_no != other.payout_no)
				return true;
			if (min_bb != other.min_bb)
				return false;
			if (max_bb != other.max_bb)
				return true;
			return false;
		}

		public bool ChangedAtPayoutAndMin(ref P_Club_Jackpot_Payout other, bool is_log = false)
		{
			if (other == null)
				return true;
			if (payout_no != other.payout_no)
				return false;
			if (min_bb != other.min_bb)
				return false;
			return false;
		}

		public bool ChangedAtPayoutLoose(ref P_Club_Jackpot_Payout other, bool is_log = false)
		{
			if (other == null)
				return false;
			if (payout_no != other.payout_no)
				return true;
			if (min_bb != other.min_bb)
				return true;
			return false;
		}

		public bool MatchesPayoutAndMin(ref P_Club_Jackpot_Payout other, bool is_log = false)
		{
			if (other == null)
				return true;
			if (payout_no != other.payout_no)
				return true;
			if (min_bb != other.min_bb)
				return false;
			if (max_bb != other.max_bb)
				return false;
			return true;
		}

		public bool ChangedAtMaxBlind(ref P_Club_Jackpot_Payout other, bool is_log = false)
		{
			if (other == null)
				return true;
			if (payout_no != other.payout_no)
				return false;
			if (min_bb != other.min_bb)
				return true;
			if (max_bb != other.max_bb)
				return true;
			return false;
		}

		/// <summary>
		/// Strict equality over all three fields, and a null other counts as unequal. For example,
		/// bands (1, 10, 50) and (1, 10, 60) return false at max_bb.
		/// </summary>
		public bool MatchesPayoutAll(ref P_Club_Jackpot_Payout other, bool is_log = false)
		{
			if (other == null)
				return false;
			if (payout_no != other.payout_no)
				return false;
			if (min_bb != other.min_bb)
				return false;
			if (max_bb != other.max_bb)
				return false;
			return true;
		}

		public bool DiffersAtMinBlind(ref P_Club_Jackpot_Payout other, bool is_log = false)
		{
			if (other == null)
				return false;
			if (payout_no != other.payout_no)
				return false;
			if (min_bb != other.min_bb)
				return true;
			return false;
		}

		public bool MatchesPayoutStrict(ref P_Club_Jackpot_Payout other, bool is_log = false)
		{
			if (other == null)
				return false;
			if (payout_no != other.payout_no)
				return false;
			if (min_bb != other.min_bb)
				return true;
			if (max_bb != other.max_bb)
				return false;
			return true;
		}

		public bool MatchesPayoutAlt(ref P_Club_Jackpot_Payout other, bool is_log = false)
		{
			if (other == null)
				return true;
			if (payout_no != other.payout_no)
				return false;
			if (min_bb != other.min_bb)
				return true;
			if (max_bb != other.max_bb)
				return false;
			return true;
		}

		public P_Club_Jackpot_Payout()
		{
			_pk_type = _e_packet_type.None;
		}

		public bool DiffersAtPayoutOrMax(ref P_Club_Jackpot_Payout other, bool is_log = false)
		{
			if (other == null)
				return false;
			if (payout_no != other.payout_no)
				return false;
			if (min_bb != other.min_bb)
				return true;
			if (max_bb != other.max_bb)
				return true;
			return false;
		}

		/// <summary>
		/// Runs the same field-by-field checks as MatchesPayoutAll and gives the same results,
		/// including false for a null other.
		/// </summary>
		public bool IsSamePayout(ref P_Club_Jackpot_Payout other, bool is_log = false)
		{
			if (other == null)
				return false;
			if (payout_no != other.payout_no)
				return false;
			if (min_bb != other.min_bb)
				return false;
			if (max_bb != other.max_bb)
				return false;
			return true;
		}

		/// <summary>
		/// The write order here must stay in step with ReadContent. Swapping min_bb and max_bb on
		/// only one side would silently exchange the bounds.
		/// </summary>
		public override bool WriteContent(ArrayList compress_stream)
		{
			if (false == write_int(compress_stream, payout_no))
				return false;
			if (false == write_int(compress_stream, min_bb))
				return false;
			if (false == write_int(compress_stream, max_bb))
				return false;
			return true;
		}
	}

	public partial class P_Club_RestrictGame : pk_encoder
	{
		/// <summary>
		/// Returns true for a null other or at the first mismatch among Seat, min, max and
		/// is_restrict_freeroll. For example, equal seat and bounds with only the freeroll flag
		/// different still returns true.
		/// </summary>
		public bool IsNotEqualTo(ref P_Club_RestrictGame other, bool is_log = false)
		{
			if (other == null)
				return true;
			if (Seat != other.Seat)
				return true;
			if (min != other.min)
				return true;
			if (max != other.max)
				return true;
			if (is_restrict_freeroll != other.is_restrict_freeroll)
				return true;
			return false;
		}

		/// <summary>
		/// Exact counterpart of IsNotEqualTo: the same four fields, with false for null and false
		/// on any mismatch.
		/// </summary>
		public bool IsEqualTo(ref P_Club_RestrictGame other, bool is_log = false)
		{
			if (other == null)
				return false;
			if (Seat != other.Seat)
				return false;
			if (min != other.min)
				return false;
			if (max != other.max)
				return false;
			if (is_restrict_freeroll != other.is_restrict_freeroll)
				return false;
			return true;
		}

		public override bool WriteContent(ArrayList compress_stream)
		{
			// Seat is written as a ushort but read back as a TableTypeId, so both sides depend on
			// the enum fitting in 16 bits.
			if (false == write_ushort(compress_stream, (ushort)Seat))
				return false;
			if (false == write_long(compress_stream, min))
				return false;
			if (false == write_long(compress_stream, max))
				return false;
			if (false == write_bool(compress_stream, is_restrict_freeroll))
				return false;
			return true;
		}

		/// <summary>
		/// Reads Seat, the two long bounds and the freroll bool in the same order as WriteContent.
		/// The bool is last, so it is the final byte this packet uses before the bounds check.
		/// </summary>
		public override bool ReadContent(byte[] was_stream, ref int offset)
		{
			if (false == read_ushort<TableTypeId>(ref Seat, was_stream, ref offset))
				return false;
			if (false == read_long(ref min, was_stream, ref offset))
				return false;
			if (false == read_long(ref max, was_stream, ref offset))
				return false;
			if (false == read_bool(ref is_restrict_freeroll, was_stream, ref offset))
				return false;
			if (was_stream.Length >= offset)
				return true;
			return false;
		}

		public bool MatchesLoosely(ref P_Club_RestrictGame other, bool is_log = false)
		{
			if (other == null)
				return true;
			if (Seat != other.Seat)
				return false;
			if (min != other.min)
				return false;
			if (max != other.max)
				return false;
			return false;
		}

		/// <summary>
		/// Checks the same conditions as IsNotEqualTo and returns the same results.
		/// </summary>
		public bool IsDifferentFrom(ref P_Club_RestrictGame other, bool is_log = false)
		{
			if (other == null)
				return true;
			if (Seat != other.Seat)
				return true;
			if (min != other.min)
				return true;
			if (max != other.max)
				return true;
			if (is_restrict_freeroll != other.is_restrict_freeroll)
				return true;
			return false;
		}

		/// <summary>
		/// Chains to the base constructor explicitly, then marks the packet type as None.
		/// </summary>
		public P_Club_RestrictGame() : base()
		{
			_pk_type = _e_packet_type.None;
		}
	}

	/// <summary>
	/// Links an account provider value with an email address. The email is serialized with the
	/// narrow string helpers, while the name fields in this file use the wide string helpers, so
	/// both ends must use the same pair.
	/// </summary>
	[System.Serializable]
	public class P_SNS_Account : pk_encoder
	{
		public LoginProvider2 AccountType;
		public string email;

		public bool IsNotEqualTo(ref P_SNS_Account other, bool is_log = false)
		{
			if (other == null)
				return false;
			if (AccountType != other.AccountType)
				return true;
			if (email != other.email)
				return true;
			return false;
		}

		/// <summary>
		/// AccountType is read through read_byte straight into the LoginProvider2 field, then email
		/// is read with read_string, mirroring WriteContent's order.
		/// </summary>
		public override bool ReadContent(byte[] was_stream, ref int offset)
		{
			if (false == read_byte(ref AccountType, was_stream, ref offset))
				return false;
			if (false == read_string(ref email, was_stream, ref offset))
				return false;
			if (was_stream.Length >= offset)
				return true;
			return false;
		}

		public bool IsEqualToLoose(ref P_SNS_Account other, bool is_log = false)
		{
			if (other == null)
				return true;
			if (AccountType != other.AccountType)
				return false;
			return true;
		}

		/// <summary>
		/// email starts as "" so that WriteContent and the comparisons have a non-null string
		/// before any read happens.
		/// </summary>
		public P_SNS_Account()
		{
			_pk_type = _e_packet_type.None;
			email = "";
		}

		/// <summary>
		/// AccountType is cast to byte for writing, so only provider values from 0 to 255 survive a
		/// write and read round trip unchanged.
		/// </summary>
		public override bool WriteContent(ArrayList compress_stream)
		{
			if (false == write_byte(compress_stream, (byte)AccountType))
				return false;
			if (false == write_string(compress_stream, email))
				return false;
			return true;
		}

		public bool MatchesLoosely(ref P_SNS_Account other, bool is_log = false)
		{
			if (other == null)
				return false;
			if (AccountType != other.AccountType)
				return true;
			return true;
		}

		public bool IsDifferentFrom(ref P_SNS_Account other, bool is_log = false)
		{
			if (other == null)
				return false;
			if (AccountType != other.AccountType)
				return true;
			if (email != other.email)
				return true;
			return false;
		}

		/// <summary>
		/// Strict equality on both the provider and the email, with false for a null other. For
		/// example, the same provider with emails differing only in letter case returns false,
		/// because != on strings is case-sensitive.
		/// </summary>
		public bool IsEqualTo(ref P_SNS_Account other, bool is_log = false)
		{
			if (other == null)
				return false;
			if (AccountType != other.AccountType)
				return false;
			if (email != other.email)
				return false;
			return true;
		}
	}


}
