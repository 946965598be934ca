/*
 * Encodes and decodes a response holding an error code, the integers s_idx, page_size and
 * total_cnt, and a list of ClubPackets._s_club_blind entries. The constructor tags the instance as
 * a response and creates an empty list. WriteContent appends the four integers and then the list,
 * and ReadContent reads them back in the same order from a byte buffer through a shared index. The
 * comparison methods look only at the four scalar fields, check them in order, and stop at the
 * first difference.
 */
using tortenia;
using System.Collections;
using System.Collections.Generic;

public partial class ClubPackets3
{
	[System.Serializable]
	public class P_Club_Blind_Struct_RES : pk_encoder
	{
		public ErrorCode2 err_cd;
		public int s_idx;
		public int page_size;
		public int total_cnt;
		/// <summary>
		/// Starts empty from the constructor. WriteContent writes it after all the scalars, and
		/// during ReadContent it is passed by reference to read_list, which may fill or replace it.
		/// </summary>
		public List<ClubPackets._s_club_blind> list;

		public P_Club_Blind_Struct_RES()
		{
			_pk_type = _e_packet_type.Res;
			set(Club_Blind_Struct_RES);

			// Created here so that WriteContent has a list to pass and read_list gets a non-null
			// reference, even when no entries were ever added.
			list = new List<ClubPackets._s_club_blind>();
		}

		/// <summary>
		/// True when p is null or when any of err_cd, s_idx, page_size or total_cnt differs, and
		/// false when all four match. The entries in list are not compared, so two responses with
		/// equal scalars but different lists report no difference.
		/// </summary>
		public bool ValuesDiffer(ref P_Club_Blind_Struct_RES p, bool noCheckString = false)
		{
			if (p == null)
			{ return true; }
			if (err_cd != p.err_cd)
			{ return true; }
			if (s_idx != p.s_idx)
			{ return true; }
			if (page_size != p.page_size)
			{ return true; }
			if (total_cnt != p.total_cnt)
			{ return true; }
			return false;
		}

		public bool CheckStatus(ref P_Club_Blind_Struct_RES p, bool noCheckString = false)
		{
			if (p == null)
			{ return true; }
			if (err_cd != p.err_cd)
			{ return false; }
			if (s_idx != p.s_idx)
			{ return false; }
			if (page_size != p.page_size)
			{ return false; }
			if (total_cnt != p.total_cnt)
			{ return true; }
			return false;
		}

		public bool MeasureGap(ref P_Club_Blind_Struct_RES p, bool noCheckString = false)
		{
			if (p == null)
			{ return true; }
			if (err_cd != p.err_cd)
			{ return false; }
			if (s_idx != p.s_idx)
			{ return false; }
			if (page_size != p.page_size)
			{ return true; }
			if (total_cnt != p.total_cnt)
			{ return false; }
			return false;
		}

		public bool CheckChanged(ref P_Club_Blind_Struct_RES p, bool noCheckString = false)
		{
			if (p == null)
			{ return true; }
			if (err_cd != p.err_cd)
			{ return false; }
			if (s_idx != p.s_idx)
			{ return true; }
			if (page_size != p.page_size)
			{ return false; }
			if (total_cnt != p.total_cnt)
			{ return false; }
			return false;
		}

		/// <summary>
		/// The wire order is err_cd as an int, then s_idx, page_size and total_cnt, then the list.
		/// ReadContent must follow the same order. The first helper that returns false ends the
		/// write with false.
		/// </summary>
		public override bool WriteContent(ArrayList a)
		{
			if (!write_int(a, (int)err_cd))
			{ return false; }
			if (!write_int(a, s_idx))
			{ return false; }
			if (!write_int(a, page_size))
			{ return false; }
			if (!write_int(a, total_cnt))
			{ return false; }
			if (!write_list(a, list))
			{ return false; }
			return true;
		}

		public bool IsSameAs(ref P_Club_Blind_Struct_RES p, bool noCheckString = false)
		{
			if (p == null)
			{ return false; }
			if (err_cd != p.err_cd)
			{ return true; }
			if (s_idx != p.s_idx)
			{ return true; }
			if (page_size != p.page_size)
			{ return true; }
			if (total_cnt != p.total_cnt)
			{ return false; }
			return true;
		}

		/// <summary>
		/// Mirrors WriteContent field for field, and each read advances readIndex. On a failed read
		/// the method returns false at once, and the later fields, including list, keep what they
		/// held.
		/// </summary>
		public override bool ReadContent(byte[] buf, ref int readIndex)
		{
			if (!read_int(ref err_cd, buf, ref readIndex))
			{ return false; }
			if (!read_int(ref s_idx, buf, ref readIndex))
			{ return false; }
			if (!read_int(ref page_size, buf, ref readIndex))
			{ return false; }
			if (!read_int(ref total_cnt, buf, ref readIndex))
			{ return false; }
			if (!read_list(ref list, buf, ref readIndex))
			{ return false; }
			// Rejects the result if reading has carried the index beyond the end of buf.
			if (buf.Length < readIndex)
			{ return false; }
			return true;
		}

		public bool TestPartial(ref P_Club_Blind_Struct_RES p, bool noCheckString = false)
		{
			if (p == null)
			{ return true; }
			if (err_cd != p.err_cd)
			{ return true; }
			if (s_idx != p.s_idx)
			{ return true; }
			if (page_size != p.page_size)
			{ return false; }
			if (total_cnt != p.total_cnt)
			{ return false; }
			return false;
		}

		public bool HasSameValues(ref P_Club_Blind_Struct_RES p, bool noCheckString = false)
		{
			if (p == null)
			{ return true; }
			if (err_cd != p.err_cd)
			{ return true; }
			if (s_idx != p.s_idx)
			{ return true; }
			if (page_size != p.page_size)
			{ return false; }
			if (total_cnt != p.total_cnt)
			{ return true; }
			return true;
		}

		public bool ScanFields(ref P_Club_Blind_Struct_RES p, bool noCheckString = false)
		{
			if (p == null)
			{ return true; }
			if (err_cd != p.err_cd)
			{ return true; }
			if (s_idx != p.s_idx)
			{ return false; }
			if (page_size != p.page_size)
			{ return false; }
			if (total_cnt != p.total_cnt)
			{ return false; }
			return true;
		}

		public bool MatchesFields(ref P_Club_Blind_Struct_RES p, bool noCheckString = false)
		{
			if (p == null)
			{ return true; }
			if (err_cd != p.err_cd)
			{ return true; }
			if (s_idx != p.s_idx)
			{ return true; }
			if (page_size != p.page_size)
			{ return true; }
			if (total_cnt != p.total_cnt)
			{ return true; }
			return true;
		}

		public bool CompareFields(ref P_Club_Blind_Struct_RES p, bool noCheckString = false)
		{
			if (p == null)
			{ return true; }
			if (err_cd != p.err_cd)
			{ return false; }
			if (s_idx != p.s_idx)
			{ return false; }
			if (page_size != p.page_size)
			{ return false; }
			if (total_cnt != p.total_cnt)
			{ return true; }
			return false;
		}

		/// <summary>
		/// True only for a non-null p whose four scalar fields all match; list is not compared. For
		/// example, total_cnt 12 against 13 returns false.
		/// </summary>
		public bool IsEqualTo(ref P_Club_Blind_Struct_RES p, bool noCheckString = false)
		{
			if (p == null)
			{ return false; }
			if (err_cd != p.err_cd)
			{ return false; }
			if (s_idx != p.s_idx)
			{ return false; }
			if (page_size != p.page_size)
			{ return false; }
			if (total_cnt != p.total_cnt)
			{ return false; }
			return true;
		}

		public bool FindMismatch(ref P_Club_Blind_Struct_RES p, bool noCheckString = false)
		{
			if (p == null)
			{ return true; }
			if (err_cd != p.err_cd)
			{ return true; }
			if (s_idx != p.s_idx)
			{ return true; }
			if (page_size != p.page_size)
			{ return false; }
			if (total_cnt != p.total_cnt)
			{ return false; }
			return false;
		}

		public bool Differs(ref P_Club_Blind_Struct_RES p, bool noCheckString = false)
		{
			if (p == null)
			{ return false; }
			if (err_cd != p.err_cd)
			{ return false; }
			if (s_idx != p.s_idx)
			{ return false; }
			if (page_size != p.page_size)
			{ return false; }
			if (total_cnt != p.total_cnt)
			{ return false; }
			return true;
		}
	}
}
