/*
 * Defines the non-admin request that carries one club number, tagged as a request and serialized
 * as a single int. Its Compare methods look only at null and club_no.
 */
using System;

public partial class ClubPackets3
{
	[Serializable]
	public class P_Club_Jackpot_Info_REQ : tortenia.pk_encoder
	{
		public int club_no;

		public P_Club_Jackpot_Info_REQ()
		{
			_pk_type = tortenia._e_packet_type.Req;
			set(ClubPackets3.Club_Jackpot_Info_REQ);
		}

		/// <summary>
		/// Fails if club_no cannot be read or if readIndex ends past data.Length.
		/// </summary>
		public override bool ReadContent(byte[] data, ref int readIndex)
		{
			if (!read_int<int>(ref club_no, data, ref readIndex))
			{
				return false;
			}
			if (data.Length < readIndex)
			{
				return false;
			}
			return true;
		}

		public override bool WriteContent(System.Collections.ArrayList writer)
		{
			if (!write_int(writer, club_no))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// True only when other is non-null and its club_no differs, e.g. 3 against 4; null or 3
		/// against 3 gives false.
		/// </summary>
		public bool CompareJackpotInfoRequestClub(ref P_Club_Jackpot_Info_REQ other, bool ignoreReference = false)
		{
			if (other == null)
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
		/// True only when other is non-null with the same club_no.
		/// </summary>
		public bool CompareJackpotInfoRequestExact(ref P_Club_Jackpot_Info_REQ other, bool ignoreReference = false)
		{
			if (other == null)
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
		/// True for null or a different club_no, false on a match.
		/// </summary>
		public bool CompareJackpotInfoRequestLoose(ref P_Club_Jackpot_Info_REQ other, bool ignoreReference = false)
		{
			if (other == null)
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
		/// Same pattern as CompareJackpotInfoRequestClub: true only for a non-null other with a
		/// different club_no.
		/// </summary>
		public bool CompareJackpotInfoRequestByClubNo(ref P_Club_Jackpot_Info_REQ other, bool ignoreReference = false)
		{
			if (other == null)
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
		/// Never reads club_no: false for null, true for any other instance.
		/// </summary>
		public bool CompareJackpotInfoRequestLenient(ref P_Club_Jackpot_Info_REQ other, bool ignoreReference = false)
		{
			if (other == null)
			{
				return false;
			}
			return true;
		}
	}
}
