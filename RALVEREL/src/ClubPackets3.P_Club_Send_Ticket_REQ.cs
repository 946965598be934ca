/*
 * Request packet for a club ticket send. It carries a club number, a list of user numbers, a
 * tournament number, voucher chips and a voucher expiry, and it writes and reads them in that
 * field order. The constructor tags the packet as a request and sets its id. WriteContent and
 * ReadContent must keep the same sequence, because each value starts where the previous one left
 * index. The comparison methods check club_no, tour_no, voucher_chips and voucher_exp_dt in that
 * order and return at the first difference. None of them looks at user_no_list or uses bPrint.
 */
using System;
using System.Collections;
using tortenia;
using UnityEngine;
using System.Collections.Generic;
public partial class ClubPackets3
{
	#region 보내기 요청
    [System.Serializable]
    public class P_Club_Send_Ticket_REQ : pk_encoder {
        /// <summary>
        /// 동호회 아이디
        /// </summary>
        public int club_no;
        /// <summary>
        /// 참여 회원 아이디
        /// </summary>
        public List<long> user_no_list;
        /// <summary>
        /// 토너먼트 아이디 
        /// </summary>
        public int tour_no;						
        /// <summary>
        /// 이용권 이용 스택
        /// </summary>
        public long voucher_chips;				
        /// <summary>
        /// 이용권 만료일
        /// </summary>
        public long voucher_exp_dt;				
        /// <summary>
        /// Starting user_no_list empty gives WriteContent a list to write even when no users were
        /// added.
        /// </summary>
        public P_Club_Send_Ticket_REQ() {
            _pk_type=_e_packet_type.Req;
            set(Club_Send_Ticket_REQ);
            user_no_list = new List<long>();
         }
         
        /// <summary>
        /// Reordering either this method or ReadContent alone misaligns every field after the
        /// change.
        /// </summary>
        public override bool WriteContent(ArrayList arrayList)
        {
            if (!write_int(arrayList, club_no)) return false;
            if(!write_longs(arrayList, user_no_list)) return false;
			if(!write_int(arrayList, tour_no)) return false;
			if(!write_long(arrayList, voucher_chips)) return false;
			if(!write_time(arrayList, voucher_exp_dt)) return false;
            return true;
        }
        /// <summary>
        /// Returns true for a null obj, a differing club_no or a differing expiry. A differing
        /// tour_no or chips returns false, as do fully equal packets. E.g. club 3 vs 3 with tour 7
        /// vs 8 gives false.
        /// </summary>
        public bool IsClubDifferent(ref P_Club_Send_Ticket_REQ obj, bool bPrint=false) {
			if(null == obj) return true;
			if(club_no!=obj.club_no) return true;
			if(tour_no!=obj.tour_no) return false;
			if(voucher_chips!=obj.voucher_chips) return false;
			if(voucher_exp_dt!=obj.voucher_exp_dt) return true;
			return false;
		}
		/// <summary>
		/// True only when obj is non-null and all four scalar fields match; user_no_list may still
		/// differ.
		/// </summary>
		public bool IsSameRequest(ref P_Club_Send_Ticket_REQ obj, bool bPrint=false) {
			if(null == obj) return false;
			if(club_no!=obj.club_no) return false;
			if(tour_no!=obj.tour_no) return false;
			if(voucher_chips!=obj.voucher_chips) return false;
			if(voucher_exp_dt!=obj.voucher_exp_dt) return false;
			return true;
		}
		/// <summary>
		/// The buffer.Length check fails the parse when index has moved past the end of the buffer.
		/// </summary>
		public override bool ReadContent(byte[] buffer, ref int index)
        {
            if (!read_int(ref club_no, buffer, ref index)) return false;
            if(!read_longs(ref user_no_list, buffer, ref index)) return false;
			if (!read_int(ref tour_no, buffer, ref index)) return false;
			if(!read_long(ref voucher_chips, buffer, ref index)) return false;
			if(!read_time(ref voucher_exp_dt, buffer, ref index)) return false;
            if (buffer.Length < index)
                return false;
            return true;
        }
        /// <summary>
        /// Equal packets return true, as does a differing tour_no or expiry. A null obj, a
        /// differing club_no or differing chips give false.
        /// </summary>
        public bool IsTourDifferent(ref P_Club_Send_Ticket_REQ obj, bool bPrint=false) {
			if(null == obj) return false;
			if(club_no!=obj.club_no) return false;
			if(tour_no!=obj.tour_no) return true;
			if(voucher_chips!=obj.voucher_chips) return false;
			if(voucher_exp_dt!=obj.voucher_exp_dt) return true;
			return true;
		}
		/// <summary>
		/// True in one case only: same club and tour but different voucher_chips. Everything else,
		/// including equal packets, gives false.
		/// </summary>
		public bool IsVoucherChipsEqual(ref P_Club_Send_Ticket_REQ obj, bool bPrint=false) {
			if(null == obj) return false;
			if(club_no!=obj.club_no) return false;
			if(tour_no!=obj.tour_no) return false;
			if(voucher_chips!=obj.voucher_chips) return true;
			if(voucher_exp_dt!=obj.voucher_exp_dt) return false;
			return false;
		}
		/// <summary>
		/// True when the club matches and either the tour differs, or the tour also matches and the
		/// chips differ. Otherwise false.
		/// </summary>
		public bool IsChipsDifferent(ref P_Club_Send_Ticket_REQ obj, bool bPrint=false) {
			if(null == obj) return false;
			if(club_no!=obj.club_no) return false;
			if(tour_no!=obj.tour_no) return true;
			if(voucher_chips!=obj.voucher_chips) return true;
			if(voucher_exp_dt!=obj.voucher_exp_dt) return false;
			return false;
		}
		/// <summary>
		/// True whenever obj is non-null and club_no and tour_no match, whatever the chips and
		/// expiry hold.
		/// </summary>
		public bool IsClubAndTourSame(ref P_Club_Send_Ticket_REQ obj, bool bPrint=false) {
			if(null == obj) return false;
			if(club_no!=obj.club_no) return false;
			if(tour_no!=obj.tour_no) return false;
			if(voucher_chips!=obj.voucher_chips) return true;
			if(voucher_exp_dt!=obj.voucher_exp_dt) return true;
			return true;
		}
		/// <summary>
		/// A null obj, a tour_no difference or fully equal packets give true. A club_no, chips or
		/// expiry difference gives false.
		/// </summary>
		public bool IsVoucherExpiryEqual(ref P_Club_Send_Ticket_REQ obj, bool bPrint=false) {
			if(null == obj) return true;
			if(club_no!=obj.club_no) return false;
			if(tour_no!=obj.tour_no) return true;
			if(voucher_chips!=obj.voucher_chips) return false;
			if(voucher_exp_dt!=obj.voucher_exp_dt) return false;
			return true;
		}
		public bool IsExpiryDifferent(ref P_Club_Send_Ticket_REQ obj, bool bPrint=false) {
			if(null == obj) return false;
			if(club_no!=obj.club_no) return false;
			if(tour_no!=obj.tour_no) return true;
			if(voucher_chips!=obj.voucher_chips) return false;
			if(voucher_exp_dt!=obj.voucher_exp_dt) return true;
			return true;
		}
		/// <summary>
		/// True only for a null obj, or for the same club with a different tour.
		/// </summary>
		public bool IsClubEqualOnly(ref P_Club_Send_Ticket_REQ obj, bool bPrint=false) {
			if(null == obj) return true;
			if(club_no!=obj.club_no) return false;
			if(tour_no!=obj.tour_no) return true;
			if(voucher_chips!=obj.voucher_chips) return false;
			if(voucher_exp_dt!=obj.voucher_exp_dt) return false;
			return false;
		}
		/// <summary>
		/// True when club_no, tour_no or chips differ. A null obj, a difference in expiry alone, or
		/// equal packets give false.
		/// </summary>
		public bool IsChipsAndClubDifferent(ref P_Club_Send_Ticket_REQ obj, bool bPrint=false) {
			if(null == obj) return false;
			if(club_no!=obj.club_no) return true;
			if(tour_no!=obj.tour_no) return true;
			if(voucher_chips!=obj.voucher_chips) return true;
			if(voucher_exp_dt!=obj.voucher_exp_dt) return false;
			return false;
		}
   }
	#endregion
}
