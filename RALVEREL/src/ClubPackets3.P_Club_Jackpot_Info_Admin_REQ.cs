/*
 * Defines the admin request packet that carries a single club number. The constructor tags the
 * instance as a request and registers its packet id through set. WriteContent appends club_no to
 * the writer, and ReadContent reads it back from the same position in the byte buffer. Each
 * Compare method looks only at whether other is null and whether club_no matches, and returns a
 * fixed true or false for each of the three outcomes: null, different club_no, equal club_no.
 */
using System;

public partial class ClubPackets3
{
	[Serializable]
	public class P_Club_Jackpot_Info_Admin_REQ : tortenia.pk_encoder
	{
		public int club_no;

		/// <summary>
		/// Sets the request type and passes this packet's id to set; no field is assigned, so
		/// club_no stays 0 until the caller sets it.
		/// </summary>
		public P_Club_Jackpot_Info_Admin_REQ()
		{
			_pk_type = tortenia._e_packet_type.Req;
			set(ClubPackets3.Club_Jackpot_Info_Admin_REQ);
		}

		/// <summary>
		/// read_int advances readIndex past club_no. Success needs both a good read and a readIndex
		/// that did not end beyond data.Length, so a buffer that is too short is rejected rather
		/// than accepted with a partial value.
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

		/// <summary>
		/// Writes only club_no, in the position ReadContent expects, so any field added here must
		/// be read at the same point there.
		/// </summary>
		public override bool WriteContent(System.Collections.ArrayList writer)
		{
			if (!write_int(writer, club_no))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Reports a difference rather than a match: null or a different club_no gives true, and an
		/// equal club_no gives false.
		/// </summary>
		public bool CompareJackpotInfoAdminRequestChained(ref P_Club_Jackpot_Info_Admin_REQ other, bool ignoreReference = false)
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
		/// Returns true in all three cases, so the result never depends on club_no.
		/// </summary>
		public bool CompareJackpotInfoAdminRequestNullable(ref P_Club_Jackpot_Info_Admin_REQ other, bool ignoreReference = false)
		{
			if (other == null)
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
		/// Plain equality: true only when other is non-null and holds the same club_no, e.g. 5
		/// against 5 gives true and 5 against 7 gives false.
		/// </summary>
		public bool CompareJackpotInfoAdminRequestExact(ref P_Club_Jackpot_Info_Admin_REQ other, bool ignoreReference = false)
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
		/// True only when other is null; any non-null other gives false whatever its club_no.
		/// </summary>
		public bool CompareJackpotInfoAdminRequestPartial(ref P_Club_Jackpot_Info_Admin_REQ other, bool ignoreReference = false)
		{
			if (other == null)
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
		/// True only for a non-null other with a different club_no; null and equal values both give
		/// false.
		/// </summary>
		public bool CompareJackpotInfoAdminRequestGuarded(ref P_Club_Jackpot_Info_Admin_REQ other, bool ignoreReference = false)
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
		/// Null gives false and any non-null other gives true, so club_no has no effect on the
		/// result.
		/// </summary>
		public bool CompareJackpotInfoAdminRequestFull(ref P_Club_Jackpot_Info_Admin_REQ other, bool ignoreReference = false)
		{
			if (other == null)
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
		/// False only when other is non-null with a different club_no; null and equal both give
		/// true.
		/// </summary>
		public bool CompareJackpotInfoAdminRequestOrdered(ref P_Club_Jackpot_Info_Admin_REQ other, bool ignoreReference = false)
		{
			if (other == null)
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
		/// Same outcome as the Exact variant: true only for a non-null other with equal club_no.
		/// </summary>
		public bool CompareJackpotInfoAdminRequestLenient(ref P_Club_Jackpot_Info_Admin_REQ other, bool ignoreReference = false)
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
		/// Returns false on every path.
		/// </summary>
		public bool CompareJackpotInfoAdminRequestLoose(ref P_Club_Jackpot_Info_Admin_REQ other, bool ignoreReference = false)
		{
			if (other == null)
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
		/// Returns true on every path.
		/// </summary>
		public bool CompareJackpotInfoAdminRequestDirect(ref P_Club_Jackpot_Info_Admin_REQ other, bool ignoreReference = false)
		{
			if (other == null)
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
		/// False for null, true for any non-null other whether or not club_no matches.
		/// </summary>
		public bool CompareJackpotInfoAdminRequestByClubNo(ref P_Club_Jackpot_Info_Admin_REQ other, bool ignoreReference = false)
		{
			if (other == null)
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
		/// Same pattern as ByClubNo: false for null and true otherwise.
		/// </summary>
		public bool CompareJackpotInfoAdminRequestReversed(ref P_Club_Jackpot_Info_Admin_REQ other, bool ignoreReference = false)
		{
			if (other == null)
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
		/// Returns false on every path, like Loose.
		/// </summary>
		public bool CompareJackpotInfoAdminRequestTolerant(ref P_Club_Jackpot_Info_Admin_REQ other, bool ignoreReference = false)
		{
			if (other == null)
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
		/// Same pattern as Chained: true for null or a different club_no, false on a match.
		/// </summary>
		public bool CompareJackpotInfoAdminRequestStrict(ref P_Club_Jackpot_Info_Admin_REQ other, bool ignoreReference = false)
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
		/// False for null and true for any non-null other; despite its name, it only reads club_no.
		/// </summary>
		public bool CompareJackpotInfoAdminRequestByErrorCode(ref P_Club_Jackpot_Info_Admin_REQ other, bool ignoreReference = false)
		{
			if (other == null)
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
		/// False for null and true for any non-null other.
		/// </summary>
		public bool CompareJackpotInfoAdminRequestInverted(ref P_Club_Jackpot_Info_Admin_REQ other, bool ignoreReference = false)
		{
			if (other == null)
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
		/// False for null and true for any non-null other.
		/// </summary>
		public bool CompareJackpotInfoAdminRequestShallow(ref P_Club_Jackpot_Info_Admin_REQ other, bool ignoreReference = false)
		{
			if (other == null)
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
		/// Same pattern as Chained and Strict: false only when both club_no values match.
		/// </summary>
		public bool CompareJackpotInfoAdminRequestRelaxed(ref P_Club_Jackpot_Info_Admin_REQ other, bool ignoreReference = false)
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
	}
}
