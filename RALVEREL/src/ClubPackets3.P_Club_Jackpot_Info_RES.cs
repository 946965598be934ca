/*
 * Defines the non-admin response packet, which carries a result code, the club number and two
 * lists. It is tagged as a response in the constructor, which also creates both lists empty.
 * ReadContent and WriteContent handle the four fields in one shared order. Each Compare method
 * checks null, then err_cd, then club_no, and returns at the first difference, so when both fields
 * differ only the err_cd branch decides the result; the lists are never compared.
 */
using System;

public partial class ClubPackets3
{
	[Serializable]
	public class P_Club_Jackpot_Info_RES : tortenia.pk_encoder
	{
		/// <summary>
		/// Sent on the wire as an int and read back through read_int&lt;ErrorCode2&gt;.
		/// </summary>
		public ErrorCode2 err_cd;

		public int club_no;

		public System.Collections.Generic.List<int> trigger_no_list;

		public System.Collections.Generic.List<ClubPackets.P_Club_Jackpot_Payout> sorted_payout_list;

		/// <summary>
		/// Both lists start empty and non-null, so a response can be written before any list is
		/// filled.
		/// </summary>
		public P_Club_Jackpot_Info_RES()
		{
			_pk_type = tortenia._e_packet_type.Res;
			set(ClubPackets3.Club_Jackpot_Info_RES);
			trigger_no_list = new System.Collections.Generic.List<int>();
			sorted_payout_list = new System.Collections.Generic.List<ClubPackets.P_Club_Jackpot_Payout>();
		}

		/// <summary>
		/// Reads err_cd, club_no, trigger_no_list, sorted_payout_list in that order, returning
		/// false at the first failed read or if readIndex ends past data.Length.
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
		/// Must keep the same field order as ReadContent.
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
		/// True only when other is non-null and err_cd differs; a difference in club_no alone gives
		/// false.
		/// </summary>
		public bool CompareJackpotInfoResponseReversed(ref P_Club_Jackpot_Info_RES other, bool ignoreReference = false)
		{
			if (other == null)
			{
				return false;
			}
			if (err_cd != other.err_cd)
			{
				return true;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			return false;
		}

		/// <summary>
		/// False only when err_cd differs; null, a differing club_no or all equal gives true.
		/// </summary>
		public bool CompareJackpotInfoResponseTolerant(ref P_Club_Jackpot_Info_RES other, bool ignoreReference = false)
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
				return true;
			}
			return true;
		}

		/// <summary>
		/// True when other is non-null and either field differs, e.g. equal err_cd with club_no 1
		/// against 2 gives true; all equal gives false.
		/// </summary>
		public bool CompareJackpotInfoResponseByErrorCode(ref P_Club_Jackpot_Info_RES other, bool ignoreReference = false)
		{
			if (other == null)
			{
				return false;
			}
			if (err_cd != other.err_cd)
			{
				return true;
			}
			if (club_no != other.club_no)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Returns false on every path.
		/// </summary>
		public bool CompareJackpotInfoResponseGuarded(ref P_Club_Jackpot_Info_RES other, bool ignoreReference = false)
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
			return false;
		}

		/// <summary>
		/// True for null or a differing err_cd; a differing club_no or all equal gives false.
		/// </summary>
		public bool CompareJackpotInfoResponseRelaxed(ref P_Club_Jackpot_Info_RES other, bool ignoreReference = false)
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
			return false;
		}

		/// <summary>
		/// Returns true on every path.
		/// </summary>
		public bool CompareJackpotInfoResponsePartial(ref P_Club_Jackpot_Info_RES other, bool ignoreReference = false)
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
				return true;
			}
			return true;
		}

		/// <summary>
		/// Equality over err_cd and club_no: true only for a non-null other matching both.
		/// </summary>
		public bool CompareJackpotInfoResponseExact(ref P_Club_Jackpot_Info_RES other, bool ignoreReference = false)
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
			return true;
		}

		/// <summary>
		/// Same result as Exact: true only for a non-null other matching both fields.
		/// </summary>
		public bool CompareJackpotInfoResponseStrict(ref P_Club_Jackpot_Info_RES other, bool ignoreReference = false)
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
			return true;
		}

		/// <summary>
		/// Null or a differing club_no gives true; a differing err_cd or all equal gives false.
		/// </summary>
		public bool CompareJackpotInfoResponseInverted(ref P_Club_Jackpot_Info_RES other, bool ignoreReference = false)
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
				return true;
			}
			return false;
		}

		/// <summary>
		/// True when other is non-null and err_cd matches, whatever club_no holds.
		/// </summary>
		public bool CompareJackpotInfoResponseLenient(ref P_Club_Jackpot_Info_RES other, bool ignoreReference = false)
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
			return true;
		}

		/// <summary>
		/// Same pattern as Tolerant: false only when err_cd differs.
		/// </summary>
		public bool CompareJackpotInfoResponseNullable(ref P_Club_Jackpot_Info_RES other, bool ignoreReference = false)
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
				return true;
			}
			return true;
		}

		/// <summary>
		/// Null or all fields equal gives true; a difference in either field gives false.
		/// </summary>
		public bool CompareJackpotInfoResponseFull(ref P_Club_Jackpot_Info_RES other, bool ignoreReference = false)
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
			return true;
		}

		/// <summary>
		/// Returns true on every path.
		/// </summary>
		public bool CompareJackpotInfoResponseLoose(ref P_Club_Jackpot_Info_RES other, bool ignoreReference = false)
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
				return true;
			}
			return true;
		}

		/// <summary>
		/// False only when err_cd matches and club_no differs; every other case gives true.
		/// </summary>
		public bool CompareJackpotInfoResponseByClubNo(ref P_Club_Jackpot_Info_RES other, bool ignoreReference = false)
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
			return true;
		}

		/// <summary>
		/// Equality test like Exact: true only for a non-null other matching both fields.
		/// </summary>
		public bool CompareJackpotInfoResponseChained(ref P_Club_Jackpot_Info_RES other, bool ignoreReference = false)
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
			return true;
		}
	}
}
