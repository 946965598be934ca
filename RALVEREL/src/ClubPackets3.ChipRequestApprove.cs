/*
 * Defines the club chip-request approval packets: a response, a request, a push notification and
 * an auto-reject setting request, each a pk_encoder that moves its fields through the pk_encoder
 * read and write helpers. Each field is read and written in a fixed order, so the two sides stay
 * compatible only while that order and each field's width match. Every read or write step stops at
 * the first helper that returns false.
 */
using System.Collections;
using System;
using tortenia;

public partial class ClubPackets3 {

    #region SERVER TO CLIENT RES
	[System.Serializable]
	public class P_Club_Chip_Request_Approve_RES : pk_encoder
	{
		/// <summary>
		/// Marks the packet as a response and passes its identifier to set. Each field below starts
		/// at zero, false or the enum's zero member until ReadContent fills it.
		/// </summary>
		public P_Club_Chip_Request_Approve_RES() { _pk_type = _e_packet_type.Res; this.set(Club_Chip_Request_Approve_RES); }
		public ErrorCode2 err_cd = default(ErrorCode2);                              // 오류코드
		public int club_no = default(int);                                                 // 클럽의 고유 번호
		public bool is_apply_all = default(bool);
		public int chip_request_idx = default(int);
		public ReviewDecision approve_ty = default(ReviewDecision);
		/// <summary>
		/// Consumes fields in exactly the order WriteContent emits them. On a failed read it
		/// returns false at once, leaving idx wherever that read stopped.
		/// </summary>
		public override bool ReadContent(byte[] bytes, ref int idx)
		{
			if (!pk_encoder.read_int(ref this.err_cd, bytes, ref idx)) return false;
			if (!pk_encoder.read_int(ref this.club_no, bytes, ref idx)) return false;
			if (!pk_encoder.read_bool(ref this.is_apply_all, bytes, ref idx)) return false;
			if (!pk_encoder.read_int(ref this.chip_request_idx, bytes, ref idx)) return false;
			if (!pk_encoder.read_byte(ref this.approve_ty, bytes, ref idx)) return false;
			// Rejects an index that ran past the end of the buffer. An idx equal to bytes.Length,
			// meaning the whole buffer was used, still passes.
			if (bytes.Length < idx) return false;
			return true;
		}
		public override bool WriteContent(ArrayList ret)
		{
			// The error code goes out as an int and approve_ty as one byte, so their values must
			// fit those widths. Any width change here needs the same change in ReadContent.
			if (!pk_encoder.write_int(ret, (int)this.err_cd)) return false;
			if (!pk_encoder.write_int(ret, this.club_no)) return false;
			if (!pk_encoder.write_bool(ret, this.is_apply_all)) return false;
			if (!pk_encoder.write_int(ret, this.chip_request_idx)) return false;
			if (!pk_encoder.write_byte(ret, (byte)this.approve_ty)) return false;
			return true;
		}
	}
    #endregion SERVER TO CLIENT RES

    #region CLIENT TO SERVER REQ
	public partial class P_Club_Chip_Request_Approve_REQ : pk_encoder
	{
		/// <summary>
		/// Uses the response layout without the leading error code: club number, apply-all flag,
		/// request index, then decision byte.
		/// </summary>
		public override bool ReadContent(byte[] bytes, ref int idx)
		{
			if (!pk_encoder.read_int(ref this.club_no, bytes, ref idx)) return false;
			if (!pk_encoder.read_bool(ref this.is_apply_all, bytes, ref idx)) return false;
			if (!pk_encoder.read_int(ref this.chip_request_idx, bytes, ref idx)) return false;
			if (!pk_encoder.read_byte(ref this.approve_ty, bytes, ref idx)) return false;
			if (bytes.Length < idx) return false;
			return true;
		}
	}
    #endregion CLIENT TO SERVER REQ

    #region SERVER TO CLIENT INFO
	[System.Serializable]
	public class P_Club_Chip_Request_Approve_INFO : pk_encoder
	{
		public P_Club_Chip_Request_Approve_INFO() { _pk_type = _e_packet_type.Info; this.set(Club_Chip_Request_Approve_INFO); }
		public int club_no = default(int);                                                 // 클럽의 고유 번호
		public PaymentType req_ty = default(PaymentType);                                  // 요청 유형
		public long req_balance = default(long);                                           // 유저가 요청한 칩 수
		public ReviewDecision approve_ty = default(ReviewDecision);
		public override bool ReadContent(byte[] bytes, ref int idx)
		{
			if (!pk_encoder.read_int(ref this.club_no, bytes, ref idx)) return false;
			// The request type and the decision each take one byte. The requested chip count is
			// read as a long.
			if (!pk_encoder.read_byte(ref this.req_ty, bytes, ref idx)) return false;
			if (!pk_encoder.read_long(ref this.req_balance, bytes, ref idx)) return false;
			if (!pk_encoder.read_byte(ref this.approve_ty, bytes, ref idx)) return false;
			if (bytes.Length < idx) return false;
			return true;
		}
		public override bool WriteContent(ArrayList ret)
		{
			if (!pk_encoder.write_int(ret, this.club_no)) return false;
			if (!pk_encoder.write_byte(ret, (byte)this.req_ty)) return false;
			if (!pk_encoder.write_long(ret, this.req_balance)) return false;
			if (!pk_encoder.write_byte(ret, (byte)this.approve_ty)) return false;
			return true;
		}
	}
    #endregion SERVER TO CLIENT INFO

    #region CLIENT TO SERVER REQ
	[System.Serializable]
	public partial class P_Club_Chip_Request_Set_Auto_Reject_REQ : pk_encoder
	{
		public int club_no = default(int);                                                 // 클럽의 고유 번호
		public bool is_auto_reject = default(bool);                                        // 자동 거절 기능 설정
		/// <summary>
		/// Writes only the club number and then the flag, so the receiver must read them in that
		/// order.
		/// </summary>
		public override bool WriteContent(ArrayList ret)
		{
			if (!pk_encoder.write_int(ret, this.club_no)) return false;
			if (!pk_encoder.write_bool(ret, this.is_auto_reject)) return false;
			return true;
		}
	}
    #endregion CLIENT TO SERVER REQ
}
