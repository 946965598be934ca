/*
 * Defines club packet classes that derive from tortenia.pk_encoder: a day-one end notice keyed by
 * view_uid, a ticket-candidate start request and response, an update notice that carries a page of
 * ClubPackets._s_club_game_data records, and an end notice. Each constructor sets _pk_type and
 * calls base.set with its ClubPackets3 identifier. WriteContent appends fields to an ArrayList and
 * ReadContent consumes them from a byte array through a shared offset, in the same field order, so
 * the two must change together. The comparison methods check fields in declaration order and
 * return at the first difference, so the first differing field alone decides the result.
 */
using System;
using System.Collections;
using System.Collections.Generic;

public partial class ClubPackets3 {
	public partial class P_Club_Multiday_Day1_End_INFO : tortenia.pk_encoder {
		/// <summary>
		/// Returns false when other is null and otherwise true only when view_uid differs;
		/// ViewUidDiffers, HasViewChanged, ViewUidChanged and ViewUidMismatch below make the same
		/// two checks and give the same result.
		/// </summary>
		public bool IsViewDifferent(ref ClubPackets3.P_Club_Multiday_Day1_End_INFO other, bool flag = false) {
			if(other == null) {
				return false;
			}
			if(view_uid != other.view_uid) {
				return true;
			}
			return false;
		}

		/// <summary>
		/// Same result as IsViewDifferent: null gives false, a different view_uid gives true, an
		/// equal one false.
		/// </summary>
		public bool ViewUidDiffers(ref ClubPackets3.P_Club_Multiday_Day1_End_INFO other, bool flag = false) {
			if(other == null) {
				return false;
			}
			if(view_uid != other.view_uid) {
				return true;
			}
			return false;
		}

		/// <summary>
		/// Sets packet type 3 and passes Club_Multiday_Day1_End_INFO to base.set; the other INFO
		/// classes here use the same type value.
		/// </summary>
		public P_Club_Multiday_Day1_End_INFO() {
			this._pk_type = (tortenia._e_packet_type)3;
			base.set(ClubPackets3.Club_Multiday_Day1_End_INFO);
		}

		/// <summary>
		/// Writes only view_uid; a false from write_int is passed straight up so the caller sees
		/// the encode fail.
		/// </summary>
		public override bool WriteContent(ArrayList buffer) {
			if(!tortenia.pk_encoder.write_int(buffer, this.view_uid)) {
				return false;
			}
			return true;
		}

		/// <summary>
		/// Returns true on every path: a null other, an equal view_uid and a different view_uid all
		/// reach a true return.
		/// </summary>
		public bool MatchesOrNull(ref ClubPackets3.P_Club_Multiday_Day1_End_INFO other, bool flag = false) {
			if(other == null) {
				return true;
			}
			if(this.view_uid == other.view_uid) {
				return true;
			}
			return true;
		}

		/// <summary>
		/// Returns false only for a null other; any non-null other gives true whatever its
		/// view_uid.
		/// </summary>
		public bool AlwaysMatches(ref ClubPackets3.P_Club_Multiday_Day1_End_INFO other, bool flag = false) {
			if(other == null) {
				return false;
			}
			if(this.view_uid == other.view_uid) {
				return true;
			}
			return true;
		}

		/// <summary>
		/// Same checks as IsViewDifferent: true only for a non-null other whose view_uid differs.
		/// </summary>
		public bool HasViewChanged(ref ClubPackets3.P_Club_Multiday_Day1_End_INFO other, bool flag = false) {
			if(other == null) {
				return false;
			}
			if(view_uid != other.view_uid) {
				return true;
			}
			return false;
		}

		/// <summary>
		/// Same checks as IsViewDifferent; for example view_uid 5 against 7 gives true, 5 against 5
		/// gives false.
		/// </summary>
		public bool ViewUidChanged(ref ClubPackets3.P_Club_Multiday_Day1_End_INFO other, bool flag = false) {
			if(other == null) {
				return false;
			}
			if(view_uid != other.view_uid) {
				return true;
			}
			return false;
		}

		/// <summary>
		/// Equality test on view_uid: true only when other is non-null and both hold the same
		/// value, so for non-null input it is the negation of IsViewDifferent.
		/// </summary>
		public bool IsSameView(ref ClubPackets3.P_Club_Multiday_Day1_End_INFO other, bool flag = false) {
			if(other == null) {
				return false;
			}
			if(view_uid != other.view_uid) {
				return false;
			}
			return true;
		}

		/// <summary>
		/// Returns true on every path, including a null other.
		/// </summary>
		public bool IsAlwaysEqual(ref ClubPackets3.P_Club_Multiday_Day1_End_INFO other, bool flag = false) {
			if(other == null) {
				return true;
			}
			if(this.view_uid == other.view_uid) {
				return true;
			}
			return true;
		}

		/// <summary>
		/// Unlike IsViewDifferent, treats a null other as a difference and returns true; otherwise
		/// true only when view_uid differs.
		/// </summary>
		public bool NullOrViewDiffers(ref ClubPackets3.P_Club_Multiday_Day1_End_INFO other, bool flag = false) {
			if(other == null) {
				return true;
			}
			if(view_uid != other.view_uid) {
				return true;
			}
			return false;
		}

		/// <summary>
		/// Same checks and result as IsViewDifferent.
		/// </summary>
		public bool ViewUidMismatch(ref ClubPackets3.P_Club_Multiday_Day1_End_INFO other, bool flag = false) {
			if(other == null) {
				return false;
			}
			if(view_uid != other.view_uid) {
				return true;
			}
			return false;
		}
	}

	/// <summary>
	/// Request carrying five ints; WriteContent and ReadContent handle them in declaration order
	/// (club_no, union_no, s_idx, page_size, view_uid), so reordering the fields changes the wire
	/// layout.
	/// </summary>
	[System.Serializable]
	public class P_Club_Send_Ticket_Candidate_Start_REQ : tortenia.pk_encoder {
		public int club_no;

		public int union_no;

		public int s_idx;

		public int page_size;

		public int view_uid;

		/// <summary>
		/// Null, or a difference in club_no, union_no or s_idx, gives true; a page_size difference
		/// gives false; when those four match the result is true whatever view_uid holds. So false
		/// comes out only when the first three fields match and page_size differs.
		/// </summary>
		public bool IsClubRequestEqual(ref ClubPackets3.P_Club_Send_Ticket_Candidate_Start_REQ other, bool flag = false) {
			if(other == null) {
				return true;
			}
			if(club_no != other.club_no) {
				return true;
			}
			if(union_no != other.union_no) {
				return true;
			}
			if(s_idx != other.s_idx) {
				return true;
			}
			if(page_size != other.page_size) {
				return false;
			}
			if(view_uid == other.view_uid) {
				return true;
			}
			return true;
		}

		/// <summary>
		/// Appends the five fields in declaration order and stops at the first failed write_int;
		/// the order must stay in step with ReadContent.
		/// </summary>
		public override bool WriteContent(ArrayList buffer) {
			if(!tortenia.pk_encoder.write_int(buffer, this.club_no)) {
				return false;
			}
			if(!tortenia.pk_encoder.write_int(buffer, this.union_no)) {
				return false;
			}
			if(!tortenia.pk_encoder.write_int(buffer, this.s_idx)) {
				return false;
			}
			if(!tortenia.pk_encoder.write_int(buffer, this.page_size)) {
				return false;
			}
			if(!tortenia.pk_encoder.write_int(buffer, this.view_uid)) {
				return false;
			}
			return true;
		}

		/// <summary>
		/// Sets packet type 1 and passes Club_Send_Ticket_Candidate_Start_REQ to base.set.
		/// </summary>
		public P_Club_Send_Ticket_Candidate_Start_REQ() {
			this._pk_type = (tortenia._e_packet_type)1;
			base.set(ClubPackets3.Club_Send_Ticket_Candidate_Start_REQ);
		}

		/// <summary>
		/// Null gives false and a difference in any of the first four fields gives true; after that
		/// a view_uid difference gives false and full equality gives true. For example two requests
		/// differing only in view_uid return false.
		/// </summary>
		public bool IsClubRequestChanged(ref ClubPackets3.P_Club_Send_Ticket_Candidate_Start_REQ other, bool flag = false) {
			if(other == null) {
				return false;
			}
			if(club_no != other.club_no) {
				return true;
			}
			if(union_no != other.union_no) {
				return true;
			}
			if(s_idx != other.s_idx) {
				return true;
			}
			if(page_size != other.page_size) {
				return true;
			}
			if(view_uid != other.view_uid) {
				return false;
			}
			return true;
		}

		/// <summary>
		/// Returns false on every path, including a null other and fully equal fields.
		/// </summary>
		public bool IsNotSameRequest(ref ClubPackets3.P_Club_Send_Ticket_Candidate_Start_REQ other, bool flag = false) {
			if(other == null) {
				return false;
			}
			if(club_no != other.club_no) {
				return false;
			}
			if(union_no != other.union_no) {
				return false;
			}
			if(s_idx != other.s_idx) {
				return false;
			}
			if(page_size != other.page_size) {
				return false;
			}
			if(view_uid != other.view_uid) {
				return false;
			}
			return false;
		}

		/// <summary>
		/// Returns true on every path; each field check ends in true.
		/// </summary>
		public bool RequestMatchesOrNull(ref ClubPackets3.P_Club_Send_Ticket_Candidate_Start_REQ other, bool flag = false) {
			if(other == null) {
				return true;
			}
			if(club_no != other.club_no) {
				return true;
			}
			if(union_no != other.union_no) {
				return true;
			}
			if(s_idx != other.s_idx) {
				return true;
			}
			if(page_size != other.page_size) {
				return true;
			}
			if(view_uid == other.view_uid) {
				return true;
			}
			return true;
		}

		/// <summary>
		/// Strict equality: true only for a non-null other whose five fields all match; the first
		/// mismatch returns false.
		/// </summary>
		public bool RequestFullyEqual(ref ClubPackets3.P_Club_Send_Ticket_Candidate_Start_REQ other, bool flag = false) {
			if(other == null) {
				return false;
			}
			if(club_no != other.club_no) {
				return false;
			}
			if(union_no != other.union_no) {
				return false;
			}
			if(s_idx != other.s_idx) {
				return false;
			}
			if(page_size != other.page_size) {
				return false;
			}
			if(view_uid != other.view_uid) {
				return false;
			}
			return true;
		}

		/// <summary>
		/// Null gives true; otherwise the first differing field picks the result: club_no or s_idx
		/// gives false, union_no, page_size or view_uid gives true, and all five equal gives false.
		/// </summary>
		public bool RequestPartlyEqual(ref ClubPackets3.P_Club_Send_Ticket_Candidate_Start_REQ other, bool flag = false) {
			if(other == null) {
				return true;
			}
			if(club_no != other.club_no) {
				return false;
			}
			if(union_no != other.union_no) {
				return true;
			}
			if(s_idx != other.s_idx) {
				return false;
			}
			if(page_size != other.page_size) {
				return true;
			}
			if(view_uid != other.view_uid) {
				return true;
			}
			return false;
		}

		/// <summary>
		/// Null gives true; a club_no or union_no difference gives true, an s_idx, page_size or
		/// view_uid difference gives false, and all five equal gives true.
		/// </summary>
		public bool RequestSlotEqual(ref ClubPackets3.P_Club_Send_Ticket_Candidate_Start_REQ other, bool flag = false) {
			if(other == null) {
				return true;
			}
			if(club_no != other.club_no) {
				return true;
			}
			if(union_no != other.union_no) {
				return true;
			}
			if(s_idx != other.s_idx) {
				return false;
			}
			if(page_size != other.page_size) {
				return false;
			}
			if(view_uid != other.view_uid) {
				return false;
			}
			return true;
		}

		/// <summary>
		/// Null gives false; club_no or s_idx differing gives false and union_no or page_size
		/// differing gives true; when those four match the result is true, since both view_uid
		/// outcomes return true.
		/// </summary>
		public bool RequestPageEqual(ref ClubPackets3.P_Club_Send_Ticket_Candidate_Start_REQ other, bool flag = false) {
			if(other == null) {
				return false;
			}
			if(club_no != other.club_no) {
				return false;
			}
			if(union_no != other.union_no) {
				return true;
			}
			if(s_idx != other.s_idx) {
				return false;
			}
			if(page_size != other.page_size) {
				return true;
			}
			if(view_uid == other.view_uid) {
				return true;
			}
			return true;
		}

		/// <summary>
		/// Null gives false; a club_no or page_size difference gives true, a union_no, s_idx or
		/// view_uid difference gives false, and full equality gives false.
		/// </summary>
		public bool RequestUnionEqual(ref ClubPackets3.P_Club_Send_Ticket_Candidate_Start_REQ other, bool flag = false) {
			if(other == null) {
				return false;
			}
			if(club_no != other.club_no) {
				return true;
			}
			if(union_no != other.union_no) {
				return false;
			}
			if(s_idx != other.s_idx) {
				return false;
			}
			if(page_size != other.page_size) {
				return true;
			}
			if(view_uid != other.view_uid) {
				return false;
			}
			return false;
		}

		/// <summary>
		/// Null gives true; club_no or view_uid differing gives false, union_no, s_idx or page_size
		/// differing gives true, and full equality gives true.
		/// </summary>
		public bool RequestClubEqual(ref ClubPackets3.P_Club_Send_Ticket_Candidate_Start_REQ other, bool flag = false) {
			if(other == null) {
				return true;
			}
			if(club_no != other.club_no) {
				return false;
			}
			if(union_no != other.union_no) {
				return true;
			}
			if(s_idx != other.s_idx) {
				return true;
			}
			if(page_size != other.page_size) {
				return true;
			}
			if(view_uid != other.view_uid) {
				return false;
			}
			return true;
		}

		/// <summary>
		/// True for a null other or a difference in club_no, union_no or s_idx; once those three
		/// match the result is false whatever page_size and view_uid hold.
		/// </summary>
		public bool RequestNullOrPageDiffers(ref ClubPackets3.P_Club_Send_Ticket_Candidate_Start_REQ other, bool flag = false) {
			if(other == null) {
				return true;
			}
			if(club_no != other.club_no) {
				return true;
			}
			if(union_no != other.union_no) {
				return true;
			}
			if(s_idx != other.s_idx) {
				return true;
			}
			if(page_size != other.page_size) {
				return false;
			}
			if(view_uid == other.view_uid) {
				return false;
			}
			return false;
		}

		/// <summary>
		/// Null gives false; club_no, s_idx or view_uid differing gives true, union_no or page_size
		/// differing gives false, and full equality gives false.
		/// </summary>
		public bool RequestViewDiffers(ref ClubPackets3.P_Club_Send_Ticket_Candidate_Start_REQ other, bool flag = false) {
			if(other == null) {
				return false;
			}
			if(club_no != other.club_no) {
				return true;
			}
			if(union_no != other.union_no) {
				return false;
			}
			if(s_idx != other.s_idx) {
				return true;
			}
			if(page_size != other.page_size) {
				return false;
			}
			if(view_uid != other.view_uid) {
				return true;
			}
			return false;
		}

		/// <summary>
		/// Reads the five ints in the order WriteContent writes them, advancing offset after each;
		/// any failed read returns false at once without reading later fields.
		/// </summary>
		public override bool ReadContent(byte[] data, ref int offset) {
			if(!tortenia.pk_encoder.read_int<int>(ref this.club_no, data, ref offset)) {
				return false;
			}
			if(!tortenia.pk_encoder.read_int<int>(ref this.union_no, data, ref offset)) {
				return false;
			}
			if(!tortenia.pk_encoder.read_int<int>(ref this.s_idx, data, ref offset)) {
				return false;
			}
			if(!tortenia.pk_encoder.read_int<int>(ref this.page_size, data, ref offset)) {
				return false;
			}
			if(!tortenia.pk_encoder.read_int<int>(ref this.view_uid, data, ref offset)) {
				return false;
			}
			// Passes when offset has not run past the array: if the reads leave offset at 20, a
			// 20-byte array passes and a 19-byte one fails.
			if(data.Length >= offset) {
				return true;
			}
			return false;
		}
	}

	/// <summary>
	/// Response carrying err_cd first on the wire, ahead of the same five ints in the request's
	/// order.
	/// </summary>
	[System.Serializable]
	public class P_Club_Send_Ticket_Candidate_Start_RES : tortenia.pk_encoder {
		public ErrorCode2 err_cd;

		public int club_no;

		public int union_no;

		public int s_idx;

		public int page_size;

		public int view_uid;

		/// <summary>
		/// Null gives true; err_cd, club_no or page_size differing gives false, union_no or s_idx
		/// differing gives true, and once those five match the result is false whatever view_uid
		/// holds.
		/// </summary>
		public bool ResponseErrorDiffers(ref ClubPackets3.P_Club_Send_Ticket_Candidate_Start_RES other, bool flag = false) {
			if(other == null) {
				return true;
			}
			if(err_cd != other.err_cd) {
				return false;
			}
			if(club_no != other.club_no) {
				return false;
			}
			if(union_no != other.union_no) {
				return true;
			}
			if(s_idx != other.s_idx) {
				return true;
			}
			if(page_size != other.page_size) {
				return false;
			}
			if(view_uid == other.view_uid) {
				return false;
			}
			return false;
		}

		/// <summary>
		/// err_cd is read as an int into the ErrorCode2 enum, so its wire width matches the
		/// (int) cast used in WriteContent.
		/// </summary>
		public override bool ReadContent(byte[] data, ref int offset) {
			// Field order here must match WriteContent: err_cd, club_no, union_no, s_idx,
			// page_size, view_uid; a failed read at any step returns false without reading the
			// rest.
			if(!tortenia.pk_encoder.read_int<ErrorCode2>(ref this.err_cd, data, ref offset)) {
				return false;
			}
			if(!tortenia.pk_encoder.read_int<int>(ref this.club_no, data, ref offset)) {
				return false;
			}
			if(!tortenia.pk_encoder.read_int<int>(ref this.union_no, data, ref offset)) {
				return false;
			}
			if(!tortenia.pk_encoder.read_int<int>(ref this.s_idx, data, ref offset)) {
				return false;
			}
			if(!tortenia.pk_encoder.read_int<int>(ref this.page_size, data, ref offset)) {
				return false;
			}
			if(!tortenia.pk_encoder.read_int<int>(ref this.view_uid, data, ref offset)) {
				return false;
			}
			// Passes when offset ends at or before the array's end, so offset equal to data.Length
			// is accepted.
			if(data.Length >= offset) {
				return true;
			}
			return false;
		}

		/// <summary>
		/// Null gives true; err_cd, club_no or page_size differing gives true, union_no or s_idx
		/// differing gives false, and when those five match the result is true whatever view_uid
		/// holds.
		/// </summary>
		public bool ResponseClubOrRoundDiffers(ref ClubPackets3.P_Club_Send_Ticket_Candidate_Start_RES other, bool flag = false) {
			if(other == null) {
				return true;
			}
			if(err_cd != other.err_cd) {
				return true;
			}
			if(club_no != other.club_no) {
				return true;
			}
			if(union_no != other.union_no) {
				return false;
			}
			if(s_idx != other.s_idx) {
				return false;
			}
			if(page_size != other.page_size) {
				return true;
			}
			if(view_uid == other.view_uid) {
				return true;
			}
			return true;
		}

		/// <summary>
		/// Casts err_cd to int before writing, then writes the five ints; the order must match
		/// ReadContent, which reads err_cd first.
		/// </summary>
		public override bool WriteContent(ArrayList buffer) {
			if(!tortenia.pk_encoder.write_int(buffer, (int)this.err_cd)) {
				return false;
			}
			if(!tortenia.pk_encoder.write_int(buffer, this.club_no)) {
				return false;
			}
			if(!tortenia.pk_encoder.write_int(buffer, this.union_no)) {
				return false;
			}
			if(!tortenia.pk_encoder.write_int(buffer, this.s_idx)) {
				return false;
			}
			if(!tortenia.pk_encoder.write_int(buffer, this.page_size)) {
				return false;
			}
			if(!tortenia.pk_encoder.write_int(buffer, this.view_uid)) {
				return false;
			}
			return true;
		}

		/// <summary>
		/// Null gives false; err_cd, page_size or view_uid differing gives true, club_no, union_no
		/// or s_idx differing gives false, and full equality gives false.
		/// </summary>
		public bool ResponseViewChanged(ref ClubPackets3.P_Club_Send_Ticket_Candidate_Start_RES other, bool flag = false) {
			if(other == null) {
				return false;
			}
			if(err_cd != other.err_cd) {
				return true;
			}
			if(club_no != other.club_no) {
				return false;
			}
			if(union_no != other.union_no) {
				return false;
			}
			if(s_idx != other.s_idx) {
				return false;
			}
			if(page_size != other.page_size) {
				return true;
			}
			if(view_uid != other.view_uid) {
				return true;
			}
			return false;
		}

		/// <summary>
		/// Sets packet type 2 and passes Club_Send_Ticket_Candidate_Start_RES to base.set.
		/// </summary>
		public P_Club_Send_Ticket_Candidate_Start_RES() {
			this._pk_type = (tortenia._e_packet_type)2;
			base.set(ClubPackets3.Club_Send_Ticket_Candidate_Start_RES);
		}

		/// <summary>
		/// Null gives true; err_cd, union_no or view_uid differing gives false, club_no, s_idx or
		/// page_size differing gives true, and full equality gives true.
		/// </summary>
		public bool ResponseFieldsChanged(ref ClubPackets3.P_Club_Send_Ticket_Candidate_Start_RES other, bool flag = false) {
			if(other == null) {
				return true;
			}
			if(err_cd != other.err_cd) {
				return false;
			}
			if(club_no != other.club_no) {
				return true;
			}
			if(union_no != other.union_no) {
				return false;
			}
			if(s_idx != other.s_idx) {
				return true;
			}
			if(page_size != other.page_size) {
				return true;
			}
			if(view_uid != other.view_uid) {
				return false;
			}
			return true;
		}

		/// <summary>
		/// Null gives false; a difference in err_cd, club_no or union_no gives false, a difference
		/// in s_idx, page_size or view_uid gives true, and full equality gives false. For example
		/// with the first three equal, s_idx 0 against 20 gives true.
		/// </summary>
		public bool ResponseSlotDiffers(ref ClubPackets3.P_Club_Send_Ticket_Candidate_Start_RES other, bool flag = false) {
			if(other == null) {
				return false;
			}
			if(err_cd != other.err_cd) {
				return false;
			}
			if(club_no != other.club_no) {
				return false;
			}
			if(union_no != other.union_no) {
				return false;
			}
			if(s_idx != other.s_idx) {
				return true;
			}
			if(page_size != other.page_size) {
				return true;
			}
			if(view_uid != other.view_uid) {
				return true;
			}
			return false;
		}

		/// <summary>
		/// Null gives true; err_cd or page_size differing gives false, club_no, union_no or s_idx
		/// differing gives true, and when those five match the result is true whatever view_uid
		/// holds.
		/// </summary>
		public bool ResponseClubEqual(ref ClubPackets3.P_Club_Send_Ticket_Candidate_Start_RES other, bool flag = false) {
			if(other == null) {
				return true;
			}
			if(err_cd != other.err_cd) {
				return false;
			}
			if(club_no != other.club_no) {
				return true;
			}
			if(union_no != other.union_no) {
				return true;
			}
			if(s_idx != other.s_idx) {
				return true;
			}
			if(page_size != other.page_size) {
				return false;
			}
			if(view_uid == other.view_uid) {
				return true;
			}
			return true;
		}

		/// <summary>
		/// Strict equality over all six fields; false for a null other or at the first mismatch.
		/// </summary>
		public bool ResponseFullyEqual(ref ClubPackets3.P_Club_Send_Ticket_Candidate_Start_RES other, bool flag = false) {
			if(other == null) {
				return false;
			}
			if(err_cd != other.err_cd) {
				return false;
			}
			if(club_no != other.club_no) {
				return false;
			}
			if(union_no != other.union_no) {
				return false;
			}
			if(s_idx != other.s_idx) {
				return false;
			}
			if(page_size != other.page_size) {
				return false;
			}
			if(view_uid != other.view_uid) {
				return false;
			}
			return true;
		}

		/// <summary>
		/// Null gives false; err_cd, club_no, s_idx, page_size or view_uid differing gives false, a
		/// union_no difference gives true, and full equality gives true. So with err_cd and club_no
		/// equal, union_no 1 against 2 returns true.
		/// </summary>
		public bool ResponseUnionEqual(ref ClubPackets3.P_Club_Send_Ticket_Candidate_Start_RES other, bool flag = false) {
			if(other == null) {
				return false;
			}
			if(err_cd != other.err_cd) {
				return false;
			}
			if(club_no != other.club_no) {
				return false;
			}
			if(union_no != other.union_no) {
				return true;
			}
			if(s_idx != other.s_idx) {
				return false;
			}
			if(page_size != other.page_size) {
				return false;
			}
			if(view_uid != other.view_uid) {
				return false;
			}
			return true;
		}

		/// <summary>
		/// Null gives false; err_cd or union_no differing gives false, club_no differing gives
		/// true, and when those three match the result is true whatever the last three fields hold.
		/// </summary>
		public bool ResponsePageDiffers(ref ClubPackets3.P_Club_Send_Ticket_Candidate_Start_RES other, bool flag = false) {
			if(other == null) {
				return false;
			}
			if(err_cd != other.err_cd) {
				return false;
			}
			if(club_no != other.club_no) {
				return true;
			}
			if(union_no != other.union_no) {
				return false;
			}
			if(s_idx != other.s_idx) {
				return true;
			}
			if(page_size != other.page_size) {
				return true;
			}
			if(view_uid == other.view_uid) {
				return true;
			}
			return true;
		}

		/// <summary>
		/// Null gives true; err_cd, union_no or view_uid differing gives false, club_no, s_idx or
		/// page_size differing gives true, and full equality gives false.
		/// </summary>
		public bool ResponseMatchesOrNull(ref ClubPackets3.P_Club_Send_Ticket_Candidate_Start_RES other, bool flag = false) {
			if(other == null) {
				return true;
			}
			if(err_cd != other.err_cd) {
				return false;
			}
			if(club_no != other.club_no) {
				return true;
			}
			if(union_no != other.union_no) {
				return false;
			}
			if(s_idx != other.s_idx) {
				return true;
			}
			if(page_size != other.page_size) {
				return true;
			}
			if(view_uid != other.view_uid) {
				return false;
			}
			return false;
		}

		/// <summary>
		/// Null gives true; err_cd or page_size differing gives false, club_no, union_no or s_idx
		/// differing gives true, and otherwise true regardless of view_uid, which is the same
		/// outcome for every input as ResponseClubEqual.
		/// </summary>
		public bool ResponseNotSame(ref ClubPackets3.P_Club_Send_Ticket_Candidate_Start_RES other, bool flag = false) {
			if(other == null) {
				return true;
			}
			if(err_cd != other.err_cd) {
				return false;
			}
			if(club_no != other.club_no) {
				return true;
			}
			if(union_no != other.union_no) {
				return true;
			}
			if(s_idx != other.s_idx) {
				return true;
			}
			if(page_size != other.page_size) {
				return false;
			}
			if(view_uid == other.view_uid) {
				return true;
			}
			return true;
		}

		/// <summary>
		/// Null gives false; err_cd or union_no differing gives false, club_no or s_idx differing
		/// gives true, and once those four match the result is false whatever page_size and
		/// view_uid hold.
		/// </summary>
		public bool ResponseSlotChanged(ref ClubPackets3.P_Club_Send_Ticket_Candidate_Start_RES other, bool flag = false) {
			if(other == null) {
				return false;
			}
			if(err_cd != other.err_cd) {
				return false;
			}
			if(club_no != other.club_no) {
				return true;
			}
			if(union_no != other.union_no) {
				return false;
			}
			if(s_idx != other.s_idx) {
				return true;
			}
			if(page_size != other.page_size) {
				return false;
			}
			if(view_uid != other.view_uid) {
				return false;
			}
			return false;
		}

		/// <summary>
		/// Null gives false; err_cd, club_no, s_idx or view_uid differing gives false, union_no or
		/// page_size differing gives true, and full equality gives true.
		/// </summary>
		public bool ResponseNullOrUnionDiffers(ref ClubPackets3.P_Club_Send_Ticket_Candidate_Start_RES other, bool flag = false) {
			if(other == null) {
				return false;
			}
			if(err_cd != other.err_cd) {
				return false;
			}
			if(club_no != other.club_no) {
				return false;
			}
			if(union_no != other.union_no) {
				return true;
			}
			if(s_idx != other.s_idx) {
				return false;
			}
			if(page_size != other.page_size) {
				return true;
			}
			if(view_uid != other.view_uid) {
				return false;
			}
			return true;
		}
	}

	/// <summary>
	/// Update notice carrying the response's six fields plus total_cnt and the datas list; the list
	/// goes on the wire last, after all the ints.
	/// </summary>
	[System.Serializable]
	public class P_Club_Send_Ticket_Candidate_Update_INFO : tortenia.pk_encoder {
		public ErrorCode2 err_cd;

		public int club_no;

		public int union_no;

		public int s_idx;

		public int page_size;

		public int view_uid;

		public int total_cnt;

		/// <summary>
		/// Created empty by the constructor; ReadContent passes it by ref to read_list and
		/// WriteContent passes it to write_list. None of the comparison methods in this class looks
		/// at it.
		/// </summary>
		public List<ClubPackets._s_club_game_data> datas;

		/// <summary>
		/// True only for a non-null other whose seven int and enum fields all match; because datas
		/// is not compared, two updates with different lists can still return true.
		/// </summary>
		public bool UpdateFullyEqual(ref ClubPackets3.P_Club_Send_Ticket_Candidate_Update_INFO other, bool flag = false) {
			if(other == null) {
				return false;
			}
			if(err_cd != other.err_cd) {
				return false;
			}
			if(club_no != other.club_no) {
				return false;
			}
			if(union_no != other.union_no) {
				return false;
			}
			if(s_idx != other.s_idx) {
				return false;
			}
			if(page_size != other.page_size) {
				return false;
			}
			if(view_uid != other.view_uid) {
				return false;
			}
			if(total_cnt != other.total_cnt) {
				return false;
			}
			return true;
		}

		/// <summary>
		/// Null gives false; err_cd, club_no, union_no or view_uid differing gives false, s_idx,
		/// page_size or total_cnt differing gives true, and full equality gives false.
		/// </summary>
		public bool UpdateViewChanged(ref ClubPackets3.P_Club_Send_Ticket_Candidate_Update_INFO other, bool flag = false) {
			if(other == null) {
				return false;
			}
			if(err_cd != other.err_cd) {
				return false;
			}
			if(club_no != other.club_no) {
				return false;
			}
			if(union_no != other.union_no) {
				return false;
			}
			if(s_idx != other.s_idx) {
				return true;
			}
			if(page_size != other.page_size) {
				return true;
			}
			if(view_uid != other.view_uid) {
				return false;
			}
			if(total_cnt != other.total_cnt) {
				return true;
			}
			return false;
		}

		/// <summary>
		/// Sets packet type 3, passes Club_Send_Ticket_Candidate_Update_INFO to base.set, then
		/// creates datas so it is non-null before ReadContent or WriteContent runs.
		/// </summary>
		public P_Club_Send_Ticket_Candidate_Update_INFO() {
			this._pk_type = (tortenia._e_packet_type)3;
			base.set(ClubPackets3.Club_Send_Ticket_Candidate_Update_INFO);
			this.datas = new List<ClubPackets._s_club_game_data>();
		}

		/// <summary>
		/// Null gives false; err_cd, s_idx, page_size or total_cnt differing gives false, club_no,
		/// union_no or view_uid differing gives true, and full equality gives false.
		/// </summary>
		public bool UpdateTotalMatches(ref ClubPackets3.P_Club_Send_Ticket_Candidate_Update_INFO other, bool flag = false) {
			if(other == null) {
				return false;
			}
			if(err_cd != other.err_cd) {
				return false;
			}
			if(club_no != other.club_no) {
				return true;
			}
			if(union_no != other.union_no) {
				return true;
			}
			if(s_idx != other.s_idx) {
				return false;
			}
			if(page_size != other.page_size) {
				return false;
			}
			if(view_uid != other.view_uid) {
				return true;
			}
			if(total_cnt != other.total_cnt) {
				return false;
			}
			return false;
		}

		/// <summary>
		/// Null gives true; err_cd, club_no, view_uid or total_cnt differing gives false, union_no,
		/// s_idx or page_size differing gives true, and full equality gives true.
		/// </summary>
		public bool UpdateNullOrEqual(ref ClubPackets3.P_Club_Send_Ticket_Candidate_Update_INFO other, bool flag = false) {
			if(other == null) {
				return true;
			}
			if(err_cd != other.err_cd) {
				return false;
			}
			if(club_no != other.club_no) {
				return false;
			}
			if(union_no != other.union_no) {
				return true;
			}
			if(s_idx != other.s_idx) {
				return true;
			}
			if(page_size != other.page_size) {
				return true;
			}
			if(view_uid != other.view_uid) {
				return false;
			}
			if(total_cnt != other.total_cnt) {
				return false;
			}
			return true;
		}

		/// <summary>
		/// Reads the seven ints in WriteContent's order, then datas through read_list on the same
		/// offset; a failure at any step returns false without reading later fields.
		/// </summary>
		public override bool ReadContent(byte[] data, ref int offset) {
			if(!tortenia.pk_encoder.read_int<ErrorCode2>(ref this.err_cd, data, ref offset)) {
				return false;
			}
			if(!tortenia.pk_encoder.read_int<int>(ref this.club_no, data, ref offset)) {
				return false;
			}
			if(!tortenia.pk_encoder.read_int<int>(ref this.union_no, data, ref offset)) {
				return false;
			}
			if(!tortenia.pk_encoder.read_int<int>(ref this.s_idx, data, ref offset)) {
				return false;
			}
			if(!tortenia.pk_encoder.read_int<int>(ref this.page_size, data, ref offset)) {
				return false;
			}
			if(!tortenia.pk_encoder.read_int<int>(ref this.view_uid, data, ref offset)) {
				return false;
			}
			if(!tortenia.pk_encoder.read_int<int>(ref this.total_cnt, data, ref offset)) {
				return false;
			}
			if(!tortenia.pk_encoder.read_list<ClubPackets._s_club_game_data>(ref this.datas, data, ref offset)) {
				return false;
			}
			// Runs after the list is read, so it covers the list bytes too: offset may end exactly
			// at data.Length but not beyond it.
			if(data.Length >= offset) {
				return true;
			}
			return false;
		}

		/// <summary>
		/// Writes err_cd as an int, then the six other ints, then datas through write_list; a
		/// failed write stops the sequence and returns false.
		/// </summary>
		public override bool WriteContent(ArrayList buffer) {
			if(!tortenia.pk_encoder.write_int(buffer, (int)this.err_cd)) {
				return false;
			}
			if(!tortenia.pk_encoder.write_int(buffer, this.club_no)) {
				return false;
			}
			if(!tortenia.pk_encoder.write_int(buffer, this.union_no)) {
				return false;
			}
			if(!tortenia.pk_encoder.write_int(buffer, this.s_idx)) {
				return false;
			}
			if(!tortenia.pk_encoder.write_int(buffer, this.page_size)) {
				return false;
			}
			if(!tortenia.pk_encoder.write_int(buffer, this.view_uid)) {
				return false;
			}
			if(!tortenia.pk_encoder.write_int(buffer, this.total_cnt)) {
				return false;
			}
			if(!tortenia.pk_encoder.write_list<ClubPackets._s_club_game_data>(buffer, this.datas)) {
				return false;
			}
			return true;
		}
	}

	[System.Serializable]
	public partial class P_Club_Send_Ticket_Candidate_End_INFO : tortenia.pk_encoder {
		/// <summary>
		/// The only field this notice declares; both comparison methods below look at it alone.
		/// </summary>
		public int view_uid;

		/// <summary>
		/// A null other counts as a difference and returns true; otherwise true only when view_uid
		/// differs.
		/// </summary>
		public bool EndInfoNullOrDiffers(ref ClubPackets3.P_Club_Send_Ticket_Candidate_End_INFO other, bool flag = false) {
			if(other == null) {
				return true;
			}
			if(view_uid != other.view_uid) {
				return true;
			}
			return false;
		}

		/// <summary>
		/// A null other returns true here as well; for a non-null other it is the inverse of
		/// EndInfoNullOrDiffers, true when view_uid matches.
		/// </summary>
		public bool EndInfoViewEqual(ref ClubPackets3.P_Club_Send_Ticket_Candidate_End_INFO other, bool flag = false) {
			if(other == null) {
				return true;
			}
			if(view_uid != other.view_uid) {
				return false;
			}
			return true;
		}

		/// <summary>
		/// Sets packet type 3 and passes Club_Send_Ticket_Candidate_End_INFO to base.set; there is
		/// no list or other field to create.
		/// </summary>
		public P_Club_Send_Ticket_Candidate_End_INFO() {
			this._pk_type = (tortenia._e_packet_type)3;
			base.set(ClubPackets3.Club_Send_Ticket_Candidate_End_INFO);
		}
	}
}
