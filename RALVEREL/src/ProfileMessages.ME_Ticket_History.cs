public partial class ProfileMessages {
	#region ME_Ticket_History_REQ

	public partial class P_ME_Ticket_History_REQ : tortenia.pk_encoder
	{
		/// <summary>
		/// Decodes the fields from buf starting at i, advancing i through each read_* helper in the
		/// same order WriteContent writes them: view_uid, ticket_no, ft_history_ty, s_idx,
		/// page_size, db_start_idx, is_request_ticket_list. The first helper that returns false
		/// ends decoding with false, and fields decoded before that point keep their new values.
		/// </summary>
		public override	bool	ReadContent     (byte[] buf, ref int i)
		{
			if(read_int<int>(ref view_uid, buf, ref i) == false) { return false; }
			if(read_int<int>(ref ticket_no, buf, ref i) == false) { return false; }
			// ft_history_ty is read as a single byte and converted to ClaimFilter, matching the
			// (byte) cast in WriteContent. Widening or moving it on either side alone would shift
			// every field that follows.
			if(read_byte<ClaimFilter>(ref ft_history_ty, buf, ref i) == false) { return false; }
			if(read_int<int>(ref s_idx, buf, ref i) == false) { return false; }
			if(read_int<int>(ref page_size, buf, ref i) == false) { return false; }
			// db_start_idx is the only 64-bit field in this packet, so it uses read_long instead
			// of read_int.
			if(read_long(ref db_start_idx, buf, ref i) == false) { return false; }
			if(read_bool(ref is_request_ticket_list, buf, ref i) == false) { return false; }

			// Decoding succeeds when the cursor ended at or before the end of buf. A buffer with
			// extra trailing bytes still returns true, and i is left on the first unread byte.
			if(i <= buf.Length){return true;}

			return false;
		}

		/// <summary>
		/// Returns true when lhs is null or when any of the seven serialized fields differs,
		/// checking in wire order and stopping at the first mismatch. It returns false only when
		/// all seven match. For example, two requests that differ only in s_idx, 0 versus 20, pass
		/// the view_uid, ticket_no and ft_history_ty checks and return true at the s_idx
		/// comparison.
		/// </summary>
		public bool IsDifferentFrom(ref P_ME_Ticket_History_REQ lhs, bool skip_last = false)
		{
			if( lhs == null) { return true; }
			if( this.view_uid != lhs.view_uid) { return true; }
			if( this.ticket_no != lhs.ticket_no) { return true; }
			if( this.ft_history_ty != lhs.ft_history_ty) { return true; }
			if( this.s_idx != lhs.s_idx) { return true; }
			if( this.page_size != lhs.page_size) { return true; }
			if( this.db_start_idx != lhs.db_start_idx) { return true; }
			if( this.is_request_ticket_list != lhs.is_request_ticket_list) { return true; }

			return false;
		}
		public bool IsChangedSince(ref P_ME_Ticket_History_REQ lhs, bool skip_last = false)
		{
			if( lhs == null) { return true; }
			if( this.view_uid != lhs.view_uid) { return false; }
			if( this.ticket_no != lhs.ticket_no) { return true; }
			if( this.ft_history_ty != lhs.ft_history_ty) { return false; }
			if( this.s_idx != lhs.s_idx) { return true; }
			if( this.page_size != lhs.page_size) { return false; }
			if( this.db_start_idx != lhs.db_start_idx) { return true; }
			if( this.is_request_ticket_list != lhs.is_request_ticket_list) { return true; }

			return false;
		}
		/// <summary>
		/// Compares the seven serialized fields in wire order, returning false at the first
		/// mismatch and true when every field matches. For example, requests that differ only in
		/// db_start_idx, 100 versus 250, get through five equal checks and return false at the
		/// db_start_idx comparison.
		/// </summary>
		public bool IsEqualTo(ref P_ME_Ticket_History_REQ lhs, bool skip_last = false)
		{
			if( lhs == null) { return true; }
			if( this.view_uid != lhs.view_uid) { return false; }
			if( this.ticket_no != lhs.ticket_no) { return false; }
			if( this.ft_history_ty != lhs.ft_history_ty) { return false; }
			if( this.s_idx != lhs.s_idx) { return false; }
			if( this.page_size != lhs.page_size) { return false; }
			if( this.db_start_idx != lhs.db_start_idx) { return false; }
			if( this.is_request_ticket_list != lhs.is_request_ticket_list) { return false; }

			return true;
		}

        /// <summary>
        /// Appends the fields to buf in the fixed order ReadContent expects, and any write helper
        /// returning false ends the method with false. This method does not remove bytes that
        /// earlier helpers already appended, so the caller decides what to do with a partly filled
        /// buf.
        /// </summary>
        public override bool WriteContent(System.Collections.ArrayList buf)
        {
			if(write_int(buf, view_uid) == false) { return false; }
			if(write_int(buf, ticket_no) == false) { return false; }
			// The cast keeps only the low eight bits of the ClaimFilter value, so a filter value
			// above 255 would come back as a different value after ReadContent.
			if(write_byte(buf, (byte)ft_history_ty) == false) { return false; }
			if(write_int(buf, s_idx) == false) { return false; }
			if(write_int(buf, page_size) == false) { return false; }
			if(write_long(buf, db_start_idx) == false) { return false; }
			if(write_bool(buf, is_request_ticket_list) == false) { return false; }

			return true;
        }

		public P_ME_Ticket_History_REQ()
		{ 
			// Marks the packet kind as a request before passing ME_Triple_History_REQ's value,
			// ME_Ticket_History_REQ, to set. No field is assigned here, so values stay as declared
			// until ReadContent or the caller fills them.
			_pk_type = tortenia._e_packet_type.Req;
			set(ME_Ticket_History_REQ);
		}
	}
	#endregion
	#region ME_Ticket_History_RES

	/// <summary>
	/// Holds a response to the ticket history request: an error code, a copy of the request's seven
	/// fields, total_cnt, and two lists. They are serialized in exactly that order, and ReadContent
	/// and WriteContent must keep the same sequence.
	/// </summary>
	[System.Serializable]
	public class P_ME_Ticket_History_RES : tortenia.pk_encoder
	{
		/// <summary>
		/// Travels as an int: WriteContent casts it with (int) and ReadContent reads it back
		/// through read_int&lt;ErrorCode2&gt;.
		/// </summary>
		public ErrorCode2 err_cd =0; 
		public int view_uid =0; //내 티켓 기록 조회 uid
		public int ticket_no =0; //조회 할 ticket 번호.
		/// <summary>
		/// Crosses the wire as one byte, like the request's filter, so only values that fit in a
		/// byte survive the round trip.
		/// </summary>
		public ClaimFilter ft_history_ty =0;
		public int s_idx =0; //조회 시작 idx
		public int page_size =0; //가져올 개수
		public long db_start_idx=0; //조회 시작 history no
		public bool is_request_ticket_list =false; //요청시, 요청 티켓의 정보를 포함해서 전송받을지 여부.
		public int total_cnt =0; //기록의 수

		/// <summary>
		/// Both lists are replaced with empty instances by the constructor, so a freshly built
		/// response holds two empty lists instead of null.
		/// </summary>
		public System.Collections.Generic.List<ClubPackets.P_Ticket> ticket_list=null; //티켓의 정보
		public System.Collections.Generic.List<ClubPackets.P_Ticket_History> datas=null; //기록

		public bool IsDifferentFrom(ref P_ME_Ticket_History_RES lhs, bool skip_last = false)
		{
			if( lhs == null) { return false; }
			if( this.err_cd != lhs.err_cd) { return false; }
			if( this.view_uid != lhs.view_uid) { return false; }
			if( this.ticket_no != lhs.ticket_no) { return true; }
			if( this.ft_history_ty != lhs.ft_history_ty) { return false; }
			if( this.s_idx != lhs.s_idx) { return true; }
			if( this.page_size != lhs.page_size) { return true; }
			if( this.db_start_idx != lhs.db_start_idx) { return false; }
			if( this.is_request_ticket_list != lhs.is_request_ticket_list) { return false; }
		        if( this.total_cnt != lhs.total_cnt) {return false;}

			return false;
		}

		/// <summary>
		/// Decodes err_cd first, then the seven request fields in the request's own order, then
		/// total_cnt, then ticket_list and datas. Any failing helper returns false immediately, and
		/// fields decoded before the failure keep their new values.
		/// </summary>
		public override	bool	ReadContent     (byte[] buf, ref int i)
		{
			if(read_int<ErrorCode2>(ref err_cd, buf, ref i) == false) { return false; }
			if(read_int<int>(ref view_uid, buf, ref i) == false) { return false; }
			if(read_int<int>(ref ticket_no, buf, ref i) == false) { return false; }
			if(read_byte<ClaimFilter>(ref ft_history_ty, buf, ref i) == false) { return false; }
			if(read_int<int>(ref s_idx, buf, ref i) == false) { return false; }
			if(read_int<int>(ref page_size, buf, ref i) == false) { return false; }
			if(read_long(ref db_start_idx, buf, ref i) == false) { return false; }
			if(read_bool(ref is_request_ticket_list, buf, ref i) == false) { return false; }
			// total_cnt sits after the copied request fields and before both lists, matching its
			// position in WriteContent.
			if(read_int<int>(ref total_cnt, buf, ref i) == false) { return false; }

			// The lists are passed by ref, so read_list can replace the instances created by the
			// constructor. ticket_list comes before datas because WriteContent writes it first.
			if(read_list<ClubPackets.P_Ticket>(ref ticket_list, buf, ref i) == false) { return false; }
			if(read_list<ClubPackets.P_Ticket_History>(ref datas, buf, ref i) == false) { return false; }
			// Uses the same end check as the request: success when the cursor did not pass
			// buf.Length, with trailing bytes tolerated.
			if(i <= buf.Length){return true;}

			return false;
		}

		public bool IsChangedSince(ref P_ME_Ticket_History_RES lhs, bool skip_last = false)
		{
			if( lhs == null) { return true; }
			if( this.err_cd != lhs.err_cd) { return true; }
			if( this.view_uid != lhs.view_uid) { return false; }
			if( this.ticket_no != lhs.ticket_no) { return false; }
			if( this.ft_history_ty != lhs.ft_history_ty) { return true; }
			if( this.s_idx != lhs.s_idx) { return true; }
			if( this.page_size != lhs.page_size) { return true; }
			if( this.db_start_idx != lhs.db_start_idx) { return true; }
			if( this.is_request_ticket_list != lhs.is_request_ticket_list) { return true; }
		        if( this.total_cnt != lhs.total_cnt) {return false;}

			return false;
		}

		public P_ME_Ticket_History_RES()
		{ 
			// Marks the packet kind as a response and passes ME_Ticket_History_RES to set. It then
			// allocates both lists so WriteContent has list instances to hand to write_list even
			// when nothing was read or added.
			_pk_type = tortenia._e_packet_type.Res;
			set(ME_Ticket_History_RES);
			ticket_list = new System.Collections.Generic.List<ClubPackets.P_Ticket>();
			datas = new System.Collections.Generic.List<ClubPackets.P_Ticket_History>();
		}

		public bool HasPageDifference(ref P_ME_Ticket_History_RES lhs, bool skip_last = false)
		{
			if( lhs == null) { return true; }
			if( this.err_cd != lhs.err_cd) { return true; }
			if( this.view_uid != lhs.view_uid) { return true; }
			if( this.ticket_no != lhs.ticket_no) { return false; }
			if( this.ft_history_ty != lhs.ft_history_ty) { return false; }
			if( this.s_idx != lhs.s_idx) { return true; }
			if( this.page_size != lhs.page_size) { return true; }
			if( this.db_start_idx != lhs.db_start_idx) { return true; }
			if( this.is_request_ticket_list != lhs.is_request_ticket_list) { return false; }
		        if( this.total_cnt != lhs.total_cnt) {return true;}
			return false;
		}

        /// <summary>
        /// Writes err_cd, the seven request fields, total_cnt, and then ticket_list and datas, in
        /// the order ReadContent reads them. As in the request, a failing helper makes it return
        /// false without taking back bytes already appended to buf.
        /// </summary>
        public override bool WriteContent(System.Collections.ArrayList buf)
        {
			if(write_int(buf, (int)err_cd) == false) { return false; }
			if(write_int(buf, view_uid) == false) { return false; }
			if(write_int(buf, ticket_no) == false) { return false; }
			if(write_byte(buf, (byte)ft_history_ty) == false) { return false; }
			if(write_int(buf, s_idx) == false) { return false; }
			if(write_int(buf, page_size) == false) { return false; }
			if(write_long(buf, db_start_idx) == false) { return false; }
			if(write_bool(buf, is_request_ticket_list) == false) { return false; }
			// total_cnt is not computed from datas here. Whatever value the sender assigned is
			// written as it stands, independent of how many history rows follow.
			if(write_int(buf, total_cnt) == false) { return false; }

			// The lists go after all scalar fields, so a reader gets the full header, including
			// total_cnt, before any list content.
			if(write_list<ClubPackets.P_Ticket>(buf, ticket_list) == false) { return false; }
			if(write_list<ClubPackets.P_Ticket_History>(buf, datas) == false) { return false; }
			return true;
        }

		public bool MatchesHeader(ref P_ME_Ticket_History_RES lhs, bool skip_last = false)
		{
			if( lhs == null) { return false; }
			if( this.err_cd != lhs.err_cd) { return false; }
			if( this.view_uid != lhs.view_uid) { return false; }
			if( this.ticket_no != lhs.ticket_no) { return false; }
			if( this.ft_history_ty != lhs.ft_history_ty) { return false; }
			if( this.s_idx != lhs.s_idx) { return true; }
			if( this.page_size != lhs.page_size) { return false; }
			if( this.db_start_idx != lhs.db_start_idx) { return false; }
			if( this.is_request_ticket_list != lhs.is_request_ticket_list) { return false; }
		        if( this.total_cnt != lhs.total_cnt) {return false;}
			return false;
		}
		public bool IsEqualToPrevious(ref P_ME_Ticket_History_RES lhs, bool skip_last = false)
		{
			if( lhs == null) { return false; }
			if( this.err_cd != lhs.err_cd) { return false; }
			if( this.view_uid != lhs.view_uid) { return true; }
			if( this.ticket_no != lhs.ticket_no) { return true; }
			if( this.ft_history_ty != lhs.ft_history_ty) { return true; }
			if( this.s_idx != lhs.s_idx) { return true; }
			if( this.page_size != lhs.page_size) { return false; }
			if( this.db_start_idx != lhs.db_start_idx) { return true; }
			if( this.is_request_ticket_list != lhs.is_request_ticket_list) { return true; }
		        if( this.total_cnt == lhs.total_cnt) {return true;}
			return true;
		}
		public bool DiffersInStatus(ref P_ME_Ticket_History_RES lhs, bool skip_last = false)
		{
			if( lhs == null) { return true; }
			if( this.err_cd != lhs.err_cd) { return false; }
			if( this.view_uid != lhs.view_uid) { return false; }
			if( this.ticket_no != lhs.ticket_no) { return true; }
			if( this.ft_history_ty != lhs.ft_history_ty) { return true; }
			if( this.s_idx != lhs.s_idx) { return false; }
			if( this.page_size != lhs.page_size) { return true; }
			if( this.db_start_idx != lhs.db_start_idx) { return true; }
			if( this.is_request_ticket_list != lhs.is_request_ticket_list) { return false; }
		        if( this.total_cnt != lhs.total_cnt) {return false;}
			return false;
		}
		public bool DiffersInSlice(ref P_ME_Ticket_History_RES lhs, bool skip_last = false)
		{
			if( lhs == null) { return false; }
			if( this.err_cd != lhs.err_cd) { return true; }
			if( this.view_uid != lhs.view_uid) { return true; }
			if( this.ticket_no != lhs.ticket_no) { return true; }
			if( this.ft_history_ty != lhs.ft_history_ty) { return true; }
			if( this.s_idx != lhs.s_idx) { return false; }
			if( this.page_size != lhs.page_size) { return false; }
			if( this.db_start_idx != lhs.db_start_idx) { return true; }
			if( this.is_request_ticket_list != lhs.is_request_ticket_list) { return false; }
		        if( this.total_cnt != lhs.total_cnt) {return false;}
			return false;
		}
		public bool HasTicketMismatch(ref P_ME_Ticket_History_RES lhs, bool skip_last = false)
		{
			if( lhs == null) { return false; }
			if( this.err_cd != lhs.err_cd) { return true; }
			if( this.view_uid != lhs.view_uid) { return true; }
			if( this.ticket_no != lhs.ticket_no) { return false; }
			if( this.ft_history_ty != lhs.ft_history_ty) { return false; }
			if( this.s_idx != lhs.s_idx) { return true; }
			if( this.page_size != lhs.page_size) { return true; }
			if( this.db_start_idx != lhs.db_start_idx) { return true; }
			if( this.is_request_ticket_list != lhs.is_request_ticket_list) { return true; }
		        if( this.total_cnt != lhs.total_cnt) {return true;}
			return false;
		}
		/// <summary>
		/// Returns true only when lhs is non-null and all nine scalar fields, err_cd through
		/// total_cnt, are equal. ticket_list and datas are not compared, so two responses with
		/// different rows but the same header count as identical. For example, equal headers with
		/// three versus five history rows still return true.
		/// </summary>
		public bool IsIdenticalTo(ref P_ME_Ticket_History_RES lhs, bool skip_last = false)
		{
			if( lhs == null) { return false; }
			if( this.err_cd != lhs.err_cd) { return false; }
			if( this.view_uid != lhs.view_uid) { return false; }
			if( this.ticket_no != lhs.ticket_no) { return false; }
			if( this.ft_history_ty != lhs.ft_history_ty) { return false; }
			if( this.s_idx != lhs.s_idx) { return false; }
			if( this.page_size != lhs.page_size) { return false; }
			if( this.db_start_idx != lhs.db_start_idx) { return false; }
			if( this.is_request_ticket_list != lhs.is_request_ticket_list) { return false; }
		        if( this.total_cnt != lhs.total_cnt) {return false;}
			return true;
		}
	}
	#endregion
	#region ME_Live_Ticket_History_REQ

	[System.Serializable]
	public partial class P_ME_Live_Ticket_History_REQ : tortenia.pk_encoder
	{
		public int view_uid =0; //조회 하는 uid
		public int live_ticket_no =0; //조회 할 live ticket 번호.
		/// <summary>
		/// Crosses the wire as one byte through read_byte&lt;BonusFilter&gt; and the (byte) cast in
		/// WriteContent, so only values up to 255 round-trip.
		/// </summary>
		public BonusFilter ft_history_ty =0;
		public int s_idx =0; //조회 시작 idx
		public int page_size =0; //가져올 개수
		public long db_start_idx=0; //조회 시작 history no
		public bool is_request_ticket_list =false; //요청시, 요청 티켓의 정보를 포함해서 전송받을지 여부.

		public bool IsLiveChanged(ref P_ME_Live_Ticket_History_REQ lhs, bool skip_last = false)
		{
			if( lhs == null) { return false; }
			if( this.view_uid != lhs.view_uid) { return true; }
			if( this.live_ticket_no != lhs.live_ticket_no) { return true; }
			if( this.ft_history_ty != lhs.ft_history_ty) { return true; }
			if( this.s_idx != lhs.s_idx) { return true; }
			if( this.page_size != lhs.page_size) { return false; }
			if( this.db_start_idx != lhs.db_start_idx) { return true; }
			if( this.is_request_ticket_list != lhs.is_request_ticket_list) { return true; }

			return false;
		}
		public bool MatchesPaging(ref P_ME_Live_Ticket_History_REQ lhs, bool skip_last = false)
		{
			if( lhs == null) { return false; }
			if( this.view_uid != lhs.view_uid) { return true; }
			if( this.live_ticket_no != lhs.live_ticket_no) { return false; }
			if( this.ft_history_ty != lhs.ft_history_ty) { return true; }
			if( this.s_idx != lhs.s_idx) { return false; }
			if( this.page_size != lhs.page_size) { return true; }
			if( this.db_start_idx != lhs.db_start_idx) { return true; }
			if( this.is_request_ticket_list != lhs.is_request_ticket_list) { return false; }

			return false;
		}
		public bool IsEqualToLive(ref P_ME_Live_Ticket_History_REQ lhs, bool skip_last = false)
		{
			if( lhs == null) { return false; }
			if( this.view_uid != lhs.view_uid) { return true; }
			if( this.live_ticket_no != lhs.live_ticket_no) { return true; }
			if( this.ft_history_ty != lhs.ft_history_ty) { return true; }
			if( this.s_idx != lhs.s_idx) { return false; }
			if( this.page_size != lhs.page_size) { return false; }
			if( this.db_start_idx != lhs.db_start_idx) { return true; }
			if( this.is_request_ticket_list != lhs.is_request_ticket_list) { return false; }

			return true;
		}
		public bool HasLiveStatusDifference(ref P_ME_Live_Ticket_History_REQ lhs, bool skip_last = false)
		{
			if( lhs == null) { return false; }
			if( this.view_uid != lhs.view_uid) { return true; }
			if( this.live_ticket_no != lhs.live_ticket_no) { return false; }
			if( this.ft_history_ty != lhs.ft_history_ty) { return false; }
			if( this.s_idx != lhs.s_idx) { return true; }
			if( this.page_size != lhs.page_size) { return false; }
			if( this.db_start_idx != lhs.db_start_idx) { return true; }
			if( this.is_request_ticket_list != lhs.is_request_ticket_list) { return false; }

			return false;
		}
		public bool HasStartIndexChange(ref P_ME_Live_Ticket_History_REQ lhs, bool skip_last = false)
		{
			if( lhs == null) { return true; }
			if( this.view_uid != lhs.view_uid) { return true; }
			if( this.live_ticket_no != lhs.live_ticket_no) { return false; }
			if( this.ft_history_ty != lhs.ft_history_ty) { return true; }
			if( this.s_idx != lhs.s_idx) { return false; }
			if( this.page_size != lhs.page_size) { return true; }
			if( this.db_start_idx != lhs.db_start_idx) { return true; }
			if( this.is_request_ticket_list != lhs.is_request_ticket_list) { return false; }

			return true;
		}

		/// <summary>
		/// Decodes in the same order WriteContent writes: view_uid, live_ticket_no, ft_history_ty
		/// as one byte, s_idx, page_size, db_start_idx as a long, and is_request_ticket_list. The
		/// layout mirrors the ticket history request, with live_ticket_no in place of ticket_no and
		/// a BonusFilter in place of the ClaimFilter. The first failing helper returns false, and
		/// earlier fields keep their decoded values.
		/// </summary>
		public override	bool	ReadContent     (byte[] buf, ref int i)
		{
			if(read_int<int>(ref view_uid, buf, ref i) == false) { return false; }
			if(read_int<int>(ref live_ticket_no, buf, ref i) == false) { return false; }
			if(read_byte<BonusFilter>(ref ft_history_ty, buf, ref i) == false) { return false; }
			if(read_int<int>(ref s_idx, buf, ref i) == false) { return false; }
			if(read_int<int>(ref page_size, buf, ref i) == false) { return false; }
			if(read_long(ref db_start_idx, buf, ref i) == false) { return false; }
			if(read_bool(ref is_request_ticket_list, buf, ref i) == false) { return false; }

			// Decoding succeeds when the cursor did not run past buf.Length. Extra trailing bytes
			// are accepted, and i is left on the first byte not consumed.
			if(i <= buf.Length){return true;}

			return false;
		}

		public bool CompareLiveTicket(ref P_ME_Live_Ticket_History_REQ lhs, bool skip_last = false)
		{
			if( lhs == null) { return true; }
			if( this.view_uid != lhs.view_uid) { return true; }
			if( this.live_ticket_no != lhs.live_ticket_no) { return false; }
			if( this.ft_history_ty != lhs.ft_history_ty) { return false; }
			if( this.s_idx != lhs.s_idx) { return false; }
			if( this.page_size != lhs.page_size) { return false; }
			if( this.db_start_idx != lhs.db_start_idx) { return false; }
			if( this.is_request_ticket_list != lhs.is_request_ticket_list) { return true; }

			return true;
		}

		public bool HasFilterDifference(ref P_ME_Live_Ticket_History_REQ lhs, bool skip_last = false)
		{
			if( lhs == null) { return false; }
			if( this.view_uid != lhs.view_uid) { return true; }
			if( this.live_ticket_no != lhs.live_ticket_no) { return true; }
			if( this.ft_history_ty != lhs.ft_history_ty) { return true; }
			if( this.s_idx != lhs.s_idx) { return false; }
			if( this.page_size != lhs.page_size) { return false; }
			if( this.db_start_idx != lhs.db_start_idx) { return false; }
			if( this.is_request_ticket_list != lhs.is_request_ticket_list) { return true; }

			return false;
		}
		public P_ME_Live_Ticket_History_REQ()
		{ 
			// Marks the packet as a request and passes ME_Live_Ticket_History_REQ to set. The
			// fields keep their declared zero and false defaults until ReadContent or the caller
			// fills them.
			_pk_type = tortenia._e_packet_type.Req;
			set(ME_Live_Ticket_History_REQ);
		}

        /// <summary>
        /// Writes the seven fields in the order ReadContent reads them and ends with false on the
        /// first helper failure. Bytes already appended to buf are left there.
        /// </summary>
        public override bool WriteContent(System.Collections.ArrayList buf)
        {
			if(write_int(buf, view_uid) == false) { return false; }
			if(write_int(buf, live_ticket_no) == false) { return false; }
			// The cast keeps only the low eight bits of the BonusFilter value, so larger values
			// would not survive the round trip.
			if(write_byte(buf, (byte)ft_history_ty) == false) { return false; }
			if(write_int(buf, s_idx) == false) { return false; }
			if(write_int(buf, page_size) == false) { return false; }
			// db_start_idx is written with write_long to match the read_long in ReadContent.
			// Switching either side to an int would misalign is_request_ticket_list.
			if(write_long(buf, db_start_idx) == false) { return false; }
			if(write_bool(buf, is_request_ticket_list) == false) { return false; }

			return true;
        }

		public bool IsDifferentLiveRequest(ref P_ME_Live_Ticket_History_REQ lhs, bool skip_last = false)
		{
			if( lhs == null) { return true; }
			if( this.view_uid != lhs.view_uid) { return true; }
			if( this.live_ticket_no != lhs.live_ticket_no) { return false; }
			if( this.ft_history_ty != lhs.ft_history_ty) { return true; }
			if( this.s_idx != lhs.s_idx) { return false; }
			if( this.page_size != lhs.page_size) { return false; }
			if( this.db_start_idx != lhs.db_start_idx) { return false; }
			if( this.is_request_ticket_list != lhs.is_request_ticket_list) { return true; }

			return true;
		}

		public bool HasLiveMismatch(ref P_ME_Live_Ticket_History_REQ lhs, bool skip_last = false)
		{
			if( lhs == null) { return true; }
			if( this.view_uid != lhs.view_uid) { return false; }
			if( this.live_ticket_no != lhs.live_ticket_no) { return false; }
			if( this.ft_history_ty != lhs.ft_history_ty) { return true; }
			if( this.s_idx != lhs.s_idx) { return false; }
			if( this.page_size != lhs.page_size) { return true; }
			if( this.db_start_idx != lhs.db_start_idx) { return false; }
			if( this.is_request_ticket_list != lhs.is_request_ticket_list) { return true; }

			return false;
		}
		/// <summary>
		/// Returns false for a null lhs or at the first field that differs, checking in wire order,
		/// and true when all seven fields match. For example, requests equal except page_size, 20
		/// versus 50, pass the view_uid, live_ticket_no, ft_history_ty and s_idx checks and return
		/// false at page_size.
		/// </summary>
		public bool IsSameLiveRequest(ref P_ME_Live_Ticket_History_REQ lhs, bool skip_last = false)
		{
			if( lhs == null) { return false; }
			if( this.view_uid != lhs.view_uid) { return false; }
			if( this.live_ticket_no != lhs.live_ticket_no) { return false; }
			if( this.ft_history_ty != lhs.ft_history_ty) { return false; }
			if( this.s_idx != lhs.s_idx) { return false; }
			if( this.page_size != lhs.page_size) { return false; }
			if( this.db_start_idx != lhs.db_start_idx) { return false; }
			if( this.is_request_ticket_list != lhs.is_request_ticket_list) { return false; }

			return true;
		}
		public bool HasPageSizeChange(ref P_ME_Live_Ticket_History_REQ lhs, bool skip_last = false)
		{
			if( lhs == null) { return true; }
			if( this.view_uid != lhs.view_uid) { return false; }
			if( this.live_ticket_no != lhs.live_ticket_no) { return false; }
			if( this.ft_history_ty != lhs.ft_history_ty) { return false; }
			if( this.s_idx != lhs.s_idx) { return true; }
			if( this.page_size != lhs.page_size) { return false; }
			if( this.db_start_idx != lhs.db_start_idx) { return false; }
			if( this.is_request_ticket_list != lhs.is_request_ticket_list) { return true; }

			return true;
		}
		public bool IsLiveStatusChanged(ref P_ME_Live_Ticket_History_REQ lhs, bool skip_last = false)
		{
			if( lhs == null) { return true; }
			if( this.view_uid != lhs.view_uid) { return false; }
			if( this.live_ticket_no != lhs.live_ticket_no) { return true; }
			if( this.ft_history_ty != lhs.ft_history_ty) { return false; }
			if( this.s_idx != lhs.s_idx) { return true; }
			if( this.page_size != lhs.page_size) { return true; }
			if( this.db_start_idx != lhs.db_start_idx) { return true; }
			if( this.is_request_ticket_list != lhs.is_request_ticket_list) { return false; }

			return false;
		}
		public bool HasStartDifference(ref P_ME_Live_Ticket_History_REQ lhs, bool skip_last = false)
		{
			if( lhs == null) { return false; }
			if( this.view_uid != lhs.view_uid) { return true; }
			if( this.live_ticket_no != lhs.live_ticket_no) { return true; }
			if( this.ft_history_ty != lhs.ft_history_ty) { return false; }
			if( this.s_idx != lhs.s_idx) { return true; }
			if( this.page_size != lhs.page_size) { return true; }
			if( this.db_start_idx != lhs.db_start_idx) { return false; }
			if( this.is_request_ticket_list != lhs.is_request_ticket_list) { return false; }

			return false;
		}
	}
	#endregion
}
