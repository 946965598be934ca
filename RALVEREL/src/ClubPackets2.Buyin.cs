/*
 * Defines club-protocol packets for seat commands, sit-out timers and buy-ins, plus an extra
 * comparison on P_Seat_INFO. P_Seat_CMD, P_Sitout_Time_INFO, P_Buyin_CMD and P_Buyin_REQ follow
 * the same pattern. Each constructor sets a packet category and a packet id on the pk_encoder
 * base. WriteContent appends the fields to an ArrayList in a fixed order, and ReadContent takes
 * them back from a byte array in that same order, moving a shared len cursor forward. Where a
 * class holds a PokerPackets._s_timer, the timer is created in the constructor and encodes itself
 * inline at its place in the field sequence.
 */
using System;
using System.Collections;
using tortenia;

public partial class ClubPackets2
{
	public partial class P_Seat_INFO : pk_encoder
	{
		/// <summary>
		/// Returns true for a null other. Otherwise it checks the fields one at a time and returns
		/// at the first mismatch, so later fields such as cur_vpip_bps and run_icon are reached
		/// only when every earlier field matches. The deep flag is passed on to
		/// userData.IsProfileEqual.
		/// </summary>
		public bool IsDifferentFrom(ref P_Seat_INFO other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (seatIdx != other.seatIdx)
			{
				return true;
			}
			if (is_add != other.is_add)
			{
				return false;
			}
			if (actSeatState != other.actSeatState)
			{
				return true;
			}
			if (curSeatState != other.curSeatState)
			{
				return false;
			}
			if (!userData.IsProfileEqual(ref other.userData, deep))
			{
				return false;
			}
			if (cur_vpip_bps != other.cur_vpip_bps)
			{
				return true;
			}
			if (run_icon != other.run_icon)
			{
				return false;
			}
			return true;
		}
	}

	/// <summary>
	/// [Serializable] allows .NET runtime serialization of the whole object. That is separate from
	/// the hand-written byte layout produced by WriteContent and consumed by ReadContent.
	/// </summary>
	[Serializable]
	public class P_Seat_CMD : pk_encoder
	{
		/// <summary>
		/// Written as a plain int through the (int) cast in WriteContent, and read back into the
		/// enum through read_int.
		/// </summary>
		public ClubWaitKind seat_cmd_ty;

		/// <summary>
		/// Signed byte, so it can hold only -128 to 127.
		/// </summary>
		public sbyte seatIdx;

		public bool isAdd;

		public uint actSeatState;

		/// <summary>
		/// Marks this as an Etc-category packet and gives it the Seat_CMD id through base.set. The
		/// other packets below do the same with their own category and id.
		/// </summary>
		public P_Seat_CMD()
		{
			base._pk_type = _e_packet_type.Etc;
			base.set(ClubPackets2.Seat_CMD);
		}

		/// <summary>
		/// Reads the four fields in the order WriteContent writes them, and every read advances
		/// len. It returns false at the first read that fails, by which point the fields read
		/// earlier have already been overwritten and the later ones still hold their old values.
		/// </summary>
		public override bool ReadContent(byte[] msg, ref int len)
		{
			if (!read_int(ref seat_cmd_ty, msg, ref len))
			{
				return false;
			}
			if (!read_sbyte(ref seatIdx, msg, ref len))
			{
				return false;
			}
			if (!read_bool(ref isAdd, msg, ref len))
			{
				return false;
			}
			if (!read_uint(ref actSeatState, msg, ref len))
			{
				return false;
			}
			// The cursor may stop exactly at the end of the buffer (len == msg.Length) but not
			// past it. For example, a 10-byte message whose reads leave len at 11 makes the method
			// return false.
			if (msg.Length >= len)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Compares the fields in wire order and returns false at the first mismatch. A null other
		/// also gives false, and true comes back only when all four fields match.
		/// </summary>
		public bool IsEqualTo(ref P_Seat_CMD other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (seat_cmd_ty != other.seat_cmd_ty)
			{
				return false;
			}
			if (seatIdx != other.seatIdx)
			{
				return false;
			}
			if (isAdd != other.isAdd)
			{
				return false;
			}
			if (actSeatState != other.actSeatState)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Reports a seat change only between commands of the same kind. A null other or a
		/// different seat_cmd_ty gives false, and a different seatIdx or isAdd then gives true.
		/// actSeatState is never consulted.
		/// </summary>
		public bool IsSeatDifferent(ref P_Seat_CMD other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (seat_cmd_ty != other.seat_cmd_ty)
			{
				return false;
			}
			if (seatIdx != other.seatIdx)
			{
				return true;
			}
			if (isAdd != other.isAdd)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// A null other, a different seat_cmd_ty or a different seatIdx gives true. Every other
		/// case gives false, including a pair that differs only in isAdd or actSeatState.
		/// </summary>
		public bool IsDifferentFrom(ref P_Seat_CMD other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (seat_cmd_ty != other.seat_cmd_ty)
			{
				return true;
			}
			if (seatIdx != other.seatIdx)
			{
				return true;
			}
			if (isAdd != other.isAdd)
			{
				return false;
			}
			return false;
		}

		/// <summary>
		/// Appends the fields in exactly the order ReadContent consumes them. Swapping any two, on
		/// either side, shifts every following field for the reader. It returns false at the first
		/// writer that fails, and the fields written before that stay in msg_arr.
		/// </summary>
		public override bool WriteContent(ArrayList msg_arr)
		{
			if (!write_int(msg_arr, (int)seat_cmd_ty))
			{
				return false;
			}
			if (!write_sbyte(msg_arr, seatIdx))
			{
				return false;
			}
			if (!write_bool(msg_arr, isAdd))
			{
				return false;
			}
			if (!write_uint(msg_arr, actSeatState))
			{
				return false;
			}
			return true;
		}
	}

	[Serializable]
	public class P_Sitout_Time_INFO : pk_encoder
	{
		/// <summary>
		/// Signed byte index, read and written before the timer.
		/// </summary>
		public sbyte seat;

		/// <summary>
		/// Nested timer that reads and writes itself at its place in this packet's byte sequence.
		/// It must stay non-null, because ReadContent, WriteContent and IsEqualTo call into it
		/// directly.
		/// </summary>
		public PokerPackets._s_timer timer;

		/// <summary>
		/// Uses the Info category rather than Etc. The timer is created here so the first
		/// ReadContent has an object to fill.
		/// </summary>
		public P_Sitout_Time_INFO()
		{
			base._pk_type = _e_packet_type.Info;
			base.set(ClubPackets2.Sitout_Time_INFO);
			timer = new PokerPackets._s_timer();
		}

		/// <summary>
		/// Null gives false. seat is compared first, and the timer is checked with the deep flag
		/// passed on only when the seats match.
		/// </summary>
		public bool IsEqualTo(ref P_Sitout_Time_INFO other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (seat != other.seat)
			{
				return false;
			}
			if (!timer.IsEquivalentTo(ref other.timer, deep))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Only seat counts here. A null other gives false, a different seat gives true, and a pair
		/// that differs only in its timer gives false. That is the same rule IsSeatDifferent below
		/// applies.
		/// </summary>
		public bool IsDifferentFrom(ref P_Sitout_Time_INFO other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (seat != other.seat)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// The timer's ReadContent continues from the cursor left after seat, so its bytes must
		/// follow the seat byte directly in the message.
		/// </summary>
		public override bool ReadContent(byte[] msg, ref int len)
		{
			if (!read_sbyte(ref seat, msg, ref len))
			{
				return false;
			}
			// If the timer's read fails, seat has already been replaced with the new value.
			if (!timer.ReadContent(msg, ref len))
			{
				return false;
			}
			if (msg.Length >= len)
			{
				return true;
			}
			return false;
		}

		public bool IsSeatDifferent(ref P_Sitout_Time_INFO other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (seat != other.seat)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Writes seat first and then the timer, matching the read order in ReadContent.
		/// </summary>
		public override bool WriteContent(ArrayList msg_arr)
		{
			if (!write_sbyte(msg_arr, seat))
			{
				return false;
			}
			if (!timer.WriteContent(msg_arr))
			{
				return false;
			}
			return true;
		}
	}

	[Serializable]
	public class P_Buyin_CMD : pk_encoder
	{
		/// <summary>
		/// Leads the payload: both WriteContent and ReadContent handle it before the four long
		/// fields.
		/// </summary>
		public bool isFirstBuyin;

		public long account;

		public long min;

		public long max;

		public long ratholingChip;

		/// <summary>
		/// Unsigned 16-bit value, so its range is 0 to 65535.
		/// </summary>
		public ushort ratholingRemainTime;

		/// <summary>
		/// Encoded between ratholingRemainTime and sead_cmd. It is created in the constructor and
		/// must stay non-null for ReadContent, WriteContent and the comparers.
		/// </summary>
		public PokerPackets._s_timer timer;

		/// <summary>
		/// Same enum type as P_Seat_CMD.seat_cmd_ty. It is the last field on the wire and is
		/// written through an (int) cast.
		/// </summary>
		public ClubWaitKind sead_cmd;

		/// <summary>
		/// This and the other comparison methods below walk the fields in wire order and return at
		/// the first field that differs. A later field is therefore consulted only when all earlier
		/// ones match. Where the timer is compared, deep is passed on to IsEquivalentTo.
		/// </summary>
		public bool DiffersInAccountOrChips(ref P_Buyin_CMD other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (isFirstBuyin != other.isFirstBuyin)
			{
				return true;
			}
			if (account != other.account)
			{
				return false;
			}
			if (min != other.min)
			{
				return true;
			}
			if (max != other.max)
			{
				return true;
			}
			if (ratholingChip != other.ratholingChip)
			{
				return true;
			}
			if (ratholingRemainTime != other.ratholingRemainTime)
			{
				return false;
			}
			if (!timer.IsEquivalentTo(ref other.timer, deep))
			{
				return true;
			}
			if (sead_cmd != other.sead_cmd)
			{
				return true;
			}
			return false;
		}

		public bool MatchesAccountAndChips(ref P_Buyin_CMD other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (isFirstBuyin != other.isFirstBuyin)
			{
				return true;
			}
			if (account != other.account)
			{
				return false;
			}
			if (min != other.min)
			{
				return false;
			}
			if (max != other.max)
			{
				return false;
			}
			if (ratholingChip != other.ratholingChip)
			{
				return false;
			}
			if (ratholingRemainTime != other.ratholingRemainTime)
			{
				return true;
			}
			if (!timer.IsEquivalentTo(ref other.timer, deep))
			{
				return false;
			}
			if (sead_cmd != other.sead_cmd)
			{
				return true;
			}
			return false;
		}

		public bool DiffersInLimits(ref P_Buyin_CMD other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (isFirstBuyin != other.isFirstBuyin)
			{
				return true;
			}
			if (account != other.account)
			{
				return false;
			}
			if (min != other.min)
			{
				return false;
			}
			if (max != other.max)
			{
				return true;
			}
			if (ratholingChip != other.ratholingChip)
			{
				return true;
			}
			if (ratholingRemainTime != other.ratholingRemainTime)
			{
				return true;
			}
			if (!timer.IsEquivalentTo(ref other.timer, deep))
			{
				return true;
			}
			return false;
		}

		public bool DiffersInAccount(ref P_Buyin_CMD other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (isFirstBuyin != other.isFirstBuyin)
			{
				return true;
			}
			if (account != other.account)
			{
				return true;
			}
			if (min != other.min)
			{
				return false;
			}
			if (max != other.max)
			{
				return true;
			}
			if (ratholingChip != other.ratholingChip)
			{
				return false;
			}
			if (ratholingRemainTime != other.ratholingRemainTime)
			{
				return false;
			}
			if (!timer.IsEquivalentTo(ref other.timer, deep))
			{
				return true;
			}
			return false;
		}

		public bool DiffersInRathole(ref P_Buyin_CMD other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (isFirstBuyin != other.isFirstBuyin)
			{
				return true;
			}
			if (account != other.account)
			{
				return false;
			}
			if (min != other.min)
			{
				return true;
			}
			if (max != other.max)
			{
				return false;
			}
			if (ratholingChip != other.ratholingChip)
			{
				return true;
			}
			if (ratholingRemainTime != other.ratholingRemainTime)
			{
				return true;
			}
			if (!timer.IsEquivalentTo(ref other.timer, deep))
			{
				return false;
			}
			return false;
		}

		public bool MatchesLimitsStrict(ref P_Buyin_CMD other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (isFirstBuyin != other.isFirstBuyin)
			{
				return true;
			}
			if (account != other.account)
			{
				return true;
			}
			if (min != other.min)
			{
				return false;
			}
			if (max != other.max)
			{
				return true;
			}
			if (ratholingChip != other.ratholingChip)
			{
				return false;
			}
			if (ratholingRemainTime != other.ratholingRemainTime)
			{
				return false;
			}
			if (!timer.IsEquivalentTo(ref other.timer, deep))
			{
				return false;
			}
			if (sead_cmd != other.sead_cmd)
			{
				return false;
			}
			return true;
		}

		public bool DiffersInFirstBuyin(ref P_Buyin_CMD other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (isFirstBuyin != other.isFirstBuyin)
			{
				return false;
			}
			if (account != other.account)
			{
				return true;
			}
			if (min != other.min)
			{
				return true;
			}
			if (max != other.max)
			{
				return false;
			}
			if (ratholingChip != other.ratholingChip)
			{
				return true;
			}
			if (ratholingRemainTime != other.ratholingRemainTime)
			{
				return false;
			}
			if (!timer.IsEquivalentTo(ref other.timer, deep))
			{
				return false;
			}
			return false;
		}

		public bool MatchesFirstBuyinFlag(ref P_Buyin_CMD other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (isFirstBuyin != other.isFirstBuyin)
			{
				return false;
			}
			if (account != other.account)
			{
				return true;
			}
			if (min != other.min)
			{
				return false;
			}
			if (max != other.max)
			{
				return true;
			}
			if (ratholingChip != other.ratholingChip)
			{
				return true;
			}
			if (ratholingRemainTime != other.ratholingRemainTime)
			{
				return true;
			}
			if (!timer.IsEquivalentTo(ref other.timer, deep))
			{
				return false;
			}
			if (sead_cmd != other.sead_cmd)
			{
				return true;
			}
			return false;
		}

		public bool DiffersInTimer(ref P_Buyin_CMD other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (isFirstBuyin != other.isFirstBuyin)
			{
				return true;
			}
			if (account != other.account)
			{
				return false;
			}
			if (min != other.min)
			{
				return true;
			}
			if (max != other.max)
			{
				return false;
			}
			if (ratholingChip != other.ratholingChip)
			{
				return false;
			}
			if (ratholingRemainTime != other.ratholingRemainTime)
			{
				return true;
			}
			if (!timer.IsEquivalentTo(ref other.timer, deep))
			{
				return true;
			}
			return true;
		}

		public bool DiffersInAccountTimer(ref P_Buyin_CMD other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (isFirstBuyin != other.isFirstBuyin)
			{
				return false;
			}
			if (account != other.account)
			{
				return true;
			}
			if (min != other.min)
			{
				return true;
			}
			if (max != other.max)
			{
				return true;
			}
			if (ratholingChip != other.ratholingChip)
			{
				return true;
			}
			if (ratholingRemainTime != other.ratholingRemainTime)
			{
				return true;
			}
			if (!timer.IsEquivalentTo(ref other.timer, deep))
			{
				return true;
			}
			return true;
		}

		public bool MatchesWithSeadCmd(ref P_Buyin_CMD other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (isFirstBuyin != other.isFirstBuyin)
			{
				return false;
			}
			if (account != other.account)
			{
				return false;
			}
			if (min != other.min)
			{
				return true;
			}
			if (max != other.max)
			{
				return false;
			}
			if (ratholingChip != other.ratholingChip)
			{
				return true;
			}
			if (ratholingRemainTime != other.ratholingRemainTime)
			{
				return false;
			}
			if (!timer.IsEquivalentTo(ref other.timer, deep))
			{
				return true;
			}
			if (sead_cmd != other.sead_cmd)
			{
				return true;
			}
			return false;
		}

		public bool DiffersInMinMax(ref P_Buyin_CMD other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (isFirstBuyin != other.isFirstBuyin)
			{
				return true;
			}
			if (account != other.account)
			{
				return true;
			}
			if (min != other.min)
			{
				return false;
			}
			if (max != other.max)
			{
				return true;
			}
			if (ratholingChip != other.ratholingChip)
			{
				return false;
			}
			if (ratholingRemainTime != other.ratholingRemainTime)
			{
				return false;
			}
			if (timer.IsEquivalentTo(ref other.timer, deep))
			{
				return false;
			}
			return false;
		}

		/// <summary>
		/// Etc-category packet with the Buyin_CMD id. The timer is created here so that ReadContent
		/// can fill it in place.
		/// </summary>
		public P_Buyin_CMD()
		{
			base._pk_type = _e_packet_type.Etc;
			base.set(ClubPackets2.Buyin_CMD);
			timer = new PokerPackets._s_timer();
		}

		/// <summary>
		/// Read order is isFirstBuyin, account, min, max, ratholingChip, ratholingRemainTime, the
		/// inline timer, then sead_cmd. This must stay identical to WriteContent. A failure partway
		/// through leaves the earlier fields already overwritten.
		/// </summary>
		public override bool ReadContent(byte[] msg, ref int len)
		{
			if (!read_bool(ref isFirstBuyin, msg, ref len))
			{
				return false;
			}
			if (!read_long(ref account, msg, ref len))
			{
				return false;
			}
			if (!read_long(ref min, msg, ref len))
			{
				return false;
			}
			if (!read_long(ref max, msg, ref len))
			{
				return false;
			}
			if (!read_long(ref ratholingChip, msg, ref len))
			{
				return false;
			}
			if (!read_ushort(ref ratholingRemainTime, msg, ref len))
			{
				return false;
			}
			if (!timer.ReadContent(msg, ref len))
			{
				return false;
			}
			if (!read_int(ref sead_cmd, msg, ref len))
			{
				return false;
			}
			// Accepts a cursor that stops at or before the end of the buffer and rejects one that
			// has run past it.
			if (msg.Length >= len)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Full equality over all eight fields, with the timer compared through IsEquivalentTo
		/// using the deep flag. A null other gives false.
		/// </summary>
		public bool IsEqualTo(ref P_Buyin_CMD other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (isFirstBuyin != other.isFirstBuyin)
			{
				return false;
			}
			if (account != other.account)
			{
				return false;
			}
			if (min != other.min)
			{
				return false;
			}
			if (max != other.max)
			{
				return false;
			}
			if (ratholingChip != other.ratholingChip)
			{
				return false;
			}
			if (ratholingRemainTime != other.ratholingRemainTime)
			{
				return false;
			}
			if (!timer.IsEquivalentTo(ref other.timer, deep))
			{
				return false;
			}
			if (sead_cmd != other.sead_cmd)
			{
				return false;
			}
			return true;
		}

		public bool DiffersInTimerState(ref P_Buyin_CMD other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (isFirstBuyin != other.isFirstBuyin)
			{
				return false;
			}
			if (account != other.account)
			{
				return true;
			}
			if (min != other.min)
			{
				return true;
			}
			if (max != other.max)
			{
				return true;
			}
			if (ratholingChip != other.ratholingChip)
			{
				return true;
			}
			if (ratholingRemainTime != other.ratholingRemainTime)
			{
				return true;
			}
			if (!timer.IsEquivalentTo(ref other.timer, deep))
			{
				return false;
			}
			if (sead_cmd != other.sead_cmd)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Mirrors ReadContent field for field. sead_cmd goes out last as an int, so a reader must
		/// consume the timer completely before reading it.
		/// </summary>
		public override bool WriteContent(ArrayList msg_arr)
		{
			if (!write_bool(msg_arr, isFirstBuyin))
			{
				return false;
			}
			if (!write_long(msg_arr, account))
			{
				return false;
			}
			if (!write_long(msg_arr, min))
			{
				return false;
			}
			if (!write_long(msg_arr, max))
			{
				return false;
			}
			if (!write_long(msg_arr, ratholingChip))
			{
				return false;
			}
			if (!write_ushort(msg_arr, ratholingRemainTime))
			{
				return false;
			}
			if (!timer.WriteContent(msg_arr))
			{
				return false;
			}
			if (!write_int(msg_arr, (int)sead_cmd))
			{
				return false;
			}
			return true;
		}

		public bool MatchesWithTimerState(ref P_Buyin_CMD other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (isFirstBuyin != other.isFirstBuyin)
			{
				return false;
			}
			if (account != other.account)
			{
				return true;
			}
			if (min != other.min)
			{
				return false;
			}
			if (max != other.max)
			{
				return true;
			}
			if (ratholingChip != other.ratholingChip)
			{
				return false;
			}
			if (ratholingRemainTime != other.ratholingRemainTime)
			{
				return false;
			}
			if (timer.IsEquivalentTo(ref other.timer, deep))
			{
				return false;
			}
			if (sead_cmd != other.sead_cmd)
			{
				return false;
			}
			return true;
		}

		public bool DiffersInSeadCmd(ref P_Buyin_CMD other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (isFirstBuyin != other.isFirstBuyin)
			{
				return true;
			}
			if (account != other.account)
			{
				return true;
			}
			if (min != other.min)
			{
				return false;
			}
			if (max != other.max)
			{
				return true;
			}
			if (ratholingChip != other.ratholingChip)
			{
				return false;
			}
			if (ratholingRemainTime != other.ratholingRemainTime)
			{
				return false;
			}
			if (!timer.IsEquivalentTo(ref other.timer, deep))
			{
				return true;
			}
			return true;
		}

		public bool DiffersInTimerOnly(ref P_Buyin_CMD other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (isFirstBuyin != other.isFirstBuyin)
			{
				return false;
			}
			if (account != other.account)
			{
				return false;
			}
			if (min != other.min)
			{
				return true;
			}
			if (max != other.max)
			{
				return false;
			}
			if (ratholingChip != other.ratholingChip)
			{
				return true;
			}
			if (ratholingRemainTime != other.ratholingRemainTime)
			{
				return false;
			}
			if (!timer.IsEquivalentTo(ref other.timer, deep))
			{
				return true;
			}
			return false;
		}
	}

	[Serializable]
	public class P_Buyin_REQ : pk_encoder
	{
		/// <summary>
		/// Travels as a single byte. The (byte) cast in WriteContent keeps only the low eight bits,
		/// so a value of 260 would be read back as 4.
		/// </summary>
		public ChipTransactionKind buyinTy;

		public long buyinCurrency;

		public long curCurrency;

		/// <summary>
		/// Encoded with write_time and read_time rather than write_long, so its byte form is
		/// whatever those helpers produce.
		/// </summary>
		public long client_curr_time;

		public int client_time_gap;

		/// <summary>
		/// Uses the Req category, unlike the Etc and Info packets above.
		/// </summary>
		public P_Buyin_REQ()
		{
			base._pk_type = _e_packet_type.Req;
			base.set(ClubPackets2.Buyin_REQ);
		}

		/// <summary>
		/// Field order is buyinTy, buyinCurrency, curCurrency, client_curr_time, client_time_gap.
		/// ReadContent uses the same sequence.
		/// </summary>
		public override bool WriteContent(ArrayList msg_arr)
		{
			if (!write_byte(msg_arr, (byte)buyinTy))
			{
				return false;
			}
			if (!write_long(msg_arr, buyinCurrency))
			{
				return false;
			}
			if (!write_long(msg_arr, curCurrency))
			{
				return false;
			}
			if (!write_time(msg_arr, client_curr_time))
			{
				return false;
			}
			if (!write_int(msg_arr, client_time_gap))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Includes client_curr_time and client_time_gap. Two requests with the same kind and
		/// amounts but different client timestamps therefore compare as unequal.
		/// </summary>
		public bool IsEqualTo(ref P_Buyin_REQ other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (buyinTy != other.buyinTy)
			{
				return false;
			}
			if (buyinCurrency != other.buyinCurrency)
			{
				return false;
			}
			if (curCurrency != other.curCurrency)
			{
				return false;
			}
			if (client_curr_time != other.client_curr_time)
			{
				return false;
			}
			if (client_time_gap != other.client_time_gap)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Like the comparers in P_Buyin_CMD, this and the methods below check the fields in wire
		/// order and return at the first mismatch. A later field decides the result only when every
		/// earlier field matches.
		/// </summary>
		public bool DiffersInBuyinTy(ref P_Buyin_REQ other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (buyinTy != other.buyinTy)
			{
				return true;
			}
			if (buyinCurrency != other.buyinCurrency)
			{
				return false;
			}
			if (curCurrency != other.curCurrency)
			{
				return false;
			}
			if (client_curr_time != other.client_curr_time)
			{
				return false;
			}
			return true;
		}

		public bool DiffersInCurrency(ref P_Buyin_REQ other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (buyinTy != other.buyinTy)
			{
				return false;
			}
			if (buyinCurrency != other.buyinCurrency)
			{
				return true;
			}
			if (curCurrency != other.curCurrency)
			{
				return true;
			}
			if (client_curr_time != other.client_curr_time)
			{
				return true;
			}
			return true;
		}

		public bool DiffersInCurTime(ref P_Buyin_REQ other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (buyinTy != other.buyinTy)
			{
				return false;
			}
			if (buyinCurrency != other.buyinCurrency)
			{
				return true;
			}
			if (curCurrency != other.curCurrency)
			{
				return true;
			}
			if (client_curr_time != other.client_curr_time)
			{
				return false;
			}
			if (client_time_gap != other.client_time_gap)
			{
				return true;
			}
			return false;
		}

		public bool DiffersInAll(ref P_Buyin_REQ other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (buyinTy != other.buyinTy)
			{
				return true;
			}
			if (buyinCurrency != other.buyinCurrency)
			{
				return true;
			}
			if (curCurrency != other.curCurrency)
			{
				return true;
			}
			if (client_curr_time != other.client_curr_time)
			{
				return true;
			}
			if (client_time_gap != other.client_time_gap)
			{
				return false;
			}
			return true;
		}

		public bool DiffersInTimeGap(ref P_Buyin_REQ other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (buyinTy != other.buyinTy)
			{
				return true;
			}
			if (buyinCurrency != other.buyinCurrency)
			{
				return true;
			}
			if (curCurrency != other.curCurrency)
			{
				return false;
			}
			if (client_curr_time != other.client_curr_time)
			{
				return true;
			}
			if (client_time_gap != other.client_time_gap)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Reads buyinTy with read_byte to match the byte written by WriteContent, then the two
		/// currencies, the time and the gap. The final check rejects a cursor that has moved past
		/// msg.Length.
		/// </summary>
		public override bool ReadContent(byte[] msg, ref int len)
		{
			if (!read_byte(ref buyinTy, msg, ref len))
			{
				return false;
			}
			if (!read_long(ref buyinCurrency, msg, ref len))
			{
				return false;
			}
			if (!read_long(ref curCurrency, msg, ref len))
			{
				return false;
			}
			if (!read_time(ref client_curr_time, msg, ref len))
			{
				return false;
			}
			if (!read_int(ref client_time_gap, msg, ref len))
			{
				return false;
			}
			if (msg.Length >= len)
			{
				return true;
			}
			return false;
		}

		public bool DiffersInClientTime(ref P_Buyin_REQ other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (buyinTy != other.buyinTy)
			{
				return false;
			}
			if (buyinCurrency != other.buyinCurrency)
			{
				return false;
			}
			if (curCurrency != other.curCurrency)
			{
				return false;
			}
			if (client_curr_time != other.client_curr_time)
			{
				return true;
			}
			if (client_time_gap != other.client_time_gap)
			{
				return false;
			}
			return true;
		}
	}

	[Serializable]
	public partial class P_Buyin_RES : pk_encoder
	{
		public ErrorCode err_cd;

		public ChipTransactionKind buyinTy;

		public long usedCurrency;

		public long userChip;
	}
}
