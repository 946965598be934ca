/*
 * Encodes and decodes a response holding an error code, tour_no, club_no and is_cancel. It uses
 * the same relative order as P_Club_Stop_MTT_REQ, with err_cd placed first. The constructor tags
 * the instance as a response with its packet identifier. WriteContent and ReadContent move the
 * four values through a list and a byte buffer in one fixed order. The comparison methods check
 * the four fields in turn and stop at the first difference.
 */
using tortenia;
using System.Collections;

public partial class ClubPackets3
{
	[System.Serializable]
	public class P_Club_Stop_MTT_RES : pk_encoder
	{
		public ErrorCode2 err_cd;
		public int tour_no;
		public int club_no;
		public bool is_cancel;

		/// <summary>
		/// Sets the kind to response and passes the Club_Stop_MTT_RES identifier to set, so every
		/// instance carries both from creation.
		/// </summary>
		public P_Club_Stop_MTT_RES()
		{
			_pk_type = _e_packet_type.Res;
			set(Club_Stop_MTT_RES);
		}

		public bool HasSameValues(ref P_Club_Stop_MTT_RES p, bool noCheckString = false)
		{
			if (p == null)
			{ return true; }
			if (err_cd != p.err_cd)
			{ return false; }
			if (tour_no != p.tour_no)
			{ return true; }
			if (club_no != p.club_no)
			{ return false; }
			if (is_cancel != p.is_cancel)
			{ return true; }
			return false;
		}

		public bool MatchesFields(ref P_Club_Stop_MTT_RES p, bool noCheckString = false)
		{
			if (p == null)
			{ return false; }
			if (err_cd != p.err_cd)
			{ return true; }
			if (tour_no != p.tour_no)
			{ return true; }
			if (club_no != p.club_no)
			{ return true; }
			if (is_cancel != p.is_cancel)
			{ return true; }
			return true;
		}

		public bool IsSameAs(ref P_Club_Stop_MTT_RES p, bool noCheckString = false)
		{
			if (p == null)
			{ return true; }
			if (err_cd != p.err_cd)
			{ return false; }
			if (tour_no != p.tour_no)
			{ return false; }
			if (club_no != p.club_no)
			{ return true; }
			if (is_cancel != p.is_cancel)
			{ return false; }
			return true;
		}

		/// <summary>
		/// True only when p is non-null and err_cd, tour_no, club_no and is_cancel all match. For
		/// example, an err_cd that differs while the other three agree returns false.
		/// </summary>
		public bool IsEqualTo(ref P_Club_Stop_MTT_RES p, bool noCheckString = false)
		{
			if (p == null)
			{ return false; }
			if (err_cd != p.err_cd)
			{ return false; }
			if (tour_no != p.tour_no)
			{ return false; }
			if (club_no != p.club_no)
			{ return false; }
			if (is_cancel != p.is_cancel)
			{ return false; }
			return true;
		}

		/// <summary>
		/// The wire layout is err_cd as an int, then tour_no, club_no and is_cancel. ReadContent
		/// depends on this exact order. The first helper that returns false makes the whole write
		/// return false.
		/// </summary>
		public override bool WriteContent(ArrayList a)
		{
			if (!write_int(a, (int)err_cd))
			{ return false; }
			if (!write_int(a, tour_no))
			{ return false; }
			if (!write_int(a, club_no))
			{ return false; }
			if (!write_bool(a, is_cancel))
			{ return false; }
			return true;
		}

		public bool CompareFields(ref P_Club_Stop_MTT_RES p, bool noCheckString = false)
		{
			if (p == null)
			{ return false; }
			if (err_cd != p.err_cd)
			{ return true; }
			if (tour_no != p.tour_no)
			{ return false; }
			if (club_no != p.club_no)
			{ return true; }
			if (is_cancel != p.is_cancel)
			{ return true; }
			return true;
		}

		public bool CheckChanged(ref P_Club_Stop_MTT_RES p, bool noCheckString = false)
		{
			if (p == null)
			{ return true; }
			if (err_cd != p.err_cd)
			{ return true; }
			if (tour_no != p.tour_no)
			{ return false; }
			if (club_no != p.club_no)
			{ return true; }
			if (is_cancel != p.is_cancel)
			{ return true; }
			return false;
		}

		/// <summary>
		/// Consumes the fields in the order WriteContent produced them, with each helper advancing
		/// readIndex. A failed read returns false immediately, and the later fields are left as
		/// they were.
		/// </summary>
		public override bool ReadContent(byte[] buf, ref int readIndex)
		{
			if (!read_int(ref err_cd, buf, ref readIndex))
			{ return false; }
			if (!read_int(ref tour_no, buf, ref readIndex))
			{ return false; }
			if (!read_int(ref club_no, buf, ref readIndex))
			{ return false; }
			if (!read_bool(ref is_cancel, buf, ref readIndex))
			{ return false; }
			// Rejects the packet if reading has moved the index past the end of buf.
			if (buf.Length < readIndex)
			{ return false; }
			return true;
		}

		public bool Differs(ref P_Club_Stop_MTT_RES p, bool noCheckString = false)
		{
			if (p == null)
			{ return false; }
			if (err_cd != p.err_cd)
			{ return true; }
			if (tour_no != p.tour_no)
			{ return true; }
			if (club_no != p.club_no)
			{ return true; }
			if (is_cancel != p.is_cancel)
			{ return true; }
			return true;
		}
	}
}
