/*
 * Defines the wire packets for the club TLB manage-view detail and ranking exchange: a Req/Res
 * pair that starts a ranking view, Info packets that push detail updates, a detail-end notice and
 * ranking updates. Each constructor sets the packet kind and id through set. WriteContent appends
 * fields to an ArrayList in a fixed order, and ReadContent consumes the same order from a byte
 * buffer while advancing the shared read index ri. Each class also has ref-based comparison
 * methods that test fields in declaration order and return at the first difference, so whichever
 * field differs first decides the result.
 */
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;

using UnityEngine;

using System;

using tortenia;

public partial class ClubPackets3
{
    #region class_P_Club_TLB_Manage_View_Detail_Update_INFO

    public partial class P_Club_TLB_Manage_View_Detail_Update_INFO : pk_encoder
    {
        /// <summary>
        /// Creating lb_data here gives ReadContent an instance to parse into, since it calls
        /// lb_data.ReadContent rather than assigning a new object. It also means datas starts as an
        /// empty list instead of null.
        /// </summary>
        public P_Club_TLB_Manage_View_Detail_Update_INFO()
        {
            _pk_type = _e_packet_type.Info;
            set(Club_TLB_Manage_View_Detail_Update_INFO);

            lb_data = new ClubPackets.P_Club_TLB_Data2();
            datas = new List<PokerPackets2.P_Club_TLB_Reward>();
        }

        /// <summary>
        /// Reads err_cd, view_uid, club_no, lb_no, the nested lb_data, then the reward list, which
        /// is the exact order WriteContent emits. A false from any step returns at once, and fields
        /// read before it keep their new values.
        /// </summary>
        public override bool ReadContent(byte[] pk_buff, ref int ri)
        {
            if (!read_int<ErrorCode2>(ref err_cd, pk_buff, ref ri)) return false;
            if (!read_int<int>(ref view_uid, pk_buff, ref ri)) return false;
            if (!read_int<int>(ref club_no, pk_buff, ref ri)) return false;
            if (!read_int<int>(ref lb_no, pk_buff, ref ri)) return false;
            // The nested block parses itself from the same buffer and index, so its bytes sit
            // between lb_no and the reward list.
            if (!lb_data.ReadContent(pk_buff, ref ri)) return false;
            if (!read_list<PokerPackets2.P_Club_TLB_Reward>(ref datas, pk_buff, ref ri)) return false;
            // Every read can report success and still leave ri past the end of pk_buff; this guard
            // turns that case into a failed read.
            if (pk_buff.Length < ri) return false;
            return true;
        }

        /// <summary>
        /// Any failed write returns false straight away, and whatever was already appended stays in
        /// send_buff.
        /// </summary>
        public override bool WriteContent(ArrayList send_buff)
        {
            // The error code goes on the wire as a plain int, which keeps it the same width that
            // read_int<ErrorCode2> expects on the other side.
            if (!write_int(send_buff, (int)err_cd)) return false;
            if (!write_int(send_buff, view_uid)) return false;
            if (!write_int(send_buff, club_no)) return false;
            if (!write_int(send_buff, lb_no)) return false;
            // lb_data appends its own fields to the same send_buff, so its layout must match what
            // lb_data.ReadContent expects at this position.
            if (!lb_data.WriteContent(send_buff)) return false;
            if (!write_list<PokerPackets2.P_Club_TLB_Reward>(send_buff, datas)) return false;
            return true;
        }
        /// <summary>
        /// Returns true only when all four scalars match and lb_data reports identical. ignore_list
        /// is passed on to lb_data, and the datas reward list is never compared. A null argument
        /// gives false.
        /// </summary>
        public bool IsEqualTo(ref ClubPackets3.P_Club_TLB_Manage_View_Detail_Update_INFO cmp_data, bool ignore_list = false)
        {
            if (cmp_data == null) return false;
            if (err_cd != cmp_data.err_cd) return false;
            if (view_uid != cmp_data.view_uid) return false;
            if (club_no != cmp_data.club_no) return false;
            if (lb_no != cmp_data.lb_no) return false;
            if (!lb_data.IsIdenticalTo(ref cmp_data.lb_data, ignore_list)) return false;
            return true;
        }
        /// <summary>
        /// The only true result comes when err_cd and view_uid match and club_no differs. Every
        /// later path returns false, because false &amp;&amp; !false is false, so lb_no and lb_data
        /// never change the outcome. For example, clubs 3 and 5 with equal err_cd and view_uid give
        /// true, and equal clubs give false.
        /// </summary>
        public bool IsOrderedBeforeByClub(ref ClubPackets3.P_Club_TLB_Manage_View_Detail_Update_INFO cmp_data, bool ignore_list = false)
        {
            if (cmp_data == null) return false;
            if (err_cd != cmp_data.err_cd) return false;
            if (view_uid != cmp_data.view_uid) return false;
            if (club_no != cmp_data.club_no) return true;
            if (lb_no != cmp_data.lb_no) return false;
            if (lb_data.IsIdenticalTo(ref cmp_data.lb_data, ignore_list)) return false && !false;
            return false;
        }
        /// <summary>
        /// Returns true when err_cd or view_uid differs. Once both match, every remaining path
        /// returns false, including null input and differences in club_no, lb_no or lb_data.
        /// </summary>
        public bool DiffersInErrorOrView(ref ClubPackets3.P_Club_TLB_Manage_View_Detail_Update_INFO cmp_data, bool ignore_list = false)
        {
            if (cmp_data == null) return false;
            if (err_cd != cmp_data.err_cd) return true;
            if (view_uid != cmp_data.view_uid) return true;
            if (club_no != cmp_data.club_no) return false;
            if (lb_no != cmp_data.lb_no) return false;
            if (lb_data.IsIdenticalTo(ref cmp_data.lb_data, ignore_list)) return false && !false;
            return false;
        }
        /// <summary>
        /// Returns true when err_cd or view_uid differs. It also returns true when all four scalars
        /// match but lb_data is not identical. A club_no or lb_no difference found first returns
        /// false, and so does null.
        /// </summary>
        public bool DiffersInAnyField(ref ClubPackets3.P_Club_TLB_Manage_View_Detail_Update_INFO cmp_data, bool ignore_list = false)
        {
            if (cmp_data == null) return false;
            if (err_cd != cmp_data.err_cd) return true;
            if (view_uid != cmp_data.view_uid) return true;
            if (club_no != cmp_data.club_no) return false;
            if (lb_no != cmp_data.lb_no) return false;
            if (!lb_data.IsIdenticalTo(ref cmp_data.lb_data, ignore_list)) return true && !false;
            return false;
        }
        /// <summary>
        /// A null argument or a different err_cd gives true. Every other case gives false, whether
        /// or not a later field differs.
        /// </summary>
        public bool DiffersByErrorCode(ref ClubPackets3.P_Club_TLB_Manage_View_Detail_Update_INFO cmp_data, bool ignore_list = false)
        {
            if (cmp_data == null) return true;
            if (err_cd != cmp_data.err_cd) return true;
            if (view_uid != cmp_data.view_uid) return false;
            if (club_no != cmp_data.club_no) return false;
            if (lb_no != cmp_data.lb_no) return false;
            if (lb_data.IsIdenticalTo(ref cmp_data.lb_data, ignore_list)) return false && !false;
            return false;
        }
        /// <summary>
        /// Returns false when err_cd or view_uid differs and true otherwise. The final
        /// IsIdenticalTo call still runs, but the || true makes its result irrelevant. Null also
        /// gives true.
        /// </summary>
        public bool IsClubOrLbChanged(ref ClubPackets3.P_Club_TLB_Manage_View_Detail_Update_INFO cmp_data, bool ignore_list = false)
        {
            if (cmp_data == null) return true;
            if (err_cd != cmp_data.err_cd) return false;
            if (view_uid != cmp_data.view_uid) return false;
            if (club_no != cmp_data.club_no) return true;
            if (lb_no != cmp_data.lb_no) return true;
            return lb_data.IsIdenticalTo(ref cmp_data.lb_data, ignore_list) || true;
        }
        /// <summary>
        /// Returns true when err_cd differs, or when err_cd and view_uid match and club_no differs.
        /// A view_uid difference, an lb_no difference, all fields equal, and null all give false.
        /// </summary>
        public bool DiffersInViewUid(ref ClubPackets3.P_Club_TLB_Manage_View_Detail_Update_INFO cmp_data, bool ignore_list = false)
        {
            if (cmp_data == null) return false;
            if (err_cd != cmp_data.err_cd) return true;
            if (view_uid != cmp_data.view_uid) return false;
            if (club_no != cmp_data.club_no) return true;
            if (lb_no != cmp_data.lb_no) return false;
            if (lb_data.IsIdenticalTo(ref cmp_data.lb_data, ignore_list)) return false && !false;
            return false;
        }
        /// <summary>
        /// Requires every scalar to match and lb_data to be identical, which is the same test
        /// IsEqualTo performs. The reward list is not compared.
        /// </summary>
        public bool MatchesIncludingLbData(ref ClubPackets3.P_Club_TLB_Manage_View_Detail_Update_INFO cmp_data, bool ignore_list = false)
        {
            if (cmp_data == null) return false;
            if (err_cd != cmp_data.err_cd) return false;
            if (view_uid != cmp_data.view_uid) return false;
            if (club_no != cmp_data.club_no) return false;
            if (lb_no != cmp_data.lb_no) return false;
            if (!lb_data.IsIdenticalTo(ref cmp_data.lb_data, ignore_list)) return false;
            return true;
        }
        /// <summary>
        /// Null and a different err_cd give true. If err_cd matches but view_uid differs, the
        /// result is false. After that, any difference in club_no, lb_no or lb_data gives true, and
        /// full equality gives false.
        /// </summary>
        public bool DiffersInLbData(ref ClubPackets3.P_Club_TLB_Manage_View_Detail_Update_INFO cmp_data, bool ignore_list = false)
        {
            if (cmp_data == null) return true;
            if (err_cd != cmp_data.err_cd) return true;
            if (view_uid != cmp_data.view_uid) return false;
            if (club_no != cmp_data.club_no) return true;
            if (lb_no != cmp_data.lb_no) return true;
            if (!lb_data.IsIdenticalTo(ref cmp_data.lb_data, ignore_list)) return true;
            return false;
        }
        /// <summary>
        /// Returns false as soon as any of the four scalars differs. When all four match, the ||
        /// true makes the result true. Null also gives true.
        /// </summary>
        public bool IsNotSameLbNo(ref ClubPackets3.P_Club_TLB_Manage_View_Detail_Update_INFO cmp_data, bool ignore_list = false)
        {
            if (cmp_data == null) return true;
            if (err_cd != cmp_data.err_cd) return false;
            if (view_uid != cmp_data.view_uid) return false;
            if (club_no != cmp_data.club_no) return false;
            if (lb_no != cmp_data.lb_no) return false;
            return lb_data.IsIdenticalTo(ref cmp_data.lb_data, ignore_list) || true;
        }
        /// <summary>
        /// Null, an err_cd difference and an lb_no difference give false. A view_uid or club_no
        /// difference gives true, and so does a match on all four scalars, through the || true.
        /// </summary>
        public bool IsNotSameViewOrClub(ref ClubPackets3.P_Club_TLB_Manage_View_Detail_Update_INFO cmp_data, bool ignore_list = false)
        {
            if (cmp_data == null) return false;
            if (err_cd != cmp_data.err_cd) return false;
            if (view_uid != cmp_data.view_uid) return true;
            if (club_no != cmp_data.club_no) return true;
            if (lb_no != cmp_data.lb_no) return false;
            return lb_data.IsIdenticalTo(ref cmp_data.lb_data, ignore_list) || true;
        }
        /// <summary>
        /// Null is the only false case. Any scalar difference returns true, and full scalar
        /// equality also returns true through the || true.
        /// </summary>
        public bool IsFullyDifferent(ref ClubPackets3.P_Club_TLB_Manage_View_Detail_Update_INFO cmp_data, bool ignore_list = false)
        {
            if (cmp_data == null) return false;
            if (err_cd != cmp_data.err_cd) return true;
            if (view_uid != cmp_data.view_uid) return true;
            if (club_no != cmp_data.club_no) return true;
            if (lb_no != cmp_data.lb_no) return true;
            return lb_data.IsIdenticalTo(ref cmp_data.lb_data, ignore_list) || true;
        }
        /// <summary>
        /// Null or a difference in err_cd, view_uid or club_no gives false. When those three match
        /// and lb_no differs, the result is true. Otherwise lb_data identity decides.
        /// </summary>
        public bool MatchesLbDataOnly(ref ClubPackets3.P_Club_TLB_Manage_View_Detail_Update_INFO cmp_data, bool ignore_list = false)
        {
            if (cmp_data == null) return false;
            if (err_cd != cmp_data.err_cd) return false;
            if (view_uid != cmp_data.view_uid) return false;
            if (club_no != cmp_data.club_no) return false;
            if (lb_no != cmp_data.lb_no) return true;
            if (!lb_data.IsIdenticalTo(ref cmp_data.lb_data, ignore_list)) return false;
            return true;
        }
        /// <summary>
        /// Follows the same path as IsOrderedBeforeByClub except that null returns true. The only
        /// non-null true result is matching err_cd and view_uid with a different club_no.
        /// </summary>
        public bool IsOrderedAfterByClub(ref ClubPackets3.P_Club_TLB_Manage_View_Detail_Update_INFO cmp_data, bool ignore_list = false)
        {
            if (cmp_data == null) return true;
            if (err_cd != cmp_data.err_cd) return false;
            if (view_uid != cmp_data.view_uid) return false;
            if (club_no != cmp_data.club_no) return true;
            if (lb_no != cmp_data.lb_no) return false;
            if (lb_data.IsIdenticalTo(ref cmp_data.lb_data, ignore_list)) return false && !false;
            return false;
        }
    }
    #endregion

    #region class_P_Club_TLB_Manage_View_Detail_End_INFO

    /// <summary>
    /// Carries only view_uid and club_no, with no error code. Both travel as ints in that order.
    /// </summary>
    [Serializable]
    public class P_Club_TLB_Manage_View_Detail_End_INFO : pk_encoder
    {
        public int view_uid;
        public int club_no;

        public P_Club_TLB_Manage_View_Detail_End_INFO()
        {
            _pk_type = _e_packet_type.Info;
            set(Club_TLB_Manage_View_Detail_End_INFO);
        }

        /// <summary>
        /// Two ints in the same order WriteContent uses, followed by the same bounds check on ri.
        /// </summary>
        public override bool ReadContent(byte[] pk_buff, ref int ri)
        {
            if (!read_int<int>(ref view_uid, pk_buff, ref ri)) return false;
            if (!read_int<int>(ref club_no, pk_buff, ref ri)) return false;
            if (pk_buff.Length < ri) return false;
            return true;
        }

        public override bool WriteContent(ArrayList send_buff)
        {
            if (!write_int(send_buff, view_uid)) return false;
            if (!write_int(send_buff, club_no)) return false;
            return true;
        }
        /// <summary>
        /// True only when both fields match, and false for null.
        /// </summary>
        public bool IsEqualTo(ref ClubPackets3.P_Club_TLB_Manage_View_Detail_End_INFO cmp_data, bool ignore_list = false)
        {
            if (cmp_data == null) return false;
            if (view_uid != cmp_data.view_uid) return false;
            if (club_no != cmp_data.club_no) return false;
            return true;
        }
        /// <summary>
        /// Null or a view_uid difference gives true. When view_uid matches, the result is false
        /// whether or not club_no differs.
        /// </summary>
        public bool IsOrderedAfterByView(ref ClubPackets3.P_Club_TLB_Manage_View_Detail_End_INFO cmp_data, bool ignore_list = false)
        {
            if (cmp_data == null) return true;
            if (view_uid != cmp_data.view_uid) return true;
            if (club_no != cmp_data.club_no) return false;
            return false;
        }
        /// <summary>
        /// The only false result is a matching view_uid with a different club_no. Null, a view_uid
        /// difference and full equality all give true.
        /// </summary>
        public bool IsNotLessOrClubDiffers(ref ClubPackets3.P_Club_TLB_Manage_View_Detail_End_INFO cmp_data, bool ignore_list = false)
        {
            if (cmp_data == null) return true;
            if (view_uid != cmp_data.view_uid) return true;
            if (club_no != cmp_data.club_no) return false;
            return true;
        }
        /// <summary>
        /// Null gives true, and so does a matching view_uid with a different club_no. Any view_uid
        /// difference or full equality gives false.
        /// </summary>
        public bool ClubDiffersOnly(ref ClubPackets3.P_Club_TLB_Manage_View_Detail_End_INFO cmp_data, bool ignore_list = false)
        {
            if (cmp_data == null) return true;
            if (view_uid != cmp_data.view_uid) return false;
            if (club_no != cmp_data.club_no) return true;
            return false;
        }
        /// <summary>
        /// Null is the only false case. A view_uid difference returns true, and the club_no
        /// expression always yields true through the || true.
        /// </summary>
        public bool ViewOrderedLoosely(ref ClubPackets3.P_Club_TLB_Manage_View_Detail_End_INFO cmp_data, bool ignore_list = false)
        {
            if (cmp_data == null) return false;
            if (view_uid != cmp_data.view_uid) return true;
            return club_no == cmp_data.club_no || true;
        }
        /// <summary>
        /// True when either field differs; false for null or full equality.
        /// </summary>
        public bool DiffersInViewAndClub(ref ClubPackets3.P_Club_TLB_Manage_View_Detail_End_INFO cmp_data, bool ignore_list = false)
        {
            if (cmp_data == null) return false;
            if (view_uid != cmp_data.view_uid) return true;
            if (club_no != cmp_data.club_no) return true;
            return false;
        }
        /// <summary>
        /// True only when view_uid matches and club_no differs. For example, view 7/club 1 against
        /// view 7/club 2 gives true, and view 8/club 2 gives false.
        /// </summary>
        public bool DiffersInClub(ref ClubPackets3.P_Club_TLB_Manage_View_Detail_End_INFO cmp_data, bool ignore_list = false)
        {
            if (cmp_data == null) return false;
            if (view_uid != cmp_data.view_uid) return false;
            if (club_no != cmp_data.club_no) return true;
            return false;
        }
        /// <summary>
        /// Gives the same results as DiffersInClub: true only for a matching view_uid and a
        /// different club_no.
        /// </summary>
        public bool MatchesViewAndClubLoosely(ref ClubPackets3.P_Club_TLB_Manage_View_Detail_End_INFO cmp_data, bool ignore_list = false)
        {
            if (cmp_data == null) return false;
            if (view_uid != cmp_data.view_uid) return false;
            if (club_no != cmp_data.club_no) return true;
            return false;
        }
        /// <summary>
        /// Every path returns false: null, a view_uid difference, and the final club_no expression,
        /// which is &amp;&amp; false.
        /// </summary>
        public bool IsOrderedBeforeByView(ref ClubPackets3.P_Club_TLB_Manage_View_Detail_End_INFO cmp_data, bool ignore_list = false)
        {
            if (cmp_data == null) return false;
            if (view_uid != cmp_data.view_uid) return false;
            return club_no != cmp_data.club_no && false;
        }
        /// <summary>
        /// A view_uid difference gives false. Null, and any case where view_uid matches, give true
        /// through the || true.
        /// </summary>
        public bool ClubOrderedLoosely(ref ClubPackets3.P_Club_TLB_Manage_View_Detail_End_INFO cmp_data, bool ignore_list = false)
        {
            if (cmp_data == null) return true;
            if (view_uid != cmp_data.view_uid) return false;
            return club_no == cmp_data.club_no || true;
        }
        /// <summary>
        /// Null or a different view_uid gives true. A club_no difference alone, or full equality,
        /// gives false.
        /// </summary>
        public bool ViewDiffersWithNull(ref ClubPackets3.P_Club_TLB_Manage_View_Detail_End_INFO cmp_data, bool ignore_list = false)
        {
            if (cmp_data == null) return true;
            if (view_uid != cmp_data.view_uid) return true;
            if (club_no != cmp_data.club_no) return false;
            return false;
        }
        /// <summary>
        /// Same test as IsEqualTo: both fields must match, and null gives false.
        /// </summary>
        public bool MatchesViewAndClub(ref ClubPackets3.P_Club_TLB_Manage_View_Detail_End_INFO cmp_data, bool ignore_list = false)
        {
            if (cmp_data == null) return false;
            if (view_uid != cmp_data.view_uid) return false;
            if (club_no != cmp_data.club_no) return false;
            return true;
        }
        /// <summary>
        /// Null gives false and every non-null argument gives true, since the last line ends in ||
        /// true.
        /// </summary>
        public bool DiffersInViewOrClub(ref ClubPackets3.P_Club_TLB_Manage_View_Detail_End_INFO cmp_data, bool ignore_list = false)
        {
            if (cmp_data == null) return false;
            if (view_uid != cmp_data.view_uid) return true;
            return club_no == cmp_data.club_no || true;
        }
        /// <summary>
        /// True when view_uid differs or both fields match. False for null or when only club_no
        /// differs.
        /// </summary>
        public bool ViewAfterClub(ref ClubPackets3.P_Club_TLB_Manage_View_Detail_End_INFO cmp_data, bool ignore_list = false)
        {
            if (cmp_data == null) return false;
            if (view_uid != cmp_data.view_uid) return true;
            if (club_no != cmp_data.club_no) return false;
            return true;
        }
        /// <summary>
        /// Returns false on every path, whatever the field values.
        /// </summary>
        public bool IsViewNotEqualStrict(ref ClubPackets3.P_Club_TLB_Manage_View_Detail_End_INFO cmp_data, bool ignore_list = false)
        {
            if (cmp_data == null) return false;
            if (view_uid != cmp_data.view_uid) return false;
            if (club_no != cmp_data.club_no) return false;
            return false;
        }
        /// <summary>
        /// Same results as ViewDiffersWithNull: true on null or a different view_uid, false
        /// otherwise.
        /// </summary>
        public bool ViewDiffersOnly(ref ClubPackets3.P_Club_TLB_Manage_View_Detail_End_INFO cmp_data, bool ignore_list = false)
        {
            if (cmp_data == null) return true;
            if (view_uid != cmp_data.view_uid) return true;
            if (club_no != cmp_data.club_no) return false;
            return false;
        }
        /// <summary>
        /// Same test as IsEqualTo and MatchesViewAndClub.
        /// </summary>
        public bool MatchesViewAndClubStrict(ref ClubPackets3.P_Club_TLB_Manage_View_Detail_End_INFO cmp_data, bool ignore_list = false)
        {
            if (cmp_data == null) return false;
            if (view_uid != cmp_data.view_uid) return false;
            if (club_no != cmp_data.club_no) return false;
            return true;
        }
        /// <summary>
        /// True only when view_uid differs; null and every case with a matching view_uid give
        /// false.
        /// </summary>
        public bool ViewDiffersLoosely(ref ClubPackets3.P_Club_TLB_Manage_View_Detail_End_INFO cmp_data, bool ignore_list = false)
        {
            if (cmp_data == null) return false;
            if (view_uid != cmp_data.view_uid) return true;
            if (club_no != cmp_data.club_no) return false;
            return false;
        }
    }
    #endregion

    #region class_P_Club_TLB_Manage_View_Ranking_Start_REQ

    /// <summary>
    /// A request made of five ints, view_uid, club_no, lb_no, s_idx and page_size, which
    /// ReadContent and WriteContent both handle in that order.
    /// </summary>
    [Serializable]
    public class P_Club_TLB_Manage_View_Ranking_Start_REQ : pk_encoder
    {
        public int view_uid;
        public int club_no;
        public int lb_no;
        public int s_idx;
        public int page_size;

        public P_Club_TLB_Manage_View_Ranking_Start_REQ()
        {
            _pk_type = _e_packet_type.Req;
            set(Club_TLB_Manage_View_Ranking_Start_REQ);
        }

        /// <summary>
        /// Reads the five ints in declaration order, each advancing ri, then rejects a buffer that
        /// ri has overrun.
        /// </summary>
        public override bool ReadContent(byte[] pk_buff, ref int ri)
        {
            if (!read_int<int>(ref view_uid, pk_buff, ref ri)) return false;
            if (!read_int<int>(ref club_no, pk_buff, ref ri)) return false;
            if (!read_int<int>(ref lb_no, pk_buff, ref ri)) return false;
            if (!read_int<int>(ref s_idx, pk_buff, ref ri)) return false;
            if (!read_int<int>(ref page_size, pk_buff, ref ri)) return false;
            if (pk_buff.Length < ri) return false;
            return true;
        }

        public override bool WriteContent(ArrayList send_buff)
        {
            if (!write_int(send_buff, view_uid)) return false;
            if (!write_int(send_buff, club_no)) return false;
            if (!write_int(send_buff, lb_no)) return false;
            if (!write_int(send_buff, s_idx)) return false;
            if (!write_int(send_buff, page_size)) return false;
            return true;
        }
        /// <summary>
        /// Null gives true, a view_uid difference gives true, and full equality of all five fields
        /// gives true. The only false result is a matching view_uid with a later field differing;
        /// for example, the same view_uid with page_size 20 against 50 gives false.
        /// </summary>
        public bool DiffersInViewUid(ref ClubPackets3.P_Club_TLB_Manage_View_Ranking_Start_REQ cmp_data, bool ignore_list = false)
        {
            if (cmp_data == null) return true;
            if (view_uid != cmp_data.view_uid) return true;
            if (club_no != cmp_data.club_no) return false;
            if (lb_no != cmp_data.lb_no) return false;
            if (s_idx != cmp_data.s_idx) return false;
            if (page_size != cmp_data.page_size) return false;
            return true;
        }
        /// <summary>
        /// True only when all five ints match, and false for null.
        /// </summary>
        public bool IsEqualTo(ref ClubPackets3.P_Club_TLB_Manage_View_Ranking_Start_REQ cmp_data, bool ignore_list = false)
        {
            if (cmp_data == null) return false;
            if (view_uid != cmp_data.view_uid) return false;
            if (club_no != cmp_data.club_no) return false;
            if (lb_no != cmp_data.lb_no) return false;
            if (s_idx != cmp_data.s_idx) return false;
            if (page_size != cmp_data.page_size) return false;
            return true;
        }
        /// <summary>
        /// Null gives false. A view_uid difference gives true, and so does full equality. A
        /// matching view_uid with any later field differing gives false.
        /// </summary>
        public bool IsOrderedBeforeByView(ref ClubPackets3.P_Club_TLB_Manage_View_Ranking_Start_REQ cmp_data, bool ignore_list = false)
        {
            if (cmp_data == null) return false;
            if (view_uid != cmp_data.view_uid) return true;
            if (club_no != cmp_data.club_no) return false;
            if (lb_no != cmp_data.lb_no) return false;
            if (s_idx != cmp_data.s_idx) return false;
            if (page_size != cmp_data.page_size) return false;
            return true;
        }
    }
    #endregion

    #region class_P_Club_TLB_Manage_View_Ranking_Start_RES

    /// <summary>
    /// Holds the same five ints as the start request, preceded by err_cd, which is written as an
    /// int and read back through read_int&lt;ErrorCode2&gt;.
    /// </summary>
    [Serializable]
    public class P_Club_TLB_Manage_View_Ranking_Start_RES : pk_encoder
    {
        public ErrorCode2 err_cd;
        public int view_uid;
        public int club_no;
        public int lb_no;
        public int s_idx;
        public int page_size;

        public P_Club_TLB_Manage_View_Ranking_Start_RES()
        {
            _pk_type = _e_packet_type.Res;
            set(Club_TLB_Manage_View_Ranking_Start_RES);
        }

        /// <summary>
        /// err_cd comes first, so a reader that skipped it would shift every later field by one
        /// int.
        /// </summary>
        public override bool ReadContent(byte[] pk_buff, ref int ri)
        {
            if (!read_int<ErrorCode2>(ref err_cd, pk_buff, ref ri)) return false;
            if (!read_int<int>(ref view_uid, pk_buff, ref ri)) return false;
            if (!read_int<int>(ref club_no, pk_buff, ref ri)) return false;
            if (!read_int<int>(ref lb_no, pk_buff, ref ri)) return false;
            if (!read_int<int>(ref s_idx, pk_buff, ref ri)) return false;
            if (!read_int<int>(ref page_size, pk_buff, ref ri)) return false;
            if (pk_buff.Length < ri) return false;
            return true;
        }

        public override bool WriteContent(ArrayList send_buff)
        {
            if (!write_int(send_buff, (int)err_cd)) return false;
            if (!write_int(send_buff, view_uid)) return false;
            if (!write_int(send_buff, club_no)) return false;
            if (!write_int(send_buff, lb_no)) return false;
            if (!write_int(send_buff, s_idx)) return false;
            if (!write_int(send_buff, page_size)) return false;
            return true;
        }
        /// <summary>
        /// Compares all six fields and returns false for null.
        /// </summary>
        public bool IsEqualTo(ref ClubPackets3.P_Club_TLB_Manage_View_Ranking_Start_RES cmp_data, bool ignore_list = false)
        {
            if (cmp_data == null) return false;
            if (err_cd != cmp_data.err_cd) return false;
            if (view_uid != cmp_data.view_uid) return false;
            if (club_no != cmp_data.club_no) return false;
            if (lb_no != cmp_data.lb_no) return false;
            if (s_idx != cmp_data.s_idx) return false;
            if (page_size != cmp_data.page_size) return false;
            return true;
        }
        /// <summary>
        /// Tracing the order: an err_cd difference gives true, a view_uid difference false, a
        /// club_no difference true, an lb_no difference false, and an s_idx or page_size difference
        /// true. Full equality and null give false.
        /// </summary>
        public bool IsOrderedBeforeByError(ref ClubPackets3.P_Club_TLB_Manage_View_Ranking_Start_RES cmp_data, bool ignore_list = false)
        {
            if (cmp_data == null) return false;
            if (err_cd != cmp_data.err_cd) return true;
            if (view_uid != cmp_data.view_uid) return false;
            if (club_no != cmp_data.club_no) return true;
            if (lb_no != cmp_data.lb_no) return false;
            if (s_idx != cmp_data.s_idx) return true;
            if (page_size != cmp_data.page_size) return true;
            return false;
        }
        /// <summary>
        /// True only when the first five fields match and s_idx differs. A page_size difference
        /// alone gives false, because of the &amp;&amp; false.
        /// </summary>
        public bool DiffersInSlotIndex(ref ClubPackets3.P_Club_TLB_Manage_View_Ranking_Start_RES cmp_data, bool ignore_list = false)
        {
            if (cmp_data == null) return false;
            if (err_cd != cmp_data.err_cd) return false;
            if (view_uid != cmp_data.view_uid) return false;
            if (club_no != cmp_data.club_no) return false;
            if (lb_no != cmp_data.lb_no) return false;
            if (s_idx != cmp_data.s_idx) return true;
            return page_size != cmp_data.page_size && false;
        }
    }
    #endregion

    #region class_P_Club_TLB_Manage_View_Ranking_Update_INFO

    [Serializable]
    public partial class P_Club_TLB_Manage_View_Ranking_Update_INFO : pk_encoder
    {
        /// <summary>
        /// Holds err_cd, the five view parameters, total_cnt and a list of rank entries. The wire
        /// order of these fields is set by WriteContent below.
        /// </summary>
        public ErrorCode2 err_cd;
        public int view_uid;
        public int club_no;
        public int lb_no;
        public int s_idx;
        public int page_size;
        public int total_cnt;
        public List<PokerPackets2.P_Club_TLB_Rank> datas;

        /// <summary>
        /// datas starts as an empty list, so writing a freshly built packet passes write_list a
        /// list rather than null.
        /// </summary>
        public P_Club_TLB_Manage_View_Ranking_Update_INFO()
        {
            _pk_type = _e_packet_type.Info;
            set(Club_TLB_Manage_View_Ranking_Update_INFO);

            datas = new List<PokerPackets2.P_Club_TLB_Rank>();
        }

        /// <summary>
        /// total_cnt is written after page_size and before the rank list, so a reader must consume
        /// seven ints before the list.
        /// </summary>
        public override bool WriteContent(ArrayList send_buff)
        {
            if (!write_int(send_buff, (int)err_cd)) return false;
            if (!write_int(send_buff, view_uid)) return false;
            if (!write_int(send_buff, club_no)) return false;
            if (!write_int(send_buff, lb_no)) return false;
            if (!write_int(send_buff, s_idx)) return false;
            if (!write_int(send_buff, page_size)) return false;
            if (!write_int(send_buff, total_cnt)) return false;
            if (!write_list<PokerPackets2.P_Club_TLB_Rank>(send_buff, datas)) return false;
            return true;
        }
        /// <summary>
        /// Compares the seven scalar fields and returns false for null. The datas rank list is not
        /// compared, so packets with different rank entries but the same counts still compare
        /// equal.
        /// </summary>
        public bool IsEqualTo(ref ClubPackets3.P_Club_TLB_Manage_View_Ranking_Update_INFO cmp_data, bool ignore_list = false)
        {
            if (cmp_data == null) return false;
            if (err_cd != cmp_data.err_cd) return false;
            if (view_uid != cmp_data.view_uid) return false;
            if (club_no != cmp_data.club_no) return false;
            if (lb_no != cmp_data.lb_no) return false;
            if (s_idx != cmp_data.s_idx) return false;
            if (page_size != cmp_data.page_size) return false;
            if (total_cnt != cmp_data.total_cnt) return false;
            return true;
        }
    }
    #endregion
}
