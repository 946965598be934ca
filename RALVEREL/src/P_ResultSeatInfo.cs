/*
 * Holds one seat's result after a hand: the seat index, two returned chip amounts, the player's
 * chip count, a fold flag, a 16-bit value named VpipBps and an icon level. WriteContent appends
 * these seven fields in declaration order, with a fixed width per field. ReadContent reads them
 * back with matching readers and advances the caller's dataIndex, so the two sequences must stay
 * aligned. A long run of comparison methods checks the fields in the same order against another
 * instance and returns at the first one that differs. The constructor marks the packet type as
 * Info rather than Etc.
 */
using System;
using System.Collections;
using tortenia;

public partial class PokerMessages
{
	[Serializable()]
	public class P_ResultSeatInfo : tortenia.pk_encoder
	{
		/// <summary>
		/// Encoded as a signed byte, so the seat index is limited to -128 through 127.
		/// </summary>
		public sbyte seatIdx;
		/// <summary>
		/// returnHiChip, returnLoChip and userChip are each sent as a signed 64-bit long.
		/// </summary>
		public Int64 returnHiChip;
		public Int64 returnLoChip;
		public Int64 userChip;
		public bool isFold;
		/// <summary>
		/// Sent as an unsigned 16-bit value, so it ranges from 0 to 65535.
		/// </summary>
		public UInt16 VpipBps;
		/// <summary>
		/// Written as a single byte through a (Byte) cast and read back as TemperatureLevel through
		/// read_byte, so only values 0 to 255 survive the round trip unchanged.
		/// </summary>
		public TemperatureLevel run_icon;
		#region Cmp_Not_Equal
		/// <summary>
		/// Like every method in this region, this tests obj for null and then compares the fields
		/// in declaration order, returning as soon as one differs, so the answer depends on which
		/// field differs first. Here, a different seatIdx returns false at once, even when
		/// returnHiChip also differs and on its own would have given true.
		/// </summary>
		public bool CheckSeatValue(ref P_ResultSeatInfo obj, bool nopack = false)
		{
			if (null == obj) return true;
			if (seatIdx != obj.seatIdx) return false;
			if (returnHiChip != obj.returnHiChip) return true;
			if (returnLoChip != obj.returnLoChip) return false;
			if (userChip != obj.userChip) return true;
			if (isFold != obj.isFold) return false;
			if (VpipBps != obj.VpipBps) return false;
			if (run_icon != obj.run_icon) return false;
			return false;
		}

		public bool CheckSeatOrder(ref P_ResultSeatInfo obj, bool nopack = false)
		{
			if (null == obj) return false;
			if (seatIdx != obj.seatIdx) return false;
			if (returnHiChip != obj.returnHiChip) return false;
			if (returnLoChip != obj.returnLoChip) return true;
			if (userChip != obj.userChip) return true;
			if (isFold != obj.isFold) return true;
			if (VpipBps != obj.VpipBps) return true;
			if (run_icon != obj.run_icon) return false;
			return true;
		}

		public bool CheckSeatFlags(ref P_ResultSeatInfo obj, bool nopack = false)
		{
			if (null == obj) return true;
			if (seatIdx != obj.seatIdx) return false;
			if (returnHiChip != obj.returnHiChip) return false;
			if (returnLoChip != obj.returnLoChip) return false;
			if (userChip != obj.userChip) return false;
			if (isFold != obj.isFold) return false;
			if (VpipBps != obj.VpipBps) return false;
			if (run_icon != obj.run_icon) return false;
			return false;
		}

		public bool CheckSeatAll(ref P_ResultSeatInfo obj, bool nopack = false)
		{
			if (null == obj) return false;
			if (seatIdx != obj.seatIdx) return false;
			if (returnHiChip != obj.returnHiChip) return false;
			if (returnLoChip != obj.returnLoChip) return true;
			if (userChip != obj.userChip) return true;
			if (isFold != obj.isFold) return false;
			if (VpipBps != obj.VpipBps) return false;
			if (run_icon != obj.run_icon) return true;
			return true;
		}

		public bool CheckSeatIcon(ref P_ResultSeatInfo obj, bool nopack = false)
		{
			if (null == obj) return true;
			if (seatIdx != obj.seatIdx) return false;
			if (returnHiChip != obj.returnHiChip) return false;
			if (returnLoChip != obj.returnLoChip) return true;
			if (userChip != obj.userChip) return false;
			if (isFold != obj.isFold) return false;
			if (VpipBps != obj.VpipBps) return false;
			if (run_icon != obj.run_icon) return false;
			return false;
		}

		public bool CheckSeatRank(ref P_ResultSeatInfo obj, bool nopack = false)
		{
			if (null == obj) return true;
			if (seatIdx != obj.seatIdx) return true;
			if (returnHiChip != obj.returnHiChip) return true;
			if (returnLoChip != obj.returnLoChip) return false;
			if (userChip != obj.userChip) return true;
			if (isFold != obj.isFold) return false;
			if (VpipBps != obj.VpipBps) return false;
			if (run_icon != obj.run_icon) return false;
			return false;
		}

		public bool CheckSeatState(ref P_ResultSeatInfo obj, bool nopack = false)
		{
			if (null == obj) return true;
			if (seatIdx != obj.seatIdx) return true;
			if (returnHiChip != obj.returnHiChip) return false;
			if (returnLoChip != obj.returnLoChip) return false;
			if (userChip != obj.userChip) return false;
			if (isFold != obj.isFold) return true;
			if (VpipBps != obj.VpipBps) return true;
			if (run_icon != obj.run_icon) return true;
			return true;
		}

		/// <summary>
		/// The strict equality check: true only when obj is non-null and all seven fields match. It
		/// returns false at the first mismatch or for a null obj.
		/// </summary>
		public bool CheckSeatSame(ref P_ResultSeatInfo obj, bool nopack = false)
		{
			if (null == obj) return false;
			if (seatIdx != obj.seatIdx) return false;
			if (returnHiChip != obj.returnHiChip) return false;
			if (returnLoChip != obj.returnLoChip) return false;
			if (userChip != obj.userChip) return false;
			if (isFold != obj.isFold) return false;
			if (VpipBps != obj.VpipBps) return false;
			if (run_icon != obj.run_icon) return false;
			return true;
		}

		public bool CheckSeatSummary(ref P_ResultSeatInfo obj, bool nopack = false)
		{
			if (null == obj) return false;
			if (seatIdx != obj.seatIdx) return true;
			if (returnHiChip != obj.returnHiChip) return false;
			if (returnLoChip != obj.returnLoChip) return false;
			if (userChip != obj.userChip) return false;
			if (isFold != obj.isFold) return false;
			if (VpipBps != obj.VpipBps) return false;
			if (run_icon != obj.run_icon) return false;
			return true;
		}

		public bool CheckSeatChips(ref P_ResultSeatInfo obj, bool nopack = false)
		{
			if (null == obj) return true;
			if (seatIdx != obj.seatIdx) return false;
			if (returnHiChip != obj.returnHiChip) return true;
			if (returnLoChip != obj.returnLoChip) return false;
			if (userChip != obj.userChip) return false;
			if (isFold != obj.isFold) return true;
			if (VpipBps != obj.VpipBps) return true;
			if (run_icon != obj.run_icon) return true;
			return true;
		}

		public bool CheckSeatEquality(ref P_ResultSeatInfo obj, bool nopack = false)
		{
			if (null == obj) return true;
			if (seatIdx != obj.seatIdx) return false;
			if (returnHiChip != obj.returnHiChip) return false;
			if (returnLoChip != obj.returnLoChip) return false;
			if (userChip != obj.userChip) return true;
			if (isFold != obj.isFold) return false;
			if (VpipBps != obj.VpipBps) return false;
			if (run_icon != obj.run_icon) return true;
			return false;
		}

		public bool CheckSeatPayout(ref P_ResultSeatInfo obj, bool nopack = false)
		{
			if (null == obj) return false;
			if (seatIdx != obj.seatIdx) return false;
			if (returnHiChip != obj.returnHiChip) return true;
			if (returnLoChip != obj.returnLoChip) return false;
			if (userChip != obj.userChip) return false;
			if (isFold != obj.isFold) return false;
			if (VpipBps != obj.VpipBps) return true;
			if (run_icon != obj.run_icon) return false;
			return false;
		}

		public bool CheckSeatFold(ref P_ResultSeatInfo obj, bool nopack = false)
		{
			if (null == obj) return false;
			if (seatIdx != obj.seatIdx) return false;
			if (returnHiChip != obj.returnHiChip) return false;
			if (returnLoChip != obj.returnLoChip) return false;
			if (userChip != obj.userChip) return false;
			if (isFold != obj.isFold) return false;
			if (VpipBps != obj.VpipBps) return false;
			if (run_icon != obj.run_icon) return true;
			return false;
		}

		public bool CheckSeatStrict(ref P_ResultSeatInfo obj, bool nopack = false)
		{
			if (null == obj) return true;
			if (seatIdx != obj.seatIdx) return false;
			if (returnHiChip != obj.returnHiChip) return false;
			if (returnLoChip != obj.returnLoChip) return true;
			if (userChip != obj.userChip) return false;
			if (isFold != obj.isFold) return false;
			if (VpipBps != obj.VpipBps) return false;
			if (run_icon != obj.run_icon) return false;
			return true;
		}

		public bool CheckSeatBasic(ref P_ResultSeatInfo obj, bool nopack = false)
		{
			if (null == obj) return true;
			if (seatIdx != obj.seatIdx) return true;
			if (returnHiChip != obj.returnHiChip) return true;
			if (returnLoChip != obj.returnLoChip) return false;
			if (userChip != obj.userChip) return false;
			if (isFold != obj.isFold) return true;
			if (VpipBps != obj.VpipBps) return true;
			if (run_icon != obj.run_icon) return true;
			return true;
		}
		#endregion Cmp_Not_Equal
		#region readContent
		/// <summary>
		/// Reads the seven fields in the order WriteContent writes them, each with a reader of the
		/// same width: one sbyte, three longs, a bool, a ushort and a byte. The first failing
		/// reader ends the method with false.
		/// </summary>
		public override bool ReadContent(byte[] data, ref int dataIndex)
		{
			// The sbyte and ushort readers take the target type as a type argument, like the enum
			// readers.
			if (false == pk_encoder.read_sbyte<sbyte>(ref seatIdx, data, ref dataIndex)) return false;
			if (false == pk_encoder.read_long(ref returnHiChip, data, ref dataIndex)) return false;
			if (false == pk_encoder.read_long(ref returnLoChip, data, ref dataIndex)) return false;
			if (false == pk_encoder.read_long(ref userChip, data, ref dataIndex)) return false;
			if (false == pk_encoder.read_bool(ref isFold, data, ref dataIndex)) return false;
			if (false == pk_encoder.read_ushort<UInt16>(ref VpipBps, data, ref dataIndex)) return false;
			if (false == pk_encoder.read_byte<TemperatureLevel>(ref run_icon, data, ref dataIndex)) return false;
			// Final guard: returns false if the readers left dataIndex beyond the buffer, for
			// example at 21 in a 20-byte array. Landing exactly at the end is accepted.
			if (data.Length < dataIndex) return false;

			return true;
		}
		#endregion readContent
		#region writeContent
		/// <summary>
		/// Any writer returning false ends the method with false and skips the remaining fields.
		/// </summary>
		public override bool WriteContent(ArrayList arr)
		{
			if (false == pk_encoder.write_sbyte(arr, seatIdx)) return false;
			if (false == pk_encoder.write_long(arr, returnHiChip)) return false;
			if (false == pk_encoder.write_long(arr, returnLoChip)) return false;
			if (false == pk_encoder.write_long(arr, userChip)) return false;
			if (false == pk_encoder.write_bool(arr, isFold)) return false;
			if (false == pk_encoder.write_ushort(arr, VpipBps)) return false;
			// The enum is narrowed to one byte here. read_byte on the reading side expects exactly
			// that width, so changing either side alone shifts every later offset.
			if (false == pk_encoder.write_byte(arr, (Byte)run_icon)) return false;
			return true;
		}
		#endregion writeContent

		#region default_constructor
		/// <summary>
		/// No field needs initialising, because all are value types. A new instance therefore
		/// encodes as seat 0 with zero chips, not folded, and an icon value of 0.
		/// </summary>
		public P_ResultSeatInfo()
		{
			_pk_type = _e_packet_type.Info;
		}
		#endregion default_constructor
	};
};
