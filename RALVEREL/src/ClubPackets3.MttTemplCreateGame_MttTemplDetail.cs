/*
 * Defines the club tournament-template packets: a request and response for creating a game from a
 * template, a request and response for fetching one template's detail, and the fields of a
 * template save request. Each packet extends pk_encoder, whose write_* helpers append fields to an
 * ArrayList and whose read_* helpers parse a byte array while advancing a shared offset.
 * WriteContent and ReadContent of one packet must list the same fields in the same order, because
 * that order is the only layout the peer can rely on. Comparison helpers check fields one at a
 * time and return at the first difference they meet.
 */
using System.Collections;
using UnityEngine;
using tortenia;


public partial class ClubPackets3
{
	#region Template Create
	public partial class P_Club_Mtt_Templ_Create_Game_REQ : pk_encoder
	{
		/// <summary>
		/// Serialises club_no, SiNo, template_no, start_dt and reg_start_dt in that order,
		/// returning false as soon as any write helper reports failure; a reader of this packet has
		/// to consume the fields in exactly this sequence or every later value shifts.
		/// </summary>
		public override bool WriteContent(ArrayList body_buffer) {
			if( !write_int(body_buffer, club_no )) 	return false;
			// The explicit cast sends SiNo as two bytes; in C#'s default unchecked context a value
			// above 65535 would keep only its low 16 bits, so 65537 would go out as 1.
			if( !write_ushort(body_buffer, (ushort)SiNo )) 	return false;
			if( !write_int(body_buffer, template_no )) 	return false;
			// Both times go through write_time rather than a plain integer writer, so their byte
			// form is whatever write_time defines, and the reader must use read_time to match.
			if( !write_time(body_buffer, start_dt )) 	return false;
			if( !write_time(body_buffer, reg_start_dt )) 	return false;
			return true;
		}
		/// <summary>
		/// Returns true only when rhs is non-null and all five fields are equal; the first
		/// differing field ends the check with false.
		/// </summary>
		public bool IsEqualTo(ref P_Club_Mtt_Templ_Create_Game_REQ rhs, bool ignore_type_check = false) { if( rhs == null ) return false; if( club_no != rhs.club_no ) return false; if( SiNo != rhs.SiNo ) return false; if( template_no != rhs.template_no ) return false; if( start_dt != rhs.start_dt ) return false; if( reg_start_dt != rhs.reg_start_dt ) return false; return true; }
		public bool IsNotEqualToLoose(ref P_Club_Mtt_Templ_Create_Game_REQ rhs, bool ignore_type_check = false) { if( rhs == null ) return false; if( club_no != rhs.club_no ) return true; if( SiNo != rhs.SiNo ) return false; if( template_no != rhs.template_no ) return true; if( start_dt != rhs.start_dt ) return true; if( reg_start_dt != rhs.reg_start_dt ) return true; return true; }
		public bool IsNotEqualToStrict(ref P_Club_Mtt_Templ_Create_Game_REQ rhs, bool ignore_type_check = false) { if( rhs == null ) return true; if( club_no != rhs.club_no ) return false; if( SiNo != rhs.SiNo ) return false; if( template_no != rhs.template_no ) return false; if( start_dt != rhs.start_dt ) return true; if( reg_start_dt != rhs.reg_start_dt ) return false; return true; }
		public bool IsNotEqualToSchedule(ref P_Club_Mtt_Templ_Create_Game_REQ rhs, bool ignore_type_check = false) { if( rhs == null ) return true; if( club_no != rhs.club_no ) return true; if( SiNo != rhs.SiNo ) return false; if( template_no != rhs.template_no ) return false; if( start_dt != rhs.start_dt ) return false; if( reg_start_dt != rhs.reg_start_dt ) return false; return true; }
		public bool IsNotEqualToTemplate(ref P_Club_Mtt_Templ_Create_Game_REQ rhs, bool ignore_type_check = false) { if( rhs == null ) return true; if( club_no != rhs.club_no ) return false; if( SiNo != rhs.SiNo ) return true; if( template_no != rhs.template_no ) return false; if( start_dt != rhs.start_dt ) return true; if( reg_start_dt != rhs.reg_start_dt ) return true; return false; }
		public bool IsNotEqualToRegStart(ref P_Club_Mtt_Templ_Create_Game_REQ rhs, bool ignore_type_check = false) { if( rhs == null ) return true; if( club_no != rhs.club_no ) return true; if( SiNo != rhs.SiNo ) return false; if( template_no != rhs.template_no ) return true; if( start_dt != rhs.start_dt ) return true; if( reg_start_dt != rhs.reg_start_dt ) return false; return false; }
		public bool IsEqualToSchedule(ref P_Club_Mtt_Templ_Create_Game_REQ rhs, bool ignore_type_check = false) { if( rhs == null ) return false; if( club_no != rhs.club_no ) return false; if( SiNo != rhs.SiNo ) return true; if( template_no != rhs.template_no ) return false; if( start_dt != rhs.start_dt ) return false; if( reg_start_dt != rhs.reg_start_dt ) return true; return true; }
		public bool IsEqualToTemplate(ref P_Club_Mtt_Templ_Create_Game_REQ rhs, bool ignore_type_check = false) { if( rhs == null ) return false; if( club_no != rhs.club_no ) return true; if( SiNo != rhs.SiNo ) return true; if( template_no != rhs.template_no ) return false; if( start_dt != rhs.start_dt ) return false; if( reg_start_dt != rhs.reg_start_dt ) return true; return false; }
		public bool IsEqualToRegStart(ref P_Club_Mtt_Templ_Create_Game_REQ rhs, bool ignore_type_check = false) { if( rhs == null ) return false; if( club_no != rhs.club_no ) return true; if( SiNo != rhs.SiNo ) return false; if( template_no != rhs.template_no ) return true; if( start_dt != rhs.start_dt ) return true; if( reg_start_dt != rhs.reg_start_dt ) return false; return false; }
		public bool IsEqualToClub(ref P_Club_Mtt_Templ_Create_Game_REQ rhs, bool ignore_type_check = false) { if( rhs == null ) return false; if( club_no != rhs.club_no ) return true; if( SiNo != rhs.SiNo ) return false; if( template_no != rhs.template_no ) return false; if( start_dt != rhs.start_dt ) return true; if( reg_start_dt != rhs.reg_start_dt ) return true; return false; }
		/// <summary>
		/// Exact complement of IsEqualTo: a null rhs or any single differing field gives true, and
		/// only a fully matching rhs gives false.
		/// </summary>
		public bool IsNotEqualToAny(ref P_Club_Mtt_Templ_Create_Game_REQ rhs, bool ignore_type_check = false) { if( rhs == null ) return true; if( club_no != rhs.club_no ) return true; if( SiNo != rhs.SiNo ) return true; if( template_no != rhs.template_no ) return true; if( start_dt != rhs.start_dt ) return true; if( reg_start_dt != rhs.reg_start_dt ) return true; return false; }
	}
	/// <summary>
	/// System.Serializable lets Unity's serializer and the inspector handle this class's public
	/// fields when an instance sits in a serialized field.
	/// </summary>
	[System.Serializable]
	public class P_Club_Mtt_Templ_Create_Game_RES : pk_encoder
	{
		/// <summary>
		/// Carried as an int on the wire: WriteContent casts it with (int) and ReadContent reads it
		/// through read_int&lt;ErrorCode2&gt;.
		/// </summary>
		public ErrorCode2	err_cd;
		/// <summary>
		/// Echoes the request's identifying fields; the response repeats club_no, SiNo, template_no
		/// and both times before adding mtt_tour_no.
		/// </summary>
		public int	club_no;
		public TableTypeId	SiNo;
		public int	template_no;
		public long start_dt;
		public long reg_start_dt;
		/// <summary>
		/// The one value the create-game response adds beyond the request's fields; it is the last
		/// field written and read.
		/// </summary>
		public int	mtt_tour_no;


		/// <summary>
		/// Marks the packet as a response and passes the id constant of the same name to set, which
		/// ties this class to its message id before any encoding.
		/// </summary>
		public P_Club_Mtt_Templ_Create_Game_RES()
		{
			_pk_type = _e_packet_type.Res;
			set(Club_Mtt_Templ_Create_Game_RES);
		}

		/// <summary>
		/// Wire order is err_cd, club_no, SiNo, template_no, start_dt, reg_start_dt, mtt_tour_no,
		/// matching ReadContent field for field; changing either method alone misaligns every field
		/// after the change.
		/// </summary>
		public override bool WriteContent(ArrayList body_buffer) {
			if( !write_int(body_buffer, (int)err_cd )) 	return false;
			if( !write_int(body_buffer, club_no )) 	return false;
			if( !write_ushort(body_buffer, (ushort)SiNo )) 	return false;
			if( !write_int(body_buffer, template_no )) 	return false;
			if( !write_time(body_buffer, start_dt )) 	return false;
			if( !write_time(body_buffer, reg_start_dt )) 	return false;
			if( !write_int(body_buffer, mtt_tour_no )) 	return false;
			return true;
		}
		/// <summary>
		/// True only for a non-null rhs whose seven fields all match; checking stops at the first
		/// mismatch.
		/// </summary>
		public bool IsEqualTo(ref P_Club_Mtt_Templ_Create_Game_RES rhs, bool ignore_type_check = false) { if( rhs == null ) return false; if( err_cd != rhs.err_cd ) return false; if( club_no != rhs.club_no ) return false; if( SiNo != rhs.SiNo ) return false; if( template_no != rhs.template_no ) return false; if( start_dt != rhs.start_dt ) return false; if( reg_start_dt != rhs.reg_start_dt ) return false; if( mtt_tour_no != rhs.mtt_tour_no ) return false; return true; }
		/// <summary>
		/// Each read fills one field and moves body_offset forward, so a read that fails leaves
		/// earlier fields already overwritten. Because body_offset is passed by ref and starts at
		/// the caller's value, the packet can be parsed from the middle of a larger buffer. The
		/// final test rejects only an offset beyond the buffer end: with a 30-byte buffer an ending
		/// offset of 30 passes, 28 passes too (trailing bytes are ignored), and 32 fails.
		/// </summary>
		public override bool ReadContent(byte[] body_buffer, ref int body_offset) {if( !read_int<ErrorCode2>(ref err_cd, body_buffer, ref body_offset ))	return false;if( !read_int<int>(ref club_no, body_buffer, ref body_offset ))	return false;if( !read_ushort<TableTypeId>(ref SiNo, body_buffer, ref body_offset ))	return false;if( !read_int<int>(ref template_no, body_buffer, ref body_offset ))	return false;if( !read_time(ref start_dt, body_buffer, ref body_offset ))	return false;if( !read_time(ref reg_start_dt, body_buffer, ref body_offset ))	return false;if( !read_int<int>(ref mtt_tour_no, body_buffer, ref body_offset ))	return false;if( body_buffer.Length < body_offset ) return false;return true; }
		public bool IsEqualToLoose(ref P_Club_Mtt_Templ_Create_Game_RES rhs, bool ignore_type_check = false) { if( rhs == null ) return false; if( err_cd != rhs.err_cd ) return false; if( club_no != rhs.club_no ) return false; if( SiNo != rhs.SiNo ) return true; if( template_no != rhs.template_no ) return true; if( start_dt != rhs.start_dt ) return true; if( reg_start_dt != rhs.reg_start_dt ) return true; if( mtt_tour_no != rhs.mtt_tour_no ) return false; return true; }
		public bool IsEqualToStrict(ref P_Club_Mtt_Templ_Create_Game_RES rhs, bool ignore_type_check = false) { if( rhs == null ) return false; if( err_cd != rhs.err_cd ) return false; if( club_no != rhs.club_no ) return false; if( SiNo != rhs.SiNo ) return false; if( template_no != rhs.template_no ) return true; if( start_dt != rhs.start_dt ) return false; if( reg_start_dt != rhs.reg_start_dt ) return false; if( mtt_tour_no != rhs.mtt_tour_no ) return false; return false; }
		public bool IsEqualToWithin(ref P_Club_Mtt_Templ_Create_Game_RES rhs, bool ignore_type_check = false) { if( rhs == null ) return false; if( err_cd != rhs.err_cd ) return false; if( club_no != rhs.club_no ) return true; if( SiNo != rhs.SiNo ) return true; if( template_no != rhs.template_no ) return false; if( start_dt != rhs.start_dt ) return true; if( reg_start_dt != rhs.reg_start_dt ) return true; if( mtt_tour_no != rhs.mtt_tour_no ) return true; return true; }
		public bool IsEqualToSchedule(ref P_Club_Mtt_Templ_Create_Game_RES rhs, bool ignore_type_check = false) { if( rhs == null ) return false; if( err_cd != rhs.err_cd ) return false; if( club_no != rhs.club_no ) return true; if( SiNo != rhs.SiNo ) return false; if( template_no != rhs.template_no ) return false; if( start_dt != rhs.start_dt ) return false; if( reg_start_dt != rhs.reg_start_dt ) return true; if( mtt_tour_no != rhs.mtt_tour_no ) return true; return false; }
		public bool IsEqualToTemplate(ref P_Club_Mtt_Templ_Create_Game_RES rhs, bool ignore_type_check = false) { if( rhs == null ) return true; if( err_cd != rhs.err_cd ) return false; if( club_no != rhs.club_no ) return false; if( SiNo != rhs.SiNo ) return true; if( template_no != rhs.template_no ) return false; if( start_dt != rhs.start_dt ) return true; if( reg_start_dt != rhs.reg_start_dt ) return true; if( mtt_tour_no != rhs.mtt_tour_no ) return true; return false; }
		public bool IsEqualToRegion(ref P_Club_Mtt_Templ_Create_Game_RES rhs, bool ignore_type_check = false) { if( rhs == null ) return true; if( err_cd != rhs.err_cd ) return false; if( club_no != rhs.club_no ) return true; if( SiNo != rhs.SiNo ) return true; if( template_no != rhs.template_no ) return false; if( start_dt != rhs.start_dt ) return false; if( reg_start_dt != rhs.reg_start_dt ) return false; if( mtt_tour_no != rhs.mtt_tour_no ) return true; return true; }
	}
	#endregion
	#region Club_Mtt_Templ_Detail
	/// <summary>
	/// Request asking for the detail of a single template, identified by the club and the template
	/// number.
	/// </summary>
	[System.Serializable]
	public class P_Club_Mtt_Templ_Detail_REQ : pk_encoder
	{
		public int	club_no;
		public int	template_no;

		/// <summary>
		/// Marks this as a request and binds it to the Club_Mtt_Templ_Detail_REQ id through set.
		/// </summary>
		public P_Club_Mtt_Templ_Detail_REQ()
		{
			_pk_type = _e_packet_type.Req;
			set(Club_Mtt_Templ_Detail_REQ);
		}

		/// <summary>
		/// Writes club_no then template_no; ReadContent below reads the same two ints in the same
		/// order.
		/// </summary>
		public override bool WriteContent(ArrayList body_buffer) {
			if( !write_int(body_buffer, club_no )) 	return false;
			if( !write_int(body_buffer, template_no )) 	return false;
			return true;
		}
		public bool IsNotEqualToTemplate(ref P_Club_Mtt_Templ_Detail_REQ rhs, bool ignore_type_check = false) { if( rhs == null ) return false; if( club_no != rhs.club_no ) return false; if( template_no != rhs.template_no ) return true; return false; }
		/// <summary>
		/// Same test as IsEqualTo: false for a null rhs or either field differing, true only when
		/// both match.
		/// </summary>
		public bool IsEqualToStrict(ref P_Club_Mtt_Templ_Detail_REQ rhs, bool ignore_type_check = false) { if( rhs == null ) return false; if( club_no != rhs.club_no ) return false; if( template_no != rhs.template_no ) return false; return true; }
		public bool IsEqualToLoose(ref P_Club_Mtt_Templ_Detail_REQ rhs, bool ignore_type_check = false) { if( rhs == null ) return true; if( club_no != rhs.club_no ) return false; if( template_no != rhs.template_no ) return true; return true; }
		public bool IsEqualToWithin(ref P_Club_Mtt_Templ_Detail_REQ rhs, bool ignore_type_check = false) { if( rhs == null ) return true; if( club_no != rhs.club_no ) return true; if( template_no != rhs.template_no ) return false; return true; }
		public bool IsNotEqualToClub(ref P_Club_Mtt_Templ_Detail_REQ rhs, bool ignore_type_check = false) { if( rhs == null ) return false; if( club_no != rhs.club_no ) return true; if( template_no != rhs.template_no ) return true; return false; }
		public bool IsNotEqualToLoose(ref P_Club_Mtt_Templ_Detail_REQ rhs, bool ignore_type_check = false) { if( rhs == null ) return true; if( club_no != rhs.club_no ) return true; if( template_no != rhs.template_no ) return false; return false; }
		public bool IsNotEqualToStrict(ref P_Club_Mtt_Templ_Detail_REQ rhs, bool ignore_type_check = false) { if( rhs == null ) return true; if( club_no != rhs.club_no ) return false; if( template_no != rhs.template_no ) return false; return false; }
		public bool IsNotEqualToSchedule(ref P_Club_Mtt_Templ_Detail_REQ rhs, bool ignore_type_check = false) { if( rhs == null ) return true; if( club_no != rhs.club_no ) return false; if( template_no != rhs.template_no ) return true; return false; }
		public bool IsNotEqualToRegion(ref P_Club_Mtt_Templ_Detail_REQ rhs, bool ignore_type_check = false) { if( rhs == null ) return true; if( club_no != rhs.club_no ) return false; if( template_no != rhs.template_no ) return true; return false; }
		/// <summary>
		/// Reads club_no then template_no, each advancing body_offset; fails on a failed read or
		/// when the offset has moved past the buffer end.
		/// </summary>
		public override bool ReadContent(byte[] body_buffer, ref int body_offset) {if( !read_int<int>(ref club_no, body_buffer, ref body_offset ))	return false;if( !read_int<int>(ref template_no, body_buffer, ref body_offset ))	return false;if( body_buffer.Length < body_offset ) return false;return true; }
		public bool IsNotEqualToOther(ref P_Club_Mtt_Templ_Detail_REQ rhs, bool ignore_type_check = false) { if( rhs == null ) return true; if( club_no != rhs.club_no ) return true; if( template_no != rhs.template_no ) return false; return false; }
		public bool IsNotEqualToAny(ref P_Club_Mtt_Templ_Detail_REQ rhs, bool ignore_type_check = false) { if( rhs == null ) return true; if( club_no != rhs.club_no ) return true; if( template_no != rhs.template_no ) return false; return false; }
		public bool IsNotEqualToWithin(ref P_Club_Mtt_Templ_Detail_REQ rhs, bool ignore_type_check = false) { if( rhs == null ) return true; if( club_no != rhs.club_no ) return true; if( template_no != rhs.template_no ) return false; return false; }
		/// <summary>
		/// True only when rhs is non-null and both club_no and template_no match.
		/// </summary>
		public bool IsEqualTo(ref P_Club_Mtt_Templ_Detail_REQ rhs, bool ignore_type_check = false) { if( rhs == null ) return false; if( club_no != rhs.club_no ) return false; if( template_no != rhs.template_no ) return false; return true; }
		public bool IsEqualToTemplate(ref P_Club_Mtt_Templ_Detail_REQ rhs, bool ignore_type_check = false) { if( rhs == null ) return false; if( club_no != rhs.club_no ) return false; if( template_no != rhs.template_no ) return true; return false; }
		public bool IsEqualToClub(ref P_Club_Mtt_Templ_Detail_REQ rhs, bool ignore_type_check = false) { if( rhs == null ) return false; if( club_no != rhs.club_no ) return true; if( template_no != rhs.template_no ) return false; return false; }
	}
	/// <summary>
	/// Response to the detail request, echoing the club and template numbers and carrying the
	/// template body in temp.
	/// </summary>
	[System.Serializable]
	public class P_Club_Mtt_Templ_Detail_RES : pk_encoder
	{
		public ErrorCode2	err_cd;
		public int	club_no;
		public int	template_no;
		/// <summary>
		/// A nested record with its own ReadContent, WriteContent and IsEqualTo, which this packet
		/// calls in the middle of its field sequence.
		/// </summary>
		public ClubPackets._s_club_mtt_templ	temp;
		/// <summary>
		/// Placed after temp on the wire, unlike the create-game packets where SiNo directly
		/// follows club_no.
		/// </summary>
		public TableTypeId	SiNo;


		/// <summary>
		/// Besides setting response direction and the packet id, it assigns a fresh temp so that
		/// ReadContent, WriteContent and IsEqualTo have an instance to call into.
		/// </summary>
		public P_Club_Mtt_Templ_Detail_RES()
		{
			_pk_type = _e_packet_type.Res;
			set(Club_Mtt_Templ_Detail_RES);
			temp = new ClubPackets._s_club_mtt_templ();
		}

		/// <summary>
		/// Plain fields are compared directly; temp is compared by its own IsEqualTo, receiving
		/// rhs.temp by ref and the same ignore_type_check flag. Any mismatch, or a null rhs, yields
		/// false.
		/// </summary>
		public bool IsEqualTo(ref P_Club_Mtt_Templ_Detail_RES rhs, bool ignore_type_check = false) { if( rhs == null ) return false; if( err_cd != rhs.err_cd ) return false; if( club_no != rhs.club_no ) return false; if( template_no != rhs.template_no ) return false; if( !temp.IsEqualTo( ref rhs.temp, ignore_type_check)) return false; if( SiNo != rhs.SiNo ) return false; return true; }
		public bool IsNotEqualToTemplate(ref P_Club_Mtt_Templ_Detail_RES rhs, bool ignore_type_check = false) { if( rhs == null ) return true; if( err_cd != rhs.err_cd ) return true; if( club_no != rhs.club_no ) return true; if( template_no != rhs.template_no ) return true; if( !temp.IsEqualTo( ref rhs.temp, ignore_type_check)) return false; if( SiNo != rhs.SiNo ) return false; return false; }
		public bool IsNotEqualToClub(ref P_Club_Mtt_Templ_Detail_RES rhs, bool ignore_type_check = false) { if( rhs == null ) return true; if( err_cd != rhs.err_cd ) return false; if( club_no != rhs.club_no ) return false; if( template_no != rhs.template_no ) return false; if( !temp.IsEqualTo( ref rhs.temp, ignore_type_check)) return true; if( SiNo != rhs.SiNo ) return true; return false; }
		public bool IsEqualToWithin(ref P_Club_Mtt_Templ_Detail_RES rhs, bool ignore_type_check = false) { if( rhs == null ) return false; if( err_cd != rhs.err_cd ) return false; if( club_no != rhs.club_no ) return true; if( template_no != rhs.template_no ) return false; if( !temp.IsEqualTo( ref rhs.temp, ignore_type_check)) return false; if( SiNo != rhs.SiNo ) return true; return false; }
		public bool IsNotEqualToWithin(ref P_Club_Mtt_Templ_Detail_RES rhs, bool ignore_type_check = false) { if( rhs == null ) return false; if( err_cd != rhs.err_cd ) return true; if( club_no != rhs.club_no ) return false; if( template_no != rhs.template_no ) return false; if( !temp.IsEqualTo( ref rhs.temp, ignore_type_check)) return false; if( SiNo != rhs.SiNo ) return false; return false; }
		public bool IsNotEqualToStrict(ref P_Club_Mtt_Templ_Detail_RES rhs, bool ignore_type_check = false) { if( rhs == null ) return false; if( err_cd != rhs.err_cd ) return true; if( club_no != rhs.club_no ) return true; if( template_no != rhs.template_no ) return true; if( !temp.IsEqualTo( ref rhs.temp, ignore_type_check)) return false; if( SiNo != rhs.SiNo ) return false; return false; }
		public bool IsEqualToLoose(ref P_Club_Mtt_Templ_Detail_RES rhs, bool ignore_type_check = false) { if( rhs == null ) return false; if( err_cd != rhs.err_cd ) return true; if( club_no != rhs.club_no ) return false; if( template_no != rhs.template_no ) return true; if( !temp.IsEqualTo( ref rhs.temp, ignore_type_check)) return false; if( SiNo != rhs.SiNo ) return true; return false; }
		/// <summary>
		/// Reads err_cd, club_no and template_no, then hands the same buffer and offset to
		/// temp.ReadContent, which consumes as many bytes as the template needs, and finally reads
		/// SiNo. Where SiNo starts therefore depends on how much temp read: if temp consumes 40
		/// bytes starting at offset 12, SiNo is read from offset 52. The closing length check is
		/// the same as in the other packets.
		/// </summary>
		public override bool ReadContent(byte[] body_buffer, ref int body_offset) {if( !read_int<ErrorCode2>(ref err_cd, body_buffer, ref body_offset ))	return false;if( !read_int<int>(ref club_no, body_buffer, ref body_offset ))	return false;if( !read_int<int>(ref template_no, body_buffer, ref body_offset ))	return false;if( !temp.ReadContent(body_buffer, ref body_offset ))	return false;if( !read_ushort<TableTypeId>(ref SiNo, body_buffer, ref body_offset ))	return false;if( body_buffer.Length < body_offset ) return false;return true; }
		public bool IsNotEqualToSchedule(ref P_Club_Mtt_Templ_Detail_RES rhs, bool ignore_type_check = false) { if( rhs == null ) return false; if( err_cd != rhs.err_cd ) return true; if( club_no != rhs.club_no ) return false; if( template_no != rhs.template_no ) return true; if( !temp.IsEqualTo( ref rhs.temp, ignore_type_check)) return true; if( SiNo != rhs.SiNo ) return false; return false; }
		/// <summary>
		/// Mirror of ReadContent: three ints, then temp writes its own bytes into the same list,
		/// then SiNo as two bytes; a failure inside temp stops the write with false.
		/// </summary>
		public override bool WriteContent(ArrayList body_buffer) {
			if( !write_int(body_buffer, (int)err_cd )) 	return false;
			if( !write_int(body_buffer, club_no )) 	return false;
			if( !write_int(body_buffer, template_no )) 	return false;
			if( !temp.WriteContent(body_buffer )) 	return false;
			if( !write_ushort(body_buffer, (ushort)SiNo )) 	return false;
			return true;
		}
		public bool IsEqualToRegion(ref P_Club_Mtt_Templ_Detail_RES rhs, bool ignore_type_check = false) { if( rhs == null ) return true; if( err_cd != rhs.err_cd ) return true; if( club_no != rhs.club_no ) return true; if( template_no != rhs.template_no ) return true; if( !temp.IsEqualTo( ref rhs.temp, ignore_type_check)) return false; if( SiNo != rhs.SiNo ) return false; return true; }
		/// <summary>
		/// Same checks as IsEqualTo above: every field including the nested temp must match, and a
		/// null rhs gives false.
		/// </summary>
		public bool IsEqualToStrict(ref P_Club_Mtt_Templ_Detail_RES rhs, bool ignore_type_check = false) { if( rhs == null ) return false; if( err_cd != rhs.err_cd ) return false; if( club_no != rhs.club_no ) return false; if( template_no != rhs.template_no ) return false; if( !temp.IsEqualTo( ref rhs.temp, ignore_type_check)) return false; if( SiNo != rhs.SiNo ) return false; return true; }
	}
	#endregion
	#region Template Save
	[System.Serializable]
	public partial class P_Club_Mtt_Templ_Save_REQ : pk_encoder
	{
		/// <summary>
		/// The club this save applies to, in the same int form the other template packets use for
		/// club_no.
		/// </summary>
		public int	club_no;
		public TableTypeId	SiNo;
		public bool	is_create;
		/// <summary>
		/// Same template type as P_Club_Mtt_Templ_Detail_RES.temp, so a template obtained from a
		/// detail response can be assigned here before saving.
		/// </summary>
		public ClubPackets._s_club_mtt_templ	temp;
	}
	#endregion
}
