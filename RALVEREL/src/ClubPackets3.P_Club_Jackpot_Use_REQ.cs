/*
 * Declares the jackpot use request's club number, union number and on/off flag, and four Compare
 * methods over them. Each method checks null and then club_no, union_no, use_jackpot in that
 * order, returning at the first difference.
 */
using System;

public partial class ClubPackets3
{
	[Serializable]
	public partial class P_Club_Jackpot_Use_REQ : tortenia.pk_encoder
	{
		public int club_no;

		public int union_no;

		public bool use_jackpot;

		/// <summary>
		/// False for null or a differing club_no; once club_no matches, every path returns true.
		/// </summary>
		public bool CompareJackpotUseRequestLoose(ref P_Club_Jackpot_Use_REQ other, bool ignoreReference = false)
		{
			if (other == null)
			{
				return false;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			if (union_no != other.union_no)
			{
				return true;
			}
			if (use_jackpot != other.use_jackpot)
			{
				return true;
			}
			return true;
		}

		/// <summary>
		/// Null gives true, a differing club_no or union_no gives false, and a differing flag or
		/// all equal gives true.
		/// </summary>
		public bool CompareJackpotUseRequestReversed(ref P_Club_Jackpot_Use_REQ other, bool ignoreReference = false)
		{
			if (other == null)
			{
				return true;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			if (union_no != other.union_no)
			{
				return false;
			}
			if (use_jackpot != other.use_jackpot)
			{
				return true;
			}
			return true;
		}

		/// <summary>
		/// True when club_no matches and union_no or use_jackpot differs; null or all equal gives
		/// false.
		/// </summary>
		public bool CompareJackpotUseRequestTolerant(ref P_Club_Jackpot_Use_REQ other, bool ignoreReference = false)
		{
			if (other == null)
			{
				return false;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			if (union_no != other.union_no)
			{
				return true;
			}
			if (use_jackpot != other.use_jackpot)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// True for a differing club_no or, with union_no equal, a differing use_jackpot; null, a
		/// differing union_no or all equal gives false.
		/// </summary>
		public bool CompareJackpotUseRequestByClubNo(ref P_Club_Jackpot_Use_REQ other, bool ignoreReference = false)
		{
			if (other == null)
			{
				return false;
			}
			if (club_no != other.club_no)
			{
				return true;
			}
			if (union_no != other.union_no)
			{
				return false;
			}
			if (use_jackpot != other.use_jackpot)
			{
				return true;
			}
			return false;
		}
	}
}
