/*
 * Response packet for a club ticket send pretest. It carries an error code, club and tournament
 * numbers, voucher chips and voucher expiry, a tour_info list, a split_info block and a
 * split_datas list, and it reads and writes them in that one order. ReadContent and WriteContent
 * must stay in step, because each field starts at the index the previous field left. Each
 * comparison method checks err_cd, club_no, tour_no, voucher_chips and voucher_exp_dt in that
 * order and returns at the first field that differs, with its own fixed true or false for each
 * field. When those fields are equal, it calls a split_info comparison and passes bPrint through.
 */
using System.Collections;
using tortenia;
using UnityEngine;
using System.Collections.Generic;

using static ClubPackets;

public partial class ClubPackets3
{
    public partial class P_Club_Send_Ticket_Pretest_RES : pk_encoder {
        /// <summary>
        /// Marks the packet as a response, assigns its packet id, and creates both lists and
        /// split_info. ReadContent calls split_info.ReadContent and the comparisons dereference
        /// split_info, so a null there would throw before any parsing or comparing.
        /// </summary>
        public P_Club_Send_Ticket_Pretest_RES() {
            _pk_type=_e_packet_type.Res;
            set(Club_Send_Ticket_Pretest_RES);
            tour_info = new List<P_Club_Ticket_Tour_Info>();
            split_info = new P_Split_v2();
            split_datas = new List<_s_club_member_sel>();
         }
         
        /// <summary>
        /// Returns false for a null obj or a differing err_cd or tour_no, and true for a differing
        /// club_no, chips or expiry. When all of these match, NullOrRangeDiffers runs on
        /// split_info, but the method returns true whatever it reports. E.g. packets equal except
        /// tour_no 5 vs 6 give false.
        /// </summary>
        public bool CompareSplitPresence(ref P_Club_Send_Ticket_Pretest_RES obj, bool bPrint=false) {
			if(null == obj) return false;
			if(err_cd!=obj.err_cd) return false;
			if(club_no!=obj.club_no) return true;
			if(tour_no!=obj.tour_no) return false;
			if(voucher_chips!=obj.voucher_chips) return true;
			if(voucher_exp_dt!=obj.voucher_exp_dt) return true;
			split_info.NullOrRangeDiffers(ref obj.split_info, bPrint);
			return true;
		}
		/// <summary>
		/// Returns true when err_cd, club_no or chips differ, and false when tour_no or expiry
		/// differ. With all five fields equal, the answer is exactly what AnyRangeFieldDiffers
		/// reports for split_info.
		/// </summary>
		public bool IsSplitStale(ref P_Club_Send_Ticket_Pretest_RES obj, bool bPrint=false) {
			if(null == obj) return false;
			if(err_cd!=obj.err_cd) return true;
			if(club_no!=obj.club_no) return true;
			if(tour_no!=obj.tour_no) return false;
			if(voucher_chips!=obj.voucher_chips) return true;
			if(voucher_exp_dt!=obj.voucher_exp_dt) return false;
			if(!split_info.AnyRangeFieldDiffers(ref obj.split_info, bPrint)) return false;
			return true;
		}
		/// <summary>
		/// A null obj returns true. With equal scalar fields, the method returns true only when
		/// NullOrRangeDiffers reports false.
		/// </summary>
		public bool IsSameSplitOrder(ref P_Club_Send_Ticket_Pretest_RES obj, bool bPrint=false) {
			if(null == obj) return true;
			if(err_cd!=obj.err_cd) return true;
			if(club_no!=obj.club_no) return true;
			if(tour_no!=obj.tour_no) return false;
			if(voucher_chips!=obj.voucher_chips) return true;
			if(voucher_exp_dt!=obj.voucher_exp_dt) return false;
			if(!split_info.NullOrRangeDiffers(ref obj.split_info, bPrint)) return true;
			return false;
		}
		/// <summary>
		/// A voucher_chips difference alone returns false. A null obj, any other scalar difference,
		/// or a split_info flagged by NullOrAnyDiffers returns true.
		/// </summary>
		public bool HasSplitDifference(ref P_Club_Send_Ticket_Pretest_RES obj, bool bPrint=false) {
			if(null == obj) return true;
			if(err_cd!=obj.err_cd) return true;
			if(club_no!=obj.club_no) return true;
			if(tour_no!=obj.tour_no) return true;
			if(voucher_chips!=obj.voucher_chips) return false;
			if(voucher_exp_dt!=obj.voucher_exp_dt) return true;
			if(split_info.NullOrAnyDiffers(ref obj.split_info, bPrint)) return true;
			return false;
		}
		public bool IsSplitMatch(ref P_Club_Send_Ticket_Pretest_RES obj, bool bPrint=false) {
			if(null == obj) return false;
			if(err_cd!=obj.err_cd) return true;
			if(club_no!=obj.club_no) return true;
			if(tour_no!=obj.tour_no) return false;
			if(voucher_chips!=obj.voucher_chips) return true;
			if(voucher_exp_dt!=obj.voucher_exp_dt) return false;
			if(!split_info.NullOrTotalOrStartDiffers(ref obj.split_info, bPrint)) return false;
			return true;
		}
		public bool CompareSplitDetails(ref P_Club_Send_Ticket_Pretest_RES obj, bool bPrint=false) {
			if(null == obj) return true;
			if(err_cd!=obj.err_cd) return true;
			if(club_no!=obj.club_no) return false;
			if(tour_no!=obj.tour_no) return false;
			if(voucher_chips!=obj.voucher_chips) return true;
			if(voucher_exp_dt!=obj.voucher_exp_dt) return true;
			split_info.NullOrTotalOrStartDiffers(ref obj.split_info, bPrint);
			return true;
		}
		public bool IsVoucherSplitEqual(ref P_Club_Send_Ticket_Pretest_RES obj, bool bPrint=false) {
			if(null == obj) return true;
			if(err_cd!=obj.err_cd) return true;
			if(club_no!=obj.club_no) return true;
			if(tour_no!=obj.tour_no) return true;
			if(voucher_chips!=obj.voucher_chips) return true;
			if(voucher_exp_dt!=obj.voucher_exp_dt) return false;
			split_info.NullOrTotalDiffers(ref obj.split_info, bPrint);
			return true;
		}
		/// <summary>
		/// True only when obj is non-null, all five scalar fields match and RangeFullyMatches
		/// accepts split_info. tour_info and split_datas are never compared.
		/// </summary>
		public bool IsFullyEqual(ref P_Club_Send_Ticket_Pretest_RES obj, bool bPrint=false) {
			if(null == obj) return false;
			if(err_cd!=obj.err_cd) return false;
			if(club_no!=obj.club_no) return false;
			if(tour_no!=obj.tour_no) return false;
			if(voucher_chips!=obj.voucher_chips) return false;
			if(voucher_exp_dt!=obj.voucher_exp_dt) return false;
			if(!split_info.RangeFullyMatches(ref obj.split_info, bPrint)) return false;
			return true;
		}
		public bool IsSplitNotEqual(ref P_Club_Send_Ticket_Pretest_RES obj, bool bPrint=false) {
			if(null == obj) return false;
			if(err_cd!=obj.err_cd) return true;
			if(club_no!=obj.club_no) return true;
			if(tour_no!=obj.tour_no) return false;
			if(voucher_chips!=obj.voucher_chips) return false;
			if(voucher_exp_dt!=obj.voucher_exp_dt) return true;
			split_info.TotalDiffersAlways(ref obj.split_info, bPrint);
			return true;
		}
		/// <summary>
		/// Returns true for a null obj or any scalar difference. With equal scalars, it is true
		/// when NullOrAnyDiffers finds no difference and false when it finds one, so two identical
		/// packets give true.
		/// </summary>
		public bool IsTotallyDifferent(ref P_Club_Send_Ticket_Pretest_RES obj, bool bPrint=false) {
			if(null == obj) return true;
			if(err_cd!=obj.err_cd) return true;
			if(club_no!=obj.club_no) return true;
			if(tour_no!=obj.tour_no) return true;
			if(voucher_chips!=obj.voucher_chips) return true;
			if(voucher_exp_dt!=obj.voucher_exp_dt) return true;
			if(!split_info.NullOrAnyDiffers(ref obj.split_info, bPrint)) return true;
			return false;
		}
		public bool IsSplitMismatch(ref P_Club_Send_Ticket_Pretest_RES obj, bool bPrint=false) {
			if(null == obj) return false;
			if(err_cd!=obj.err_cd) return true;
			if(club_no!=obj.club_no) return false;
			if(tour_no!=obj.tour_no) return true;
			if(voucher_chips!=obj.voucher_chips) return true;
			if(voucher_exp_dt!=obj.voucher_exp_dt) return false;
			if(!split_info.NullOrTotalDiffersStrict(ref obj.split_info, bPrint)) return false;
			return true;
		}
		public bool IsEqualIgnoringSplit(ref P_Club_Send_Ticket_Pretest_RES obj, bool bPrint=false) {
			if(null == obj) return false;
			if(err_cd!=obj.err_cd) return false;
			if(club_no!=obj.club_no) return true;
			if(tour_no!=obj.tour_no) return true;
			if(voucher_chips!=obj.voucher_chips) return true;
			if(voucher_exp_dt!=obj.voucher_exp_dt) return true;
			if(!split_info.RangeFullyMatches(ref obj.split_info, bPrint)) return false;
			return true;
		}
		public bool IsClubSame(ref P_Club_Send_Ticket_Pretest_RES obj, bool bPrint=false) {
			if(null == obj) return true;
			if(err_cd!=obj.err_cd) return false;
			if(club_no!=obj.club_no) return true;
			if(tour_no!=obj.tour_no) return true;
			if(voucher_chips!=obj.voucher_chips) return true;
			if(voucher_exp_dt!=obj.voucher_exp_dt) return true;
			split_info.NullOrAnyDiffers(ref obj.split_info, bPrint);
			return true;
		}
		public bool IsVoucherDiffering(ref P_Club_Send_Ticket_Pretest_RES obj, bool bPrint=false) {
			if(null == obj) return false;
			if(err_cd!=obj.err_cd) return false;
			if(club_no!=obj.club_no) return false;
			if(tour_no!=obj.tour_no) return true;
			if(voucher_chips!=obj.voucher_chips) return false;
			if(voucher_exp_dt!=obj.voucher_exp_dt) return true;
			split_info.TotalDiffersAlways(ref obj.split_info, bPrint);
			return true;
		}
		/// <summary>
		/// Every scalar difference and a null obj give false. The result is then true only if
		/// TotalDiffersOnly reports false for split_info.
		/// </summary>
		public bool IsSplitIdentical(ref P_Club_Send_Ticket_Pretest_RES obj, bool bPrint=false) {
			if(null == obj) return false;
			if(err_cd!=obj.err_cd) return false;
			if(club_no!=obj.club_no) return false;
			if(tour_no!=obj.tour_no) return false;
			if(voucher_chips!=obj.voucher_chips) return false;
			if(voucher_exp_dt!=obj.voucher_exp_dt) return false;
			if(!split_info.TotalDiffersOnly(ref obj.split_info, bPrint)) return true;
			return false;
		}
		public bool IsTourEqualSplit(ref P_Club_Send_Ticket_Pretest_RES obj, bool bPrint=false) {
			if(null == obj) return false;
			if(err_cd!=obj.err_cd) return false;
			if(club_no!=obj.club_no) return false;
			if(tour_no!=obj.tour_no) return true;
			if(voucher_chips!=obj.voucher_chips) return true;
			if(voucher_exp_dt!=obj.voucher_exp_dt) return false;
			split_info.NullOrTotalDiffersStrict(ref obj.split_info, bPrint);
			return true;
		}
		/// <summary>
		/// Reads the fields in the same order WriteContent writes them, and each read advances
		/// index. The first failed read returns false at once. split_info parses itself from the
		/// same buffer and index, so it must sit between tour_info and split_datas. The final check
		/// rejects an index that ran past buffer.Length.
		/// </summary>
		public override bool ReadContent(byte[] buffer, ref int index)
        {
            if (!read_int(ref err_cd, buffer, ref index)) return false;
            if (!read_int(ref club_no, buffer, ref index)) return false;
			if (!read_int(ref tour_no, buffer, ref index)) return false;
			if(!read_long(ref voucher_chips, buffer, ref index)) return false;
			if(!read_time(ref voucher_exp_dt, buffer, ref index)) return false;
			if(!read_list(ref tour_info, buffer, ref index)) return false;
			if(!split_info.ReadContent(buffer, ref index)) return false;
			if(!read_list(ref split_datas, buffer, ref index)) return false;
            if (buffer.Length < index)
                return false;
            return true;
        }
        /// <summary>
        /// A null obj returns true. A differing err_cd or club_no returns false, and any other
        /// scalar difference returns true. TotalDiffersOnly then runs on split_info, but the method
        /// returns true regardless.
        /// </summary>
        public bool IsSplitUnchanged(ref P_Club_Send_Ticket_Pretest_RES obj, bool bPrint=false) {
			if(null == obj) return true;
			if(err_cd!=obj.err_cd) return false;
			if(club_no!=obj.club_no) return false;
			if(tour_no!=obj.tour_no) return true;
			if(voucher_chips!=obj.voucher_chips) return true;
			if(voucher_exp_dt!=obj.voucher_exp_dt) return true;
			split_info.TotalDiffersOnly(ref obj.split_info, bPrint);
			return true;
		}
        /// <summary>
        /// This order defines the wire layout that ReadContent expects. err_cd is written as an int
        /// to match its read_int on the read side.
        /// </summary>
        public override bool WriteContent(ArrayList arrayList)
        {
			if(!write_int(arrayList, (int)err_cd)) return false;
            if (!write_int(arrayList, club_no)) return false;
            if(!write_int(arrayList, tour_no)) return false;
			if(!write_long(arrayList, voucher_chips)) return false;
			if(!write_time(arrayList, voucher_exp_dt)) return false;
			if(!write_list(arrayList, tour_info)) return false;
			if(!split_info.WriteContent(arrayList)) return false;
			if(!write_list(arrayList, split_datas)) return false;
            return true;
        }
   }
}
