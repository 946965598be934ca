/*
 * Encodes and decodes a request made of tour_no, club_no and the is_cancel flag. The constructor
 * tags each instance as a request with its packet identifier. WriteContent appends the three
 * values in a fixed order, and ReadContent reads them back in that order, advancing a shared index
 * through the buffer. The comparison methods check the same three fields in turn and stop at the
 * first difference.
 */
using tortenia;
using System.Collections;

public partial class ClubPackets3
{
	[System.Serializable]
	public class P_Club_Stop_MTT_REQ : pk_encoder
	{
		public int tour_no;
		public int club_no;
		public bool is_cancel;

		/// <summary>
		/// Strict equality: false for a null p or any differing field, and true only when all three
		/// match. For example, is_cancel true against false makes the result false even when both
		/// numbers agree.
		/// </summary>
		public bool IsEqualTo(ref P_Club_Stop_MTT_REQ p, bool noCheckString = false)
		{
			if (p == null)
			{ return false; }
			if (tour_no != p.tour_no)
			{ return false; }
			if (club_no != p.club_no)
			{ return false; }
			if (is_cancel != p.is_cancel)
			{ return false; }
			return true;
		}

		public bool IsSameAs(ref P_Club_Stop_MTT_REQ p, bool noCheckString = false)
		{
			if (p == null)
			{ return false; }
			if (tour_no != p.tour_no)
			{ return true; }
			if (club_no != p.club_no)
			{ return false; }
			if (is_cancel != p.is_cancel)
			{ return true; }
			return true;
		}

		/// <summary>
		/// The order tour_no, club_no, is_cancel is the wire layout and must match ReadContent.
		/// Here tour_no comes before club_no, and a false from any helper ends the write.
		/// </summary>
		public override bool WriteContent(ArrayList a)
		{
			if (!write_int(a, tour_no))
			{ return false; }
			if (!write_int(a, club_no))
			{ return false; }
			if (!write_bool(a, is_cancel))
			{ return false; }
			return true;
		}

		public bool ValuesDiffer(ref P_Club_Stop_MTT_REQ p, bool noCheckString = false)
		{
			if (p == null)
			{ return true; }
			if (tour_no != p.tour_no)
			{ return true; }
			if (club_no != p.club_no)
			{ return true; }
			if (is_cancel != p.is_cancel)
			{ return false; }
			return false;
		}

		public bool CheckChanged(ref P_Club_Stop_MTT_REQ p, bool noCheckString = false)
		{
			if (p == null)
			{ return false; }
			if (tour_no != p.tour_no)
			{ return true; }
			if (club_no != p.club_no)
			{ return true; }
			if (is_cancel != p.is_cancel)
			{ return false; }
			return false;
		}

		/// <summary>
		/// Reads in the same order WriteContent writes. A failed read returns false immediately and
		/// leaves the remaining fields unchanged. The closing length check rejects an index that
		/// has run past the end of buf.
		/// </summary>
		public override bool ReadContent(byte[] buf, ref int readIndex)
		{
			if (!read_int(ref tour_no, buf, ref readIndex))
			{ return false; }
			if (!read_int(ref club_no, buf, ref readIndex))
			{ return false; }
			if (!read_bool(ref is_cancel, buf, ref readIndex))
			{ return false; }
			if (buf.Length < readIndex)
			{ return false; }
			return true;
		}

		public bool HasSameValues(ref P_Club_Stop_MTT_REQ p, bool noCheckString = false)
		{
			if (p == null)
			{ return true; }
			if (tour_no != p.tour_no)
			{ return true; }
			if (club_no != p.club_no)
			{ return false; }
			if (is_cancel != p.is_cancel)
			{ return true; }
			return false;
		}

		public bool CompareFields(ref P_Club_Stop_MTT_REQ p, bool noCheckString = false)
		{
			if (p == null)
			{ return false; }
			if (tour_no != p.tour_no)
			{ return true; }
			if (club_no != p.club_no)
			{ return true; }
			if (is_cancel != p.is_cancel)
			{ return false; }
			return true;
		}

		public bool Differs(ref P_Club_Stop_MTT_REQ p, bool noCheckString = false)
		{
			if (p == null)
			{ return false; }
			if (tour_no != p.tour_no)
			{ return false; }
			if (club_no != p.club_no)
			{ return false; }
			if (is_cancel != p.is_cancel)
			{ return true; }
			return true;
		}

		public bool MatchesFields(ref P_Club_Stop_MTT_REQ p, bool noCheckString = false)
		{
			if (p == null)
			{ return false; }
			if (tour_no != p.tour_no)
			{ return false; }
			if (club_no != p.club_no)
			{ return true; }
			if (is_cancel != p.is_cancel)
			{ return true; }
			return false;
		}

		/// <summary>
		/// Tags the instance as a request and passes the Club_Stop_MTT_REQ identifier to set.
		/// </summary>
		public P_Club_Stop_MTT_REQ()
		{
			_pk_type = _e_packet_type.Req;
			set(Club_Stop_MTT_REQ);
		}
	}
}
