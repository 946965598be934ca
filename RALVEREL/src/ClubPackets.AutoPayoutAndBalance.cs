/*
 * Encodes and decodes club messages for tiered payout settings, payout-type and award pairs, and
 * currency balance records. WriteContent appends fields to an ArrayList, and ReadContent pulls
 * them back out of a byte array at a shared offset, both through helpers inherited from
 * pk_encoder. Each class writes and reads its fields in one fixed order, so the two methods of a
 * class must stay in step or every later field is misread. Most other members compare an instance
 * with another field by field. They differ in which fields they check and in whether a null
 * argument counts as equal, so callers must pick the variant whose null result they rely on.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using tortenia;

public partial class ClubPackets
{
	public partial class P_Auto_Payout_Step2_Range : pk_encoder
	{
		/// <summary>
		/// Writes rank_start and rank_end as ushorts and then percent as an int. If a helper fails,
		/// the method returns false at once, and fields already appended stay in the list because
		/// nothing is removed on failure.
		/// </summary>
		public override bool WriteContent(ArrayList __stream)
		{
			if (!write_ushort(__stream, rank_start))
			{
				return false;
			}
			if (!write_ushort(__stream, rank_end))
			{
				return false;
			}
			if (!write_int(__stream, percent))
			{
				return false;
			}
			return true;
		}

		public bool MatchesRange(ref P_Auto_Payout_Step2_Range _rh, bool _cp = false)
		{
			if (_rh == null)
			{
				return false;
			}
			if (rank_start != _rh.rank_start)
			{
				return true;
			}
			if (rank_end != _rh.rank_end)
			{
				return false;
			}
			if (percent != _rh.percent)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Sets the packet type to the same value that every other constructor in this file
		/// assigns.
		/// </summary>
		public P_Auto_Payout_Step2_Range()
		{
			_pk_type = (_e_packet_type)5;
		}

		public bool MatchesRangeLoose(ref P_Auto_Payout_Step2_Range _rh, bool _cp = false)
		{
			if (_rh == null)
			{
				return true;
			}
			if (rank_start != _rh.rank_start)
			{
				return false;
			}
			if (rank_end != _rh.rank_end)
			{
				return false;
			}
			if (percent != _rh.percent)
			{
				return false;
			}
			return false;
		}

		public bool MatchesRangeStrict(ref P_Auto_Payout_Step2_Range _rh, bool _cp = false)
		{
			if (_rh == null)
			{
				return true;
			}
			if (rank_start != _rh.rank_start)
			{
				return false;
			}
			if (rank_end != _rh.rank_end)
			{
				return false;
			}
			if (percent != _rh.percent)
			{
				return true;
			}
			return false;
		}
	}

	[Serializable]
	public class P_Auto_Payout_Pair : pk_encoder
	{
		/// <summary>
		/// Travels as an int: WriteContent casts it and ReadContent reads it through
		/// read_int&lt;ClubSngRate&gt;.
		/// </summary>
		public ClubSngRate payout_ty;

		public int award_set_no;

		public P_Auto_Payout_Pair()
		{
			_pk_type = (_e_packet_type)5;
		}

		/// <summary>
		/// Reads payout_ty and then award_set_no, the order WriteContent writes them. __offset is
		/// passed by reference to each helper, so the caller sees where this record ended.
		/// </summary>
		public override bool ReadContent(byte[] __stream, ref int __offset)
		{
			if (!read_int<ClubSngRate>(ref payout_ty, __stream, ref __offset))
			{
				return false;
			}
			if (!read_int(ref award_set_no, __stream, ref __offset))
			{
				return false;
			}
			// Accepts the record only if the offset has not run past the end of the buffer. An
			// offset exactly equal to the length is allowed: a 10-byte buffer with __offset at 10
			// passes, while 11 fails.
			if (__stream.Length >= __offset)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Null counts as a match; otherwise it is true only when payout_ty and award_set_no are
		/// both equal. For example, {same payout_ty, 3} against {same payout_ty, 4} gives false.
		/// </summary>
		public bool MatchesPayoutAndAward(ref P_Auto_Payout_Pair _rh, bool _cp = false)
		{
			if (_rh == null)
			{
				return true;
			}
			if (payout_ty != _rh.payout_ty)
			{
				return false;
			}
			if (award_set_no != _rh.award_set_no)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Null counts as a match, and only payout_ty is compared, so pairs with award_set_no 3 and
		/// 4 but the same payout_ty match.
		/// </summary>
		public bool MatchesPayoutAnyAward(ref P_Auto_Payout_Pair _rh, bool _cp = false)
		{
			if (_rh == null)
			{
				return true;
			}
			if (payout_ty != _rh.payout_ty)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Gives the same result as MatchesPayoutAndAward for every input: null matches, and
		/// otherwise both fields must be equal.
		/// </summary>
		public bool MatchesPayoutAndAwardExact(ref P_Auto_Payout_Pair _rh, bool _cp = false)
		{
			if (_rh == null)
			{
				return true;
			}
			if (payout_ty != _rh.payout_ty)
			{
				return false;
			}
			if (award_set_no != _rh.award_set_no)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// For a non-null argument this is the negation of MatchesPairStrict: it returns true as
		/// soon as payout_ty or award_set_no differs. A null argument is reported as no difference.
		/// </summary>
		public bool DiffersInPayoutOrAward(ref P_Auto_Payout_Pair _rh, bool _cp = false)
		{
			if (_rh == null)
			{
				return false;
			}
			if (payout_ty != _rh.payout_ty)
			{
				return true;
			}
			if (award_set_no != _rh.award_set_no)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Uses the same checks and the same null rule as MatchesPayoutAndAward.
		/// </summary>
		public bool MatchesPairExact(ref P_Auto_Payout_Pair _rh, bool _cp = false)
		{
			if (_rh == null)
			{
				return true;
			}
			if (payout_ty != _rh.payout_ty)
			{
				return false;
			}
			if (award_set_no != _rh.award_set_no)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Writes payout_ty as an int and then award_set_no, the order ReadContent expects. It
		/// stops with false at the first failed helper without removing what was already appended.
		/// </summary>
		public override bool WriteContent(ArrayList __stream)
		{
			if (!write_int(__stream, (int)payout_ty))
			{
				return false;
			}
			if (!write_int(__stream, award_set_no))
			{
				return false;
			}
			return true;
		}

		public bool MatchesPayoutOnly(ref P_Auto_Payout_Pair _rh, bool _cp = false)
		{
			if (_rh == null)
			{
				return true;
			}
			if (payout_ty != _rh.payout_ty)
			{
				return true;
			}
			return true;
		}

		public bool MatchesAwardOnly(ref P_Auto_Payout_Pair _rh, bool _cp = false)
		{
			if (_rh == null)
			{
				return true;
			}
			if (payout_ty != _rh.payout_ty)
			{
				return false;
			}
			return false;
		}

		public bool MatchesPairPayoutFirst(ref P_Auto_Payout_Pair _rh, bool _cp = false)
		{
			if (_rh == null)
			{
				return true;
			}
			if (payout_ty != _rh.payout_ty)
			{
				return true;
			}
			if (award_set_no != _rh.award_set_no)
			{
				return false;
			}
			return true;
		}

		public bool DiffersPayoutMatchesAward(ref P_Auto_Payout_Pair _rh, bool _cp = false)
		{
			if (_rh == null)
			{
				return false;
			}
			if (payout_ty != _rh.payout_ty)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Null is no difference. It is true only when payout_ty is equal and award_set_no differs,
		/// so a pair with another payout_ty returns false even if its award also differs.
		/// </summary>
		public bool DiffersAwardOnly(ref P_Auto_Payout_Pair _rh, bool _cp = false)
		{
			if (_rh == null)
			{
				return false;
			}
			if (payout_ty != _rh.payout_ty)
			{
				return false;
			}
			if (award_set_no != _rh.award_set_no)
			{
				return true;
			}
			return false;
		}

		public bool MatchesPayoutNotAward(ref P_Auto_Payout_Pair _rh, bool _cp = false)
		{
			if (_rh == null)
			{
				return true;
			}
			if (payout_ty != _rh.payout_ty)
			{
				return false;
			}
			return false;
		}

		/// <summary>
		/// Unlike the other full comparisons in this class, a null argument is not a match;
		/// otherwise both fields must be equal.
		/// </summary>
		public bool MatchesPairStrict(ref P_Auto_Payout_Pair _rh, bool _cp = false)
		{
			if (_rh == null)
			{
				return false;
			}
			if (payout_ty != _rh.payout_ty)
			{
				return false;
			}
			if (award_set_no != _rh.award_set_no)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Null yields true. Otherwise it is true only when payout_ty is equal and award_set_no
		/// differs: {same, 3} against {same, 4} gives true, while {other, 4} gives false.
		/// </summary>
		public bool DiffersAwardAfterPayout(ref P_Auto_Payout_Pair _rh, bool _cp = false)
		{
			if (_rh == null)
			{
				return true;
			}
			if (payout_ty != _rh.payout_ty)
			{
				return false;
			}
			if (award_set_no != _rh.award_set_no)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Gives the same result as DiffersAwardAfterPayout for every input.
		/// </summary>
		public bool DiffersAwardAfterPayoutAlt(ref P_Auto_Payout_Pair _rh, bool _cp = false)
		{
			if (_rh == null)
			{
				return true;
			}
			if (payout_ty != _rh.payout_ty)
			{
				return false;
			}
			if (award_set_no != _rh.award_set_no)
			{
				return true;
			}
			return false;
		}
	}

	[Serializable]
	public class P_Auto_Payout_Step1 : pk_encoder
	{
		/// <summary>
		/// enroll_start, enroll_end and prize_cnt each travel as a ushort, which limits them to 0
		/// through 65535.
		/// </summary>
		public ushort enroll_start;

		public ushort enroll_end;

		public ushort prize_cnt;

		/// <summary>
		/// Null is not a match; the result is true only when enroll_start, enroll_end and prize_cnt
		/// are all equal.
		/// </summary>
		public bool MatchesStep1Strict(ref P_Auto_Payout_Step1 _rh, bool _cp = false)
		{
			if (_rh == null)
			{
				return false;
			}
			if (enroll_start != _rh.enroll_start)
			{
				return false;
			}
			if (enroll_end != _rh.enroll_end)
			{
				return false;
			}
			if (prize_cnt != _rh.prize_cnt)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Writes enroll_start, enroll_end and prize_cnt in the same order ReadContent reads them.
		/// The first failed helper ends the method with false.
		/// </summary>
		public override bool WriteContent(ArrayList __stream)
		{
			if (!write_ushort(__stream, enroll_start))
			{
				return false;
			}
			if (!write_ushort(__stream, enroll_end))
			{
				return false;
			}
			if (!write_ushort(__stream, prize_cnt))
			{
				return false;
			}
			return true;
		}

		public bool MatchesStep1Enroll(ref P_Auto_Payout_Step1 _rh, bool _cp = false)
		{
			if (_rh == null)
			{
				return false;
			}
			if (enroll_start != _rh.enroll_start)
			{
				return false;
			}
			if (enroll_end != _rh.enroll_end)
			{
				return true;
			}
			return true;
		}

		/// <summary>
		/// Sets the same packet type value as the other constructors here.
		/// </summary>
		public P_Auto_Payout_Step1()
		{
			_pk_type = (_e_packet_type)5;
		}

		public bool MatchesStep1NoPrize(ref P_Auto_Payout_Step1 _rh, bool _cp = false)
		{
			if (_rh == null)
			{
				return false;
			}
			if (enroll_start != _rh.enroll_start)
			{
				return false;
			}
			if (enroll_end != _rh.enroll_end)
			{
				return false;
			}
			return false;
		}

		public bool MatchesStep1Window(ref P_Auto_Payout_Step1 _rh, bool _cp = false)
		{
			if (_rh == null)
			{
				return false;
			}
			if (enroll_start != _rh.enroll_start)
			{
				return false;
			}
			if (enroll_end != _rh.enroll_end)
			{
				return true;
			}
			if (prize_cnt != _rh.prize_cnt)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Reads the three ushorts in WriteContent's order, then applies the end-of-buffer check:
		/// an offset equal to the buffer length passes, and one beyond it fails.
		/// </summary>
		public override bool ReadContent(byte[] __stream, ref int __offset)
		{
			if (!read_ushort(ref enroll_start, __stream, ref __offset))
			{
				return false;
			}
			if (!read_ushort(ref enroll_end, __stream, ref __offset))
			{
				return false;
			}
			if (!read_ushort(ref prize_cnt, __stream, ref __offset))
			{
				return false;
			}
			if (__stream.Length >= __offset)
			{
				return true;
			}
			return false;
		}

		public bool MatchesStep1EnrollEnd(ref P_Auto_Payout_Step1 _rh, bool _cp = false)
		{
			if (_rh == null)
			{
				return false;
			}
			if (enroll_start != _rh.enroll_start)
			{
				return false;
			}
			if (enroll_end != _rh.enroll_end)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Null counts as different. Otherwise it is true only when both enrollment bounds are
		/// equal and prize_cnt differs: {1,10,3} against {1,10,5} gives true, but {1,12,5} gives
		/// false.
		/// </summary>
		public bool DiffersStep1Prize(ref P_Auto_Payout_Step1 _rh, bool _cp = false)
		{
			if (_rh == null)
			{
				return true;
			}
			if (enroll_start != _rh.enroll_start)
			{
				return false;
			}
			if (enroll_end != _rh.enroll_end)
			{
				return false;
			}
			if (prize_cnt != _rh.prize_cnt)
			{
				return true;
			}
			return false;
		}
	}

	[Serializable]
	public class _s_balance : pk_encoder
	{
		/// <summary>
		/// Sent as a single byte through a (byte) cast, so only ItemKind values 0 through 255
		/// survive a round trip. A value of 300 would be written as 44.
		/// </summary>
		public ItemKind curr_ty;

		/// <summary>
		/// Written with write_long and read with read_long, so the full long range is carried.
		/// </summary>
		public long value;

		public int ticket_no;

		/// <summary>
		/// Sets the same packet type value as the other constructors here.
		/// </summary>
		public _s_balance()
		{
			_pk_type = (_e_packet_type)5;
		}

		public bool MatchesBalanceNoTicket(ref _s_balance _rh, bool _cp = false)
		{
			if (_rh == null)
			{
				return false;
			}
			if (curr_ty != _rh.curr_ty)
			{
				return false;
			}
			if (value != _rh.value)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Null is not a match; the result is true only when curr_ty, value and ticket_no are all
		/// equal.
		/// </summary>
		public bool MatchesBalanceAll(ref _s_balance _rh, bool _cp = false)
		{
			if (_rh == null)
			{
				return false;
			}
			if (curr_ty != _rh.curr_ty)
			{
				return false;
			}
			if (value != _rh.value)
			{
				return false;
			}
			if (ticket_no != _rh.ticket_no)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Behaves the same as MatchesBalanceAll for every input.
		/// </summary>
		public bool MatchesBalanceAllAlt(ref _s_balance _rh, bool _cp = false)
		{
			if (_rh == null)
			{
				return false;
			}
			if (curr_ty != _rh.curr_ty)
			{
				return false;
			}
			if (value != _rh.value)
			{
				return false;
			}
			if (ticket_no != _rh.ticket_no)
			{
				return false;
			}
			return true;
		}

		public bool DiffersBalanceAll(ref _s_balance _rh, bool _cp = false)
		{
			if (_rh == null)
			{
				return true;
			}
			if (curr_ty != _rh.curr_ty)
			{
				return true;
			}
			if (value != _rh.value)
			{
				return false;
			}
			if (ticket_no != _rh.ticket_no)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Null counts as different. The result is true when curr_ty or value differs, and
		/// ticket_no is ignored, so records that differ only in ticket_no return false.
		/// </summary>
		public bool DiffersBalanceCurrencyValue(ref _s_balance _rh, bool _cp = false)
		{
			if (_rh == null)
			{
				return true;
			}
			if (curr_ty != _rh.curr_ty)
			{
				return true;
			}
			if (value != _rh.value)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Writes curr_ty as one byte, then value as a long, then ticket_no as an int; ReadContent
		/// must read the same three types in the same order. It stops with false at the first
		/// failed helper.
		/// </summary>
		public override bool WriteContent(ArrayList __stream)
		{
			if (!write_byte(__stream, (byte)curr_ty))
			{
				return false;
			}
			if (!write_long(__stream, value))
			{
				return false;
			}
			if (!write_int(__stream, ticket_no))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Reads curr_ty, value and ticket_no in WriteContent's order; read_byte fills the ItemKind
		/// field directly, mirroring the byte cast on the write side. It ends with the check that
		/// __offset has not passed the buffer length.
		/// </summary>
		public override bool ReadContent(byte[] __stream, ref int __offset)
		{
			if (!read_byte(ref curr_ty, __stream, ref __offset))
			{
				return false;
			}
			if (!read_long(ref value, __stream, ref __offset))
			{
				return false;
			}
			if (!read_int(ref ticket_no, __stream, ref __offset))
			{
				return false;
			}
			if (__stream.Length >= __offset)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Checks the same three fields for equality as MatchesBalanceAll, but here a null argument
		/// counts as a match.
		/// </summary>
		public bool MatchesBalanceExact(ref _s_balance _rh, bool _cp = false)
		{
			if (_rh == null)
			{
				return true;
			}
			if (curr_ty != _rh.curr_ty)
			{
				return false;
			}
			if (value != _rh.value)
			{
				return false;
			}
			if (ticket_no != _rh.ticket_no)
			{
				return false;
			}
			return true;
		}

		public bool MatchesBalanceCurrencyValue(ref _s_balance _rh, bool _cp = false)
		{
			if (_rh == null)
			{
				return true;
			}
			if (curr_ty != _rh.curr_ty)
			{
				return false;
			}
			if (value != _rh.value)
			{
				return false;
			}
			return false;
		}

		public bool DiffersBalanceValueOnly(ref _s_balance _rh, bool _cp = false)
		{
			if (_rh == null)
			{
				return true;
			}
			if (curr_ty != _rh.curr_ty)
			{
				return false;
			}
			if (value != _rh.value)
			{
				return true;
			}
			if (ticket_no != _rh.ticket_no)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Null is no difference. It is true only when curr_ty and value are equal and ticket_no
		/// differs: the same currency and a value of 100 with tickets 1 and 2 gives true.
		/// </summary>
		public bool DiffersBalanceTicket(ref _s_balance _rh, bool _cp = false)
		{
			if (_rh == null)
			{
				return false;
			}
			if (curr_ty != _rh.curr_ty)
			{
				return false;
			}
			if (value != _rh.value)
			{
				return false;
			}
			if (ticket_no != _rh.ticket_no)
			{
				return true;
			}
			return false;
		}

		public bool DiffersBalanceCurrency(ref _s_balance _rh, bool _cp = false)
		{
			if (_rh == null)
			{
				return false;
			}
			if (curr_ty != _rh.curr_ty)
			{
				return true;
			}
			if (value != _rh.value)
			{
				return false;
			}
			if (ticket_no != _rh.ticket_no)
			{
				return true;
			}
			return false;
		}

		public bool DiffersBalanceValue(ref _s_balance _rh, bool _cp = false)
		{
			if (_rh == null)
			{
				return false;
			}
			if (curr_ty != _rh.curr_ty)
			{
				return true;
			}
			if (value != _rh.value)
			{
				return false;
			}
			if (ticket_no != _rh.ticket_no)
			{
				return true;
			}
			return false;
		}

		public bool MatchesBalanceCurrencyOnly(ref _s_balance _rh, bool _cp = false)
		{
			if (_rh == null)
			{
				return false;
			}
			if (curr_ty != _rh.curr_ty)
			{
				return true;
			}
			if (value != _rh.value)
			{
				return false;
			}
			if (ticket_no != _rh.ticket_no)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Gives the same result as DiffersBalanceCurrencyValue for every input.
		/// </summary>
		public bool DiffersBalanceCurrencyValueAlt(ref _s_balance _rh, bool _cp = false)
		{
			if (_rh == null)
			{
				return true;
			}
			if (curr_ty != _rh.curr_ty)
			{
				return true;
			}
			if (value != _rh.value)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Null counts as different. With an equal curr_ty, it is true when value or ticket_no
		/// differs; a differing curr_ty alone returns false.
		/// </summary>
		public bool DiffersBalanceValueTicket(ref _s_balance _rh, bool _cp = false)
		{
			if (_rh == null)
			{
				return true;
			}
			if (curr_ty != _rh.curr_ty)
			{
				return false;
			}
			if (value != _rh.value)
			{
				return true;
			}
			if (ticket_no != _rh.ticket_no)
			{
				return true;
			}
			return false;
		}

		public bool MatchesBalanceCurrencyTicket(ref _s_balance _rh, bool _cp = false)
		{
			if (_rh == null)
			{
				return true;
			}
			if (curr_ty != _rh.curr_ty)
			{
				return true;
			}
			if (value != _rh.value)
			{
				return false;
			}
			return true;
		}

		public bool DiffersBalanceCurrencyTicket(ref _s_balance _rh, bool _cp = false)
		{
			if (_rh == null)
			{
				return true;
			}
			if (curr_ty != _rh.curr_ty)
			{
				return false;
			}
			if (value != _rh.value)
			{
				return true;
			}
			return true;
		}

		public bool MatchesBalanceNoValue(ref _s_balance _rh, bool _cp = false)
		{
			if (_rh == null)
			{
				return true;
			}
			if (curr_ty != _rh.curr_ty)
			{
				return false;
			}
			if (value != _rh.value)
			{
				return true;
			}
			if (ticket_no != _rh.ticket_no)
			{
				return false;
			}
			return true;
		}

		public bool DiffersBalanceCurrencyPair(ref _s_balance _rh, bool _cp = false)
		{
			if (_rh == null)
			{
				return false;
			}
			if (curr_ty != _rh.curr_ty)
			{
				return true;
			}
			if (value != _rh.value)
			{
				return false;
			}
			return true;
		}
	}

	[Serializable]
	public partial class _s_balance_update : pk_encoder
	{
		[Serializable]
		public partial class Update_Data : pk_encoder
		{
			/// <summary>
			/// Read as a single byte through read_byte, like curr_ty in _s_balance.
			/// </summary>
			public ItemKind currencyTy;

			public long balance;

			public int seq_no;

			public bool MatchesUpdateCurrencyBalance(ref Update_Data _rh, bool _cp = false)
			{
				if (_rh == null)
				{
					return true;
				}
				if (currencyTy != _rh.currencyTy)
				{
					return true;
				}
				if (balance != _rh.balance)
				{
					return false;
				}
				if (seq_no != _rh.seq_no)
				{
					return true;
				}
				return false;
			}

			/// <summary>
			/// Null is not a match; the result is true only when currencyTy, balance and seq_no all
			/// agree.
			/// </summary>
			public bool MatchesUpdateStrict(ref Update_Data _rh, bool _cp = false)
			{
				if (_rh == null)
				{
					return false;
				}
				if (currencyTy != _rh.currencyTy)
				{
					return false;
				}
				if (balance != _rh.balance)
				{
					return false;
				}
				if (seq_no != _rh.seq_no)
				{
					return false;
				}
				return true;
			}

			/// <summary>
			/// Works like MatchesUpdateStrict but ignores seq_no, so two updates with the same
			/// currency and balance and seq_no values of 7 and 8 match.
			/// </summary>
			public bool MatchesUpdateNoSeq(ref Update_Data _rh, bool _cp = false)
			{
				if (_rh == null)
				{
					return false;
				}
				if (currencyTy != _rh.currencyTy)
				{
					return false;
				}
				if (balance != _rh.balance)
				{
					return false;
				}
				return true;
			}

			public bool MatchesUpdateSeqOnly(ref Update_Data _rh, bool _cp = false)
			{
				if (_rh == null)
				{
					return false;
				}
				if (currencyTy != _rh.currencyTy)
				{
					return false;
				}
				if (balance != _rh.balance)
				{
					return false;
				}
				if (seq_no != _rh.seq_no)
				{
					return true;
				}
				return false;
			}

			/// <summary>
			/// Null is no difference. It is true as soon as any of the three fields differs, which
			/// is the negation of MatchesUpdateStrict for every non-null argument.
			/// </summary>
			public bool DiffersUpdateAll(ref Update_Data _rh, bool _cp = false)
			{
				if (_rh == null)
				{
					return false;
				}
				if (currencyTy != _rh.currencyTy)
				{
					return true;
				}
				if (balance != _rh.balance)
				{
					return true;
				}
				if (seq_no != _rh.seq_no)
				{
					return true;
				}
				return false;
			}

			/// <summary>
			/// Reads currencyTy as a byte, balance as a long and seq_no as an int, in that order,
			/// each at the shared offset. It ends with the same end-of-buffer check as the other
			/// readers.
			/// </summary>
			public override bool ReadContent(byte[] __stream, ref int __offset)
			{
				if (!read_byte(ref currencyTy, __stream, ref __offset))
				{
					return false;
				}
				if (!read_long(ref balance, __stream, ref __offset))
				{
					return false;
				}
				if (!read_int(ref seq_no, __stream, ref __offset))
				{
					return false;
				}
				if (__stream.Length >= __offset)
				{
					return true;
				}
				return false;
			}
		}

		/// <summary>
		/// Written first and read first, as an int, ahead of the list.
		/// </summary>
		public int club_no;

		/// <summary>
		/// Created empty by the constructor, so WriteContent can run on a new instance without a
		/// list being assigned first.
		/// </summary>
		public List<Update_Data> balanceUpdataList;

		/// <summary>
		/// Writes club_no and then the list through write_list; ReadContent reads them back in that
		/// same order.
		/// </summary>
		public override bool WriteContent(ArrayList __stream)
		{
			if (!write_int(__stream, club_no))
			{
				return false;
			}
			if (!write_list(__stream, balanceUpdataList))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Null is no difference; the result is true only when club_no differs. Neither this method
		/// nor any other comparison in the class looks at balanceUpdataList.
		/// </summary>
		public bool DiffersClub(ref _s_balance_update _rh, bool _cp = false)
		{
			if (_rh == null)
			{
				return false;
			}
			if (club_no != _rh.club_no)
			{
				return true;
			}
			return false;
		}

		public bool DiffersClubLoose(ref _s_balance_update _rh, bool _cp = false)
		{
			if (_rh == null)
			{
				return false;
			}
			if (club_no != _rh.club_no)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Works like DiffersClub, except that a null argument counts as different.
		/// </summary>
		public bool DiffersClubStrict(ref _s_balance_update _rh, bool _cp = false)
		{
			if (_rh == null)
			{
				return true;
			}
			if (club_no != _rh.club_no)
			{
				return true;
			}
			return false;
		}

		public bool MatchesClubNoop(ref _s_balance_update _rh, bool _cp = false)
		{
			if (_rh == null)
			{
				return false;
			}
			return false;
		}

		public _s_balance_update()
		{
			// Uses the same packet type value as the other constructors in this file.
			_pk_type = (_e_packet_type)5;
			// Creating the list here gives write_list a non-null list to serialize even when no
			// updates were added.
			balanceUpdataList = new List<Update_Data>();
		}

		public bool MatchesClubAny(ref _s_balance_update _rh, bool _cp = false)
		{
			if (_rh == null)
			{
				return true;
			}
			return true;
		}

		public bool MatchesClubNone(ref _s_balance_update _rh, bool _cp = false)
		{
			if (_rh == null)
			{
				return false;
			}
			return false;
		}

		/// <summary>
		/// Null counts as a match. Otherwise the result is true only when club_no is equal,
		/// whatever the two update lists hold.
		/// </summary>
		public bool MatchesClubExact(ref _s_balance_update _rh, bool _cp = false)
		{
			if (_rh == null)
			{
				return true;
			}
			if (club_no != _rh.club_no)
			{
				return false;
			}
			return true;
		}

		public bool MatchesClubNoneAlt(ref _s_balance_update _rh, bool _cp = false)
		{
			if (_rh == null)
			{
				return false;
			}
			return false;
		}

		/// <summary>
		/// Works like MatchesClubExact, but a null argument is not a match.
		/// </summary>
		public bool MatchesClubStrict(ref _s_balance_update _rh, bool _cp = false)
		{
			if (_rh == null)
			{
				return false;
			}
			if (club_no != _rh.club_no)
			{
				return false;
			}
			return true;
		}

		public bool MatchesClubAll(ref _s_balance_update _rh, bool _cp = false)
		{
			if (_rh == null)
			{
				return true;
			}
			return false;
		}

		public bool MatchesClubAnyAlt(ref _s_balance_update _rh, bool _cp = false)
		{
			if (_rh == null)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Gives the same result as MatchesClubExact for every input.
		/// </summary>
		public bool MatchesClubExactAlt(ref _s_balance_update _rh, bool _cp = false)
		{
			if (_rh == null)
			{
				return true;
			}
			if (club_no != _rh.club_no)
			{
				return false;
			}
			return true;
		}

		public bool MatchesClubAnyTwo(ref _s_balance_update _rh, bool _cp = false)
		{
			if (_rh == null)
			{
				return false;
			}
			return true;
		}

		public bool MatchesClubNone2(ref _s_balance_update _rh, bool _cp = false)
		{
			if (_rh == null)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Gives the same result as MatchesClubExact for every input.
		/// </summary>
		public bool MatchesClubExact2(ref _s_balance_update _rh, bool _cp = false)
		{
			if (_rh == null)
			{
				return true;
			}
			if (club_no != _rh.club_no)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Reads club_no and then fills balanceUpdataList through read_list at the shared offset.
		/// The record is rejected if either read fails or the offset ends beyond the buffer.
		/// </summary>
		public override bool ReadContent(byte[] __stream, ref int __offset)
		{
			if (!read_int(ref club_no, __stream, ref __offset))
			{
				return false;
			}
			if (!read_list(ref balanceUpdataList, __stream, ref __offset))
			{
				return false;
			}
			if (__stream.Length >= __offset)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// This method and MatchesClubSimple2 and MatchesClubSimple3 below all give the same result
		/// as MatchesClubExact: null matches, and otherwise club_no must be equal.
		/// </summary>
		public bool MatchesClubSimple(ref _s_balance_update _rh, bool _cp = false)
		{
			if (_rh == null)
			{
				return true;
			}
			if (club_no != _rh.club_no)
			{
				return false;
			}
			return true;
		}

		public bool MatchesClubSimple2(ref _s_balance_update _rh, bool _cp = false)
		{
			if (_rh == null)
			{
				return true;
			}
			if (club_no != _rh.club_no)
			{
				return false;
			}
			return true;
		}

		public bool MatchesClubAny3(ref _s_balance_update _rh, bool _cp = false)
		{
			if (_rh == null)
			{
				return true;
			}
			return true;
		}

		public bool MatchesClubSimple3(ref _s_balance_update _rh, bool _cp = false)
		{
			if (_rh == null)
			{
				return true;
			}
			if (club_no != _rh.club_no)
			{
				return false;
			}
			return true;
		}
	}
}
