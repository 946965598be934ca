/*
 * Defines the message types for a club TLB list exchange, all nested in ClubPackets3 and built on
 * pk_encoder: a start response, update messages that carry a page of
 * ClubPackets.P_Club_TLB_List_Data records, an end message, and a view-detail start request. Each
 * ReadContent pulls fields from a received byte array in a fixed order through the pk_encoder read
 * helpers, advancing one shared pos. Each WriteContent appends fields to an ArrayList in that same
 * order, so a reader and its writer must be changed together. The other methods compare an
 * instance with another of its type field by field, in declaration order. Each of them returns a
 * hard-coded result at the first field that differs, so which field differs first decides the
 * answer.
 */
using tortenia;
using System;
using System.Collections;
using System.Collections.Generic;

public partial class ClubPackets3
{
    public partial class P_Club_TLB_List_Start_RES : pk_encoder
    {
        /// <summary>
        /// Tags a new instance before use: it sets the packet kind and passes the
        /// Club_TLB_List_Start_RES identifier to the base set, the same two steps the other
        /// constructors here take with their own identifiers.
        /// </summary>
        public P_Club_TLB_List_Start_RES()
        {
            _pk_type = (_e_packet_type)2;
            base.set(Club_TLB_List_Start_RES);
        }

        /// <summary>
        /// Like every comparer in this file, it takes rhs by ref, so callers must pass an
        /// assignable variable; the method only reads it. It checks err_cd, view_uid, club_no,
        /// is_in_progress, s_idx and page_size in order and stops at the first mismatch. A null rhs
        /// or a differing err_cd gives false. Any other outcome gives true, full equality included.
        /// For example, with equal err_cd and only page_size differing the result is true, and with
        /// all six equal it is also true.
        /// </summary>
        public bool HasDifferentSearchIndex(ref P_Club_TLB_List_Start_RES rhs, bool full_compare_opt = false)
        {
            if (rhs == null)
            {
                return false;
            }
            if (err_cd != rhs.err_cd)
            {
                return false;
            }
            if (view_uid != rhs.view_uid)
            {
                return true;
            }
            if (club_no != rhs.club_no)
            {
                return true;
            }
            if (is_in_progress != rhs.is_in_progress)
            {
                return true;
            }
            if (s_idx != rhs.s_idx)
            {
                return true;
            }
            if (page_size != rhs.page_size)
            {
                return true;
            }
            return true;
        }

        /// <summary>
        /// Gives false for a null rhs, a differing err_cd, or a differing s_idx when err_cd through
        /// is_in_progress all match. Every other case gives true, including full equality. For
        /// example, if err_cd, view_uid, club_no and is_in_progress match and s_idx is 0 against
        /// 20, the result is false; if only page_size differs, it is true.
        /// </summary>
        public bool HasDifferentViewOrIndex(ref P_Club_TLB_List_Start_RES rhs, bool full_compare_opt = false)
        {
            if (rhs == null)
            {
                return false;
            }
            if (err_cd != rhs.err_cd)
            {
                return false;
            }
            if (view_uid != rhs.view_uid)
            {
                return true;
            }
            if (club_no != rhs.club_no)
            {
                return true;
            }
            if (is_in_progress != rhs.is_in_progress)
            {
                return true;
            }
            if (s_idx != rhs.s_idx)
            {
                return false;
            }
            if (page_size != rhs.page_size)
            {
                return true;
            }
            return true;
        }

        /// <summary>
        /// Gives false for a null rhs or a differing err_cd. With those equal, a first difference
        /// in view_uid, club_no or s_idx gives true; a first difference in is_in_progress or
        /// page_size gives false. Full equality gives true. For example, matching err_cd, view_uid
        /// and club_no with is_in_progress true against false returns false, whatever s_idx holds.
        /// </summary>
        public bool HasDifferentProgress(ref P_Club_TLB_List_Start_RES rhs, bool full_compare_opt = false)
        {
            if (rhs == null)
            {
                return false;
            }
            if (err_cd != rhs.err_cd)
            {
                return false;
            }
            if (view_uid != rhs.view_uid)
            {
                return true;
            }
            if (club_no != rhs.club_no)
            {
                return true;
            }
            if (is_in_progress != rhs.is_in_progress)
            {
                return false;
            }
            if (s_idx != rhs.s_idx)
            {
                return true;
            }
            if (page_size != rhs.page_size)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Gives true for a null rhs. Otherwise a first difference in err_cd, view_uid, club_no or
        /// s_idx gives false, and a first difference in is_in_progress or page_size gives true.
        /// Full equality also gives true. For example, two instances equal except page_size 10
        /// against 20 return true, while the same pair with different club_no returns false.
        /// </summary>
        public bool IsDifferentInProgressOrPage(ref P_Club_TLB_List_Start_RES rhs, bool full_compare_opt = false)
        {
            if (rhs == null)
            {
                return true;
            }
            if (err_cd != rhs.err_cd)
            {
                return false;
            }
            if (view_uid != rhs.view_uid)
            {
                return false;
            }
            if (club_no != rhs.club_no)
            {
                return false;
            }
            if (is_in_progress != rhs.is_in_progress)
            {
                return true;
            }
            if (s_idx != rhs.s_idx)
            {
                return false;
            }
            if (page_size != rhs.page_size)
            {
                return true;
            }
            return true;
        }

        /// <summary>
        /// Field-by-field equality of the six scalar fields; true only when rhs is non-null and all
        /// six match exactly. A null rhs gives false.
        /// </summary>
        public bool IsEqualTo(ref P_Club_TLB_List_Start_RES rhs, bool full_compare_opt = false)
        {
            if (rhs == null)
            {
                return false;
            }
            if (err_cd != rhs.err_cd)
            {
                return false;
            }
            if (view_uid != rhs.view_uid)
            {
                return false;
            }
            if (club_no != rhs.club_no)
            {
                return false;
            }
            if (is_in_progress != rhs.is_in_progress)
            {
                return false;
            }
            if (s_idx != rhs.s_idx)
            {
                return false;
            }
            if (page_size != rhs.page_size)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Gives true for a null rhs. Otherwise a first difference in err_cd, is_in_progress or
        /// page_size gives false, and a first difference in view_uid, club_no or s_idx gives true.
        /// Full equality gives false. For example, matching err_cd with different view_uid returns
        /// true before club_no or later fields are looked at.
        /// </summary>
        public bool IsNullOrDifferentView(ref P_Club_TLB_List_Start_RES rhs, bool full_compare_opt = false)
        {
            if (rhs == null)
            {
                return true;
            }
            if (err_cd != rhs.err_cd)
            {
                return false;
            }
            if (view_uid != rhs.view_uid)
            {
                return true;
            }
            if (club_no != rhs.club_no)
            {
                return true;
            }
            if (is_in_progress != rhs.is_in_progress)
            {
                return false;
            }
            if (s_idx != rhs.s_idx)
            {
                return true;
            }
            if (page_size != rhs.page_size)
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// Gives false for a null rhs or a first difference in err_cd, view_uid or s_idx. A first
        /// difference in club_no, is_in_progress or page_size gives true, and full equality gives
        /// false. For example, equal err_cd and view_uid with club_no 5 against 6 returns true.
        /// </summary>
        public bool HasDifferentClubOrPageSize(ref P_Club_TLB_List_Start_RES rhs, bool full_compare_opt = false)
        {
            if (rhs == null)
            {
                return false;
            }
            if (err_cd != rhs.err_cd)
            {
                return false;
            }
            if (view_uid != rhs.view_uid)
            {
                return false;
            }
            if (club_no != rhs.club_no)
            {
                return true;
            }
            if (is_in_progress != rhs.is_in_progress)
            {
                return true;
            }
            if (s_idx != rhs.s_idx)
            {
                return false;
            }
            if (page_size != rhs.page_size)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Gives false for a null rhs, a differing err_cd or a differing view_uid. Once both match,
        /// a difference in any of club_no, is_in_progress, s_idx or page_size gives true, and full
        /// equality gives false. So with err_cd and view_uid equal, it answers whether any later
        /// field differs.
        /// </summary>
        public bool HasDifferentClubOrProgress(ref P_Club_TLB_List_Start_RES rhs, bool full_compare_opt = false)
        {
            if (rhs == null)
            {
                return false;
            }
            if (err_cd != rhs.err_cd)
            {
                return false;
            }
            if (view_uid != rhs.view_uid)
            {
                return false;
            }
            if (club_no != rhs.club_no)
            {
                return true;
            }
            if (is_in_progress != rhs.is_in_progress)
            {
                return true;
            }
            if (s_idx != rhs.s_idx)
            {
                return true;
            }
            if (page_size != rhs.page_size)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Gives true for a null rhs. A first difference in err_cd or page_size gives false. A
        /// first difference in view_uid, club_no, is_in_progress or s_idx gives true. Full equality
        /// gives false. For example, a pair equal except page_size returns false, and a pair
        /// differing only in s_idx returns true.
        /// </summary>
        public bool HasDifferentPageSizeOnly(ref P_Club_TLB_List_Start_RES rhs, bool full_compare_opt = false)
        {
            if (rhs == null)
            {
                return true;
            }
            if (err_cd != rhs.err_cd)
            {
                return false;
            }
            if (view_uid != rhs.view_uid)
            {
                return true;
            }
            if (club_no != rhs.club_no)
            {
                return true;
            }
            if (is_in_progress != rhs.is_in_progress)
            {
                return true;
            }
            if (s_idx != rhs.s_idx)
            {
                return true;
            }
            if (page_size != rhs.page_size)
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// Gives true for a null rhs or a differing err_cd. A differing view_uid then gives false.
        /// With view_uid equal, a difference in any of club_no, is_in_progress, s_idx or page_size
        /// gives true. Full equality gives false. For example, view_uid 1 against 2 with equal
        /// err_cd returns false even if every later field differs.
        /// </summary>
        public bool HasDifferentViewOrPageSize(ref P_Club_TLB_List_Start_RES rhs, bool full_compare_opt = false)
        {
            if (rhs == null)
            {
                return true;
            }
            if (err_cd != rhs.err_cd)
            {
                return true;
            }
            if (view_uid != rhs.view_uid)
            {
                return false;
            }
            if (club_no != rhs.club_no)
            {
                return true;
            }
            if (is_in_progress != rhs.is_in_progress)
            {
                return true;
            }
            if (s_idx != rhs.s_idx)
            {
                return true;
            }
            if (page_size != rhs.page_size)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Gives true for a null rhs. A first difference in err_cd, view_uid or page_size gives
        /// false. A first difference in club_no, is_in_progress or s_idx gives true. Full equality
        /// gives true. For example, a pair equal except page_size returns false, while an exact
        /// copy returns true.
        /// </summary>
        public bool IsDifferentInClubOrFlag(ref P_Club_TLB_List_Start_RES rhs, bool full_compare_opt = false)
        {
            if (rhs == null)
            {
                return true;
            }
            if (err_cd != rhs.err_cd)
            {
                return false;
            }
            if (view_uid != rhs.view_uid)
            {
                return false;
            }
            if (club_no != rhs.club_no)
            {
                return true;
            }
            if (is_in_progress != rhs.is_in_progress)
            {
                return true;
            }
            if (s_idx != rhs.s_idx)
            {
                return true;
            }
            if (page_size != rhs.page_size)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Gives true for a null rhs and for a first difference in err_cd, view_uid, club_no,
        /// is_in_progress or page_size. A first difference in s_idx gives false, and so does full
        /// equality. For example, two instances that differ only in s_idx (0 against 50) return
        /// false.
        /// </summary>
        public bool HasDifferentSearchOrPageSize(ref P_Club_TLB_List_Start_RES rhs, bool full_compare_opt = false)
        {
            if (rhs == null)
            {
                return true;
            }
            if (err_cd != rhs.err_cd)
            {
                return true;
            }
            if (view_uid != rhs.view_uid)
            {
                return true;
            }
            if (club_no != rhs.club_no)
            {
                return true;
            }
            if (is_in_progress != rhs.is_in_progress)
            {
                return true;
            }
            if (s_idx != rhs.s_idx)
            {
                return false;
            }
            if (page_size != rhs.page_size)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Gives false for a null rhs. A first difference in err_cd, view_uid or s_idx gives true.
        /// A first difference in club_no, is_in_progress or page_size gives false. Full equality
        /// gives false. For example, equal err_cd and view_uid with differing club_no returns false
        /// without looking further.
        /// </summary>
        public bool HasDifferentErrorOrClub(ref P_Club_TLB_List_Start_RES rhs, bool full_compare_opt = false)
        {
            if (rhs == null)
            {
                return false;
            }
            if (err_cd != rhs.err_cd)
            {
                return true;
            }
            if (view_uid != rhs.view_uid)
            {
                return true;
            }
            if (club_no != rhs.club_no)
            {
                return false;
            }
            if (is_in_progress != rhs.is_in_progress)
            {
                return false;
            }
            if (s_idx != rhs.s_idx)
            {
                return true;
            }
            if (page_size != rhs.page_size)
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// Same decision table as HasDifferentErrorOrClub except at full equality. Null gives
        /// false; a first difference in err_cd, view_uid or s_idx gives true; one in club_no,
        /// is_in_progress or page_size gives false. When all six match, this method returns true
        /// instead of false.
        /// </summary>
        public bool HasDifferentClubAndIndex(ref P_Club_TLB_List_Start_RES rhs, bool full_compare_opt = false)
        {
            if (rhs == null)
            {
                return false;
            }
            if (err_cd != rhs.err_cd)
            {
                return true;
            }
            if (view_uid != rhs.view_uid)
            {
                return true;
            }
            if (club_no != rhs.club_no)
            {
                return false;
            }
            if (is_in_progress != rhs.is_in_progress)
            {
                return false;
            }
            if (s_idx != rhs.s_idx)
            {
                return true;
            }
            if (page_size != rhs.page_size)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Gives true for a null rhs and for a first difference in err_cd, view_uid, s_idx or
        /// page_size. A first difference in club_no or is_in_progress gives false, and full
        /// equality gives false. For example, a pair differing only in page_size returns true.
        /// </summary>
        public bool IsDifferentFromClubAndStatus(ref P_Club_TLB_List_Start_RES rhs, bool full_compare_opt = false)
        {
            if (rhs == null)
            {
                return true;
            }
            if (err_cd != rhs.err_cd)
            {
                return true;
            }
            if (view_uid != rhs.view_uid)
            {
                return true;
            }
            if (club_no != rhs.club_no)
            {
                return false;
            }
            if (is_in_progress != rhs.is_in_progress)
            {
                return false;
            }
            if (s_idx != rhs.s_idx)
            {
                return true;
            }
            if (page_size != rhs.page_size)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Gives false for a null rhs. A differing err_cd gives true. With err_cd equal, a first
        /// difference in club_no gives true, and a first difference in view_uid, is_in_progress,
        /// s_idx or page_size gives false. Full equality gives true. For example, equal err_cd with
        /// differing view_uid returns false before club_no is read.
        /// </summary>
        public bool HasDifferentViewOrStatus(ref P_Club_TLB_List_Start_RES rhs, bool full_compare_opt = false)
        {
            if (rhs == null)
            {
                return false;
            }
            if (err_cd != rhs.err_cd)
            {
                return true;
            }
            if (view_uid != rhs.view_uid)
            {
                return false;
            }
            if (club_no != rhs.club_no)
            {
                return true;
            }
            if (is_in_progress != rhs.is_in_progress)
            {
                return false;
            }
            if (s_idx != rhs.s_idx)
            {
                return false;
            }
            if (page_size != rhs.page_size)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Gives false for a null rhs. A first difference in err_cd, view_uid, s_idx or page_size
        /// gives true. A first difference in club_no or is_in_progress gives false. Full equality
        /// gives true. So with a non-null rhs, the result is false only when club_no or
        /// is_in_progress is the first field to differ.
        /// </summary>
        public bool HasDifferentErrorOrView(ref P_Club_TLB_List_Start_RES rhs, bool full_compare_opt = false)
        {
            if (rhs == null)
            {
                return false;
            }
            if (err_cd != rhs.err_cd)
            {
                return true;
            }
            if (view_uid != rhs.view_uid)
            {
                return true;
            }
            if (club_no != rhs.club_no)
            {
                return false;
            }
            if (is_in_progress != rhs.is_in_progress)
            {
                return false;
            }
            if (s_idx != rhs.s_idx)
            {
                return true;
            }
            if (page_size != rhs.page_size)
            {
                return true;
            }
            return true;
        }

        /// <summary>
        /// True only when rhs is non-null, err_cd, view_uid, club_no, is_in_progress and s_idx all
        /// match, and page_size differs. Any earlier difference, a null rhs, or full equality gives
        /// false. For example, page_size 10 against 20 with everything else equal returns true.
        /// </summary>
        public bool HasDifferentPageSizeOnlyStrict(ref P_Club_TLB_List_Start_RES rhs, bool full_compare_opt = false)
        {
            if (rhs == null)
            {
                return false;
            }
            if (err_cd != rhs.err_cd)
            {
                return false;
            }
            if (view_uid != rhs.view_uid)
            {
                return false;
            }
            if (club_no != rhs.club_no)
            {
                return false;
            }
            if (is_in_progress != rhs.is_in_progress)
            {
                return false;
            }
            if (s_idx != rhs.s_idx)
            {
                return false;
            }
            if (page_size != rhs.page_size)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Reads the six fields in the order err_cd, view_uid, club_no, is_in_progress, s_idx,
        /// page_size, advancing pos after each. The first helper that returns false ends the read
        /// with false, so later fields keep their previous values. The sender must use the same
        /// order, because no field tags are read.
        /// </summary>
        public override bool ReadContent(byte[] recv_buf, ref int pos)
        {
            // err_cd goes through the same generic integer helper as the plain ints, typed as
            // ErrorCode2, so its wire width follows that helper's handling of the enum.
            if (!read_int<ErrorCode2>(ref err_cd, recv_buf, ref pos))
            {
                return false;
            }
            if (!read_int<int>(ref view_uid, recv_buf, ref pos))
            {
                return false;
            }
            if (!read_int<int>(ref club_no, recv_buf, ref pos))
            {
                return false;
            }
            // The flag sits between club_no and s_idx on the wire, so moving it would shift every
            // later field.
            if (!read_bool(ref is_in_progress, recv_buf, ref pos))
            {
                return false;
            }
            if (!read_int<int>(ref s_idx, recv_buf, ref pos))
            {
                return false;
            }
            if (!read_int<int>(ref page_size, recv_buf, ref pos))
            {
                return false;
            }
            // pos has been advanced past every field; if it now lies beyond the buffer length, the
            // content is treated as incomplete and the packet is rejected.
            if (recv_buf.Length < pos)
            {
                return false;
            }
            return true;
        }
    }

    /// <summary>
    /// Carries one page of list results. It has the start response's header fields plus total_cnt
    /// and the datas records, and unlike the start response it also writes itself with
    /// WriteContent.
    /// </summary>
    [System.Serializable]
    public class P_Club_TLB_List_Update_INFO : pk_encoder
    {
        public ErrorCode2 err_cd;
        public int view_uid;
        public int club_no;
        public bool is_in_progress;
        public int s_idx;
        public int page_size;
        /// <summary>
        /// total_cnt is read and written as its own int, separate from datas; nothing in this class
        /// derives it from datas.Count or checks the two against each other.
        /// </summary>
        public int total_cnt;
        /// <summary>
        /// The page's records, read last by ReadContent and written last by WriteContent. None of
        /// the comparers look at this list, so two instances with different records can still
        /// compare equal.
        /// </summary>
        public List<ClubPackets.P_Club_TLB_List_Data> datas;

        public P_Club_TLB_List_Update_INFO()
        {
            _pk_type = (_e_packet_type)3;
            base.set(Club_TLB_List_Update_INFO);
            // Starting with an empty list keeps datas non-null, so a freshly built packet can take
            // records with Add and hand datas to write_list without a null check.
            datas = new List<ClubPackets.P_Club_TLB_List_Data>();
        }

        /// <summary>
        /// Equality of the seven scalar fields only; datas is not compared. True when rhs is
        /// non-null and err_cd through total_cnt all match. For example, two updates with the same
        /// header values and total_cnt 40 but different record lists return true.
        /// </summary>
        public bool IsEqualTo(ref P_Club_TLB_List_Update_INFO rhs, bool full_compare_opt = false)
        {
            if (rhs == null)
            {
                return false;
            }
            if (err_cd != rhs.err_cd)
            {
                return false;
            }
            if (view_uid != rhs.view_uid)
            {
                return false;
            }
            if (club_no != rhs.club_no)
            {
                return false;
            }
            if (is_in_progress != rhs.is_in_progress)
            {
                return false;
            }
            if (s_idx != rhs.s_idx)
            {
                return false;
            }
            if (page_size != rhs.page_size)
            {
                return false;
            }
            if (total_cnt != rhs.total_cnt)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Gives true for a null rhs. A first difference in err_cd, club_no, is_in_progress or
        /// total_cnt gives true. A first difference in view_uid, s_idx or page_size gives false.
        /// Full equality gives true. For example, equal err_cd with a differing view_uid returns
        /// false before total_cnt is checked.
        /// </summary>
        public bool HasDifferentTotalOrPageSize(ref P_Club_TLB_List_Update_INFO rhs, bool full_compare_opt = false)
        {
            if (rhs == null)
            {
                return true;
            }
            if (err_cd != rhs.err_cd)
            {
                return true;
            }
            if (view_uid != rhs.view_uid)
            {
                return false;
            }
            if (club_no != rhs.club_no)
            {
                return true;
            }
            if (is_in_progress != rhs.is_in_progress)
            {
                return true;
            }
            if (s_idx != rhs.s_idx)
            {
                return false;
            }
            if (page_size != rhs.page_size)
            {
                return false;
            }
            if (total_cnt != rhs.total_cnt)
            {
                return true;
            }
            return true;
        }

        /// <summary>
        /// Gives true for a null rhs and for a first difference in err_cd, club_no or total_cnt. A
        /// first difference in view_uid, is_in_progress, s_idx or page_size gives false. Full
        /// equality gives false. For example, a pair equal except total_cnt 40 against 41 returns
        /// true.
        /// </summary>
        public bool HasDifferentTotalCount(ref P_Club_TLB_List_Update_INFO rhs, bool full_compare_opt = false)
        {
            if (rhs == null)
            {
                return true;
            }
            if (err_cd != rhs.err_cd)
            {
                return true;
            }
            if (view_uid != rhs.view_uid)
            {
                return false;
            }
            if (club_no != rhs.club_no)
            {
                return true;
            }
            if (is_in_progress != rhs.is_in_progress)
            {
                return false;
            }
            if (s_idx != rhs.s_idx)
            {
                return false;
            }
            if (page_size != rhs.page_size)
            {
                return false;
            }
            if (total_cnt != rhs.total_cnt)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Gives true only for a null rhs or a differing err_cd. Every later field's difference,
        /// and full equality, give false. So the club_no and total_cnt checks never change the
        /// result.
        /// </summary>
        public bool HasDifferentClubOrTotal(ref P_Club_TLB_List_Update_INFO rhs, bool full_compare_opt = false)
        {
            if (rhs == null)
            {
                return true;
            }
            if (err_cd != rhs.err_cd)
            {
                return true;
            }
            if (view_uid != rhs.view_uid)
            {
                return false;
            }
            if (club_no != rhs.club_no)
            {
                return false;
            }
            if (is_in_progress != rhs.is_in_progress)
            {
                return false;
            }
            if (s_idx != rhs.s_idx)
            {
                return false;
            }
            if (page_size != rhs.page_size)
            {
                return false;
            }
            if (total_cnt != rhs.total_cnt)
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// Gives false for a null rhs and for a first difference in err_cd or view_uid. With both
        /// equal, a first difference in club_no or is_in_progress gives true. A first difference in
        /// s_idx, page_size or total_cnt gives false, as does full equality.
        /// </summary>
        public bool HasDifferentViewOrTotal(ref P_Club_TLB_List_Update_INFO rhs, bool full_compare_opt = false)
        {
            if (rhs == null)
            {
                return false;
            }
            if (err_cd != rhs.err_cd)
            {
                return false;
            }
            if (view_uid != rhs.view_uid)
            {
                return false;
            }
            if (club_no != rhs.club_no)
            {
                return true;
            }
            if (is_in_progress != rhs.is_in_progress)
            {
                return true;
            }
            if (s_idx != rhs.s_idx)
            {
                return false;
            }
            if (page_size != rhs.page_size)
            {
                return false;
            }
            if (total_cnt != rhs.total_cnt)
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// Gives true for a null rhs. A first difference in err_cd, view_uid or page_size gives
        /// false. A first difference in club_no, is_in_progress, s_idx or total_cnt gives true.
        /// Full equality gives true. For example, differing err_cd returns false even if total_cnt
        /// also differs.
        /// </summary>
        public bool HasDifferentErrorOrTotal(ref P_Club_TLB_List_Update_INFO rhs, bool full_compare_opt = false)
        {
            if (rhs == null)
            {
                return true;
            }
            if (err_cd != rhs.err_cd)
            {
                return false;
            }
            if (view_uid != rhs.view_uid)
            {
                return false;
            }
            if (club_no != rhs.club_no)
            {
                return true;
            }
            if (is_in_progress != rhs.is_in_progress)
            {
                return true;
            }
            if (s_idx != rhs.s_idx)
            {
                return true;
            }
            if (page_size != rhs.page_size)
            {
                return false;
            }
            if (total_cnt != rhs.total_cnt)
            {
                return true;
            }
            return true;
        }

        /// <summary>
        /// Reads the start response's six header fields in the same order, then total_cnt, then the
        /// record list into datas. It stops with false at the first failing helper, so a failure
        /// leaves the later fields, datas included, as they were before the call.
        /// </summary>
        public override bool ReadContent(byte[] recv_buf, ref int pos)
        {
            if (!read_int<ErrorCode2>(ref err_cd, recv_buf, ref pos))
            {
                return false;
            }
            if (!read_int<int>(ref view_uid, recv_buf, ref pos))
            {
                return false;
            }
            if (!read_int<int>(ref club_no, recv_buf, ref pos))
            {
                return false;
            }
            if (!read_bool(ref is_in_progress, recv_buf, ref pos))
            {
                return false;
            }
            if (!read_int<int>(ref s_idx, recv_buf, ref pos))
            {
                return false;
            }
            if (!read_int<int>(ref page_size, recv_buf, ref pos))
            {
                return false;
            }
            if (!read_int<int>(ref total_cnt, recv_buf, ref pos))
            {
                return false;
            }
            // The record list is the last field, so a failure anywhere inside it fails the whole
            // message even though every header field was already filled.
            if (!read_list(ref datas, recv_buf, ref pos))
            {
                return false;
            }
            // Same trailing bound check as in the start response: pos past the buffer end means
            // the content is rejected.
            if (recv_buf.Length < pos)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Gives false for a null rhs. A first difference in err_cd, view_uid, club_no,
        /// is_in_progress or s_idx gives true. A first difference in page_size or total_cnt gives
        /// false, and full equality gives false. So with a non-null rhs, the result is true only
        /// when one of the first five fields differs.
        /// </summary>
        public bool HasDifferentErrorOrPageTotal(ref P_Club_TLB_List_Update_INFO rhs, bool full_compare_opt = false)
        {
            if (rhs == null)
            {
                return false;
            }
            if (err_cd != rhs.err_cd)
            {
                return true;
            }
            if (view_uid != rhs.view_uid)
            {
                return true;
            }
            if (club_no != rhs.club_no)
            {
                return true;
            }
            if (is_in_progress != rhs.is_in_progress)
            {
                return true;
            }
            if (s_idx != rhs.s_idx)
            {
                return true;
            }
            if (page_size != rhs.page_size)
            {
                return false;
            }
            if (total_cnt != rhs.total_cnt)
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// Writes the same fields in the same order that ReadContent reads them. err_cd goes out as
        /// a plain int, so the ErrorCode2 values must fit in an int.
        /// </summary>
        public override bool WriteContent(ArrayList send_buf)
        {
            // Each write is checked and the first failure returns false. Fields already appended
            // to send_buf stay there, so on failure the caller holds a partly filled buffer.
            if (!write_int(send_buf, (int)err_cd))
            {
                return false;
            }
            if (!write_int(send_buf, view_uid))
            {
                return false;
            }
            if (!write_int(send_buf, club_no))
            {
                return false;
            }
            if (!write_bool(send_buf, is_in_progress))
            {
                return false;
            }
            if (!write_int(send_buf, s_idx))
            {
                return false;
            }
            if (!write_int(send_buf, page_size))
            {
                return false;
            }
            if (!write_int(send_buf, total_cnt))
            {
                return false;
            }
            // Written after total_cnt to match ReadContent, which reads the list last.
            if (!write_list(send_buf, datas))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Gives false for a null rhs. A first difference in err_cd, is_in_progress or s_idx gives
        /// true. A first difference in view_uid, club_no, page_size or total_cnt gives false. Full
        /// equality gives true. For example, equal err_cd with differing view_uid returns false
        /// without looking at is_in_progress.
        /// </summary>
        public bool HasDifferentViewOrStatusTotal(ref P_Club_TLB_List_Update_INFO rhs, bool full_compare_opt = false)
        {
            if (rhs == null)
            {
                return false;
            }
            if (err_cd != rhs.err_cd)
            {
                return true;
            }
            if (view_uid != rhs.view_uid)
            {
                return false;
            }
            if (club_no != rhs.club_no)
            {
                return false;
            }
            if (is_in_progress != rhs.is_in_progress)
            {
                return true;
            }
            if (s_idx != rhs.s_idx)
            {
                return true;
            }
            if (page_size != rhs.page_size)
            {
                return false;
            }
            if (total_cnt != rhs.total_cnt)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Gives true for a null rhs and for a first difference in err_cd, view_uid, club_no,
        /// is_in_progress, s_idx or total_cnt. A first difference in page_size gives false, as does
        /// full equality. For example, two updates differing only in page_size return false.
        /// </summary>
        public bool HasDifferentPageTotal(ref P_Club_TLB_List_Update_INFO rhs, bool full_compare_opt = false)
        {
            if (rhs == null)
            {
                return true;
            }
            if (err_cd != rhs.err_cd)
            {
                return true;
            }
            if (view_uid != rhs.view_uid)
            {
                return true;
            }
            if (club_no != rhs.club_no)
            {
                return true;
            }
            if (is_in_progress != rhs.is_in_progress)
            {
                return true;
            }
            if (s_idx != rhs.s_idx)
            {
                return true;
            }
            if (page_size != rhs.page_size)
            {
                return false;
            }
            if (total_cnt != rhs.total_cnt)
            {
                return true;
            }
            return false;
        }
    }

    /// <summary>
    /// Carries only view_uid and club_no. Its ReadContent and WriteContent handle those two ints in
    /// the same order, and its comparers check view_uid before club_no.
    /// </summary>
    [System.Serializable]
    public class P_Club_TLB_List_End_INFO : pk_encoder
    {
        public int view_uid;
        public int club_no;

        public P_Club_TLB_List_End_INFO()
        {
            _pk_type = (_e_packet_type)3;
            base.set(Club_TLB_List_End_INFO);
        }

        /// <summary>
        /// True when rhs is non-null and view_uid or club_no differs; false for a null rhs or when
        /// both match.
        /// </summary>
        public bool HasDifferentViewOrClubFlag(ref P_Club_TLB_List_End_INFO rhs, bool full_compare_opt = false)
        {
            if (rhs == null)
            {
                return false;
            }
            if (view_uid != rhs.view_uid)
            {
                return true;
            }
            if (club_no != rhs.club_no)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Gives true for a null rhs. A differing view_uid gives false. With view_uid equal, a
        /// differing club_no gives true, and full equality gives false. For example, view_uid 3
        /// against 4 returns false even if club_no also differs.
        /// </summary>
        public bool HasDifferentViewOnly(ref P_Club_TLB_List_End_INFO rhs, bool full_compare_opt = false)
        {
            if (rhs == null)
            {
                return true;
            }
            if (view_uid != rhs.view_uid)
            {
                return false;
            }
            if (club_no != rhs.club_no)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Gives false only when rhs is non-null and view_uid differs. A null rhs, a difference in
        /// club_no alone, or full equality all give true.
        /// </summary>
        public bool IsDifferentView(ref P_Club_TLB_List_End_INFO rhs, bool full_compare_opt = false)
        {
            if (rhs == null)
            {
                return true;
            }
            if (view_uid != rhs.view_uid)
            {
                return false;
            }
            if (club_no != rhs.club_no)
            {
                return true;
            }
            return true;
        }

        /// <summary>
        /// Writes view_uid then club_no, the order ReadContent reads them. The first failed write
        /// returns false and leaves any earlier int in send_buf.
        /// </summary>
        public override bool WriteContent(ArrayList send_buf)
        {
            if (!write_int(send_buf, view_uid))
            {
                return false;
            }
            if (!write_int(send_buf, club_no))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns true for a null rhs and false for every non-null rhs, whatever its field values,
        /// because each remaining branch returns false.
        /// </summary>
        public bool IsDifferentClubFlag(ref P_Club_TLB_List_End_INFO rhs, bool full_compare_opt = false)
        {
            if (rhs == null)
            {
                return true;
            }
            if (view_uid != rhs.view_uid)
            {
                return false;
            }
            if (club_no != rhs.club_no)
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// Same result as HasDifferentViewOrClubFlag: true only when rhs is non-null and view_uid
        /// or club_no differs.
        /// </summary>
        public bool HasDifferentClubOrView(ref P_Club_TLB_List_End_INFO rhs, bool full_compare_opt = false)
        {
            if (rhs == null)
            {
                return false;
            }
            if (view_uid != rhs.view_uid)
            {
                return true;
            }
            if (club_no != rhs.club_no)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Same result as IsDifferentClubFlag: true for a null rhs and false for every non-null
        /// rhs.
        /// </summary>
        public bool IsDifferentClubOrNull(ref P_Club_TLB_List_End_INFO rhs, bool full_compare_opt = false)
        {
            if (rhs == null)
            {
                return true;
            }
            if (view_uid != rhs.view_uid)
            {
                return false;
            }
            if (club_no != rhs.club_no)
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// True only when rhs is non-null and view_uid differs. A null rhs, a difference in club_no
        /// alone, or full equality give false.
        /// </summary>
        public bool HasDifferentClubFlag(ref P_Club_TLB_List_End_INFO rhs, bool full_compare_opt = false)
        {
            if (rhs == null)
            {
                return false;
            }
            if (view_uid != rhs.view_uid)
            {
                return true;
            }
            if (club_no != rhs.club_no)
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// Returns true when rhs is null or when both fields match, and false when either differs.
        /// So unlike IsEqualTo, a null rhs counts as a match here.
        /// </summary>
        public bool IsEqualToStrict(ref P_Club_TLB_List_End_INFO rhs, bool full_compare_opt = false)
        {
            if (rhs == null)
            {
                return true;
            }
            if (view_uid != rhs.view_uid)
            {
                return false;
            }
            if (club_no != rhs.club_no)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Same result as HasDifferentViewOrClubFlag: true only when rhs is non-null and at least
        /// one of view_uid and club_no differs.
        /// </summary>
        public bool HasDifferentClub(ref P_Club_TLB_List_End_INFO rhs, bool full_compare_opt = false)
        {
            if (rhs == null)
            {
                return false;
            }
            if (view_uid != rhs.view_uid)
            {
                return true;
            }
            if (club_no != rhs.club_no)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// True only when rhs is non-null and both view_uid and club_no match; a null rhs gives
        /// false.
        /// </summary>
        public bool IsEqualTo(ref P_Club_TLB_List_End_INFO rhs, bool full_compare_opt = false)
        {
            if (rhs == null)
            {
                return false;
            }
            if (view_uid != rhs.view_uid)
            {
                return false;
            }
            if (club_no != rhs.club_no)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns false for a null rhs and true for every non-null rhs, because each remaining
        /// branch returns true.
        /// </summary>
        public bool HasDifferentClubOnly(ref P_Club_TLB_List_End_INFO rhs, bool full_compare_opt = false)
        {
            if (rhs == null)
            {
                return false;
            }
            if (view_uid != rhs.view_uid)
            {
                return true;
            }
            if (club_no != rhs.club_no)
            {
                return true;
            }
            return true;
        }

        /// <summary>
        /// Reads view_uid then club_no, failing at the first helper that returns false, then
        /// rejects the packet if pos has moved past the buffer end.
        /// </summary>
        public override bool ReadContent(byte[] recv_buf, ref int pos)
        {
            if (!read_int<int>(ref view_uid, recv_buf, ref pos))
            {
                return false;
            }
            if (!read_int<int>(ref club_no, recv_buf, ref pos))
            {
                return false;
            }
            if (recv_buf.Length < pos)
            {
                return false;
            }
            return true;
        }
    }

    [System.Serializable]
    public partial class P_Club_TLB_View_Detail_Start_REQ : pk_encoder
    {
        /// <summary>
        /// These three fields are the only ones the comparers in this class check, always in the
        /// order view_uid, club_no, lb_no.
        /// </summary>
        public int view_uid;
        public int club_no;
        public int lb_no;

        /// <summary>
        /// Gives false for a null rhs. A first difference in view_uid or club_no gives true. A
        /// first difference in lb_no gives false, and full equality gives true. For example, two
        /// requests differing only in lb_no return false.
        /// </summary>
        public bool HasDifferentLbNumber(ref P_Club_TLB_View_Detail_Start_REQ rhs, bool full_compare_opt = false)
        {
            if (rhs == null)
            {
                return false;
            }
            if (view_uid != rhs.view_uid)
            {
                return true;
            }
            if (club_no != rhs.club_no)
            {
                return true;
            }
            if (lb_no != rhs.lb_no)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Gives true for a null rhs. A differing view_uid gives false. With view_uid equal, a
        /// differing club_no gives true, a differing lb_no gives false, and full equality gives
        /// true.
        /// </summary>
        public bool HasDifferentLbOrClub(ref P_Club_TLB_View_Detail_Start_REQ rhs, bool full_compare_opt = false)
        {
            if (rhs == null)
            {
                return true;
            }
            if (view_uid != rhs.view_uid)
            {
                return false;
            }
            if (club_no != rhs.club_no)
            {
                return true;
            }
            if (lb_no != rhs.lb_no)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Gives false for a null rhs. A differing view_uid gives true. With view_uid equal, a
        /// first difference in club_no or lb_no gives false, and full equality gives true.
        /// </summary>
        public bool HasDifferentClubOrLb(ref P_Club_TLB_View_Detail_Start_REQ rhs, bool full_compare_opt = false)
        {
            if (rhs == null)
            {
                return false;
            }
            if (view_uid != rhs.view_uid)
            {
                return true;
            }
            if (club_no != rhs.club_no)
            {
                return false;
            }
            if (lb_no != rhs.lb_no)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Gives true for a null rhs. A first difference in view_uid or club_no gives false. With
        /// both equal, the result is true whether lb_no differs or not.
        /// </summary>
        public bool IsDifferentViewOrClub(ref P_Club_TLB_View_Detail_Start_REQ rhs, bool full_compare_opt = false)
        {
            if (rhs == null)
            {
                return true;
            }
            if (view_uid != rhs.view_uid)
            {
                return false;
            }
            if (club_no != rhs.club_no)
            {
                return false;
            }
            if (lb_no != rhs.lb_no)
            {
                return true;
            }
            return true;
        }

        /// <summary>
        /// Gives false for a null rhs. A differing view_uid gives true. With view_uid equal, a
        /// differing club_no gives false, a differing lb_no gives true, and full equality gives
        /// false. For example, equal view_uid and club_no with lb_no 1 against 2 returns true.
        /// </summary>
        public bool HasDifferentLbOnly(ref P_Club_TLB_View_Detail_Start_REQ rhs, bool full_compare_opt = false)
        {
            if (rhs == null)
            {
                return false;
            }
            if (view_uid != rhs.view_uid)
            {
                return true;
            }
            if (club_no != rhs.club_no)
            {
                return false;
            }
            if (lb_no != rhs.lb_no)
            {
                return true;
            }
            return false;
        }
    }
}
