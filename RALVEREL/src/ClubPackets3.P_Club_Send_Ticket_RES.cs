/*
 * Response packet for a club ticket send. It carries an ErrorCode2 result, club and tournament
 * numbers, voucher chips and a voucher expiry, and it reads and writes them in that order. Its
 * comparison methods walk err_cd, club_no, tour_no, voucher_chips and voucher_exp_dt in that order
 * and return at the first field that differs, with a result fixed per method and field. They
 * accept bPrint but never use it.
 */
using System;
using System.Collections;
using tortenia;
using UnityEngine;
public partial class ClubPackets3
{
	#region 보내기 응답

    [System.Serializable]
    public partial class P_Club_Send_Ticket_RES : pk_encoder {
        /// <summary>
        /// 처리 결과 코드
        /// </summary>
        public ErrorCode2 err_cd;				
        /// <summary>
        /// 동호회 아이디
        /// </summary>
        public int club_no;						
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
        /// True for a null obj or a difference in any of the first four fields. A difference in
        /// expiry alone, or equal packets, return false.
        /// </summary>
        public bool IsErrorDifferent(ref P_Club_Send_Ticket_RES obj, bool bPrint=false) {
			if(null == obj) return true;
			if(err_cd!=obj.err_cd) return true;
			if(club_no!=obj.club_no) return true;
			if(tour_no!=obj.tour_no) return true;
			if(voucher_chips!=obj.voucher_chips) return true;
			if(voucher_exp_dt!=obj.voucher_exp_dt) return false;
			return false;
		}
		/// <summary>
		/// Returns true only when err_cd and club_no match and tour_no or voucher_chips differ.
		/// </summary>
		public bool IsErrorAndClubDifferent(ref P_Club_Send_Ticket_RES obj, bool bPrint=false) {
			if(null == obj) return false;
			if(err_cd!=obj.err_cd) return false;
			if(club_no!=obj.club_no) return false;
			if(tour_no!=obj.tour_no) return true;
			if(voucher_chips!=obj.voucher_chips) return true;
			if(voucher_exp_dt!=obj.voucher_exp_dt) return false;
			return false;
		}
		/// <summary>
		/// Tags the packet as a response with the Club_Send_Ticket_RES id. No field is set here, so
		/// each keeps its default until ReadContent runs.
		/// </summary>
		public P_Club_Send_Ticket_RES() {
            _pk_type=_e_packet_type.Res;
            set(Club_Send_Ticket_RES);
         }
         
        /// <summary>
        /// Reads the fields in the order WriteContent writes them. err_cd goes through read_int
        /// here and is cast to int on the write side. The final check rejects an index that went
        /// past the buffer end.
        /// </summary>
        public override bool ReadContent(byte[] buffer, ref int index)
        {
            if (!read_int(ref err_cd, buffer, ref index)) return false;
            if (!read_int(ref club_no, buffer, ref index)) return false;
			if (!read_int(ref tour_no, buffer, ref index)) return false;
			if(!read_long(ref voucher_chips, buffer, ref index)) return false;
			if(!read_time(ref voucher_exp_dt, buffer, ref index)) return false;
            if (buffer.Length < index)
                return false;
            return true;
        }
        /// <summary>
        /// Makes the same decisions as IsErrorAndClubDifferent, field for field.
        /// </summary>
        public bool IsClubErrorMismatch(ref P_Club_Send_Ticket_RES obj, bool bPrint=false) {
			if(null == obj) return false;
			if(err_cd!=obj.err_cd) return false;
			if(club_no!=obj.club_no) return false;
			if(tour_no!=obj.tour_no) return true;
			if(voucher_chips!=obj.voucher_chips) return true;
			if(voucher_exp_dt!=obj.voucher_exp_dt) return false;
			return false;
		}
		/// <summary>
		/// True when err_cd differs, or when the first four fields match and only the expiry
		/// differs. Otherwise false, including for equal packets.
		/// </summary>
		public bool IsChipsAndExpiryEqual(ref P_Club_Send_Ticket_RES obj, bool bPrint=false) {
			if(null == obj) return false;
			if(err_cd!=obj.err_cd) return true;
			if(club_no!=obj.club_no) return false;
			if(tour_no!=obj.tour_no) return false;
			if(voucher_chips!=obj.voucher_chips) return false;
			if(voucher_exp_dt!=obj.voucher_exp_dt) return true;
			return false;
		}
		/// <summary>
		/// True for a null obj, for equal packets, or when chips are the first field to differ.
		/// False when err_cd, club_no, tour_no or, with chips equal, the expiry is the first field
		/// to differ.
		/// </summary>
		public bool IsChipsDifferentOnly(ref P_Club_Send_Ticket_RES obj, bool bPrint=false) {
			if(null == obj) return true;
			if(err_cd!=obj.err_cd) return false;
			if(club_no!=obj.club_no) return false;
			if(tour_no!=obj.tour_no) return false;
			if(voucher_chips!=obj.voucher_chips) return true;
			if(voucher_exp_dt!=obj.voucher_exp_dt) return false;
			return true;
		}
		/// <summary>
		/// Full equality: true only when obj is non-null and all five fields match.
		/// </summary>
		public bool IsSameResponse(ref P_Club_Send_Ticket_RES obj, bool bPrint=false) {
			if(null == obj) return false;
			if(err_cd!=obj.err_cd) return false;
			if(club_no!=obj.club_no) return false;
			if(tour_no!=obj.tour_no) return false;
			if(voucher_chips!=obj.voucher_chips) return false;
			if(voucher_exp_dt!=obj.voucher_exp_dt) return false;
			return true;
		}
		/// <summary>
		/// True for a null obj, or when err_cd, club_no and tour_no all match, whatever the chips
		/// and expiry hold.
		/// </summary>
		public bool IsTourAndChipsEqual(ref P_Club_Send_Ticket_RES obj, bool bPrint=false) {
			if(null == obj) return true;
			if(err_cd!=obj.err_cd) return false;
			if(club_no!=obj.club_no) return false;
			if(tour_no!=obj.tour_no) return false;
			if(voucher_chips!=obj.voucher_chips) return true;
			if(voucher_exp_dt!=obj.voucher_exp_dt) return true;
			return true;
		}
		/// <summary>
		/// Returns the same results as IsChipsDifferentOnly except that a null obj gives false.
		/// </summary>
		public bool IsExpiryDifferentOnly(ref P_Club_Send_Ticket_RES obj, bool bPrint=false) {
			if(null == obj) return false;
			if(err_cd!=obj.err_cd) return false;
			if(club_no!=obj.club_no) return false;
			if(tour_no!=obj.tour_no) return false;
			if(voucher_chips!=obj.voucher_chips) return true;
			if(voucher_exp_dt!=obj.voucher_exp_dt) return false;
			return true;
		}
		/// <summary>
		/// Writes in the order ReadContent reads. err_cd is cast to int so it pairs with read_int.
		/// </summary>
		public override bool WriteContent(ArrayList arrayList)
        {
			if(!write_int(arrayList, (int)err_cd)) return false;
            if (!write_int(arrayList, club_no)) return false;
            if(!write_int(arrayList, tour_no)) return false;
			if(!write_long(arrayList, voucher_chips)) return false;
			if(!write_time(arrayList, voucher_exp_dt)) return false;
            return true;
        }
        /// <summary>
        /// True only when err_cd matches and club_no, tour_no or chips are the first field to
        /// differ. A difference in expiry alone, or equal packets, give false.
        /// </summary>
        public bool IsErrorEqualOnly(ref P_Club_Send_Ticket_RES obj, bool bPrint=false) {
			if(null == obj) return false;
			if(err_cd!=obj.err_cd) return false;
			if(club_no!=obj.club_no) return true;
			if(tour_no!=obj.tour_no) return true;
			if(voucher_chips!=obj.voucher_chips) return true;
			if(voucher_exp_dt!=obj.voucher_exp_dt) return false;
			return false;
		}
   }
	#endregion
}
