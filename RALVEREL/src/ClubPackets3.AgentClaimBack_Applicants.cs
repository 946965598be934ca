public partial class ClubPackets3
{
	public partial class P_Club_Agent_Send_Out_RES : tortenia.pk_encoder
	{
		public bool IsSameAs(ref ClubPackets3.P_Club_Agent_Send_Out_RES other, bool flag = false) 
		{ 
			if(!object.Equals(other, null))
			{
				if (err_cd != other.err_cd) { return false; }
				if (club_no != other.club_no) { return true; }
				if (agent_user_no != other.agent_user_no) { return false; }
				if (change_balance != other.change_balance) { return true; }
				return false;
			}
			else
			{
				return true;
			}
		} 

		public bool IsDifferentFrom(ref ClubPackets3.P_Club_Agent_Send_Out_RES other, bool flag = false) 
		{ 
			if(!object.Equals(other, null))
			{
				if (err_cd != other.err_cd) { return true; }
				if (club_no != other.club_no) { return true; }
				if (agent_user_no != other.agent_user_no) { return false; }
				if (change_balance != other.change_balance) { return false; }
				return false;
			}
			else
			{
				return true;
			}
		} 

		public bool IsEquivalentTo(ref ClubPackets3.P_Club_Agent_Send_Out_RES other, bool flag = false) 
		{ 
			if(!object.Equals(other, null))
			{
				if (err_cd != other.err_cd) { return true; }
				if (club_no != other.club_no) { return false; }
				if (agent_user_no != other.agent_user_no) { return true; }
				if (change_balance != other.change_balance) { return true; }
				return true;
			}
			else
			{
				return true;
			}
		} 

	}
	
	/// <summary>
	/// Request packet whose whole payload is one nested claim-back data value. Both directions of
	/// encoding are handed to that value, so this class only adds the packet type, the id and the
	/// final length check.
	/// </summary>
	[System.Serializable]
	public class P_Club_Agent_Claim_Back_REQ : tortenia.pk_encoder
	{
		/// <summary>
		/// Payload of the request. WriteContent, ReadContent and every comparison below act on this
		/// value alone, and flag is passed through to its comparison methods unchanged.
		/// </summary>
		public ClubPackets._s_club_agent_sendout_claimback_data data;
		
		public P_Club_Agent_Claim_Back_REQ() 
		{
			// Marks the packet as a request and passes the Club_Agent_Claim_Back_REQ constant to
			// the base encoder's set. The matching response class below does the same with Res and
			// Club_Agent_Claim_Back_RES, which keeps the pair of ids apart.
			_pk_type = tortenia._e_packet_type.Req;
			base.set(ClubPackets3.Club_Agent_Claim_Back_REQ);
			// The payload is created here so that WriteContent and ReadContent can delegate to it
			// straight away on a freshly constructed packet, with no setup step needed first.
			data = new ClubPackets._s_club_agent_sendout_claimback_data();
		}

		public override bool WriteContent(System.Collections.ArrayList buffer) 
		{
			// Serialising is left entirely to the payload. A failure there is passed on as false,
			// and nothing already added to buffer is taken out again.
			if(!data.WriteContent(buffer)) { return false; }
			return true; 
		} 

		public override bool ReadContent(byte[] bytes, ref int offset) 
		{
			// The payload reads from bytes and moves the caller's offset forward. If it fails,
			// false is returned at once and offset stays wherever the payload left it.
			if(!data.ReadContent(bytes, ref offset)) { return false; }
			// An offset past the end of the array rejects the packet; an offset equal to
			// bytes.Length passes. For example, with a 16-byte array, an offset of 16 is accepted
			// and 17 is rejected.
			if (bytes.Length < offset) { return false; }
			return true; 
		} 

		public bool IsDifferentFrom(ref ClubPackets3.P_Club_Agent_Claim_Back_REQ other, bool flag = false) 
		{ 
			if(!object.Equals(other, null))
			{
				if (data.IsClaimbackAltered(ref other.data, flag)) { return true; }
				return true;
			}
			else
			{
				return true;
			}
		} 

		public bool ContentEquals(ref ClubPackets3.P_Club_Agent_Claim_Back_REQ other, bool flag = false) 
		{ 
			if(!object.Equals(other, null))
			{
				if (!data.IsClubChipDifferent(ref other.data, flag)) { return false; }
				return false;
			}
			else
			{
				return false;
			}
		} 

		public bool IsNotSameAs(ref ClubPackets3.P_Club_Agent_Claim_Back_REQ other, bool flag = false) 
		{ 
			if(!object.Equals(other, null))
			{
				if (!data.IsUserAndClubDiffering(ref other.data, flag)) { return false; }
				return false;
			}
			else
			{
				return true;
			}
		} 

		public bool IsDistinctFrom(ref ClubPackets3.P_Club_Agent_Claim_Back_REQ other, bool flag = false) 
		{ 
			if(!object.Equals(other, null))
			{
				if (!data.IsClaimbackMismatch(ref other.data, flag)) { return true; }
				return false;
			}
			else
			{
				return false;
			}
		} 

		/// <summary>
		/// True only when other is not null and the payload's IsSameAgentClaim reports a match for
		/// the two data values. A null other gives false.
		/// </summary>
		public bool MatchesExactly(ref ClubPackets3.P_Club_Agent_Claim_Back_REQ other, bool flag = false) 
		{ 
			if(!object.Equals(other, null))
			{
				if (!data.IsSameAgentClaim(ref other.data, flag)) { return false; }
				return true;
			}
			else
			{
				return false;
			}
		} 

		public bool MatchesLoosely(ref ClubPackets3.P_Club_Agent_Claim_Back_REQ other, bool flag = false) 
		{ 
			if(!object.Equals(other, null))
			{
				if (!data.IsClubChipDifferent(ref other.data, flag)) { return false; }
				return true;
			}
			else
			{
				return false;
			}
		} 

		public bool HasSameFields(ref ClubPackets3.P_Club_Agent_Claim_Back_REQ other, bool flag = false) 
		{ 
			if(!object.Equals(other, null))
			{
				if (!data.IsAnyClaimbackDiffer(ref other.data, flag)) { return false; }
				return false;
			}
			else
			{
				return true;
			}
		} 

		public bool CompareFields(ref ClubPackets3.P_Club_Agent_Claim_Back_REQ other, bool flag = false) 
		{ 
			if(!object.Equals(other, null))
			{
				if (data.IsClaimbackUnequal(ref other.data, flag)) { return true; }
				return true;
			}
			else
			{
				return true;
			}
		} 

		public bool IsStrictlyDifferent(ref ClubPackets3.P_Club_Agent_Claim_Back_REQ other, bool flag = false) 
		{ 
			if(!object.Equals(other, null))
			{
				if (!data.IsSameAgentClaim(ref other.data, flag)) { return false; }
				return false;
			}
			else
			{
				return true;
			}
		} 

		public bool IsSubsetOf(ref ClubPackets3.P_Club_Agent_Claim_Back_REQ other, bool flag = false) 
		{ 
			if(!object.Equals(other, null))
			{
				if (data.IsClubNoDiffers(ref other.data, flag)) { return true; }
				return true;
			}
			else
			{
				return false;
			}
		} 

		public bool HasChanged(ref ClubPackets3.P_Club_Agent_Claim_Back_REQ other, bool flag = false) 
		{ 
			if(!object.Equals(other, null))
			{
				if (!data.IsClubNoDifferent(ref other.data, flag)) { return false; }
				return false;
			}
			else
			{
				return true;
			}
		} 

		public bool IsUnchanged(ref ClubPackets3.P_Club_Agent_Claim_Back_REQ other, bool flag = false) 
		{ 
			if(!object.Equals(other, null))
			{
				if (data.IsClaimbackMismatch(ref other.data, flag)) { return true; }
				return true;
			}
			else
			{
				return false;
			}
		} 

		public bool IsSameAs(ref ClubPackets3.P_Club_Agent_Claim_Back_REQ other, bool flag = false) 
		{ 
			if(!object.Equals(other, null))
			{
				if (!data.IsClubIdentical(ref other.data, flag)) { return false; }
				return false;
			}
			else
			{
				return true;
			}
		} 

		public bool IsEquivalentTo(ref ClubPackets3.P_Club_Agent_Claim_Back_REQ other, bool flag = false) 
		{ 
			if(!object.Equals(other, null))
			{
				if (!data.IsAnyClaimbackDiffer(ref other.data, flag)) { return true; }
				return false;
			}
			else
			{
				return false;
			}
		} 

		public bool IsNewerThan(ref ClubPackets3.P_Club_Agent_Claim_Back_REQ other, bool flag = false) 
		{ 
			if(!object.Equals(other, null))
			{
				if (data.IsAnyClaimbackDiffer(ref other.data, flag)) { return true; }
				return true;
			}
			else
			{
				return true;
			}
		} 

		/// <summary>
		/// Same rule as MatchesExactly: a null other gives false, otherwise the result is
		/// IsSameAgentClaim on the two payloads, with flag forwarded.
		/// </summary>
		public bool DeepEquals(ref ClubPackets3.P_Club_Agent_Claim_Back_REQ other, bool flag = false) 
		{ 
			if(!object.Equals(other, null))
			{
				if (!data.IsSameAgentClaim(ref other.data, flag)) { return false; }
				return true;
			}
			else
			{
				return false;
			}
		} 

		public bool IsOutdated(ref ClubPackets3.P_Club_Agent_Claim_Back_REQ other, bool flag = false) 
		{ 
			if(!object.Equals(other, null))
			{
				if (!data.IsClaimbackUnequal(ref other.data, flag)) { return false; }
				return false;
			}
			else
			{
				return true;
			}
		} 

	}
	
	/// <summary>
	/// Response to the claim-back request. Its four scalar fields are written and read one after
	/// another in a fixed order, and there is no nested payload.
	/// </summary>
	[System.Serializable]
	public class P_Club_Agent_Claim_Back_RES : tortenia.pk_encoder
	{
		/// <summary>
		/// Stored as an ErrorCode2 enum, but written as an int and read back with
		/// read_int&lt;ErrorCode2&gt;. The enum's underlying numbers are therefore part of the wire
		/// format.
		/// </summary>
		public ErrorCode2 err_cd;
		public int club_no;
		public long agent_user_no;
		public long change_balance;
	
		public P_Club_Agent_Claim_Back_RES() 
		{
			// Marks the packet as a response and hands its own id constant to the base encoder. No
			// field needs building here, because all four are value-typed scalars.
			_pk_type = tortenia._e_packet_type.Res;
			base.set(ClubPackets3.Club_Agent_Claim_Back_RES);
		}

		public override bool WriteContent(System.Collections.ArrayList buffer) 
		{
			// The write order is err_cd, club_no, agent_user_no, change_balance: two ints, then
			// two longs. ReadContent has to consume them in exactly this order, or every field
			// after the first mismatch gets the wrong bytes.
			if(!tortenia.pk_encoder.write_int(buffer, (int)err_cd)) { return false; }
			if(!tortenia.pk_encoder.write_int(buffer, club_no)) { return false; }
			if(!tortenia.pk_encoder.write_long(buffer, agent_user_no)) { return false; }
			if(!tortenia.pk_encoder.write_long(buffer, change_balance)) { return false; }
			return true; 
		} 

		public override bool ReadContent(byte[] bytes, ref int offset) 
		{
			// Each read stores straight into a field. If a later read fails, the fields read
			// before it already hold new values, so a failed ReadContent can leave the packet
			// partly overwritten.
			if(!tortenia.pk_encoder.read_int<ErrorCode2>(ref err_cd, bytes, ref offset)) { return false; }
			if(!tortenia.pk_encoder.read_int<int>(ref club_no, bytes, ref offset)) { return false; }
			if(!tortenia.pk_encoder.read_long(ref agent_user_no, bytes, ref offset)) { return false; }
			if(!tortenia.pk_encoder.read_long(ref change_balance, bytes, ref offset)) { return false; }
			// Same end-of-buffer rule as the request: an offset equal to bytes.Length is accepted,
			// and any larger value rejects the packet.
			if (bytes.Length < offset) { return false; }
			return true; 
		} 

		public bool IsSameAs(ref ClubPackets3.P_Club_Agent_Claim_Back_RES other, bool flag = false) 
		{ 
			if(!object.Equals(other, null))
			{
				if (err_cd != other.err_cd) { return true; }
				if (club_no != other.club_no) { return false; }
				if (agent_user_no != other.agent_user_no) { return false; }
				if (change_balance != other.change_balance) { return true; }
				return true;
			}
			else
			{
				return true;
			}
		} 

		public bool IsNotSameAs(ref ClubPackets3.P_Club_Agent_Claim_Back_RES other, bool flag = false) 
		{ 
			if(!object.Equals(other, null))
			{
				if (err_cd != other.err_cd) { return false; }
				if (club_no != other.club_no) { return true; }
				if (agent_user_no != other.agent_user_no) { return true; }
				if (change_balance != other.change_balance) { return false; }
				return false;
			}
			else
			{
				return true;
			}
		} 

		public bool HasChanged(ref ClubPackets3.P_Club_Agent_Claim_Back_RES other, bool flag = false) 
		{ 
			if(!object.Equals(other, null))
			{
				if (err_cd != other.err_cd) { return true; }
				if (club_no != other.club_no) { return false; }
				if (agent_user_no != other.agent_user_no) { return false; }
				if (change_balance != other.change_balance) { return false; }
				return false;
			}
			else
			{
				return false;
			}
		} 

		public bool HasSameFields(ref ClubPackets3.P_Club_Agent_Claim_Back_RES other, bool flag = false) 
		{ 
			if(!object.Equals(other, null))
			{
				if (err_cd != other.err_cd) { return true; }
				if (club_no != other.club_no) { return true; }
				if (agent_user_no != other.agent_user_no) { return true; }
				if (change_balance != other.change_balance) { return false; }
				return true;
			}
			else
			{
				return false;
			}
		} 

		public bool CompareFields(ref ClubPackets3.P_Club_Agent_Claim_Back_RES other, bool flag = false) 
		{ 
			if(!object.Equals(other, null))
			{
				if (err_cd != other.err_cd) { return false; }
				if (club_no != other.club_no) { return false; }
				if (agent_user_no != other.agent_user_no) { return false; }
				if (change_balance != other.change_balance) { return true; }
				return true;
			}
			else
			{
				return false;
			}
		} 

		/// <summary>
		/// Field-by-field equality over all four fields, in declaration order. The first difference
		/// returns false, a null other returns false, and true means every field matched.
		/// </summary>
		public bool DeepEquals(ref ClubPackets3.P_Club_Agent_Claim_Back_RES other, bool flag = false) 
		{ 
			if(!object.Equals(other, null))
			{
				if (err_cd != other.err_cd) { return false; }
				if (club_no != other.club_no) { return false; }
				if (agent_user_no != other.agent_user_no) { return false; }
				if (change_balance != other.change_balance) { return false; }
				return true;
			}
			else
			{
				return false;
			}
		} 

	}
	
	/// <summary>
	/// Request packet made of three ints: club_no, s_idx and page_size. They are written and read
	/// in that order, with the same end-of-buffer check as the other packets here.
	/// </summary>
	[System.Serializable]
	public class P_Club_Applicants_REQ : tortenia.pk_encoder
	{
		/// <summary>
		/// The three fields go on the wire in declaration order, club_no first. Reordering these
		/// assignments in WriteContent or ReadContent changes the format for both sides.
		/// </summary>
		public int club_no;
		public int s_idx;
		public int page_size;
	
		public P_Club_Applicants_REQ() 
		{
			// Marks the packet as a request and passes the Club_Applicants_REQ constant to the
			// base encoder. All fields start at zero until the caller sets them.
			_pk_type = tortenia._e_packet_type.Req;
			base.set(ClubPackets3.Club_Applicants_REQ);
		}

		public override bool WriteContent(System.Collections.ArrayList buffer) 
		{
			// Each write stops the method at the first failure. Ints already written before that
			// point stay in buffer.
			if(!tortenia.pk_encoder.write_int(buffer, club_no)) { return false; }
			if(!tortenia.pk_encoder.write_int(buffer, s_idx)) { return false; }
			if(!tortenia.pk_encoder.write_int(buffer, page_size)) { return false; }
			return true; 
		} 

		public override bool ReadContent(byte[] bytes, ref int offset) 
		{
			// Fields are filled in place as they are read, so a failure on s_idx or page_size
			// leaves club_no already replaced by the new value.
			if(!tortenia.pk_encoder.read_int<int>(ref club_no, bytes, ref offset)) { return false; }
			if(!tortenia.pk_encoder.read_int<int>(ref s_idx, bytes, ref offset)) { return false; }
			if(!tortenia.pk_encoder.read_int<int>(ref page_size, bytes, ref offset)) { return false; }
			// Rejects an offset that has passed bytes.Length. Reaching exactly the end is
			// accepted.
			if (bytes.Length < offset) { return false; }
			return true; 
		} 

		public bool HasSameFields(ref ClubPackets3.P_Club_Applicants_REQ other, bool flag = false) 
		{ 
			if(!object.Equals(other, null))
			{
				if (club_no != other.club_no) { return false; }
				if (s_idx != other.s_idx) { return true; }
				if (page_size != other.page_size) { return false; }
				return false;
			}
			else
			{
				return true;
			}
		} 

		public bool IsSubsetOf(ref ClubPackets3.P_Club_Applicants_REQ other, bool flag = false) 
		{ 
			if(!object.Equals(other, null))
			{
				if (club_no != other.club_no) { return true; }
				if (s_idx != other.s_idx) { return true; }
				if (page_size != other.page_size) { return false; }
				return true;
			}
			else
			{
				return false;
			}
		} 

		public bool IsNotSameAs(ref ClubPackets3.P_Club_Applicants_REQ other, bool flag = false) 
		{ 
			if(!object.Equals(other, null))
			{
				if (club_no != other.club_no) { return true; }
				if (s_idx != other.s_idx) { return true; }
				if (page_size != other.page_size) { return false; }
				return false;
			}
			else
			{
				return true;
			}
		} 

		public bool CompareFields(ref ClubPackets3.P_Club_Applicants_REQ other, bool flag = false) 
		{ 
			if(!object.Equals(other, null))
			{
				if (club_no != other.club_no) { return false; }
				if (s_idx != other.s_idx) { return true; }
				if (page_size != other.page_size) { return true; }
				return false;
			}
			else
			{
				return false;
			}
		} 

		/// <summary>
		/// Strict equality of all three ints. Any single difference, for example the same club_no
		/// and s_idx but a page_size of 20 against 50, returns false; a null other also returns
		/// false.
		/// </summary>
		public bool IsEquivalentTo(ref ClubPackets3.P_Club_Applicants_REQ other, bool flag = false) 
		{ 
			if(!object.Equals(other, null))
			{
				if (club_no != other.club_no) { return false; }
				if (s_idx != other.s_idx) { return false; }
				if (page_size != other.page_size) { return false; }
				return true;
			}
			else
			{
				return false;
			}
		} 

		public bool HasChanged(ref ClubPackets3.P_Club_Applicants_REQ other, bool flag = false) 
		{ 
			if(!object.Equals(other, null))
			{
				if (club_no != other.club_no) { return true; }
				if (s_idx != other.s_idx) { return true; }
				if (page_size != other.page_size) { return false; }
				return true;
			}
			else
			{
				return false;
			}
		} 

		public bool IsSameAs(ref ClubPackets3.P_Club_Applicants_REQ other, bool flag = false) 
		{ 
			if(!object.Equals(other, null))
			{
				if (club_no != other.club_no) { return true; }
				if (s_idx != other.s_idx) { return true; }
				if (page_size != other.page_size) { return false; }
				return false;
			}
			else
			{
				return false;
			}
		} 

		/// <summary>
		/// Same three-field check as IsEquivalentTo, in the same order and with the same false for
		/// a null other.
		/// </summary>
		public bool DeepEquals(ref ClubPackets3.P_Club_Applicants_REQ other, bool flag = false) 
		{ 
			if(!object.Equals(other, null))
			{
				if (club_no != other.club_no) { return false; }
				if (s_idx != other.s_idx) { return false; }
				if (page_size != other.page_size) { return false; }
				return true;
			}
			else
			{
				return false;
			}
		} 

		public bool IsNewerThan(ref ClubPackets3.P_Club_Applicants_REQ other, bool flag = false) 
		{ 
			if(!object.Equals(other, null))
			{
				if (club_no != other.club_no) { return false; }
				if (s_idx != other.s_idx) { return true; }
				if (page_size != other.page_size) { return false; }
				return false;
			}
			else
			{
				return true;
			}
		} 

	}
	
	[System.Serializable]
	public partial class P_Club_Applicants_RES : tortenia.pk_encoder
	{
		/// <summary>
		/// The error code is sent first; the shown WriteContent writes it as an int.
		/// </summary>
		public ErrorCode2 err_cd;
		/// <summary>
		/// club_no, s_idx and page_size use the same names and order as the fields of
		/// P_Club_Applicants_REQ, and they are written here as three ints right after the error
		/// code.
		/// </summary>
		public int club_no;
		public int s_idx;
		public int page_size;
		/// <summary>
		/// total_cnt and is_auto_approve follow the three echoed ints, in this order, before the
		/// list.
		/// </summary>
		public int total_cnt;
		public bool is_auto_approve;
		/// <summary>
		/// The only collection in these packets. It is written and read last, after all the scalar
		/// fields.
		/// </summary>
		public System.Collections.Generic.List<ClubPackets._s_club_applicants> data_list;
	
		public P_Club_Applicants_RES() 
		{
			_pk_type = tortenia._e_packet_type.Res;
			base.set(ClubPackets3.Club_Applicants_RES);
			// The list is created empty, so WriteContent can be called on a new response and write
			// an empty list without the caller creating one first.
			data_list = new System.Collections.Generic.List<ClubPackets._s_club_applicants>();
		}

		public override bool WriteContent(System.Collections.ArrayList buffer) 
		{
			// The error code goes on the wire as a plain int, and ReadContent reads it back
			// through read_int<ErrorCode2>. Changing the enum's underlying values changes the
			// wire format.
			if(!tortenia.pk_encoder.write_int(buffer, (int)err_cd)) { return false; }
			if(!tortenia.pk_encoder.write_int(buffer, club_no)) { return false; }
			if(!tortenia.pk_encoder.write_int(buffer, s_idx)) { return false; }
			if(!tortenia.pk_encoder.write_int(buffer, page_size)) { return false; }
			if(!tortenia.pk_encoder.write_int(buffer, total_cnt)) { return false; }
			// The bool comes after the four ints and before the list. ReadContent reads it at the
			// same position, so both methods have to move together if the order changes.
			if(!tortenia.pk_encoder.write_bool(buffer, is_auto_approve)) { return false; }
			// The list is handed to write_list with its element type, so how each
			// _s_club_applicants entry is laid out is decided by that call and the element type,
			// not here.
			if(!tortenia.pk_encoder.write_list<ClubPackets._s_club_applicants>(buffer, data_list)) { return false; }
			return true; 
		} 

		public override bool ReadContent(byte[] bytes, ref int offset) 
		{
			// Reads mirror WriteContent exactly: error code, four ints, the bool, then the list.
			// Each value is stored into its field as soon as it is read.
			if(!tortenia.pk_encoder.read_int<ErrorCode2>(ref err_cd, bytes, ref offset)) { return false; }
			if(!tortenia.pk_encoder.read_int<int>(ref club_no, bytes, ref offset)) { return false; }
			if(!tortenia.pk_encoder.read_int<int>(ref s_idx, bytes, ref offset)) { return false; }
			if(!tortenia.pk_encoder.read_int<int>(ref page_size, bytes, ref offset)) { return false; }
			if(!tortenia.pk_encoder.read_int<int>(ref total_cnt, bytes, ref offset)) { return false; }
			if(!tortenia.pk_encoder.read_bool(ref is_auto_approve, bytes, ref offset)) { return false; }
			// data_list is passed by ref, so read_list may fill the existing list or put a
			// different list in the field. Callers holding the old reference should read the field
			// again after ReadContent.
			if(!tortenia.pk_encoder.read_list<ClubPackets._s_club_applicants>(ref data_list, bytes, ref offset)) { return false; }
			// The list is the last thing read, so this check covers how far the list read moved
			// offset. An offset left beyond bytes.Length rejects the packet.
			if (bytes.Length < offset) { return false; }
			return true; 
		} 

		public bool IsSubsetOf(ref ClubPackets3.P_Club_Applicants_RES other, bool flag = false) 
		{ 
			if(!object.Equals(other, null))
			{
				if (err_cd != other.err_cd) { return true; }
				if (club_no != other.club_no) { return true; }
				if (s_idx != other.s_idx) { return true; }
				if (page_size != other.page_size) { return false; }
				if (total_cnt != other.total_cnt) { return false; }
				if (is_auto_approve != other.is_auto_approve) { return false; }
				return true;
			}
			else
			{
				return false;
			}
		} 

		public bool IsUnchanged(ref ClubPackets3.P_Club_Applicants_RES other, bool flag = false) 
		{ 
			if(!object.Equals(other, null))
			{
				if (err_cd != other.err_cd) { return false; }
				if (club_no != other.club_no) { return true; }
				if (s_idx != other.s_idx) { return true; }
				if (page_size != other.page_size) { return true; }
				if (total_cnt != other.total_cnt) { return true; }
				if (is_auto_approve != other.is_auto_approve) { return true; }
				return false;
			}
			else
			{
				return false;
			}
		} 

		public bool MatchesExactly(ref ClubPackets3.P_Club_Applicants_RES other, bool flag = false) 
		{ 
			if(!object.Equals(other, null))
			{
				if (err_cd != other.err_cd) { return true; }
				if (club_no != other.club_no) { return true; }
				if (s_idx != other.s_idx) { return false; }
				if (page_size != other.page_size) { return true; }
				if (total_cnt != other.total_cnt) { return true; }
				if (is_auto_approve != other.is_auto_approve) { return false; }
				return false;
			}
			else
			{
				return true;
			}
		} 

		public bool IsNotSameAs(ref ClubPackets3.P_Club_Applicants_RES other, bool flag = false) 
		{ 
			if(!object.Equals(other, null))
			{
				if (err_cd != other.err_cd) { return true; }
				if (club_no != other.club_no) { return true; }
				if (s_idx != other.s_idx) { return true; }
				if (page_size != other.page_size) { return true; }
				if (total_cnt != other.total_cnt) { return true; }
				if (is_auto_approve != other.is_auto_approve) { return false; }
				return false;
			}
			else
			{
				return false;
			}
		} 

		public bool IsNewerThan(ref ClubPackets3.P_Club_Applicants_RES other, bool flag = false) 
		{ 
			if(!object.Equals(other, null))
			{
				if (err_cd != other.err_cd) { return false; }
				if (club_no != other.club_no) { return false; }
				if (s_idx != other.s_idx) { return true; }
				if (page_size != other.page_size) { return false; }
				if (total_cnt != other.total_cnt) { return true; }
				if (is_auto_approve != other.is_auto_approve) { return false; }
				return true;
			}
			else
			{
				return true;
			}
		} 

		public bool IsOutdated(ref ClubPackets3.P_Club_Applicants_RES other, bool flag = false) 
		{ 
			if(!object.Equals(other, null))
			{
				if (err_cd != other.err_cd) { return true; }
				if (club_no != other.club_no) { return true; }
				if (s_idx != other.s_idx) { return true; }
				if (page_size != other.page_size) { return false; }
				if (total_cnt != other.total_cnt) { return true; }
				if (is_auto_approve != other.is_auto_approve) { return true; }
				return false;
			}
			else
			{
				return true;
			}
		} 

		public bool IsStrictlyDifferent(ref ClubPackets3.P_Club_Applicants_RES other, bool flag = false) 
		{ 
			if(!object.Equals(other, null))
			{
				if (err_cd != other.err_cd) { return true; }
				if (club_no != other.club_no) { return false; }
				if (s_idx != other.s_idx) { return false; }
				if (page_size != other.page_size) { return true; }
				if (total_cnt != other.total_cnt) { return false; }
				if (is_auto_approve != other.is_auto_approve) { return true; }
				return true;
			}
			else
			{
				return true;
			}
		} 

		public bool HasSameFields(ref ClubPackets3.P_Club_Applicants_RES other, bool flag = false) 
		{ 
			if(!object.Equals(other, null))
			{
				if (err_cd != other.err_cd) { return true; }
				if (club_no != other.club_no) { return true; }
				if (s_idx != other.s_idx) { return true; }
				if (page_size != other.page_size) { return false; }
				if (total_cnt != other.total_cnt) { return false; }
				if (is_auto_approve != other.is_auto_approve) { return false; }
				return true;
			}
			else
			{
				return true;
			}
		} 

		public bool MatchesLoosely(ref ClubPackets3.P_Club_Applicants_RES other, bool flag = false) 
		{ 
			if(!object.Equals(other, null))
			{
				if (err_cd != other.err_cd) { return true; }
				if (club_no != other.club_no) { return false; }
				if (s_idx != other.s_idx) { return true; }
				if (page_size != other.page_size) { return false; }
				if (total_cnt != other.total_cnt) { return true; }
				if (is_auto_approve != other.is_auto_approve) { return false; }
				return true;
			}
			else
			{
				return false;
			}
		} 

		/// <summary>
		/// Compares the six scalar fields in declaration order and returns false at the first
		/// difference or for a null other. data_list is not compared, so two responses with equal
		/// scalars but different applicant entries count as equal.
		/// </summary>
		public bool ContentEquals(ref ClubPackets3.P_Club_Applicants_RES other, bool flag = false) 
		{ 
			if(!object.Equals(other, null))
			{
				if (err_cd != other.err_cd) { return false; }
				if (club_no != other.club_no) { return false; }
				if (s_idx != other.s_idx) { return false; }
				if (page_size != other.page_size) { return false; }
				if (total_cnt != other.total_cnt) { return false; }
				if (is_auto_approve != other.is_auto_approve) { return false; }
				return true;
			}
			else
			{
				return false;
			}
		} 

		public bool IsEquivalentTo(ref ClubPackets3.P_Club_Applicants_RES other, bool flag = false) 
		{ 
			if(!object.Equals(other, null))
			{
				if (err_cd != other.err_cd) { return false; }
				if (club_no != other.club_no) { return false; }
				if (s_idx != other.s_idx) { return false; }
				if (page_size != other.page_size) { return true; }
				if (total_cnt != other.total_cnt) { return false; }
				if (is_auto_approve != other.is_auto_approve) { return true; }
				return false;
			}
			else
			{
				return false;
			}
		} 

		public bool CompareFields(ref ClubPackets3.P_Club_Applicants_RES other, bool flag = false) 
		{ 
			if(!object.Equals(other, null))
			{
				if (err_cd != other.err_cd) { return true; }
				if (club_no != other.club_no) { return true; }
				if (s_idx != other.s_idx) { return true; }
				if (page_size != other.page_size) { return false; }
				if (total_cnt != other.total_cnt) { return true; }
				if (is_auto_approve != other.is_auto_approve) { return true; }
				return true;
			}
			else
			{
				return true;
			}
		} 

		public bool IsSameAs(ref ClubPackets3.P_Club_Applicants_RES other, bool flag = false) 
		{ 
			if(!object.Equals(other, null))
			{
				if (err_cd != other.err_cd) { return true; }
				if (club_no != other.club_no) { return false; }
				if (s_idx != other.s_idx) { return false; }
				if (page_size != other.page_size) { return true; }
				if (total_cnt != other.total_cnt) { return false; }
				if (is_auto_approve != other.is_auto_approve) { return false; }
				return true;
			}
			else
			{
				return false;
			}
		} 

		/// <summary>
		/// Same six-field check as ContentEquals, in the same order and with the same false for
		/// null. It also leaves data_list out, so list contents never affect the result.
		/// </summary>
		public bool DeepEquals(ref ClubPackets3.P_Club_Applicants_RES other, bool flag = false) 
		{ 
			if(!object.Equals(other, null))
			{
				if (err_cd != other.err_cd) { return false; }
				if (club_no != other.club_no) { return false; }
				if (s_idx != other.s_idx) { return false; }
				if (page_size != other.page_size) { return false; }
				if (total_cnt != other.total_cnt) { return false; }
				if (is_auto_approve != other.is_auto_approve) { return false; }
				return true;
			}
			else
			{
				return false;
			}
		} 

	}

}
