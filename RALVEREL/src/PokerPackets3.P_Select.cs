/*
 * Defines packet classes for a poker table's betting-turn exchange, each derived from
 * tortenia.pk_encoder. One packet carries the acting seat's chip and pot figures, a nested select
 * message and time-bank state. Others carry the chosen action and bet, an error code, or a chip
 * list. The constructors shown set the packet category and pass the packet identifier to base set.
 * ReadContent and WriteContent walk the fields in one fixed order and stop at the first helper
 * that returns false. MatchesExactly compares the same fields one by one and rejects a null key.
 */
using System;
using System.Collections;
using System.Collections.Generic;

public partial class PokerPackets3
{
	public partial class P_Wait_for_BB_INFO
		: tortenia.pk_encoder
	{
		/// <summary>
		/// Tags the packet as Info and binds it to the Wait_for_BB_INFO identifier, so the base
		/// encoder knows what it carries.
		/// </summary>
		public P_Wait_for_BB_INFO()
		{
			_pk_type = tortenia._e_packet_type.Info;
			base.@set(PokerPackets3.Wait_for_BB_INFO);
		}

		/// <summary>
		/// Equal only when cmpKey is non-null and both btn_show and wait_for_bb agree; the first
		/// mismatch ends the check.
		/// </summary>
		public bool MatchesExactly(ref P_Wait_for_BB_INFO cmpKey, bool rtnKeywas_otherFix = false)
		{
			if(cmpKey == null)
				return false;
			if(btn_show != cmpKey.btn_show)
				return false;
			if(wait_for_bb != cmpKey.wait_for_bb)
				return false;
			return true;
		}
	}

	/// <summary>
	/// Command packet tagged Etc; its payload nests a PokerMessages.P_Select between the pot
	/// figures and the time-bank fields.
	/// </summary>
	[Serializable]
	public class P_Select_CMD
		: tortenia.pk_encoder
	{
		public P_Select_CMD()
		{
			_pk_type = tortenia._e_packet_type.Etc;
			base.@set(PokerPackets3.Select_CMD);
			// rSelect must exist before ReadContent, MatchesExactly or WriteContent run, because
			// each of them calls into it with no null check.
			rSelect = new PokerMessages.P_Select();
		}

		public sbyte seatIdx;
		public long userChip;
		public long betPotChip;
		public long halfBetPotChip;
		public long topStakes;
		public long curBets;
		public long curTotalPot;
		public bool is_raise_of_preflop;
		public PokerMessages.P_Select rSelect;
		public bool is_app_refresh;
		public bool time_bank_show_now;
		public bool time_bank_must_use;
		public byte time_bank_remain_time;
		/// <summary>
		/// Each helper reads into its field and advances offset. A false return stops the read at
		/// once and leaves the fields read so far filled in, so the caller should discard a
		/// half-read packet.
		/// </summary>
		public override bool ReadContent(byte[] pBuf, ref int offset)
		{
			if(!read_sbyte(ref seatIdx, pBuf, ref offset))
				return false;
			if(!read_long(ref userChip, pBuf, ref offset))
				return false;
			if(!read_long(ref betPotChip, pBuf, ref offset))
				return false;
			if(!read_long(ref halfBetPotChip, pBuf, ref offset))
				return false;
			if(!read_long(ref topStakes, pBuf, ref offset))
				return false;
			if(!read_long(ref curBets, pBuf, ref offset))
				return false;
			if(!read_long(ref curTotalPot, pBuf, ref offset))
				return false;
			if(!read_bool(ref is_raise_of_preflop, pBuf, ref offset))
				return false;
			// The nested message reads its own bytes inline from the same offset, so its layout
			// fixes where is_app_refresh starts.
			if(!rSelect.ReadContent(pBuf, ref offset))
				return false;
			if(!read_bool(ref is_app_refresh, pBuf, ref offset))
				return false;
			if(!read_bool(ref time_bank_show_now, pBuf, ref offset))
				return false;
			if(!read_bool(ref time_bank_must_use, pBuf, ref offset))
				return false;
			if(!read_byte(ref time_bank_remain_time, pBuf, ref offset))
				return false;
			// Rejects the packet if the reads pushed offset past the buffer end; for a 40-byte
			// buffer, an offset of 41 fails here.
			if (pBuf.Length < offset)
				return false;
			return true;
		}
		/// <summary>
		/// rtnKeywas_otherFix only affects the nested rSelect comparison; every other field must
		/// match exactly.
		/// </summary>
		public bool MatchesExactly(ref P_Select_CMD cmpKey, bool rtnKeywas_otherFix = false)
		{
			if(cmpKey == null)
				return false;
			if(seatIdx != cmpKey.seatIdx)
				return false;
			if(userChip != cmpKey.userChip)
				return false;
			if(betPotChip != cmpKey.betPotChip)
				return false;
			if(halfBetPotChip != cmpKey.halfBetPotChip)
				return false;
			if(topStakes != cmpKey.topStakes)
				return false;
			if(curBets != cmpKey.curBets)
				return false;
			if(curTotalPot != cmpKey.curTotalPot)
				return false;
			if(is_raise_of_preflop != cmpKey.is_raise_of_preflop)
				return false;
			if(!rSelect.EqualsAllFields(ref cmpKey.rSelect, rtnKeywas_otherFix))
				return false;
			if(is_app_refresh != cmpKey.is_app_refresh)
				return false;
			if(time_bank_show_now != cmpKey.time_bank_show_now)
				return false;
			if(time_bank_must_use != cmpKey.time_bank_must_use)
				return false;
			if(time_bank_remain_time != cmpKey.time_bank_remain_time)
				return false;
			return true;
		}
		/// <summary>
		/// Appends fields in exactly the order ReadContent consumes them; reordering either side
		/// alone would shift every later field on the wire.
		/// </summary>
		public override bool WriteContent(ArrayList parrayList)
		{
			if(!write_sbyte(parrayList, seatIdx))
				return false;
			if(!write_long(parrayList, userChip))
				return false;
			if(!write_long(parrayList, betPotChip))
				return false;
			if(!write_long(parrayList, halfBetPotChip))
				return false;
			if(!write_long(parrayList, topStakes))
				return false;
			if(!write_long(parrayList, curBets))
				return false;
			if(!write_long(parrayList, curTotalPot))
				return false;
			if(!write_bool(parrayList, is_raise_of_preflop))
				return false;
			if(!rSelect.WriteContent(parrayList))
				return false;
			if(!write_bool(parrayList, is_app_refresh))
				return false;
			if(!write_bool(parrayList, time_bank_show_now))
				return false;
			if(!write_bool(parrayList, time_bank_must_use))
				return false;
			if(!write_byte(parrayList, time_bank_remain_time))
				return false;
			return true;
		}
	}

	/// <summary>
	/// Request packet tagged Req, sent with the action taken, its flags, the bet amount and the
	/// time-bank time used.
	/// </summary>
	[Serializable]
	public class P_Select_REQ
		: tortenia.pk_encoder
	{
		public P_Select_REQ()
		{
			_pk_type = tortenia._e_packet_type.Req;
			base.@set(PokerPackets3.Select_REQ);
		}

		public uint tableState;
		public ActionButtonMode betActionTy;
		public uint btnFlags;
		public long betChip;
		public ushort time_bank_use_time;
		public override bool ReadContent(byte[] pBuf, ref int offset)
		{
			if(!read_uint(ref tableState, pBuf, ref offset))
				return false;
			// betActionTy is read through the byte reader and written as a byte, so the action
			// code travels as a single byte.
			if(!read_byte(ref betActionTy, pBuf, ref offset))
				return false;
			if(!read_uint(ref btnFlags, pBuf, ref offset))
				return false;
			if(!read_long(ref betChip, pBuf, ref offset))
				return false;
			if(!read_ushort(ref time_bank_use_time, pBuf, ref offset))
				return false;
			if (pBuf.Length < offset)
				return false;
			return true;
		}
		public bool MatchesExactly(ref P_Select_REQ cmpKey, bool rtnKeywas_otherFix = false)
		{
			if(cmpKey == null)
				return false;
			if(tableState != cmpKey.tableState)
				return false;
			if(betActionTy != cmpKey.betActionTy)
				return false;
			if(btnFlags != cmpKey.btnFlags)
				return false;
			if(betChip != cmpKey.betChip)
				return false;
			if(time_bank_use_time != cmpKey.time_bank_use_time)
				return false;
			return true;
		}
		public override bool WriteContent(ArrayList parrayList)
		{
			if(!write_uint(parrayList, tableState))
				return false;
			// The enum is cast to byte, so both ends must keep ActionButtonMode values within 0 to
			// 255.
			if(!write_byte(parrayList, (byte)betActionTy))
				return false;
			if(!write_uint(parrayList, btnFlags))
				return false;
			if(!write_long(parrayList, betChip))
				return false;
			if(!write_ushort(parrayList, time_bank_use_time))
				return false;
			return true;
		}
	}

	/// <summary>
	/// Response packet tagged Res whose whole payload is one error code.
	/// </summary>
	[Serializable]
	public class P_Select_RES
		: tortenia.pk_encoder
	{
		public P_Select_RES()
		{
			_pk_type = tortenia._e_packet_type.Res;
			base.@set(PokerPackets3.Select_RES);
		}

		public ErrorCode err_cd;
		public override bool WriteContent(ArrayList parrayList)
		{
			// err_cd goes on the wire as an int, and ReadContent reads it back with read_int.
			if(!write_int(parrayList, (int)err_cd))
				return false;
			return true;
		}
		public bool MatchesExactly(ref P_Select_RES cmpKey, bool rtnKeywas_otherFix = false)
		{
			if(cmpKey == null)
				return false;
			if(err_cd != cmpKey.err_cd)
				return false;
			return true;
		}
		public override bool ReadContent(byte[] pBuf, ref int offset)
		{
			if(!read_int(ref err_cd, pBuf, ref offset))
				return false;
			if (pBuf.Length < offset)
				return false;
			return true;
		}
	}

	/// <summary>
	/// Info packet tagged Info, describing a seat's chips, the table chip list, the top stake,
	/// button flags and the bet.
	/// </summary>
	[Serializable]
	public class P_Select_INFO
		: tortenia.pk_encoder
	{
		public P_Select_INFO()
		{
			_pk_type = tortenia._e_packet_type.Info;
			base.@set(PokerPackets3.Select_INFO);
			// The list starts empty rather than null, and ReadContent hands it to read_longs by
			// reference.
			table_chip_list = new List<long>();
		}

		public sbyte seatIdx;
		public long userChip;
		public List<long> table_chip_list;
		public long topStakes;
		public CoButtonFlags btnFlags;
		public long betChips;
		public override bool WriteContent(ArrayList parrayList)
		{
			if(!write_sbyte(parrayList, seatIdx))
				return false;
			if(!write_long(parrayList, userChip))
				return false;
			// The whole list is written in one call, placed between userChip and topStakes.
			if(!write_longs(parrayList, table_chip_list))
				return false;
			if(!write_long(parrayList, topStakes))
				return false;
			// btnFlags crosses the wire as a uint, matching the read_uint call in ReadContent.
			if(!write_uint(parrayList, (uint)btnFlags))
				return false;
			if(!write_long(parrayList, betChips))
				return false;
			return true;
		}
		public bool MatchesExactly(ref P_Select_INFO cmpKey, bool rtnKeywas_otherFix = false)
		{
			if(cmpKey == null)
				return false;
			if(seatIdx != cmpKey.seatIdx)
				return false;
			if(userChip != cmpKey.userChip)
				return false;
			// When either list is null, the two match only if both are null. Otherwise
			// SequenceEqual compares them element by element in order, so [100, 200] against [200,
			// 100] fails.
			if(table_chip_list == null || cmpKey.table_chip_list == null)
			{
				if(table_chip_list != cmpKey.table_chip_list)
					return false;
			}
			else if(!System.Linq.Enumerable.SequenceEqual(table_chip_list, cmpKey.table_chip_list))
				return false;
			if(topStakes != cmpKey.topStakes)
				return false;
			if(btnFlags != cmpKey.btnFlags)
				return false;
			if(betChips != cmpKey.betChips)
				return false;
			return true;
		}
		/// <summary>
		/// Field order mirrors WriteContent, with the list in third place.
		/// </summary>
		public override bool ReadContent(byte[] pBuf, ref int offset)
		{
			if(!read_sbyte(ref seatIdx, pBuf, ref offset))
				return false;
			if(!read_long(ref userChip, pBuf, ref offset))
				return false;
			if(!read_longs(ref table_chip_list, pBuf, ref offset))
				return false;
			if(!read_long(ref topStakes, pBuf, ref offset))
				return false;
			if(!read_uint(ref btnFlags, pBuf, ref offset))
				return false;
			if(!read_long(ref betChips, pBuf, ref offset))
				return false;
			// The same overrun guard as the other packets: a final offset past pBuf.Length means
			// the buffer was too short.
			if (pBuf.Length < offset)
				return false;
			return true;
		}
	}

	[Serializable]
	public partial class P_Select_Reserve_INFO
		: tortenia.pk_encoder
	{
		public FoldType revBtnFlags;
		public bool isShow;
		public bool is_allin;
		/// <summary>
		/// Equal only when revBtnFlags, isShow and is_allin all match on a non-null key.
		/// </summary>
		public bool MatchesExactly(ref P_Select_Reserve_INFO cmpKey, bool rtnKeywas_otherFix = false)
		{
			if(cmpKey == null)
				return false;
			if(revBtnFlags != cmpKey.revBtnFlags)
				return false;
			if(isShow != cmpKey.isShow)
				return false;
			if(is_allin != cmpKey.is_allin)
				return false;
			return true;
		}
	}
}
