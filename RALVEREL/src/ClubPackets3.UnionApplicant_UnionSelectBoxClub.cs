/*
 * Defines wire packets for club union applicants: a reply that lists applicant clubs, a request
 * and a reply about one applicant club, and a select-box club request. Each is a nested class of
 * ClubPackets3 built on tortenia.pk_encoder. Each constructor tags the instance as Req or Res and
 * passes its packet id constant to base.set. WriteContent appends the fields to an ArrayList in a
 * fixed order, and ReadContent consumes that same order from a byte buffer through a shared ref
 * offset, so the two methods of a class must change together, field for field. The many other
 * methods compare the scalar fields of two instances one at a time and return as soon as one check
 * decides the result.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using tortenia;

public partial class ClubPackets3{
	/// <summary>
	/// Reply packet for the applicant list. It carries a result code, a club number, three int
	/// counters and a list of applicant club entries, and it is encoded and decoded in exactly that
	/// field order.
	/// </summary>
	[System.Serializable]
	public class P_Club_Union_Applicant_RES : tortenia.pk_encoder
	{
		/// <summary>
		/// Result code. WriteContent sends it as its int value through the same int writer as the
		/// counters, so its enum values must stay in step with whatever decodes that int on the
		/// other side.
		/// </summary>
		public ErrorCode2 err_cd;
		public int club_no;
		/// <summary>
		/// s_idx, page_size and total_cnt travel as plain ints between club_no and datas. Nothing
		/// here checks their range, so any int, negative values included, is written and read back
		/// unchanged.
		/// </summary>
		public int s_idx;
		public int page_size;
		public int total_cnt;
		/// <summary>
		/// Applicant entries, handled as one unit by write_list and read_list. The constructor sets
		/// an empty list, so a freshly built reply does not hold null here.
		/// </summary>
		public List<ClubPackets.P_Union_Applicant_Club> datas;

		/// <summary>
		/// Decodes the fields in the same order that WriteContent writes them. The offset is passed
		/// by ref into every read, so each read starts where the previous one stopped, and
		/// reordering on one side only would shift every later field. The first failing read
		/// returns false at once, and the fields after it are not read.
		/// </summary>
		public override bool ReadContent(byte[] buf, ref int offset){
			if(!tortenia.pk_encoder.read_int(ref this.err_cd, buf,ref offset)){
				return false;
			}
			if(!tortenia.pk_encoder.read_int(ref this.club_no, buf,ref offset)){
				return false;
			}
			if(!tortenia.pk_encoder.read_int(ref this.s_idx, buf,ref offset)){
				return false;
			}
			if(!tortenia.pk_encoder.read_int(ref this.page_size, buf,ref offset)){
				return false;
			}
			if(!tortenia.pk_encoder.read_int(ref this.total_cnt, buf,ref offset)){
				return false;
			}
			// The list is read last, after the five ints, which matches its position in
			// WriteContent.
			if(!tortenia.pk_encoder.read_list(ref this.datas, buf,ref offset)){
				return false;
			}
			// Final bound check: it succeeds unless the offset has run past the end of the buffer.
			// With a 20-byte buffer, an offset of 20 (every byte consumed) or 17 (three trailing
			// bytes left) returns true, while 21 returns false. Trailing unread bytes are
			// therefore accepted.
			if(buf.Length >= offset ){
				return true;
			} else {
				return false;
			}
		}
		
		public bool DiffersFromOther(ref ClubPackets3.P_Club_Union_Applicant_RES other, bool flag=false){
			if(other == null){
				return true;
			}	
			if(this.err_cd != other.err_cd){
				return true;
			}
			if(this.club_no != other.club_no){
				return true;
			}
			if(this.s_idx != other.s_idx){
				return true;
			}
			if(this.page_size != other.page_size){
				return false;
			}
			if(this.total_cnt != other.total_cnt){
				return false;
			}
			return true;
		}
		public bool IsSameAs(ref ClubPackets3.P_Club_Union_Applicant_RES other, bool flag=false){
			if(other == null){
				return false;
			}	
			if(this.err_cd != other.err_cd){
				return false;
			}
			if(this.club_no != other.club_no){
				return false;
			}
			if(this.s_idx != other.s_idx){
				return true;
			}
			if(this.page_size != other.page_size){
				return false;
			}
			if(this.total_cnt != other.total_cnt){
				return true;
			}
			return false;
		}
		
		/// <summary>
		/// Appends the six fields to arr in the order ReadContent expects and stops at the first
		/// writer that reports failure, returning false to the caller.
		/// </summary>
		public override bool WriteContent(ArrayList arr){
			// err_cd is cast to int so that the enum goes out through the int writer, in the first
			// position.
			if(!tortenia.pk_encoder.write_int(arr, (int)this.err_cd)){
				return false;
			}
			if(!tortenia.pk_encoder.write_int(arr, this.club_no)){
				return false;
			}
			if(!tortenia.pk_encoder.write_int(arr, this.s_idx)){
				return false;
			}
			if(!tortenia.pk_encoder.write_int(arr, this.page_size)){
				return false;
			}
			if(!tortenia.pk_encoder.write_int(arr, this.total_cnt)){
				return false;
			}
			// The list is written last, at the same position where ReadContent calls read_list.
			if(!tortenia.pk_encoder.write_list(arr, this.datas)){
				return false;
			}
			return true;
		}

		public bool SameStatusAsOther(ref ClubPackets3.P_Club_Union_Applicant_RES other, bool flag=false){
			if(other == null){
				return false;
			}	
			if(this.err_cd != other.err_cd){
				return true;
			}
			if(this.club_no != other.club_no){
				return false;
			}
			if(this.s_idx != other.s_idx){
				return true;
			}
			if(this.page_size != other.page_size){
				return false;
			}
			if(this.total_cnt != other.total_cnt){
				return false;
			}
			return false;
		}

		public bool SameClubAsOther(ref ClubPackets3.P_Club_Union_Applicant_RES other, bool flag=false){ 
			if(other == null){
				return true;
			}	
			if(this.err_cd != other.err_cd){
				return true;
			}
			if(this.club_no != other.club_no){
				return true;
			}
			if(this.s_idx != other.s_idx){
				return false;
			}
			if(this.page_size != other.page_size){
				return true;
			}
			if(this.total_cnt != other.total_cnt){
				return false;
			}
			return true;
		}

		public bool ExactlyMatches(ref ClubPackets3.P_Club_Union_Applicant_RES other, bool flag=false){ 
			if(other == null){
				return false;
			}	
			if(this.err_cd != other.err_cd){
				return true;
			}
			if(this.club_no != other.club_no){
				return true;
			}
			if(this.s_idx != other.s_idx){
				return false;
			}
			if(this.page_size != other.page_size){
				return false;
			}
			if(this.total_cnt != other.total_cnt){
				return false;
			}
			return true;
		}


		public bool MatchesPaging(ref ClubPackets3.P_Club_Union_Applicant_RES other, bool flag=false){ 
			if(other == null){
				return false;
			}	
			if(this.err_cd != other.err_cd){
				return true;
			}
			if(this.club_no != other.club_no){
				return true;
			}
			if(this.s_idx != other.s_idx){
				return true;
			}
			if(this.page_size != other.page_size){
				return false;
			}
			if(this.total_cnt != other.total_cnt){
				return true;
			}
			return true;
		}
		/// <summary>
		/// Marks the packet as a reply and registers its packet id with base.set before any content
		/// is read or written.
		/// </summary>
		public P_Club_Union_Applicant_RES(){
			this._pk_type = tortenia._e_packet_type.Res;
			base.set(ClubPackets3.Club_Union_Applicant_RES);
			// Because datas starts as an empty list, WriteContent on a new instance hands
			// write_list a list with no entries instead of null.
			this.datas = new List<ClubPackets.P_Union_Applicant_Club>();
		}


		public bool DiffersInPaging(ref ClubPackets3.P_Club_Union_Applicant_RES other, bool flag=false){ 
			if(other == null){
				return true;
			}	
			if(this.err_cd != other.err_cd){
				return true;
			}
			if(this.club_no != other.club_no){
				return true;
			}
			if(this.s_idx != other.s_idx){
				return false;
			}
			if(this.page_size != other.page_size){
				return true;
			}
			if(this.total_cnt != other.total_cnt){
				return false;
			}
			return false;
		}
		public bool ComparesAllFields(ref ClubPackets3.P_Club_Union_Applicant_RES other, bool flag=false){
			if(other == null){
				return false;
			}	
			if(this.err_cd != other.err_cd){
				return false;
			}
			if(this.club_no != other.club_no){
				return false;
			}
			if(this.s_idx != other.s_idx){
				return true;
			}
			if(this.page_size != other.page_size){
				return true;
			}
			if(this.total_cnt != other.total_cnt){
				return true;
			}
			return false;
		}
		public bool DiffersInAnyField(ref ClubPackets3.P_Club_Union_Applicant_RES other, bool flag=false){
			if(other == null){
				return true;
			}	
			if(this.err_cd != other.err_cd){
				return false;
			}
			if(this.club_no != other.club_no){
				return true;
			}
			if(this.s_idx != other.s_idx){
				return true;
			}
			if(this.page_size != other.page_size){
				return true;
			}
			if(this.total_cnt != other.total_cnt){
				return true;
			}
			return false;
		}
		/// <summary>
		/// Returns true only when other is non-null and all five scalar fields match. The fields
		/// are checked in declaration order, and the first mismatch stops the check. For example,
		/// with equal err_cd, club_no 5 on both sides, and s_idx 0 against 10, it returns false at
		/// the third check. The datas list is not compared. other is passed by ref but never
		/// assigned, so the caller's variable is left as it was.
		/// </summary>
		public bool AllFieldsEqual(ref ClubPackets3.P_Club_Union_Applicant_RES other, bool flag=false){ 
			if(other == null){
				return false;
			}	
			if(this.err_cd != other.err_cd){
				return false;
			}
			if(this.club_no != other.club_no){
				return false;
			}
			if(this.s_idx != other.s_idx){
				return false;
			}
			if(this.page_size != other.page_size){
				return false;
			}
			if(this.total_cnt != other.total_cnt){
				return false;
			}
			return true;
		}
		public bool MatchesClubOnly(ref ClubPackets3.P_Club_Union_Applicant_RES other, bool flag=false){ 
			if(other == null){
				return false;
			}	
			if(this.err_cd != other.err_cd){
				return false;
			}
			if(this.club_no != other.club_no){
				return true;
			}
			if(this.s_idx != other.s_idx){
				return false;
			}
			if(this.page_size != other.page_size){
				return false;
			}
			if(this.total_cnt != other.total_cnt){
				return false;
			}
			return false;
		}
	}
	
	/// <summary>
	/// Request packet that names two clubs and an is_approve flag. The three values go out as int,
	/// int, bool in declaration order.
	/// </summary>
	[System.Serializable]
	public class P_Club_Union_Applicant_Approve_REQ : tortenia.pk_encoder
	{
		public int club_no;
		public int target_club_no;
		/// <summary>
		/// This flag uses write_bool and read_bool rather than the int functions, so it takes the
		/// library's bool encoding on the wire.
		/// </summary>
		public bool is_approve;

		public bool MatchesApprovalState(ref ClubPackets3.P_Club_Union_Applicant_Approve_REQ other, bool flag=false){ 
			if(other == null){
				return false;
			}	
			if(this.club_no != other.club_no){
				return true;
			}
			if(this.target_club_no != other.target_club_no){
				return false;
			}
			if(this.is_approve != other.is_approve){
				return true;
			}
			return true;
		}

		/// <summary>
		/// Reads club_no, target_club_no and then is_approve through the shared ref offset. A
		/// failed read returns false before the bound check is reached.
		/// </summary>
		public override bool ReadContent(byte[] buf, ref int offset){
			if(!tortenia.pk_encoder.read_int(ref this.club_no, buf,ref offset)){
				return false;
			}
			if(!tortenia.pk_encoder.read_int(ref this.target_club_no, buf,ref offset)){
				return false;
			}
			if(!tortenia.pk_encoder.read_bool(ref this.is_approve, buf,ref offset)){
				return false;
			}
			// Same bound rule as the list reply: the result is false only when the offset has
			// passed buf.Length. Leftover bytes after the bool still count as success.
			if(buf.Length >= offset ){
				return true;
			} else {
				return false;
			}
		}
		public bool DiffersInTargetOrApprove(ref ClubPackets3.P_Club_Union_Applicant_Approve_REQ other, bool flag=false){
			if(other == null){
				return true;
			}	
			if(this.club_no != other.club_no){
				return true;
			}
			if(this.target_club_no != other.target_club_no){
				return true;
			}
			if(this.is_approve != other.is_approve){
				return false;
			}
			return false;
		}

		public bool MatchesClubPair(ref ClubPackets3.P_Club_Union_Applicant_Approve_REQ other, bool flag=false){ 
			if(other == null){
				return false;
			}	
			if(this.club_no != other.club_no){
				return false;
			}
			if(this.target_club_no != other.target_club_no){
				return false;
			}
			if(this.is_approve != other.is_approve){
				return false;
			}
			return false;
		}

		public bool MatchesClubNumber(ref ClubPackets3.P_Club_Union_Applicant_Approve_REQ other, bool flag=false){
			if(other == null){
				return false;
			}	
			if(this.club_no != other.club_no){
				return false;
			}
			if(this.target_club_no != other.target_club_no){
				return true;
			}
			if(this.is_approve != other.is_approve){
				return true;
			}
			return true;
		}
		
		/// <summary>
		/// Writes the three fields in the order ReadContent consumes them. Adding or moving a field
		/// here requires the same change in ReadContent, or every field after it would be decoded
		/// from the wrong position.
		/// </summary>
		public override bool WriteContent(ArrayList arr){
			if(!tortenia.pk_encoder.write_int(arr, this.club_no)){
				return false;
			}
			if(!tortenia.pk_encoder.write_int(arr, this.target_club_no)){
				return false;
			}
			if(!tortenia.pk_encoder.write_bool(arr, this.is_approve)){
				return false;
			}
			return true;
		}
		/// <summary>
		/// Returns true only when other is non-null and club_no, target_club_no and is_approve all
		/// match. The first difference returns false, and the remaining fields are not checked.
		/// </summary>
		public bool AllApprovalFieldsEqual(ref ClubPackets3.P_Club_Union_Applicant_Approve_REQ other, bool flag=false){ 
			if(other == null){
				return false;
			}	
			if(this.club_no != other.club_no){
				return false;
			}
			if(this.target_club_no != other.target_club_no){
				return false;
			}
			if(this.is_approve != other.is_approve){
				return false;
			}
			return true;
		}

		/// <summary>
		/// Returns true when other is null or when any of the three fields differs, and returns
		/// false only when all three match. For every input it gives the opposite result of
		/// AllApprovalFieldsEqual.
		/// </summary>
		public bool DiffersInAllFields(ref ClubPackets3.P_Club_Union_Applicant_Approve_REQ other, bool flag=false){ 
			if(other == null){
				return true;
			}	
			if(this.club_no != other.club_no){
				return true;
			}
			if(this.target_club_no != other.target_club_no){
				return true;
			}
			if(this.is_approve != other.is_approve){
				return true;
			}
			return false;
		}

		public bool DiffersInApprovalOnly(ref ClubPackets3.P_Club_Union_Applicant_Approve_REQ other, bool flag=false){ 
			if(other == null){
				return false;
			}	
			if(this.club_no != other.club_no){
				return false;
			}
			if(this.target_club_no != other.target_club_no){
				return false;
			}
			if(this.is_approve != other.is_approve){
				return true;
			}
			return false;
		}

		public bool MatchesTargetOnly(ref ClubPackets3.P_Club_Union_Applicant_Approve_REQ other, bool flag=false){
			if(other == null){
				return false;
			}	
			if(this.club_no != other.club_no){
				return true;
			}
			if(this.target_club_no != other.target_club_no){
				return true;
			}
			if(this.is_approve != other.is_approve){
				return false;
			}
			return false;
		}
		public bool MatchesTargetClub(ref ClubPackets3.P_Club_Union_Applicant_Approve_REQ other, bool flag=false){ 
			if(other == null){
				return true;
			}	
			if(this.club_no != other.club_no){
				return true;
			}
			if(this.target_club_no != other.target_club_no){
				return false;
			}
			if(this.is_approve != other.is_approve){
				return true;
			}
			return true;
		}

		public bool DiffersInClub(ref ClubPackets3.P_Club_Union_Applicant_Approve_REQ other, bool flag=false){ 
			if(other == null){
				return true;
			}	
			if(this.club_no != other.club_no){
				return false;
			}
			if(this.target_club_no != other.target_club_no){
				return true;
			}
			if(this.is_approve != other.is_approve){
				return false;
			}
			return false;
		}

		/// <summary>
		/// Performs the same checks, in the same order and with the same results, as
		/// AllApprovalFieldsEqual, so either method gives the same answer for any pair of
		/// instances.
		/// </summary>
		public bool ExactApprovalMatch(ref ClubPackets3.P_Club_Union_Applicant_Approve_REQ other, bool flag=false){ 
			if(other == null){
				return false;
			}	
			if(this.club_no != other.club_no){
				return false;
			}
			if(this.target_club_no != other.target_club_no){
				return false;
			}
			if(this.is_approve != other.is_approve){
				return false;
			}
			return true;
		}
		/// <summary>
		/// Marks the packet as a request and registers its packet id with base.set. This class has
		/// no list field, so nothing else needs setting up.
		/// </summary>
		public P_Club_Union_Applicant_Approve_REQ(){
			this._pk_type = tortenia._e_packet_type.Req;
			base.set(ClubPackets3.Club_Union_Applicant_Approve_REQ);
		}
	}
	
	/// <summary>
	/// Reply packet for the request above. It carries a result code followed by the same three
	/// fields as the request, in the same order and with the same encodings.
	/// </summary>
	[System.Serializable]
	public class P_Club_Union_Applicant_Approve_RES : tortenia.pk_encoder
	{
		/// <summary>
		/// Result code, sent as its int value ahead of the three fields it shares with the request.
		/// </summary>
		public ErrorCode2 err_cd;
		public int club_no;
		public int target_club_no;
		public bool is_approve;
		public bool DiffersFromOtherReply(ref ClubPackets3.P_Club_Union_Applicant_Approve_RES other, bool flag=false){ 
			if(other == null){
				return true;
			}	
			if(this.err_cd != other.err_cd){
				return true;
			}
			if(this.club_no != other.club_no){
				return false;
			}
			if(this.target_club_no != other.target_club_no){
				return false;
			}
			if(this.is_approve != other.is_approve){
				return true;
			}
			return false;
		}
		public bool SameErrorReply(ref ClubPackets3.P_Club_Union_Applicant_Approve_RES other, bool flag=false){ 
			if(other == null){
				return true;
			}	
			if(this.err_cd != other.err_cd){
				return true;
			}
			if(this.club_no != other.club_no){
				return false;
			}
			if(this.target_club_no != other.target_club_no){
				return false;
			}
			if(this.is_approve != other.is_approve){
				return false;
			}
			return false;
		}

		public bool MatchesTargetReply(ref ClubPackets3.P_Club_Union_Applicant_Approve_RES other, bool flag=false){ 
			if(other == null){
				return true;
			}	
			if(this.err_cd != other.err_cd){
				return false;
			}
			if(this.club_no != other.club_no){
				return true;
			}
			if(this.target_club_no != other.target_club_no){
				return false;
			}
			if(this.is_approve != other.is_approve){
				return true;
			}
			return true;
		}

		public bool DiffersInError(ref ClubPackets3.P_Club_Union_Applicant_Approve_RES other, bool flag=false){ 
			if(other == null){
				return false;
			}	
			if(this.err_cd != other.err_cd){
				return true;
			}
			if(this.club_no != other.club_no){
				return true;
			}
			if(this.target_club_no != other.target_club_no){
				return true;
			}
			if(this.is_approve != other.is_approve){
				return false;
			}
			return false;
		}
		public bool ReplyExactMatch(ref ClubPackets3.P_Club_Union_Applicant_Approve_RES other, bool flag=false){ 
			if(other == null){
				return false;
			}	
			if(this.err_cd != other.err_cd){
				return false;
			}
			if(this.club_no != other.club_no){
				return false;
			}
			if(this.target_club_no != other.target_club_no){
				return false;
			}
			if(this.is_approve != other.is_approve){
				return true;
			}
			return false;
		}
		/// <summary>
		/// Returns true only when other is non-null and all four fields match. err_cd is compared
		/// first, so two replies with equal club numbers but different codes return false at the
		/// first check.
		/// </summary>
		public bool ReplyAllEqual(ref ClubPackets3.P_Club_Union_Applicant_Approve_RES other, bool flag=false){ 
			if(other == null){
				return false;
			}	
			if(this.err_cd != other.err_cd){
				return false;
			}
			if(this.club_no != other.club_no){
				return false;
			}
			if(this.target_club_no != other.target_club_no){
				return false;
			}
			if(this.is_approve != other.is_approve){
				return false;
			}
			return true;
		}
		public bool ReplyMatchesError(ref ClubPackets3.P_Club_Union_Applicant_Approve_RES other, bool flag=false){ 
			if(other == null){
				return false;
			}	
			if(this.err_cd != other.err_cd){
				return false;
			}
			if(this.club_no != other.club_no){
				return false;
			}
			if(this.target_club_no != other.target_club_no){
				return false;
			}
			if(this.is_approve != other.is_approve){
				return false;
			}
			return false;
		}
		public bool ReplyDiffersInTarget(ref ClubPackets3.P_Club_Union_Applicant_Approve_RES other, bool flag=false){
			if(other == null){
				return false;
			}	
			if(this.err_cd != other.err_cd){
				return false;
			}
			if(this.club_no != other.club_no){
				return false;
			}
			if(this.target_club_no != other.target_club_no){
				return true;
			}
			if(this.is_approve != other.is_approve){
				return false;
			}
			return true;
		}
		public bool ReplyMatchesTarget(ref ClubPackets3.P_Club_Union_Applicant_Approve_RES other, bool flag=false){ 
			if(other == null){
				return true;
			}	
			if(this.err_cd != other.err_cd){
				return true;
			}
			if(this.club_no != other.club_no){
				return true;
			}
			if(this.target_club_no != other.target_club_no){
				return false;
			}
			if(this.is_approve != other.is_approve){
				return true;
			}
			return true;
		}
		public bool ReplyDiffersInClub(ref ClubPackets3.P_Club_Union_Applicant_Approve_RES other, bool flag=false){ 
			if(other == null){
				return false;
			}	
			if(this.err_cd != other.err_cd){
				return false;
			}
			if(this.club_no != other.club_no){
				return true;
			}
			if(this.target_club_no != other.target_club_no){
				return true;
			}
			if(this.is_approve != other.is_approve){
				return true;
			}
			return false;
		}
		
		/// <summary>
		/// Writes err_cd as an int, then club_no, target_club_no and is_approve. After the result
		/// code, the layout is the same as the layout of the request's WriteContent.
		/// </summary>
		public override bool WriteContent(ArrayList arr){
			if(!tortenia.pk_encoder.write_int(arr, (int)this.err_cd)){
				return false;
			}
			if(!tortenia.pk_encoder.write_int(arr, this.club_no)){
				return false;
			}
			if(!tortenia.pk_encoder.write_int(arr, this.target_club_no)){
				return false;
			}
			if(!tortenia.pk_encoder.write_bool(arr, this.is_approve)){
				return false;
			}
			return true;
		}


		public bool ReplyMatchesClub(ref ClubPackets3.P_Club_Union_Applicant_Approve_RES other, bool flag=false){
			if(other == null){
				return false;
			}	
			if(this.err_cd != other.err_cd){
				return false;
			}
			if(this.club_no != other.club_no){
				return true;
			}
			if(this.target_club_no != other.target_club_no){
				return true;
			}
			if(this.is_approve != other.is_approve){
				return true;
			}
			return true;
		}

		public bool ReplyDiffersInApproval(ref ClubPackets3.P_Club_Union_Applicant_Approve_RES other, bool flag=false){ 
			if(other == null){
				return true;
			}	
			if(this.err_cd != other.err_cd){
				return false;
			}
			if(this.club_no != other.club_no){
				return true;
			}
			if(this.target_club_no != other.target_club_no){
				return false;
			}
			if(this.is_approve != other.is_approve){
				return true;
			}
			return false;
		}

		public bool ReplyDiffersInErrorOnly(ref ClubPackets3.P_Club_Union_Applicant_Approve_RES other, bool flag=false){
			if(other == null){
				return true;
			}	
			if(this.err_cd != other.err_cd){
				return false;
			}
			if(this.club_no != other.club_no){
				return true;
			}
			if(this.target_club_no != other.target_club_no){
				return false;
			}
			if(this.is_approve != other.is_approve){
				return false;
			}
			return true;
		}



		/// <summary>
		/// Mirrors WriteContent: it reads the result code, the two club ints and then the bool
		/// through the shared offset, and returns false at the first read that fails.
		/// </summary>
		public override bool ReadContent(byte[] buf, ref int offset){
			if(!tortenia.pk_encoder.read_int(ref this.err_cd, buf,ref offset)){
				return false;
			}
			if(!tortenia.pk_encoder.read_int(ref this.club_no, buf,ref offset)){
				return false;
			}
			if(!tortenia.pk_encoder.read_int(ref this.target_club_no, buf,ref offset)){
				return false;
			}
			// The bool is read last, as it is in the request, so the reply differs from the
			// request only by the leading result code.
			if(!tortenia.pk_encoder.read_bool(ref this.is_approve, buf,ref offset)){
				return false;
			}
			// Bound check: the result is false only when the offset ends beyond the buffer. An
			// exact fit, or leftover bytes, gives true.
			if(buf.Length >= offset ){
				return true;
			} else {
				return false;
			}
		}
		public bool ReplyMatchesErrorAndTarget(ref ClubPackets3.P_Club_Union_Applicant_Approve_RES other, bool flag=false){ 
			if(other == null){
				return true;
			}	
			if(this.err_cd != other.err_cd){
				return true;
			}
			if(this.club_no != other.club_no){
				return true;
			}
			if(this.target_club_no != other.target_club_no){
				return false;
			}
			if(this.is_approve != other.is_approve){
				return false;
			}
			return true;
		}

		public bool ReplyAllFieldsDiffer(ref ClubPackets3.P_Club_Union_Applicant_Approve_RES other, bool flag=false){
			if(other == null){
				return true;
			}	
			if(this.err_cd != other.err_cd){
				return false;
			}
			if(this.club_no != other.club_no){
				return false;
			}
			if(this.target_club_no != other.target_club_no){
				return false;
			}
			if(this.is_approve != other.is_approve){
				return false;
			}
			return true;
		}
		public bool ReplyMatchesApproval(ref ClubPackets3.P_Club_Union_Applicant_Approve_RES other, bool flag=false){
			if(other == null){
				return false;
			}	
			if(this.err_cd != other.err_cd){
				return false;
			}
			if(this.club_no != other.club_no){
				return true;
			}
			if(this.target_club_no != other.target_club_no){
				return true;
			}
			if(this.is_approve != other.is_approve){
				return true;
			}
			return true;
		}

		public bool ReplyDiffersInTargetClub(ref ClubPackets3.P_Club_Union_Applicant_Approve_RES other, bool flag=false){ 
			if(other == null){
				return true;
			}	
			if(this.err_cd != other.err_cd){
				return false;
			}
			if(this.club_no != other.club_no){
				return false;
			}
			if(this.target_club_no != other.target_club_no){
				return true;
			}
			if(this.is_approve != other.is_approve){
				return false;
			}
			return false;
		}
		/// <summary>
		/// Marks the packet as a reply and registers its packet id with base.set. Like the request,
		/// this class has only scalar fields and needs no other initialisation.
		/// </summary>
		public P_Club_Union_Applicant_Approve_RES(){
			this._pk_type = tortenia._e_packet_type.Res;
			base.set(ClubPackets3.Club_Union_Applicant_Approve_RES);
		}


		public bool ReplyMatchesStatus(ref ClubPackets3.P_Club_Union_Applicant_Approve_RES other, bool flag=false){ 
			if(other == null){
				return false;
			}	
			if(this.err_cd != other.err_cd){
				return true;
			}
			if(this.club_no != other.club_no){
				return false;
			}
			if(this.target_club_no != other.target_club_no){
				return false;
			}
			if(this.is_approve != other.is_approve){
				return true;
			}
			return true;
		}
	}
	
	[System.Serializable]
	public partial class P_Club_Union_Select_Box_Club_REQ : tortenia.pk_encoder{
		/// <summary>
		/// club_no and include_my_club make up the whole wire form of this request, encoded as an
		/// int followed by a bool. Only ReadContent, WriteContent and the constructor touch that
		/// form.
		/// </summary>
		public int club_no;
		public bool include_my_club;

		public bool SameClubOnly(ref ClubPackets3.P_Club_Union_Select_Box_Club_REQ other, bool flag=false){
			if(other == null){
				return false;
			}	
			if(this.club_no != other.club_no){
				return false;
			}
			if(this.include_my_club != other.include_my_club){
				return false;
			}
			return false;
		}
		public bool MatchesClubNo(ref ClubPackets3.P_Club_Union_Select_Box_Club_REQ other, bool flag=false){
			if(other == null){
				return false;
			}	
			if(this.club_no != other.club_no){
				return false;
			}
			if(this.include_my_club != other.include_my_club){
				return false;
			}
			return false;
		}
		public bool DiffersInClubNo(ref ClubPackets3.P_Club_Union_Select_Box_Club_REQ other, bool flag=false){
			if(other == null){
				return false;
			}	
			if(this.club_no != other.club_no){
				return true;
			}
			if(this.include_my_club != other.include_my_club){
				return false;
			}
			return false;
		}
		public bool MatchesAllFlags(ref ClubPackets3.P_Club_Union_Select_Box_Club_REQ other, bool flag=false){
			if(other == null){
				return false;
			}	
			if(this.club_no != other.club_no){
				return false;
			}
			if(this.include_my_club != other.include_my_club){
				return true;
			}
			return true;
		}
		/// <summary>
		/// Returns true only when other is non-null and both club_no and include_my_club match. Any
		/// difference returns false.
		/// </summary>
		public bool AllSelectFieldsEqual(ref ClubPackets3.P_Club_Union_Select_Box_Club_REQ other, bool flag=false){
			if(other == null){
				return false;
			}	
			if(this.club_no != other.club_no){
				return false;
			}
			if(this.include_my_club != other.include_my_club){
				return false;
			}
			return true;
		}
		public bool ClubNoDiffers(ref ClubPackets3.P_Club_Union_Select_Box_Club_REQ other, bool flag=false){
			if(other == null){
				return false;
			}	
			if(this.club_no != other.club_no){
				return true;
			}
			if(this.include_my_club != other.include_my_club){
				return false;
			}
			return false;
		}
		/// <summary>
		/// Returns true when other is null or when either field differs, which is the exact
		/// negation of AllSelectFieldsEqual for every input.
		/// </summary>
		public bool DiffersInAnyFlag(ref ClubPackets3.P_Club_Union_Select_Box_Club_REQ other, bool flag=false){
			if(other == null){
				return true;
			}	
			if(this.club_no != other.club_no){
				return true;
			}
			if(this.include_my_club != other.include_my_club){
				return true;
			}
			return false;
		}
		public bool DiffersInFlag(ref ClubPackets3.P_Club_Union_Select_Box_Club_REQ other, bool flag=false){ 
			if(other == null){
				return false;
			}	
			if(this.club_no != other.club_no){
				return true;
			}
			if(this.include_my_club != other.include_my_club){
				return false;
			}
			return false;
		}

		/// <summary>
		/// Marks the packet as a request and registers its packet id with base.set.
		/// </summary>
		public P_Club_Union_Select_Box_Club_REQ(){
			this._pk_type = tortenia._e_packet_type.Req;
			base.set(ClubPackets3.Club_Union_Select_Box_Club_REQ);
		}

		
		/// <summary>
		/// Reads the int and then the bool, in the order WriteContent writes them. The offset is
		/// shared by ref, so the bool is read from where the int ended.
		/// </summary>
		public override bool ReadContent(byte[] buf, ref int offset){
			if(!tortenia.pk_encoder.read_int(ref this.club_no, buf,ref offset)){
				return false;
			}
			if(!tortenia.pk_encoder.read_bool(ref this.include_my_club, buf,ref offset)){
				return false;
			}
			// Same bound rule as the other packets: true unless the offset has passed buf.Length,
			// so extra trailing bytes are accepted.
			if(buf.Length >= offset ){
				return true;
			} else {
				return false;
			}
		}
		
		/// <summary>
		/// Writes club_no and then include_my_club. Swapping the two calls without changing
		/// ReadContent would make the receiver read the bool's bytes as part of the int.
		/// </summary>
		public override bool WriteContent(ArrayList arr){
			if(!tortenia.pk_encoder.write_int(arr, this.club_no)){
				return false;
			}
			if(!tortenia.pk_encoder.write_bool(arr, this.include_my_club)){
				return false;
			}
			return true;
		}
		/// <summary>
		/// Returns the same result as DiffersInAnyFlag in every case: true for a null other or for
		/// any field that differs, and false only when both fields match.
		/// </summary>
		public bool DiffersFromSelection(ref ClubPackets3.P_Club_Union_Select_Box_Club_REQ other, bool flag=false){
			if(other == null){
				return true;
			}	
			if(this.club_no != other.club_no){
				return true;
			}
			if(this.include_my_club != other.include_my_club){
				return true;
			}
			return false;
		}
	}
}
