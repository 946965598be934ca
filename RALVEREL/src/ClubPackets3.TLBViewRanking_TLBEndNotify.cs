/*
 * Defines the club TLB network messages: the end of a ranking view, the request and response for
 * closing the end-notice window, and the game-end notice, plus field comparisons for the
 * ranking-update message. Each message constructor tags the packet kind and id. WriteContent
 * appends fields in a fixed order to an ArrayList, and ReadContent reads them back in the same
 * order from a byte buffer, moving a shared offset. Each ReadContent succeeds only if the body
 * ends exactly at the buffer's end. The comparison methods check fields one at a time and return
 * at the first mismatch.
 */
using System.Collections;
using UnityEngine;

public partial class ClubPackets3
{
	/*! 랭킹 시작 */
    public partial class P_Club_TLB_View_Ranking_Update_INFO : tortenia.pk_encoder
    {
        /// <summary>
        /// Checks the seven fields in order and returns false at the first one that differs. A null
        /// op also gives false, so true means op exists and every listed field matches.
        /// </summary>
        public bool IsEqualTo(ref ClubPackets3.P_Club_TLB_View_Ranking_Update_INFO op, bool quiet = false)
		{
			if(op == null)	return false;
			if(err_cd != op.err_cd)	return false;
			if(view_uid != op.view_uid)	return false;
			if(club_no != op.club_no)	return false;
			if(lb_no != op.lb_no)	return false;
			if(s_idx != op.s_idx)	return false;
			if(page_size != op.page_size)	return false;
			if(total_cnt != op.total_cnt)	return false;
			return true;
		}
		 
		/// <summary>
		/// Returns true at the first differing field and false when all seven match. A null op
		/// returns false here too, so false from this method does not by itself show that op exists
		/// and matches.
		/// </summary>
		public bool IsNotEqualTo(ref ClubPackets3.P_Club_TLB_View_Ranking_Update_INFO op, bool quiet = false)
		{
			if(op == null)	return false;
			if(err_cd != op.err_cd)	return true;
			if(view_uid != op.view_uid)	return true;
			if(club_no != op.club_no)	return true;
			if(lb_no != op.lb_no)	return true;
			if(s_idx != op.s_idx)	return true;
			if(page_size != op.page_size)	return true;
			if(total_cnt != op.total_cnt)	return true;
			return false;
		}
		 
		public bool IsDifferentFromAny(ref ClubPackets3.P_Club_TLB_View_Ranking_Update_INFO op, bool quiet = false)
		{
			if(op == null)	return true;
			if(err_cd != op.err_cd)	return false;
			if(view_uid != op.view_uid)	return false;
			if(club_no != op.club_no)	return true;
			if(lb_no != op.lb_no)	return false;
			if(s_idx != op.s_idx)	return true;
			if(page_size != op.page_size)	return false;
			if(total_cnt != op.total_cnt)	return false;
			return false;
		}
		 
		public bool IsSameRankingView(ref ClubPackets3.P_Club_TLB_View_Ranking_Update_INFO op, bool quiet = false)
		{
			if(op == null)	return false;
			if(err_cd != op.err_cd)	return true;
			if(view_uid != op.view_uid)	return true;
			if(club_no != op.club_no)	return true;
			if(lb_no != op.lb_no)	return false;
			if(s_idx != op.s_idx)	return true;
			if(page_size != op.page_size)	return false;
			if(total_cnt != op.total_cnt)	return true;
			return true;
		}
		 
		public bool IsDifferentFromSnapshot(ref ClubPackets3.P_Club_TLB_View_Ranking_Update_INFO op, bool quiet = false)
		{
			if(op == null)	return false;
			if(err_cd != op.err_cd)	return true;
			if(view_uid != op.view_uid)	return false;
			if(club_no != op.club_no)	return false;
			if(lb_no != op.lb_no)	return true;
			if(s_idx != op.s_idx)	return false;
			if(page_size != op.page_size)	return true;
			if(total_cnt != op.total_cnt)	return false;
			return true;
		}
    }
    /*! 랭킹 종료 */
    [System.Serializable]
    public class P_Club_TLB_View_Ranking_End_INFO : tortenia.pk_encoder
    {
		public int view_uid = 0;			/*! 요청한 유저UID */
		public int club_no = 0;				/*! 클럽 번호 */

		/// <summary>
		/// True only when op is non-null and both view_uid and club_no match. For non-null op this
		/// gives the same answer as IsEqualTo, IsExactMatch and IsIdenticalTo in this class.
		/// </summary>
		public bool IsSameView(ref ClubPackets3.P_Club_TLB_View_Ranking_End_INFO op, bool quiet = false)
		{
			if(op == null)	return false;
			if(view_uid != op.view_uid)	return false;
			if(club_no != op.club_no)	return false;
			return true;
		}
		
		//! 통신
        public override bool ReadContent(byte[] buf, ref int offset)
        {
            // view_uid is read before club_no, the same order WriteContent uses. Changing one
            // order without the other would swap the two values on the receiving side.
            if (false == tortenia.pk_encoder.read_int(ref view_uid, buf, ref offset))
                return false;
            if (false == tortenia.pk_encoder.read_int(ref club_no, buf, ref offset))
                return false;
            // Both reads can succeed and still give false. For example, if extra bytes follow
            // club_no, offset stops short of buf.Length and the whole message is rejected.
            if (offset == buf.Length)
                return true;
            return false;
        }

		/// <summary>
		/// Exact opposite of IsEqualTo, null case included: true for a null op or for any differing
		/// field, false only when both fields match.
		/// </summary>
		public bool IsViewDifferentAny(ref ClubPackets3.P_Club_TLB_View_Ranking_End_INFO op, bool quiet = false)
		{
			if(op == null)	return true;
			if(view_uid != op.view_uid)	return true;
			if(club_no != op.club_no)	return true;
			return false;
		}
        
		public P_Club_TLB_View_Ranking_End_INFO()
		{
		   // The kind and the id passed to set tag this object as the ranking-end info message.
		   // They are set in the constructor so every instance carries them before it is written.
		   _pk_type = tortenia._e_packet_type.Info;
		   set(ClubPackets3.Club_TLB_View_Ranking_End_INFO);
		}
		 
		public bool IsViewDifferent(ref ClubPackets3.P_Club_TLB_View_Ranking_End_INFO op, bool quiet = false)
		{
			if(op == null)	return false;
			if(view_uid != op.view_uid)	return true;
			if(club_no != op.club_no)	return false;
			return false;
		}
		 
		public bool IsEqualTo(ref ClubPackets3.P_Club_TLB_View_Ranking_End_INFO op, bool quiet = false)
		{
			if(op == null)	return false;
			if(view_uid != op.view_uid)	return false;
			if(club_no != op.club_no)	return false;
			return true;
		}
		 
		public bool HasSameViewUid(ref ClubPackets3.P_Club_TLB_View_Ranking_End_INFO op, bool quiet = false)
		{
			if(op == null)	return true;
			if(view_uid != op.view_uid)	return false;
			if(club_no != op.club_no)	return false;
			return false;
		}
		 
		public bool IsExactMatch(ref ClubPackets3.P_Club_TLB_View_Ranking_End_INFO op, bool quiet = false)
		{
			if(op == null)	return false;
			if(view_uid != op.view_uid)	return false;
			if(club_no != op.club_no)	return false;
			return true;
		}
		 
		public bool IsClubDifferent(ref ClubPackets3.P_Club_TLB_View_Ranking_End_INFO op, bool quiet = false)
		{
			if(op == null)	return true;
			if(view_uid != op.view_uid)	return true;
			if(club_no != op.club_no)	return false;
			return false;
		}
		 
		public bool IsViewChanged(ref ClubPackets3.P_Club_TLB_View_Ranking_End_INFO op, bool quiet = false)
		{
			if(op == null)	return false;
			if(view_uid != op.view_uid)	return true;
			if(club_no != op.club_no)	return false;
			return false;
		}
		 
		public bool IsIdenticalTo(ref ClubPackets3.P_Club_TLB_View_Ranking_End_INFO op, bool quiet = false)
		{
			if(op == null)	return false;
			if(view_uid != op.view_uid)	return false;
			if(club_no != op.club_no)	return false;
			return true;
		}
		
		
		//! 통신
        public override bool WriteContent(ArrayList list)
        {
			// On a failed write this returns false at once. Values already appended stay in the
			// list, because nothing here removes them.
			if (false == tortenia.pk_encoder.write_int(list, view_uid))
				return false;

			if (false == tortenia.pk_encoder.write_int(list, club_no))
				return false;

            return true;
        }
		 
		public bool IsClubUnchanged(ref ClubPackets3.P_Club_TLB_View_Ranking_End_INFO op, bool quiet = false)
		{
			if(op == null)	return false;
			if(view_uid != op.view_uid)	return true;
			if(club_no != op.club_no)	return true;
			return true;
		}
		 
		public bool IsSameClubAndView(ref ClubPackets3.P_Club_TLB_View_Ranking_End_INFO op, bool quiet = false)
		{
			if(op == null)	return false;
			if(view_uid != op.view_uid)	return true;
			if(club_no != op.club_no)	return false;
			return true;
		}
    }
    /*! 랭킹 종료 */
		
	/*! TLB입장창 자동닫힘. 이때 서버에서 보상지급이 있으면 보상을 받아야함 */
	[System.Serializable]
    public class P_Club_TLB_End_Notify_Close_REQ : tortenia.pk_encoder
    {
		public int club_no = 0;
		public int lb_no = 0;
		
		//! 통신
        public P_Club_TLB_End_Notify_Close_REQ()
        {
            // Marks this message as a request and gives it the close-request id. The reply is a
            // separate class with a Res kind and its own id.
            _pk_type = tortenia._e_packet_type.Req;
            set(ClubPackets3.Club_TLB_End_Notify_Close_REQ);
        }
		 
		public bool IsSameClubNo(ref ClubPackets3.P_Club_TLB_End_Notify_Close_REQ op, bool quiet = false)
		{
			if(op == null)	return false;
			if(club_no != op.club_no)	return false;
			if(lb_no != op.lb_no)	return false;
			return false;
		}
		 
		public bool IsDifferentClubOrLb(ref ClubPackets3.P_Club_TLB_End_Notify_Close_REQ op, bool quiet = false)
		{
			if(op == null)	return true;
			if(club_no != op.club_no)	return false;
			if(lb_no != op.lb_no)	return true;
			return false;
		}
		
		
		//! 통신
        public override bool ReadContent(byte[] buf, ref int offset)
        {
            // club_no comes first and lb_no second, matching WriteContent. The body must end right
            // after lb_no or the read fails.
            if (false == tortenia.pk_encoder.read_int(ref club_no, buf, ref offset))
                return false;
            if (false == tortenia.pk_encoder.read_int(ref lb_no, buf, ref offset))
                return false;
            if (offset == buf.Length)
                return true;
            return false;
        }
		 
		public bool IsSameClubAndLb(ref ClubPackets3.P_Club_TLB_End_Notify_Close_REQ op, bool quiet = false)
		{
			if(op == null)	return false;
			if(club_no != op.club_no)	return true;
			if(lb_no != op.lb_no)	return false;
			return true;
		}
		 
		/// <summary>
		/// True only for a non-null op whose club_no and lb_no both match.
		/// </summary>
		public bool IsEqualTo(ref ClubPackets3.P_Club_TLB_End_Notify_Close_REQ op, bool quiet = false)
		{
			if(op == null)	return false;
			if(club_no != op.club_no)	return false;
			if(lb_no != op.lb_no)	return false;
			return true;
		}
		 
		public bool IsClubNoMismatch(ref ClubPackets3.P_Club_TLB_End_Notify_Close_REQ op, bool quiet = false)
		{
			if(op == null)	return true;
			if(club_no != op.club_no)	return false;
			if(lb_no != op.lb_no)	return false;
			return false;
		}
		 
		public bool IsLbMismatch(ref ClubPackets3.P_Club_TLB_End_Notify_Close_REQ op, bool quiet = false)
		{
			if(op == null)	return false;
			if(club_no != op.club_no)	return false;
			if(lb_no != op.lb_no)	return false;
			return false;
		}
		 
		public bool IsClubChanged(ref ClubPackets3.P_Club_TLB_End_Notify_Close_REQ op, bool quiet = false)
		{
			if(op == null)	return true;
			if(club_no != op.club_no)	return true;
			if(lb_no != op.lb_no)	return false;
			return false;
		}
		 
		public bool IsLbChanged(ref ClubPackets3.P_Club_TLB_End_Notify_Close_REQ op, bool quiet = false)
		{
			if(op == null)	return false;
			if(club_no != op.club_no)	return false;
			if(lb_no != op.lb_no)	return true;
			return false;
		}
		
		
		//! 통신
        public override bool WriteContent(ArrayList list)
        {
			// Writes club_no then lb_no, the order ReadContent expects, and stops at the first
			// failed write.
			if (false == tortenia.pk_encoder.write_int(list, club_no))
				return false;

			if (false == tortenia.pk_encoder.write_int(list, lb_no))
				return false;

            return true;
        }
		 
		public bool IsLbSameClubDiff(ref ClubPackets3.P_Club_TLB_End_Notify_Close_REQ op, bool quiet = false)
		{
			if(op == null)	return true;
			if(club_no != op.club_no)	return false;
			if(lb_no != op.lb_no)	return true;
			return true;
		}
    }
	
	[System.Serializable]
    public class P_Club_TLB_End_Notify_Close_RES : tortenia.pk_encoder
    {
        public ErrorCode2 err_cd;
        public int club_no = 0;
        public int lb_no = 0;
		public ItemKind reward_ty; // 보상 타입
		
		//! 통신
        public override bool WriteContent(ArrayList list)
        {
			// err_cd is sent as an int. The reading side must use the same width for
			// ErrorCode2.
			if (false == tortenia.pk_encoder.write_int(list, (int)err_cd))
				return false;
			if (false == tortenia.pk_encoder.write_int(list, club_no))
				return false;

			if (false == tortenia.pk_encoder.write_int(list, lb_no))
				return false;

			// reward_ty goes out as one byte. In C#'s default unchecked context, the cast keeps
			// only the low 8 bits, so any ItemKind sent here must fit in 0 to 255 to arrive
			// unchanged.
			if (false == tortenia.pk_encoder.write_byte(list, (byte)reward_ty))
				return false;
			
            return true;
        }
		 
		public bool IsSameResult(ref ClubPackets3.P_Club_TLB_End_Notify_Close_RES op, bool quiet = false)
		{
			if(op == null)	return false;
			if(err_cd != op.err_cd)	return false;
			if(club_no != op.club_no)	return false;
			if(lb_no != op.lb_no)	return false;
			if(reward_ty != op.reward_ty)	return false;
			return false;
		}
		
		//! 통신
        public override bool ReadContent(byte[] buf, ref int offset)
        {
            // Fields are read as err_cd, club_no, lb_no, reward_ty, the order WriteContent writes
            // them. reward_ty is read with read_byte to match its one-byte write.
            if (false == tortenia.pk_encoder.read_int(ref err_cd, buf, ref offset))
                return false;
            if (false == tortenia.pk_encoder.read_int(ref club_no, buf, ref offset))
                return false;
            if (false == tortenia.pk_encoder.read_int(ref lb_no, buf, ref offset))
                return false;
			if (false == tortenia.pk_encoder.read_byte(ref reward_ty, buf, ref offset))
                return false;
            // After the four fields, offset has to equal buf.Length. Trailing bytes, or a body
            // that is too short, makes the read return false.
            if (offset == buf.Length)
                return true;
            return false;
        }
		 
		/// <summary>
		/// True only when op is non-null and all four fields, reward_ty included, match.
		/// </summary>
		public bool IsEqualTo(ref ClubPackets3.P_Club_TLB_End_Notify_Close_RES op, bool quiet = false)
		{
			if(op == null)	return false;
			if(err_cd != op.err_cd)	return false;
			if(club_no != op.club_no)	return false;
			if(lb_no != op.lb_no)	return false;
			if(reward_ty != op.reward_ty)	return false;
			return true;
		}
		
		//! 통신
		public P_Club_TLB_End_Notify_Close_RES()
		{
		   // Tags the object as the response to the close request. The constructor runs set with
		   // the response id, so a fresh instance is ready to write.
		   _pk_type = tortenia._e_packet_type.Res;
		   set(ClubPackets3.Club_TLB_End_Notify_Close_RES);
		}
		 
		public bool IsResultChanged(ref ClubPackets3.P_Club_TLB_End_Notify_Close_RES op, bool quiet = false)
		{
			if(op == null)	return false;
			if(err_cd != op.err_cd)	return false;
			if(club_no != op.club_no)	return false;
			if(lb_no != op.lb_no)	return true;
			if(reward_ty != op.reward_ty)	return true;
			return false;
		}
	}
    /*! TLB입장창 자동닫힘. 이때 서버에서 보상지급이 있으면 보상을 받아야함 */
	
	/*! TLB 게임이 종료됨 */
    [System.Serializable]
    public class P_Club_TLB_End_Notify_INFO : tortenia.pk_encoder
    {
		public int club_no;			
		/// <summary>
		/// Nested message whose own ReadContent and WriteContent are called directly. Its fields
		/// therefore sit inline in this body, right after club_no.
		/// </summary>
		public ClubPackets.P_Club_TLB_End_Notify end_notify;
		
        public bool IsNotifyChanged(ref ClubPackets3.P_Club_TLB_End_Notify_INFO op, bool quiet = false)
		{
			if(op == null)	return true;
			if(club_no != op.club_no)	return true;
			if(!end_notify.IsSameNotify(ref op.end_notify, quiet) == false)	return true;
			return true;
		}
		
		//! 통신
		public P_Club_TLB_End_Notify_INFO()
		{
		   _pk_type = tortenia._e_packet_type.Info;
		   set(ClubPackets3.Club_TLB_End_Notify_INFO);
		   // Allocated here because ReadContent, WriteContent and the comparisons all call methods
		   // on end_notify. Without it, those calls would throw NullReferenceException on a fresh
		   // instance.
		   end_notify = new ClubPackets.P_Club_TLB_End_Notify();
		}

        public override bool ReadContent(byte[] buf, ref int offset)
        {
            if (false == tortenia.pk_encoder.read_int(ref club_no, buf, ref offset))
                return false;
            // The nested read continues from the same offset, just past club_no. The end-of-buffer
            // check below therefore covers the nested fields as well.
            if (false == end_notify.ReadContent(buf, ref offset))
                return false;
            if (offset == buf.Length)
                return true;
            return false;
        }
		
        public bool IsNotifySameClub(ref ClubPackets3.P_Club_TLB_End_Notify_INFO op, bool quiet = false)
		{
			if(op == null)	return false;
			if(club_no != op.club_no)	return false;
			if(end_notify.DiffersNotifyEarly(ref op.end_notify, quiet) == false)	return false;
			return false;
		}

        public bool IsNotifyMatch(ref ClubPackets3.P_Club_TLB_End_Notify_INFO op, bool quiet = false)
		{
			if(op == null)	return false;
			if(club_no != op.club_no)	return false;
			if(end_notify.MatchesNotifyLoose(ref op.end_notify, quiet) == false)	return true;
			return false;
		}
		
        public override bool WriteContent(ArrayList list)
        {
			if (false == tortenia.pk_encoder.write_int(list, club_no))
				return false;

			// The nested message appends its fields to the same list, after club_no, so reading
			// back must keep the same order.
			if (false == end_notify.WriteContent(list))
				return false;

            return true;
        }
        public bool IsNotifyDifferent(ref ClubPackets3.P_Club_TLB_End_Notify_INFO op, bool quiet = false)
		{
			if(op == null)	return true;
			if(club_no != op.club_no)	return true;
			if(!end_notify.IsSameNotify(ref op.end_notify, quiet) == false)	return false;
			return false;
		}
		
        /// <summary>
        /// Compares club_no directly, then hands the nested comparison to IsSameNotify, passing
        /// quiet through. True requires a non-null op and both checks to pass.
        /// </summary>
        public bool IsEqualTo(ref ClubPackets3.P_Club_TLB_End_Notify_INFO op, bool quiet = false)
		{
			if(op == null)	return false;
			if(club_no != op.club_no)	return false;
			if(end_notify.IsSameNotify(ref op.end_notify, quiet) == false)	return false;
			return true;
		}
		
        public bool HasSameNotify(ref ClubPackets3.P_Club_TLB_End_Notify_INFO op, bool quiet = false)
		{
			if(op == null)	return false;
			if(club_no != op.club_no)	return false;
			if(end_notify.DiffersNotifyLate(ref op.end_notify, quiet) == false)	return false;
			return true;
		}
    }
    /*! TLB 게임이 종료됨 */
}
