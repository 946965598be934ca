/*
 * Defines the request and response messages for the first step of a club membership purchase, both
 * built on tortenia.pk_encoder. The request serializes six club and pricing values. The response
 * serializes the same values between a leading error code and the current level, remaining days
 * and added days. Each constructor marks the packet as Req or Res and passes its packet id to
 * base.set. The response's WriteContent and ReadContent share one fixed field order, so they must
 * change together.
 */
using System;
using System.Collections;

public partial class PurchasePackets
{
	public partial class P_Club_Membership_Purchase_Step1_REQ : tortenia.pk_encoder
	{
		/// <summary>
		/// Writes an int, a byte, then four ints, in that order. At the first encoder call that
		/// reports failure it returns false and writes none of the remaining fields.
		/// </summary>
		public override bool WriteContent(ArrayList buffer)
		{
			if (!tortenia.pk_encoder.write_int(buffer, club_no))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_byte(buffer, membership_level))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_int(buffer, relay_cur_member_limit))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_int(buffer, relay_new_price))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_int(buffer, relay_new_member_limit))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_int(buffer, relay_new_day))
			{
				return false;
			}
			return true;
		}

		public P_Club_Membership_Purchase_Step1_REQ()
		{
			// The packet type goes with the id passed to set; the response constructor uses Res
			// with its own id.
			_pk_type = tortenia._e_packet_type.Req;
			base.@set(PurchasePackets.Club_Membership_Purchase_Step1_REQ);
		}
	}

	[Serializable]
	public partial class P_Club_Membership_Purchase_Step1_RES : tortenia.pk_encoder
	{
		/// <summary>
		/// Encoded as an int by casting, and placed first on the wire before every payload field.
		/// </summary>
		public ErrorCode2 err_cd;

		public int club_no;

		public byte membership_level;

		public int relay_cur_member_limit;

		public int relay_new_price;

		public int relay_new_member_limit;

		public int relay_new_day;

		public byte curr_membership_level;

		public int remain_days;

		public int add_days;

		public override bool WriteContent(ArrayList buffer)
		{
			if (!tortenia.pk_encoder.write_int(buffer, (int)err_cd))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_int(buffer, club_no))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_byte(buffer, membership_level))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_int(buffer, relay_cur_member_limit))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_int(buffer, relay_new_price))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_int(buffer, relay_new_member_limit))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_int(buffer, relay_new_day))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_byte(buffer, curr_membership_level))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_int(buffer, remain_days))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_int(buffer, add_days))
			{
				return false;
			}
			return true;
		}

		public P_Club_Membership_Purchase_Step1_RES()
		{
			_pk_type = tortenia._e_packet_type.Res;
			base.@set(PurchasePackets.Club_Membership_Purchase_Step1_RES);
		}

		/// <summary>
		/// Reads fields in exactly the order WriteContent writes them, advancing offset past each
		/// one. On a failed read it returns false, and the fields read before it keep their new
		/// values.
		/// </summary>
		public override bool ReadContent(byte[] data, ref int offset)
		{
			if (!tortenia.pk_encoder.read_int(ref err_cd, data, ref offset))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_int(ref club_no, data, ref offset))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_byte(ref membership_level, data, ref offset))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_int(ref relay_cur_member_limit, data, ref offset))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_int(ref relay_new_price, data, ref offset))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_int(ref relay_new_member_limit, data, ref offset))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_int(ref relay_new_day, data, ref offset))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_byte(ref curr_membership_level, data, ref offset))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_int(ref remain_days, data, ref offset))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_int(ref add_days, data, ref offset))
			{
				return false;
			}
			// After the last field, succeeds only while offset has not passed the end of data.
			// Extra bytes beyond offset are accepted.
			if (data.Length >= offset)
			{
				return true;
			}
			return false;
		}
	}
}
