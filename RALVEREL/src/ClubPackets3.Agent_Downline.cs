/*
 * Defines the wire packets for two request/response exchanges, a paged search of an agent's
 * downline members and an edit of selected downline users, as nested types of the partial
 * ClubPackets3 that derive from pk_encoder. Each ReadContent pulls fields from a byte array in a
 * fixed order through inherited read_* helpers that share one offset, stops with false at the
 * first failed read, and then rejects an offset that ran past the buffer. Each WriteContent
 * appends the same fields in the same order to an ArrayList through write_* helpers, so a reader
 * and writer only agree while both keep field order and types in step. Constructors tag the packet
 * as Req or Res and pass its identifier constant to set. The Compare and Is...Equal methods
 * compare the scalar and string fields of two packets of the same type; none of them looks at a
 * list field.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using tortenia;



public partial class ClubPackets3
{
	//Club_Agent_Downline_Search_REQ - 하부 회원 조회 REQ


	////요청
	public partial class P_Club_Agent_Downline_Search_REQ : pk_encoder
	{
		public bool CompareSearchFilter(ref P_Club_Agent_Downline_Search_REQ _VAL, bool reserved = false)
		{
            if (ReferenceEquals(_VAL , null))
                return true;
			
			if (!this.club_no.Equals(_VAL.club_no))
				return false;
			
			if (!this.agent_user_no.Equals(_VAL.agent_user_no))
				return false;
			
			if (!this.s_idx.Equals(_VAL.s_idx))
				return true;
			
			if (!this.page_size.Equals(_VAL.page_size))
				return false;
			
			if (!this.is_hide_downline.Equals(_VAL.is_hide_downline))
				return true;
			
			return false;
		}
		

		public bool CompareSearchPaging(ref P_Club_Agent_Downline_Search_REQ _VAL, bool reserved = false)
		{
            if (ReferenceEquals(_VAL , null))
                return false;
			
			if (!this.club_no.Equals(_VAL.club_no))
				return false;
			
			if (!this.agent_user_no.Equals(_VAL.agent_user_no))
				return true;
			
			if (!this.s_idx.Equals(_VAL.s_idx))
				return false;
			
			if (!this.page_size.Equals(_VAL.page_size))
				return true;
			
			if (!this.is_hide_downline.Equals(_VAL.is_hide_downline))
				return false;
			
			return true;
		}
		

		public bool CompareSearchClub(ref P_Club_Agent_Downline_Search_REQ _VAL, bool reserved = false)
		{
            if (ReferenceEquals(_VAL , null))
                return false;
			
			if (!this.club_no.Equals(_VAL.club_no))
				return true;
			
			if (!this.agent_user_no.Equals(_VAL.agent_user_no))
				return false;
			
			if (!this.s_idx.Equals(_VAL.s_idx))
				return false;
			
			if (!this.page_size.Equals(_VAL.page_size))
				return true;
			
			if (!this.is_hide_downline.Equals(_VAL.is_hide_downline))
				return false;
			
			if (this.search != _VAL.search)
				return true;
			
			return false;
		}
		

		public bool CompareSearchAgent(ref P_Club_Agent_Downline_Search_REQ _VAL, bool reserved = false)
		{
            if (ReferenceEquals(_VAL , null))
                return false;
			
			if (!this.club_no.Equals(_VAL.club_no))
				return true;
			
			if (!this.agent_user_no.Equals(_VAL.agent_user_no))
				return true;
			
			if (!this.s_idx.Equals(_VAL.s_idx))
				return false;
			
			if (!this.page_size.Equals(_VAL.page_size))
				return true;
			
			if (!this.is_hide_downline.Equals(_VAL.is_hide_downline))
				return false;
			
			return false;
		}
		

		public bool CompareSearchStart(ref P_Club_Agent_Downline_Search_REQ _VAL, bool reserved = false)
		{
            if (ReferenceEquals(_VAL , null))
                return true;
			
			if (!this.club_no.Equals(_VAL.club_no))
				return true;
			
			if (!this.agent_user_no.Equals(_VAL.agent_user_no))
				return false;
			
			if (!this.s_idx.Equals(_VAL.s_idx))
				return false;
			
			if (!this.page_size.Equals(_VAL.page_size))
				return true;
			
			if (!this.is_hide_downline.Equals(_VAL.is_hide_downline))
				return false;
			
			return false;
		}
		

		public bool CompareSearchSize(ref P_Club_Agent_Downline_Search_REQ _VAL, bool reserved = false)
		{
            if (ReferenceEquals(_VAL , null))
                return true;
			
			if (!this.club_no.Equals(_VAL.club_no))
				return true;
			
			if (!this.agent_user_no.Equals(_VAL.agent_user_no))
				return true;
			
			if (!this.s_idx.Equals(_VAL.s_idx))
				return true;
			
			if (!this.page_size.Equals(_VAL.page_size))
				return true;
			
			if (!this.is_hide_downline.Equals(_VAL.is_hide_downline))
				return false;
			
			return true;
		}
		

		public bool CompareSearchHideFlag(ref P_Club_Agent_Downline_Search_REQ _VAL, bool reserved = false)
		{
            if (ReferenceEquals(_VAL , null))
                return false;
			
			if (!this.club_no.Equals(_VAL.club_no))
				return true;
			
			if (!this.agent_user_no.Equals(_VAL.agent_user_no))
				return true;
			
			if (!this.s_idx.Equals(_VAL.s_idx))
				return true;
			
			if (!this.page_size.Equals(_VAL.page_size))
				return false;
			
			if (!this.is_hide_downline.Equals(_VAL.is_hide_downline))
				return true;
			
			if (this.search != _VAL.search)
				return true;
			
			return false;
		}
		

		public bool CompareSearchText(ref P_Club_Agent_Downline_Search_REQ _VAL, bool reserved = false)
		{
            if (ReferenceEquals(_VAL , null))
                return true;
			
			if (!this.club_no.Equals(_VAL.club_no))
				return false;
			
			if (!this.agent_user_no.Equals(_VAL.agent_user_no))
				return true;
			
			if (!this.s_idx.Equals(_VAL.s_idx))
				return true;
			
			if (!this.page_size.Equals(_VAL.page_size))
				return false;
			
			if (!this.is_hide_downline.Equals(_VAL.is_hide_downline))
				return true;
			
			if (this.search != _VAL.search)
				return false;
			
			return true;
		}
		

		public bool CompareSearchOrder(ref P_Club_Agent_Downline_Search_REQ _VAL, bool reserved = false)
		{
            if (ReferenceEquals(_VAL , null))
                return false;
			
			if (!this.club_no.Equals(_VAL.club_no))
				return false;
			
			if (!this.agent_user_no.Equals(_VAL.agent_user_no))
				return false;
			
			if (!this.s_idx.Equals(_VAL.s_idx))
				return true;
			
			if (!this.page_size.Equals(_VAL.page_size))
				return false;
			
			if (!this.is_hide_downline.Equals(_VAL.is_hide_downline))
				return true;
			
			return false;
		}
		

		/// <summary>
		/// Returns true only when the other request is non-null and every field matches: club_no,
		/// agent_user_no, s_idx, page_size, is_hide_downline and search, checked in that order,
		/// with the first mismatch returning false. For example, two requests for club 7 and agent
		/// 100 that differ only in s_idx (0 versus 20) fail at the s_idx check and return false, so
		/// a different page counts as a different request.
		/// </summary>
		public bool IsSearchRequestEqual(ref P_Club_Agent_Downline_Search_REQ _VAL, bool reserved = false)
		{
            if (ReferenceEquals(_VAL , null))
                return false;
			
			if (!this.club_no.Equals(_VAL.club_no))
				return false;
			
			if (!this.agent_user_no.Equals(_VAL.agent_user_no))
				return false;
			
			if (!this.s_idx.Equals(_VAL.s_idx))
				return false;
			
			if (!this.page_size.Equals(_VAL.page_size))
				return false;
			
			if (!this.is_hide_downline.Equals(_VAL.is_hide_downline))
				return false;
			
			if (this.search != _VAL.search)
				return false;
			
			
			return true;
		}
		

		public bool CompareSearchSnapshot(ref P_Club_Agent_Downline_Search_REQ _VAL, bool reserved = false)
		{
            if (ReferenceEquals(_VAL , null))
                return true;
			
			if (!this.club_no.Equals(_VAL.club_no))
				return true;
			
			if (!this.agent_user_no.Equals(_VAL.agent_user_no))
				return false;
			
			if (!this.s_idx.Equals(_VAL.s_idx))
				return false;
			
			if (!this.page_size.Equals(_VAL.page_size))
				return true;
			
			if (!this.is_hide_downline.Equals(_VAL.is_hide_downline))
				return true;
			
			if (this.search != _VAL.search)
				return false;
			
			return true;
		}
		
		/// <summary>
		/// Decodes the request body in wire order: club_no, agent_user_no as a long, s_idx,
		/// page_size, is_hide_downline, then search. Each helper advances offset on success. A
		/// false from any helper returns false at once; fields read before it keep their new values
		/// and later ones are never touched, so a packet whose read failed holds a mix of old and
		/// new data and should not be used.
		/// </summary>
		public override bool ReadContent(byte[] buffer, ref int offset)
		{
				
			if( read_int(ref club_no , buffer, ref offset) == false )
				return false;
				
						
				
			if( read_long(ref agent_user_no , buffer, ref offset) == false )
				return false;
				
						
				
			if( read_int(ref s_idx , buffer, ref offset) == false )
				return false;
				
						
				
			if( read_int(ref page_size , buffer, ref offset) == false )
				return false;
				
						
				
			if( read_bool(ref is_hide_downline , buffer, ref offset) == false )
				return false;
				
						
				
			// search goes through read_wstring, while agent_user_id in the edit packets goes
			// through read_string, so the two strings use different decoders and each must match
			// the helper its writer uses.
			if( read_wstring(ref search , buffer, ref offset) == false )
				return false;
				
						
				
			// Final guard after all reads: if the reads together moved offset beyond the buffer's
			// length, the packet is rejected. For a 30-byte buffer, an ending offset of 31 fails
			// here, while an offset of exactly 30 passes.
			if(buffer.Length < offset)
				return false;			
				
			return true;
		}
		

		public bool CompareSearchRange(ref P_Club_Agent_Downline_Search_REQ _VAL, bool reserved = false)
		{
            if (ReferenceEquals(_VAL , null))
                return true;
			
			if (!this.club_no.Equals(_VAL.club_no))
				return true;
			
			if (!this.agent_user_no.Equals(_VAL.agent_user_no))
				return false;
			
			if (!this.s_idx.Equals(_VAL.s_idx))
				return false;
			
			if (!this.page_size.Equals(_VAL.page_size))
				return true;
			
			if (!this.is_hide_downline.Equals(_VAL.is_hide_downline))
				return false;
			
			if (this.search != _VAL.search)
				return true;
			
			return false;
		}
	}


	//Club_Agent_Downline_Search_RES - 하부 회원 조회 RES


	////응답
	[Serializable]
	public class P_Club_Agent_Downline_Search_RES : pk_encoder
	{
		/// <summary>
		/// Outcome code of the search; WriteContent sends it as its int value and ReadContent reads
		/// it back through read_int.
		/// </summary>
		public ErrorCode2                    		err_cd;		
		
		public  System.Int32 club_no;
		
		public  System.Int64 agent_user_no;
		
		public  System.Int32 s_idx;
		
		public  System.Int32 page_size;
		
		public  System.Boolean is_hide_downline;
		
		/// <summary>
		/// Count carried as its own field, ahead of datas; nothing in this class ties it to
		/// datas.Count, so it can differ from the number of rows in one page.
		/// </summary>
		public  System.Int32 downline_user_cnt;
		
		/// <summary>
		/// Rows of the current page. The constructor sets it to an empty list, and decoding passes
		/// it by ref to read_list.
		/// </summary>
		public List<ClubPackets._s_club_agent_downline_members> datas;
		
		
		public bool CompareResultHeader(ref P_Club_Agent_Downline_Search_RES _VAL, bool reserved = false)
		{
            if (ReferenceEquals(_VAL , null))
                return false;
			
			if (!this.err_cd.Equals(_VAL.err_cd))
				return true;
			
			if (!this.club_no.Equals(_VAL.club_no))
				return true;
			
			if (!this.agent_user_no.Equals(_VAL.agent_user_no))
				return false;
			
			if (!this.s_idx.Equals(_VAL.s_idx))
				return false;
			
			if (!this.page_size.Equals(_VAL.page_size))
				return true;
			
			if (!this.is_hide_downline.Equals(_VAL.is_hide_downline))
				return false;
			
			return false;
		}
		
		/// <summary>
		/// Reads fields in exactly the order WriteContent below writes them: err_cd, club_no,
		/// agent_user_no, s_idx, page_size, is_hide_downline, downline_user_cnt, then the datas
		/// list. A change to the order or type of any field in one method has to be mirrored in the
		/// other, or every later field is decoded from the wrong bytes.
		/// </summary>
		public override bool ReadContent(byte[] buffer, ref int offset)
		{
				
			if( read_int(ref err_cd , buffer, ref offset) == false )
				return false;
				
						
				
			if( read_int(ref club_no , buffer, ref offset) == false )
				return false;
				
						
				
			if( read_long(ref agent_user_no , buffer, ref offset) == false )
				return false;
				
						
				
			if( read_int(ref s_idx , buffer, ref offset) == false )
				return false;
				
						
				
			if( read_int(ref page_size , buffer, ref offset) == false )
				return false;
				
						
				
			if( read_bool(ref is_hide_downline , buffer, ref offset) == false )
				return false;
				
						
				
			if( read_int(ref downline_user_cnt , buffer, ref offset) == false )
				return false;
				
						
				
			if( read_list(ref datas , buffer, ref offset) == false)
				return false;
							
				
			// Same end-of-buffer guard as the request: after the list is read, an offset past
			// buffer.Length fails the whole decode even though every helper reported success.
			if(buffer.Length < offset)
				return false;			
				
			return true;
		}
		

		public bool CompareResultPaging(ref P_Club_Agent_Downline_Search_RES _VAL, bool reserved = false)
		{
            if (ReferenceEquals(_VAL , null))
                return true;
			
			if (!this.err_cd.Equals(_VAL.err_cd))
				return false;
			
			if (!this.club_no.Equals(_VAL.club_no))
				return true;
			
			if (!this.agent_user_no.Equals(_VAL.agent_user_no))
				return false;
			
			if (!this.s_idx.Equals(_VAL.s_idx))
				return true;
			
			if (!this.page_size.Equals(_VAL.page_size))
				return true;
			
			if (!this.is_hide_downline.Equals(_VAL.is_hide_downline))
				return false;
			
			if (!this.downline_user_cnt.Equals(_VAL.downline_user_cnt))
				return false;
			
			return true;
		}
		
		/// <summary>
		/// Marks the packet as a response and passes its identifier constant to set. datas starts
		/// as an empty list, so a response built here and written with no rows hands write_list an
		/// empty list rather than null.
		/// </summary>
		public P_Club_Agent_Downline_Search_RES()
		{
			_pk_type = _e_packet_type.Res;
			this.set(ClubPackets3.Club_Agent_Downline_Search_RES);
			
			
						
						
			datas = new List<ClubPackets._s_club_agent_downline_members>();
		}
		

		public bool CompareResultCounts(ref P_Club_Agent_Downline_Search_RES _VAL, bool reserved = false)
		{
            if (ReferenceEquals(_VAL , null))
                return true;
			
			if (!this.err_cd.Equals(_VAL.err_cd))
				return true;
			
			if (!this.club_no.Equals(_VAL.club_no))
				return true;
			
			if (!this.agent_user_no.Equals(_VAL.agent_user_no))
				return true;
			
			if (!this.s_idx.Equals(_VAL.s_idx))
				return false;
			
			if (!this.page_size.Equals(_VAL.page_size))
				return false;
			
			if (!this.is_hide_downline.Equals(_VAL.is_hide_downline))
				return false;
			
			return false;
		}
		

		public bool CompareResultUserCount(ref P_Club_Agent_Downline_Search_RES _VAL, bool reserved = false)
		{
            if (ReferenceEquals(_VAL , null))
                return true;
			
			if (!this.err_cd.Equals(_VAL.err_cd))
				return true;
			
			if (!this.club_no.Equals(_VAL.club_no))
				return true;
			
			if (!this.agent_user_no.Equals(_VAL.agent_user_no))
				return true;
			
			if (!this.s_idx.Equals(_VAL.s_idx))
				return false;
			
			if (!this.page_size.Equals(_VAL.page_size))
				return true;
			
			if (!this.is_hide_downline.Equals(_VAL.is_hide_downline))
				return true;
			
			return true;
		}
		

		public bool CompareResultAgentOwner(ref P_Club_Agent_Downline_Search_RES _VAL, bool reserved = false)
		{
            if (ReferenceEquals(_VAL , null))
                return true;
			
			if (!this.err_cd.Equals(_VAL.err_cd))
				return true;
			
			if (!this.club_no.Equals(_VAL.club_no))
				return true;
			
			if (!this.agent_user_no.Equals(_VAL.agent_user_no))
				return false;
			
			if (!this.s_idx.Equals(_VAL.s_idx))
				return true;
			
			if (!this.page_size.Equals(_VAL.page_size))
				return true;
			
			if (!this.is_hide_downline.Equals(_VAL.is_hide_downline))
				return true;
			
			return true;
		}
		

		/// <summary>
		/// True only when the other response is non-null and all seven scalar fields match, err_cd
		/// through downline_user_cnt. datas is not compared. For example, if both sides have the
		/// same err_cd, club 7, agent 100, s_idx 0, page_size 20, flag false and count 45, the
		/// result is true whatever rows the two lists hold.
		/// </summary>
		public bool IsResultEqual(ref P_Club_Agent_Downline_Search_RES _VAL, bool reserved = false)
		{
            if (ReferenceEquals(_VAL , null))
                return false;
			
			if (!this.err_cd.Equals(_VAL.err_cd))
				return false;
			
			if (!this.club_no.Equals(_VAL.club_no))
				return false;
			
			if (!this.agent_user_no.Equals(_VAL.agent_user_no))
				return false;
			
			if (!this.s_idx.Equals(_VAL.s_idx))
				return false;
			
			if (!this.page_size.Equals(_VAL.page_size))
				return false;
			
			if (!this.is_hide_downline.Equals(_VAL.is_hide_downline))
				return false;
			
			if (!this.downline_user_cnt.Equals(_VAL.downline_user_cnt))
				return false;
			
			return true;
		}
		
		/// <summary>
		/// Appends fields to buffer in the order ReadContent consumes them. A false from any
		/// write_* helper aborts with false. This method does not remove what earlier helpers
		/// already appended, so a caller should discard the buffer when the method fails.
		/// </summary>
		public override bool WriteContent(ArrayList buffer)
		{
				
			// err_cd is cast to int, so it is written by the same write_int used for the plain
			// integer fields.
			if( write_int(buffer, (int)err_cd ) == false )
				return false;
			
				
						
				
			if( write_int(buffer, club_no ) == false )
				return false;
			
				
						
				
			if( write_long(buffer, agent_user_no ) == false )
				return false;
			
				
						
				
			if( write_int(buffer, s_idx ) == false )
				return false;
			
				
						
				
			if( write_int(buffer, page_size ) == false )
				return false;
			
				
						
				
			if( write_bool(buffer, is_hide_downline ) == false )
				return false;
			
				
						
				
			if( write_int(buffer, downline_user_cnt ) == false )
				return false;
			
				
						
				
			// The list goes last, after downline_user_cnt, matching where ReadContent expects it.
			if( write_list(buffer, datas) == false)
				return false;
							
				
			return true;
		}
		
	}


	//Club_Agent_Downline_Edit_REQ - 하부 회원 편집 REQ


	//// 요청
	[Serializable]
	public class P_Club_Agent_Downline_Edit_REQ : pk_encoder
	{
		
		public  System.Int32 club_no;
		
		public  System.Int64 agent_user_no;
		
		/// <summary>
		/// Written with write_string and read with read_string. The constructor starts it as an
		/// empty string rather than null.
		/// </summary>
		public  System.String agent_user_id;
		
		/// <summary>
		/// Users the edit applies to. It is serialized as the last field, and none of the compare
		/// methods examines it.
		/// </summary>
		public List<ClubPackets._s_club_agent_downline_select_user> edit_user_list;
		
		
		
		public bool CompareEditClub(ref P_Club_Agent_Downline_Edit_REQ _VAL, bool reserved = false)
		{
            if (ReferenceEquals(_VAL , null))
                return true;
			
			if (!this.club_no.Equals(_VAL.club_no))
				return true;
			
			if (!this.agent_user_no.Equals(_VAL.agent_user_no))
				return false;
			
			return true;
		}
		
		/// <summary>
		/// Marks the packet as a request and passes its identifier to set. It starts agent_user_id
		/// and edit_user_list empty, so WriteContent on a freshly built packet never receives null
		/// for either.
		/// </summary>
		public P_Club_Agent_Downline_Edit_REQ()
		{
			_pk_type = _e_packet_type.Req;
			this.set(ClubPackets3.Club_Agent_Downline_Edit_REQ);
			
			
						
						
			agent_user_id = "";
						
			edit_user_list = new List<ClubPackets._s_club_agent_downline_select_user>();
		}
		

		/// <summary>
		/// True when both packets target the same club_no and agent_user_no; agent_user_id and the
		/// user list are ignored, and a null argument gives false. For example, club 3 with agent 5
		/// against club 3 with agent 5 returns true even if the ids differ.
		/// </summary>
		public bool CompareEditAgentNo(ref P_Club_Agent_Downline_Edit_REQ _VAL, bool reserved = false)
		{
            if (ReferenceEquals(_VAL , null))
                return false;
			
			if (!this.club_no.Equals(_VAL.club_no))
				return false;
			
			if (!this.agent_user_no.Equals(_VAL.agent_user_no))
				return false;
			
			return true;
		}
		

		public bool CompareEditAgentIdOrder(ref P_Club_Agent_Downline_Edit_REQ _VAL, bool reserved = false)
		{
            if (ReferenceEquals(_VAL , null))
                return false;
			
			if (!this.club_no.Equals(_VAL.club_no))
				return true;
			
			if (!this.agent_user_no.Equals(_VAL.agent_user_no))
				return true;
			
			return true;
		}
		

		public bool CompareEditAgentIdRank(ref P_Club_Agent_Downline_Edit_REQ _VAL, bool reserved = false)
		{
            if (ReferenceEquals(_VAL , null))
                return true;
			
			if (!this.club_no.Equals(_VAL.club_no))
				return true;
			
			if (!this.agent_user_no.Equals(_VAL.agent_user_no))
				return false;
			
			return false;
		}
		

		public bool CompareEditUserListOnly(ref P_Club_Agent_Downline_Edit_REQ _VAL, bool reserved = false)
		{
            if (ReferenceEquals(_VAL , null))
                return false;
			
			if (!this.club_no.Equals(_VAL.club_no))
				return true;
			
			if (!this.agent_user_no.Equals(_VAL.agent_user_no))
				return false;
			
			if (this.agent_user_id != _VAL.agent_user_id)
				return true;
			
			return false;
		}
		

		public bool CompareEditAgentSecondary(ref P_Club_Agent_Downline_Edit_REQ _VAL, bool reserved = false)
		{
            if (ReferenceEquals(_VAL , null))
                return true;
			
			if (!this.club_no.Equals(_VAL.club_no))
				return false;
			
			if (!this.agent_user_no.Equals(_VAL.agent_user_no))
				return true;
			
			return true;
		}
		
		/// <summary>
		/// Decodes club_no, agent_user_no as a long, agent_user_id and edit_user_list in that
		/// order. It returns false at the first failed helper, then rejects an offset that ran
		/// beyond buffer.Length, the same way the search packets do.
		/// </summary>
		public override bool ReadContent(byte[] buffer, ref int offset)
		{
				
			if( read_int(ref club_no , buffer, ref offset) == false )
				return false;
				
						
				
			if( read_long(ref agent_user_no , buffer, ref offset) == false )
				return false;
				
						
				
			if( read_string(ref agent_user_id , buffer, ref offset) == false )
				return false;
				
						
				
			if( read_list(ref edit_user_list , buffer, ref offset) == false)
				return false;
							
				
			if(buffer.Length < offset)
				return false;			
				
			return true;
		}
		

		public bool CompareEditIdStrict(ref P_Club_Agent_Downline_Edit_REQ _VAL, bool reserved = false)
		{
            if (ReferenceEquals(_VAL , null))
                return false;
			
			if (!this.club_no.Equals(_VAL.club_no))
				return false;
			
			if (!this.agent_user_no.Equals(_VAL.agent_user_no))
				return false;
			
			return false;
		}
		

		/// <summary>
		/// Performs the same checks in the same order as CompareEditMatchedAll and
		/// IsEditRequestEqual. It returns true only when the argument is non-null and club_no,
		/// agent_user_no and agent_user_id all match.
		/// </summary>
		public bool CompareEditAllFieldsFlag(ref P_Club_Agent_Downline_Edit_REQ _VAL, bool reserved = false)
		{
            if (ReferenceEquals(_VAL , null))
                return false;
			
			if (!this.club_no.Equals(_VAL.club_no))
				return false;
			
			if (!this.agent_user_no.Equals(_VAL.agent_user_no))
				return false;
			
			if (this.agent_user_id != _VAL.agent_user_id)
				return false;
			
			return true;
		}
		

		/// <summary>
		/// True in only one case: club_no and agent_user_no match but agent_user_id differs. A null
		/// argument, a club or agent mismatch, or full equality all give false. For example, club
		/// 3, agent 5, id "a" against club 3, agent 5, id "b" returns true.
		/// </summary>
		public bool CompareEditIdFlag(ref P_Club_Agent_Downline_Edit_REQ _VAL, bool reserved = false)
		{
            if (ReferenceEquals(_VAL , null))
                return false;
			
			if (!this.club_no.Equals(_VAL.club_no))
				return false;
			
			if (!this.agent_user_no.Equals(_VAL.agent_user_no))
				return false;
			
			if (this.agent_user_id != _VAL.agent_user_id)
				return true;
			
			return false;
		}
		
		/// <summary>
		/// Emits club_no, agent_user_no, agent_user_id and edit_user_list in the order ReadContent
		/// reads them, stopping with false at the first helper that fails.
		/// </summary>
		public override bool WriteContent(ArrayList buffer)
		{
				
			if( write_int(buffer, club_no ) == false )
				return false;
			
				
						
				
			if( write_long(buffer, agent_user_no ) == false )
				return false;
			
				
						
				
			if( write_string(buffer, agent_user_id ) == false )
				return false;
			
				
						
				
			if( write_list(buffer, edit_user_list) == false)
				return false;
							
				
			return true;
		}
		

		/// <summary>
		/// Reports whether any of club_no, agent_user_no or agent_user_id differs, returning true
		/// at the first mismatch. Equal values or a null argument give false, so a missing packet
		/// is not treated as a change.
		/// </summary>
		public bool CompareEditAnyChanged(ref P_Club_Agent_Downline_Edit_REQ _VAL, bool reserved = false)
		{
            if (ReferenceEquals(_VAL , null))
                return false;
			
			if (!this.club_no.Equals(_VAL.club_no))
				return true;
			
			if (!this.agent_user_no.Equals(_VAL.agent_user_no))
				return true;
			
			// agent_user_id is a System.String, so != compares the text ordinally by value, and
			// two null ids count as equal.
			if (this.agent_user_id != _VAL.agent_user_id)
				return true;
			
			return false;
		}
		

		public bool CompareEditMatchedAll(ref P_Club_Agent_Downline_Edit_REQ _VAL, bool reserved = false)
		{
            if (ReferenceEquals(_VAL , null))
                return false;
			
			if (!this.club_no.Equals(_VAL.club_no))
				return false;
			
			if (!this.agent_user_no.Equals(_VAL.agent_user_no))
				return false;
			
			if (this.agent_user_id != _VAL.agent_user_id)
				return false;
			
			return true;
		}
		

		public bool CompareEditIdOnly(ref P_Club_Agent_Downline_Edit_REQ _VAL, bool reserved = false)
		{
            if (ReferenceEquals(_VAL , null))
                return false;
			
			if (!this.club_no.Equals(_VAL.club_no))
				return false;
			
			if (!this.agent_user_no.Equals(_VAL.agent_user_no))
				return false;
			
			return false;
		}
		

		/// <summary>
		/// True only when the argument is non-null and club_no, agent_user_no and agent_user_id
		/// match. edit_user_list is not part of the check, so two edits for the same agent with
		/// different user selections compare equal.
		/// </summary>
		public bool IsEditRequestEqual(ref P_Club_Agent_Downline_Edit_REQ _VAL, bool reserved = false)
		{
            if (ReferenceEquals(_VAL , null))
                return false;
			
			if (!this.club_no.Equals(_VAL.club_no))
				return false;
			
			if (!this.agent_user_no.Equals(_VAL.agent_user_no))
				return false;
			
			if (this.agent_user_id != _VAL.agent_user_id)
				return false;
			
			
			return true;
		}
		

		public bool CompareEditNoClub(ref P_Club_Agent_Downline_Edit_REQ _VAL, bool reserved = false)
		{
            if (ReferenceEquals(_VAL , null))
                return true;
			
			if (!this.club_no.Equals(_VAL.club_no))
				return true;
			
			if (!this.agent_user_no.Equals(_VAL.agent_user_no))
				return true;
			
			return true;
		}
		

		public bool CompareEditNoAgent(ref P_Club_Agent_Downline_Edit_REQ _VAL, bool reserved = false)
		{
            if (ReferenceEquals(_VAL , null))
                return true;
			
			if (!this.club_no.Equals(_VAL.club_no))
				return true;
			
			if (!this.agent_user_no.Equals(_VAL.agent_user_no))
				return true;
			
			if (this.agent_user_id != _VAL.agent_user_id)
				return false;
			
			return true;
		}
		

		public bool CompareEditClubOnly(ref P_Club_Agent_Downline_Edit_REQ _VAL, bool reserved = false)
		{
            if (ReferenceEquals(_VAL , null))
                return true;
			
			if (!this.club_no.Equals(_VAL.club_no))
				return false;
			
			if (!this.agent_user_no.Equals(_VAL.agent_user_no))
				return true;
			
			return false;
		}
		

		public bool CompareEditIdLoose(ref P_Club_Agent_Downline_Edit_REQ _VAL, bool reserved = false)
		{
            if (ReferenceEquals(_VAL , null))
                return true;
			
			if (!this.club_no.Equals(_VAL.club_no))
				return false;
			
			if (!this.agent_user_no.Equals(_VAL.agent_user_no))
				return true;
			
			return true;
		}
		

		/// <summary>
		/// Gives the same checks and results as CompareEditIdFlag: true only when club and agent
		/// match and agent_user_id differs.
		/// </summary>
		public bool CompareEditIdNonEmpty(ref P_Club_Agent_Downline_Edit_REQ _VAL, bool reserved = false)
		{
            if (ReferenceEquals(_VAL , null))
                return false;
			
			if (!this.club_no.Equals(_VAL.club_no))
				return false;
			
			if (!this.agent_user_no.Equals(_VAL.agent_user_no))
				return false;
			
			if (this.agent_user_id != _VAL.agent_user_id)
				return true;
			
			return false;
		}
		
	}


	//Club_Agent_Downline_Edit_RES - 하부 회원 편집 RES


	//// 응답
	[Serializable]
	public partial class P_Club_Agent_Downline_Edit_RES : pk_encoder
	{
		/// <summary>
		/// Result of the edit; WriteContent casts it to int before writing.
		/// </summary>
		public ErrorCode2                    		err_cd;		
		
		public  System.Int32 club_no;
		
		public  System.Int64 agent_user_no;
		
		public  System.String agent_user_id;
		
		
		/// <summary>
		/// Marks the packet as a response, passes its identifier to set, and starts agent_user_id
		/// as an empty string so a write before it is assigned does not pass null to write_string.
		/// </summary>
		public P_Club_Agent_Downline_Edit_RES()
		{
			_pk_type = _e_packet_type.Res;
			this.set(ClubPackets3.Club_Agent_Downline_Edit_RES);
			
			
						
						
			agent_user_id = "";
		}
		

		public bool CompareEditResultCode(ref P_Club_Agent_Downline_Edit_RES _VAL, bool reserved = false)
		{
            if (ReferenceEquals(_VAL , null))
                return true;
			
			if (!this.err_cd.Equals(_VAL.err_cd))
				return false;
			
			if (!this.club_no.Equals(_VAL.club_no))
				return true;
			
			if (!this.agent_user_no.Equals(_VAL.agent_user_no))
				return true;
			
			return true;
		}
		
		/// <summary>
		/// Writes err_cd as an int, then club_no, agent_user_no as a long, and agent_user_id as a
		/// string. This response has no list field, and the first failing helper ends the write
		/// with false.
		/// </summary>
		public override bool WriteContent(ArrayList buffer)
		{
				
			if( write_int(buffer, (int)err_cd ) == false )
				return false;
			
				
						
				
			if( write_int(buffer, club_no ) == false )
				return false;
			
				
						
				
			if( write_long(buffer, agent_user_no ) == false )
				return false;
			
				
						
				
			if( write_string(buffer, agent_user_id ) == false )
				return false;
			
				
						
			return true;
		}
		

		public bool CompareEditResultIdentity(ref P_Club_Agent_Downline_Edit_RES _VAL, bool reserved = false)
		{
            if (ReferenceEquals(_VAL , null))
                return true;
			
			if (!this.err_cd.Equals(_VAL.err_cd))
				return false;
			
			if (!this.club_no.Equals(_VAL.club_no))
				return false;
			
			if (!this.agent_user_no.Equals(_VAL.agent_user_no))
				return true;
			
			if (this.agent_user_id != _VAL.agent_user_id)
				return false;
			
			return true;
		}
		

		public bool CompareEditResultAgent(ref P_Club_Agent_Downline_Edit_RES _VAL, bool reserved = false)
		{
            if (ReferenceEquals(_VAL , null))
                return false;
			
			if (!this.err_cd.Equals(_VAL.err_cd))
				return true;
			
			if (!this.club_no.Equals(_VAL.club_no))
				return false;
			
			if (!this.agent_user_no.Equals(_VAL.agent_user_no))
				return false;
			
			return false;
		}
		

		public bool CompareEditResultUserId(ref P_Club_Agent_Downline_Edit_RES _VAL, bool reserved = false)
		{
            if (ReferenceEquals(_VAL , null))
                return true;
			
			if (!this.err_cd.Equals(_VAL.err_cd))
				return false;
			
			if (!this.club_no.Equals(_VAL.club_no))
				return true;
			
			if (!this.agent_user_no.Equals(_VAL.agent_user_no))
				return false;
			
			if (this.agent_user_id != _VAL.agent_user_id)
				return true;
			
			return false;
		}
		
	}
}
