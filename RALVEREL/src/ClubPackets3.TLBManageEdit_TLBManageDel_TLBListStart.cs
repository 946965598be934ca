/*
 * Defines the wire packets for editing or deleting a club's TLB entry and for starting a paged TLB
 * list, all built on pk_encoder. WriteContent appends fields to an ArrayList through write_int and
 * write_bool, and ReadContent reads them back from a byte array through one offset passed by ref
 * that moves forward field by field, so both methods must keep the same field order. The nested
 * ClubPackets.P_Club_TLB_Data payload reads and writes itself at its place in that same stream.
 * The constructors shown mark a packet as Req or Res and pass its ClubPackets3 identifier to set.
 * The comparison methods check fields in the order they are serialized and return as soon as one
 * field differs, so a later field is only looked at when every earlier one matches.
 */
using System;
using System.Collections;
using tortenia;

public partial class ClubPackets3
{
    public partial class P_Club_TLB_Manage_Edit_REQ : pk_encoder
    {
        /// <summary>
        /// Returns true only when other is non-null, club_no, is_create and lb_no all match, and
        /// lb_data.IsIdentical reports the payloads as identical; the first mismatch returns false
        /// straight away.
        /// </summary>
        public bool IsEqualTo(ref P_Club_TLB_Manage_Edit_REQ other, bool deep = false)
        {
            // A null other counts as not equal, and the method does not throw.
            if (other == null)
                return false;
            if (club_no != other.club_no)
                return false;
            if (is_create != other.is_create)
                return false;
            if (lb_no != other.lb_no)
                return false;
            // The payload test is left to P_Club_TLB_Data, and deep is passed through unchanged so
            // the nested type decides how far the comparison goes.
            if (!lb_data.IsIdentical(ref other.lb_data, deep))
                return false;
            return true;
        }

        /// <summary>
        /// Reads in this order: club_no as an int, is_create as a bool, lb_no as an int, then the
        /// nested lb_data. Any failing read returns false at once, and fields read before the
        /// failure keep their new values.
        /// </summary>
        public override bool ReadContent(byte[] buffer, ref int offset)
        {
            if (!read_int(ref club_no, buffer, ref offset))
                return false;
            if (!read_bool(ref is_create, buffer, ref offset))
                return false;
            if (!read_int(ref lb_no, buffer, ref offset))
                return false;
            // lb_data reads its own fields starting where lb_no ended and moves the same offset
            // forward, so in the stream the payload must come directly after lb_no.
            if (!lb_data.ReadContent(buffer, ref offset))
                return false;
            // Succeeds when the offset has not moved past the end of the buffer. With a 20-byte
            // buffer, an offset of 20 or 16 returns true, so trailing bytes are accepted, while an
            // offset of 24 returns false.
            if (buffer.Length >= offset)
                return true;
            return false;
        }

        /// <summary>
        /// Returns true at the first scalar field that differs. For the payload it calls
        /// lb_data.IsSameTourType instead of IsIdentical, so this is not the exact negation of
        /// IsEqualTo: when all scalars match, the result depends only on what IsSameTourType
        /// compares.
        /// </summary>
        public bool IsNotEqualTo(ref P_Club_TLB_Manage_Edit_REQ other, bool deep = false)
        {
            if (other == null)
                return true;
            if (club_no != other.club_no)
                return true;
            if (is_create != other.is_create)
                return true;
            if (lb_no != other.lb_no)
                return true;
            if (!lb_data.IsSameTourType(ref other.lb_data, deep))
                return true;
            return false;
        }

        /// <summary>
        /// Traced: a null other gives true, and any difference in club_no, is_create or lb_no gives
        /// false. When all three match, the result is whether lb_data.IsIdentical holds, so two
        /// fully identical packets return true.
        /// </summary>
        public bool IsLessThan(ref P_Club_TLB_Manage_Edit_REQ other, bool deep = false)
        {
            if (other == null)
                return true;
            if (club_no != other.club_no)
                return false;
            if (is_create != other.is_create)
                return false;
            if (lb_no != other.lb_no)
                return false;
            if (lb_data.IsIdentical(ref other.lb_data, deep))
                return true;
            return false;
        }
    }

    /// <summary>
    /// Response to an edit: the edit fields are echoed, with an err_cd result code placed before
    /// them, both in the fields and on the wire.
    /// </summary>
    [Serializable]
    public class P_Club_TLB_Manage_Edit_RES : pk_encoder
    {
        /// <summary>
        /// Written as an int through a cast and read back with read_int into the same field.
        /// </summary>
        public ErrorCode2 err_cd;
        public int club_no;
        public bool is_create;
        public int lb_no;
        /// <summary>
        /// The constructor assigns a new instance here, so lb_data is non-null unless it is
        /// reassigned later; the read, write and compare methods all call into it without a null
        /// check.
        /// </summary>
        public ClubPackets.P_Club_TLB_Data lb_data;

        /// <summary>
        /// Traced: false when other is null, or when err_cd and club_no match but is_create
        /// differs; every other path returns true. IsIdentical is still called on the payload, but
        /// both of its outcomes lead to true.
        /// </summary>
        public bool IsGreaterThan(ref P_Club_TLB_Manage_Edit_RES other, bool deep = false)
        {
            if (other == null)
                return false;
            if (err_cd != other.err_cd)
                return true;
            if (club_no != other.club_no)
                return true;
            if (is_create != other.is_create)
                return false;
            if (lb_no != other.lb_no)
                return true;
            if (lb_data.IsIdentical(ref other.lb_data, deep))
                return true;
            return true;
        }

        /// <summary>
        /// True on a null other or at the first scalar field that differs. With all scalars equal,
        /// the payload counts as different only when lb_data.IsSameDatesOnly is false.
        /// </summary>
        public bool IsNotEqualTo(ref P_Club_TLB_Manage_Edit_RES other, bool deep = false)
        {
            if (other == null)
                return true;
            if (err_cd != other.err_cd)
                return true;
            if (club_no != other.club_no)
                return true;
            if (is_create != other.is_create)
                return true;
            if (lb_no != other.lb_no)
                return true;
            if (!lb_data.IsSameDatesOnly(ref other.lb_data, deep))
                return true;
            return false;
        }

        /// <summary>
        /// Traced: null gives true, a different err_cd gives false, and a different club_no or
        /// is_create gives true. A different lb_no gives false, a payload that is not identical
        /// gives false, and a full match gives true.
        /// </summary>
        public bool IsAtMost(ref P_Club_TLB_Manage_Edit_RES other, bool deep = false)
        {
            if (other == null)
                return true;
            if (err_cd != other.err_cd)
                return false;
            if (club_no != other.club_no)
                return true;
            if (is_create != other.is_create)
                return true;
            if (lb_no != other.lb_no)
                return false;
            if (!lb_data.IsIdentical(ref other.lb_data, deep))
                return false;
            return true;
        }

        /// <summary>
        /// True when other is null or when err_cd, club_no or is_create differs. Once those three
        /// match, the result is false whatever lb_no and the payload hold.
        /// </summary>
        public bool IsOutsideRange(ref P_Club_TLB_Manage_Edit_RES other, bool deep = false)
        {
            if (other == null)
                return true;
            if (err_cd != other.err_cd)
                return true;
            if (club_no != other.club_no)
                return true;
            if (is_create != other.is_create)
                return true;
            if (lb_no != other.lb_no)
                return false;
            if (lb_data.IsIdentical(ref other.lb_data, deep))
                return false;
            return false;
        }

        /// <summary>
        /// True on a null other or on any difference in the four scalar fields. With all of them
        /// equal, the result is the value of lb_data.IsSameTitleAndUnion.
        /// </summary>
        public bool IsAbove(ref P_Club_TLB_Manage_Edit_RES other, bool deep = false)
        {
            if (other == null)
                return true;
            if (err_cd != other.err_cd)
                return true;
            if (club_no != other.club_no)
                return true;
            if (is_create != other.is_create)
                return true;
            if (lb_no != other.lb_no)
                return true;
            if (!lb_data.IsSameTitleAndUnion(ref other.lb_data, deep))
                return false;
            return true;
        }

        /// <summary>
        /// Null or a different err_cd gives true, and a different club_no, is_create or lb_no gives
        /// false. When all scalars match, the result is true only if lb_data.IsSameSchedule is
        /// false.
        /// </summary>
        public bool IsLessThan(ref P_Club_TLB_Manage_Edit_RES other, bool deep = false)
        {
            if (other == null)
                return true;
            if (err_cd != other.err_cd)
                return true;
            if (club_no != other.club_no)
                return false;
            if (is_create != other.is_create)
                return false;
            if (lb_no != other.lb_no)
                return false;
            if (!lb_data.IsSameSchedule(ref other.lb_data, deep))
                return true;
            return false;
        }

        /// <summary>
        /// Null gives false and a different err_cd gives true. A different club_no, is_create or
        /// lb_no gives false, and when all of these match the result is true whatever
        /// IsSameTitleAndUnion returns.
        /// </summary>
        public bool HasSameSizeAs(ref P_Club_TLB_Manage_Edit_RES other, bool deep = false)
        {
            if (other == null)
                return false;
            if (err_cd != other.err_cd)
                return true;
            if (club_no != other.club_no)
                return false;
            if (is_create != other.is_create)
                return false;
            if (lb_no != other.lb_no)
                return false;
            if (lb_data.IsSameTitleAndUnion(ref other.lb_data, deep))
                return true;
            return true;
        }

        /// <summary>
        /// Writes err_cd as an int, then club_no, is_create and lb_no, then the payload's own
        /// content. This is the same order ReadContent below consumes, so reordering one method
        /// without the other would shift every later field.
        /// </summary>
        public override bool WriteContent(ArrayList output)
        {
            if (!write_int(output, (int)err_cd))
                return false;
            if (!write_int(output, club_no))
                return false;
            if (!write_bool(output, is_create))
                return false;
            if (!write_int(output, lb_no))
                return false;
            // The nested payload appends to the same output list, so its bytes follow lb_no
            // directly.
            if (!lb_data.WriteContent(output))
                return false;
            return true;
        }

        /// <summary>
        /// True when other is null or when err_cd, club_no or is_create differs, and false when
        /// only lb_no differs. When all scalars match, the result is true only if
        /// lb_data.IsSameDatesOnly is false.
        /// </summary>
        public bool IsAtLeast(ref P_Club_TLB_Manage_Edit_RES other, bool deep = false)
        {
            if (other == null)
                return true;
            if (err_cd != other.err_cd)
                return true;
            if (club_no != other.club_no)
                return true;
            if (is_create != other.is_create)
                return true;
            if (lb_no != other.lb_no)
                return false;
            if (!lb_data.IsSameDatesOnly(ref other.lb_data, deep))
                return true;
            return false;
        }

        /// <summary>
        /// Mirrors WriteContent: err_cd, club_no, is_create and lb_no are read in order, then
        /// lb_data continues from the same offset. The first failing read returns false and leaves
        /// any earlier fields already assigned.
        /// </summary>
        public override bool ReadContent(byte[] buffer, ref int offset)
        {
            if (!read_int(ref err_cd, buffer, ref offset))
                return false;
            if (!read_int(ref club_no, buffer, ref offset))
                return false;
            if (!read_bool(ref is_create, buffer, ref offset))
                return false;
            if (!read_int(ref lb_no, buffer, ref offset))
                return false;
            if (!lb_data.ReadContent(buffer, ref offset))
                return false;
            // Same end check as the request: an offset at or before buffer.Length passes, so
            // unread trailing bytes do not cause a failure.
            if (buffer.Length >= offset)
                return true;
            return false;
        }

        /// <summary>
        /// Null gives false, a different err_cd gives true, and a different club_no gives false. A
        /// different is_create gives true, and every remaining path returns false, whatever
        /// IsSameDatesOnly returns.
        /// </summary>
        public bool IsBelow(ref P_Club_TLB_Manage_Edit_RES other, bool deep = false)
        {
            if (other == null)
                return false;
            if (err_cd != other.err_cd)
                return true;
            if (club_no != other.club_no)
                return false;
            if (is_create != other.is_create)
                return true;
            if (lb_no != other.lb_no)
                return false;
            if (!lb_data.IsSameDatesOnly(ref other.lb_data, deep))
                return false;
            return false;
        }

        /// <summary>
        /// True only when err_cd and club_no match and is_create differs. Null, the other scalar
        /// differences and both payload outcomes all lead to false.
        /// </summary>
        public bool IsBeforeOrEqual(ref P_Club_TLB_Manage_Edit_RES other, bool deep = false)
        {
            if (other == null)
                return false;
            if (err_cd != other.err_cd)
                return false;
            if (club_no != other.club_no)
                return false;
            if (is_create != other.is_create)
                return true;
            if (lb_no != other.lb_no)
                return false;
            if (!lb_data.IsSameFlags(ref other.lb_data, deep))
                return false;
            return false;
        }

        /// <summary>
        /// Marks the packet as a response, passes its identifier to set, and creates lb_data so
        /// that reading, writing and comparing can call into the payload right after construction.
        /// </summary>
        public P_Club_TLB_Manage_Edit_RES()
        {
            _pk_type = _e_packet_type.Res;
            set(ClubPackets3.Club_TLB_Manage_Edit_RES);
            lb_data = new ClubPackets.P_Club_TLB_Data();
        }

        /// <summary>
        /// Null gives true and any scalar difference gives false. When all scalars match, the
        /// result is true only if the payloads are not identical according to IsIdentical.
        /// </summary>
        public bool HasSameKeyAs(ref P_Club_TLB_Manage_Edit_RES other, bool deep = false)
        {
            if (other == null)
                return true;
            if (err_cd != other.err_cd)
                return false;
            if (club_no != other.club_no)
                return false;
            if (is_create != other.is_create)
                return false;
            if (lb_no != other.lb_no)
                return false;
            if (!lb_data.IsIdentical(ref other.lb_data, deep))
                return true;
            return false;
        }

        /// <summary>
        /// Null gives true, and a different err_cd or club_no gives false. A different is_create
        /// gives true, a different lb_no gives false, and a full scalar match gives true whatever
        /// the payload comparison returns.
        /// </summary>
        public bool HasSameOwnerAs(ref P_Club_TLB_Manage_Edit_RES other, bool deep = false)
        {
            if (other == null)
                return true;
            if (err_cd != other.err_cd)
                return false;
            if (club_no != other.club_no)
                return false;
            if (is_create != other.is_create)
                return true;
            if (lb_no != other.lb_no)
                return false;
            if (!lb_data.IsIdentical(ref other.lb_data, deep))
                return true;
            return true;
        }

        /// <summary>
        /// Full equality: every scalar must match and lb_data.IsIdentical must hold, with deep
        /// passed through; a null other gives false.
        /// </summary>
        public bool IsEqualTo(ref P_Club_TLB_Manage_Edit_RES other, bool deep = false)
        {
            if (other == null)
                return false;
            if (err_cd != other.err_cd)
                return false;
            if (club_no != other.club_no)
                return false;
            if (is_create != other.is_create)
                return false;
            if (lb_no != other.lb_no)
                return false;
            if (!lb_data.IsIdentical(ref other.lb_data, deep))
                return false;
            return true;
        }

        /// <summary>
        /// False on a null other or any scalar difference. When all scalars match it returns true,
        /// and both outcomes of the payload comparison lead to true.
        /// </summary>
        public bool IsAfterOrEqual(ref P_Club_TLB_Manage_Edit_RES other, bool deep = false)
        {
            if (other == null)
                return false;
            if (err_cd != other.err_cd)
                return false;
            if (club_no != other.club_no)
                return false;
            if (is_create != other.is_create)
                return false;
            if (lb_no != other.lb_no)
                return false;
            if (!lb_data.IsIdentical(ref other.lb_data, deep))
                return true;
            return true;
        }

        /// <summary>
        /// Null or a different err_cd gives false, and a different club_no, is_create or lb_no
        /// gives true. With all scalars equal, the result is the value of lb_data.IsIdentical.
        /// </summary>
        public bool IsWithinRange(ref P_Club_TLB_Manage_Edit_RES other, bool deep = false)
        {
            if (other == null)
                return false;
            if (err_cd != other.err_cd)
                return false;
            if (club_no != other.club_no)
                return true;
            if (is_create != other.is_create)
                return true;
            if (lb_no != other.lb_no)
                return true;
            if (lb_data.IsIdentical(ref other.lb_data, deep))
                return true;
            return false;
        }
    }

    /// <summary>
    /// Delete request that names an entry by club_no and lb_no, with no payload.
    /// </summary>
    [Serializable]
    public class P_Club_TLB_Manage_Del_REQ : pk_encoder
    {
        public int club_no;
        public int lb_no;

        /// <summary>
        /// False when other is null or club_no differs; otherwise true whether lb_no matches or
        /// not.
        /// </summary>
        public bool IsWithinRange(ref P_Club_TLB_Manage_Del_REQ other, bool deep = false)
        {
            if (other == null)
                return false;
            if (club_no != other.club_no)
                return false;
            if (lb_no != other.lb_no)
                return true;
            return true;
        }

        /// <summary>
        /// Null gives true. Otherwise true only when club_no and lb_no both match, so for non-null
        /// input it gives the same result as IsEqualTo.
        /// </summary>
        public bool IsAtMost(ref P_Club_TLB_Manage_Del_REQ other, bool deep = false)
        {
            if (other == null)
                return true;
            if (club_no != other.club_no)
                return false;
            if (lb_no != other.lb_no)
                return false;
            return true;
        }

        /// <summary>
        /// Reads club_no and then lb_no as ints, and returns false as soon as either read fails.
        /// </summary>
        public override bool ReadContent(byte[] buffer, ref int offset)
        {
            if (!read_int(ref club_no, buffer, ref offset))
                return false;
            if (!read_int(ref lb_no, buffer, ref offset))
                return false;
            // Passes when the offset is at or before the end of the buffer, so extra trailing
            // bytes are allowed.
            if (buffer.Length >= offset)
                return true;
            return false;
        }

        /// <summary>
        /// True when other is null or club_no differs; a packet that differs only in lb_no returns
        /// false.
        /// </summary>
        public bool IsGreaterThan(ref P_Club_TLB_Manage_Del_REQ other, bool deep = false)
        {
            if (other == null)
                return true;
            if (club_no != other.club_no)
                return true;
            if (lb_no != other.lb_no)
                return false;
            return false;
        }

        /// <summary>
        /// Marks the packet as a request and passes the delete-request identifier to set; both
        /// fields start at zero.
        /// </summary>
        public P_Club_TLB_Manage_Del_REQ()
        {
            _pk_type = _e_packet_type.Req;
            set(ClubPackets3.Club_TLB_Manage_Del_REQ);
        }

        /// <summary>
        /// Writes club_no and then lb_no, the order ReadContent expects.
        /// </summary>
        public override bool WriteContent(ArrayList output)
        {
            if (!write_int(output, club_no))
                return false;
            if (!write_int(output, lb_no))
                return false;
            return true;
        }

        /// <summary>
        /// True only for a non-null other whose club_no and lb_no both match.
        /// </summary>
        public bool IsEqualTo(ref P_Club_TLB_Manage_Del_REQ other, bool deep = false)
        {
            if (other == null)
                return false;
            if (club_no != other.club_no)
                return false;
            if (lb_no != other.lb_no)
                return false;
            return true;
        }

        /// <summary>
        /// Null gives true and a different club_no gives false. A different lb_no gives true, and
        /// identical packets give false.
        /// </summary>
        public bool IsBeforeOrEqual(ref P_Club_TLB_Manage_Del_REQ other, bool deep = false)
        {
            if (other == null)
                return true;
            if (club_no != other.club_no)
                return false;
            if (lb_no != other.lb_no)
                return true;
            return false;
        }
    }

    /// <summary>
    /// Delete response that echoes club_no and lb_no after an err_cd result code.
    /// </summary>
    [Serializable]
    public class P_Club_TLB_Manage_Del_RES : pk_encoder
    {
        public ErrorCode2 err_cd;
        public int club_no;
        public int lb_no;

        /// <summary>
        /// Marks the packet as a response and passes the delete-response identifier to set.
        /// </summary>
        public P_Club_TLB_Manage_Del_RES()
        {
            _pk_type = _e_packet_type.Res;
            set(ClubPackets3.Club_TLB_Manage_Del_RES);
        }

        /// <summary>
        /// Null or a different err_cd gives true, and a different club_no or lb_no gives false.
        /// Identical packets give true.
        /// </summary>
        public bool IsAtMost(ref P_Club_TLB_Manage_Del_RES other, bool deep = false)
        {
            if (other == null)
                return true;
            if (err_cd != other.err_cd)
                return true;
            if (club_no != other.club_no)
                return false;
            if (lb_no != other.lb_no)
                return false;
            return true;
        }

        /// <summary>
        /// Reads err_cd, club_no and lb_no in the order WriteContent writes them, and stops with
        /// false at the first failed read.
        /// </summary>
        public override bool ReadContent(byte[] buffer, ref int offset)
        {
            if (!read_int(ref err_cd, buffer, ref offset))
                return false;
            if (!read_int(ref club_no, buffer, ref offset))
                return false;
            if (!read_int(ref lb_no, buffer, ref offset))
                return false;
            if (buffer.Length >= offset)
                return true;
            return false;
        }

        /// <summary>
        /// True on a null other or on any field difference, false only when all three fields match,
        /// so it gives the same result as a not-equal check.
        /// </summary>
        public bool IsGreaterThan(ref P_Club_TLB_Manage_Del_RES other, bool deep = false)
        {
            if (other == null)
                return true;
            if (err_cd != other.err_cd)
                return true;
            if (club_no != other.club_no)
                return true;
            if (lb_no != other.lb_no)
                return true;
            return false;
        }

        /// <summary>
        /// Writes err_cd as an int, then club_no and lb_no, mirroring ReadContent.
        /// </summary>
        public override bool WriteContent(ArrayList output)
        {
            if (!write_int(output, (int)err_cd))
                return false;
            if (!write_int(output, club_no))
                return false;
            if (!write_int(output, lb_no))
                return false;
            return true;
        }

        /// <summary>
        /// Every path returns true, so the result does not depend on other or on any field.
        /// </summary>
        public bool IsWithinRange(ref P_Club_TLB_Manage_Del_RES other, bool deep = false)
        {
            if (other == null)
                return true;
            if (err_cd != other.err_cd)
                return true;
            if (club_no != other.club_no)
                return true;
            if (lb_no != other.lb_no)
                return true;
            return true;
        }

        /// <summary>
        /// True only for a non-null other whose err_cd, club_no and lb_no all match.
        /// </summary>
        public bool IsEqualTo(ref P_Club_TLB_Manage_Del_RES other, bool deep = false)
        {
            if (other == null)
                return false;
            if (err_cd != other.err_cd)
                return false;
            if (club_no != other.club_no)
                return false;
            if (lb_no != other.lb_no)
                return false;
            return true;
        }
    }

    /// <summary>
    /// Request that opens a paged TLB list: it carries the viewer, the club, the paging values
    /// s_idx and page_size, and the is_in_progress flag.
    /// </summary>
    [Serializable]
    public class P_Club_TLB_List_Start_REQ : pk_encoder
    {
        public int view_uid;
        public int club_no;
        public int s_idx;
        public int page_size;
        public bool is_in_progress;

        /// <summary>
        /// Null gives true and a different view_uid gives false. Any difference in a later field
        /// gives true, and identical packets give false.
        /// </summary>
        public bool IsAtMost(ref P_Club_TLB_List_Start_REQ other, bool deep = false)
        {
            if (other == null)
                return true;
            if (view_uid != other.view_uid)
                return false;
            if (club_no != other.club_no)
                return true;
            if (s_idx != other.s_idx)
                return true;
            if (page_size != other.page_size)
                return true;
            if (is_in_progress != other.is_in_progress)
                return true;
            return false;
        }

        /// <summary>
        /// False on null, on a different view_uid, or on any difference after club_no. It is true
        /// only when view_uid matches and club_no differs.
        /// </summary>
        public bool IsAtLeast(ref P_Club_TLB_List_Start_REQ other, bool deep = false)
        {
            if (other == null)
                return false;
            if (view_uid != other.view_uid)
                return false;
            if (club_no != other.club_no)
                return true;
            if (s_idx != other.s_idx)
                return false;
            if (page_size != other.page_size)
                return false;
            if (is_in_progress != other.is_in_progress)
                return false;
            return false;
        }

        public bool IsBelow(ref P_Club_TLB_List_Start_REQ other, bool deep = false)
        {
            if (other == null)
                return false;
            if (view_uid != other.view_uid)
                return true;
            if (club_no != other.club_no)
                return false;
            if (s_idx != other.s_idx)
                return true;
            if (page_size != other.page_size)
                return false;
            if (is_in_progress != other.is_in_progress)
                return true;
            return false;
        }

        /// <summary>
        /// Null or a different view_uid gives false. A different club_no, page_size or
        /// is_in_progress gives true, a different s_idx gives false, and identical packets give
        /// false.
        /// </summary>
        public bool IsLessThan(ref P_Club_TLB_List_Start_REQ other, bool deep = false)
        {
            if (other == null)
                return false;
            if (view_uid != other.view_uid)
                return false;
            if (club_no != other.club_no)
                return true;
            if (s_idx != other.s_idx)
                return false;
            if (page_size != other.page_size)
                return true;
            if (is_in_progress != other.is_in_progress)
                return true;
            return false;
        }

        public bool IsGreaterThan(ref P_Club_TLB_List_Start_REQ other, bool deep = false)
        {
            if (other == null)
                return false;
            if (view_uid != other.view_uid)
                return false;
            if (club_no != other.club_no)
                return false;
            if (s_idx != other.s_idx)
                return true;
            if (page_size != other.page_size)
                return false;
            if (is_in_progress != other.is_in_progress)
                return true;
            return false;
        }

        public bool IsOutsideRange(ref P_Club_TLB_List_Start_REQ other, bool deep = false)
        {
            if (other == null)
                return true;
            if (view_uid != other.view_uid)
                return false;
            if (club_no != other.club_no)
                return true;
            if (s_idx != other.s_idx)
                return false;
            if (page_size != other.page_size)
                return true;
            if (is_in_progress != other.is_in_progress)
                return true;
            return false;
        }

        /// <summary>
        /// Exact field-by-field equality over all five fields; a null other gives false.
        /// </summary>
        public bool IsEqualTo(ref P_Club_TLB_List_Start_REQ other, bool deep = false)
        {
            if (other == null)
                return false;
            if (view_uid != other.view_uid)
                return false;
            if (club_no != other.club_no)
                return false;
            if (s_idx != other.s_idx)
                return false;
            if (page_size != other.page_size)
                return false;
            if (is_in_progress != other.is_in_progress)
                return false;
            return true;
        }

        /// <summary>
        /// Marks the packet as a request and passes the list-start identifier to set; the paging
        /// fields start at zero until the caller assigns them.
        /// </summary>
        public P_Club_TLB_List_Start_REQ()
        {
            _pk_type = _e_packet_type.Req;
            set(ClubPackets3.Club_TLB_List_Start_REQ);
        }

        /// <summary>
        /// Null or a different view_uid gives false. A different club_no or s_idx gives true, a
        /// different page_size or is_in_progress gives false, and a full match gives true.
        /// </summary>
        public bool IsWithinRange(ref P_Club_TLB_List_Start_REQ other, bool deep = false)
        {
            if (other == null)
                return false;
            if (view_uid != other.view_uid)
                return false;
            if (club_no != other.club_no)
                return true;
            if (s_idx != other.s_idx)
                return true;
            if (page_size != other.page_size)
                return false;
            if (is_in_progress != other.is_in_progress)
                return false;
            return true;
        }

        /// <summary>
        /// True only when the first four fields match and is_in_progress differs; identical packets
        /// give false.
        /// </summary>
        public bool IsBeforeOrEqual(ref P_Club_TLB_List_Start_REQ other, bool deep = false)
        {
            if (other == null)
                return false;
            if (view_uid != other.view_uid)
                return false;
            if (club_no != other.club_no)
                return false;
            if (s_idx != other.s_idx)
                return false;
            if (page_size != other.page_size)
                return false;
            if (is_in_progress != other.is_in_progress)
                return true;
            return false;
        }

        /// <summary>
        /// The exact negation of IsEqualTo for this type: true on null or on any field difference.
        /// </summary>
        public bool IsNotEqualTo(ref P_Club_TLB_List_Start_REQ other, bool deep = false)
        {
            if (other == null)
                return true;
            if (view_uid != other.view_uid)
                return true;
            if (club_no != other.club_no)
                return true;
            if (s_idx != other.s_idx)
                return true;
            if (page_size != other.page_size)
                return true;
            if (is_in_progress != other.is_in_progress)
                return true;
            return false;
        }

        /// <summary>
        /// Reads view_uid, club_no, s_idx and page_size as ints, then is_in_progress as a bool, and
        /// returns false at the first failed read.
        /// </summary>
        public override bool ReadContent(byte[] buffer, ref int offset)
        {
            if (!read_int(ref view_uid, buffer, ref offset))
                return false;
            if (!read_int(ref club_no, buffer, ref offset))
                return false;
            if (!read_int(ref s_idx, buffer, ref offset))
                return false;
            if (!read_int(ref page_size, buffer, ref offset))
                return false;
            if (!read_bool(ref is_in_progress, buffer, ref offset))
                return false;
            // An offset at or before the buffer's end passes. For example, a buffer longer than
            // the fields just read is still accepted.
            if (buffer.Length >= offset)
                return true;
            return false;
        }

        /// <summary>
        /// Writes the five fields in the same order ReadContent reads them, with is_in_progress
        /// last.
        /// </summary>
        public override bool WriteContent(ArrayList output)
        {
            if (!write_int(output, view_uid))
                return false;
            if (!write_int(output, club_no))
                return false;
            if (!write_int(output, s_idx))
                return false;
            if (!write_int(output, page_size))
                return false;
            if (!write_bool(output, is_in_progress))
                return false;
            return true;
        }

        public bool IsAbove(ref P_Club_TLB_List_Start_REQ other, bool deep = false)
        {
            if (other == null)
                return false;
            if (view_uid != other.view_uid)
                return true;
            if (club_no != other.club_no)
                return true;
            if (s_idx != other.s_idx)
                return false;
            if (page_size != other.page_size)
                return false;
            if (is_in_progress != other.is_in_progress)
                return true;
            return false;
        }

        /// <summary>
        /// Null gives false. A different view_uid or page_size gives true, a different club_no,
        /// s_idx or is_in_progress gives false, and a full match gives true.
        /// </summary>
        public bool IsAfterOrEqual(ref P_Club_TLB_List_Start_REQ other, bool deep = false)
        {
            if (other == null)
                return false;
            if (view_uid != other.view_uid)
                return true;
            if (club_no != other.club_no)
                return false;
            if (s_idx != other.s_idx)
                return false;
            if (page_size != other.page_size)
                return true;
            if (is_in_progress != other.is_in_progress)
                return false;
            return true;
        }
    }

    [Serializable]
    public partial class P_Club_TLB_List_Start_RES : pk_encoder
    {
        public ErrorCode2 err_cd;
        public int view_uid;
        public int club_no;
        public bool is_in_progress;
        public int s_idx;
        public int page_size;

        /// <summary>
        /// Writes err_cd as an int, then view_uid and club_no, then is_in_progress before s_idx and
        /// page_size. This order differs from the request, where is_in_progress comes last, so any
        /// reader of this response must expect the flag in the fourth position.
        /// </summary>
        public override bool WriteContent(ArrayList output)
        {
            if (!write_int(output, (int)err_cd))
                return false;
            if (!write_int(output, view_uid))
                return false;
            if (!write_int(output, club_no))
                return false;
            if (!write_bool(output, is_in_progress))
                return false;
            if (!write_int(output, s_idx))
                return false;
            if (!write_int(output, page_size))
                return false;
            return true;
        }
    }

}
