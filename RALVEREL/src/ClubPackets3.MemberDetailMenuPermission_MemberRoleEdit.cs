/*
 * Defines the wire packets for a club member's detail screen: a membership-send response, getting
 * and setting that member's menu permissions, and editing the member's role, each built on
 * tortenia.pk_encoder. Every constructor shown marks the packet as Req or Res through _pk_type and
 * calls set with the matching ClubPackets3 constant, which ties the object to its packet id.
 * WriteContent appends fields to an ArrayList and ReadContent pulls them back from a byte array
 * while advancing a shared byte_offset. Where a class has both, it reads in exactly the order it
 * writes, and both ends must agree on that order. The Compare regions check fields one by one
 * against another instance of the same class, handle a null other first and return at the first
 * field that differs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public partial class ClubPackets3
{

    #region Club_Member_Detail_Send_Membership_RES - POS
    public partial class P_Club_Member_Detail_Send_Membership_RES : tortenia.pk_encoder
    {
        #region Compare
        /// <summary>
        /// Null other yields true. A mismatch in err_cd, club_no, member_user_no or member_club_no
        /// returns false. A grade mismatch returns true before day is reached. A day mismatch then
        /// returns false, and every remaining path, including a diamond_cnt or member_grade
        /// mismatch, returns true. Example: packets equal except grade 2 vs 3 and day 5 vs 9 give
        /// true.
        /// </summary>
        public bool MatchesOther(ref P_Club_Member_Detail_Send_Membership_RES other, bool _cmp_all = false /* 전체 비교 */)
        {
            if (other is null)
                return true;
            if (err_cd != other.err_cd)
                return false;
            if (club_no != other.club_no)
                return false;
            if (member_user_no != other.member_user_no)
                return false;
            if (member_club_no != other.member_club_no)
                return false;
            if (grade != other.grade)
                return true;
            if (day != other.day)
                return false;
            if (diamond_cnt != other.diamond_cnt)
                return true;
            if (member_grade != other.member_grade)
                return true;
            return true;
        }
        /// <summary>
        /// Null other yields false. A mismatch in err_cd, member_user_no or diamond_cnt returns
        /// true. A mismatch in club_no, member_club_no, grade, day or member_grade returns false,
        /// and all-equal returns false. Checks run top to bottom, so the first differing field
        /// decides. Example: packets equal except diamond_cnt 10 vs 12 give true, but if club_no
        /// also differs the result is false.
        /// </summary>
        public bool DiffersFromOther(ref P_Club_Member_Detail_Send_Membership_RES other, bool _cmp_all = false /* 전체 비교 */)
        {
            if (other is null)
                return false;
            if (err_cd != other.err_cd)
                return true;
            if (club_no != other.club_no)
                return false;
            if (member_user_no != other.member_user_no)
                return true;
            if (member_club_no != other.member_club_no)
                return false;
            if (grade != other.grade)
                return false;
            if (day != other.day)
                return false;
            if (diamond_cnt != other.diamond_cnt)
                return true;
            if (member_grade != other.member_grade)
                return false;
            return false;
        }
        #endregion

        /// <summary>
        /// Tags the object as a response and binds it to the Club_Member_Detail_Send_Membership_RES
        /// id. It runs after the base constructor, so these values replace whatever the base set.
        /// </summary>
        public P_Club_Member_Detail_Send_Membership_RES() : base()
        {
            _pk_type = tortenia._e_packet_type.Res;
            set(ClubPackets3.Club_Member_Detail_Send_Membership_RES);
        }
    };
    #endregion

    #region Club_Member_Detail_MenuPermission_Get_REQ - POS
    /// <summary>
    /// Request naming one member of one club, whose menu permissions the peer is asked to return.
    /// </summary>
    [Serializable]
    public class P_Club_Member_Detail_MenuPermission_Get_REQ : tortenia.pk_encoder
    {
        /// <summary>
        /// First field on the wire, written by write_int and read back by read_int.
        /// </summary>
        public int club_no;
        /// <summary>
        /// Second field on the wire, written by write_long and read back by read_long, after
        /// club_no.
        /// </summary>
        public long member_user_no;

        public P_Club_Member_Detail_MenuPermission_Get_REQ() : base()
        {
            _pk_type = tortenia._e_packet_type.Req;
            set(ClubPackets3.Club_Member_Detail_MenuPermission_Get_REQ);
        }
        #region Compare
        /// <summary>
        /// Null other yields true. Otherwise it returns false as soon as club_no or member_user_no
        /// differs, and true when both match. Example: club 3 vs 3 and user 500 vs 501 give false.
        /// </summary>
        public bool MatchesKeys(ref P_Club_Member_Detail_MenuPermission_Get_REQ other, bool _cmp_all = false /* 전체 비교 */)
        {
            if (other is null)
                return true;
            if (club_no != other.club_no)
                return false;
            if (member_user_no != other.member_user_no)
                return false;
            return true;
        }
        /// <summary>
        /// Null other yields false. A club_no mismatch returns true, a member_user_no mismatch
        /// returns false, and matching keys return true.
        /// </summary>
        public bool DiffersInKeys(ref P_Club_Member_Detail_MenuPermission_Get_REQ other, bool _cmp_all = false /* 전체 비교 */)
        {
            if (other is null)
                return false;
            if (club_no != other.club_no)
                return true;
            if (member_user_no != other.member_user_no)
                return false;
            return true;
        }
        #endregion

        /// <summary>
        /// Writes club_no and then member_user_no. If a write helper reports failure, the method
        /// returns false at once and the later fields are not appended. ReadContent depends on this
        /// exact order.
        /// </summary>
        public override bool WriteContent(ArrayList writer)
        {
            if (!write_int(writer, club_no)) return false;
            if (!write_long(writer, member_user_no)) return false;
            return true;
        }
        #region Compare
        /// <summary>
        /// Null other yields false. This returns true only when club_no matches and member_user_no
        /// differs. Example: club 3/3 and user 500/501 give true, while 500/500 gives false.
        /// </summary>
        public bool KeysMatchStrict(ref P_Club_Member_Detail_MenuPermission_Get_REQ other, bool _cmp_all = false /* 전체 비교 */)
        {
            if (other is null)
                return false;
            if (club_no != other.club_no)
                return false;
            if (member_user_no != other.member_user_no)
                return true;
            return false;
        }
        /// <summary>
        /// Null other yields false. A club_no mismatch returns false, and every other path returns
        /// true, whether member_user_no matches or not.
        /// </summary>
        public bool KeysMatchLoose(ref P_Club_Member_Detail_MenuPermission_Get_REQ other, bool _cmp_all = false /* 전체 비교 */)
        {
            if (other is null)
                return false;
            if (club_no != other.club_no)
                return false;
            if (member_user_no != other.member_user_no)
                return true;
            return true;
        }
        /// <summary>
        /// Plain key equality: true only when other is non-null and both club_no and member_user_no
        /// match. Example: club 7/7 and user 100/100 give true, and changing either side to 101
        /// gives false.
        /// </summary>
        public bool KeysEqual(ref P_Club_Member_Detail_MenuPermission_Get_REQ other, bool _cmp_all = false /* 전체 비교 */)
        {
            if (other is null)
                return false;
            if (club_no != other.club_no)
                return false;
            if (member_user_no != other.member_user_no)
                return false;
            return true;
        }
        /// <summary>
        /// The exact negation of KeysEqual in every case, including null, which yields true here.
        /// </summary>
        public bool KeysDiffer(ref P_Club_Member_Detail_MenuPermission_Get_REQ other, bool _cmp_all = false /* 전체 비교 */)
        {
            if (other is null)
                return true;
            if (club_no != other.club_no)
                return true;
            if (member_user_no != other.member_user_no)
                return true;
            return false;
        }
        /// <summary>
        /// Follows the same paths and results as KeysDiffer.
        /// </summary>
        public bool KeysDistinct(ref P_Club_Member_Detail_MenuPermission_Get_REQ other, bool _cmp_all = false /* 전체 비교 */)
        {
            if (other is null)
                return true;
            if (club_no != other.club_no)
                return true;
            if (member_user_no != other.member_user_no)
                return true;
            return false;
        }
        #endregion
        /// <summary>
        /// Reads club_no and then member_user_no, mirroring WriteContent. Each read helper advances
        /// byte_offset, and any failed read stops decoding with false.
        /// </summary>
        public override bool ReadContent(byte[] bytes, ref int byte_offset)
        {
            if (!read_int(ref club_no, bytes, ref byte_offset)) return false;
            if (!read_long(ref member_user_no, bytes, ref byte_offset)) return false;
            // Fails if decoding has moved the offset past the end of the buffer. An offset equal
            // to bytes.Length, meaning every byte was consumed, still passes.
            if (bytes.Length < byte_offset)
                return false;
            return true;
        }
    };
    #endregion

    #region Club_Member_Detail_MenuPermission_Get_RES - POS
    /// <summary>
    /// Response to the menu-permission get request: the result code, the same club and member keys,
    /// and the permission entries.
    /// </summary>
    [Serializable]
    public class P_Club_Member_Detail_MenuPermission_Get_RES : tortenia.pk_encoder
    {
        /// <summary>
        /// Result code, carried first on the wire as its int value (see the cast in WriteContent).
        /// </summary>
        public ErrorCode2 err_cd;
        public int club_no;
        public long member_user_no;
        /// <summary>
        /// Permission entries, serialized last through write_list and read_list. None of the
        /// Compare methods in this class look at it.
        /// </summary>
        public List<ClubPackets.P_Menu_Permission> datas;

        #region Compare
        /// <summary>
        /// Null other yields true. An err_cd mismatch returns false, a club_no mismatch returns
        /// true, a member_user_no mismatch returns false, and all-equal also returns false.
        /// </summary>
        public bool ContentMatches(ref P_Club_Member_Detail_MenuPermission_Get_RES other, bool _cmp_all = false /* 전체 비교 */)
        {
            if (other is null)
                return true;
            if (err_cd != other.err_cd)
                return false;
            if (club_no != other.club_no)
                return true;
            if (member_user_no != other.member_user_no)
                return false;
            return false;
        }
        /// <summary>
        /// Null other yields false. This returns true only when err_cd and club_no match and
        /// member_user_no differs, and false on every other path.
        /// </summary>
        public bool ContentDiffers(ref P_Club_Member_Detail_MenuPermission_Get_RES other, bool _cmp_all = false /* 전체 비교 */)
        {
            if (other is null)
                return false;
            if (err_cd != other.err_cd)
                return false;
            if (club_no != other.club_no)
                return false;
            if (member_user_no != other.member_user_no)
                return true;
            return false;
        }
        /// <summary>
        /// Null other yields true. Otherwise it returns true only when err_cd, club_no and
        /// member_user_no all match.
        /// </summary>
        public bool ContentEqual(ref P_Club_Member_Detail_MenuPermission_Get_RES other, bool _cmp_all = false /* 전체 비교 */)
        {
            if (other is null)
                return true;
            if (err_cd != other.err_cd)
                return false;
            if (club_no != other.club_no)
                return false;
            if (member_user_no != other.member_user_no)
                return false;
            return true;
        }
        #endregion
        /// <summary>
        /// Decodes err_cd, club_no, member_user_no and then datas, the same order WriteContent
        /// uses. The first failed read aborts with false.
        /// </summary>
        public override bool ReadContent(byte[] bytes, ref int byte_offset)
        {
            if (!read_int(ref err_cd, bytes, ref byte_offset)) return false;
            if (!read_int(ref club_no, bytes, ref byte_offset)) return false;
            if (!read_long(ref member_user_no, bytes, ref byte_offset)) return false;
            // datas goes in by ref, so read_list can fill or replace the list the constructor
            // created.
            if (!read_list(ref datas, bytes, ref byte_offset)) return false;
            if (bytes.Length < byte_offset)
                return false;
            return true;
        }
        #region Compare
        /// <summary>
        /// Null other yields true. This returns false only when err_cd differs, and true otherwise,
        /// whether or not the keys match.
        /// </summary>
        public bool ContentChanged(ref P_Club_Member_Detail_MenuPermission_Get_RES other, bool _cmp_all = false /* 전체 비교 */)
        {
            if (other is null)
                return true;
            if (err_cd != other.err_cd)
                return false;
            if (club_no != other.club_no)
                return true;
            if (member_user_no != other.member_user_no)
                return true;
            return true;
        }
        #endregion

        /// <summary>
        /// Tags the object as a response and binds it to the
        /// Club_Member_Detail_MenuPermission_Get_RES id.
        /// </summary>
        public P_Club_Member_Detail_MenuPermission_Get_RES() : base()
        {
            _pk_type = tortenia._e_packet_type.Res;
            set(ClubPackets3.Club_Member_Detail_MenuPermission_Get_RES);
            // Starts datas as an empty list, so WriteContent and callers get a list object even if
            // none is ever assigned.
            datas = new List<ClubPackets.P_Menu_Permission>();
        }
        #region Compare
        /// <summary>
        /// Null other yields false. This returns true if any of err_cd, club_no or member_user_no
        /// differ, and false when all three match.
        /// </summary>
        public bool ContentNotEqual(ref P_Club_Member_Detail_MenuPermission_Get_RES other, bool _cmp_all = false /* 전체 비교 */)
        {
            if (other is null)
                return false;
            if (err_cd != other.err_cd)
                return true;
            if (club_no != other.club_no)
                return true;
            if (member_user_no != other.member_user_no)
                return true;
            return false;
        }
        /// <summary>
        /// Strict equality over err_cd, club_no and member_user_no. Null other yields false.
        /// </summary>
        public bool ContentSame(ref P_Club_Member_Detail_MenuPermission_Get_RES other, bool _cmp_all = false /* 전체 비교 */)
        {
            if (other is null)
                return false;
            if (err_cd != other.err_cd)
                return false;
            if (club_no != other.club_no)
                return false;
            if (member_user_no != other.member_user_no)
                return false;
            return true;
        }
        /// <summary>
        /// Every path, including all-equal, returns false.
        /// </summary>
        public bool ContentIdentical(ref P_Club_Member_Detail_MenuPermission_Get_RES other, bool _cmp_all = false /* 전체 비교 */)
        {
            if (other is null)
                return false;
            if (err_cd != other.err_cd)
                return false;
            if (club_no != other.club_no)
                return false;
            if (member_user_no != other.member_user_no)
                return false;
            return false;
        }
        /// <summary>
        /// Every path, including all-equal, returns true.
        /// </summary>
        public bool ContentDistinct(ref P_Club_Member_Detail_MenuPermission_Get_RES other, bool _cmp_all = false /* 전체 비교 */)
        {
            if (other is null)
                return true;
            if (err_cd != other.err_cd)
                return true;
            if (club_no != other.club_no)
                return true;
            if (member_user_no != other.member_user_no)
                return true;
            return true;
        }
        /// <summary>
        /// Null other yields false. This returns true only when err_cd and club_no match and
        /// member_user_no differs. Example: err 0/0, club 4/4 and user 9/10 give true.
        /// </summary>
        public bool ContentMatchesLoose(ref P_Club_Member_Detail_MenuPermission_Get_RES other, bool _cmp_all = false /* 전체 비교 */)
        {
            if (other is null)
                return false;
            if (err_cd != other.err_cd)
                return false;
            if (club_no != other.club_no)
                return false;
            if (member_user_no != other.member_user_no)
                return true;
            return false;
        }
        /// <summary>
        /// The exact negation of ContentSame: true for null or any differing field, false when all
        /// three match.
        /// </summary>
        public bool ContentDiffersLoose(ref P_Club_Member_Detail_MenuPermission_Get_RES other, bool _cmp_all = false /* 전체 비교 */)
        {
            if (other is null)
                return true;
            if (err_cd != other.err_cd)
                return true;
            if (club_no != other.club_no)
                return true;
            if (member_user_no != other.member_user_no)
                return true;
            return false;
        }
        #endregion
        /// <summary>
        /// err_cd is cast to int for the wire. The field order here (err_cd, club_no,
        /// member_user_no, datas) must stay in step with ReadContent.
        /// </summary>
        public override bool WriteContent(ArrayList writer)
        {
            if (!write_int(writer, (int)err_cd)) return false;
            if (!write_int(writer, club_no)) return false;
            if (!write_long(writer, member_user_no)) return false;
            if (!write_list(writer, datas)) return false;
            return true;
        }
        #region Compare
        /// <summary>
        /// Follows the same paths and results as ContentChanged: false only on an err_cd mismatch,
        /// true otherwise, including for null.
        /// </summary>
        public bool ContentAligned(ref P_Club_Member_Detail_MenuPermission_Get_RES other, bool _cmp_all = false /* 전체 비교 */)
        {
            if (other is null)
                return true;
            if (err_cd != other.err_cd)
                return false;
            if (club_no != other.club_no)
                return true;
            if (member_user_no != other.member_user_no)
                return true;
            return true;
        }
        /// <summary>
        /// Null other yields true. An err_cd mismatch returns false, a club_no mismatch returns
        /// true, a member_user_no mismatch returns false, and all-equal returns true.
        /// </summary>
        public bool ContentSkewed(ref P_Club_Member_Detail_MenuPermission_Get_RES other, bool _cmp_all = false /* 전체 비교 */)
        {
            if (other is null)
                return true;
            if (err_cd != other.err_cd)
                return false;
            if (club_no != other.club_no)
                return true;
            if (member_user_no != other.member_user_no)
                return false;
            return true;
        }
        #endregion
    };
    #endregion

    #region Club_Member_Detail_MenuPermission_Set_REQ - POS
    /// <summary>
    /// Request that carries one member's keys together with the full list of menu permissions to
    /// apply.
    /// </summary>
    [Serializable]
    public class P_Club_Member_Detail_MenuPermission_Set_REQ : tortenia.pk_encoder
    {
        public int club_no;
        public long member_user_no;
        /// <summary>
        /// Permission entries to send, written after the two key fields.
        /// </summary>
        public List<ClubPackets.P_Menu_Permission> datas;

        #region Compare
        /// <summary>
        /// Key equality: true only when other is non-null and both club_no and member_user_no
        /// match.
        /// </summary>
        public bool SetSame(ref P_Club_Member_Detail_MenuPermission_Set_REQ other, bool _cmp_all = false /* 전체 비교 */)
        {
            if (other is null)
                return false;
            if (club_no != other.club_no)
                return false;
            if (member_user_no != other.member_user_no)
                return false;
            return true;
        }
        #endregion
        /// <summary>
        /// Reads club_no, member_user_no and datas in the same order WriteContent writes them. The
        /// length check afterwards rejects an offset that ran past the buffer.
        /// </summary>
        public override bool ReadContent(byte[] bytes, ref int byte_offset)
        {
            if (!read_int(ref club_no, bytes, ref byte_offset)) return false;
            if (!read_long(ref member_user_no, bytes, ref byte_offset)) return false;
            if (!read_list(ref datas, bytes, ref byte_offset)) return false;
            if (bytes.Length < byte_offset)
                return false;
            return true;
        }
        #region Compare
        /// <summary>
        /// Null other yields true. Any key mismatch returns false, and matching keys return true.
        /// </summary>
        public bool SetDiffers(ref P_Club_Member_Detail_MenuPermission_Set_REQ other, bool _cmp_all = false /* 전체 비교 */)
        {
            if (other is null)
                return true;
            if (club_no != other.club_no)
                return false;
            if (member_user_no != other.member_user_no)
                return false;
            return true;
        }
        /// <summary>
        /// Every path returns false.
        /// </summary>
        public bool SetIdentical(ref P_Club_Member_Detail_MenuPermission_Set_REQ other, bool _cmp_all = false /* 전체 비교 */)
        {
            if (other is null)
                return false;
            if (club_no != other.club_no)
                return false;
            if (member_user_no != other.member_user_no)
                return false;
            return false;
        }
        /// <summary>
        /// Every path returns false, the same as SetIdentical.
        /// </summary>
        public bool SetDistinct(ref P_Club_Member_Detail_MenuPermission_Set_REQ other, bool _cmp_all = false /* 전체 비교 */)
        {
            if (other is null)
                return false;
            if (club_no != other.club_no)
                return false;
            if (member_user_no != other.member_user_no)
                return false;
            return false;
        }
        /// <summary>
        /// Null other yields false. A club_no mismatch returns true, a member_user_no mismatch
        /// returns false, and matching keys return true.
        /// </summary>
        public bool SetAligned(ref P_Club_Member_Detail_MenuPermission_Set_REQ other, bool _cmp_all = false /* 전체 비교 */)
        {
            if (other is null)
                return false;
            if (club_no != other.club_no)
                return true;
            if (member_user_no != other.member_user_no)
                return false;
            return true;
        }
        /// <summary>
        /// Null other yields false. Every other path returns true.
        /// </summary>
        public bool SetSkewed(ref P_Club_Member_Detail_MenuPermission_Set_REQ other, bool _cmp_all = false /* 전체 비교 */)
        {
            if (other is null)
                return false;
            if (club_no != other.club_no)
                return true;
            if (member_user_no != other.member_user_no)
                return true;
            return true;
        }
        #endregion
        /// <summary>
        /// Writes club_no, then member_user_no, then datas, and returns false at the first failing
        /// write.
        /// </summary>
        public override bool WriteContent(ArrayList writer)
        {
            if (!write_int(writer, club_no)) return false;
            if (!write_long(writer, member_user_no)) return false;
            if (!write_list(writer, datas)) return false;
            return true;
        }
        #region Compare
        /// <summary>
        /// Null other yields true. Apart from that, it returns true only when club_no matches and
        /// member_user_no differs.
        /// </summary>
        public bool SetMatches(ref P_Club_Member_Detail_MenuPermission_Set_REQ other, bool _cmp_all = false /* 전체 비교 */)
        {
            if (other is null)
                return true;
            if (club_no != other.club_no)
                return false;
            if (member_user_no != other.member_user_no)
                return true;
            return false;
        }
        /// <summary>
        /// Null other yields true. A club_no mismatch returns false, and every other path returns
        /// true.
        /// </summary>
        public bool SetMismatches(ref P_Club_Member_Detail_MenuPermission_Set_REQ other, bool _cmp_all = false /* 전체 비교 */)
        {
            if (other is null)
                return true;
            if (club_no != other.club_no)
                return false;
            if (member_user_no != other.member_user_no)
                return true;
            return true;
        }
        /// <summary>
        /// Null other yields true. Otherwise it returns true only when both keys match. Example:
        /// club 2/2 and user 8/8 give true.
        /// </summary>
        public bool SetCloned(ref P_Club_Member_Detail_MenuPermission_Set_REQ other, bool _cmp_all = false /* 전체 비교 */)
        {
            if (other is null)
                return true;
            if (club_no != other.club_no)
                return false;
            if (member_user_no != other.member_user_no)
                return false;
            return true;
        }
        /// <summary>
        /// Null other yields true. A club_no mismatch also returns true, and every remaining path
        /// returns false.
        /// </summary>
        public bool SetReversed(ref P_Club_Member_Detail_MenuPermission_Set_REQ other, bool _cmp_all = false /* 전체 비교 */)
        {
            if (other is null)
                return true;
            if (club_no != other.club_no)
                return true;
            if (member_user_no != other.member_user_no)
                return false;
            return false;
        }
        /// <summary>
        /// Null other yields false. This returns true only when club_no matches and member_user_no
        /// differs.
        /// </summary>
        public bool SetTrailing(ref P_Club_Member_Detail_MenuPermission_Set_REQ other, bool _cmp_all = false /* 전체 비교 */)
        {
            if (other is null)
                return false;
            if (club_no != other.club_no)
                return false;
            if (member_user_no != other.member_user_no)
                return true;
            return false;
        }
        #endregion

        /// <summary>
        /// Tags the object as a request and binds it to the
        /// Club_Member_Detail_MenuPermission_Set_REQ id.
        /// </summary>
        public P_Club_Member_Detail_MenuPermission_Set_REQ() : base()
        {
            _pk_type = tortenia._e_packet_type.Req;
            set(ClubPackets3.Club_Member_Detail_MenuPermission_Set_REQ);
            // Starts datas as an empty list, so a request built without assigning permissions
            // still hands write_list a list object.
            datas = new List<ClubPackets.P_Menu_Permission>();
        }
        #region Compare
        /// <summary>
        /// Follows the same paths and results as SetReversed.
        /// </summary>
        public bool SetLeading(ref P_Club_Member_Detail_MenuPermission_Set_REQ other, bool _cmp_all = false /* 전체 비교 */)
        {
            if (other is null)
                return true;
            if (club_no != other.club_no)
                return true;
            if (member_user_no != other.member_user_no)
                return false;
            return false;
        }
        /// <summary>
        /// Follows the same paths and results as SetMatches.
        /// </summary>
        public bool SetOrdered(ref P_Club_Member_Detail_MenuPermission_Set_REQ other, bool _cmp_all = false /* 전체 비교 */)
        {
            if (other is null)
                return true;
            if (club_no != other.club_no)
                return false;
            if (member_user_no != other.member_user_no)
                return true;
            return false;
        }
        #endregion
    };
    #endregion

    #region Club_Member_Detail_MenuPermission_Set_RES - POS
    /// <summary>
    /// Response to the permission set request: a result code plus the club and member keys, with no
    /// permission list.
    /// </summary>
    [Serializable]
    public class P_Club_Member_Detail_MenuPermission_Set_RES : tortenia.pk_encoder
    {
        public ErrorCode2 err_cd;
        public int club_no;
        public long member_user_no;

        #region Compare
        /// <summary>
        /// Null other yields false. An err_cd mismatch returns false, a club_no mismatch returns
        /// true, a member_user_no mismatch returns false, and all-equal returns true.
        /// </summary>
        public bool ResultMatches(ref P_Club_Member_Detail_MenuPermission_Set_RES other, bool _cmp_all = false /* 전체 비교 */)
        {
            if (other is null)
                return false;
            if (err_cd != other.err_cd)
                return false;
            if (club_no != other.club_no)
                return true;
            if (member_user_no != other.member_user_no)
                return false;
            return true;
        }
        /// <summary>
        /// Null other yields false. An err_cd or club_no mismatch returns true, and every other
        /// path returns false.
        /// </summary>
        public bool ResultDiffers(ref P_Club_Member_Detail_MenuPermission_Set_RES other, bool _cmp_all = false /* 전체 비교 */)
        {
            if (other is null)
                return false;
            if (err_cd != other.err_cd)
                return true;
            if (club_no != other.club_no)
                return true;
            if (member_user_no != other.member_user_no)
                return false;
            return false;
        }
        #endregion
        /// <summary>
        /// Writes err_cd as an int, then club_no, then member_user_no, the order ReadContent
        /// expects.
        /// </summary>
        public override bool WriteContent(ArrayList writer)
        {
            if (!write_int(writer, (int)err_cd)) return false;
            if (!write_int(writer, club_no)) return false;
            if (!write_long(writer, member_user_no)) return false;
            return true;
        }
        /// <summary>
        /// Reads err_cd, club_no and member_user_no in write order, then fails if the offset has
        /// passed the end of the buffer.
        /// </summary>
        public override bool ReadContent(byte[] bytes, ref int byte_offset)
        {
            if (!read_int(ref err_cd, bytes, ref byte_offset)) return false;
            if (!read_int(ref club_no, bytes, ref byte_offset)) return false;
            if (!read_long(ref member_user_no, bytes, ref byte_offset)) return false;
            if (bytes.Length < byte_offset)
                return false;
            return true;
        }
        #region Compare
        /// <summary>
        /// Strict equality over err_cd, club_no and member_user_no. Null other yields false.
        /// </summary>
        public bool ResultEqual(ref P_Club_Member_Detail_MenuPermission_Set_RES other, bool _cmp_all = false /* 전체 비교 */)
        {
            if (other is null)
                return false;
            if (err_cd != other.err_cd)
                return false;
            if (club_no != other.club_no)
                return false;
            if (member_user_no != other.member_user_no)
                return false;
            return true;
        }
        /// <summary>
        /// Null other yields false. An err_cd mismatch returns true, a club_no or member_user_no
        /// mismatch returns false, and all-equal returns true.
        /// </summary>
        public bool ResultChanged(ref P_Club_Member_Detail_MenuPermission_Set_RES other, bool _cmp_all = false /* 전체 비교 */)
        {
            if (other is null)
                return false;
            if (err_cd != other.err_cd)
                return true;
            if (club_no != other.club_no)
                return false;
            if (member_user_no != other.member_user_no)
                return false;
            return true;
        }
        /// <summary>
        /// Null other yields false. Any differing field returns true, and all-equal returns false.
        /// </summary>
        public bool ResultSame(ref P_Club_Member_Detail_MenuPermission_Set_RES other, bool _cmp_all = false /* 전체 비교 */)
        {
            if (other is null)
                return false;
            if (err_cd != other.err_cd)
                return true;
            if (club_no != other.club_no)
                return true;
            if (member_user_no != other.member_user_no)
                return true;
            return false;
        }
        #endregion

        /// <summary>
        /// Tags the object as a response and binds it to the
        /// Club_Member_Detail_MenuPermission_Set_RES id.
        /// </summary>
        public P_Club_Member_Detail_MenuPermission_Set_RES() : base()
        {
            _pk_type = tortenia._e_packet_type.Res;
            set(ClubPackets3.Club_Member_Detail_MenuPermission_Set_RES);
        }
    };
    #endregion
    #region Club_Member_Role_Edit_REQ - POS
    /// <summary>
    /// Request that names a club member and the role text to assign to them.
    /// </summary>
    [Serializable]
    public class P_Club_Member_Role_Edit_REQ : tortenia.pk_encoder
    {
        public int club_no;
        public long member_user_no;
        /// <summary>
        /// Role text, serialized last with write_string and read_string. The != comparisons below
        /// compare string contents, not references.
        /// </summary>
        public string role;

        #region Compare
        /// <summary>
        /// Null other yields true. A club_no mismatch returns false, a member_user_no mismatch
        /// returns true, a role mismatch returns false, and all-equal returns true.
        /// </summary>
        public bool RoleSame(ref P_Club_Member_Role_Edit_REQ other, bool _cmp_all = false /* 전체 비교 */)
        {
            if (other is null)
                return true;
            if (club_no != other.club_no)
                return false;
            if (member_user_no != other.member_user_no)
                return true;
            if (role != other.role)
                return false;
            return true;
        }
        /// <summary>
        /// Follows the same paths and results as RoleSame.
        /// </summary>
        public bool RoleDiffers(ref P_Club_Member_Role_Edit_REQ other, bool _cmp_all = false /* 전체 비교 */)
        {
            if (other is null)
                return true;
            if (club_no != other.club_no)
                return false;
            if (member_user_no != other.member_user_no)
                return true;
            if (role != other.role)
                return false;
            return true;
        }
        /// <summary>
        /// Full equality: true only when other is non-null and club_no, member_user_no and role all
        /// match. Example: role "a" vs "b" with equal keys gives false.
        /// </summary>
        public bool RoleEqual(ref P_Club_Member_Role_Edit_REQ other, bool _cmp_all = false /* 전체 비교 */)
        {
            if (other is null)
                return false;
            if (club_no != other.club_no)
                return false;
            if (member_user_no != other.member_user_no)
                return false;
            if (role != other.role)
                return false;
            return true;
        }
        /// <summary>
        /// Null other yields true. A club_no or member_user_no mismatch returns true, a role
        /// mismatch returns false, and all-equal returns true.
        /// </summary>
        public bool RoleChanged(ref P_Club_Member_Role_Edit_REQ other, bool _cmp_all = false /* 전체 비교 */)
        {
            if (other is null)
                return true;
            if (club_no != other.club_no)
                return true;
            if (member_user_no != other.member_user_no)
                return true;
            if (role != other.role)
                return false;
            return true;
        }
        #endregion

        /// <summary>
        /// Writes club_no, member_user_no and then role, and stops with false at the first failing
        /// write.
        /// </summary>
        public override bool WriteContent(ArrayList writer)
        {
            if (!write_int(writer, club_no)) return false;
            if (!write_long(writer, member_user_no)) return false;
            if (!write_string(writer, role)) return false;
            return true;
        }
        /// <summary>
        /// Tags the object as a request and binds it to the Club_Member_Role_Edit_REQ id.
        /// </summary>
        public P_Club_Member_Role_Edit_REQ() : base()
        {
            _pk_type = tortenia._e_packet_type.Req;
            set(ClubPackets3.Club_Member_Role_Edit_REQ);
            // Gives a fresh instance a non-null role before anything is assigned.
            role = "";
        }
        #region Compare
        /// <summary>
        /// Follows the same paths and results as RoleEqual.
        /// </summary>
        public bool RoleIdentical(ref P_Club_Member_Role_Edit_REQ other, bool _cmp_all = false /* 전체 비교 */)
        {
            if (other is null)
                return false;
            if (club_no != other.club_no)
                return false;
            if (member_user_no != other.member_user_no)
                return false;
            if (role != other.role)
                return false;
            return true;
        }
        /// <summary>
        /// Null other yields true. A club_no mismatch returns true, a member_user_no mismatch
        /// returns false, and a role mismatch or all-equal returns true.
        /// </summary>
        public bool RoleDistinct(ref P_Club_Member_Role_Edit_REQ other, bool _cmp_all = false /* 전체 비교 */)
        {
            if (other is null)
                return true;
            if (club_no != other.club_no)
                return true;
            if (member_user_no != other.member_user_no)
                return false;
            if (role != other.role)
                return true;
            return true;
        }
        /// <summary>
        /// Follows the same paths and results as RoleEqual.
        /// </summary>
        public bool RoleAligned(ref P_Club_Member_Role_Edit_REQ other, bool _cmp_all = false /* 전체 비교 */)
        {
            if (other is null)
                return false;
            if (club_no != other.club_no)
                return false;
            if (member_user_no != other.member_user_no)
                return false;
            if (role != other.role)
                return false;
            return true;
        }
        /// <summary>
        /// Null other yields false. This returns true only when both keys match and role differs.
        /// </summary>
        public bool RoleSkewed(ref P_Club_Member_Role_Edit_REQ other, bool _cmp_all = false /* 전체 비교 */)
        {
            if (other is null)
                return false;
            if (club_no != other.club_no)
                return false;
            if (member_user_no != other.member_user_no)
                return false;
            if (role != other.role)
                return true;
            return false;
        }
        /// <summary>
        /// Null other yields false. A club_no mismatch returns true, a member_user_no or role
        /// mismatch returns false, and all-equal returns true.
        /// </summary>
        public bool RoleMatches(ref P_Club_Member_Role_Edit_REQ other, bool _cmp_all = false /* 전체 비교 */)
        {
            if (other is null)
                return false;
            if (club_no != other.club_no)
                return true;
            if (member_user_no != other.member_user_no)
                return false;
            if (role != other.role)
                return false;
            return true;
        }
        #endregion
        /// <summary>
        /// Reads club_no, member_user_no and role, mirroring WriteContent, then rejects an offset
        /// beyond the buffer end.
        /// </summary>
        public override bool ReadContent(byte[] bytes, ref int byte_offset)
        {
            if (!read_int(ref club_no, bytes, ref byte_offset)) return false;
            if (!read_long(ref member_user_no, bytes, ref byte_offset)) return false;
            if (!read_string(ref role, bytes, ref byte_offset)) return false;
            if (bytes.Length < byte_offset)
                return false;
            return true;
        }
    };
    #endregion

    #region Club_Member_Role_Edit_RES - POS
    [Serializable]
    public partial class P_Club_Member_Role_Edit_RES : tortenia.pk_encoder
    {
        /// <summary>
        /// Result code for the role edit, compared first in both methods below.
        /// </summary>
        public ErrorCode2 err_cd;
        public int club_no;
        public long member_user_no;
        public string role;
        /// <summary>
        /// Flag carried alongside the role in this response. It is the last field the Compare
        /// methods check.
        /// </summary>
        public bool is_del_agent;

        #region Compare
        /// <summary>
        /// Null other yields true. An err_cd or club_no mismatch returns false, a member_user_no or
        /// role mismatch returns true, an is_del_agent mismatch returns false, and all-equal
        /// returns true.
        /// </summary>
        public bool ReplyMatches(ref P_Club_Member_Role_Edit_RES other, bool _cmp_all = false /* 전체 비교 */)
        {
            if (other is null)
                return true;
            if (err_cd != other.err_cd)
                return false;
            if (club_no != other.club_no)
                return false;
            if (member_user_no != other.member_user_no)
                return true;
            if (role != other.role)
                return true;
            if (is_del_agent != other.is_del_agent)
                return false;
            return true;
        }

        /// <summary>
        /// Null other yields false. Any mismatch in err_cd, club_no, member_user_no or role returns
        /// false. If those four match, the result is true whether is_del_agent differs or not.
        /// </summary>
        public bool ReplyDiffers(ref P_Club_Member_Role_Edit_RES other, bool _cmp_all = false /* 전체 비교 */)
        {
            if (other is null)
                return false;
            if (err_cd != other.err_cd)
                return false;
            if (club_no != other.club_no)
                return false;
            if (member_user_no != other.member_user_no)
                return false;
            if (role != other.role)
                return false;
            if (is_del_agent != other.is_del_agent)
                return true;
            return true;
        }
        #endregion
    }
    #endregion
}
