/*
 * Defines request and response packets for approving or rejecting a club applicant, and for
 * switching a club between automatic and manual approval. Each class derives from pk_encoder, and
 * its constructor marks it as a request or a response, then passes the matching ClubPackets3
 * identifier to set. WriteContent appends the payload fields to an ArrayList in a fixed order.
 * ReadContent consumes them from a byte array in that same order, advancing a shared offset. Both
 * methods return false as soon as any helper reports failure, and IsSameAs compares the payload
 * fields one by one.
 */
using System;
using System.Collections;
using tortenia;

public partial class ClubPackets3
{
	// @"가입 신청자 승인 처리 REQ 클래스"
	// @"승인/거절 처리 - pk_encoder 상속 버전"
	[Serializable]
	public class P_Club_Applicants_Approve_REQ : pk_encoder
	{
		/// <summary>
		/// These fields are serialized in declaration order, so WriteContent and ReadContent must
		/// keep the same sequence or the payload will be misread.
		/// </summary>
		public int                     club_no;
		public System.Int64            target_user_no;
		public ReviewDecision          approve_ty;

		/// <summary>
		/// Returns false for a null argument or for any field that differs, and true only when the
		/// club, the target user and the decision all match.
		/// </summary>
		public bool IsSameAs(ref P_Club_Applicants_Approve_REQ p, bool shallow_cmp = false)
		{
			if (p == null) return false;
			if (club_no != p.club_no) return false;
			if (target_user_no != p.target_user_no) return false;
			if (approve_ty != p.approve_ty) return false;

			return true;
		}

		public P_Club_Applicants_Approve_REQ()
		{
			// Marks this packet as a request before the set call receives this packet's
			// ClubPackets3 identifier.
			_pk_type = _e_packet_type.Req;
			set(ClubPackets3.Club_Applicants_Approve_REQ);
		}

		public override bool WriteContent(ArrayList ar_bytes)
		{
			if (!  write_int(ar_bytes,club_no)) return false;
			if (!  write_long(ar_bytes,target_user_no)) return false;
			// The enum is cast to byte, so the decision travels as a single byte, and ReadContent
			// reads it back with read_byte.
			if (!  write_byte(ar_bytes,(byte)approve_ty)) return false;
			
			return true;
		}
		public override bool ReadContent(byte[] packet,ref int offset)
		{
			if (!  read_int(ref club_no,packet,ref offset)) return false;
			if (!  read_long(ref target_user_no,packet,ref offset)) return false;
			if (!  read_byte(ref approve_ty,packet,ref offset)) return false;
			// Even when every read succeeds, an offset that ends past the buffer is rejected. For
			// example, a 10-byte packet whose reads leave offset at 12 returns false, while an
			// offset of exactly 10 passes.
			if (packet.Length <offset) return false;

			return true;
		}
	}

	// @"가입 신청자 승인 처리 RES 클래스"
	// @"승인/거절 처리 결과 응답 - pk_encoder 상속 버전"
	[Serializable]
	public class P_Club_Applicants_Approve_RES : pk_encoder
	{
		/// <summary>
		/// The result code is first on the wire, ahead of the echoed request fields.
		/// </summary>
		public ErrorCode2           err_cd;
		public int                     club_no;
		public System.Int64            target_user_no;
		public ReviewDecision          approve_ty;
		public System.Int32            processed_applicant_cnt;

		public P_Club_Applicants_Approve_RES()
		{
			_pk_type = _e_packet_type.Res;
			set(ClubPackets3.Club_Applicants_Approve_RES);
		}

		public override bool WriteContent(ArrayList ar_bytes)
		{
			// err_cd is sent as its int value, and ReadContent reads it back with read_int
			// directly into the enum field.
			if (!  write_int(ar_bytes,(int)err_cd)) return false;
			if (!  write_int(ar_bytes,club_no)) return false;
			if (!  write_long(ar_bytes,target_user_no)) return false;
			if (!  write_byte(ar_bytes,(byte)approve_ty)) return false;
			// The count follows the decision byte and is read back with read_int in the same
			// position.
			if (!  write_int(ar_bytes,processed_applicant_cnt)) return false;
			
			return true;
		}
		public override bool ReadContent(byte[] packet,ref int offset)
		{
			if (!  read_int(ref err_cd,packet,ref offset)) return false;
			if (!  read_int(ref club_no,packet,ref offset)) return false;
			if (!  read_long(ref target_user_no,packet,ref offset)) return false;
			if (!  read_byte(ref approve_ty,packet,ref offset)) return false;
			if (!  read_int(ref processed_applicant_cnt,packet,ref offset)) return false;
			if (packet.Length <offset) return false;

			return true;
		}

		public bool IsSameAs(ref P_Club_Applicants_Approve_RES p, bool shallow_cmp = false)
		{
			if (p == null) return false;
			if (err_cd != p.err_cd) return false;
			if (club_no != p.club_no) return false;
			if (target_user_no != p.target_user_no) return false;
			if (approve_ty != p.approve_ty) return false;
			if (processed_applicant_cnt != p.processed_applicant_cnt) return false;

			return true;
		}
	}

	// @"가입 승인 방식 설정 REQ 클래스"
	// @"자동/수동 승인 설정 - pk_encoder 상속 버전"
	[Serializable]
	public class P_Club_Set_Auto_Approve_REQ : pk_encoder
	{
		public int                     club_no;
		/// <summary>
		/// Written with write_bool and read with read_bool, immediately after club_no.
		/// </summary>
		public System.Boolean          is_auto_approve;

		public P_Club_Set_Auto_Approve_REQ()
		{
			_pk_type = _e_packet_type.Req;
			set(ClubPackets3.Club_Set_Auto_Approve_REQ);
		}

		public bool IsSameAs(ref P_Club_Set_Auto_Approve_REQ p, bool shallow_cmp = false)
		{
			if (p == null) return false;
			if (club_no != p.club_no) return false;
			if (is_auto_approve != p.is_auto_approve) return false;

			return true;
		}

		public override bool WriteContent(ArrayList ar_bytes)
		{
			if (!  write_int(ar_bytes,club_no)) return false;
			if (!  write_bool(ar_bytes,is_auto_approve)) return false;
			
			return true;
		}
		public override bool ReadContent(byte[] packet,ref int offset)
		{
			if (!  read_int(ref club_no,packet,ref offset)) return false;
			if (!  read_bool(ref is_auto_approve,packet,ref offset)) return false;
			// This is the same end-of-buffer guard as in the other readers: an offset equal to
			// packet.Length is accepted, and anything beyond it fails.
			if (packet.Length <offset) return false;

			return true;
		}
	}

	// @"가입 승인 방식 설정 RES 클래스"
	// @"자동/수동 승인 설정 결과 응답 - pk_encoder 상속 버전"
	[Serializable]
	public partial class P_Club_Set_Auto_Approve_RES : pk_encoder
	{
		/// <summary>
		/// Wire order is err_cd, then club_no, then is_auto_approve, and ReadContent reads them in
		/// that order.
		/// </summary>
		public ErrorCode2           err_cd;
		public int                     club_no;
		public System.Boolean          is_auto_approve;

		public P_Club_Set_Auto_Approve_RES()
		{
			_pk_type = _e_packet_type.Res;
			set(ClubPackets3.Club_Set_Auto_Approve_RES);
		}

		public bool IsSameAs(ref P_Club_Set_Auto_Approve_RES p, bool shallow_cmp = false)
		{
			if (p == null) return false;
			if (err_cd != p.err_cd) return false;
			if (club_no != p.club_no) return false;
			if (is_auto_approve != p.is_auto_approve) return false;

			return true;
		}

		public override bool WriteContent(ArrayList ar_bytes)
		{
			if (!  write_int(ar_bytes,(int)err_cd)) return false;
			if (!  write_int(ar_bytes,club_no)) return false;
			if (!  write_bool(ar_bytes,is_auto_approve)) return false;
			
			return true;
		}
		public override bool ReadContent(byte[] packet,ref int offset)
		{
			if (!  read_int(ref err_cd,packet,ref offset)) return false;
			if (!  read_int(ref club_no,packet,ref offset)) return false;
			if (!  read_bool(ref is_auto_approve,packet,ref offset)) return false;
			// A response whose reads overran the buffer is rejected here, even though each field
			// was already assigned.
			if (packet.Length <offset) return false;

			return true;
		}
	}
}
