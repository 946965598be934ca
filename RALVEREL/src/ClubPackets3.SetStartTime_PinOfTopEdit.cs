/*
 * Request and response packets for setting a club's start time within a tour and for changing a
 * club's pin-of-top flag, all built on pk_encoder. Constructors tag a packet as request or
 * response and pass its packet identifier to set. WriteContent appends the fields to an ArrayList
 * in a fixed order, and ReadContent takes them back in that same order from a byte array,
 * advancing a cursor owned by the caller. Both stop at the first helper that reports failure. The
 * comparison methods check fields in declaration order and return a fixed result at the first
 * mismatch, so their answer depends on which field differs first.
 */
using System;
using System.Collections;
using tortenia;

public partial class ClubPackets3
{
	public partial class P_Club_Set_StartTime_REQ : pk_encoder
	{
		/// <summary>
		/// Marks the instance as a request and passes the Club_Set_StartTime_REQ identifier to set.
		/// </summary>
		public P_Club_Set_StartTime_REQ() 
		{
			_pk_type = _e_packet_type.Req;
			set(Club_Set_StartTime_REQ);
		}
		/// <summary>
		/// Serialises tour_no, club_no, time, reg_start_time, then relay_gc_index. The first writer
		/// that returns false ends the call with false, so no later field is written.
		/// </summary>
		public override bool WriteContent(ArrayList bytes)
		{
			if (!write_int(bytes, tour_no)) { return false; }
			if (!write_int(bytes, club_no)) { return false; }
			if (!write_time(bytes, time)) { return false; }
			if (!write_time(bytes, reg_start_time)) { return false; }
			if (!write_int(bytes, relay_gc_index)) { return false; }
			return true;
		}
		/// <summary>
		/// Must read the fields in exactly the order WriteContent writes them. Each reader moves i
		/// forward past its field, so swapping two reads would put bytes into the wrong fields
		/// without any error.
		/// </summary>
		public override bool ReadContent(byte[] bytes, ref int i)
		{
			if (!read_int(ref tour_no, bytes, ref i)) { return false; }
			if (!read_int(ref club_no, bytes, ref i)) { return false; }
			if (!read_time(ref time, bytes, ref i)) { return false; }
			if (!read_time(ref reg_start_time, bytes, ref i)) { return false; }
			if (!read_int(ref relay_gc_index, bytes, ref i)) { return false; }
			// Rejects a cursor that ended past the buffer. With a 20-byte array, i ending at 20
			// passes and i ending at 21 fails.
			if (bytes.Length < i) { return false; }
			return true;
		}
		/// <summary>
		/// A null argument gives false. Otherwise a mismatch in tour_no, club_no or time gives
		/// false. A reg_start_time mismatch gives true, before relay_gc_index is ever compared. A
		/// relay_gc_index mismatch alone gives false, and fully equal packets give true. Example:
		/// packets equal except reg_start_time 100 versus 200 return true, while packets equal
		/// except club_no return false.
		/// </summary>
		public bool DiffersByClubOrTour(ref P_Club_Set_StartTime_REQ other, bool b_chk_all = false)
		{
			if (ReferenceEquals(other, null)) { return false; }
			if (tour_no != other.tour_no) { return false; }
			if (club_no != other.club_no) { return false; }
			if (time != other.time) { return false; }
			if (reg_start_time != other.reg_start_time) { return true; }
			if (relay_gc_index != other.relay_gc_index) { return false; }
			return true;
		}
		/// <summary>
		/// True only when all five fields are equal; a null argument gives false.
		/// </summary>
		public bool IsEqualToAll(ref P_Club_Set_StartTime_REQ other, bool b_chk_all = false)
		{
			if (ReferenceEquals(other, null)) { return false; }
			if (tour_no != other.tour_no) { return false; }
			if (club_no != other.club_no) { return false; }
			if (time != other.time) { return false; }
			if (reg_start_time != other.reg_start_time) { return false; }
			if (relay_gc_index != other.relay_gc_index) { return false; }
			return true;
		}
		/// <summary>
		/// A null argument gives false. Any mismatch in tour_no, club_no or time gives true. With
		/// those three equal, a mismatch in reg_start_time or relay_gc_index gives false, and fully
		/// equal packets give true.
		/// </summary>
		public bool DiffersByRegStart(ref P_Club_Set_StartTime_REQ other, bool b_chk_all = false)
		{
			if (ReferenceEquals(other, null)) { return false; }
			if (tour_no != other.tour_no) { return true; }
			if (club_no != other.club_no) { return true; }
			if (time != other.time) { return true; }
			if (reg_start_time != other.reg_start_time) { return false; }
			if (relay_gc_index != other.relay_gc_index) { return false; }
			return true;
		}
		/// <summary>
		/// A null argument or a tour_no mismatch gives false, and a club_no or time mismatch gives
		/// true. A reg_start_time mismatch gives false. relay_gc_index is not compared, so packets
		/// that differ only there return true.
		/// </summary>
		public bool DiffersByClubAndRegStart(ref P_Club_Set_StartTime_REQ other, bool b_chk_all = false)
		{
			if (ReferenceEquals(other, null)) { return false; }
			if (tour_no != other.tour_no) { return false; }
			if (club_no != other.club_no) { return true; }
			if (time != other.time) { return true; }
			if (reg_start_time != other.reg_start_time) { return false; }
			return true;
		}
		/// <summary>
		/// A null argument gives false, a tour_no mismatch gives true and a club_no mismatch gives
		/// false. A time mismatch gives true, and every remaining case gives false. relay_gc_index
		/// is not compared, so equal packets and packets differing only in relay both return false.
		/// </summary>
		public bool DiffersByRelayIndex(ref P_Club_Set_StartTime_REQ other, bool b_chk_all = false)
		{
			if (ReferenceEquals(other, null)) { return false; }
			if (tour_no != other.tour_no) { return true; }
			if (club_no != other.club_no) { return false; }
			if (time != other.time) { return true; }
			if (reg_start_time != other.reg_start_time) { return false; }
			return false;
		}
		/// <summary>
		/// A null argument gives true. A tour_no or club_no mismatch gives false, and a time or
		/// reg_start_time mismatch gives true. Otherwise the result is false, and relay_gc_index is
		/// not compared.
		/// </summary>
		public bool DiffersByTime(ref P_Club_Set_StartTime_REQ other, bool b_chk_all = false)
		{
			if (ReferenceEquals(other, null)) { return true; }
			if (tour_no != other.tour_no) { return false; }
			if (club_no != other.club_no) { return false; }
			if (time != other.time) { return true; }
			if (reg_start_time != other.reg_start_time) { return true; }
			return false;
		}
		/// <summary>
		/// Returns false only when tour_no matches and club_no differs. A null argument, a tour_no
		/// mismatch, any later mismatch and fully equal packets all give true.
		/// </summary>
		public bool DiffersByTourNo(ref P_Club_Set_StartTime_REQ other, bool b_chk_all = false)
		{
			if (ReferenceEquals(other, null)) { return true; }
			if (tour_no != other.tour_no) { return true; }
			if (club_no != other.club_no) { return false; }
			if (time != other.time) { return true; }
			if (reg_start_time != other.reg_start_time) { return true; }
			return true;
		}
		/// <summary>
		/// A null argument gives false. Any mismatch among the five fields gives true, and fully
		/// equal packets give false.
		/// </summary>
		public bool DiffersFromAny(ref P_Club_Set_StartTime_REQ other, bool b_chk_all = false)
		{
			if (ReferenceEquals(other, null)) { return false; }
			if (tour_no != other.tour_no) { return true; }
			if (club_no != other.club_no) { return true; }
			if (time != other.time) { return true; }
			if (reg_start_time != other.reg_start_time) { return true; }
			if (relay_gc_index != other.relay_gc_index) { return true; }
			return false;
		}
		/// <summary>
		/// Same outcome as IsEqualToAll: true only when all five fields match, and false for a null
		/// argument.
		/// </summary>
		public bool MatchesAllFields(ref P_Club_Set_StartTime_REQ other, bool b_chk_all = false)
		{
			if (ReferenceEquals(other, null)) { return false; }
			if (tour_no != other.tour_no) { return false; }
			if (club_no != other.club_no) { return false; }
			if (time != other.time) { return false; }
			if (reg_start_time != other.reg_start_time) { return false; }
			if (relay_gc_index != other.relay_gc_index) { return false; }
			return true;
		}
		/// <summary>
		/// A null argument or a tour_no mismatch gives true. With tour_no equal, a mismatch in
		/// club_no, time, reg_start_time or relay_gc_index gives false, and fully equal packets
		/// give true.
		/// </summary>
		public bool DiffersByClubNo(ref P_Club_Set_StartTime_REQ other, bool b_chk_all = false)
		{
			if (ReferenceEquals(other, null)) { return true; }
			if (tour_no != other.tour_no) { return true; }
			if (club_no != other.club_no) { return false; }
			if (time != other.time) { return false; }
			if (reg_start_time != other.reg_start_time) { return false; }
			if (relay_gc_index != other.relay_gc_index) { return false; }
			return true;
		}
		/// <summary>
		/// A null argument or a tour_no mismatch gives true, and a club_no mismatch gives false. A
		/// time or reg_start_time mismatch gives true, a relay_gc_index mismatch gives false, and
		/// fully equal packets give true.
		/// </summary>
		public bool DiffersByTourAndClub(ref P_Club_Set_StartTime_REQ other, bool b_chk_all = false)
		{
			if (ReferenceEquals(other, null)) { return true; }
			if (tour_no != other.tour_no) { return true; }
			if (club_no != other.club_no) { return false; }
			if (time != other.time) { return true; }
			if (reg_start_time != other.reg_start_time) { return true; }
			if (relay_gc_index != other.relay_gc_index) { return false; }
			return true;
		}
	}
	/// <summary>
	/// Response to the start-time request. It carries the same fields in the same order, preceded
	/// by a result code.
	/// </summary>
	[Serializable]
	public class P_Club_Set_StartTime_RES : pk_encoder
	{
		/// <summary>
		/// Cast to int when written, so the result code travels as a plain integer placed before
		/// every other field.
		/// </summary>
		public ErrorCode2 err_cd;
		public int tour_no;
		public int club_no;
		/// <summary>
		/// The two time values are longs and go through write_time and read_time rather than the
		/// int helpers.
		/// </summary>
		public long time;
		public long reg_start_time;
		public int relay_gc_index;
		/// <summary>
		/// Marks the instance as a response and passes the Club_Set_StartTime_RES identifier to
		/// set.
		/// </summary>
		public P_Club_Set_StartTime_RES() 
		{
			_pk_type = _e_packet_type.Res;
			set(Club_Set_StartTime_RES);
		}
		/// <summary>
		/// Writes err_cd first, then the request's five fields in request order. ReadContent below
		/// must keep this exact sequence.
		/// </summary>
		public override bool WriteContent(ArrayList bytes)
		{
			if (!write_int(bytes, (int)err_cd)) { return false; }
			if (!write_int(bytes, tour_no)) { return false; }
			if (!write_int(bytes, club_no)) { return false; }
			if (!write_time(bytes, time)) { return false; }
			if (!write_time(bytes, reg_start_time)) { return false; }
			if (!write_int(bytes, relay_gc_index)) { return false; }
			return true;
		}
		public override bool ReadContent(byte[] bytes, ref int i)
		{
			if (!read_int(ref err_cd, bytes, ref i)) { return false; }
			if (!read_int(ref tour_no, bytes, ref i)) { return false; }
			if (!read_int(ref club_no, bytes, ref i)) { return false; }
			if (!read_time(ref time, bytes, ref i)) { return false; }
			if (!read_time(ref reg_start_time, bytes, ref i)) { return false; }
			if (!read_int(ref relay_gc_index, bytes, ref i)) { return false; }
			// Fails when reading moved the cursor past the end of the array, as in the request's
			// reader.
			if (bytes.Length < i) { return false; }
			return true;
		}
		/// <summary>
		/// A null argument, or a mismatch in err_cd, tour_no, club_no or time, gives true. A
		/// reg_start_time or relay_gc_index mismatch gives false, and fully equal packets give
		/// true.
		/// </summary>
		public bool DiffersByRegStartAndRelay(ref P_Club_Set_StartTime_RES other, bool b_chk_all = false)
		{
			if (ReferenceEquals(other, null)) { return true; }
			if (err_cd != other.err_cd) { return true; }
			if (tour_no != other.tour_no) { return true; }
			if (club_no != other.club_no) { return true; }
			if (time != other.time) { return true; }
			if (reg_start_time != other.reg_start_time) { return false; }
			if (relay_gc_index != other.relay_gc_index) { return false; }
			return true;
		}
		/// <summary>
		/// A null argument, or a mismatch in err_cd or tour_no, gives false. A club_no mismatch
		/// gives true and a time mismatch gives false. A reg_start_time or relay_gc_index mismatch
		/// gives true, and fully equal packets give false.
		/// </summary>
		public bool DiffersByClubNoAndRegStart(ref P_Club_Set_StartTime_RES other, bool b_chk_all = false)
		{
			if (ReferenceEquals(other, null)) { return false; }
			if (err_cd != other.err_cd) { return false; }
			if (tour_no != other.tour_no) { return false; }
			if (club_no != other.club_no) { return true; }
			if (time != other.time) { return false; }
			if (reg_start_time != other.reg_start_time) { return true; }
			if (relay_gc_index != other.relay_gc_index) { return true; }
			return false;
		}
		/// <summary>
		/// True only when err_cd, tour_no and club_no match and time differs. Every other case,
		/// null included, gives false, and relay_gc_index is not compared.
		/// </summary>
		public bool DiffersByTimeOnly(ref P_Club_Set_StartTime_RES other, bool b_chk_all = false)
		{
			if (ReferenceEquals(other, null)) { return false; }
			if (err_cd != other.err_cd) { return false; }
			if (tour_no != other.tour_no) { return false; }
			if (club_no != other.club_no) { return false; }
			if (time != other.time) { return true; }
			if (reg_start_time != other.reg_start_time) { return false; }
			return false;
		}
		/// <summary>
		/// A null argument gives false and an err_cd mismatch gives true. A tour_no mismatch gives
		/// false, and a club_no or time mismatch gives true. A reg_start_time mismatch gives false,
		/// a relay_gc_index mismatch gives true, and fully equal packets give false.
		/// </summary>
		public bool DiffersByErrCodeOnly(ref P_Club_Set_StartTime_RES other, bool b_chk_all = false)
		{
			if (ReferenceEquals(other, null)) { return false; }
			if (err_cd != other.err_cd) { return true; }
			if (tour_no != other.tour_no) { return false; }
			if (club_no != other.club_no) { return true; }
			if (time != other.time) { return true; }
			if (reg_start_time != other.reg_start_time) { return false; }
			if (relay_gc_index != other.relay_gc_index) { return true; }
			return false;
		}
		/// <summary>
		/// A null argument, or a mismatch in err_cd, tour_no or club_no, gives false. With those
		/// equal, a mismatch in time, reg_start_time or relay_gc_index gives true. Example: time 5
		/// versus 6 with everything else equal returns true.
		/// </summary>
		public bool DiffersByTimeAndRegStart(ref P_Club_Set_StartTime_RES other, bool b_chk_all = false)
		{
			if (ReferenceEquals(other, null)) { return false; }
			if (err_cd != other.err_cd) { return false; }
			if (tour_no != other.tour_no) { return false; }
			if (club_no != other.club_no) { return false; }
			if (time != other.time) { return true; }
			if (reg_start_time != other.reg_start_time) { return true; }
			if (relay_gc_index != other.relay_gc_index) { return true; }
			return false;
		}
		/// <summary>
		/// Returns false only when err_cd matches and tour_no differs. Every other case, including
		/// a null argument and fully equal packets, gives true, and relay_gc_index is not compared.
		/// </summary>
		public bool DiffersByTourNoFlag(ref P_Club_Set_StartTime_RES other, bool b_chk_all = false)
		{
			if (ReferenceEquals(other, null)) { return true; }
			if (err_cd != other.err_cd) { return true; }
			if (tour_no != other.tour_no) { return false; }
			if (club_no != other.club_no) { return true; }
			if (time != other.time) { return true; }
			if (reg_start_time != other.reg_start_time) { return true; }
			return true;
		}
		/// <summary>
		/// A null argument gives true and an err_cd mismatch gives false. A tour_no or club_no
		/// mismatch gives true, a time or reg_start_time mismatch gives false, a relay_gc_index
		/// mismatch gives true, and fully equal packets give false.
		/// </summary>
		public bool DiffersByRegStartAndTime(ref P_Club_Set_StartTime_RES other, bool b_chk_all = false)
		{
			if (ReferenceEquals(other, null)) { return true; }
			if (err_cd != other.err_cd) { return false; }
			if (tour_no != other.tour_no) { return true; }
			if (club_no != other.club_no) { return true; }
			if (time != other.time) { return false; }
			if (reg_start_time != other.reg_start_time) { return false; }
			if (relay_gc_index != other.relay_gc_index) { return true; }
			return false;
		}
		/// <summary>
		/// A null argument or an err_cd mismatch gives false. A tour_no, club_no or time mismatch
		/// gives true. Everything else gives false, and relay_gc_index is not compared.
		/// </summary>
		public bool DiffersByRegStartOnly(ref P_Club_Set_StartTime_RES other, bool b_chk_all = false)
		{
			if (ReferenceEquals(other, null)) { return false; }
			if (err_cd != other.err_cd) { return false; }
			if (tour_no != other.tour_no) { return true; }
			if (club_no != other.club_no) { return true; }
			if (time != other.time) { return true; }
			if (reg_start_time != other.reg_start_time) { return false; }
			return false;
		}
		/// <summary>
		/// True only when all six fields match; a null argument gives false.
		/// </summary>
		public bool IsEqualToAll(ref P_Club_Set_StartTime_RES other, bool b_chk_all = false)
		{
			if (ReferenceEquals(other, null)) { return false; }
			if (err_cd != other.err_cd) { return false; }
			if (tour_no != other.tour_no) { return false; }
			if (club_no != other.club_no) { return false; }
			if (time != other.time) { return false; }
			if (reg_start_time != other.reg_start_time) { return false; }
			if (relay_gc_index != other.relay_gc_index) { return false; }
			return true;
		}
		/// <summary>
		/// A null argument gives false. With err_cd and tour_no equal, a club_no mismatch gives
		/// true, a mismatch in any later field gives false, and fully equal packets give true.
		/// </summary>
		public bool DiffersByClubNoFlag(ref P_Club_Set_StartTime_RES other, bool b_chk_all = false)
		{
			if (ReferenceEquals(other, null)) { return false; }
			if (err_cd != other.err_cd) { return false; }
			if (tour_no != other.tour_no) { return false; }
			if (club_no != other.club_no) { return true; }
			if (time != other.time) { return false; }
			if (reg_start_time != other.reg_start_time) { return false; }
			if (relay_gc_index != other.relay_gc_index) { return false; }
			return true;
		}
		/// <summary>
		/// A null argument or an err_cd mismatch gives false, and a tour_no mismatch gives true. A
		/// club_no or time mismatch gives false and a reg_start_time mismatch gives true. Fully
		/// equal packets give false, and relay_gc_index is not compared.
		/// </summary>
		public bool MatchesAllButErrCode(ref P_Club_Set_StartTime_RES other, bool b_chk_all = false)
		{
			if (ReferenceEquals(other, null)) { return false; }
			if (err_cd != other.err_cd) { return false; }
			if (tour_no != other.tour_no) { return true; }
			if (club_no != other.club_no) { return false; }
			if (time != other.time) { return false; }
			if (reg_start_time != other.reg_start_time) { return true; }
			return false;
		}
		/// <summary>
		/// A null argument gives true. An err_cd or tour_no mismatch gives false, a club_no
		/// mismatch gives true, a time mismatch gives false and a reg_start_time mismatch gives
		/// true. Otherwise the result is false, and relay_gc_index is never compared.
		/// </summary>
		public bool DiffersByRelayOnly(ref P_Club_Set_StartTime_RES other, bool b_chk_all = false)
		{
			if (ReferenceEquals(other, null)) { return true; }
			if (err_cd != other.err_cd) { return false; }
			if (tour_no != other.tour_no) { return false; }
			if (club_no != other.club_no) { return true; }
			if (time != other.time) { return false; }
			if (reg_start_time != other.reg_start_time) { return true; }
			return false;
		}
		/// <summary>
		/// A null argument or an err_cd mismatch gives false, and a tour_no or club_no mismatch
		/// gives true. A time or reg_start_time mismatch gives false, and fully equal packets give
		/// true; relay_gc_index is not compared.
		/// </summary>
		public bool DiffersByTourOrClub(ref P_Club_Set_StartTime_RES other, bool b_chk_all = false)
		{
			if (ReferenceEquals(other, null)) { return false; }
			if (err_cd != other.err_cd) { return false; }
			if (tour_no != other.tour_no) { return true; }
			if (club_no != other.club_no) { return true; }
			if (time != other.time) { return false; }
			if (reg_start_time != other.reg_start_time) { return false; }
			return true;
		}
		/// <summary>
		/// A null argument, or a mismatch in err_cd or tour_no, gives true. A club_no or time
		/// mismatch gives false, a reg_start_time or relay_gc_index mismatch gives true, and fully
		/// equal packets give false.
		/// </summary>
		public bool DiffersByTimeFields(ref P_Club_Set_StartTime_RES other, bool b_chk_all = false)
		{
			if (ReferenceEquals(other, null)) { return true; }
			if (err_cd != other.err_cd) { return true; }
			if (tour_no != other.tour_no) { return true; }
			if (club_no != other.club_no) { return false; }
			if (time != other.time) { return false; }
			if (reg_start_time != other.reg_start_time) { return true; }
			if (relay_gc_index != other.relay_gc_index) { return true; }
			return false;
		}
		/// <summary>
		/// A null argument, or a mismatch in err_cd or tour_no, gives true. A club_no mismatch
		/// gives false, a time or reg_start_time mismatch gives true, a relay_gc_index mismatch
		/// gives false, and fully equal packets give true.
		/// </summary>
		public bool DiffersByRelayIndexFlag(ref P_Club_Set_StartTime_RES other, bool b_chk_all = false)
		{
			if (ReferenceEquals(other, null)) { return true; }
			if (err_cd != other.err_cd) { return true; }
			if (tour_no != other.tour_no) { return true; }
			if (club_no != other.club_no) { return false; }
			if (time != other.time) { return true; }
			if (reg_start_time != other.reg_start_time) { return true; }
			if (relay_gc_index != other.relay_gc_index) { return false; }
			return true;
		}
		/// <summary>
		/// A null argument, or a mismatch in err_cd or tour_no, gives true. A mismatch in club_no,
		/// time or reg_start_time gives false, a relay_gc_index mismatch gives true, and fully
		/// equal packets give false.
		/// </summary>
		public bool DiffersByRegStartFlag(ref P_Club_Set_StartTime_RES other, bool b_chk_all = false)
		{
			if (ReferenceEquals(other, null)) { return true; }
			if (err_cd != other.err_cd) { return true; }
			if (tour_no != other.tour_no) { return true; }
			if (club_no != other.club_no) { return false; }
			if (time != other.time) { return false; }
			if (reg_start_time != other.reg_start_time) { return false; }
			if (relay_gc_index != other.relay_gc_index) { return true; }
			return false;
		}
		/// <summary>
		/// A null argument, or a mismatch in err_cd or tour_no, gives true. A club_no mismatch
		/// gives false, a time mismatch gives true, and the rest give false; relay_gc_index is not
		/// compared.
		/// </summary>
		public bool DiffersByErrCodeAndTour(ref P_Club_Set_StartTime_RES other, bool b_chk_all = false)
		{
			if (ReferenceEquals(other, null)) { return true; }
			if (err_cd != other.err_cd) { return true; }
			if (tour_no != other.tour_no) { return true; }
			if (club_no != other.club_no) { return false; }
			if (time != other.time) { return true; }
			if (reg_start_time != other.reg_start_time) { return false; }
			return false;
		}
		/// <summary>
		/// A null argument, or a mismatch in err_cd or tour_no, gives true. A club_no or time
		/// mismatch gives false, a reg_start_time mismatch gives true, and equal packets give
		/// false; relay_gc_index is not compared.
		/// </summary>
		public bool DiffersByTourAndTime(ref P_Club_Set_StartTime_RES other, bool b_chk_all = false)
		{
			if (ReferenceEquals(other, null)) { return true; }
			if (err_cd != other.err_cd) { return true; }
			if (tour_no != other.tour_no) { return true; }
			if (club_no != other.club_no) { return false; }
			if (time != other.time) { return false; }
			if (reg_start_time != other.reg_start_time) { return true; }
			return false;
		}
	}
	/// <summary>
	/// Request to change a club's pin-of-top flag within a tour.
	/// </summary>
	[Serializable]
	public class P_Club_PinOfTop_Edit_REQ : pk_encoder
	{
		/// <summary>
		/// Serialised as club_no before tour_no, the reverse of the start-time packets, so the two
		/// layouts cannot share a reader.
		/// </summary>
		public int club_no;
		public int tour_no;
		public bool pin_of_top;
		/// <summary>
		/// Marks the instance as a request and passes the Club_PinOfTop_Edit_REQ identifier to set.
		/// </summary>
		public P_Club_PinOfTop_Edit_REQ() 
		{
			_pk_type = _e_packet_type.Req;
			set(Club_PinOfTop_Edit_REQ);
		}
		/// <summary>
		/// Writes club_no, tour_no, then the flag through write_bool, stopping with false at the
		/// first failed write.
		/// </summary>
		public override bool WriteContent(ArrayList bytes)
		{
			if (!write_int(bytes, club_no)) { return false; }
			if (!write_int(bytes, tour_no)) { return false; }
			if (!write_bool(bytes, pin_of_top)) { return false; }
			return true;
		}
		/// <summary>
		/// Reads back in write order, then rejects a cursor that moved past the end of the array.
		/// </summary>
		public override bool ReadContent(byte[] bytes, ref int i)
		{
			if (!read_int(ref club_no, bytes, ref i)) { return false; }
			if (!read_int(ref tour_no, bytes, ref i)) { return false; }
			if (!read_bool(ref pin_of_top, bytes, ref i)) { return false; }
			if (bytes.Length < i) { return false; }
			return true;
		}
		/// <summary>
		/// A null argument or a club_no mismatch gives true. A tour_no or pin_of_top mismatch gives
		/// false, and fully equal packets give true.
		/// </summary>
		public bool DiffersByClubNoOnly(ref P_Club_PinOfTop_Edit_REQ other, bool b_chk_all = false)
		{
			if (ReferenceEquals(other, null)) { return true; }
			if (club_no != other.club_no) { return true; }
			if (tour_no != other.tour_no) { return false; }
			if (pin_of_top != other.pin_of_top) { return false; }
			return true;
		}
		/// <summary>
		/// Compares only club_no and tour_no, so packets that differ just in pin_of_top still
		/// match; a null argument gives false.
		/// </summary>
		public bool MatchesClubAndTour(ref P_Club_PinOfTop_Edit_REQ other, bool b_chk_all = false)
		{
			if (ReferenceEquals(other, null)) { return false; }
			if (club_no != other.club_no) { return false; }
			if (tour_no != other.tour_no) { return false; }
			return true;
		}
		/// <summary>
		/// True only when club_no, tour_no and pin_of_top all match; a null argument gives false.
		/// </summary>
		public bool IsEqualToAll(ref P_Club_PinOfTop_Edit_REQ other, bool b_chk_all = false)
		{
			if (ReferenceEquals(other, null)) { return false; }
			if (club_no != other.club_no) { return false; }
			if (tour_no != other.tour_no) { return false; }
			if (pin_of_top != other.pin_of_top) { return false; }
			return true;
		}
		/// <summary>
		/// A null argument gives false. A mismatch in any of the three fields gives true, and equal
		/// packets give false.
		/// </summary>
		public bool DiffersByAllFields(ref P_Club_PinOfTop_Edit_REQ other, bool b_chk_all = false)
		{
			if (ReferenceEquals(other, null)) { return false; }
			if (club_no != other.club_no) { return true; }
			if (tour_no != other.tour_no) { return true; }
			if (pin_of_top != other.pin_of_top) { return true; }
			return false;
		}
		/// <summary>
		/// A null argument gives false. A club_no or tour_no mismatch gives true, a pin_of_top
		/// mismatch gives false, and equal packets give true.
		/// </summary>
		public bool DiffersByClubAndTour(ref P_Club_PinOfTop_Edit_REQ other, bool b_chk_all = false)
		{
			if (ReferenceEquals(other, null)) { return false; }
			if (club_no != other.club_no) { return true; }
			if (tour_no != other.tour_no) { return true; }
			if (pin_of_top != other.pin_of_top) { return false; }
			return true;
		}
		/// <summary>
		/// A null argument gives false and a club_no mismatch gives true. A tour_no or pin_of_top
		/// mismatch gives false, and equal packets give true.
		/// </summary>
		public bool MatchesPinOnly(ref P_Club_PinOfTop_Edit_REQ other, bool b_chk_all = false)
		{
			if (ReferenceEquals(other, null)) { return false; }
			if (club_no != other.club_no) { return true; }
			if (tour_no != other.tour_no) { return false; }
			if (pin_of_top != other.pin_of_top) { return false; }
			return true;
		}
		/// <summary>
		/// A null argument gives true and a club_no mismatch gives false. A tour_no mismatch gives
		/// true, a pin_of_top mismatch gives false, and equal packets give true.
		/// </summary>
		public bool DiffersByTourAndPin(ref P_Club_PinOfTop_Edit_REQ other, bool b_chk_all = false)
		{
			if (ReferenceEquals(other, null)) { return true; }
			if (club_no != other.club_no) { return false; }
			if (tour_no != other.tour_no) { return true; }
			if (pin_of_top != other.pin_of_top) { return false; }
			return true;
		}
		/// <summary>
		/// A null argument gives false. Every path for a non-null argument returns true, whatever
		/// the field values.
		/// </summary>
		public bool DiffersByTourNo(ref P_Club_PinOfTop_Edit_REQ other, bool b_chk_all = false)
		{
			if (ReferenceEquals(other, null)) { return false; }
			if (club_no != other.club_no) { return true; }
			if (tour_no != other.tour_no) { return true; }
			return true;
		}
		/// <summary>
		/// A null argument or a club_no mismatch gives true. Every other case gives false, and
		/// pin_of_top is not compared.
		/// </summary>
		public bool DiffersByClubNo(ref P_Club_PinOfTop_Edit_REQ other, bool b_chk_all = false)
		{
			if (ReferenceEquals(other, null)) { return true; }
			if (club_no != other.club_no) { return true; }
			if (tour_no != other.tour_no) { return false; }
			return false;
		}
		/// <summary>
		/// Gives the same results as DiffersByTourAndPin, except that a null argument gives false
		/// here.
		/// </summary>
		public bool DiffersByPinAndTour(ref P_Club_PinOfTop_Edit_REQ other, bool b_chk_all = false)
		{
			if (ReferenceEquals(other, null)) { return false; }
			if (club_no != other.club_no) { return false; }
			if (tour_no != other.tour_no) { return true; }
			if (pin_of_top != other.pin_of_top) { return false; }
			return true;
		}
	}
	[Serializable]
	public partial class P_Club_PinOfTop_Edit_RES : pk_encoder
	{
		/// <summary>
		/// Read in the order err_cd, club_no, tour_no, pin_of_top, matching the request's field
		/// order behind the leading result code.
		/// </summary>
		public ErrorCode2 err_cd;
		public int club_no;
		public int tour_no;
		public bool pin_of_top;
		/// <summary>
		/// Each reader advances i. The final check fails when the cursor ends beyond the array
		/// length.
		/// </summary>
		public override bool ReadContent(byte[] bytes, ref int i)
		{
			if (!read_int(ref err_cd, bytes, ref i)) { return false; }
			if (!read_int(ref club_no, bytes, ref i)) { return false; }
			if (!read_int(ref tour_no, bytes, ref i)) { return false; }
			if (!read_bool(ref pin_of_top, bytes, ref i)) { return false; }
			if (bytes.Length < i) { return false; }
			return true;
		}
		/// <summary>
		/// A null argument gives false. An err_cd or club_no mismatch gives true, a tour_no
		/// mismatch gives false, and equal packets give true; pin_of_top is not compared.
		/// </summary>
		public bool MatchesAllExceptErrCode(ref P_Club_PinOfTop_Edit_RES other, bool b_chk_all = false)
		{
			if (ReferenceEquals(other, null)) { return false; }
			if (err_cd != other.err_cd) { return true; }
			if (club_no != other.club_no) { return true; }
			if (tour_no != other.tour_no) { return false; }
			return true;
		}
		/// <summary>
		/// A null argument gives true. Otherwise the result is true only when all four fields
		/// match.
		/// </summary>
		public bool IsEqualToAll(ref P_Club_PinOfTop_Edit_RES other, bool b_chk_all = false)
		{
			if (ReferenceEquals(other, null)) { return true; }
			if (err_cd != other.err_cd) { return false; }
			if (club_no != other.club_no) { return false; }
			if (tour_no != other.tour_no) { return false; }
			if (pin_of_top != other.pin_of_top) { return false; }
			return true;
		}
	}
}
