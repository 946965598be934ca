/*
 * Defines the admin response packet, which carries a result code, the club number, a jackpot
 * on/off flag, the pool amount and two lists. ReadContent and WriteContent walk the fields in one
 * shared order, and each stops with false at the first element that fails. The constructor
 * prepares empty lists. The Compare methods check null and then the four scalar fields one by one,
 * returning at the first difference, and never look at either list.
 */
using System;

public partial class ClubPackets3
{
	[Serializable]
	public class P_Club_Jackpot_Info_Admin_RES : tortenia.pk_encoder
	{
		/// <summary>
		/// Sent on the wire as an int: WriteContent casts it, and ReadContent reads it through
		/// read_int&lt;ErrorCode2&gt;.
		/// </summary>
		public ErrorCode2 err_cd;

		public int club_no;

		public bool use_jackpot;

		public long jackpot_pool;

		public System.Collections.Generic.List<int> trigger_no_list;

		public System.Collections.Generic.List<ClubPackets.P_Club_Jackpot_Payout> sorted_payout_list;

		/// <summary>
		/// Fields are consumed in the fixed order err_cd, club_no, use_jackpot, jackpot_pool,
		/// trigger_no_list, sorted_payout_list; a final check also rejects a readIndex that ended
		/// past data.Length.
		/// </summary>
		public override bool ReadContent(byte[] data, ref int readIndex)
		{
			if (!read_int<ErrorCode2>(ref err_cd, data, ref readIndex))
			{
				return false;
			}
			if (!read_int<int>(ref club_no, data, ref readIndex))
			{
				return false;
			}
			if (!read_bool(ref use_jackpot, data, ref readIndex))
			{
				return false;
			}
			if (!read_long(ref jackpot_pool, data, ref readIndex))
			{
				return false;
			}
			if (!read_ints(ref trigger_no_list, data, ref readIndex))
			{
				return false;
			}
			if (!read_list(ref sorted_payout_list, data, ref readIndex))
			{
				return false;
			}
			if (data.Length < readIndex)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// The write order must match ReadContent exactly; swapping two writes would make the
		/// reader put values into the wrong fields.
		/// </summary>
		public override bool WriteContent(System.Collections.ArrayList writer)
		{
			if (!write_int(writer, (int)err_cd))
			{
				return false;
			}
			if (!write_int(writer, club_no))
			{
				return false;
			}
			if (!write_bool(writer, use_jackpot))
			{
				return false;
			}
			if (!write_long(writer, jackpot_pool))
			{
				return false;
			}
			if (!write_ints(writer, trigger_no_list))
			{
				return false;
			}
			if (!write_list(writer, sorted_payout_list))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Creates both lists empty, so a new response holds non-null lists before any read or
		/// write.
		/// </summary>
		public P_Club_Jackpot_Info_Admin_RES()
		{
			_pk_type = tortenia._e_packet_type.Res;
			set(ClubPackets3.Club_Jackpot_Info_Admin_RES);
			trigger_no_list = new System.Collections.Generic.List<int>();
			sorted_payout_list = new System.Collections.Generic.List<ClubPackets.P_Club_Jackpot_Payout>();
		}

		/// <summary>
		/// Null, a differing err_cd or a differing use_jackpot gives true; a differing club_no, a
		/// differing jackpot_pool or all fields equal gives false.
		/// </summary>
		public bool CompareJackpotInfoAdminResponseByClubNo(ref P_Club_Jackpot_Info_Admin_RES other, bool ignoreReference = false)
		{
			if (other == null)
			{
				return true;
			}
			if (err_cd != other.err_cd)
			{
				return true;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			if (use_jackpot != other.use_jackpot)
			{
				return true;
			}
			if (jackpot_pool != other.jackpot_pool)
			{
				return false;
			}
			return false;
		}

		/// <summary>
		/// True when other is non-null and err_cd, club_no, use_jackpot and jackpot_pool all match;
		/// two responses that differ only in their lists still compare true.
		/// </summary>
		public bool CompareJackpotInfoAdminResponseExact(ref P_Club_Jackpot_Info_Admin_RES other, bool ignoreReference = false)
		{
			if (other == null)
			{
				return false;
			}
			if (err_cd != other.err_cd)
			{
				return false;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			if (use_jackpot != other.use_jackpot)
			{
				return false;
			}
			if (jackpot_pool != other.jackpot_pool)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Null gives true, a differing err_cd or club_no gives false, a differing use_jackpot or
		/// jackpot_pool gives true, and all fields equal gives false.
		/// </summary>
		public bool CompareJackpotInfoAdminResponseLenient(ref P_Club_Jackpot_Info_Admin_RES other, bool ignoreReference = false)
		{
			if (other == null)
			{
				return true;
			}
			if (err_cd != other.err_cd)
			{
				return false;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			if (use_jackpot != other.use_jackpot)
			{
				return true;
			}
			if (jackpot_pool != other.jackpot_pool)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// False only for null or a differing err_cd; once err_cd matches, every remaining path
		/// returns true.
		/// </summary>
		public bool CompareJackpotInfoAdminResponseLoose(ref P_Club_Jackpot_Info_Admin_RES other, bool ignoreReference = false)
		{
			if (other == null)
			{
				return false;
			}
			if (err_cd != other.err_cd)
			{
				return false;
			}
			if (club_no != other.club_no)
			{
				return true;
			}
			if (use_jackpot != other.use_jackpot)
			{
				return true;
			}
			if (jackpot_pool != other.jackpot_pool)
			{
				return true;
			}
			return true;
		}
	}
}
