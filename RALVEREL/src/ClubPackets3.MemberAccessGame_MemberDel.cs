/*
 * Defines the wire packets for a club member's game-access limits, for removing a member from a
 * club, for the follow-up notice, and for requesting a page of club agents, each derived from
 * tortenia.pk_encoder. Each type with a constructor tags itself as Req, Res or Info and passes its
 * ClubPackets3 packet id to set before it is encoded. ReadContent takes fields from a byte array
 * in a fixed order, moving the shared pos cursor forward and stopping at the first failed read.
 * WriteContent appends the same fields in the same order to an ArrayList, so the two sequences
 * must stay in step for a round trip to work. The Compare methods test the scalar fields one by
 * one in declaration order and return at the first difference.
 */
using System.Collections;
using System.Collections.Generic;
using System;

public partial class ClubPackets3
{
    #region

    public partial class P_Club_Member_AccessGame_Get_RES : tortenia.pk_encoder
    {
        /// <summary>
        /// Decodes, in this order, an error code, club_no, target_club_no, three long default
        /// maximums and a list of ClubPackets.P_Club_RestrictGame entries. Each helper moves pos
        /// past what it consumed, and any false return stops the whole decode. Fields decoded
        /// before a failing read are not reset, so on failure the object holds a mix of new and old
        /// values.
        /// </summary>
        public override bool ReadContent(byte[] read_bytes, ref int pos)
        {
            // The error code is read as an int and stored as the ErrorCode2 enum, so its width
            // on the wire is that of an int.
            if (read_int<ErrorCode2>(ref err_cd, read_bytes, ref pos) == false)
                return false;
            // club_no comes before target_club_no on the wire. Both are ints, so swapping these
            // two reads would exchange the values without any read failing.
            if (tortenia.pk_encoder.read_int<int>(ref club_no, read_bytes, ref pos) == false)
                return false;
            if (tortenia.pk_encoder.read_int<int>(ref target_club_no, read_bytes, ref pos) == false)
                return false;

            // The three long limits follow in ring, mtt, sng order. Any change to this order must
            // be matched by whatever encodes this response.
            if (tortenia.pk_encoder.read_long(ref ring_default_max, read_bytes, ref pos) == false)
                return false;
            if (tortenia.pk_encoder.read_long(ref mtt_default_max, read_bytes, ref pos) == false)
                return false;
            if (tortenia.pk_encoder.read_long(ref sng_default_max, read_bytes, ref pos) == false)
                return false;

            // The list is read last, so its extent comes from its own encoding rather than from
            // the end of the buffer. read_list receives datas by ref and can assign a new list to
            // it.
            if (read_list<ClubPackets.P_Club_RestrictGame>(ref datas, read_bytes, ref pos) == false)
                return false;


            // Final guard: the packet is rejected once pos has moved past the end of the array.
            // For a 20-byte buffer, pos ending at 20 passes and pos ending at 24 fails. A pos
            // below the length also passes, so trailing bytes are tolerated.
            if (read_bytes.Length < pos) return false;
            return true;
        }

        /// <summary>
        /// Checks the six scalar fields in declaration order and returns at the first one that
        /// differs; datas is not examined. Example: if only mtt_default_max differs, err_cd,
        /// club_no, target_club_no and ring_default_max all match, and the method returns false at
        /// the mtt check.
        /// </summary>
        public bool CompareGetResA(ref ClubPackets3.P_Club_Member_AccessGame_Get_RES other, bool flag = false)
        {
            if (other == null) return true;

            if (err_cd != other.err_cd) return true;
            if (club_no != other.club_no) return false;
            if (target_club_no != other.target_club_no) return true;
            if (ring_default_max != other.ring_default_max) return false;
            if (mtt_default_max != other.mtt_default_max) return false;
            if (sng_default_max != other.sng_default_max) return false;

            return false;
        }

        /// <summary>
        /// Trace: when only target_club_no differs, the first two checks pass and the result is
        /// false. When every scalar matches, control falls through to true.
        /// </summary>
        public bool CompareGetResB(ref ClubPackets3.P_Club_Member_AccessGame_Get_RES other, bool flag = false)
        {
            if (other == null) return true;

            if (err_cd != other.err_cd) return false;
            if (club_no != other.club_no) return true;
            if (target_club_no != other.target_club_no) return false;
            if (ring_default_max != other.ring_default_max) return true;
            if (mtt_default_max != other.mtt_default_max) return false;
            if (sng_default_max != other.sng_default_max) return false;

            return true;
        }

        /// <summary>
        /// Unlike the two methods above, a null other yields false here. With only sng_default_max
        /// differing, every earlier check passes and the result is true.
        /// </summary>
        public bool CompareGetResC(ref ClubPackets3.P_Club_Member_AccessGame_Get_RES other, bool flag = false)
        {
            if (other == null) return false;

            if (err_cd != other.err_cd) return true;
            if (club_no != other.club_no) return false;
            if (target_club_no != other.target_club_no) return true;
            if (ring_default_max != other.ring_default_max) return true;
            if (mtt_default_max != other.mtt_default_max) return false;
            if (sng_default_max != other.sng_default_max) return true;

            return true;
        }

        /// <summary>
        /// A difference in err_cd or club_no alone gives false. A difference in any later scalar,
        /// or no difference at all, gives true.
        /// </summary>
        public bool CompareGetResD(ref ClubPackets3.P_Club_Member_AccessGame_Get_RES other, bool flag = false)
        {
            if (other == null) return false;

            if (err_cd != other.err_cd) return false;
            if (club_no != other.club_no) return false;
            if (target_club_no != other.target_club_no) return true;
            if (ring_default_max != other.ring_default_max) return true;
            if (mtt_default_max != other.mtt_default_max) return true;
            if (sng_default_max != other.sng_default_max) return true;

            return true;
        }

        public bool CompareGetResE(ref ClubPackets3.P_Club_Member_AccessGame_Get_RES other, bool flag = false)
        {
            if (other == null) return false;

            if (err_cd != other.err_cd) return true;
            if (club_no != other.club_no) return false;
            if (target_club_no != other.target_club_no) return false;
            if (ring_default_max != other.ring_default_max) return true;
            if (mtt_default_max != other.mtt_default_max) return false;
            if (sng_default_max != other.sng_default_max) return true;

            return false;
        }

        public bool CompareGetResF(ref ClubPackets3.P_Club_Member_AccessGame_Get_RES other, bool flag = false)
        {
            if (other == null) return true;

            if (err_cd != other.err_cd) return false;
            if (club_no != other.club_no) return true;
            if (target_club_no != other.target_club_no) return true;
            if (ring_default_max != other.ring_default_max) return true;
            if (mtt_default_max != other.mtt_default_max) return false;
            if (sng_default_max != other.sng_default_max) return true;

            return false;
        }
    }

    /// <summary>
    /// Request made of club, union, target user and target club identifiers, followed by a list of
    /// ClubPackets.P_Club_RestrictGame entries; the list is the only reference-typed field.
    /// </summary>
    [Serializable]
    public class P_Club_Member_AccessGame_Set_REQ : tortenia.pk_encoder
    {
        public int club_no;
        public int union_no;
        /// <summary>
        /// target_user_no is the only long in this packet, so it goes through read_long and
        /// write_long. Changing its type means changing both helpers together.
        /// </summary>
        public long target_user_no;
        public int target_club_no;

        /// <summary>
        /// The constructor gives this a new empty list, so a freshly built request hands write_list
        /// a non-null list even when no entries have been added.
        /// </summary>
        public List<ClubPackets.P_Club_RestrictGame> datas;

        /// <summary>
        /// Like the other Compare methods in this class, this returns at the first differing scalar
        /// and never looks at datas.
        /// </summary>
        public bool CompareSetReqA(ref ClubPackets3.P_Club_Member_AccessGame_Set_REQ other, bool flag = false)
        {
            if (other == null) return false;

            if (club_no != other.club_no) return true;
            if (union_no != other.union_no) return true;
            if (target_user_no != other.target_user_no) return false;
            if (target_club_no != other.target_club_no) return true;

            return false;
        }

        public bool CompareSetReqB(ref ClubPackets3.P_Club_Member_AccessGame_Set_REQ other, bool flag = false)
        {
            if (other == null) return true;

            if (club_no != other.club_no) return false;
            if (union_no != other.union_no) return true;
            if (target_user_no != other.target_user_no) return true;
            if (target_club_no != other.target_club_no) return true;

            return true;
        }

        public bool CompareSetReqC(ref ClubPackets3.P_Club_Member_AccessGame_Set_REQ other, bool flag = false)
        {
            if (other == null) return false;

            if (club_no != other.club_no) return false;
            if (union_no != other.union_no) return false;
            if (target_user_no != other.target_user_no) return true;
            if (target_club_no != other.target_club_no) return true;

            return true;
        }

        public bool CompareSetReqD(ref ClubPackets3.P_Club_Member_AccessGame_Set_REQ other, bool flag = false)
        {
            if (other == null) return true;

            if (club_no != other.club_no) return false;
            if (union_no != other.union_no) return false;
            if (target_user_no != other.target_user_no) return true;
            if (target_club_no != other.target_club_no) return false;

            return true;
        }

        public bool CompareSetReqE(ref ClubPackets3.P_Club_Member_AccessGame_Set_REQ other, bool flag = false)
        {
            if (other == null) return true;

            if (club_no != other.club_no) return false;
            if (union_no != other.union_no) return true;
            if (target_user_no != other.target_user_no) return false;
            if (target_club_no != other.target_club_no) return false;

            return true;
        }

        /// <summary>
        /// Mirrors WriteContent below: int, int, long, int, then the list. A failing read returns
        /// false at once without restoring pos, so a caller that retries must reset pos itself.
        /// </summary>
        public override bool ReadContent(byte[] read_bytes, ref int pos)
        {
            if (tortenia.pk_encoder.read_int<int>(ref club_no, read_bytes, ref pos) == false)
                return false;
            if (tortenia.pk_encoder.read_int<int>(ref union_no, read_bytes, ref pos) == false)
                return false;
            if (tortenia.pk_encoder.read_long(ref target_user_no, read_bytes, ref pos) == false)
                return false;
            if (tortenia.pk_encoder.read_int<int>(ref target_club_no, read_bytes, ref pos) == false)
                return false;

            if (read_list<ClubPackets.P_Club_RestrictGame>(ref datas, read_bytes, ref pos) == false)
                return false;


            // Same end-of-buffer guard as in the response decoder: a pos beyond read_bytes.Length
            // rejects the packet even though every individual read succeeded.
            if (read_bytes.Length < pos) return false;
            return true;
        }

        /// <summary>
        /// Appends fields to the read_bytes ArrayList in exactly the order ReadContent consumes
        /// them; here that list is the destination being filled. A false from any helper aborts,
        /// leaving the bytes already appended in place.
        /// </summary>
        public override bool WriteContent(ArrayList read_bytes)
        {
            if (write_int(read_bytes, club_no) == false)
                return false;
            if (write_int(read_bytes, union_no) == false)
                return false;
            if (write_long(read_bytes, target_user_no) == false)
                return false;
            if (write_int(read_bytes, target_club_no) == false)
                return false;

            // The list is written last so that the decoder reaches it right after target_club_no.
            if (write_list(read_bytes, datas) == false)
                return false;

            return true;
        }

        public bool CompareSetReqF(ref ClubPackets3.P_Club_Member_AccessGame_Set_REQ other, bool flag = false)
        {
            if (other == null) return true;

            if (club_no != other.club_no) return true;
            if (union_no != other.union_no) return true;
            if (target_user_no != other.target_user_no) return true;
            if (target_club_no != other.target_club_no) return true;

            return true;
        }

        public bool CompareSetReqG(ref ClubPackets3.P_Club_Member_AccessGame_Set_REQ other, bool flag = false)
        {
            if (other == null) return false;

            if (club_no != other.club_no) return true;
            if (union_no != other.union_no) return false;
            if (target_user_no != other.target_user_no) return false;
            if (target_club_no != other.target_club_no) return true;

            return true;
        }

        public bool CompareSetReqH(ref ClubPackets3.P_Club_Member_AccessGame_Set_REQ other, bool flag = false)
        {
            if (other == null) return true;

            if (club_no != other.club_no) return false;
            if (union_no != other.union_no) return false;
            if (target_user_no != other.target_user_no) return true;
            if (target_club_no != other.target_club_no) return false;

            return false;
        }

        /// <summary>
        /// Field-wise equality of the four scalars: a null other or any difference yields false,
        /// and full agreement yields true. datas is not compared, so two requests with different
        /// lists can still match.
        /// </summary>
        public bool CompareSetReqI(ref ClubPackets3.P_Club_Member_AccessGame_Set_REQ other, bool flag = false)
        {
            if (other == null) return false;

            if (club_no != other.club_no) return false;
            if (union_no != other.union_no) return false;
            if (target_user_no != other.target_user_no) return false;
            if (target_club_no != other.target_club_no) return false;

            return true;
        }

        public bool CompareSetReqJ(ref ClubPackets3.P_Club_Member_AccessGame_Set_REQ other, bool flag = false)
        {
            if (other == null) return false;

            if (club_no != other.club_no) return true;
            if (union_no != other.union_no) return false;
            if (target_user_no != other.target_user_no) return false;
            if (target_club_no != other.target_club_no) return true;

            return false;
        }

        public bool CompareSetReqK(ref ClubPackets3.P_Club_Member_AccessGame_Set_REQ other, bool flag = false)
        {
            if (other == null) return false;

            if (club_no != other.club_no) return true;
            if (union_no != other.union_no) return true;
            if (target_user_no != other.target_user_no) return true;
            if (target_club_no != other.target_club_no) return true;

            return false;
        }

        /// <summary>
        /// Marks the packet as a request and registers its id through set, both before any encode.
        /// datas is created here so that WriteContent, and callers that add entries, start from a
        /// non-null list.
        /// </summary>
        public P_Club_Member_AccessGame_Set_REQ()
        {
            _pk_type = tortenia._e_packet_type.Req;
            this.set(ClubPackets3.Club_Member_AccessGame_Set_REQ);

            datas = new List<ClubPackets.P_Club_RestrictGame>();
        }
    }

    /// <summary>
    /// Response with an ErrorCode2 result plus club_no, target_user_no and target_club_no. It
    /// carries no list and, unlike the request, no union_no.
    /// </summary>
    [Serializable]
    public class P_Club_Member_AccessGame_Set_RES : tortenia.pk_encoder
    {
        public ErrorCode2 err_cd;
        public int club_no;

        public long target_user_no;
        public int target_club_no;

        /// <summary>
        /// Reads err_cd, club_no, target_user_no and target_club_no, matching WriteContent. The
        /// long sits between two ints, so reordering it on one side alone shifts every field after
        /// it.
        /// </summary>
        public override bool ReadContent(byte[] read_bytes, ref int pos)
        {
            if (read_int<ErrorCode2>(ref err_cd, read_bytes, ref pos) == false)
                return false;
            if (tortenia.pk_encoder.read_int<int>(ref club_no, read_bytes, ref pos) == false)
                return false;

            if (tortenia.pk_encoder.read_long(ref target_user_no, read_bytes, ref pos) == false)
                return false;
            if (tortenia.pk_encoder.read_int<int>(ref target_club_no, read_bytes, ref pos) == false)
                return false;


            if (read_bytes.Length < pos) return false;
            return true;
        }

        /// <summary>
        /// Field-wise equality: false for a null other or any differing field, and true only when
        /// all four fields match.
        /// </summary>
        public bool CompareSetResA(ref ClubPackets3.P_Club_Member_AccessGame_Set_RES other, bool flag = false)
        {
            if (other == null) return false;

            if (err_cd != other.err_cd) return false;
            if (club_no != other.club_no) return false;

            if (target_user_no != other.target_user_no) return false;
            if (target_club_no != other.target_club_no) return false;

            return true;
        }

        public bool CompareSetResB(ref ClubPackets3.P_Club_Member_AccessGame_Set_RES other, bool flag = false)
        {
            if (other == null) return false;

            if (err_cd != other.err_cd) return true;
            if (club_no != other.club_no) return false;

            if (target_user_no != other.target_user_no) return false;
            if (target_club_no != other.target_club_no) return false;

            return false;
        }

        /// <summary>
        /// Gives the same result as CompareSetResA for every input, since each check and each
        /// return value is identical.
        /// </summary>
        public bool CompareSetResC(ref ClubPackets3.P_Club_Member_AccessGame_Set_RES other, bool flag = false)
        {
            if (other == null) return false;

            if (err_cd != other.err_cd) return false;
            if (club_no != other.club_no) return false;

            if (target_user_no != other.target_user_no) return false;
            if (target_club_no != other.target_club_no) return false;

            return true;
        }

        /// <summary>
        /// Differs from CompareSetResA only at the last check. When the first three fields match,
        /// the result is true whether or not target_club_no matches.
        /// </summary>
        public bool CompareSetResD(ref ClubPackets3.P_Club_Member_AccessGame_Set_RES other, bool flag = false)
        {
            if (other == null) return false;

            if (err_cd != other.err_cd) return false;
            if (club_no != other.club_no) return false;

            if (target_user_no != other.target_user_no) return false;
            if (target_club_no != other.target_club_no) return true;

            return true;
        }

        /// <summary>
        /// The result is true only when other is non-null and err_cd differs. Any other difference,
        /// or none, gives false.
        /// </summary>
        public bool CompareSetResE(ref ClubPackets3.P_Club_Member_AccessGame_Set_RES other, bool flag = false)
        {
            if (other == null) return false;

            if (err_cd != other.err_cd) return true;
            if (club_no != other.club_no) return false;

            if (target_user_no != other.target_user_no) return false;
            if (target_club_no != other.target_club_no) return false;

            return false;
        }

        /// <summary>
        /// Tags the packet as a response and sets its id. All of its fields are value types, so
        /// there is nothing else to initialize.
        /// </summary>
        public P_Club_Member_AccessGame_Set_RES()
        {
            _pk_type = tortenia._e_packet_type.Res;
            this.set(ClubPackets3.Club_Member_AccessGame_Set_RES);
        }

        public bool CompareSetResF(ref ClubPackets3.P_Club_Member_AccessGame_Set_RES other, bool flag = false)
        {
            if (other == null) return false;

            if (err_cd != other.err_cd) return true;
            if (club_no != other.club_no) return true;

            if (target_user_no != other.target_user_no) return false;
            if (target_club_no != other.target_club_no) return false;

            return false;
        }

        /// <summary>
        /// err_cd is cast to int so that it goes through the same int helper the decoder reads it
        /// with via read_int&lt;ErrorCode2&gt;. Writing it at another width would misalign club_no
        /// and every field after it.
        /// </summary>
        public override bool WriteContent(ArrayList read_bytes)
        {
            if (write_int(read_bytes, (int)err_cd) == false)
                return false;
            if (write_int(read_bytes, club_no) == false)
                return false;

            if (write_long(read_bytes, target_user_no) == false)
                return false;
            if (write_int(read_bytes, target_club_no) == false)
                return false;

            return true;
        }

        public bool CompareSetResG(ref ClubPackets3.P_Club_Member_AccessGame_Set_RES other, bool flag = false)
        {
            if (other == null) return false;

            if (err_cd != other.err_cd) return true;
            if (club_no != other.club_no) return false;

            if (target_user_no != other.target_user_no) return false;
            if (target_club_no != other.target_club_no) return false;

            return false;
        }
    }

    /// <summary>
    /// Request naming a club and a member user number. Both coders handle exactly these two fields:
    /// an int, then a long.
    /// </summary>
    [Serializable]
    public class P_Club_Member_Del_REQ : tortenia.pk_encoder
    {
        public int club_no;         // 클럽에서 추방
        public long member_user_no;

        /// <summary>
        /// Reads club_no as an int, then member_user_no as a long; this order must match
        /// WriteContent below.
        /// </summary>
        public override bool ReadContent(byte[] read_bytes, ref int pos)
        {
            if (tortenia.pk_encoder.read_int<int>(ref club_no, read_bytes, ref pos) == false)
                return false;
            if (tortenia.pk_encoder.read_long(ref member_user_no, read_bytes, ref pos) == false)
                return false;

            // For a buffer holding only these two fields, pos ends exactly at the length and
            // passes. A longer buffer also passes, because only an overrun is rejected.
            if (read_bytes.Length < pos) return false;
            return true;
        }

        /// <summary>
        /// Writes the same two fields in the order ReadContent reads them, stopping at the first
        /// helper that returns false.
        /// </summary>
        public override bool WriteContent(ArrayList read_bytes)
        {
            if (write_int(read_bytes, club_no) == false)
                return false;
            if (write_long(read_bytes, member_user_no) == false)
                return false;

            return true;
        }

        public bool CompareDelReqA(ref ClubPackets3.P_Club_Member_Del_REQ other, bool flag = false)
        {
            if (other == null) return true;

            if (club_no != other.club_no) return false;
            if (member_user_no != other.member_user_no) return false;

            return true;
        }

        public bool CompareDelReqB(ref ClubPackets3.P_Club_Member_Del_REQ other, bool flag = false)
        {
            if (other == null) return false;

            if (club_no != other.club_no) return true;
            if (member_user_no != other.member_user_no) return false;

            return true;
        }

        public bool CompareDelReqC(ref ClubPackets3.P_Club_Member_Del_REQ other, bool flag = false)
        {
            if (other == null) return true;

            if (club_no != other.club_no) return false;
            if (member_user_no != other.member_user_no) return true;

            return false;
        }

        public bool CompareDelReqD(ref ClubPackets3.P_Club_Member_Del_REQ other, bool flag = false)
        {
            if (other == null) return true;

            if (club_no != other.club_no) return true;
            if (member_user_no != other.member_user_no) return false;

            return false;
        }

        /// <summary>
        /// Sets the request type and packet id. Both fields are value types and need no further
        /// setup.
        /// </summary>
        public P_Club_Member_Del_REQ()
        {
            _pk_type = tortenia._e_packet_type.Req;
            this.set(ClubPackets3.Club_Member_Del_REQ);
        }

        /// <summary>
        /// Equality of club_no and member_user_no: false for a null other or any difference, and
        /// true when both match.
        /// </summary>
        public bool CompareDelReqE(ref ClubPackets3.P_Club_Member_Del_REQ other, bool flag = false)
        {
            if (other == null) return false;

            if (club_no != other.club_no) return false;
            if (member_user_no != other.member_user_no) return false;

            return true;
        }

        public bool CompareDelReqF(ref ClubPackets3.P_Club_Member_Del_REQ other, bool flag = false)
        {
            if (other == null) return true;

            if (club_no != other.club_no) return false;
            if (member_user_no != other.member_user_no) return false;

            return true;
        }

        public bool CompareDelReqG(ref ClubPackets3.P_Club_Member_Del_REQ other, bool flag = false)
        {
            if (other == null) return true;

            if (club_no != other.club_no) return true;
            if (member_user_no != other.member_user_no) return true;

            return false;
        }

        public bool CompareDelReqH(ref ClubPackets3.P_Club_Member_Del_REQ other, bool flag = false)
        {
            if (other == null) return false;

            if (club_no != other.club_no) return false;
            if (member_user_no != other.member_user_no) return false;

            return false;
        }
    }

    /// <summary>
    /// Response holding an ErrorCode2 result, the club number and the member user number, read and
    /// written in that order.
    /// </summary>
    [Serializable]
    public class P_Club_Member_Del_RES : tortenia.pk_encoder
    {
        public ErrorCode2 err_cd;
        public int club_no;
        public long member_user_no;

        public bool CompareDelResA(ref ClubPackets3.P_Club_Member_Del_RES other, bool flag = false)
        {
            if (other == null) return false;

            if (err_cd != other.err_cd) return true;
            if (club_no != other.club_no) return true;
            if (member_user_no != other.member_user_no) return false;

            return true;
        }

        public P_Club_Member_Del_RES()
        {
            _pk_type = tortenia._e_packet_type.Res;
            this.set(ClubPackets3.Club_Member_Del_RES);
        }

        /// <summary>
        /// Field-wise equality over err_cd, club_no and member_user_no, with a null other treated
        /// as not equal.
        /// </summary>
        public bool CompareDelResB(ref ClubPackets3.P_Club_Member_Del_RES other, bool flag = false)
        {
            if (other == null) return false;

            if (err_cd != other.err_cd) return false;
            if (club_no != other.club_no) return false;
            if (member_user_no != other.member_user_no) return false;

            return true;
        }

        /// <summary>
        /// Trace: if only club_no differs, err_cd matches and the second check returns true. If all
        /// fields match, the result is false.
        /// </summary>
        public bool CompareDelResC(ref ClubPackets3.P_Club_Member_Del_RES other, bool flag = false)
        {
            if (other == null) return true;

            if (err_cd != other.err_cd) return false;
            if (club_no != other.club_no) return true;
            if (member_user_no != other.member_user_no) return true;

            return false;
        }

        public bool CompareDelResD(ref ClubPackets3.P_Club_Member_Del_RES other, bool flag = false)
        {
            if (other == null) return true;

            if (err_cd != other.err_cd) return false;
            if (club_no != other.club_no) return true;
            if (member_user_no != other.member_user_no) return false;

            return true;
        }

        /// <summary>
        /// err_cd goes out through write_int after an int cast, the same width that
        /// read_int&lt;ErrorCode2&gt; in ReadContent expects. club_no and member_user_no follow in
        /// that order.
        /// </summary>
        public override bool WriteContent(ArrayList read_bytes)
        {
            if (write_int(read_bytes, (int)err_cd) == false)
                return false;
            if (write_int(read_bytes, club_no) == false)
                return false;
            if (write_long(read_bytes, member_user_no) == false)
                return false;

            return true;
        }

        /// <summary>
        /// Decodes err_cd, club_no and member_user_no, the order WriteContent uses, then applies
        /// the usual guard against pos passing the end of the buffer.
        /// </summary>
        public override bool ReadContent(byte[] read_bytes, ref int pos)
        {
            if (read_int<ErrorCode2>(ref err_cd, read_bytes, ref pos) == false)
                return false;
            if (tortenia.pk_encoder.read_int<int>(ref club_no, read_bytes, ref pos) == false)
                return false;
            if (tortenia.pk_encoder.read_long(ref member_user_no, read_bytes, ref pos) == false)
                return false;

            if (read_bytes.Length < pos) return false;
            return true;
        }
    }

    /// <summary>
    /// Info-type packet carrying a single club_no, with no error code and no user number.
    /// </summary>
    [Serializable]
    public class P_Club_Member_Del_INFO : tortenia.pk_encoder
    {
        public int club_no;

        /// <summary>
        /// Uses the Info packet type instead of Req or Res, and sets its id here before any encode.
        /// </summary>
        public P_Club_Member_Del_INFO()
        {
            _pk_type = tortenia._e_packet_type.Info;
            this.set(ClubPackets3.Club_Member_Del_INFO);
        }

        /// <summary>
        /// read_int is called without qualification here. Member lookup finds the inherited
        /// tortenia.pk_encoder helper before any enclosing-type member, so this is the same call
        /// the other decoders spell out in full.
        /// </summary>
        public override bool ReadContent(byte[] read_bytes, ref int pos)
        {
            if (read_int<int>(ref club_no, read_bytes, ref pos) == false)
                return false;

            // With one int field, a buffer holding exactly that value leaves pos equal to its
            // length, which passes this check.
            if (read_bytes.Length < pos) return false;
            return true;
        }

        public override bool WriteContent(ArrayList read_bytes)
        {
            if (write_int(read_bytes, club_no) == false)
                return false;

            return true;
        }

        /// <summary>
        /// Equality on club_no: false for a null other or a different club_no, and true when they
        /// match.
        /// </summary>
        public bool CompareDelInfoA(ref ClubPackets3.P_Club_Member_Del_INFO other, bool flag = false)
        {
            if (other == null) return false;

            if (club_no != other.club_no) return false;

            return true;
        }

        /// <summary>
        /// Behaves the same as CompareDelInfoA for every input.
        /// </summary>
        public bool CompareDelInfoB(ref ClubPackets3.P_Club_Member_Del_INFO other, bool flag = false)
        {
            if (other == null) return false;

            if (club_no != other.club_no) return false;

            return true;
        }

        /// <summary>
        /// Returns true only when other is non-null and its club_no differs, which is the inverse
        /// of CompareDelInfoA on non-null input.
        /// </summary>
        public bool CompareDelInfoC(ref ClubPackets3.P_Club_Member_Del_INFO other, bool flag = false)
        {
            if (other == null) return false;

            if (club_no != other.club_no) return true;

            return false;
        }

        /// <summary>
        /// A null other yields true. Otherwise every path returns false, whatever club_no holds.
        /// </summary>
        public bool CompareDelInfoD(ref ClubPackets3.P_Club_Member_Del_INFO other, bool flag = false)
        {
            if (other == null) return true;

            if (club_no != other.club_no) return false;

            return false;
        }

        public bool CompareDelInfoE(ref ClubPackets3.P_Club_Member_Del_INFO other, bool flag = false)
        {
            if (other == null) return false;

            if (club_no != other.club_no) return false;

            return true;
        }

        public bool CompareDelInfoF(ref ClubPackets3.P_Club_Member_Del_INFO other, bool flag = false)
        {
            if (other == null) return true;

            if (club_no != other.club_no) return false;

            return false;
        }

        public bool CompareDelInfoG(ref ClubPackets3.P_Club_Member_Del_INFO other, bool flag = false)
        {
            if (other == null) return true;

            if (club_no != other.club_no) return false;

            return true;
        }

        public bool CompareDelInfoH(ref ClubPackets3.P_Club_Member_Del_INFO other, bool flag = false)
        {
            if (other == null) return true;

            if (club_no != other.club_no) return true;

            return true;
        }

        public bool CompareDelInfoI(ref ClubPackets3.P_Club_Member_Del_INFO other, bool flag = false)
        {
            if (other == null) return false;

            if (club_no != other.club_no) return false;

            return false;
        }

        public bool CompareDelInfoJ(ref ClubPackets3.P_Club_Member_Del_INFO other, bool flag = false)
        {
            if (other == null) return true;

            if (club_no != other.club_no) return false;

            return false;
        }
    }

    [Serializable]
    public partial class P_Club_Member_Agent_List_REQ : tortenia.pk_encoder
    {
        public int club_no;
        public int s_idx;    // 마지막 멤버가 누구였는지?
        public int page_size;    // 한 페이지에 몇개?

        /// <summary>
        /// The constructor sets this to an empty string, so it starts out non-null.
        /// </summary>
        public string search;
        public long target_user_no;    // targer user no

        /// <summary>
        /// Tags the packet as a request, sets its id, and gives search a non-null starting value.
        /// The int and long fields keep their default zero.
        /// </summary>
        public P_Club_Member_Agent_List_REQ()
        {
            _pk_type = tortenia._e_packet_type.Req;
            this.set(ClubPackets3.Club_Member_Agent_List_REQ);


            search = "";
        }

        /// <summary>
        /// search is compared with the string != operator, which compares contents rather than
        /// references. Two requests built with equal but separately created strings therefore pass
        /// that check.
        /// </summary>
        public bool CompareAgentListReqA(ref ClubPackets3.P_Club_Member_Agent_List_REQ other, bool flag = false)
        {
            if (other == null) return true;

            if (club_no != other.club_no) return false;
            if (s_idx != other.s_idx) return true;
            if (page_size != other.page_size) return false;

            if (search != other.search) return false;
            if (target_user_no != other.target_user_no) return true;

            return false;
        }
    }
    #endregion
}
