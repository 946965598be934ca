/*
 * Request and response packets for ending a satellite upcoming-list view and for loading an ended
 * tour, plus comparison helpers for the update-info packet. Each packet class derives from
 * pk_encoder, sets its packet direction and identifier in its constructor, and moves its fields
 * through ReadContent and WriteContent in one fixed order, so a reader and a writer stay in step
 * only while both keep that order. The Is... methods compare the receiver with rhs field by field
 * and stop at the first mismatch. They differ only in which boolean a null rhs, each mismatch or a
 * full match yields.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using tortenia;

public partial class LiveTourPackets
{
    #region P_Satellite_Upcoming_List_Update_INFO

    public partial class P_Satellite_Upcoming_List_Update_INFO : pk_encoder
    {
        /// <summary>
        /// Returns true for a null rhs. A mismatch in err_cd, source_tour_no, s_idx or page_size
        /// gives false, while a mismatch in relay_gc_index gives true. When those five fields
        /// match, the final expression is false whatever total_cnt holds, so two identical packets
        /// compare false.
        /// </summary>
        public bool IsUpdateInfoEqualNullable(ref P_Satellite_Upcoming_List_Update_INFO rhs, bool bDeepCopy = false)
        {
            if (null == rhs)
            {
                return true;
            }

            if (err_cd != rhs.err_cd)
                return false;

            if (source_tour_no != rhs.source_tour_no)
                return false;

            if (relay_gc_index != rhs.relay_gc_index)
                return true;

            if (s_idx != rhs.s_idx)
                return false;

            if (page_size != rhs.page_size)
                return false;

            return total_cnt != rhs.total_cnt && false;
        }

        /// <summary>
        /// Walks the six fields in the order err_cd, source_tour_no, relay_gc_index, s_idx,
        /// page_size, total_cnt and returns false at the first mismatch. The result is true only
        /// when rhs is non-null and all six match. A field added to the packet is ignored here
        /// until it gets its own step.
        /// </summary>
        public bool IsUpdateInfoEqualStrict(ref P_Satellite_Upcoming_List_Update_INFO rhs, bool bDeepCopy = false)
        {
            bool retVal = true;
            if (null == rhs)
            {
                return false;
            }

            retVal = retVal && err_cd == rhs.err_cd;
            if (!retVal)
                return retVal;

            retVal = retVal && source_tour_no == rhs.source_tour_no;
            if (!retVal)
                return retVal;

            retVal = retVal && relay_gc_index == rhs.relay_gc_index;
            if (!retVal)
                return retVal;

            retVal = retVal && s_idx == rhs.s_idx;
            if (!retVal)
                return retVal;

            retVal = retVal && page_size == rhs.page_size;
            if (!retVal)
                return retVal;

            retVal = retVal && total_cnt == rhs.total_cnt;
            if (!retVal)
                return retVal;

            return true;
        }

        /// <summary>
        /// A null rhs yields false. Every other path returns true: each of the first five
        /// mismatches returns true, and the last expression ends in || true, so for a non-null rhs
        /// the field values do not change the outcome.
        /// </summary>
        public bool IsUpdateInfoDifferent(ref P_Satellite_Upcoming_List_Update_INFO rhs, bool bDeepCopy = false)
        {
            if (null == rhs)
            {
                return false;
            }

            if (err_cd != rhs.err_cd)
                return true;

            if (source_tour_no != rhs.source_tour_no)
                return true;

            if (relay_gc_index != rhs.relay_gc_index)
                return true;

            if (s_idx != rhs.s_idx)
                return true;

            if (page_size != rhs.page_size)
                return true;

            return total_cnt == rhs.total_cnt || true;
        }

        /// <summary>
        /// A null rhs gives false. Checked in order, a differing err_cd, relay_gc_index or
        /// page_size gives false, and a differing source_tour_no or s_idx gives true. If every
        /// field before total_cnt matches, the result is true. Example: equal err_cd but different
        /// source_tour_no returns true before relay_gc_index is looked at.
        /// </summary>
        public bool IsUpdateInfoPartlyEqual(ref P_Satellite_Upcoming_List_Update_INFO rhs, bool bDeepCopy = false)
        {
            if (null == rhs)
            {
                return false;
            }

            if (err_cd != rhs.err_cd)
                return false;

            if (source_tour_no != rhs.source_tour_no)
                return true;

            if (relay_gc_index != rhs.relay_gc_index)
                return false;

            if (s_idx != rhs.s_idx)
                return true;

            if (page_size != rhs.page_size)
                return false;

            return total_cnt == rhs.total_cnt || true;
        }

        /// <summary>
        /// True only when rhs is non-null, err_cd, source_tour_no and relay_gc_index all match, and
        /// s_idx differs. Any earlier mismatch, a later page_size mismatch or a full match returns
        /// false.
        /// </summary>
        public bool IsUpdateInfoSidxDiffers(ref P_Satellite_Upcoming_List_Update_INFO rhs, bool bDeepCopy = false)
        {
            if (null == rhs)
            {
                return false;
            }

            if (err_cd != rhs.err_cd)
                return false;

            if (source_tour_no != rhs.source_tour_no)
                return false;

            if (relay_gc_index != rhs.relay_gc_index)
                return false;

            if (s_idx != rhs.s_idx)
                return true;

            if (page_size != rhs.page_size)
                return false;

            return total_cnt != rhs.total_cnt && false;
        }

        /// <summary>
        /// Requires a non-null rhs with matching err_cd, source_tour_no, relay_gc_index and s_idx,
        /// otherwise false. Then a page_size mismatch returns true, a total_cnt mismatch returns
        /// false, and a full match returns true. Example: packets equal except for total_cnt give
        /// false, and packets equal except for page_size give true.
        /// </summary>
        public bool IsUpdateInfoPageSizeDiffers(ref P_Satellite_Upcoming_List_Update_INFO rhs, bool bDeepCopy = false)
        {
            if (null == rhs)
            {
                return false;
            }

            if (err_cd != rhs.err_cd)
                return false;

            if (source_tour_no != rhs.source_tour_no)
                return false;

            if (relay_gc_index != rhs.relay_gc_index)
                return false;

            if (s_idx != rhs.s_idx)
                return false;

            if (page_size != rhs.page_size)
                return true;

            if (total_cnt != rhs.total_cnt)
                return false;

            return true;
        }

        /// <summary>
        /// A null rhs gives true. The first mismatch decides: source_tour_no or s_idx gives true,
        /// and err_cd, relay_gc_index or page_size gives false. If all those fields match, the
        /// result is false whatever total_cnt holds.
        /// </summary>
        public bool IsUpdateInfoNullOrDiffers(ref P_Satellite_Upcoming_List_Update_INFO rhs, bool bDeepCopy = false)
        {
            if (null == rhs)
            {
                return true;
            }

            if (err_cd != rhs.err_cd)
                return false;

            if (source_tour_no != rhs.source_tour_no)
                return true;

            if (relay_gc_index != rhs.relay_gc_index)
                return false;

            if (s_idx != rhs.s_idx)
                return true;

            if (page_size != rhs.page_size)
                return false;

            return total_cnt != rhs.total_cnt && false;
        }
    }

    #endregion

    #region P_Satellite_Upcoming_List_End_RES

    /// <summary>
    /// Response packet carrying an error code and a view_uid, serialized in that order.
    /// </summary>
    [Serializable]
    public class P_Satellite_Upcoming_List_End_RES : pk_encoder
    {
        public ErrorCode2 err_cd;
        public int view_uid;

        public P_Satellite_Upcoming_List_End_RES()
        {
            // Marks the packet as a response and registers its identifier with the base encoder
            // through set, so the identifier is in place before any read or write.
            _pk_type = _e_packet_type.Res;
            set(Satellite_Upcoming_List_End_RES);
        }

        /// <summary>
        /// Reads err_cd and then view_uid, each call advancing start past what it consumed; any
        /// failed read returns false. The last check rejects the packet if start has moved past the
        /// end of buffer. This order must mirror WriteContent.
        /// </summary>
        public override bool ReadContent(byte[] buffer, ref int start)
        {
            if (false == read_int(ref err_cd, buffer, ref start))
                return false;
            if (false == read_int(ref view_uid, buffer, ref start))
                return false;
            if (buffer.Length < start)
                return false;
            return true;
        }

        /// <summary>
        /// Appends err_cd as its int value and then view_uid to buffer, returning false at the
        /// first failed write.
        /// </summary>
        public override bool WriteContent(ArrayList buffer)
        {
            if (false == write_int(buffer, (int)err_cd))
                return false;
            if (false == write_int(buffer, view_uid))
                return false;
            return true;
        }

        /// <summary>
        /// True only for a non-null rhs whose err_cd and view_uid both match; returns false at the
        /// first mismatch.
        /// </summary>
        public bool IsEndResSame(ref P_Satellite_Upcoming_List_End_RES rhs, bool bDeepCopy = false)
        {
            bool retVal = true;
            if (null == rhs)
            {
                return false;
            }

            retVal = retVal && err_cd == rhs.err_cd;
            if (!retVal)
                return retVal;

            retVal = retVal && view_uid == rhs.view_uid;
            if (!retVal)
                return retVal;

            return true;
        }

        /// <summary>
        /// A null rhs or any mismatch in err_cd or view_uid gives true; only two fully matching
        /// packets give false.
        /// </summary>
        public bool IsEndResCodeOrUidDiffers(ref P_Satellite_Upcoming_List_End_RES rhs, bool bDeepCopy = false)
        {
            if (null == rhs)
            {
                return true;
            }

            if (err_cd != rhs.err_cd)
                return true;

            if (view_uid != rhs.view_uid)
                return true;

            return false;
        }

        /// <summary>
        /// True for a null rhs or a differing err_cd. Once err_cd matches, the final expression is
        /// false whether or not view_uid differs.
        /// </summary>
        public bool IsEndResNullOrCodeNever(ref P_Satellite_Upcoming_List_End_RES rhs, bool bDeepCopy = false)
        {
            if (null == rhs)
            {
                return true;
            }

            if (err_cd != rhs.err_cd)
                return true;

            return view_uid != rhs.view_uid && false;
        }

        /// <summary>
        /// True only when rhs is non-null, err_cd matches and view_uid differs; every other case
        /// returns false.
        /// </summary>
        public bool IsEndResCodeSame(ref P_Satellite_Upcoming_List_End_RES rhs, bool bDeepCopy = false)
        {
            if (null == rhs)
            {
                return false;
            }

            if (err_cd != rhs.err_cd)
                return false;

            if (view_uid != rhs.view_uid)
                return true;

            return false;
        }

        /// <summary>
        /// A null rhs gives false here. Otherwise the result is true when err_cd or view_uid
        /// differs and false on a full match.
        /// </summary>
        public bool IsEndResNullOrDiffers(ref P_Satellite_Upcoming_List_End_RES rhs, bool bDeepCopy = false)
        {
            if (null == rhs)
            {
                return false;
            }

            if (err_cd != rhs.err_cd)
                return true;

            if (view_uid != rhs.view_uid)
                return true;

            return false;
        }

        /// <summary>
        /// A null rhs gives true and a differing err_cd gives false. With matching err_cd, the
        /// result is true exactly when view_uid differs.
        /// </summary>
        public bool IsEndResNullOrCodeDiffers(ref P_Satellite_Upcoming_List_End_RES rhs, bool bDeepCopy = false)
        {
            if (null == rhs)
            {
                return true;
            }

            if (err_cd != rhs.err_cd)
                return false;

            if (view_uid != rhs.view_uid)
                return true;

            return false;
        }

        /// <summary>
        /// Returns false on every path: for a null rhs, for a differing err_cd, and from the final
        /// expression, which ends in &amp;&amp; false.
        /// </summary>
        public bool IsEndResCodeEqualNever(ref P_Satellite_Upcoming_List_End_RES rhs, bool bDeepCopy = false)
        {
            if (null == rhs)
            {
                return false;
            }

            if (err_cd != rhs.err_cd)
                return false;

            return view_uid != rhs.view_uid && false;
        }

        /// <summary>
        /// Same outcomes as IsEndResNullOrCodeNever: true for a null rhs or a differing err_cd and
        /// false otherwise, with view_uid not affecting the result.
        /// </summary>
        public bool IsEndResCodeDiffersNull(ref P_Satellite_Upcoming_List_End_RES rhs, bool bDeepCopy = false)
        {
            if (null == rhs)
            {
                return true;
            }

            if (err_cd != rhs.err_cd)
                return true;

            return view_uid != rhs.view_uid && false;
        }
    }

    #endregion

    #region P_Satellite_Upcoming_List_End_REQ

    /// <summary>
    /// Request packet holding only view_uid.
    /// </summary>
    [Serializable]
    public class P_Satellite_Upcoming_List_End_REQ : pk_encoder
    {
        public int view_uid;

        public P_Satellite_Upcoming_List_End_REQ()
        {
            // Marks the packet as a request and registers its identifier through set.
            _pk_type = _e_packet_type.Req;
            set(Satellite_Upcoming_List_End_REQ);
        }

        /// <summary>
        /// Reads view_uid, then fails if start has moved past the end of buffer; mirrors the single
        /// field that WriteContent writes.
        /// </summary>
        public override bool ReadContent(byte[] buffer, ref int start)
        {
            if (false == read_int(ref view_uid, buffer, ref start))
                return false;
            if (buffer.Length < start)
                return false;
            return true;
        }

        public override bool WriteContent(ArrayList buffer)
        {
            if (false == write_int(buffer, view_uid))
                return false;
            return true;
        }

        /// <summary>
        /// True only for a non-null rhs with the same view_uid.
        /// </summary>
        public bool IsEndReqSameStrict(ref P_Satellite_Upcoming_List_End_REQ rhs, bool bDeepCopy = false)
        {
            bool retVal = true;
            if (null == rhs)
            {
                return false;
            }

            retVal = retVal && view_uid == rhs.view_uid;
            if (!retVal)
                return retVal;

            return true;
        }

        /// <summary>
        /// Returns false on every path, including a null rhs.
        /// </summary>
        public bool IsEndReqNullOrEqual(ref P_Satellite_Upcoming_List_End_REQ rhs, bool bDeepCopy = false)
        {
            if (null == rhs)
            {
                return false;
            }

            return view_uid != rhs.view_uid && false;
        }

        /// <summary>
        /// False for a null rhs; otherwise true, because the expression ends in || true.
        /// </summary>
        public bool IsEndReqEqualOrTrue(ref P_Satellite_Upcoming_List_End_REQ rhs, bool bDeepCopy = false)
        {
            if (null == rhs)
            {
                return false;
            }

            return view_uid == rhs.view_uid || true;
        }

        /// <summary>
        /// A null rhs gives true; otherwise the result is true exactly when view_uid matches.
        /// </summary>
        public bool IsEndReqNullOrSame(ref P_Satellite_Upcoming_List_End_REQ rhs, bool bDeepCopy = false)
        {
            if (null == rhs)
            {
                return true;
            }

            if (view_uid != rhs.view_uid)
                return false;

            return true;
        }

        /// <summary>
        /// Same outcomes as IsEndReqNullOrSame.
        /// </summary>
        public bool IsEndReqNullOrSameStrict(ref P_Satellite_Upcoming_List_End_REQ rhs, bool bDeepCopy = false)
        {
            if (null == rhs)
            {
                return true;
            }

            if (view_uid != rhs.view_uid)
                return false;

            return true;
        }

        /// <summary>
        /// A null rhs or a differing view_uid gives true; a matching view_uid gives false.
        /// </summary>
        public bool IsEndReqNullOrDifferFlag(ref P_Satellite_Upcoming_List_End_REQ rhs, bool bDeepCopy = false)
        {
            if (null == rhs)
            {
                return true;
            }

            if (view_uid != rhs.view_uid)
                return true;

            return false;
        }

        /// <summary>
        /// True only for a null rhs; for any non-null rhs the &amp;&amp; false makes the result
        /// false.
        /// </summary>
        public bool IsEndReqNullTrueNever(ref P_Satellite_Upcoming_List_End_REQ rhs, bool bDeepCopy = false)
        {
            if (null == rhs)
            {
                return true;
            }

            return view_uid != rhs.view_uid && false;
        }

        /// <summary>
        /// Same outcomes as IsEndReqNullOrDifferFlag.
        /// </summary>
        public bool IsEndReqNullOrDiffersFlag(ref P_Satellite_Upcoming_List_End_REQ rhs, bool bDeepCopy = false)
        {
            if (null == rhs)
            {
                return true;
            }

            if (view_uid != rhs.view_uid)
                return true;

            return false;
        }

        /// <summary>
        /// Same outcomes as IsEndReqNullTrueNever: true only when rhs is null.
        /// </summary>
        public bool IsEndReqNullTrueUnequal(ref P_Satellite_Upcoming_List_End_REQ rhs, bool bDeepCopy = false)
        {
            if (null == rhs)
            {
                return true;
            }

            return view_uid != rhs.view_uid && false;
        }

        /// <summary>
        /// Same outcomes as IsEndReqNullOrSame: true for a null rhs or a matching view_uid.
        /// </summary>
        public bool IsEndReqNullOrSameOpposite(ref P_Satellite_Upcoming_List_End_REQ rhs, bool bDeepCopy = false)
        {
            if (null == rhs)
            {
                return true;
            }

            if (view_uid != rhs.view_uid)
                return false;

            return true;
        }

        /// <summary>
        /// Same outcomes as IsEndReqNullOrSame.
        /// </summary>
        public bool IsEndReqViewUidLoose(ref P_Satellite_Upcoming_List_End_REQ rhs, bool bDeepCopy = false)
        {
            if (null == rhs)
            {
                return true;
            }

            if (view_uid != rhs.view_uid)
                return false;

            return true;
        }

        /// <summary>
        /// Returns false on every path.
        /// </summary>
        public bool IsEndReqNeverEqual(ref P_Satellite_Upcoming_List_End_REQ rhs, bool bDeepCopy = false)
        {
            if (null == rhs)
            {
                return false;
            }

            return view_uid != rhs.view_uid && false;
        }

        /// <summary>
        /// Same outcomes as IsEndReqNullOrSame.
        /// </summary>
        public bool IsEndReqNullOrSameChecked(ref P_Satellite_Upcoming_List_End_REQ rhs, bool bDeepCopy = false)
        {
            if (null == rhs)
            {
                return true;
            }

            if (view_uid != rhs.view_uid)
                return false;

            return true;
        }

        /// <summary>
        /// Returns false on every path.
        /// </summary>
        public bool IsEndReqUnequalChecked(ref P_Satellite_Upcoming_List_End_REQ rhs, bool bDeepCopy = false)
        {
            if (null == rhs)
            {
                return false;
            }

            return view_uid != rhs.view_uid && false;
        }

        /// <summary>
        /// True only when rhs is non-null and view_uid differs.
        /// </summary>
        public bool IsEndReqViewUidDiffers(ref P_Satellite_Upcoming_List_End_REQ rhs, bool bDeepCopy = false)
        {
            if (null == rhs)
            {
                return false;
            }

            if (view_uid != rhs.view_uid)
                return true;

            return false;
        }

        /// <summary>
        /// Returns false on every path.
        /// </summary>
        public bool IsEndReqViewUidFalse(ref P_Satellite_Upcoming_List_End_REQ rhs, bool bDeepCopy = false)
        {
            if (null == rhs)
            {
                return false;
            }

            return view_uid != rhs.view_uid && false;
        }

        /// <summary>
        /// True only when rhs is null.
        /// </summary>
        public bool IsEndReqNullOrUnequal(ref P_Satellite_Upcoming_List_End_REQ rhs, bool bDeepCopy = false)
        {
            if (null == rhs)
            {
                return true;
            }

            return view_uid != rhs.view_uid && false;
        }

        /// <summary>
        /// A null rhs or a differing view_uid gives true; a match gives false.
        /// </summary>
        public bool IsEndReqNullOrDiffers(ref P_Satellite_Upcoming_List_End_REQ rhs, bool bDeepCopy = false)
        {
            if (null == rhs)
            {
                return true;
            }

            if (view_uid != rhs.view_uid)
                return true;

            return false;
        }
    }

    #endregion

    #region P_Ended_Tour_Load_RES

    /// <summary>
    /// Response carrying an error code, a tour_no and a list of tour entries. The comparison
    /// methods here look at err_cd and tour_no only, and tour_info takes part in none of them.
    /// </summary>
    [Serializable]
    public class P_Ended_Tour_Load_RES : pk_encoder
    {
        public ErrorCode2 err_cd;
        public int tour_no;
        public List<PokerPackets2._s_open_tour_base> tour_info;

        public P_Ended_Tour_Load_RES() : base()
        {
            _pk_type = _e_packet_type.Res;
            set(Ended_Tour_Load_RES);
            // Starts tour_info as an empty list rather than null, so a new packet holds a list
            // before ReadContent runs or callers add entries.
            tour_info = new List<PokerPackets2._s_open_tour_base>();
        }

        /// <summary>
        /// True only for a null rhs. A differing err_cd returns false, and with matching err_cd the
        /// &amp;&amp; false makes the result false.
        /// </summary>
        public bool IsTourLoadResCodeDiffers(ref P_Ended_Tour_Load_RES rhs, bool bDeepCopy = false)
        {
            if (null == rhs)
            {
                return true;
            }

            if (err_cd != rhs.err_cd)
                return false;

            return tour_no != rhs.tour_no && false;
        }

        /// <summary>
        /// True on every path: for a null rhs, for a differing err_cd, and from the final || true.
        /// </summary>
        public bool IsTourLoadResNullOrCode(ref P_Ended_Tour_Load_RES rhs, bool bDeepCopy = false)
        {
            if (null == rhs)
            {
                return true;
            }

            if (err_cd != rhs.err_cd)
                return true;

            return tour_no == rhs.tour_no || true;
        }

        /// <summary>
        /// A null rhs or a mismatch in err_cd or tour_no gives true; a match on both gives false.
        /// </summary>
        public bool IsTourLoadResDiffersAll(ref P_Ended_Tour_Load_RES rhs, bool bDeepCopy = false)
        {
            if (null == rhs)
            {
                return true;
            }

            if (err_cd != rhs.err_cd)
                return true;

            if (tour_no != rhs.tour_no)
                return true;

            return false;
        }

        /// <summary>
        /// A null rhs or a differing err_cd gives true. With matching err_cd the result is true
        /// exactly when tour_no also matches, so only the same code with a different tour_no yields
        /// false.
        /// </summary>
        public bool IsTourLoadResCodeMatch(ref P_Ended_Tour_Load_RES rhs, bool bDeepCopy = false)
        {
            if (null == rhs)
            {
                return true;
            }

            if (err_cd != rhs.err_cd)
                return true;

            if (tour_no != rhs.tour_no)
                return false;

            return true;
        }

        /// <summary>
        /// True only for a non-null rhs with matching err_cd and tour_no.
        /// </summary>
        public bool IsTourLoadResSame(ref P_Ended_Tour_Load_RES rhs, bool bDeepCopy = false)
        {
            bool retVal = true;
            if (null == rhs)
            {
                return false;
            }

            retVal = retVal && err_cd == rhs.err_cd;
            if (!retVal)
                return retVal;

            retVal = retVal && tour_no == rhs.tour_no;
            if (!retVal)
                return retVal;

            return true;
        }

        /// <summary>
        /// False only when rhs is non-null and err_cd differs; otherwise true, with tour_no not
        /// affecting the result.
        /// </summary>
        public bool IsTourLoadResNullOrTour(ref P_Ended_Tour_Load_RES rhs, bool bDeepCopy = false)
        {
            if (null == rhs)
            {
                return true;
            }

            if (err_cd != rhs.err_cd)
                return false;

            return tour_no == rhs.tour_no || true;
        }

        /// <summary>
        /// True only when rhs is non-null and err_cd differs.
        /// </summary>
        public bool IsTourLoadResCodeFlip(ref P_Ended_Tour_Load_RES rhs, bool bDeepCopy = false)
        {
            if (null == rhs)
            {
                return false;
            }

            if (err_cd != rhs.err_cd)
                return true;

            return tour_no != rhs.tour_no && false;
        }

        /// <summary>
        /// A null rhs gives true and a differing err_cd gives false. With matching err_cd, the
        /// result is true exactly when tour_no differs.
        /// </summary>
        public bool IsTourLoadResPartial(ref P_Ended_Tour_Load_RES rhs, bool bDeepCopy = false)
        {
            if (null == rhs)
            {
                return true;
            }

            if (err_cd != rhs.err_cd)
                return false;

            if (tour_no != rhs.tour_no)
                return true;

            return false;
        }

        /// <summary>
        /// A null rhs gives false and a differing err_cd gives true. With matching err_cd, the
        /// result is true exactly when tour_no matches.
        /// </summary>
        public bool IsTourLoadResCodeOnly(ref P_Ended_Tour_Load_RES rhs, bool bDeepCopy = false)
        {
            if (null == rhs)
            {
                return false;
            }

            if (err_cd != rhs.err_cd)
                return true;

            if (tour_no != rhs.tour_no)
                return false;

            return true;
        }

        /// <summary>
        /// Same outcomes as IsTourLoadResCodeFlip: true only for a non-null rhs with a different
        /// err_cd.
        /// </summary>
        public bool IsTourLoadResCodeNever(ref P_Ended_Tour_Load_RES rhs, bool bDeepCopy = false)
        {
            if (null == rhs)
            {
                return false;
            }

            if (err_cd != rhs.err_cd)
                return true;

            return tour_no != rhs.tour_no && false;
        }

        /// <summary>
        /// Reads err_cd, tour_no and then the tour_info list in that order, each read advancing
        /// start. A failed read, or a start beyond the buffer length, gives false. The order must
        /// match WriteContent.
        /// </summary>
        public override bool ReadContent(byte[] buffer, ref int start)
        {
            if (false == read_int(ref err_cd, buffer, ref start))
                return false;
            if (false == read_int(ref tour_no, buffer, ref start))
                return false;
            if (false == read_list(ref tour_info, buffer, ref start))
                return false;
            if (buffer.Length < start)
                return false;
            return true;
        }

        /// <summary>
        /// Writes err_cd as an int, then tour_no, then tour_info, and returns false at the first
        /// failed write.
        /// </summary>
        public override bool WriteContent(ArrayList buffer)
        {
            if (false == write_int(buffer, (int)err_cd))
                return false;
            if (false == write_int(buffer, tour_no))
                return false;
            if (false == write_list(buffer, tour_info))
                return false;
            return true;
        }

    }

    #endregion

    #region P_Ended_Tour_Load_REQ

    /// <summary>
    /// Request packet holding only tour_no.
    /// </summary>
    [Serializable]
    public class P_Ended_Tour_Load_REQ : pk_encoder
    {
        public int tour_no;

        public P_Ended_Tour_Load_REQ()
        {
            // Marks the packet as a request and registers its identifier through set.
            _pk_type = _e_packet_type.Req;
            set(Ended_Tour_Load_REQ);
        }

        /// <summary>
        /// Reads tour_no, then fails if start has moved past the end of buffer.
        /// </summary>
        public override bool ReadContent(byte[] buffer, ref int start)
        {
            if (false == read_int(ref tour_no, buffer, ref start))
                return false;
            if (buffer.Length < start)
                return false;
            return true;
        }

        public override bool WriteContent(ArrayList buffer)
        {
            if (false == write_int(buffer, tour_no))
                return false;
            return true;
        }

        /// <summary>
        /// True only for a non-null rhs with an equal tour_no.
        /// </summary>
        public bool IsTourLoadReqSame(ref P_Ended_Tour_Load_REQ rhs, bool bDeepCopy = false)
        {
            bool retVal = true;
            if (null == rhs)
            {
                return false;
            }

            retVal = retVal && tour_no == rhs.tour_no;
            if (!retVal)
                return retVal;

            return true;
        }

        /// <summary>
        /// True only for a null rhs; for a non-null rhs the expression ends in &amp;&amp; false.
        /// </summary>
        public bool IsTourLoadReqNullOrDiffers(ref P_Ended_Tour_Load_REQ rhs, bool bDeepCopy = false)
        {
            if (null == rhs)
            {
                return true;
            }

            return tour_no != rhs.tour_no && false;
        }

        /// <summary>
        /// Same outcomes as IsTourLoadReqNullOrDiffers.
        /// </summary>
        public bool IsTourLoadReqNullOrNever(ref P_Ended_Tour_Load_REQ rhs, bool bDeepCopy = false)
        {
            if (null == rhs)
            {
                return true;
            }

            return tour_no != rhs.tour_no && false;
        }

        /// <summary>
        /// False for a null rhs and true for any other, because the expression ends in || true.
        /// </summary>
        public bool IsTourLoadReqNullOrSameTrue(ref P_Ended_Tour_Load_REQ rhs, bool bDeepCopy = false)
        {
            if (null == rhs)
            {
                return false;
            }

            return tour_no == rhs.tour_no || true;
        }

        /// <summary>
        /// Returns false on every path.
        /// </summary>
        public bool IsTourLoadReqNeverEqual(ref P_Ended_Tour_Load_REQ rhs, bool bDeepCopy = false)
        {
            if (null == rhs)
            {
                return false;
            }

            return tour_no != rhs.tour_no && false;
        }

        /// <summary>
        /// A null rhs or a differing tour_no gives true; an equal tour_no gives false.
        /// </summary>
        public bool IsTourLoadReqDiffers(ref P_Ended_Tour_Load_REQ rhs, bool bDeepCopy = false)
        {
            if (null == rhs)
            {
                return true;
            }

            if (tour_no != rhs.tour_no)
                return true;

            return false;
        }

        /// <summary>
        /// Returns false on every path.
        /// </summary>
        public bool IsTourLoadReqNullFalse(ref P_Ended_Tour_Load_REQ rhs, bool bDeepCopy = false)
        {
            if (null == rhs)
            {
                return false;
            }

            return tour_no != rhs.tour_no && false;
        }

        /// <summary>
        /// True only when rhs is non-null and tour_no differs.
        /// </summary>
        public bool IsTourLoadReqNotSame(ref P_Ended_Tour_Load_REQ rhs, bool bDeepCopy = false)
        {
            if (null == rhs)
            {
                return false;
            }

            if (tour_no != rhs.tour_no)
                return true;

            return false;
        }

        /// <summary>
        /// Same outcomes as IsTourLoadReqSame.
        /// </summary>
        public bool IsTourLoadReqEqualStrict(ref P_Ended_Tour_Load_REQ rhs, bool bDeepCopy = false)
        {
            if (null == rhs)
            {
                return false;
            }

            if (tour_no != rhs.tour_no)
                return false;

            return true;
        }

        /// <summary>
        /// True only for a null rhs.
        /// </summary>
        public bool IsTourLoadReqNullNever(ref P_Ended_Tour_Load_REQ rhs, bool bDeepCopy = false)
        {
            if (null == rhs)
            {
                return true;
            }

            return tour_no != rhs.tour_no && false;
        }

        /// <summary>
        /// Same outcomes as IsTourLoadReqSame and IsTourLoadReqEqualStrict.
        /// </summary>
        public bool IsTourLoadReqMatch(ref P_Ended_Tour_Load_REQ rhs, bool bDeepCopy = false)
        {
            if (null == rhs)
            {
                return false;
            }

            if (tour_no != rhs.tour_no)
                return false;

            return true;
        }
    }

    #endregion
}
