/*
 * Defines the club-union network packets: the result of removing a club from a union, the
 * leave-union request and response, the disband request and response, and the fields and
 * comparisons of a template-list request. Each packet decodes its fields from a byte buffer in a
 * fixed order, moving one shared offset forward through read_int and read_string. Where a packet
 * also encodes, it appends the same fields in the same order to a list of lines, so the two sides
 * must keep that order. Constructors mark each packet as request or response and register its
 * packet id. The comparison methods walk the fields in declaration order, and each differs in what
 * it returns for a null argument and for which mismatch.
 */
using tortenia;
using System;
using System.Collections;
using UnityEngine;
using static ClubPackets3;

public partial class ClubPackets3
{
    #region Club Union

    // 클럽에서 연합 탈퇴
    public partial class P_Club_Union_Remove_Club_RES : pk_encoder
    {
        #region encode/decode
        /// <summary>
        /// Reads err_cd, club_no and target_club_no in that order, advancing offset by reference.
        /// It returns false at the first failed read, and fields read before that point keep their
        /// new values. The last test succeeds as long as offset has not moved past the end of the
        /// buffer.
        /// </summary>
        public override bool ReadContent(byte[] bytes, ref int offset)
        {
            if (!read_int(ref err_cd, bytes, ref offset)) return false;
            if (!read_int(ref club_no, bytes, ref offset)) return false;
            if (!read_int(ref target_club_no, bytes, ref offset)) return false;

            if (bytes.Length >= offset) return true;
            else return false;
        }
        /// <summary>
        /// A null other counts as a match. Otherwise this is true only when all three fields are
        /// equal.
        /// </summary>
        public bool MatchesClubAndTarget(ref ClubPackets3.P_Club_Union_Remove_Club_RES other, bool flag = false)
        {
            if (other == null) return true;
            if (err_cd != other.err_cd) return false;
            if (club_no != other.club_no) return false;
            if (target_club_no != other.target_club_no) return false;
            return true;
        }
        /// <summary>
        /// A null other counts as a difference. Otherwise this returns true at the first of the
        /// three fields that differs.
        /// </summary>
        public bool DiffersInAnyField(ref ClubPackets3.P_Club_Union_Remove_Club_RES other, bool flag = false)
        {
            if (other == null) return true;
            if (err_cd != other.err_cd) return true;
            if (club_no != other.club_no) return true;
            if (target_club_no != other.target_club_no) return true;
            return false;
        }
        /// <summary>
        /// Both paths after the club_no test return true, so target_club_no never affects the
        /// result. The result is true when err_cd and club_no both match, or when other is null.
        /// </summary>
        public bool MatchesErrorAndClub2(ref ClubPackets3.P_Club_Union_Remove_Club_RES other, bool flag = false)
        {
            if (other == null) return true;
            if (err_cd != other.err_cd) return false;
            if (club_no != other.club_no) return false;
            if (target_club_no != other.target_club_no) return true;
            return true;
        }
        /// <summary>
        /// Strict equality: null gives false, and all three fields must be equal.
        /// </summary>
        public bool IsExactMatch(ref ClubPackets3.P_Club_Union_Remove_Club_RES other, bool flag = false)
        {
            if (other == null) return false;
            if (err_cd != other.err_cd) return false;
            if (club_no != other.club_no) return false;
            if (target_club_no != other.target_club_no) return false;
            return true;
        }
        /// <summary>
        /// Returns false in one case only: err_cd equal and club_no different. Example: err_cd 0
        /// and 0 with club_no 5 and 7 gives false, while err_cd 0 and 1 gives true whatever the
        /// club numbers are.
        /// </summary>
        public bool MatchesErrorCode2(ref ClubPackets3.P_Club_Union_Remove_Club_RES other, bool flag = false)
        {
            if (other == null) return true;
            if (err_cd != other.err_cd) return true;
            if (club_no != other.club_no) return false;
            if (target_club_no != other.target_club_no) return true;
            return true;
        }
        /// <summary>
        /// Null gives false. The result is true when err_cd or club_no differs, and target_club_no
        /// is never decisive.
        /// </summary>
        public bool DiffersInErrorOrClub2(ref ClubPackets3.P_Club_Union_Remove_Club_RES other, bool flag = false)
        {
            if (other == null) return false;
            if (err_cd != other.err_cd) return true;
            if (club_no != other.club_no) return true;
            if (target_club_no != other.target_club_no) return false;
            return false;
        }
        /// <summary>
        /// True only when err_cd matches and club_no differs. A differing err_cd returns false
        /// before club_no is checked, and target_club_no always leads to false.
        /// </summary>
        public bool DiffersInClubNo(ref ClubPackets3.P_Club_Union_Remove_Club_RES other, bool flag = false)
        {
            if (other == null) return false;
            if (err_cd != other.err_cd) return false;
            if (club_no != other.club_no) return true;
            if (target_club_no != other.target_club_no) return false;
            return false;
        }
        /// <summary>
        /// Has the same decision table as MatchesErrorCode2: false only for equal err_cd with a
        /// different club_no, and true otherwise, including for null.
        /// </summary>
        public bool MatchesErrorAndTarget(ref ClubPackets3.P_Club_Union_Remove_Club_RES other, bool flag = false)
        {
            if (other == null) return true;
            if (err_cd != other.err_cd) return true;
            if (club_no != other.club_no) return false;
            if (target_club_no != other.target_club_no) return true;
            return true;
        }
        /// <summary>
        /// Null gives false. Otherwise the result is true when any of the three fields differs.
        /// </summary>
        public bool DiffersInAnyValue(ref ClubPackets3.P_Club_Union_Remove_Club_RES other, bool flag = false)
        {
            if (other == null) return false;
            if (err_cd != other.err_cd) return true;
            if (club_no != other.club_no) return true;
            if (target_club_no != other.target_club_no) return true;
            return false;
        }
        /// <summary>
        /// Null gives true. The result is true when err_cd or club_no differs, and a differing
        /// target_club_no alone still gives false.
        /// </summary>
        public bool DiffersInClubOrTarget(ref ClubPackets3.P_Club_Union_Remove_Club_RES other, bool flag = false)
        {
            if (other == null) return true;
            if (err_cd != other.err_cd) return true;
            if (club_no != other.club_no) return true;
            if (target_club_no != other.target_club_no) return false;
            return false;
        }
        #endregion
    }

    // 대표 클럽이 연합에서 탈퇴
    [Serializable]
    public class P_Club_Union_Leave_Union_REQ : pk_encoder
    {
        /// <summary>
        /// Club number, the first value on the wire, ahead of union_id.
        /// </summary>
        public int club_no;
        public string union_id;

        /// <summary>
        /// Marks the packet as a request and registers its id through set before any field is used.
        /// </summary>
        public P_Club_Union_Leave_Union_REQ()
        {
            _pk_type = _e_packet_type.Req;
            set(Club_Union_Leave_Union_REQ);

            // Starts union_id as an empty string, so a new request carries a string rather than
            // null.
            union_id = "";
        }

        #region encode/decode
        /// <summary>
        /// Must read club_no and then union_id, the same order WriteContent uses, or the string
        /// would be read from the int's bytes.
        /// </summary>
        public override bool ReadContent(byte[] bytes, ref int offset)
        {
            if (!read_int(ref club_no, bytes, ref offset)) return false;
            if (!read_string(ref union_id, bytes, ref offset)) return false;

            if (bytes.Length >= offset) return true;
            else return false;
        }
        /// <summary>
        /// Appends club_no and then union_id. It stops with false at the first failed write, and
        /// club_no may already be in SendPacketLines at that point.
        /// </summary>
        public override bool WriteContent(ArrayList SendPacketLines)
        {
            if (!write_int(SendPacketLines, club_no)) return false;
            if (!write_string(SendPacketLines, union_id)) return false;
            return true;
        }
        /// <summary>
        /// Null gives false. Otherwise the result depends only on club_no, because the union_id
        /// branch and the fall-through both return true.
        /// </summary>
        public bool MatchesClubNo(ref P_Club_Union_Leave_Union_REQ other, bool flag = false)
        {
            if (other == null) return false;
            if (club_no != other.club_no) return false;
            // The string != operator compares characters, not references, so two equal ids built
            // separately count as the same.
            if (union_id != other.union_id) return true;
            return true;
        }
        /// <summary>
        /// Null gives true. Otherwise the result is true when club_no or union_id differs.
        /// </summary>
        public bool DiffersInClubOrUnion(ref P_Club_Union_Leave_Union_REQ other, bool flag = false)
        {
            if (other == null) return true;
            if (club_no != other.club_no) return true;
            if (union_id != other.union_id) return true;
            return false;
        }
        /// <summary>
        /// True only when club_no matches and union_id differs. Null or a different club_no gives
        /// false.
        /// </summary>
        public bool DiffersInUnionId(ref P_Club_Union_Leave_Union_REQ other, bool flag = false)
        {
            if (other == null) return false;
            if (club_no != other.club_no) return false;
            if (union_id != other.union_id) return true;
            return false;
        }
        /// <summary>
        /// Null gives true. Otherwise both fields must be equal.
        /// </summary>
        public bool MatchesClubAndUnion(ref P_Club_Union_Leave_Union_REQ other, bool flag = false)
        {
            if (other == null) return true;
            if (club_no != other.club_no) return false;
            if (union_id != other.union_id) return false;
            return true;
        }
        /// <summary>
        /// Same rule as DiffersInUnionId, except that a null other gives true.
        /// </summary>
        public bool DiffersInUnionOnly(ref P_Club_Union_Leave_Union_REQ other, bool flag = false)
        {
            if (other == null) return true;
            if (club_no != other.club_no) return false;
            if (union_id != other.union_id) return true;
            return false;
        }
        /// <summary>
        /// Null gives true. Otherwise the result is true exactly when club_no differs, and union_id
        /// is never decisive.
        /// </summary>
        public bool DiffersInClubNoOnly(ref P_Club_Union_Leave_Union_REQ other, bool flag = false)
        {
            if (other == null) return true;
            if (club_no != other.club_no) return true;
            if (union_id != other.union_id) return false;
            return false;
        }
        /// <summary>
        /// Every path after the null test returns true, so the result is false only for a null
        /// other.
        /// </summary>
        public bool MatchesClubNoLoose(ref P_Club_Union_Leave_Union_REQ other, bool flag = false)
        {
            if (other == null) return false;
            if (club_no != other.club_no) return true;
            if (union_id != other.union_id) return true;
            return true;
        }
        /// <summary>
        /// Null gives false. Otherwise the result is true exactly when club_no differs.
        /// </summary>
        public bool DiffersInClubNoStrict(ref P_Club_Union_Leave_Union_REQ other, bool flag = false)
        {
            if (other == null) return false;
            if (club_no != other.club_no) return true;
            if (union_id != other.union_id) return false;
            return false;
        }
        /// <summary>
        /// Null gives true. Otherwise the result is true only when both fields match. Its table is
        /// the same as MatchesClubAndUnion and IsIdenticalRequest.
        /// </summary>
        public bool IsExactRequestMatch(ref P_Club_Union_Leave_Union_REQ other, bool flag = false)
        {
            if (other == null) return true;
            if (club_no != other.club_no) return false;
            if (union_id != other.union_id) return false;
            return true;
        }
        /// <summary>
        /// Every branch, including null, returns true, so neither field can change the result.
        /// </summary>
        public bool MatchesClubNoOrEmpty(ref P_Club_Union_Leave_Union_REQ other, bool flag = false)
        {
            if (other == null) return true;
            if (club_no != other.club_no) return true;
            if (union_id != other.union_id) return true;
            return true;
        }
        /// <summary>
        /// True only for an equal club_no with a different union_id, and false for null.
        /// </summary>
        public bool DiffersInUnionFromClub(ref P_Club_Union_Leave_Union_REQ other, bool flag = false)
        {
            if (other == null) return false;
            if (club_no != other.club_no) return false;
            if (union_id != other.union_id) return true;
            return false;
        }
        public bool IsIdenticalRequest(ref P_Club_Union_Leave_Union_REQ other, bool flag = false)
        {
            if (other == null) return true;
            if (club_no != other.club_no) return false;
            if (union_id != other.union_id) return false;
            return true;
        }
        /// <summary>
        /// Null gives false. Otherwise the result is true exactly when club_no differs.
        /// </summary>
        public bool DiffersInClubNoOrFalse(ref P_Club_Union_Leave_Union_REQ other, bool flag = false)
        {
            if (other == null) return false;
            if (club_no != other.club_no) return true;
            if (union_id != other.union_id) return false;
            return false;
        }
        /// <summary>
        /// Strict equality: null gives false, and club_no and union_id must both match.
        /// </summary>
        public bool MatchesAllFields(ref P_Club_Union_Leave_Union_REQ other, bool flag = false)
        {
            if (other == null) return false;
            if (club_no != other.club_no) return false;
            if (union_id != other.union_id) return false;
            return true;
        }
        /// <summary>
        /// Null gives false. Otherwise the result is true when either field differs.
        /// </summary>
        public bool DiffersInAllFields(ref P_Club_Union_Leave_Union_REQ other, bool flag = false)
        {
            if (other == null) return false;
            if (club_no != other.club_no) return true;
            if (union_id != other.union_id) return true;
            return false;
        }
        /// <summary>
        /// Null gives true. Otherwise the result is true when either field differs, despite the
        /// union-only name.
        /// </summary>
        public bool DiffersInUnionIdOnly(ref P_Club_Union_Leave_Union_REQ other, bool flag = false)
        {
            if (other == null) return true;
            if (club_no != other.club_no) return true;
            if (union_id != other.union_id) return true;
            return false;
        }
        #endregion
    }

    // 대표 클럽이 연합에서 탈퇴
    [Serializable]
    public class P_Club_Union_Leave_Union_RES : pk_encoder
    {
        /// <summary>
        /// An ErrorCode2 value that travels as a plain int: WriteContent casts it, and ReadContent
        /// fills it through read_int.
        /// </summary>
        public ErrorCode2 err_cd; // 에러 코드 0 이면 OK
        public int club_no;

        /// <summary>
        /// Marks the packet as a response and registers its id through set.
        /// </summary>
        public P_Club_Union_Leave_Union_RES()
        {
            _pk_type = _e_packet_type.Res;
            set(Club_Union_Leave_Union_RES);
        }

        #region encode/decode
        /// <summary>
        /// Reads err_cd and then club_no, the order WriteContent writes them.
        /// </summary>
        public override bool ReadContent(byte[] bytes, ref int offset)
        {
            if (!read_int(ref err_cd, bytes, ref offset)) return false;
            if (!read_int(ref club_no, bytes, ref offset)) return false;

            if (bytes.Length >= offset) return true;
            else return false;
        }
        /// <summary>
        /// The cast sends err_cd as its underlying int, so both ends must agree on the ErrorCode2
        /// numbering.
        /// </summary>
        public override bool WriteContent(ArrayList SendPacketLines)
        {
            if (!write_int(SendPacketLines, (int)err_cd)) return false;
            if (!write_int(SendPacketLines, club_no)) return false;

            return true;
        }
        /// <summary>
        /// Null gives true. Otherwise the result is true exactly when err_cd differs, and club_no
        /// is never decisive.
        /// </summary>
        public bool DiffersInErrorCodeOnly(ref P_Club_Union_Leave_Union_RES other, bool flag = false)
        {
            if (other == null) return true;
            if (err_cd != other.err_cd) return true;
            if (club_no != other.club_no) return false;
            return false;
        }
        /// <summary>
        /// Every path returns true, whatever other holds.
        /// </summary>
        public bool DiffersInErrorOrClubLoose(ref P_Club_Union_Leave_Union_RES other, bool flag = false)
        {
            if (other == null) return true;
            if (err_cd != other.err_cd) return true;
            if (club_no != other.club_no) return true;
            return true;
        }
        /// <summary>
        /// Strict equality on err_cd and club_no, with false for null.
        /// </summary>
        public bool MatchesErrorCodeStrict(ref P_Club_Union_Leave_Union_RES other, bool flag = false)
        {
            if (other == null) return false;
            if (err_cd != other.err_cd) return false;
            if (club_no != other.club_no) return false;
            return true;
        }
        /// <summary>
        /// True only when err_cd matches and club_no differs, and false for null.
        /// </summary>
        public bool DiffersInClubNoFromError(ref P_Club_Union_Leave_Union_RES other, bool flag = false)
        {
            if (other == null) return false;
            if (err_cd != other.err_cd) return false;
            if (club_no != other.club_no) return true;
            return false;
        }
        /// <summary>
        /// Null gives false. Otherwise the result is true when err_cd matches, and club_no never
        /// changes it.
        /// </summary>
        public bool MatchesErrorCodeLoose(ref P_Club_Union_Leave_Union_RES other, bool flag = false)
        {
            if (other == null) return false;
            if (err_cd != other.err_cd) return false;
            if (club_no != other.club_no) return true;
            return true;
        }
        /// <summary>
        /// Null gives true. Otherwise the result is true when either field differs.
        /// </summary>
        public bool DiffersInErrorOrClubNo(ref P_Club_Union_Leave_Union_RES other, bool flag = false)
        {
            if (other == null) return true;
            if (err_cd != other.err_cd) return true;
            if (club_no != other.club_no) return true;
            return false;
        }
        /// <summary>
        /// Has the same table as DiffersInErrorOrClubLoose: every path returns true.
        /// </summary>
        public bool DiffersInErrorAndClubLoose(ref P_Club_Union_Leave_Union_RES other, bool flag = false)
        {
            if (other == null) return true;
            if (err_cd != other.err_cd) return true;
            if (club_no != other.club_no) return true;
            return true;
        }
        /// <summary>
        /// Null gives false. Otherwise the result is true when either field differs.
        /// </summary>
        public bool DiffersInErrorOrClubFlag(ref P_Club_Union_Leave_Union_RES other, bool flag = false)
        {
            if (other == null) return false;
            if (err_cd != other.err_cd) return true;
            if (club_no != other.club_no) return true;
            return false;
        }
        /// <summary>
        /// Null gives false. Otherwise the result is true exactly when err_cd differs.
        /// </summary>
        public bool DiffersInErrorOnly(ref P_Club_Union_Leave_Union_RES other, bool flag = false)
        {
            if (other == null) return false;
            if (err_cd != other.err_cd) return true;
            if (club_no != other.club_no) return false;
            return false;
        }
        public bool DiffersInAnyErrorOrClub(ref P_Club_Union_Leave_Union_RES other, bool flag = false)
        {
            if (other == null) return false;
            if (err_cd != other.err_cd) return true;
            if (club_no != other.club_no) return true;
            return false;
        }
        /// <summary>
        /// Has the same table as MatchesErrorCodeLoose: true when err_cd matches, and false for
        /// null.
        /// </summary>
        public bool MatchesErrorCodeLoose2(ref P_Club_Union_Leave_Union_RES other, bool flag = false)
        {
            if (other == null) return false;
            if (err_cd != other.err_cd) return false;
            if (club_no != other.club_no) return true;
            return true;
        }
        /// <summary>
        /// Strict equality with false for null. IsExactResultMatch below has the same table.
        /// </summary>
        public bool MatchesErrorCodeAndClubNo(ref P_Club_Union_Leave_Union_RES other, bool flag = false)
        {
            if (other == null) return false;
            if (err_cd != other.err_cd) return false;
            if (club_no != other.club_no) return false;
            return true;
        }
        public bool IsExactResultMatch(ref P_Club_Union_Leave_Union_RES other, bool flag = false)
        {
            if (other == null) return false;
            if (err_cd != other.err_cd) return false;
            if (club_no != other.club_no) return false;
            return true;
        }
        #endregion
    }

    // 대표 클럽이 연합에서 해산
    [Serializable]
    public class P_Club_Union_Disband_REQ : pk_encoder
    {
        public int club_no;
        public string union_id;

        /// <summary>
        /// Marks the packet as a request, registers the disband id, and starts union_id as an empty
        /// string.
        /// </summary>
        public P_Club_Union_Disband_REQ()
        {
            _pk_type = _e_packet_type.Req;
            set(Club_Union_Disband_REQ);

            union_id = "";
        }

        #region encode/decode
        /// <summary>
        /// Same layout as the leave request: club_no, then union_id.
        /// </summary>
        public override bool ReadContent(byte[] bytes, ref int offset)
        {
            if (!read_int(ref club_no, bytes, ref offset)) return false;
            if (!read_string(ref union_id, bytes, ref offset)) return false;

            if (bytes.Length >= offset) return true;
            else return false;
        }
        /// <summary>
        /// Writes club_no and then union_id, stopping with false at the first failed write.
        /// </summary>
        public override bool WriteContent(ArrayList SendPacketLines)
        {
            if (!write_int(SendPacketLines, club_no)) return false;
            if (!write_string(SendPacketLines, union_id)) return false;
            return true;
        }
        /// <summary>
        /// Null gives true. Otherwise the result is true when either field differs.
        /// </summary>
        public bool DiffersInClubNoOrUnion(ref P_Club_Union_Disband_REQ other, bool flag = false)
        {
            if (other == null) return true;
            if (club_no != other.club_no) return true;
            if (union_id != other.union_id) return true;
            return false;
        }
        /// <summary>
        /// Every path returns true.
        /// </summary>
        public bool DiffersInClubNoLoose(ref P_Club_Union_Disband_REQ other, bool flag = false)
        {
            if (other == null) return true;
            if (club_no != other.club_no) return true;
            if (union_id != other.union_id) return true;
            return true;
        }
        /// <summary>
        /// Null gives true. Otherwise the result is true when club_no matches, and union_id never
        /// changes it. DiffersInClubNoFlag has the same table.
        /// </summary>
        public bool MatchesUnionIdLoose(ref P_Club_Union_Disband_REQ other, bool flag = false)
        {
            if (other == null) return true;
            if (club_no != other.club_no) return false;
            if (union_id != other.union_id) return true;
            return true;
        }
        public bool DiffersInClubNoFlag(ref P_Club_Union_Disband_REQ other, bool flag = false)
        {
            if (other == null) return true;
            if (club_no != other.club_no) return false;
            if (union_id != other.union_id) return true;
            return true;
        }
        /// <summary>
        /// Null gives false. Otherwise the result is true when either field differs, as in
        /// DiffersInClubOrUnionId, DiffersInAnyDisbandField and DiffersInClubNoOrEmptyUnion.
        /// </summary>
        public bool DiffersInClubAndUnionStrict(ref P_Club_Union_Disband_REQ other, bool flag = false)
        {
            if (other == null) return false;
            if (club_no != other.club_no) return true;
            if (union_id != other.union_id) return true;
            return false;
        }
        /// <summary>
        /// Strict equality on both fields with false for null. MatchesClubAndUnionId has the same
        /// table.
        /// </summary>
        public bool MatchesAllDisbandFields(ref P_Club_Union_Disband_REQ other, bool flag = false)
        {
            if (other == null) return false;
            if (club_no != other.club_no) return false;
            if (union_id != other.union_id) return false;
            return true;
        }
        public bool DiffersInClubOrUnionId(ref P_Club_Union_Disband_REQ other, bool flag = false)
        {
            if (other == null) return false;
            if (club_no != other.club_no) return true;
            if (union_id != other.union_id) return true;
            return false;
        }
        /// <summary>
        /// Null gives true. Otherwise the result is true exactly when club_no differs.
        /// </summary>
        public bool DiffersInClubOnly(ref P_Club_Union_Disband_REQ other, bool flag = false)
        {
            if (other == null) return true;
            if (club_no != other.club_no) return true;
            if (union_id != other.union_id) return false;
            return false;
        }
        public bool DiffersInAnyDisbandField(ref P_Club_Union_Disband_REQ other, bool flag = false)
        {
            if (other == null) return false;
            if (club_no != other.club_no) return true;
            if (union_id != other.union_id) return true;
            return false;
        }
        /// <summary>
        /// Null gives false. Otherwise the result is true exactly when club_no differs.
        /// </summary>
        public bool DiffersInClubOrUnionFlag(ref P_Club_Union_Disband_REQ other, bool flag = false)
        {
            if (other == null) return false;
            if (club_no != other.club_no) return true;
            if (union_id != other.union_id) return false;
            return false;
        }
        public bool MatchesClubAndUnionId(ref P_Club_Union_Disband_REQ other, bool flag = false)
        {
            if (other == null) return false;
            if (club_no != other.club_no) return false;
            if (union_id != other.union_id) return false;
            return true;
        }
        /// <summary>
        /// Null gives false. Otherwise the result is true when club_no matches, and union_id is
        /// never decisive. MatchesClubNoAndUnionLoose has the same table.
        /// </summary>
        public bool MatchesClubNoLoose(ref P_Club_Union_Disband_REQ other, bool flag = false)
        {
            if (other == null) return false;
            if (club_no != other.club_no) return false;
            if (union_id != other.union_id) return true;
            return true;
        }
        public bool DiffersInClubNoOrEmptyUnion(ref P_Club_Union_Disband_REQ other, bool flag = false)
        {
            if (other == null) return false;
            if (club_no != other.club_no) return true;
            if (union_id != other.union_id) return true;
            return false;
        }
        public bool MatchesClubNoAndUnionLoose(ref P_Club_Union_Disband_REQ other, bool flag = false)
        {
            if (other == null) return false;
            if (club_no != other.club_no) return false;
            if (union_id != other.union_id) return true;
            return true;
        }
        #endregion
    }

    // 대표 클럽이 연합에서 해산
    [Serializable]
    public class P_Club_Union_Disband_RES : pk_encoder
    {
        public ErrorCode2 err_cd; // 에러 코드 0 이면 OK
        public int club_no;

        /// <summary>
        /// Marks the packet as a response and registers the disband-result id.
        /// </summary>
        public P_Club_Union_Disband_RES()
        {
            _pk_type = _e_packet_type.Res;
            set(Club_Union_Disband_RES);
        }

        #region encode/decode
        /// <summary>
        /// Reads err_cd and then club_no, mirroring WriteContent.
        /// </summary>
        public override bool ReadContent(byte[] bytes, ref int offset)
        {
            if (!read_int(ref err_cd, bytes, ref offset)) return false;
            if (!read_int(ref club_no, bytes, ref offset)) return false;

            if (bytes.Length >= offset) return true;
            else return false;
        }
        /// <summary>
        /// err_cd goes out as its int value, ahead of club_no.
        /// </summary>
        public override bool WriteContent(ArrayList SendPacketLines)
        {
            if (!write_int(SendPacketLines, (int)err_cd)) return false;
            if (!write_int(SendPacketLines, club_no)) return false;

            return true;
        }
        /// <summary>
        /// Null gives true. Otherwise both fields must match.
        /// </summary>
        public bool MatchesDisbandResultStrict(ref P_Club_Union_Disband_RES other, bool flag = false)
        {
            if (other == null) return true;
            if (err_cd != other.err_cd) return false;
            if (club_no != other.club_no) return false;
            return true;
        }
        /// <summary>
        /// Null gives false. Otherwise the result is true when err_cd matches, whatever club_no is.
        /// MatchesClubNoLooseResult has the same table.
        /// </summary>
        public bool MatchesErrorCodeLoose(ref P_Club_Union_Disband_RES other, bool flag = false)
        {
            if (other == null) return false;
            if (err_cd != other.err_cd) return false;
            if (club_no != other.club_no) return true;
            return true;
        }
        /// <summary>
        /// Strict equality with false for null, as in IsExactDisbandResult and
        /// MatchesErrorAndClubResult.
        /// </summary>
        public bool MatchesDisbandResultFields(ref P_Club_Union_Disband_RES other, bool flag = false)
        {
            if (other == null) return false;
            if (err_cd != other.err_cd) return false;
            if (club_no != other.club_no) return false;
            return true;
        }
        /// <summary>
        /// Null gives true. Otherwise the result is true only when err_cd matches and club_no
        /// differs.
        /// </summary>
        public bool DiffersInClubNoFromError(ref P_Club_Union_Disband_RES other, bool flag = false)
        {
            if (other == null) return true;
            if (err_cd != other.err_cd) return false;
            if (club_no != other.club_no) return true;
            return false;
        }
        public bool MatchesClubNoLooseResult(ref P_Club_Union_Disband_RES other, bool flag = false)
        {
            if (other == null) return false;
            if (err_cd != other.err_cd) return false;
            if (club_no != other.club_no) return true;
            return true;
        }
        /// <summary>
        /// Null gives true, and every other path returns false, so the fields never matter.
        /// DiffersInClubNoOnlyResult has the same table.
        /// </summary>
        public bool DiffersInErrorCodeFlag(ref P_Club_Union_Disband_RES other, bool flag = false)
        {
            if (other == null) return true;
            if (err_cd != other.err_cd) return false;
            if (club_no != other.club_no) return false;
            return false;
        }
        public bool IsExactDisbandResult(ref P_Club_Union_Disband_RES other, bool flag = false)
        {
            if (other == null) return false;
            if (err_cd != other.err_cd) return false;
            if (club_no != other.club_no) return false;
            return true;
        }
        /// <summary>
        /// Null gives false. Otherwise the result is true exactly when err_cd differs.
        /// </summary>
        public bool DiffersInErrorOnlyResult(ref P_Club_Union_Disband_RES other, bool flag = false)
        {
            if (other == null) return false;
            if (err_cd != other.err_cd) return true;
            if (club_no != other.club_no) return false;
            return false;
        }
        public bool MatchesErrorAndClubResult(ref P_Club_Union_Disband_RES other, bool flag = false)
        {
            if (other == null) return false;
            if (err_cd != other.err_cd) return false;
            if (club_no != other.club_no) return false;
            return true;
        }
        public bool DiffersInClubNoOnlyResult(ref P_Club_Union_Disband_RES other, bool flag = false)
        {
            if (other == null) return true;
            if (err_cd != other.err_cd) return false;
            if (club_no != other.club_no) return false;
            return false;
        }
        #endregion
    }

    [Serializable]
    public partial class P_Club_TLB_Template_List_REQ : pk_encoder
    {
        public int club_no;
        /// <summary>
        /// Template number where the requested page begins.
        /// </summary>
        public int start_tmp_no;            // From which template no
        /// <summary>
        /// Number of templates asked for per page.
        /// </summary>
        public int page_size;               // Templates per page

        /// <summary>
        /// Null gives true. Otherwise club_no, start_tmp_no and page_size must all match.
        /// </summary>
        public bool MatchesTemplatePage(ref P_Club_TLB_Template_List_REQ other, bool flag = false)
        {
            if (other == null) return true;
            if (club_no != other.club_no) return false;
            if (start_tmp_no != other.start_tmp_no) return false;
            if (page_size != other.page_size) return false;
            return true;
        }
        /// <summary>
        /// Null gives false. A different club_no gives true at once, and a different start_tmp_no
        /// then gives false. Example: equal clubs, start 10 and 10, page 20 and 50 gives true,
        /// while start 10 and 30 gives false whatever the page size is.
        /// </summary>
        public bool DiffersInPageSize(ref P_Club_TLB_Template_List_REQ other, bool flag = false)
        {
            if (other == null) return false;
            if (club_no != other.club_no) return true;
            if (start_tmp_no != other.start_tmp_no) return false;
            if (page_size != other.page_size) return true;
            return false;
        }
        /// <summary>
        /// Null gives true. Otherwise the result is true at the first field that differs.
        /// </summary>
        public bool DiffersInAnyTemplateField(ref P_Club_TLB_Template_List_REQ other, bool flag = false)
        {
            if (other == null) return true;
            if (club_no != other.club_no) return true;
            if (start_tmp_no != other.start_tmp_no) return true;
            if (page_size != other.page_size) return true;
            return false;
        }
        /// <summary>
        /// Null gives false. Otherwise the result is true when club_no and start_tmp_no match, and
        /// page_size never changes it.
        /// </summary>
        public bool MatchesClubAndStartTemplate(ref P_Club_TLB_Template_List_REQ other, bool flag = false)
        {
            if (other == null) return false;
            if (club_no != other.club_no) return false;
            if (start_tmp_no != other.start_tmp_no) return false;
            if (page_size != other.page_size) return true;
            return true;
        }
    }
    #endregion
}
