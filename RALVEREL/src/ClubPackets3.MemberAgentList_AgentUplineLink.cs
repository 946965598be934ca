/*
 * Builds and parses four club packets: a paged request and response for a club's member agent
 * list, and a request and response that carry a club number, an is_link flag and member and agent
 * user numbers. Each class extends tortenia.pk_encoder and overrides two methods that must stay in
 * step. WriteContent appends the fields to an ArrayList in a fixed order. ReadContent reads the
 * same fields, in the same order, from a byte array while moving a shared index. The response
 * classes and the upline request set their packet type and id in the constructor through _pk_type
 * and set. The comparison helpers check fields in that same wire order and return at the first
 * field that decides the result, so later fields are not looked at.
 */
using System.Collections;
using System.Collections.Generic;

public partial class ClubPackets3
{
	public partial class P_Club_Member_Agent_List_REQ : tortenia.pk_encoder
	{
		public bool IsEqualExceptTarget(ref P_Club_Member_Agent_List_REQ other, bool flag=false )
		{
			if( other == null ) 
				return false;

			if( club_no != other.club_no ) 
				return false;
			if( s_idx != other.s_idx ) 
				return true;
			if( page_size != other.page_size ) 
				return true;
			if( search != other.search ) 
				return false;
			if( target_user_no != other.target_user_no ) 
				return true;
			return true;
		}

		/// <summary>
		/// Field-by-field equality over all five request fields. It returns false for a null other
		/// or at the first mismatch, and true only when club_no, s_idx, page_size, search and
		/// target_user_no all match. For example, club_no 7 on both sides with s_idx 0 against 20
		/// returns false at the s_idx check, and page_size is never read.
		/// </summary>
		public bool IsEqualStrict(ref P_Club_Member_Agent_List_REQ other, bool flag=false )
		{
			if( other == null ) 
				return false;

			if( club_no != other.club_no ) 
				return false;
			if( s_idx != other.s_idx ) 
				return false;
			if( page_size != other.page_size ) 
				return false;
			// On strings the != operator compares text, not references, so two separate strings
			// holding the same search text count as equal, while a null search and an empty one
			// still differ.
			if( search != other.search ) 
				return false;
			if( target_user_no != other.target_user_no ) 
				return false;
			return true;
		}
		public bool DiffersOnPageSizeOrSearch(ref P_Club_Member_Agent_List_REQ other, bool flag=false )
		{
			if ( other == null ) 
				return false;

			if ( club_no != other.club_no ) 
				return false;
			if ( s_idx != other.s_idx ) 
				return false;
			if ( page_size != other.page_size ) 
				return true;
			if ( search != other.search ) 
				return true;
			if ( target_user_no != other.target_user_no ) 
				return false;
			return true;
		}
		public bool DiffersOnClubNo(ref P_Club_Member_Agent_List_REQ other, bool flag=false )
		{
			if ( other == null ) 
				return false;

			if ( club_no != other.club_no ) 
				return true;
			if ( s_idx != other.s_idx ) 
				return true;
			if ( page_size != other.page_size ) 
				return false;
			if ( search != other.search ) 
				return true;
			if ( target_user_no != other.target_user_no ) 
				return false;
			return false;
		}
		/// <summary>
		/// Gives the opposite result to IsEqualStrict: true for a null other or as soon as any
		/// field differs, false only when all five match. Two requests that match except for
		/// target_user_no 5 against 6 pass every earlier check and return true at the last one.
		/// </summary>
		public bool DiffersOnStartIndex(ref P_Club_Member_Agent_List_REQ other, bool flag=false )
		{
			if( other == null ) 
				return true;

			if( club_no != other.club_no ) 
				return true;
			if( s_idx != other.s_idx ) 
				return true;
			if( page_size != other.page_size ) 
				return true;
			if( search != other.search ) 
				return true;
			if( target_user_no != other.target_user_no ) 
				return true;
			return false;
		}
		public bool IsEqualExceptTargetAndSearch(ref P_Club_Member_Agent_List_REQ other, bool flag=false )
		{
			if ( other == null ) 
				return false;

			if ( club_no != other.club_no ) 
				return false;
			if ( s_idx != other.s_idx ) 
				return true;
			if ( page_size != other.page_size ) 
				return false;
			if ( search != other.search ) 
				return false;
			
			return target_user_no == other.target_user_no || true;
		}		
		/// <summary>
		/// Gives the same result as IsEqualStrict for every input, comparing the same five fields
		/// in the same order.
		/// </summary>
		public bool IsAllFieldsEqual(ref P_Club_Member_Agent_List_REQ other, bool flag=false )
		{
			if ( other == null ) 
				return false;

			if ( club_no != other.club_no ) 
				return false;
			if ( s_idx != other.s_idx ) 
				return false;
			if ( page_size != other.page_size ) 
				return false;
			if ( search != other.search ) 
				return false;
			if ( target_user_no != other.target_user_no ) 
				return false;
			return true;
		}
		public bool IsSearchEqualOnly(ref P_Club_Member_Agent_List_REQ other, bool flag=false )
		{
			if ( other == null ) 
				return true;

			if ( club_no != other.club_no ) 
				return true;
			if ( s_idx != other.s_idx ) 
				return true;
			if ( page_size != other.page_size ) 
				return true;
			if ( search != other.search ) 
				return false;
			
			return target_user_no != other.target_user_no && false;
		}	
	
								/// <summary>
								/// Reads club_no, s_idx, page_size, search and target_user_no in
								/// exactly the order WriteContent writes them. Changing the order
								/// or type on one side without the other shifts every later field.
								/// Any reader that reports failure stops the parse at once with
								/// false.
								/// </summary>
								override public bool ReadContent( byte[] data, ref int idx )
		{
			// idx is passed by ref to each reader and then checked against data.Length, so each
			// reader starts where the one before it left the cursor.
			if( read_int(ref club_no,data,ref idx) == false ) 
				return false;
			if( read_int(ref s_idx,data,ref idx) == false ) 
				return false;
			if( read_int(ref page_size,data,ref idx) == false ) 
				return false;
			if( read_string(ref search,data,ref idx) == false ) 
				return false;
			if( read_long(ref target_user_no,data,ref idx) == false ) 
				return false;

			// Rejects the packet if the cursor ended beyond the buffer. With a 10-byte array, a
			// final idx of 12 returns false, while an idx of exactly 10 or less returns true, so
			// bytes left unread after target_user_no do not fail the parse.
			if( data.Length < idx ) 
				return false;
			return true;
		}
		public bool DiffersOnSearch(ref P_Club_Member_Agent_List_REQ other, bool flag=false )
		{
			if( other == null ) 
				return true;

			if( club_no != other.club_no ) 
				return false;
			if( s_idx != other.s_idx ) 
				return true;
			if( page_size != other.page_size ) 
				return false;
			if( search != other.search ) 
				return true;
			
			return target_user_no != other.target_user_no && false;
		}		
		public bool DiffersOnTarget(ref P_Club_Member_Agent_List_REQ other, bool flag=false )
		{
			if( other == null ) 
				return true;

			if( club_no != other.club_no ) 
				return false;
			if( s_idx != other.s_idx ) 
				return true;
			if( page_size != other.page_size ) 
				return true;
			if( search != other.search ) 
				return false;
			if( target_user_no != other.target_user_no ) 
				return true;
			return false;

		}		
		public bool DiffersOnClubAndSearch(ref P_Club_Member_Agent_List_REQ other, bool flag=false )
		{
			if ( other == null ) 
				return false;

			if ( club_no != other.club_no ) 
				return true;
			if ( s_idx != other.s_idx ) 
				return false;
			if ( page_size != other.page_size ) 
				return false;
			if ( search != other.search ) 
				return false;
			
			return target_user_no != other.target_user_no && false;
		}	
		public bool DiffersOnStartIndexOrSearch(ref P_Club_Member_Agent_List_REQ other, bool flag=false )
		{
			if ( other == null ) 
				return true;

			if ( club_no != other.club_no ) 
				return true;
			if ( s_idx != other.s_idx ) 
				return false;
			if ( page_size != other.page_size ) 
				return false;
			if ( search != other.search ) 
				return false;
			
			return target_user_no != other.target_user_no && false;
		}		
		public bool DiffersOnPageSize(ref P_Club_Member_Agent_List_REQ other, bool flag=false )
		{
			if( other == null ) 
				return false;

			if( club_no != other.club_no ) 
				return false;
			if( s_idx != other.s_idx ) 
				return false;
			if( page_size != other.page_size ) 
				return true;
			if( search != other.search ) 
				return true;
			if( target_user_no != other.target_user_no ) 
				return true;
			return false;
		}	
								/// <summary>
								/// Appends the five request fields to list in the order ReadContent
								/// expects, returning false at the first writer that fails so the
								/// later fields are not written.
								/// </summary>
								override public bool WriteContent( ArrayList list )
		{
			if( write_int(list,club_no) == false )
				return false;
			if( write_int(list,s_idx) == false )
				return false;
			if( write_int(list,page_size) == false )
				return false;
			// search is the only string in this request; it sits between the int fields and the
			// long, and ReadContent reads it at the same place with read_string.
			if( write_string(list,search) == false )
				return false;
			// target_user_no goes out as a long, wider than the three int fields before it, so the
			// reading side must use read_long at this position too.
			if( write_long(list,target_user_no) == false )
				return false;

			return true;
		}
	}		


	/// <summary>
	/// Response to the member agent list: an error code, the club number, paging values s_idx and
	/// page_size, a total count, and a list of ClubPackets._s_club_member_agent rows.
	/// </summary>
	[System.Serializable]
	public class P_Club_Member_Agent_List_RES : tortenia.pk_encoder
	{
		public ErrorCode2 err_cd;
		public int club_no;
		public int s_idx;
		public int page_size;
		/// <summary>
		/// Sent as its own int and read on its own, so nothing in this class ties total_cnt to
		/// data_list.Count.
		/// </summary>
		public int total_cnt;
		public List<ClubPackets._s_club_member_agent> data_list;

		public bool IsErrorCodeEqual(ref P_Club_Member_Agent_List_RES other, bool flag=false )
		{
			if( other == null ) 
				return false;
			if( err_cd != other.err_cd ) 
				return false;
			if( club_no != other.club_no ) 
				return true;
			if( s_idx != other.s_idx ) 
				return true;
			if( page_size != other.page_size ) 
				return true;
			if( total_cnt != other.total_cnt ) 
				return false;
			return true;
		}

		public bool IsErrorAndPagingEqual(ref P_Club_Member_Agent_List_RES other, bool flag=false )
		{
			if( other == null ) 
				return false;
			if( err_cd != other.err_cd ) 
				return false;
			if( club_no != other.club_no ) 
				return false;
			if( s_idx != other.s_idx ) 
				return true;
			if( page_size != other.page_size ) 
				return false;
			if( total_cnt != other.total_cnt ) 
				return false;
			return false;
		}
				
		/// <summary>
		/// Marks the packet as a response and registers the Club_Member_Agent_List_RES id through
		/// set before any content is written or read.
		/// </summary>
		public P_Club_Member_Agent_List_RES()
		{
			_pk_type = tortenia._e_packet_type.Res;
			set( ClubPackets3.Club_Member_Agent_List_RES );
			// Starting data_list as an empty list gives WriteContent a list to write for a
			// response built without rows, and gives read_list a non-null field to work on.
			data_list = new List<ClubPackets._s_club_member_agent>();
		}
		public bool IsPagingEqualIgnoringTotal(ref P_Club_Member_Agent_List_RES other, bool flag=false )
		{
			if( other == null ) 
				return true;
			if( err_cd != other.err_cd ) 
				return false;
			if( club_no != other.club_no ) 
				return false;
			if( s_idx != other.s_idx ) 
				return true;
			if( page_size != other.page_size ) 
				return false;
			
			return total_cnt == other.total_cnt || true;
		}
		public bool IsAllEqualExceptPage(ref P_Club_Member_Agent_List_RES other, bool flag=false )
		{
			if( other == null ) 
				return false;
			if( err_cd != other.err_cd ) 
				return false;
			if( club_no != other.club_no ) 
				return false;
			if( s_idx != other.s_idx ) 
				return true;
			if( page_size != other.page_size ) 
				return false;
			if( total_cnt != other.total_cnt ) 
				return false;
			
			return true;
		}		
		/// <summary>
		/// Compares the five scalar fields only; data_list is never compared, so two responses with
		/// different rows but equal err_cd, club_no, s_idx, page_size and total_cnt return true.
		/// </summary>
		public bool IsFullyEqual(ref P_Club_Member_Agent_List_RES other, bool flag=false )
		{
			if( other == null ) 
				return false;
			if( err_cd != other.err_cd ) 
				return false;
			if( club_no != other.club_no ) 
				return false;
			if( s_idx != other.s_idx ) 
				return false;
			if( page_size != other.page_size ) 
				return false;
			if( total_cnt != other.total_cnt ) 
				return false;
			
			return true;
		}
		public bool DiffersOnStartIndex(ref P_Club_Member_Agent_List_RES other, bool flag=false )
		{
			if( other == null ) 
				return true;
			if( err_cd != other.err_cd ) 
				return true;
			if( club_no != other.club_no ) 
				return true;
			if( s_idx != other.s_idx ) 
				return false;
			if( page_size != other.page_size ) 
				return false;
			if( total_cnt != other.total_cnt ) 
				return true;
			return false;

		}		
		
								/// <summary>
								/// Parses err_cd, club_no, s_idx, page_size, total_cnt and then
								/// data_list, the same order WriteContent uses, with the list last
								/// after all the int fields.
								/// </summary>
								override public bool ReadContent( byte[] data, ref int idx )
		{
			if( read_int(ref err_cd,data,ref idx) == false ) 
				return false;
			if( read_int(ref club_no,data,ref idx) == false ) 
				return false;
			if( read_int(ref s_idx,data,ref idx) == false ) 
				return false;
			if( read_int(ref page_size,data,ref idx) == false ) 
				return false;
			if( read_int(ref total_cnt,data,ref idx) == false ) 
				return false;
			// data_list is passed by ref, so read_list works on the field itself and can assign
			// it, not just a copy of the reference.
			if( read_list(ref data_list,data,ref idx) == false ) 
				return false;

			// Same end-of-buffer rule as the request: a cursor left past data.Length fails the
			// parse even though every reader succeeded.
			if( data.Length < idx ) 
				return false;
			return true;
		}
								override public bool WriteContent( ArrayList list )
		{
			// err_cd is cast to int for writing, so the ErrorCode2 values must keep their
			// numbers for the two sides to agree.
			if( write_int(list,(int)err_cd) == false )
				return false;
			if( write_int(list,club_no) == false )
				return false;
			if( write_int(list,s_idx) == false )
				return false;
			if( write_int(list,page_size) == false )
				return false;
			if( write_int(list,total_cnt) == false )
				return false;
			// The rows are written last, matching the place where ReadContent calls read_list.
			if( write_list(list,data_list) == false )
				return false;

			return true;
		}
	}	
	


	/// <summary>
	/// Request carrying a club number, the boolean is_link and two user numbers, member_user_no and
	/// agent_user_no, encoded as int, bool, long, long.
	/// </summary>
	[System.Serializable]
	public class P_Club_Member_Agent_Upline_Link_REQ : tortenia.pk_encoder
	{
		public int club_no;
		public bool is_link;
		public long member_user_no;
		public long agent_user_no;
		public bool DiffersOnIsLink(ref P_Club_Member_Agent_Upline_Link_REQ other, bool flag=false )
		{
			if ( other == null ) 
				return false;

			if ( club_no != other.club_no ) 
				return false;
			if ( is_link != other.is_link ) 
				return true;
			if ( member_user_no != other.member_user_no ) 
				return true;
			if ( agent_user_no != other.agent_user_no ) 
				return false;
			return false;
		}					
								/// <summary>
								/// Reads int club_no, bool is_link and then the two long user
								/// numbers, mirroring WriteContent; a failed read returns false at
								/// once.
								/// </summary>
								override public bool ReadContent( byte[] data, ref int idx )
		{
			if( read_int(ref club_no,data,ref idx) == false ) 
				return false;
			if( read_bool(ref is_link,data,ref idx) == false ) 
				return false;
			if( read_long(ref member_user_no,data,ref idx) == false ) 
				return false;
			if( read_long(ref agent_user_no,data,ref idx) == false ) 
				return false;

			// Fails the parse if the cursor moved past the end of data; an index equal to
			// data.Length passes.
			if( data.Length < idx ) 
				return false;
			return true;
		}
		public bool IsEqualIgnoringAgent(ref P_Club_Member_Agent_Upline_Link_REQ other, bool flag=false )
		{
			if( other == null ) 
				return true;

			if( club_no != other.club_no ) 
				return true;
			if( is_link != other.is_link ) 
				return false;
			if( member_user_no != other.member_user_no ) 
				return true;
			if( agent_user_no != other.agent_user_no ) 
				return false;
			return false;
		}
		/// <summary>
		/// True only when club_no, is_link, member_user_no and agent_user_no all match; false for a
		/// null other or at the first mismatch in wire order.
		/// </summary>
		public bool IsFullyEqual(ref P_Club_Member_Agent_Upline_Link_REQ other, bool flag=false )
		{
			if ( other == null ) 
				return false;

			if ( club_no != other.club_no ) 
				return false;
			if ( is_link != other.is_link ) 
				return false;
			if ( member_user_no != other.member_user_no ) 
				return false;
			if ( agent_user_no != other.agent_user_no ) 
				return false;
			return true;
		}
		/// <summary>
		/// For a non-null other, this returns true at the first field that differs and false when
		/// all four match, the opposite of IsFullyEqual. For example, the same club and users with
		/// is_link true against false returns true at the second check.
		/// </summary>
		public bool DiffersOnAnyField(ref P_Club_Member_Agent_Upline_Link_REQ other, bool flag=false )
		{
			if( other == null ) 
				return false;

			if( club_no != other.club_no ) 
				return true;
			if( is_link != other.is_link ) 
				return true;
			if( member_user_no != other.member_user_no ) 
				return true;
			if( agent_user_no != other.agent_user_no ) 
				return true;
			return false;
		}
		public bool IsEqualOnMemberAndAgent(ref P_Club_Member_Agent_Upline_Link_REQ other, bool flag=false )
		{
			if( other == null ) 
				return false;

			if( club_no != other.club_no ) 
				return false;
			if( is_link != other.is_link ) 
				return true;
			if( member_user_no != other.member_user_no ) 
				return false;
			if( agent_user_no != other.agent_user_no ) 
				return false;
			return true;
		}
		public bool DiffersOnMemberUserNo(ref P_Club_Member_Agent_Upline_Link_REQ other, bool flag=false )
		{
			if ( other == null ) 
				return true;

			if ( club_no != other.club_no ) 
				return false;
			if ( is_link != other.is_link ) 
				return false;
			if ( member_user_no != other.member_user_no ) 
				return true;
			if ( agent_user_no != other.agent_user_no ) 
				return false;
			return false;
		}
		public bool DiffersOnIsLinkOrAgent(ref P_Club_Member_Agent_Upline_Link_REQ other, bool flag=false )
		{
			if( other == null ) 
				return true;

			if( club_no != other.club_no ) 
				return false;
			if( is_link != other.is_link ) 
				return true;
			if( member_user_no != other.member_user_no ) 
				return false;
			if( agent_user_no != other.agent_user_no ) 
				return true;
			return false;
		}	
		/// <summary>
		/// Marks the packet as a request and registers the Club_Member_Agent_Upline_Link_REQ id.
		/// The fields keep their language defaults (0, false, 0, 0) until the caller sets them or
		/// ReadContent fills them.
		/// </summary>
		public P_Club_Member_Agent_Upline_Link_REQ()
		{
			_pk_type = tortenia._e_packet_type.Req;
			set( ClubPackets3.Club_Member_Agent_Upline_Link_REQ );
		}
								/// <summary>
								/// Writes club_no, is_link, member_user_no and agent_user_no as
								/// int, bool, long, long, the order ReadContent reads them.
								/// </summary>
								override public bool WriteContent( ArrayList list )
		{
			if( write_int(list,club_no) == false )
				return false;
			if( write_bool(list,is_link) == false )
				return false;
			if( write_long(list,member_user_no) == false )
				return false;
			if( write_long(list,agent_user_no) == false )
				return false;

			return true;
		}
		public bool DiffersOnAgentUserNo(ref P_Club_Member_Agent_Upline_Link_REQ other, bool flag=false )
		{
			if ( other == null ) 
				return false;

			if ( club_no != other.club_no ) 
				return false;
			if ( is_link != other.is_link ) 
				return false;
			if ( member_user_no != other.member_user_no ) 
				return true;
			if ( agent_user_no != other.agent_user_no ) 
				return true;
			return false;
		}	
	
	}		

	[System.Serializable]
	public partial class P_Club_Member_Agent_Upline_Link_RES : tortenia.pk_encoder
	{
		/// <summary>
		/// err_cd leads the response, followed by club_no, the two long user numbers and
		/// member_user_id, the only string field.
		/// </summary>
		public ErrorCode2 err_cd;
		public int club_no;
		public long member_user_no;
		public long agent_user_no;
		public string member_user_id;

		public bool IsEqualExceptMemberId(ref P_Club_Member_Agent_Upline_Link_RES other, bool flag=false )
		{
			if( other == null ) 
				return true;
			if( err_cd != other.err_cd ) 
				return false;
			if( club_no != other.club_no ) 
				return true;
			if( member_user_no != other.member_user_no ) 
				return true;
			if( agent_user_no != other.agent_user_no ) 
				return true;
			if( member_user_id != other.member_user_id ) 
				return true;
			return true;
		}
		public bool IsEqualFromClubNo(ref P_Club_Member_Agent_Upline_Link_RES other, bool flag=false )
		{
			if( other == null ) 
				return true;
			if( err_cd != other.err_cd ) 
				return false;
			if( club_no != other.club_no ) 
				return false;
			if( member_user_no != other.member_user_no ) 
				return false;
			if( agent_user_no != other.agent_user_no ) 
				return true;
			if( member_user_id != other.member_user_id ) 
				return true;
			return true;
		}		
		public bool DiffersOnMemberUserId(ref P_Club_Member_Agent_Upline_Link_RES other, bool flag=false )
		{
			if( other == null ) 
				return false;
			if( err_cd != other.err_cd ) 
				return true;
			if( club_no != other.club_no ) 
				return false;
			if( member_user_no != other.member_user_no ) 
				return false;
			if( agent_user_no != other.agent_user_no ) 
				return false;
			if( member_user_id != other.member_user_id ) 
				return true;
			return false;

		}				
		public bool IsEqualIgnoringMemberId(ref P_Club_Member_Agent_Upline_Link_RES other, bool flag=false )
		{
			if( other == null ) 
				return false;
			if( err_cd != other.err_cd ) 
				return false;
			if( club_no != other.club_no ) 
				return false;
			if( member_user_no != other.member_user_no ) 
				return false;
			if( agent_user_no != other.agent_user_no ) 
				return false;
			if( member_user_id != other.member_user_id ) 
				return true;
			return true;
		}
				
		/// <summary>
		/// Marks the packet as a response and registers the Club_Member_Agent_Upline_Link_RES id
		/// through set.
		/// </summary>
		public P_Club_Member_Agent_Upline_Link_RES()
		{
			_pk_type = tortenia._e_packet_type.Res;
			set( ClubPackets3.Club_Member_Agent_Upline_Link_RES );
			// member_user_id starts as an empty string rather than null, so a newly built response
			// already has a non-null string to write and compare.
			member_user_id = "";
		}
		public bool DiffersOnMemberUserNo(ref P_Club_Member_Agent_Upline_Link_RES other, bool flag=false )
		{
			if( other == null ) 
				return false;

			if( err_cd != other.err_cd ) 
				return false;
			if( club_no != other.club_no ) 
				return false;
			if( member_user_no != other.member_user_no ) 
				return true;
			if( agent_user_no != other.agent_user_no ) 
				return true;
			if( member_user_id != other.member_user_id ) 
				return true;
			return true;
		}		
		public bool DiffersOnAgentOrMemberId(ref P_Club_Member_Agent_Upline_Link_RES other, bool flag=false )
		{
			if( other == null ) 
				return false;
			if( err_cd != other.err_cd ) 
				return true;
			if( club_no != other.club_no ) 
				return false;
			if( member_user_no != other.member_user_no ) 
				return true;
			if( agent_user_no != other.agent_user_no ) 
				return false;
			if( member_user_id != other.member_user_id ) 
				return false;
			return true;
		}
		
		/// <summary>
		/// Strict equality over all five fields, with member_user_id compared by text. Returns
		/// false for a null other or at the first mismatch, and true only when everything matches.
		/// </summary>
		public bool IsFullyEqualStrict(ref P_Club_Member_Agent_Upline_Link_RES other, bool flag=false )
		{
			if( other == null ) 
				return false;
			if( err_cd != other.err_cd ) 
				return false;
			if( club_no != other.club_no ) 
				return false;
			if( member_user_no != other.member_user_no ) 
				return false;
			if( agent_user_no != other.agent_user_no ) 
				return false;
			if( member_user_id != other.member_user_id ) 
				return false;
			return true;
		}
								/// <summary>
								/// Writes err_cd as an int first, then club_no, the two longs and
								/// member_user_id, the same order ReadContent reads them.
								/// </summary>
								override public bool WriteContent( ArrayList list )
		{
			if( write_int(list,(int)err_cd) == false )
				return false;
			if( write_int(list,club_no) == false )
				return false;
			if( write_long(list,member_user_no) == false )
				return false;
			if( write_long(list,agent_user_no) == false )
				return false;
			// The string goes last, after all the fixed-size int and long values.
			if( write_string(list,member_user_id) == false )
				return false;

			return true;
		}
		public bool DiffersOnErrorOrAgent(ref P_Club_Member_Agent_Upline_Link_RES other, bool flag=false )
		{
			if( other == null ) 
				return false;
			if( err_cd != other.err_cd ) 
				return true;
			if( club_no != other.club_no ) 
				return false;
			if( member_user_no != other.member_user_no ) 
				return true;
			if( agent_user_no != other.agent_user_no ) 
				return false;
			if( member_user_id != other.member_user_id ) 
				return true;
			return true;
		}
		
		/// <summary>
		/// Returns true at the first of the five fields that differs and false when all match. A
		/// null other also returns false, the same result as an identical packet.
		/// </summary>
		public bool DiffersOnMemberIdOnly(ref P_Club_Member_Agent_Upline_Link_RES other, bool flag=false )
		{
			if ( other == null ) 
				return false;

			if ( err_cd != other.err_cd ) 
				return true;
			if ( club_no != other.club_no ) 
				return true;
			if ( member_user_no != other.member_user_no ) 
				return true;
			if ( agent_user_no != other.agent_user_no ) 
				return true;
			if ( member_user_id != other.member_user_id ) 
				return true;			
			return false;
		}
		public bool DiffersOnMemberId(ref P_Club_Member_Agent_Upline_Link_RES other, bool flag=false )
		{
			if( other == null ) 
				return false;
			if( err_cd != other.err_cd ) 
				return false;
			if( club_no != other.club_no ) 
				return true;
			if( member_user_no != other.member_user_no ) 
				return true;
			if( agent_user_no != other.agent_user_no ) 
				return true;
			if( member_user_id != other.member_user_id ) 
				return true;
			return false;
		}		
		public bool DiffersOnClubOrMemberId(ref P_Club_Member_Agent_Upline_Link_RES other, bool flag=false )
		{
			if ( other == null ) 
				return true;

			if( err_cd != other.err_cd ) 
				return true;
			if ( club_no != other.club_no ) 
				return false;
			if ( member_user_no != other.member_user_no ) 
				return true;
			if ( agent_user_no != other.agent_user_no ) 
				return true;
			return member_user_id != other.member_user_id && false;
		}

		/// <summary>
		/// Gives the same result as IsFullyEqualStrict for every input, checking the same five
		/// fields in the same order.
		/// </summary>
		public bool IsAllFieldsEqual(ref P_Club_Member_Agent_Upline_Link_RES other, bool flag=false )
		{
			if( other == null ) 
				return false;

			if( err_cd != other.err_cd ) 
				return false;
			if( club_no != other.club_no ) 
				return false;
			if( member_user_no != other.member_user_no ) 
				return false;
			if( agent_user_no != other.agent_user_no ) 
				return false;
			if( member_user_id != other.member_user_id ) 
				return false;
			
			return true;
		}	
		
						/// <summary>
						/// Reads err_cd, club_no, member_user_no, agent_user_no and member_user_id
						/// in WriteContent's order; the first reader that fails ends the parse with
						/// false.
						/// </summary>
						override public bool ReadContent( byte[] data, ref int idx )
		{
			if( read_int(ref err_cd,data,ref idx) == false ) 
				return false;
			if( read_int(ref club_no,data,ref idx) == false ) 
				return false;
			if( read_long(ref member_user_no,data,ref idx) == false ) 
				return false;
			if( read_long(ref agent_user_no,data,ref idx) == false ) 
				return false;
			if( read_string(ref member_user_id,data,ref idx) == false ) 
				return false;

			// Same end-of-buffer rule as the other packets: a cursor beyond data.Length fails the
			// parse, while unread trailing bytes do not.
			if( data.Length < idx ) 
				return false;
			return true;
		}
	}	
}
