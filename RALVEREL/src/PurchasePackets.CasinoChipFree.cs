/*
 * Serializes and parses four casino chip packets: the free chip info response, the free chip set
 * request and response, and the redeem request. Each packet is a fixed sequence of fields written
 * through the tortenia.pk_encoder static helpers. Each WriteContent appends its fields to the
 * ArrayList buffer in a set order, and the matching ReadContent reads them back in that same order
 * while advancing the shared offset, so the two must always change together. Every method stops
 * and returns false at the first helper call that fails.
 */
using System;

public partial class PurchasePackets
{
	public partial class P_CasinoChip_Free_Info_RES : tortenia.pk_encoder
	{
		/// <summary>
		/// Layout is an int error code, two bytes (membership level, remaining count), then three
		/// ints; err_cd is written as its int value.
		/// </summary>
		public override bool WriteContent(System.Collections.ArrayList buffer)
		{
			if (!tortenia.pk_encoder.write_int(buffer, (int)err_cd))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_byte(buffer, membership_level))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_byte(buffer, free_cnt_remain))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_int(buffer, free_charge_remain_time))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_int(buffer, free_charge_chip))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_int(buffer, ldollar_trans_rate))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Reads fields in exactly the order WriteContent writes them; swapping any two calls would
		/// misassign bytes, for example the two byte fields trading values.
		/// </summary>
		public override bool ReadContent(byte[] data, ref int offset)
		{
			if (!tortenia.pk_encoder.read_int(ref err_cd, data, ref offset))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_byte(ref membership_level, data, ref offset))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_byte(ref free_cnt_remain, data, ref offset))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_int(ref free_charge_remain_time, data, ref offset))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_int(ref free_charge_chip, data, ref offset))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_int(ref ldollar_trans_rate, data, ref offset))
			{
				return false;
			}
			// Succeeds only if the offset has not moved past the end of data; leftover unread
			// bytes still pass this check.
			if (data.Length >= offset)
			{
				return true;
			}
			return false;
		}
	}

	[Serializable]
	public class P_CasinoChip_Free_Set_REQ : tortenia.pk_encoder
	{
		public byte nothing;

		/// <summary>
		/// The whole payload is the single byte field nothing.
		/// </summary>
		public override bool WriteContent(System.Collections.ArrayList buffer)
		{
			if (!tortenia.pk_encoder.write_byte(buffer, nothing))
			{
				return false;
			}
			return true;
		}

		public override bool ReadContent(byte[] data, ref int offset)
		{
			if (!tortenia.pk_encoder.read_byte(ref nothing, data, ref offset))
			{
				return false;
			}
			if (data.Length >= offset)
			{
				return true;
			}
			return false;
		}

		public P_CasinoChip_Free_Set_REQ()
		{
			// Tags the packet as a request before base.set attaches the CasinoChip_Free_Set_REQ
			// id.
			_pk_type = tortenia._e_packet_type.Req;
			base.set(PurchasePackets.CasinoChip_Free_Set_REQ);
		}
	}

	[Serializable]
	public class P_CasinoChip_Free_Set_RES : tortenia.pk_encoder
	{
		public ErrorCode2 err_cd;

		public long casinochip_after;

		public int free_charge_chip;

		/// <summary>
		/// Layout is int error code, long chip balance, int chip amount; casinochip_after goes
		/// through read_long, so WriteContent must keep using write_long.
		/// </summary>
		public override bool ReadContent(byte[] data, ref int offset)
		{
			if (!tortenia.pk_encoder.read_int(ref err_cd, data, ref offset))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_long(ref casinochip_after, data, ref offset))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_int(ref free_charge_chip, data, ref offset))
			{
				return false;
			}
			if (data.Length >= offset)
			{
				return true;
			}
			return false;
		}

		public override bool WriteContent(System.Collections.ArrayList buffer)
		{
			if (!tortenia.pk_encoder.write_int(buffer, (int)err_cd))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_long(buffer, casinochip_after))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_int(buffer, free_charge_chip))
			{
				return false;
			}
			return true;
		}

		public P_CasinoChip_Free_Set_RES()
		{
			_pk_type = tortenia._e_packet_type.Res;
			base.set(PurchasePackets.CasinoChip_Free_Set_RES);
		}
	}

	[Serializable]
	public partial class P_CasinoChip_Redeem_REQ : tortenia.pk_encoder
	{
		public long redeem_ldollar;

		public override bool ReadContent(byte[] data, ref int offset)
		{
			// The only content field is redeem_ldollar, read as a long to match write_long below.
			if (!tortenia.pk_encoder.read_long(ref redeem_ldollar, data, ref offset))
			{
				return false;
			}
			if (data.Length >= offset)
			{
				return true;
			}
			return false;
		}

		public override bool WriteContent(System.Collections.ArrayList buffer)
		{
			if (!tortenia.pk_encoder.write_long(buffer, redeem_ldollar))
			{
				return false;
			}
			return true;
		}

		public P_CasinoChip_Redeem_REQ()
		{
			_pk_type = tortenia._e_packet_type.Req;
			base.set(PurchasePackets.CasinoChip_Redeem_REQ);
		}
	}
}
