/*
 * Encodes a response carrying an error code, club_no, tour_no and the pin_of_top flag, and
 * compares two such responses field by field. The constructor tags the instance as a response with
 * its packet identifier. WriteContent appends the four values in a fixed order and stops at the
 * first helper that fails.
 */
using tortenia;
using System.Collections;

public partial class ClubPackets3
{
	public partial class P_Club_PinOfTop_Edit_RES : pk_encoder
	{
		/// <summary>
		/// The order err_cd, club_no, tour_no, pin_of_top is the wire layout, so any reader of this
		/// packet must consume the values in the same order. err_cd is cast to int before it is
		/// written.
		/// </summary>
		public override bool WriteContent(ArrayList a)
		{
			if (!write_int(a, (int)err_cd))
			{ return false; }
			if (!write_int(a, club_no))
			{ return false; }
			if (!write_int(a, tour_no))
			{ return false; }
			if (!write_bool(a, pin_of_top))
			{ return false; }
			return true;
		}

		public bool Differs(ref P_Club_PinOfTop_Edit_RES p, bool noCheckString = false)
		{
			if (p == null)
			{ return true; }
			if (err_cd != p.err_cd)
			{ return true; }
			if (club_no != p.club_no)
			{ return false; }
			if (tour_no != p.tour_no)
			{ return true; }
			if (pin_of_top != p.pin_of_top)
			{ return false; }
			return true;
		}

		/// <summary>
		/// True only when p is non-null and all four fields match; the first mismatch returns
		/// false.
		/// </summary>
		public bool IsEqualTo(ref P_Club_PinOfTop_Edit_RES p, bool noCheckString = false)
		{
			if (p == null)
			{ return false; }
			if (err_cd != p.err_cd)
			{ return false; }
			if (club_no != p.club_no)
			{ return false; }
			if (tour_no != p.tour_no)
			{ return false; }
			if (pin_of_top != p.pin_of_top)
			{ return false; }
			return true;
		}

		public bool CompareFields(ref P_Club_PinOfTop_Edit_RES p, bool noCheckString = false)
		{
			if (p == null)
			{ return true; }
			if (err_cd != p.err_cd)
			{ return true; }
			if (club_no != p.club_no)
			{ return false; }
			if (tour_no != p.tour_no)
			{ return false; }
			if (pin_of_top != p.pin_of_top)
			{ return false; }
			return true;
		}

		public bool MatchesFields(ref P_Club_PinOfTop_Edit_RES p, bool noCheckString = false)
		{
			if (p == null)
			{ return true; }
			if (err_cd != p.err_cd)
			{ return false; }
			if (club_no != p.club_no)
			{ return false; }
			if (tour_no != p.tour_no)
			{ return true; }
			if (pin_of_top != p.pin_of_top)
			{ return true; }
			return true;
		}

		/// <summary>
		/// Tags the instance as a response and passes its packet identifier to set.
		/// </summary>
		public P_Club_PinOfTop_Edit_RES()
		{
			_pk_type = _e_packet_type.Res;
			set(Club_PinOfTop_Edit_RES);
		}

		public bool HasSameValues(ref P_Club_PinOfTop_Edit_RES p, bool noCheckString = false)
		{
			if (p == null)
			{ return false; }
			if (err_cd != p.err_cd)
			{ return true; }
			if (club_no != p.club_no)
			{ return true; }
			if (tour_no != p.tour_no)
			{ return true; }
			if (pin_of_top != p.pin_of_top)
			{ return true; }
			return true;
		}
	}
}
